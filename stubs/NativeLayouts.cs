// Stand-in for the native C++ half (see README): the layouts, records and enums that Module1.cs uses.
// A layout's first eight bytes hold a GCHandle, as a long, to the managed object that stands for the
// native one; a zeroed layout is empty.
#pragma warning disable 0649

internal struct TokenCell { public long Handle; }
internal struct TokenCellAlt { public long Handle; }
internal struct HandleCell { public long Handle; }
internal struct HandleCellAlt { public long Handle; }
internal struct ResourceHandle { public long Handle; }
internal struct ScopeGuard { public long Handle; }
internal struct QueueCell { public long Handle; }
internal struct AdministratorInterfaceImpl { public long Handle; }
internal struct StorageHeaderState { public long Handle; }
internal struct ReplicationInterfaceImpl { public long Handle; }
internal struct isotime { public long Ticks; }
internal struct ScheduledTask { public uint TaskID, UserID, NodeID; public isotime StartTime, EndTime; }
internal enum NodeState { }
internal enum CopyObjectType { }

namespace NativeCppLayouts
{
    internal struct ce { public long Handle; }
    internal struct locale { public long Handle; }
    internal struct ll { public long Handle; }
    internal struct mt { public long Handle; }
    internal struct mn { public long Handle; }
    internal struct fe { public long Handle; }
    internal struct fd { public long Handle; }
    internal struct gb { public long Handle; }
    internal struct lz { public long Handle; }
    internal struct ic { public long Handle; }
    internal struct ep { public long Handle; }
    internal struct ee { public long Handle; }
    internal struct eg { public long Handle; }
    internal struct ms { public long Handle; }
    internal struct mp { public long Handle; }
    internal struct mq { public long Handle; }
    internal struct fp { public long Handle; }
    internal struct fi { public long Handle; }
    internal struct fv { public long Handle; }
    internal struct fr { public long Handle; }
    internal struct fy { public long Handle; }
    internal struct ft { public long Handle; }
    internal struct fu { public long Handle; }
    internal struct dq { public long Handle; }
    internal struct ea { public long Handle; }
    internal struct du { public long Handle; }
    internal struct dr { public long Handle; }
    internal struct dw { public long Handle; }
    internal struct NativeRecordFive { public long Handle; }
    internal struct NativeRecordSix { public int Result; }
    internal struct dv { public DataObjects.ComputerDataObject Computer; }
}

namespace DataObjects
{
    internal struct NodeDataObject { public uint NodeID; public NativeCppLayouts.ce HostName; public NodeState State; public uint LocalPrimaryStorageGroupID; }
    internal struct NodeStatusStateObject { public uint NodeID; public isotime Time; }
    internal struct ComputerDataObject { public uint ComputerID; public NativeCppLayouts.ce Name; public uint LocationID, UserID; }
    internal struct CustomerDataObject { public uint CustomerID; }
    internal struct LocationDataObject { public uint LocationID, CustomerID; }
    internal struct PoolDataObject { public NativeCppLayouts.ce PoolGuid; public uint TaskID; }
    internal struct TableAccessStatsDataObject { public long Handle; }
    internal struct VaultDataObject { }
    internal struct ReplicationSatelliteDataObject { }
    internal struct ComputerBackupTypeDataObject { }
    internal struct ComputerUserDataObject { }
    internal struct ReplicationConfigurationDataObject { }
    internal struct VaultAliasDataObject { }
    internal struct CustomerQuotaDataObject { }
    internal struct BillingDataObject { }
    internal struct VaultAccountDataObject { }
    internal struct UserDataObject { }
    internal struct ComputerAliasDataObject { }
    internal struct ComputerFileObject { }
    internal enum StorageGroupType { STORAGE_GROUP_ORDINARY, STORAGE_GROUP_SERVICE, STORAGE_GROUP_REMOTE_SERVICE }
    internal enum StorageLocationType { STORAGE_SPACE, USER_HOME_FOLDER, UNSTRUCTURED_STORAGE, ARCHIVE_STORAGE }
    internal enum ReplicationEventType { ADD_ELEMENT, UPDATE_ELEMENT }
    internal enum ReplicationDirection { }
}

namespace DatabaseInterfaces
{
    internal struct GlobalSettingInterface { public long Handle; }
    internal struct VaultInfoFactory { }
    internal struct IBackupFactory { }
    internal struct IDBDiagnosticsFactory { }
    internal enum ConfigSourceType { SOURCE_DATABASE, SOURCE_DEFAULT }
    internal enum DBReplicationTokenType { UNKNOWN_TOKEN, REQUEST_TOKEN }
    internal enum ReplicationScopeMode { }
    internal enum EventSubmitionMode { }
}

namespace SQLClient.cz
{
    internal struct SQLTransaction { public long Handle; }
    internal struct DBConnectionGuard { public long Handle; }
}

namespace boost.algorithm
{
    internal struct is_iequal { public long Handle; }
}

namespace boost.detail
{
    /// <summary>
    /// Holds only a use count, where Boost's sp_counted_base keeps both a use count and a weak
    /// count, so this stub has no weak count.
    /// </summary>
    internal struct sp_counted_base { public int UseCount; }
    internal struct gg { public sp_counted_base Counts; }
    internal struct gh { public sp_counted_base Counts; }
}

namespace Support.Common
{
    internal struct UtilityRecord { public long Value; }
}

namespace ci_less
{
    internal struct nocase_compare { }
}

// Stand-in for the native C++ half (see README): the replication entries. A ReplicationInterfaceImpl's
// first eight bytes hold the handle of its ReplicationQueue, made on first use; each entry appends one
// event with what it was given.
using System;
using System.Collections.Generic;
using System.Linq;
using DatabaseInterfaces;
using DataObjects;

internal sealed class ReplicationQueue : List<(Type Kind, ReplicationEventType EventType, ReplicationScopeMode ScopeMode, EventSubmitionMode SubmitionMode, int RecursionLevel, ReplicationDirection Direction)>
{
}

internal partial class Module1
{
    unsafe internal static void QueueEvent<T>(ReplicationInterfaceImpl* a, T* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) where T : unmanaged {
        Obj<ReplicationQueue>(a).Add((typeof(T), e, rmode, mode, recursionLevel, replDir));
    }
    unsafe internal static void ldu(ReplicationInterfaceImpl* a, VaultDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void ldv(ReplicationInterfaceImpl* a, ReplicationSatelliteDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void ldw(ReplicationInterfaceImpl* a, ComputerBackupTypeDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void ldx(ReplicationInterfaceImpl* a, ComputerUserDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void ldy(ReplicationInterfaceImpl* a, ReplicationConfigurationDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void ldz(ReplicationInterfaceImpl* a, VaultAliasDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void lea(ReplicationInterfaceImpl* a, CustomerDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void leb(ReplicationInterfaceImpl* a, LocationDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void lec(ReplicationInterfaceImpl* a, CustomerQuotaDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void led(ReplicationInterfaceImpl* a, BillingDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void lee(ReplicationInterfaceImpl* a, VaultAccountDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void lef(ReplicationInterfaceImpl* a, UserDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void leg(ReplicationInterfaceImpl* a, ComputerDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void leh(ReplicationInterfaceImpl* a, ComputerAliasDataObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }
    unsafe internal static void lei(ReplicationInterfaceImpl* a, ComputerFileObject* o, ReplicationEventType e, ReplicationScopeMode rmode, EventSubmitionMode mode, int recursionLevel, ReplicationDirection replDir) { QueueEvent(a, o, e, rmode, mode, recursionLevel, replDir); }

    /// <summary>
    /// The token type that the token's text names; any other text gives UNKNOWN_TOKEN.
    /// </summary>
    unsafe internal static DBReplicationTokenType mdj(long record, NativeCppLayouts.ce* token) {
        string name = Str(*token);
        return Enum.GetNames(typeof(DBReplicationTokenType)).Contains(name)
            ? (DBReplicationTokenType)Enum.Parse(typeof(DBReplicationTokenType), name)
            : DBReplicationTokenType.UNKNOWN_TOKEN;
    }
}

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static void FreeCommandHandle(TokenCell *a) {
        // The handle lives as a 64-bit value in the first eight bytes of the cell. Zeroing it
        // after Free leaves the cell holding no freed handle; a second call then turns zero into a
        // GCHandle and Free throws InvalidOperationException.
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// This reuses the handle already in the cell instead of allocating a new one, so the cell must
    /// hold a live handle. Passing null keeps the handle allocated and only drops its reference to
    /// the command.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static TokenCell* SetCommandHandleTarget(TokenCell *a, System.Data.SqlClient.SqlCommand t) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// This returns null when the target has been cleared; the cast fails if the handle holds some
    /// other type.
    /// </summary>
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.SqlClient.SqlCommand GetCommandFromHandle(TokenCell *a) {
      GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
      return (System.Data.SqlClient.SqlCommand) handle.Target;
    }

    /// <summary>
    /// Same read as GetCommandFromHandle. Both are kept because callers use either one.
    /// </summary>
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.SqlClient.SqlCommand ReadCommandFromHandle(TokenCell *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return ((System.Data.SqlClient.SqlCommand)handle.Target);
    }

    /// <summary>
    /// Frees the reader's handle, not the reader. Closing or disposing the SqlDataReader is left to
    /// the caller before this runs.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static void FreeReaderHandle(TokenCellAlt *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// The cell must not be used again until a new handle is stored; after this it holds zero.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static void FreeDbCommandHandle(HandleCell *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// Returns null once SetReaderHandleTarget has been given null.
    /// </summary>
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.SqlClient.SqlDataReader GetReaderFromHandle(TokenCellAlt *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return ((System.Data.SqlClient.SqlDataReader)handle.Target);
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDbCommand GetDbCommandFromHandle(HandleCell *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.IDbCommand) handle.Target;
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDbCommand ReadDbCommandFromHandle(HandleCell *a) {
      GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
      return (System.Data.IDbCommand) handle.Target;
    }
    /// <summary>
    /// The reader is swapped in place, so copies made by CopyDataReaderHandle elsewhere keep their
    /// own targets.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static TokenCellAlt* SetReaderHandleTarget(TokenCellAlt *a, System.Data.SqlClient.SqlDataReader t) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.SqlClient.SqlDataReader ReadReaderFromHandle(TokenCellAlt *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return ((System.Data.SqlClient.SqlDataReader)handle.Target);
    }

    /// <summary>
    /// Allocates a second GCHandle to the same connection, so each cell owns its own handle and
    /// frees it alone. Freeing one copy leaves the other valid. Whatever handle a held before is
    /// overwritten without being freed, so a should be empty.
    /// </summary>
    [SpecialNameAttribute()]
    unsafe internal static ResourceHandle* CopyConnectionHandle(ResourceHandle *a, ResourceHandle *r) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)r);
        *(long*)a = (long)(IntPtr)GCHandle.Alloc(handle.Target);
        return a;
    }
    [SecurityCriticalAttribute()]
    [DebuggerStepThroughAttribute()]
    unsafe internal static void FreeConnectionHandle(ResourceHandle *a) {
      GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
      handle.Free();
      *(long*)a = 0L;
    }
  
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.SqlClient.SqlConnection GetConnectionFromHandle(ResourceHandle *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.SqlClient.SqlConnection)handle.Target;
    }

    /// <summary>
    /// Hands the locale part of the comparer to nph for release.
    /// </summary>
    unsafe internal static void DestroyIEqualLocale(boost.algorithm.is_iequal *a) {
        nph(((NativeCppLayouts.locale*)a));
    }
    /// <summary>
    /// The guard's first eight bytes are its connection handle; disposing it frees only that handle
    /// and leaves the connection open.
    /// </summary>
    unsafe internal static void DisposeConnectionGuard(SQLClient.cz.DBConnectionGuard *a) {
        FreeDbConnectionHandle(((HandleCellAlt*)a));
    }
    /// <summary>
    /// Copies the locale through npc and returns the destination so assignments can be chained.
    /// </summary>
    [SpecialNameAttribute()]
    unsafe internal static boost.algorithm.is_iequal* AssignIEqualLocale(boost.algorithm.is_iequal *a, boost.algorithm.is_iequal *source) {
        npc(((NativeCppLayouts.locale*)a), ((NativeCppLayouts.locale*)source));
        return a;
    }
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static void FreeDbConnectionHandle(HandleCellAlt *a) {
      GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
      handle.Free();
      *(long*)a = 0L;
    }

    /// <summary>
    /// fd and gb share the fe layout, so both release through nno.
    /// </summary>
    unsafe internal static void ReleaseFdFacet(NativeCppLayouts.fd *a) {
        nno((NativeCppLayouts.fe*)a);
    }
    unsafe internal static void ReleaseGbFacet(NativeCppLayouts.gb *a) {
        nno((NativeCppLayouts.fe*)a);
    }

    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDbConnection GetDbConnectionFromHandle(HandleCellAlt *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.IDbConnection)handle.Target;
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDbConnection ReadDbConnectionFromHandle(HandleCellAlt *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.IDbConnection)handle.Target;
    }
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static void FreeDataReaderHandle(ScopeGuard *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// As with CopyConnectionHandle, this creates an independent handle to the same reader, and a's
    /// earlier value is overwritten without being freed.
    /// </summary>
    [SpecialNameAttribute()]
    unsafe internal static ScopeGuard* CopyDataReaderHandle(ScopeGuard *a, ScopeGuard *r) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)r);
        *(long*)a = (long)(IntPtr)GCHandle.Alloc(handle.Target);
        return a;
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDataReader GetDataReaderInterface(ScopeGuard *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.IDataReader)handle.Target;
    }
    /// <summary>
    /// The handle must already be allocated; giving null clears the reference and leaves the handle
    /// for FreeDataReaderHandle.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static ScopeGuard* SetDataReaderHandleTarget(ScopeGuard *a, System.Data.IDataReader t) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Bit 0 of flags chooses whether the object's own memory is deleted after its contents are
    /// released. For example, 1 or 3 releases and deletes, 0 or 2 only releases. The same pointer
    /// is returned in both cases.
    /// </summary>
    unsafe internal static void *ReleaseStdStringObject(NativeCppLayouts.ce *a, uint flags) {
        nps(a);
        if ((flags & 1) != 0) {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// The list shares the ce release path through nps. The rule for bit 0 of flags matches
    /// ReleaseStdStringObject.
    /// </summary>
    unsafe internal static void *ReleaseStdListObject(NativeCppLayouts.ll *a, uint flags) {
        nps((NativeCppLayouts.ce*)a);
        if ((flags & 1) != 0) {
            delete(a);
        }
        return a;
    }
    unsafe internal static void ReleaseStdListContents(NativeCppLayouts.ll *a) {
        nps((NativeCppLayouts.ce*)a);
    }

    /// <summary>
    /// Returns whether a result exists for taskId; result is filled only by the native call.
    /// </summary>
    unsafe internal static bool TryGetTaskResult(AdministratorInterfaceImpl* a, uint taskId, NativeCppLayouts.NativeRecordSix *result) {
        return iuu((StorageHeaderState*)a, taskId, result);
    }
    unsafe internal static void SetTaskParam(AdministratorInterfaceImpl* a, uint taskId, NativeCppLayouts.NativeRecordSix *param) {
        iuv((StorageHeaderState*)a, taskId, param);
    }
    /// <summary>
    /// The start and end times are passed to the native side unchanged; their order is not checked
    /// here.
    /// </summary>
    unsafe internal static void SetTaskTimeRange(AdministratorInterfaceImpl* a, uint taskId, isotime* startTime, isotime* endTime) {
        iuw((StorageHeaderState*)a, taskId, startTime, endTime);
    }

    /// <summary>
    /// Maps the group type to a one-character code. Any value not listed, including one added to
    /// the enum later, maps to '?'. Each letter is ASCII, so Convert.ToSByte never overflows.
    /// </summary>
    internal static sbyte GetStorageGroupCode(DataObjects.StorageGroupType type) {
        switch (type) {
            case DataObjects.StorageGroupType.STORAGE_GROUP_ORDINARY:
                return Convert.ToSByte('O');
            case DataObjects.StorageGroupType.STORAGE_GROUP_SERVICE:
                return Convert.ToSByte('S');
            case DataObjects.StorageGroupType.STORAGE_GROUP_REMOTE_SERVICE:
                return Convert.ToSByte('A');
            default:
                return Convert.ToSByte('?');
        }
    }
    /// <summary>
    /// Same scheme for location types. 'S' is also used by the group codes, so a code means nothing
    /// without knowing which kind it came from.
    /// </summary>
    internal static sbyte GetStorageLocationCode(DataObjects.StorageLocationType type) {
        switch (type) {
            case DataObjects.StorageLocationType.STORAGE_SPACE:
                return Convert.ToSByte('S');
            case DataObjects.StorageLocationType.USER_HOME_FOLDER:
                return Convert.ToSByte('U');
            case DataObjects.StorageLocationType.UNSTRUCTURED_STORAGE:
                return Convert.ToSByte('R');
            case DataObjects.StorageLocationType.ARCHIVE_STORAGE:
                return Convert.ToSByte('C');
            default:
                return Convert.ToSByte('?');
        }
    }

    /// <summary>
    /// Compares one byte at a time after lower-casing. A byte is 0 to 255, so tolower gets a value
    /// in range. Equal letters such as 'A' and 'a' give false both ways, which makes them
    /// equivalent for ordering.
    /// </summary>
    unsafe internal static bool IsLessIgnoreCase(ci_less.nocase_compare *a, byte *c1, byte *c2) {
        return tolower(*c1) < tolower(*c2);
    }

    unsafe internal static void ReleaseLocaleNodeFacet(NativeCppLayouts.ic *a) {
        nry((NativeCppLayouts.lz*)a);
    }

    /// <summary>
    /// Returns a signed count as given by jbu.
    /// </summary>
    unsafe internal static int GetNodeCount(AdministratorInterfaceImpl* a) {
        return jbu((StorageHeaderState*)a);
    }
    unsafe internal static void AddNode(AdministratorInterfaceImpl* a, DataObjects.NodeDataObject *node) {
        jbv((StorageHeaderState*)a, node);
    }
    
    unsafe internal static void AddNodeByHost(AdministratorInterfaceImpl* a, NativeCppLayouts.ce *hostName) {
        jbw((StorageHeaderState*)a, hostName);
    }
    
    unsafe internal static void LoadScheduledTasks(AdministratorInterfaceImpl* a, NativeCppLayouts.NativeRecordFive *scheduledTaskList) {
        jbx((StorageHeaderState*)a, scheduledTaskList);
    }
    unsafe internal static void SaveScheduledTasks(AdministratorInterfaceImpl* a, NativeCppLayouts.NativeRecordFive *scheduledTaskList) {
        jby((StorageHeaderState*)a, scheduledTaskList);
    }
    unsafe internal static void AddScheduledTask(AdministratorInterfaceImpl* a, ScheduledTask *task) {
        jca((StorageHeaderState*)a, task);
    }
    unsafe internal static void RemoveScheduledTask(AdministratorInterfaceImpl* a, ScheduledTask *task) {
        jcb((StorageHeaderState*)a, task);
    }
    unsafe internal static void DeleteNodeByName(AdministratorInterfaceImpl* a, NativeCppLayouts.ce *strName) {
        jci((StorageHeaderState*)a, strName);
    }

    unsafe internal static bool IsTaskOwnedByUser(AdministratorInterfaceImpl* a, uint taskId, uint userId) {
        return jcj((StorageHeaderState*)a, taskId, userId);
    }
    unsafe internal static uint GetNextNodeId(AdministratorInterfaceImpl* a ) {
        return jbj((StorageHeaderState*)a);
    }
 
    unsafe internal static bool TryGetNodeById(AdministratorInterfaceImpl* a, uint nodeID, DataObjects.NodeDataObject *node) {
        return jbk((StorageHeaderState*)a, nodeID, node);
    }
    unsafe internal static bool TryGetNodeByHost(AdministratorInterfaceImpl* a, NativeCppLayouts.ce *hostName, DataObjects.NodeDataObject *node) {
        return jbl((StorageHeaderState*)a, hostName, node);
    }
    unsafe internal static void GetAllNodes(AdministratorInterfaceImpl* a, NativeCppLayouts.dq *nodes) {
        jbm((StorageHeaderState*)a, nodes);
    }
    unsafe internal static bool TryGetNodeForTask(AdministratorInterfaceImpl* a, uint taskId, DataObjects.NodeDataObject *node) {
        return jbn((StorageHeaderState*)a, taskId, node);
    }
    unsafe internal static void CopyObjectToNodes(AdministratorInterfaceImpl* a, uint objectId, CopyObjectType objectType, NativeCppLayouts.dq *nodes) {
        jbo((StorageHeaderState*)a, objectId, objectType, nodes);
    }
    unsafe internal static void UpdateNode(AdministratorInterfaceImpl* a, DataObjects.NodeDataObject *node) {
        jbp((StorageHeaderState*)a, node);
    }

    unsafe internal static void SetNodeStatus(AdministratorInterfaceImpl* a, DataObjects.NodeDataObject *node, DataObjects.NodeStatusStateObject *statusState) {
        jcc((StorageHeaderState*)a, node, statusState);
    }
    unsafe internal static void SetNodeStatusById(AdministratorInterfaceImpl* a, uint nodeId, DataObjects.NodeStatusStateObject *statusState) {
        jcd((StorageHeaderState*)a, nodeId, statusState);
    }
    unsafe internal static void GetNodeStatusStates(AdministratorInterfaceImpl* a, NativeCppLayouts.ea *statusState) {
        jce((StorageHeaderState*)a, statusState);
    }
  
    /// <summary>
    /// nodeTimeout_s is in seconds, for example 300 for five minutes; the list is filled by jcf.
    /// </summary>
    unsafe internal static void GetNotRespondingNodes(AdministratorInterfaceImpl* a, uint nodeTimeout_s, NativeCppLayouts.dq *notRespondingNodes) {
        jcf((StorageHeaderState*)a, nodeTimeout_s, notRespondingNodes);
    }
 
    unsafe internal static void SetNodeState(AdministratorInterfaceImpl* a, uint nodeId, NodeState newState) {
        jbq((StorageHeaderState*)a, nodeId, newState);
    }
  
    /// <summary>
    /// SetNodeState and ChangeNodeState take the same arguments but go to different native entries,
    /// jbq and jbr, so they are not interchangeable.
    /// </summary>
    unsafe internal static void ChangeNodeState(AdministratorInterfaceImpl* a, uint nodeId, NodeState newState) {
        jbr((StorageHeaderState*)a, nodeId, newState);
    }
    unsafe internal static void SetLocalPrimaryStorageGroup(AdministratorInterfaceImpl* a, uint nodeId, uint localPrimaryStorageGroupID) {
        jbs((StorageHeaderState*)a, nodeId, localPrimaryStorageGroupID);
    }

    /// <summary>
    /// The target is cleared after a commit. On failure it is kept when iig sees the exception, so a
    /// later Rollback still reaches the failed transaction.
    /// </summary>
    unsafe internal static void CommitTransaction(SQLClient.cz.SQLTransaction *a) {
        try {
            ReadTransactionFromHandle((QueueCell*)a).Commit();
            SetTransactionHandleTarget((QueueCell*)a, null);
        } catch (System.Exception e) {
            iig(e);
        }
    }
    /// <summary>
    /// The handle is cleared even when Rollback throws, then the exception goes to iig.
    /// </summary>
    unsafe internal static void RollbackTransaction(SQLClient.cz.SQLTransaction *a) {
        try {
            ReadTransactionFromHandle((QueueCell*)a).Rollback();
            SetTransactionHandleTarget((QueueCell*)a, null);
        } catch (System.Exception e) {
            SetTransactionHandleTarget((QueueCell*)a, null);
            iig(e);
        }
    }

    unsafe internal static void ReleaseStdEeObject(NativeCppLayouts.ee *a) {
        ntr(((NativeCppLayouts.ep*)a));
    }
    unsafe internal static void ReleaseMpObject(NativeCppLayouts.mp *a) {
        nts(((NativeCppLayouts.ms*)a));
    }
    unsafe internal static void ReleaseStdEgObject(NativeCppLayouts.eg *a) {
        ntr(((NativeCppLayouts.ep*)a));
    }
    unsafe internal static void ReleaseMqObject(NativeCppLayouts.mq *a) {
        nts(((NativeCppLayouts.ms*)a));
    }
    /// <summary>
    /// Frees only the handle; Commit or Rollback must have run first if the transaction is to end.
    /// </summary>
    [SecurityCriticalAttribute()]
    [DebuggerStepThroughAttribute()]
    unsafe internal static void FreeTransactionHandle(QueueCell *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// Passing null here is how Commit and Rollback detach the transaction while keeping the handle
    /// for FreeTransactionHandle.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static QueueCell* SetTransactionHandleTarget(QueueCell *a, System.Data.IDbTransaction t) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDbTransaction GetTransactionFromHandle(QueueCell *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.IDbTransaction)handle.Target;
    }
    /// <summary>
    /// Same read as GetTransactionFromHandle; returns null after a commit or rollback.
    /// </summary>
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.IDbTransaction ReadTransactionFromHandle(QueueCell *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.IDbTransaction)handle.Target;
    }

    unsafe internal static void ReleaseFiObject(NativeCppLayouts.fi *a) {
        nua((NativeCppLayouts.fp*)a);
    }
    
    /// <summary>
    /// Allocates a new handle with no check of the cell's earlier contents, so it must only be used
    /// on an empty or zeroed cell, or the old handle stays allocated.
    /// </summary>
    unsafe internal static ResourceHandle* CreateConnectionHandle(ResourceHandle *a, System.Data.SqlClient.SqlConnection t) {
        *(long*)a = (long)(IntPtr)GCHandle.Alloc(t);
        return a;
    }
    [DebuggerStepThroughAttribute()]
    [SecurityCriticalAttribute()]
    unsafe internal static ResourceHandle* SetConnectionHandleTarget(ResourceHandle *a, System.Data.SqlClient.SqlConnection t) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }
    [SecuritySafeCriticalAttribute()]
    unsafe internal static System.Data.SqlClient.SqlConnection GetSqlConnectionFromHandle(ResourceHandle *a) {
        GCHandle handle = (GCHandle)new System.IntPtr(*(long*)a);
        return (System.Data.SqlClient.SqlConnection)handle.Target;
    }
    unsafe internal static void ReleaseFrObject(NativeCppLayouts.fr *a) {
        nur((NativeCppLayouts.fv*)a);
    }
    unsafe internal static void ReleaseFtObject(NativeCppLayouts.ft *a) {
        nut((NativeCppLayouts.fy*)a);
    }
    unsafe internal static void ReleaseFuObject(NativeCppLayouts.fu *a) {
        nut((NativeCppLayouts.fy*)a);
    }

    /// <summary>
    /// Releases the stats' string part through the ce layout, which sits at the start of the
    /// object.
    /// </summary>
    unsafe internal static void ReleaseTableAccessStats(DataObjects.TableAccessStatsDataObject *a) {
        nps(((NativeCppLayouts.ce*)a));
    }
    /// <summary>
    /// jfc releases the contents, then bit 0 of flags decides deletion as in ReleaseStdStringObject.
    /// </summary>
    unsafe internal static void *ReleaseMnObject(NativeCppLayouts.mn *a, uint flags) {
        jfc(a);
        if ((flags & 1) != 0) {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Both boost counters drop through the shared sp_counted_base release.
    /// </summary>
    unsafe internal static void ReleaseSpCountedGg(boost.detail.gg *a) {
        nwz(((boost.detail.sp_counted_base*)a));
    }
    unsafe internal static void ReleaseSpCountedGh(boost.detail.gh *a) {
        nwz(((boost.detail.sp_counted_base*)a));
    }
    unsafe internal static void *ReleaseMtObject(NativeCppLayouts.mt *a, uint flags) {
        nps((NativeCppLayouts.ce*)a);
        if ((flags & 1) != 0) {
            delete(a);
        }
        return a;
    }
    unsafe internal static void ReleaseMtContents(NativeCppLayouts.mt *a) {
        nps((NativeCppLayouts.ce*)a);
    }
    /// <summary>
    /// For example, flags = 1 frees the memory, and flags = 0 leaves it for an owner that holds the
    /// object inline.
    /// </summary>
    unsafe internal static void *DeleteTableAccessStats(DataObjects.TableAccessStatsDataObject *a, uint flags) {
        nps(((NativeCppLayouts.ce*)a));
        if ((flags & 1) != 0) {
            delete(a);
        }
        return a;
    }
    /// <summary>
    /// nvm releases the task's contents before any delete, so the memory is still valid while it
    /// runs.
    /// </summary>
    unsafe internal static void *DeleteScheduledTask(ScheduledTask *a, uint flags) {
        nvm(a);
        if ((flags & 1) != 0) {
            delete(a);
        }
        return a;
    }

    unsafe internal static bool TryGetComputerById(AdministratorInterfaceImpl* a, uint compID, DataObjects.ComputerDataObject *comp) {
        return jtm((StorageHeaderState*)a, compID, comp);
    }
    unsafe internal static void LoadComputersByLocation(AdministratorInterfaceImpl* a, uint locatnID, NativeCppLayouts.du *compList) {
        jtn((StorageHeaderState*)a, locatnID, compList);
    }
    /// <summary>
    /// This resolves to the jtm overload that takes a string key instead of a numeric id.
    /// </summary>
    unsafe internal static bool TryGetComputerByName(AdministratorInterfaceImpl* a, NativeCppLayouts.ce *compIdStr, DataObjects.ComputerDataObject *comp) {
        return jtm((StorageHeaderState*)a, compIdStr, comp);
    }
    
    unsafe internal static void GetComputersByLocation(AdministratorInterfaceImpl* a, uint locationID, NativeCppLayouts.du *computerList) {
        jto((StorageHeaderState*)a, locationID, computerList);
    }
   
    /// <summary>
    /// Returns false when the user has no computer; comp is filled only by kai.
    /// </summary>
    unsafe internal static bool TryGetComputerForUser(AdministratorInterfaceImpl* a, uint userID, NativeCppLayouts.dv *comp) {
        return kai((StorageHeaderState*)a, userID, comp);
    }

    unsafe internal static bool TryGetCustomer(AdministratorInterfaceImpl* a, uint custID, DataObjects.CustomerDataObject *cust) {
        return kdu((StorageHeaderState*)a, custID, cust);
    }
    
    /// <summary>
    /// The return value tells where the value came from. Default is passed by pointer and is not
    /// changed here.
    /// </summary>
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingInt(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, int *Value, int *Default) {
        return kny(a, strName, Value, Default);
    }
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingIntAlt(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, int *Value, int *Default) {
        return knz(a, strName, Value, Default);
    }
  
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingBool(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, bool *Value, bool *Default) {
        return koa(a, strName, Value, Default);
    }
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingUInt(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, uint *Value, uint *Default) {
        return kob(a, strName, Value, Default);
    }
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingUIntAlt(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, uint *Value, uint *Default) {
        return koc(a, strName, Value, Default);
    }
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingUShort(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, ushort *Value, ushort *Default) {
        return kod(a, strName, Value, Default);
    }
    
    unsafe internal static DatabaseInterfaces.ConfigSourceType ReadGlobalSettingULong(DatabaseInterfaces.GlobalSettingInterface *a, NativeCppLayouts.ce *strName, ulong *Value, ulong *Default) {
        return koe(a, strName, Value, Default);
    }
   
    /// <summary>
    /// Always returns null; callers must handle the absence of a settings interface.
    /// </summary>
    unsafe internal static DatabaseInterfaces.GlobalSettingInterface* GetNullGlobalSettingInterface(DatabaseInterfaces.VaultInfoFactory *a) {
        return null;
    }
    
    /// <summary>
    /// Copies nothing from source and returns the destination unchanged.
    /// </summary>
    unsafe internal static DatabaseInterfaces.IBackupFactory* AssignBackupFactory(DatabaseInterfaces.IBackupFactory *a, DatabaseInterfaces.IBackupFactory *source) {
        return a;
    }
    /// <summary>
    /// Like AssignBackupFactory, this is a no-op assignment.
    /// </summary>
    unsafe internal static DatabaseInterfaces.IDBDiagnosticsFactory* AssignDiagnosticsFactory(DatabaseInterfaces.IDBDiagnosticsFactory *a, DatabaseInterfaces.IDBDiagnosticsFactory *source) {
        return a;
    }

    /// <summary>
    /// strDefault goes to kkf with the name; the returned source type says whether strValue came
    /// from the store or the default.
    /// </summary>
    unsafe internal static DatabaseInterfaces.ConfigSourceType GetConfigSetting(AdministratorInterfaceImpl *a, NativeCppLayouts.ce *strName, NativeCppLayouts.ce *strValue, NativeCppLayouts.ce *strDefault) {
        return kkf((StorageHeaderState*)a, strName, strValue, strDefault);
    }
    unsafe internal static void SetConfigSetting(AdministratorInterfaceImpl *a, NativeCppLayouts.ce *strName, NativeCppLayouts.ce *strValue) {
        kkg((StorageHeaderState*)a, strName, strValue);
    }
    unsafe internal static void GetCustomerLocations(AdministratorInterfaceImpl *a, uint custID, NativeCppLayouts.dr *custLoctionList) {
        kji((StorageHeaderState*)a, custID, custLoctionList);
    }
    unsafe internal static bool TryGetLocation(AdministratorInterfaceImpl* a, uint locatnID, DataObjects.LocationDataObject *custLocation) {
        return kjj((StorageHeaderState*)a, locatnID, custLocation);
    }

    unsafe internal static bool TryGetPool(AdministratorInterfaceImpl* a, NativeCppLayouts.ce *poolGuid, DataObjects.PoolDataObject *pool) {
        return kjx((StorageHeaderState*)a, poolGuid, pool);
    }
    unsafe internal static void GetPoolsForTask(AdministratorInterfaceImpl* a, uint taskId, NativeCppLayouts.dw *pools) {
        kjz((StorageHeaderState*)a, taskId, pools);
    }
  
    /// <summary>
    /// Reads the first eight bytes of the record as the value passed to mdj. Only REQUEST_TOKEN
    /// counts as true; every other token type gives false.
    /// </summary>
    unsafe internal static bool IsReplicationTokenType(Support.Common.UtilityRecord *a, NativeCppLayouts.ce *token) {
        return mdj(*(long*)a, token) == DatabaseInterfaces.DBReplicationTokenType.REQUEST_TOKEN;
    }

    /// <summary>
    /// Each overload fixes the event type. Satellites and replication configurations are queued as
    /// ADD_ELEMENT, and every other kind as UPDATE_ELEMENT.
    /// </summary>
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.VaultDataObject *v, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir ) {
        ldu(a, v, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    /// <summary>
    /// ADD_ELEMENT, unlike the vault overload above.
    /// </summary>
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ReplicationSatelliteDataObject *sv, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        ldv(a, sv, DataObjects.ReplicationEventType.ADD_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ComputerBackupTypeDataObject *uc, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        ldw(a, uc, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ComputerUserDataObject *uc, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        ldx(a, uc, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    /// <summary>
    /// Configuration changes also go out as ADD_ELEMENT.
    /// </summary>
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ReplicationConfigurationDataObject *cfg, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        ldy(a, cfg, DataObjects.ReplicationEventType.ADD_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.VaultAliasDataObject *va, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        ldz(a, va, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    /// <summary>
    /// recursionLevel is passed on unchanged; it is neither counted nor bounded here.
    /// </summary>
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.CustomerDataObject *cust, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        lea(a, cust, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.LocationDataObject *locatn, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        leb(a, locatn, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.CustomerQuotaDataObject *quota, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        lec(a, quota, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.BillingDataObject *bc, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        led(a, bc, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.VaultAccountDataObject *accnt, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        lee(a, accnt, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.UserDataObject *usr, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        lef(a, usr, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ComputerDataObject *comp, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        leg(a, comp, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ComputerAliasDataObject *ca, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        leh(a, ca, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
    unsafe internal static void QueueReplicationEvent(ReplicationInterfaceImpl *a, DataObjects.ComputerFileObject *f, DatabaseInterfaces.ReplicationScopeMode rmode, DatabaseInterfaces.EventSubmitionMode mode, int recursionLevel, DataObjects.ReplicationDirection replDir) {
        lei(a, f, DataObjects.ReplicationEventType.UPDATE_ELEMENT, rmode, mode, recursionLevel, replDir);
    }
}

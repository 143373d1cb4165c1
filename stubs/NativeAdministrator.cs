// Stand-in for the native C++ half (see README): the administrator's entries for nodes, scheduled
// tasks, lookups and settings, over an in-memory vault database. An AdministratorInterfaceImpl's
// first eight bytes hold the handle of its AdministratorStore, made on first use, so a zeroed one is
// an empty vault database; the GlobalSettingInterface at the same address reads the same store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DatabaseInterfaces;
using DataObjects;
using NativeCppLayouts;

internal sealed class AdministratorStore
{
    internal readonly SortedDictionary<uint, NodeDataObject> Nodes = new SortedDictionary<uint, NodeDataObject>();
    internal readonly Dictionary<uint, NodeStatusStateObject> NodeStatus = new Dictionary<uint, NodeStatusStateObject>();
    internal readonly List<(uint NodeID, uint ObjectID, CopyObjectType ObjectType)> NodeCopies = new List<(uint, uint, CopyObjectType)>();
    internal readonly SortedDictionary<uint, ScheduledTask> Tasks = new SortedDictionary<uint, ScheduledTask>();
    internal readonly Dictionary<uint, NativeRecordSix> TaskResults = new Dictionary<uint, NativeRecordSix>();
    internal readonly List<ComputerDataObject> Computers = new List<ComputerDataObject>();
    internal readonly List<CustomerDataObject> Customers = new List<CustomerDataObject>();
    internal readonly List<LocationDataObject> Locations = new List<LocationDataObject>();
    internal readonly List<PoolDataObject> Pools = new List<PoolDataObject>();
    internal readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
}

internal partial class Module1
{
    unsafe internal static AdministratorStore Admin(void* a) {
        return Obj<AdministratorStore>(a);
    }

    /// <summary>
    /// A record that leaves or enters the store gets its own handle to each name, so either copy can
    /// be released alone.
    /// </summary>
    unsafe internal static ce Copy(ce s) {
        ce c = new ce();
        if (s.Handle != 0) {
            SetStr(&c, Str(s));
        }
        return c;
    }
    internal static NodeDataObject Copy(NodeDataObject n) { n.HostName = Copy(n.HostName); return n; }
    internal static ComputerDataObject Copy(ComputerDataObject c) { c.Name = Copy(c.Name); return c; }
    internal static PoolDataObject Copy(PoolDataObject p) { p.PoolGuid = Copy(p.PoolGuid); return p; }
    internal static T Copy<T>(T record) where T : struct { return record; }

    /// <summary>
    /// Copies the first match out and says whether there was one.
    /// </summary>
    unsafe internal static bool CopyOut<T>(IEnumerable<T> matches, T* found, Func<T, T> copy) where T : unmanaged {
        foreach (T match in matches) {
            *found = copy(match);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Fills the list that the layout holds with copies of the items, in place of what it held.
    /// </summary>
    unsafe internal static void Fill<T>(void* list, IEnumerable<T> items, Func<T, T> copy) where T : unmanaged {
        List<T> target = Obj<List<T>>(list);
        target.Clear();
        target.AddRange(items.Select(copy));
    }

    unsafe internal static int jbu(StorageHeaderState* a) {
        return Admin(a).Nodes.Count;
    }
    unsafe internal static uint jbj(StorageHeaderState* a) {
        SortedDictionary<uint, NodeDataObject> nodes = Admin(a).Nodes;
        return nodes.Count == 0 ? 1u : nodes.Keys.Last() + 1;
    }
    unsafe internal static void jbv(StorageHeaderState* a, NodeDataObject* node) {
        Admin(a).Nodes.Add(node->NodeID, Copy(*node));
    }
    unsafe internal static void jbp(StorageHeaderState* a, NodeDataObject* node) {
        Admin(a).Nodes[node->NodeID] = Copy(*node);
    }
    unsafe internal static void jbw(StorageHeaderState* a, ce* hostName) {
        NodeDataObject node = new NodeDataObject { NodeID = jbj(a), HostName = *hostName };
        jbv(a, &node);
    }
    unsafe internal static bool jbk(StorageHeaderState* a, uint nodeID, NodeDataObject* node) {
        NodeDataObject kept;
        if (!Admin(a).Nodes.TryGetValue(nodeID, out kept)) {
            return false;
        }
        *node = Copy(kept);
        return true;
    }
    unsafe internal static bool jbl(StorageHeaderState* a, ce* hostName, NodeDataObject* node) {
        string host = Str(*hostName);
        return CopyOut(Admin(a).Nodes.Values.Where(n => Str(n.HostName) == host), node, Copy);
    }
    unsafe internal static void jci(StorageHeaderState* a, ce* strName) {
        string host = Str(*strName);
        SortedDictionary<uint, NodeDataObject> nodes = Admin(a).Nodes;
        foreach (uint id in nodes.Values.Where(n => Str(n.HostName) == host).Select(n => n.NodeID).ToList()) {
            nodes.Remove(id);
        }
    }
    unsafe internal static void jbm(StorageHeaderState* a, dq* nodes) {
        Fill(nodes, Admin(a).Nodes.Values, Copy);
    }
    unsafe internal static bool jbn(StorageHeaderState* a, uint taskId, NodeDataObject* node) {
        ScheduledTask task;
        return Admin(a).Tasks.TryGetValue(taskId, out task) && jbk(a, task.NodeID, node);
    }
    unsafe internal static void jbo(StorageHeaderState* a, uint objectId, CopyObjectType objectType, dq* nodes) {
        foreach (NodeDataObject node in Obj<List<NodeDataObject>>(nodes)) {
            Admin(a).NodeCopies.Add((node.NodeID, objectId, objectType));
        }
    }
    unsafe internal static void jbq(StorageHeaderState* a, uint nodeId, NodeState newState) {
        NodeDataObject node = Admin(a).Nodes[nodeId];
        node.State = newState;
        Admin(a).Nodes[nodeId] = node;
    }
    unsafe internal static void jbr(StorageHeaderState* a, uint nodeId, NodeState newState) {
        jbq(a, nodeId, newState);
    }
    unsafe internal static void jbs(StorageHeaderState* a, uint nodeId, uint localPrimaryStorageGroupID) {
        NodeDataObject node = Admin(a).Nodes[nodeId];
        node.LocalPrimaryStorageGroupID = localPrimaryStorageGroupID;
        Admin(a).Nodes[nodeId] = node;
    }
    unsafe internal static void jcc(StorageHeaderState* a, NodeDataObject* node, NodeStatusStateObject* statusState) {
        jcd(a, node->NodeID, statusState);
    }
    unsafe internal static void jcd(StorageHeaderState* a, uint nodeId, NodeStatusStateObject* statusState) {
        NodeStatusStateObject kept = *statusState;
        kept.NodeID = nodeId;
        Admin(a).NodeStatus[nodeId] = kept;
    }
    unsafe internal static void jce(StorageHeaderState* a, ea* statusState) {
        Fill(statusState, Admin(a).NodeStatus.Values, Copy);
    }
    unsafe internal static void jcf(StorageHeaderState* a, uint nodeTimeout_s, dq* notRespondingNodes) {
        AdministratorStore store = Admin(a);
        long oldest = DateTime.UtcNow.Ticks - nodeTimeout_s * TimeSpan.TicksPerSecond;
        Fill(notRespondingNodes, store.NodeStatus.Values.Where(s => s.Time.Ticks < oldest && store.Nodes.ContainsKey(s.NodeID)).Select(s => store.Nodes[s.NodeID]), Copy);
    }

    unsafe internal static void jca(StorageHeaderState* a, ScheduledTask* task) {
        Admin(a).Tasks.Add(task->TaskID, *task);
    }
    unsafe internal static void jcb(StorageHeaderState* a, ScheduledTask* task) {
        Admin(a).Tasks.Remove(task->TaskID);
    }
    unsafe internal static void jbx(StorageHeaderState* a, NativeRecordFive* scheduledTaskList) {
        Fill(scheduledTaskList, Admin(a).Tasks.Values, Copy);
    }
    unsafe internal static void jby(StorageHeaderState* a, NativeRecordFive* scheduledTaskList) {
        SortedDictionary<uint, ScheduledTask> tasks = Admin(a).Tasks;
        tasks.Clear();
        foreach (ScheduledTask task in Obj<List<ScheduledTask>>(scheduledTaskList)) {
            tasks.Add(task.TaskID, task);
        }
    }
    unsafe internal static bool jcj(StorageHeaderState* a, uint taskId, uint userId) {
        ScheduledTask task;
        return Admin(a).Tasks.TryGetValue(taskId, out task) && task.UserID == userId;
    }
    unsafe internal static void iuv(StorageHeaderState* a, uint taskId, NativeRecordSix* param) {
        Admin(a).TaskResults[taskId] = *param;
    }
    unsafe internal static bool iuu(StorageHeaderState* a, uint taskId, NativeRecordSix* result) {
        NativeRecordSix kept;
        if (!Admin(a).TaskResults.TryGetValue(taskId, out kept)) {
            return false;
        }
        *result = kept;
        return true;
    }
    unsafe internal static void iuw(StorageHeaderState* a, uint taskId, isotime* startTime, isotime* endTime) {
        ScheduledTask task = Admin(a).Tasks[taskId];
        task.StartTime = *startTime;
        task.EndTime = *endTime;
        Admin(a).Tasks[taskId] = task;
    }

    unsafe internal static bool jtm(StorageHeaderState* a, uint compID, ComputerDataObject* comp) {
        return CopyOut(Admin(a).Computers.Where(c => c.ComputerID == compID), comp, Copy);
    }
    unsafe internal static bool jtm(StorageHeaderState* a, ce* compIdStr, ComputerDataObject* comp) {
        string name = Str(*compIdStr);
        return CopyOut(Admin(a).Computers.Where(c => Str(c.Name) == name), comp, Copy);
    }
    unsafe internal static void jtn(StorageHeaderState* a, uint locatnID, du* compList) {
        Fill(compList, Admin(a).Computers.Where(c => c.LocationID == locatnID), Copy);
    }
    unsafe internal static void jto(StorageHeaderState* a, uint locationID, du* computerList) {
        jtn(a, locationID, computerList);
    }
    unsafe internal static bool kai(StorageHeaderState* a, uint userID, dv* comp) {
        return CopyOut(Admin(a).Computers.Where(c => c.UserID == userID), &comp->Computer, Copy);
    }
    unsafe internal static bool kdu(StorageHeaderState* a, uint custID, CustomerDataObject* cust) {
        return CopyOut(Admin(a).Customers.Where(c => c.CustomerID == custID), cust, Copy);
    }
    unsafe internal static void kji(StorageHeaderState* a, uint custID, dr* custLoctionList) {
        Fill(custLoctionList, Admin(a).Locations.Where(l => l.CustomerID == custID), Copy);
    }
    unsafe internal static bool kjj(StorageHeaderState* a, uint locatnID, LocationDataObject* custLocation) {
        return CopyOut(Admin(a).Locations.Where(l => l.LocationID == locatnID), custLocation, Copy);
    }
    unsafe internal static bool kjx(StorageHeaderState* a, ce* poolGuid, PoolDataObject* pool) {
        string guid = Str(*poolGuid);
        return CopyOut(Admin(a).Pools.Where(p => Str(p.PoolGuid) == guid), pool, Copy);
    }
    unsafe internal static void kjz(StorageHeaderState* a, uint taskId, dw* pools) {
        Fill(pools, Admin(a).Pools.Where(p => p.TaskID == taskId), Copy);
    }

    unsafe internal static void kkg(StorageHeaderState* a, ce* strName, ce* strValue) {
        Admin(a).Settings[Str(*strName)] = Str(*strValue);
    }
    unsafe internal static ConfigSourceType kkf(StorageHeaderState* a, ce* strName, ce* strValue, ce* strDefault) {
        string value;
        if (Admin(a).Settings.TryGetValue(Str(*strName), out value)) {
            SetStr(strValue, value);
            return ConfigSourceType.SOURCE_DATABASE;
        }
        SetStr(strValue, Str(*strDefault));
        return ConfigSourceType.SOURCE_DEFAULT;
    }
    /// <summary>
    /// The kept value read as T, or Default when the name is not kept.
    /// </summary>
    unsafe internal static ConfigSourceType ReadSetting<T>(GlobalSettingInterface* a, ce* strName, T* Value, T* Default) where T : unmanaged {
        string value;
        if (!Admin(a).Settings.TryGetValue(Str(*strName), out value)) {
            *Value = *Default;
            return ConfigSourceType.SOURCE_DEFAULT;
        }
        *Value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        return ConfigSourceType.SOURCE_DATABASE;
    }
    unsafe internal static ConfigSourceType kny(GlobalSettingInterface* a, ce* strName, int* Value, int* Default) { return ReadSetting(a, strName, Value, Default); }
    unsafe internal static ConfigSourceType knz(GlobalSettingInterface* a, ce* strName, int* Value, int* Default) { return ReadSetting(a, strName, Value, Default); }
    unsafe internal static ConfigSourceType koa(GlobalSettingInterface* a, ce* strName, bool* Value, bool* Default) { return ReadSetting(a, strName, Value, Default); }
    unsafe internal static ConfigSourceType kob(GlobalSettingInterface* a, ce* strName, uint* Value, uint* Default) { return ReadSetting(a, strName, Value, Default); }
    unsafe internal static ConfigSourceType koc(GlobalSettingInterface* a, ce* strName, uint* Value, uint* Default) { return ReadSetting(a, strName, Value, Default); }
    unsafe internal static ConfigSourceType kod(GlobalSettingInterface* a, ce* strName, ushort* Value, ushort* Default) { return ReadSetting(a, strName, Value, Default); }
    unsafe internal static ConfigSourceType koe(GlobalSettingInterface* a, ce* strName, ulong* Value, ulong* Default) { return ReadSetting(a, strName, Value, Default); }
}

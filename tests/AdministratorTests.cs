using System;
using System.Collections.Generic;
using System.Linq;
using DatabaseInterfaces;
using DataObjects;
using NativeCppLayouts;
using Xunit;

public unsafe class AdministratorTests
{
    static ce Ce(string text) => Module1Tests.Ce(text);

    /// <summary>
    /// Gives the list the layout stands for, so a test can both read what an entry filled and fill
    /// a layout before handing it in.
    /// </summary>
    static List<T> Items<T>(void* list) => Module1.Obj<List<T>>(list);

    [Fact]
    public void NodesAreAddedFoundChangedKeptAndDeleted() {
        // Each test starts from its own zeroed layout and so from an empty store.
        var admin = new AdministratorInterfaceImpl();
        var a = &admin;
        var alpha = new NodeDataObject { NodeID = 4, HostName = Ce("alpha") };
        var beta = new NodeDataObject { NodeID = 7, HostName = Ce("beta") };
        ce gamma = Ce("gamma"), delta = Ce("delta");
        Module1.AddNode(a, &alpha);
        Module1.AddNode(a, &beta);
        Module1.AddNodeByHost(a, &gamma);
        Assert.Equal(3, Module1.GetNodeCount(a));
        // Alpha and beta keep their ids 4 and 7; gamma gets one past the largest, 8, so the next
        // id is 9.
        Assert.Equal(9u, Module1.GetNextNodeId(a));

        NodeDataObject found;
        Assert.True(Module1.TryGetNodeByHost(a, &gamma, &found));
        Assert.Equal(8u, found.NodeID);
        Assert.False(Module1.TryGetNodeByHost(a, &delta, &found));
        Assert.True(Module1.TryGetNodeById(a, 7, &found));
        Assert.Equal("beta", Module1.Str(found.HostName));
        // Id 5 lies in the gap between 4 and 7 and was never used.
        Assert.False(Module1.TryGetNodeById(a, 5, &found));

        // Only the local copy changes here; the store sees the new name after UpdateNode.
        alpha.HostName = Ce("alpha2");
        Module1.UpdateNode(a, &alpha);
        Module1.SetNodeState(a, 4, (NodeState)1);
        // Id 8 is gamma, the node added by host name.
        Module1.ChangeNodeState(a, 8, (NodeState)2);
        Module1.SetLocalPrimaryStorageGroup(a, 8, 3);
        Module1.TryGetNodeById(a, 4, &found);
        Assert.Equal(("alpha2", (NodeState)1), (Module1.Str(found.HostName), found.State));
        Module1.TryGetNodeById(a, 8, &found);
        Assert.Equal(((NodeState)2, 3u), (found.State, found.LocalPrimaryStorageGroupID));

        // Removes beta (id 7); the rest come back in ascending id order.
        Module1.DeleteNodeByName(a, &beta.HostName);
        var nodes = new dq();
        Module1.GetAllNodes(a, &nodes);
        Assert.Equal(new uint[] { 4, 8 }, Items<NodeDataObject>(&nodes).Select(n => n.NodeID));

        // Ten minutes old against the 300-second timeout below, so only this one counts as not
        // responding.
        var stale = new NodeStatusStateObject { Time = new isotime { Ticks = DateTime.UtcNow.AddMinutes(-10).Ticks } };
        var fresh = new NodeStatusStateObject { Time = new isotime { Ticks = DateTime.UtcNow.Ticks } };
        Module1.SetNodeStatus(a, &alpha, &stale);
        Module1.SetNodeStatusById(a, 8, &fresh);
        var states = new ea();
        Module1.GetNodeStatusStates(a, &states);
        // Sorted here so the check does not rely on the order the states come back in.
        Assert.Equal(new uint[] { 4, 8 }, Items<NodeStatusStateObject>(&states).Select(s => s.NodeID).OrderBy(id => id));
        var notResponding = new dq();
        Module1.GetNotRespondingNodes(a, 300, &notResponding);
        Assert.Equal(new uint[] { 4 }, Items<NodeDataObject>(&notResponding).Select(n => n.NodeID));

        // Nodes still holds 4 and 8 from GetAllNodes, so two copy records are expected.
        Module1.CopyObjectToNodes(a, 42, (CopyObjectType)1, &nodes);
        Assert.Equal(new[] { (4u, 42u, (CopyObjectType)1), (8u, 42u, (CopyObjectType)1) }, Module1.Admin(a).NodeCopies);

        // Task 12 points at node 8, gamma.
        var task = new ScheduledTask { TaskID = 12, NodeID = 8 };
        Module1.AddScheduledTask(a, &task);
        Assert.True(Module1.TryGetNodeForTask(a, 12, &found));
        Assert.Equal("gamma", Module1.Str(found.HostName));
        Assert.False(Module1.TryGetNodeForTask(a, 13, &found));
    }

    [Fact]
    public void ScheduledTasksAreKeptOwnedSavedAndRemoved() {
        var admin = new AdministratorInterfaceImpl();
        var a = &admin;
        var task = new ScheduledTask { TaskID = 10, UserID = 3 };
        Module1.AddScheduledTask(a, &task);
        Assert.True(Module1.IsTaskOwnedByUser(a, 10, 3));
        Assert.False(Module1.IsTaskOwnedByUser(a, 10, 4));

        NativeRecordSix result;
        // No result exists until a parameter is set for the task.
        Assert.False(Module1.TryGetTaskResult(a, 10, &result));
        var param = new NativeRecordSix { Result = 7 };
        Module1.SetTaskParam(a, 10, &param);
        Assert.True(Module1.TryGetTaskResult(a, 10, &result));
        Assert.Equal(7, result.Result);

        isotime start = new isotime { Ticks = 100 }, end = new isotime { Ticks = 200 };
        Module1.SetTaskTimeRange(a, 10, &start, &end);
        var loaded = new NativeRecordFive();
        Module1.LoadScheduledTasks(a, &loaded);
        // Exactly one task, carrying the time range just set.
        Assert.Equal((10u, 100L, 200L), Items<ScheduledTask>(&loaded).Select(t => (t.TaskID, t.StartTime.Ticks, t.EndTime.Ticks)).Single());

        var saved = new NativeRecordFive();
        Items<ScheduledTask>(&saved).AddRange(new[] { new ScheduledTask { TaskID = 20 }, new ScheduledTask { TaskID = 21 } });
        // Saving replaces the whole set, so task 10 is gone afterwards.
        Module1.SaveScheduledTasks(a, &saved);
        Module1.LoadScheduledTasks(a, &loaded);
        Assert.Equal(new uint[] { 20, 21 }, Items<ScheduledTask>(&loaded).Select(t => t.TaskID));
        var removed = new ScheduledTask { TaskID = 20 };
        Module1.RemoveScheduledTask(a, &removed);
        Module1.LoadScheduledTasks(a, &loaded);
        Assert.Equal(new uint[] { 21 }, Items<ScheduledTask>(&loaded).Select(t => t.TaskID));

        Module1.DeleteScheduledTask(&task, 0);
        Assert.Equal(default(ScheduledTask), task);
    }

    [Fact]
    public void LookupsFindWhatMatchesAndNothingElse() {
        var admin = new AdministratorInterfaceImpl();
        var a = &admin;
        // These records are put straight into the store and then read only through the lookups.
        var store = Module1.Admin(a);
        store.Computers.AddRange(new[] {
            new ComputerDataObject { ComputerID = 1, Name = Ce("pc-one"), LocationID = 10, UserID = 100 },
            new ComputerDataObject { ComputerID = 2, Name = Ce("pc-two"), LocationID = 10, UserID = 200 },
            new ComputerDataObject { ComputerID = 3, Name = Ce("pc-three"), LocationID = 20, UserID = 300 } });
        store.Customers.AddRange(new[] { new CustomerDataObject { CustomerID = 5 }, new CustomerDataObject { CustomerID = 6 } });
        store.Locations.AddRange(new[] {
            new LocationDataObject { LocationID = 10, CustomerID = 5 },
            new LocationDataObject { LocationID = 20, CustomerID = 5 },
            new LocationDataObject { LocationID = 30, CustomerID = 6 } });
        store.Pools.AddRange(new[] {
            new PoolDataObject { PoolGuid = Ce("g-1"), TaskID = 7 },
            new PoolDataObject { PoolGuid = Ce("g-2"), TaskID = 8 } });

        ComputerDataObject comp;
        Assert.True(Module1.TryGetComputerById(a, 2, &comp));
        Assert.Equal("pc-two", Module1.Str(comp.Name));
        Assert.False(Module1.TryGetComputerById(a, 9, &comp));
        ce name = Ce("pc-three"), unknown = Ce("pc-four");
        Assert.True(Module1.TryGetComputerByName(a, &name, &comp));
        Assert.Equal(3u, comp.ComputerID);
        Assert.False(Module1.TryGetComputerByName(a, &unknown, &comp));
        du computers = new du(), others = new du();
        Module1.LoadComputersByLocation(a, 10, &computers);
        // Both computers at location 10, in the order they were added; computer 3 sits at 20.
        Assert.Equal(new uint[] { 1, 2 }, Items<ComputerDataObject>(&computers).Select(c => c.ComputerID));
        Module1.GetComputersByLocation(a, 20, &others);
        Assert.Equal(new uint[] { 3 }, Items<ComputerDataObject>(&others).Select(c => c.ComputerID));
        dv userComputer;
        Assert.True(Module1.TryGetComputerForUser(a, 200, &userComputer));
        Assert.Equal(2u, userComputer.Computer.ComputerID);
        Assert.False(Module1.TryGetComputerForUser(a, 999, &userComputer));

        CustomerDataObject cust;
        Assert.True(Module1.TryGetCustomer(a, 6, &cust));
        Assert.Equal(6u, cust.CustomerID);
        Assert.False(Module1.TryGetCustomer(a, 7, &cust));
        var locations = new dr();
        Module1.GetCustomerLocations(a, 5, &locations);
        // Location 30 belongs to customer 6 and is left out.
        Assert.Equal(new uint[] { 10, 20 }, Items<LocationDataObject>(&locations).Select(l => l.LocationID));
        LocationDataObject location;
        Assert.True(Module1.TryGetLocation(a, 30, &location));
        Assert.Equal(6u, location.CustomerID);
        Assert.False(Module1.TryGetLocation(a, 40, &location));

        PoolDataObject pool;
        ce guid = Ce("g-2"), otherGuid = Ce("g-3");
        Assert.True(Module1.TryGetPool(a, &guid, &pool));
        Assert.Equal(8u, pool.TaskID);
        Assert.False(Module1.TryGetPool(a, &otherGuid, &pool));
        var pools = new dw();
        Module1.GetPoolsForTask(a, 7, &pools);
        // Only g-1 is tied to task 7.
        Assert.Equal(new[] { "g-1" }, Items<PoolDataObject>(&pools).Select(p => Module1.Str(p.PoolGuid)));
    }

    [Fact]
    public void SettingsGiveTheKeptValueOrTheDefault() {
        var admin = new AdministratorInterfaceImpl();
        var a = &admin;
        // The settings interface reads the same address, so what is set through the admin layout
        // is read back through it.
        var settings = (GlobalSettingInterface*)a;
        ce retention = Ce("Retention"), thirty = Ce("30"), seven = Ce("7"), unknown = Ce("Unknown"), value = new ce();
        Module1.SetConfigSetting(a, &retention, &thirty);
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.GetConfigSetting(a, &retention, &value, &seven));
        Assert.Equal("30", Module1.Str(value));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.GetConfigSetting(a, &unknown, &value, &seven));
        Assert.Equal("7", Module1.Str(value));

        // Values at or past the edges of smaller types: 4000000000 exceeds int.MaxValue, 65535 is
        // ushort.MaxValue, and the last is ulong.MaxValue.
        foreach (var (name, text) in new[] { ("Int", "-5"), ("Bool", "true"), ("UInt", "4000000000"), ("UShort", "65535"), ("ULong", "18446744073709551615") }) {
            ce n = Ce(name), t = Ce(text);
            Module1.SetConfigSetting(a, &n, &t);
        }
        ce intName = Ce("Int"), boolName = Ce("Bool"), uintName = Ce("UInt"), ushortName = Ce("UShort"), ulongName = Ce("ULong");
        // Defaults differ from every kept value, so the final check can tell they were written.
        int i, iDefault = 1;
        bool b, bDefault = false;
        uint u, uDefault = 2;
        ushort s, sDefault = 3;
        ulong l, lDefault = 4;
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingInt(settings, &intName, &i, &iDefault));
        Assert.Equal(-5, i);
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingIntAlt(settings, &intName, &i, &iDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingBool(settings, &boolName, &b, &bDefault));
        Assert.True(b);
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingUInt(settings, &uintName, &u, &uDefault));
        Assert.Equal(4000000000u, u);
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingUIntAlt(settings, &uintName, &u, &uDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingUShort(settings, &ushortName, &s, &sDefault));
        Assert.Equal(ushort.MaxValue, s);
        Assert.Equal(ConfigSourceType.SOURCE_DATABASE, Module1.ReadGlobalSettingULong(settings, &ulongName, &l, &lDefault));
        Assert.Equal(ulong.MaxValue, l);

        // An unknown name writes the default into the value.
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingInt(settings, &unknown, &i, &iDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingIntAlt(settings, &unknown, &i, &iDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingBool(settings, &unknown, &b, &bDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingUInt(settings, &unknown, &u, &uDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingUIntAlt(settings, &unknown, &u, &uDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingUShort(settings, &unknown, &s, &sDefault));
        Assert.Equal(ConfigSourceType.SOURCE_DEFAULT, Module1.ReadGlobalSettingULong(settings, &unknown, &l, &lDefault));
        Assert.Equal((1, false, 2u, (ushort)3, 4ul), (i, b, u, s, l));
    }
}

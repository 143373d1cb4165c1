using System;
using System.Linq;
using DatabaseInterfaces;
using DataObjects;
using Xunit;

public unsafe class ReplicationTests
{
    [Fact]
    public void EachOverloadQueuesOneEventForItsKind() {
        var replication = new ReplicationInterfaceImpl();
        var r = &replication;
        // Arbitrary values are used so that each one can be checked to arrive unchanged in every
        // queued event.
        var scope = (ReplicationScopeMode)1;
        var mode = (EventSubmitionMode)2;
        var direction = (ReplicationDirection)4;
        // These locals are never assigned; only their pointer types matter, since the pointer type
        // selects the overload.
        VaultDataObject vault; ReplicationSatelliteDataObject satellite; ComputerBackupTypeDataObject backupType;
        ComputerUserDataObject computerUser; ReplicationConfigurationDataObject configuration; VaultAliasDataObject vaultAlias;
        CustomerDataObject customer; LocationDataObject location; CustomerQuotaDataObject quota; BillingDataObject billing;
        VaultAccountDataObject account; UserDataObject user; ComputerDataObject computer; ComputerAliasDataObject computerAlias;
        ComputerFileObject file;
        Module1.QueueReplicationEvent(r, &vault, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &satellite, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &backupType, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &computerUser, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &configuration, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &vaultAlias, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &customer, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &location, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &quota, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &billing, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &account, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &user, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &computer, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &computerAlias, scope, mode, 3, direction);
        Module1.QueueReplicationEvent(r, &file, scope, mode, 3, direction);

        // Events are expected in call order, one per call.
        var queue = Module1.Obj<ReplicationQueue>(r);
        Assert.Equal(new[] {
            typeof(VaultDataObject), typeof(ReplicationSatelliteDataObject), typeof(ComputerBackupTypeDataObject),
            typeof(ComputerUserDataObject), typeof(ReplicationConfigurationDataObject), typeof(VaultAliasDataObject),
            typeof(CustomerDataObject), typeof(LocationDataObject), typeof(CustomerQuotaDataObject), typeof(BillingDataObject),
            typeof(VaultAccountDataObject), typeof(UserDataObject), typeof(ComputerDataObject), typeof(ComputerAliasDataObject),
            typeof(ComputerFileObject) }, queue.Select(e => e.Kind));
        // Only the satellite and configuration kinds queue ADD_ELEMENT; the other 13 of the 15
        // calls queue UPDATE_ELEMENT.
        Assert.Equal(new[] { typeof(ReplicationSatelliteDataObject), typeof(ReplicationConfigurationDataObject) },
            queue.Where(e => e.EventType == ReplicationEventType.ADD_ELEMENT).Select(e => e.Kind));
        Assert.Equal(13, queue.Count(e => e.EventType == ReplicationEventType.UPDATE_ELEMENT));
        // Scope, submission mode, recursion level 3 and direction are copied into every event as
        // given.
        Assert.All(queue, e => Assert.Equal((scope, mode, 3, direction), (e.ScopeMode, e.SubmitionMode, e.RecursionLevel, e.Direction)));
    }

    [Fact]
    public void OnlyTheRequestTokenTextIsARequestToken() {
        var record = new Support.Common.UtilityRecord();
        // The match is exact and case-sensitive: lower case, another token name and a number are
        // all rejected.
        foreach (var (text, expected) in new[] { ("REQUEST_TOKEN", true), ("UNKNOWN_TOKEN", false), ("request_token", false), ("1", false) }) {
            var token = Module1Tests.Ce(text);
            Assert.Equal(expected, Module1.IsReplicationTokenType(&record, &token));
        }
    }
}

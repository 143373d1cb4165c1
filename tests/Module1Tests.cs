using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using DataObjects;
using Xunit;

public unsafe class Module1Tests
{
    /// <summary>
    /// A live handle to nothing, as a cell holds before its target is set.
    /// </summary>
    internal static long NewHandle(object target = null) {
        // GCHandle.Alloc accepts null, so a cell gets a valid handle whose target is empty until a
        // Set call retargets it.
        return (long)(IntPtr)GCHandle.Alloc(target);
    }

    internal static NativeCppLayouts.ce Ce(string text) {
        return new NativeCppLayouts.ce { Handle = NewHandle(text) };
    }

    class Transaction : IDbTransaction
    {
        public string Ended;
        public Exception Failure;
        public IDbConnection Connection => null;
        public IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
        /// <summary>
        /// Ended is recorded before the throw, so a failed commit still shows that Commit was
        /// attempted.
        /// </summary>
        public void Commit() { Ended = "Commit"; if (Failure != null) throw Failure; }
        public void Rollback() { Ended = "Rollback"; }
        public void Dispose() { }
    }

    [Fact]
    public void ConnectionCellIsCreatedCopiedRetargetedReadAndFreed() {
        var first = new SqlConnection(@"Data Source=localhost\SQL1");
        var second = new SqlConnection(@"Data Source=localhost\SQL2");
        ResourceHandle cell, copy;
        Module1.CreateConnectionHandle(&cell, first);
        Module1.CopyConnectionHandle(&copy, &cell);
        // The copy gets its own handle, so freeing the original leaves the copy readable.
        Assert.NotEqual(cell.Handle, copy.Handle);
        Module1.FreeConnectionHandle(&cell);
        Assert.Equal(0, cell.Handle);
        Assert.Same(first, Module1.GetConnectionFromHandle(&copy));
        Module1.SetConnectionHandleTarget(&copy, second);
        Assert.Same(second, Module1.GetSqlConnectionFromHandle(&copy));
        Module1.FreeConnectionHandle(&copy);
    }

    [Fact]
    public void CellsAreSetReadAndFreed() {
        var command = new SqlCommand("select 1");
        // SqlDataReader has no public constructor; only reference identity is checked, so an
        // uninitialized instance is enough.
        var reader = (SqlDataReader)FormatterServices.GetUninitializedObject(typeof(SqlDataReader));
        var dataReader = new DataTable().CreateDataReader();
        var connection = new SqlConnection();
        var commandCell = new TokenCell { Handle = NewHandle() };
        var readerCell = new TokenCellAlt { Handle = NewHandle() };
        var dataReaderCell = new ScopeGuard { Handle = NewHandle() };
        // These two cells are built already pointing at their targets, so they are read without
        // any Set call.
        var dbCommandCell = new HandleCell { Handle = NewHandle(command) };
        var dbConnectionCell = new HandleCellAlt { Handle = NewHandle(connection) };

        Module1.SetCommandHandleTarget(&commandCell, command);
        Assert.Same(command, Module1.GetCommandFromHandle(&commandCell));
        Assert.Same(command, Module1.ReadCommandFromHandle(&commandCell));
        Module1.SetReaderHandleTarget(&readerCell, reader);
        Assert.Same(reader, Module1.GetReaderFromHandle(&readerCell));
        Assert.Same(reader, Module1.ReadReaderFromHandle(&readerCell));
        Module1.SetDataReaderHandleTarget(&dataReaderCell, dataReader);
        ScopeGuard dataReaderCopy;
        Module1.CopyDataReaderHandle(&dataReaderCopy, &dataReaderCell);
        Assert.Same(dataReader, Module1.GetDataReaderInterface(&dataReaderCopy));
        Assert.Same(command, Module1.GetDbCommandFromHandle(&dbCommandCell));
        Assert.Same(command, Module1.ReadDbCommandFromHandle(&dbCommandCell));
        Assert.Same(connection, Module1.GetDbConnectionFromHandle(&dbConnectionCell));
        Assert.Same(connection, Module1.ReadDbConnectionFromHandle(&dbConnectionCell));

        Module1.FreeCommandHandle(&commandCell);
        Module1.FreeReaderHandle(&readerCell);
        Module1.FreeDataReaderHandle(&dataReaderCell);
        Module1.FreeDataReaderHandle(&dataReaderCopy);
        Module1.FreeDbCommandHandle(&dbCommandCell);
        Module1.FreeDbConnectionHandle(&dbConnectionCell);
        // Each Free is expected to zero its cell's Handle field, so the sum over all the freed
        // cells is 0.
        Assert.Equal(0, commandCell.Handle + readerCell.Handle + dataReaderCell.Handle + dbCommandCell.Handle + dbConnectionCell.Handle);
    }

    [Fact]
    public void SecondFreeOfACellThrows() {
        var cell = new TokenCell { Handle = NewHandle() };
        // The pointer is kept so the second Free sees the same, already zeroed cell.
        TokenCell* freed = &cell;
        Module1.FreeCommandHandle(freed);
        Assert.Throws<InvalidOperationException>(() => Module1.FreeCommandHandle(freed));
    }

    [Fact]
    public void TransactionEndsAndLeavesTheCellEmpty() {
        var committed = new Transaction();
        var rolledBack = new Transaction();
        var failing = new Transaction { Failure = new DataException("lost") };
        // stackalloc memory does not move, so &c[i] can be taken without a fixed block.
        var c = stackalloc SQLClient.cz.SQLTransaction[3];
        c[0].Handle = NewHandle(committed);
        c[1].Handle = NewHandle(rolledBack);
        c[2].Handle = NewHandle(failing);
        Module1.CommitTransaction(&c[0]);
        Module1.RollbackTransaction(&c[1]);
        // A failed commit passes the transaction's own exception through unchanged.
        var thrown = Assert.Throws<DataException>(() => Module1.CommitTransaction(&c[2]));
        Assert.Same(failing.Failure, thrown);
        // A rollback is still accepted after a commit that threw.
        Module1.RollbackTransaction(&c[2]);
        for (int i = 0; i < 3; i++) {
            // After a commit or a rollback, even one that failed, the cell reads back null.
            Assert.Null(Module1.GetTransactionFromHandle((QueueCell*)&c[i]));
            Module1.FreeTransactionHandle((QueueCell*)&c[i]);
        }
        Assert.Equal("Commit", committed.Ended);
        Assert.Equal("Rollback", rolledBack.Ended);
    }

    [Fact]
    public void StorageCodesAreOneLetterEach() {
        // Any value outside the named members maps to '?'.
        Assert.Equal("OSA?", new string(new[] {
            StorageGroupType.STORAGE_GROUP_ORDINARY, StorageGroupType.STORAGE_GROUP_SERVICE,
            StorageGroupType.STORAGE_GROUP_REMOTE_SERVICE, (StorageGroupType)99 }
            .Select(t => (char)Module1.GetStorageGroupCode(t)).ToArray()));
        Assert.Equal("SURC?", new string(new[] {
            StorageLocationType.STORAGE_SPACE, StorageLocationType.USER_HOME_FOLDER,
            StorageLocationType.UNSTRUCTURED_STORAGE, StorageLocationType.ARCHIVE_STORAGE, (StorageLocationType)99 }
            .Select(t => (char)Module1.GetStorageLocationCode(t)).ToArray()));
    }

    [Fact]
    public void IsLessIgnoreCaseOrdersLettersWithoutCase() {
        byte a = (byte)'a', upperA = (byte)'A', upperB = (byte)'B';
        // Case is ignored, so 'a' (0x61) sorts before 'B' (0x42), and neither 'A' nor 'a' is less
        // than the other.
        Assert.True(Module1.IsLessIgnoreCase(null, &a, &upperB));
        Assert.False(Module1.IsLessIgnoreCase(null, &upperB, &a));
        Assert.False(Module1.IsLessIgnoreCase(null, &upperA, &a));
        Assert.False(Module1.IsLessIgnoreCase(null, &a, &upperA));
    }

    [Fact]
    public void ReleasesFreeWhatTheyHold() {
        // Unmanaged memory keeps the struct at a fixed address; after the call with 1 the test
        // neither reads nor frees the block.
        var text = (NativeCppLayouts.ce*)Marshal.AllocHGlobal(sizeof(NativeCppLayouts.ce));
        *text = Ce("kept");
        // With 0 the same pointer comes back and the held handle is cleared.
        Assert.True(Module1.ReleaseStdStringObject(text, 0) == text);
        Assert.Equal(0, text->Handle);
        *text = Ce("deleted");
        Module1.ReleaseStdStringObject(text, 1);

        var culture = new CultureInfo("fi-FI");
        var source = new boost.algorithm.is_iequal { Handle = NewHandle(culture) };
        boost.algorithm.is_iequal target;
        Module1.AssignIEqualLocale(&target, &source);
        // Assign allocates a separate handle, so destroying the target leaves the source's culture
        // reachable.
        Assert.NotEqual(source.Handle, target.Handle);
        Module1.DestroyIEqualLocale(&target);
        Assert.Equal(0, target.Handle);
        Assert.Same(culture, GCHandle.FromIntPtr((IntPtr)source.Handle).Target);
        Module1.DestroyIEqualLocale(&source);

        // Starting from 2 shows a release decrements the count by one rather than resetting it.
        var counted = new boost.detail.gg { Counts = { UseCount = 2 } };
        Module1.ReleaseSpCountedGg(&counted);
        Assert.Equal(1, counted.Counts.UseCount);

        var connection = new SqlConnection(@"Data Source=localhost\SQL1");
        var guard = new SQLClient.cz.DBConnectionGuard { Handle = NewHandle(connection) };
        Module1.DisposeConnectionGuard(&guard);
        Assert.Equal(0, guard.Handle);
        // The connection string is unchanged after the guard is disposed.
        Assert.Equal(@"Data Source=localhost\SQL1", connection.ConnectionString);
    }
}

/*
 * Stands in for a database connection so that SQL helpers can run without a server, while the test
 * inspects the commands they issued. FakeConnection creates a FakeCommand for each CreateCommand
 * call. Each command reads its data and failure settings from its owning connection, not from
 * itself. Every ExecuteReader bumps the connection-wide ReadersOpened count and wraps a fresh
 * reader over the shared Result table in a FakeReader. A reader is armed with an exception only
 * while that count is within FailingReaders. As a result, failures are counted across all commands
 * of one connection, in the order their readers are opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Enterprise.Tests.CaltanexTests
{
    /// <summary>
    /// A connection with no server behind it, for the SQL helpers of Caltanex.SQL.Utils: it keeps
    /// every command run through it and answers readers from Result. The first FailingReaders
    /// readers throw Failure on their first Read.
    /// </summary>
    class FakeConnection : IDbConnection
    {
        /// <summary>
        /// Filled by CreateCommand, so it also holds commands that were created but never executed;
        /// tests read CommandText and Parameters from it afterwards.
        /// </summary>
        public List<FakeCommand> Commands = new List<FakeCommand>();
        /// <summary>
        /// Shared by every command: each reader and each ExecuteScalar reads this one table, which
        /// is empty by default, so readers return no rows and ExecuteScalar returns null.
        /// </summary>
        public DataTable Result = new DataTable();
        /// <summary>
        /// Compared with ReadersOpened after the increment; for example, 2 makes readers 1 and 2
        /// throw and lets reader 3 read normally, and 0 lets every reader succeed.
        /// </summary>
        public int FailingReaders;
        /// <summary>
        /// Called once for each failing reader, so every failing reader gets its own exception
        /// instance.
        /// </summary>
        public Func<Exception> Failure = () => new OutOfMemoryException();
        /// <summary>
        /// Counts readers from every command of this connection and is never reset, so a second
        /// test step continues the count.
        /// </summary>
        public int ReadersOpened;

        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get { return 15; } }
        public string Database { get { return "fake"; } }
        /// <summary>
        /// Starts as Closed, the enum's default value, until Open is called; Open and Close only
        /// flip this value.
        /// </summary>
        public ConnectionState State { get; private set; }
        /// <summary>
        /// Code that needs a transaction cannot run on this connection, because both overloads
        /// throw.
        /// </summary>
        public IDbTransaction BeginTransaction() { throw new NotSupportedException(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }
        public void ChangeDatabase(string databaseName) { }
        public void Close() { State = ConnectionState.Closed; }
        public void Open() { State = ConnectionState.Open; }
        /// <summary>
        /// Disposing only closes, so the same connection can be opened again afterwards.
        /// </summary>
        public void Dispose() { Close(); }
        public IDbCommand CreateCommand() { var c = new FakeCommand(this); Commands.Add(c); return c; }
    }

    class FakeCommand : IDbCommand
    {
        readonly FakeConnection owner;
        /// <summary>
        /// The SqlCommand exists only for its parameter collection, so Parameters behaves as a
        /// SqlParameterCollection, and CreateParameter returns SqlParameter to match it.
        /// </summary>
        readonly SqlCommand parameters = new SqlCommand();
        /// <summary>
        /// Connection can be reassigned later, but ExecuteReader and ExecuteScalar always use
        /// owner.
        /// </summary>
        public FakeCommand(FakeConnection owner) { this.owner = owner; Connection = owner; }

        public IDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public IDataParameterCollection Parameters { get { return parameters.Parameters; } }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public void Cancel() { }
        public IDbDataParameter CreateParameter() { return new SqlParameter(); }
        /// <summary>
        /// Reports one affected row whatever the text, and it neither reads Result nor counts as a
        /// reader.
        /// </summary>
        public int ExecuteNonQuery() { return 1; }
        public IDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            owner.ReadersOpened++;
            // A new DataTableReader is made on each call, so every reader starts at the first row;
            // Failure is only invoked when this reader's number is within FailingReaders.
            return new FakeReader(owner.Result.CreateDataReader(), owner.ReadersOpened <= owner.FailingReaders ? owner.Failure() : null);
        }
        /// <summary>
        /// Returns the first column of the first row, or null when Result has no rows; it is not
        /// counted in ReadersOpened and never throws Failure.
        /// </summary>
        public object ExecuteScalar() { return owner.Result.Rows.Count > 0 ? owner.Result.Rows[0][0] : null; }
        public void Prepare() { }
        public void Dispose() { }
    }

    /// <summary>
    /// A DataTableReader that throws Failure (when set) on its first Read.
    /// </summary>
    class FakeReader : DbDataReader
    {
        readonly DataTableReader r;
        /// <summary>
        /// Cleared once it has been thrown, so calling Read again on the same reader goes on to the
        /// rows.
        /// </summary>
        Exception failure;
        public FakeReader(DataTableReader r, Exception failure) { this.r = r; this.failure = failure; }

        public override bool Read()
        {
            // The exception is thrown before the wrapped reader advances, so no row is skipped; it
            // is copied out and cleared first so that it is thrown only once.
            if (failure != null) { var f = failure; failure = null; throw f; }
            return r.Read();
        }
        public override object this[int ordinal] { get { return r[ordinal]; } }
        public override object this[string name] { get { return r[name]; } }
        public override int Depth { get { return r.Depth; } }
        public override int FieldCount { get { return r.FieldCount; } }
        public override bool HasRows { get { return r.HasRows; } }
        public override bool IsClosed { get { return r.IsClosed; } }
        public override int RecordsAffected { get { return r.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return r.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return r.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return r.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return r.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return r.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return r.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return r.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return r.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return r.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return r.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return r.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return r.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return r.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return r.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return r.GetName(ordinal); }
        public override int GetOrdinal(string name) { return r.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return r.GetSchemaTable(); }
        public override string GetString(int ordinal) { return r.GetString(ordinal); }
        public override object GetValue(int ordinal) { return r.GetValue(ordinal); }
        public override int GetValues(object[] values) { return r.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return r.IsDBNull(ordinal); }
        public override bool NextResult() { return r.NextResult(); }
        public override void Close() { r.Close(); }
    }
}

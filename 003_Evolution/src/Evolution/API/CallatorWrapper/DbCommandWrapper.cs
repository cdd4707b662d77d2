/*
 * Base for a command that passes every property and execution call on to an inner provider
 * command, so parameters, transactions and results are the wrapped provider's own. Only the
 * connection is translated. Callers get back the wrapping connection they set, while the inner
 * command is given the connection that wrapper holds.
 */
using System.Data;
using System.Data.Common;

namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// A command that hands every call on to the wrapped provider's command. Connection keeps the
    /// wrapping connection while the wrapped command gets the connection it wraps.
    /// </summary>
    public abstract class DbCommandWrapper : DbCommand
    {
        /// <summary>
        /// The inner command. This wrapper owns it and disposes it when it is disposed.
        /// </summary>
        private readonly DbCommand wrappedCommand;
        /// <summary>
        /// The connection callers set and read. It can be a wrapper rather than the connection the
        /// inner command actually uses.
        /// </summary>
        private DbConnection connection;

        protected DbCommandWrapper(DbCommand wrappedCommand, DbCommandDefinitionWrapper commandDefinition)
        {
            this.wrappedCommand = wrappedCommand;
        }

        public override string CommandText
        {
            get { return wrappedCommand.CommandText; }
            set { wrappedCommand.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return wrappedCommand.CommandTimeout; }
            set { wrappedCommand.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return wrappedCommand.CommandType; }
            set { wrappedCommand.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return wrappedCommand.DesignTimeVisible; }
            set { wrappedCommand.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return wrappedCommand.UpdatedRowSource; }
            set { wrappedCommand.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                // For example, assigning wrapper W around inner connection S stores W here and
                // sets the inner command's Connection to S. A plain connection, or null, is passed
                // through unchanged.
                connection = value;
                DbConnectionWrapper wrapper = value as DbConnectionWrapper;
                wrappedCommand.Connection = wrapper != null ? wrapper.WrappedConnection : value;
            }
        }

        /// <summary>
        /// Parameters live on the inner command. CreateDbParameter also comes from the inner
        /// command, so parameters have the provider's own type.
        /// </summary>
        protected override DbParameterCollection DbParameterCollection
        {
            get { return wrappedCommand.Parameters; }
        }

        /// <summary>
        /// The transaction is passed through unchanged. The connection wrapper's BeginDbTransaction
        /// returns a transaction of the inner connection, which is the same connection the inner
        /// command is given.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get { return wrappedCommand.Transaction; }
            set { wrappedCommand.Transaction = value; }
        }

        public override void Cancel()
        {
            wrappedCommand.Cancel();
        }

        public override void Prepare()
        {
            wrappedCommand.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return wrappedCommand.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return wrappedCommand.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return wrappedCommand.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return wrappedCommand.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            // The inner command is disposed only on explicit disposal. The connection is left
            // open, because the command does not own it.
            if (disposing) wrappedCommand.Dispose();
            base.Dispose(disposing);
        }
    }
}

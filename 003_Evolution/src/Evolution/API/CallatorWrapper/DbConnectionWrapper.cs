/*
 * Base for a connection that delegates to an inner provider connection. The inner connection is
 * either assigned through WrappedConnection or created lazily from the factory named by
 * DefaultWrappedProviderName the first time a connection string is set. State changes of the inner
 * connection are raised again as this connection's own. Until an inner connection exists,
 * ConnectionString reads empty, State reads Closed and Close does nothing; the other members need
 * an inner connection to exist.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// A connection that hands every call on to the connection of the wrapped provider
    /// (DefaultWrappedProviderName), created when the connection string is first set.
    /// </summary>
    public abstract class DbConnectionWrapper : DbConnection
    {
        private DbConnection wrappedConnection;

        /// <summary>
        /// Starts without an inner connection.
        /// </summary>
        protected DbConnectionWrapper()
        {
        }

        /// <summary>
        /// The wrapped provider's connection; its state changes are raised by this connection too.
        /// </summary>
        public DbConnection WrappedConnection
        {
            get { return wrappedConnection; }
            set
            {
                // Unhooking the old connection first keeps its later state changes from being
                // raised by this wrapper.
                if (wrappedConnection != null) wrappedConnection.StateChange -= WrappedStateChange;
                wrappedConnection = value;
                if (wrappedConnection != null) wrappedConnection.StateChange += WrappedStateChange;
            }
        }

        /// <summary>
        /// Invariant name of the provider wrapped when no connection is handed in.
        /// </summary>
        protected abstract string DefaultWrappedProviderName { get; }

        private void WrappedStateChange(object sender, StateChangeEventArgs e)
        {
            // Passes the inner connection's event arguments on unchanged, so listeners see its
            // original and current states.
            OnStateChange(e);
        }

        public override string ConnectionString
        {
            get { return WrappedConnection == null ? string.Empty : WrappedConnection.ConnectionString; }
            set
            {
                // GetFactory throws when DefaultWrappedProviderName is not registered. An existing
                // inner connection is reused, so later assignments only change its connection
                // string.
                if (WrappedConnection == null)
                    WrappedConnection = DbProviderFactories.GetFactory(DefaultWrappedProviderName).CreateConnection();
                WrappedConnection.ConnectionString = value;
            }
        }

        public override int ConnectionTimeout
        {
            get { return WrappedConnection.ConnectionTimeout; }
        }

        public override string Database
        {
            get { return WrappedConnection.Database; }
        }

        public override string DataSource
        {
            get { return WrappedConnection.DataSource; }
        }

        public override string ServerVersion
        {
            get { return WrappedConnection.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return WrappedConnection == null ? ConnectionState.Closed : WrappedConnection.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            WrappedConnection.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            WrappedConnection.Open();
        }

        public override void Close()
        {
            if (WrappedConnection != null) WrappedConnection.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return WrappedConnection.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// Returns the inner connection's own command, not a DbCommandWrapper.
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            return WrappedConnection.CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && WrappedConnection != null)
            {
                WrappedConnection.Dispose();
                // Clearing through the property also removes the StateChange handler. Afterwards
                // the wrapper reads as Closed, and setting a new connection string creates a fresh
                // inner connection.
                WrappedConnection = null;
            }
            base.Dispose(disposing);
        }
    }
}

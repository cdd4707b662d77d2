/*
 * Wraps a provider command so that reads, scalar queries and non-queries reopen a closed or broken
 * connection before running. On a SqlException with one of the listed error numbers, the command
 * closes the connection and runs again, up to a bounded number of times. Each instance takes a
 * process-wide sequential id. When retries run out, or another SQL error occurs, the error is
 * raised with the command text appended, except number -2, which is rethrown without it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;


namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// Wraps provider commands and retries them when they fail with a transient connection error.
    /// </summary>
    public class EFCRCommand : DbCommandWrapper
    {

        

        /// <summary>
        /// Shared by all instances, so ids are unique across the process rather than per
        /// connection.
        /// </summary>
        private static int globalCommandID = 0;

        private int commandID = 0;

        public EFCRCommand(DbCommand wrappedCommand, DbCommandDefinitionWrapper commandDefinition)
            : base(wrappedCommand, commandDefinition)
        {
            // Interlocked.Increment returns the incremented value atomically, so the first command
            // gets 1 and concurrent constructors never share an id.
            CommandID = Interlocked.Increment(ref globalCommandID);
        }


        public int CommandID
        {
            get { return commandID; }
            private set { commandID = value; }
        }


        /// <summary>
        /// The cast throws InvalidCastException if the base connection is not an EFCRConnection.
        /// </summary>
        private EFCRConnection Connection
        {
            get { return (EFCRConnection)base.Connection; }
        }


        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            int intTryCount = 0;
            DbDataReader retvalue;
            while (true)
            {
                try
                {
                    // Reopening here is what lets a retry after Close start on a new connection. A
                    // SqlException thrown by Open is handled by the same retry catch.
                    if (Connection.State == System.Data.ConnectionState.Closed || Connection.State == ConnectionState.Broken) Connection.Open();
                    retvalue = base.ExecuteDbDataReader(behavior);
                }
                catch (SqlException SQLEx)
                {
                    // intTryCount counts retries: the sixth failing attempt sees a count of 5 and
                    // falls through. That makes at most six attempts, with no delay between them.
                    if ((SQLEx.Number == -1 || SQLEx.Number == -2 || SQLEx.Number == 64 || SQLEx.Number == 10054 || SQLEx.Number == 121) && intTryCount < 5)
                    {
                        // Closing sets the state that the check at the top of the loop reopens on
                        // the next pass.
                        Connection.Close();
                        intTryCount += 1;
                        continue;
                    }
                    else
                    {
                        if (SQLEx.Number == -2)
                        {
                            throw SQLEx;
                        }
                        else
                        {
                            // Wraps the error with the query text, and keeps the SqlException as
                            // InnerException so its Number is still available to callers.
                            throw new DataException(string.Format("{0}\r\nQuery:\r\n{1}", SQLEx.Message, CommandText), SQLEx);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only catches non-SqlException failures from the try block. The exceptions
                    // thrown inside the SqlException catch are not caught again here.
                    throw new Exception(string.Format("{0}\r\nQuery:\r\n{1}", ex.Message, CommandText), ex);
                }
                // Reached only after a successful execution, ending the retry loop.
                break;
            }
            return retvalue;

        }

        public override object ExecuteScalar()
        {
            int intTryCount = 0;
            object retvalue;
            while (true)
            {
                try
                {
                    if (Connection.State == System.Data.ConnectionState.Closed || Connection.State == ConnectionState.Broken) Connection.Open();
                    retvalue = base.ExecuteScalar();
                }
                catch (SqlException SQLEx)
                {
                    // Same limit as the reader path: at most six attempts without delay.
                    if ((SQLEx.Number == -1 || SQLEx.Number == -2 || SQLEx.Number == 64 || SQLEx.Number == 10054 || SQLEx.Number == 121) && intTryCount < 5)
                    {
                        Connection.Close();
                        intTryCount += 1;
                        continue;
                    }
                    else
                    {
                        if (SQLEx.Number == -2)
                        {
                            throw SQLEx;
                        }
                        else
                        {
                            throw new DataException(string.Format("{0}\r\nQuery:\r\n{1}", SQLEx.Message, CommandText), SQLEx);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("{0}\r\nQuery:\r\n{1}", ex.Message, CommandText), ex);
                }
                break;
            }
            return retvalue;

        }

        public override int ExecuteNonQuery()
        {
            int intTryCount = 0;
            int retvalue;
            while (true)
            {
                try
                {
                    
                    if (Connection.State == System.Data.ConnectionState.Closed || Connection.State == ConnectionState.Broken) Connection.Open();
                    retvalue = base.ExecuteNonQuery();
                }
                catch (SqlException SQLEx)
                {
                    
                    // A limit of 10 allows up to eleven attempts. With the 300 ms sleep below,
                    // that can block the calling thread for about three seconds in total.
                    if ((SQLEx.Number == -1 || SQLEx.Number == -2 || SQLEx.Number == 64 || SQLEx.Number == 10054 || SQLEx.Number == 121) && intTryCount < 10)
                    {
                        Connection.Close();
                        intTryCount += 1;
                        Thread.Sleep(300);
                        continue;
                    }
                    else
                    {
                        if (SQLEx.Number == -2)
                        {
                            throw SQLEx;
                        }
                        else
                        {
                            throw new DataException(string.Format("{0}\r\nQuery:\r\n{1}", SQLEx.Message, CommandText), SQLEx);
                        }
                    }
                }
                catch 
                {
                    
                    // Unlike the other two methods, non-SQL errors here propagate unchanged,
                    // without the query text.
                    throw;
                }
                break;
            }
            return retvalue;
        }
   
    }
}

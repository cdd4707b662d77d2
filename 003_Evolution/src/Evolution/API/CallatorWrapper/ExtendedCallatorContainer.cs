/*
 * Opens the container's database connection as soon as the container is built, over an entity
 * connection created with wrappers from the given connection string and the "EFCRProvider" name. A
 * small listed set of SQL error numbers is retried, and other SQL failures surface as exceptions
 * before the constructor returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace Evolution.API.CallatorWrapper
{
    public class ExtendedCallatorContainer : CallatorContainer
    {
        /// <summary>
        /// Loops until the connection is open. A listed error is retried at most twice with a 100
        /// ms pause, so there are at most three attempts: the first two failures bump tries to 1
        /// and 2, and the third failure falls through to the throws below.
        /// </summary>
        public ExtendedCallatorContainer(string connectionString)
            : base(EntityConnectionWrapperUtils.CreateEntityConnectionWithWrappers(connectionString, "EFCRProvider"))
        {
            int tries = 0;
            while (true)
            {
                try
                {
                    if (this.Connection.State == ConnectionState.Closed)
                        this.Connection.Open();

                    // Waits in 100 ms steps until the state reads Open, pumping Windows messages
                    // between checks.
                    while (this.Connection.State != ConnectionState.Open)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
                catch (Exception ex)
                {
                    // The entity connection may wrap the SqlException in its own exception.
                    SqlException e = ex as SqlException ?? ex.InnerException as SqlException;
                    if (e == null)
                        throw;
                    if (
                        (e.Number == -2 || e.Number == 64 || e.Number == 10054 || e.Number == 10060 || e.Number == 121)
                            && tries < 2)
                    {
                        tries += 1;
                        Thread.Sleep(100);

                        continue;
                    }

                    // Error -2 escapes as the SqlException itself. Other SQL errors are wrapped in
                    // a DataException with the original as inner exception. Non-SQL exceptions
                    // were already rethrown unchanged above.
                    if (e.Number == -2) 
                    {
                        throw e;
                    }

                    throw new DataException(e.Message, e);
                }

                break;
            }
        }
    }
}

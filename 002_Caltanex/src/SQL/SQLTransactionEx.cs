/*
 * Wraps one database transaction begun on a given connection and binds commands and data adapter
 * commands to it. Commands added as text or as objects run at once inside the transaction and are
 * kept so that Dispose can release them along with the transaction. Commit rolls back on failure
 * when AutoRollBack is set, then rethrows; callers finish with Commit or RollBack, then Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Caltanex.SQL
{
    public class SQLTransactionEx:IDisposable
    {
        IDbTransaction pTrans = null;
        bool pAutoRollBack =true;
        List<IDbCommand> alCommands = new List<IDbCommand>();
        public SQLTransactionEx(IDbConnection con)
        {
        // Only this constructor opens a closed connection; the isolation-level constructor expects
        // the connection to be open already.
        if (con.State == ConnectionState.Closed)
            con.Open();
            pTrans = con.BeginTransaction();
        }
    
        public IDbConnection Connection
        {
            get 
            {
      if (pTrans != null)
         {
                return pTrans.Connection;
              }
      else
      {
          return null;
      }
            }
        }

        public SQLTransactionEx(IDbConnection con, System.Data.IsolationLevel IsolationLevel)
        {
            pTrans = con.BeginTransaction( IsolationLevel);
        }
        public bool AutoRollBack
        {
            get { return pAutoRollBack; }
            set { pAutoRollBack = value; }
        }
        public void Commit()
        {

            try
            {
                pTrans.Commit();
            }
            catch (Exception ex)
            {
                // The rollback is skipped when the transaction no longer reports a connection, and
                // rollback errors are swallowed so that the commit exception is the one rethrown.
                if (pAutoRollBack && pTrans.Connection != null)
                {
                    try
                    {
                        pTrans.Rollback();
                    }
                    catch
                    {
                    }
                }
                throw ex;
            }

        }
        public void RollBack()
        {
            pTrans.Rollback();
           

        }
        public void Dispose()
        {
            pTrans.Dispose();
            foreach (IDbCommand idc in alCommands)
                idc.Dispose();
        }
        public void AddCommand(string SQLCommand)
        {
            var cmd = pTrans.Connection.CreateCommand();
            cmd.CommandText = SQLCommand;
            cmd.CommandTimeout = 99999;
            cmd.Transaction = pTrans;
            // The statement executes immediately and its affected-row count is discarded, unlike
            // the overload that takes a command object.
            cmd.ExecuteNonQuery();
            alCommands.Add(cmd);
        }
        public int AddCommand(IDbCommand cmd)
        {
            cmd.Transaction = pTrans;
            // Setting the connection as well as the transaction makes the command run on the
            // transaction's own connection.
            cmd.Connection = pTrans.Connection;
            var i=cmd.ExecuteNonQuery();
            alCommands.Add(cmd);
            return i;
        }
        public void AddDataAdapter(IDbDataAdapter da)
        {
            da.UpdateCommand.Transaction = pTrans;
            da.InsertCommand.Transaction = pTrans;
            da.DeleteCommand.Transaction = pTrans;

        }
              
        
    }
}

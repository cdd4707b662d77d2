using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Caltanex;
using Caltanex.SQL;

namespace Evolution.API
{
	/// <summary>
	/// Runs raw SQL over whatever IDbConnection the caller hands in (the SQL it writes itself
	/// brackets column names, as SQL Server and SQLite read them). Values travel as command
	/// parameters built from DBParam ("@Name" in the SQL); a DBParam made with UseIsNull and a null
	/// value turns "= @Name" into "IS NULL" (and "&lt;&gt; @Name" into "IS NOT NULL"). Closed
	/// connections are opened; transient SQL Server errors are retried twice, as in Caltanex.SQL.Utils.
	/// </summary>
	public static class Database
	{
		private const int CommandTimeout = 999999;

		/// <summary>
		/// Sequential GUID (time bytes in the tail), the key every record gets.
		/// </summary>
		public static Guid NewGuid()
		{
			return Utils.NewGuid();
		}

		/// <summary>
		/// The current UTC time, as stamped on saved records.
		/// </summary>
		public static DateTime UTCDate
		{
			get { return DateTime.UtcNow; }
		}

		/// <summary>
		/// A date written as a SQL literal, for SQL built as text.
		/// </summary>
		public static string ToSQLDate(object theDate)
		{
			return Utils.ToSQLDate(theDate);
		}

		#region Queries

		public static object Value(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			object ret = Run(QueryString, con, Params, cmd => cmd.ExecuteScalar());
			return ret == DBNull.Value ? null : ret;
		}

		public static string StringValue(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			return ConvertEx.ToStringEx(Value(QueryString, con, Params));
		}

		public static int IntValue(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			return ConvertEx.ToInt(Value(QueryString, con, Params));
		}

		/// <summary>
		/// One column of the record with the given ID.
		/// </summary>
		public static int IntValue(string Table, string Column, object ID, IDbConnection con)
		{
			return IntValue("SELECT " + Column + " FROM " + Table + " WHERE ID = @ID", con, new DBParam("ID", ID));
		}

		public static Int64 Int64Value(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			return ConvertEx.ToBigInt(Value(QueryString, con, Params));
		}

		public static bool BoolValue(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			return ConvertEx.ToBool(Value(QueryString, con, Params));
		}

		public static decimal DecimalValue(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			return ConvertEx.ToDecimal(Value(QueryString, con, Params));
		}

		/// <summary>
		/// Opens a reader; the caller closes it.
		/// </summary>
		public static IDataReader DataReader(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			return Run(QueryString, con, Params, cmd => cmd.ExecuteReader());
		}

		public static DataTable DataTable(string QueryString, IDbConnection con, params DBParam[] Params)
		{
			DataTable dt = new DataTable();
			using (IDataReader dr = DataReader(QueryString, con, Params))
				dt.Load(dr, LoadOption.OverwriteChanges);
			return dt;
		}

		/// <summary>
		/// Runs a command and returns the number of records affected.
		/// </summary>
		public static int ExecuteCmd(string SqlCmd, IDbConnection con, params DBParam[] Params)
		{
			return Run(SqlCmd, con, Params, cmd => cmd.ExecuteNonQuery());
		}

		#endregion

		#region Saving

		/// <summary>
		/// Updates the record with this ID, or inserts it when there is none. Only the given
		/// fields are written.
		/// </summary>
		public static Guid SaveRecordToDB(string Table, Guid ID, IDbConnection con, params KeyValuePair<string, object>[] Fields)
		{
			if (ExecuteCmd(UpdateSQL(Table, Fields), con, FieldParams(ID, Fields)) == 0)
				ExecuteCmd(InsertSQL(Table, Fields), con, FieldParams(ID, Fields));
			return ID;
		}

		public static Guid SaveRecordToDB(string Table, Guid ID, IDbConnection con, IDictionary<string, object> Fields)
		{
			return SaveRecordToDB(Table, ID, con, new List<KeyValuePair<string, object>>(Fields).ToArray());
		}

		/// <summary>
		/// Inserts a new record inside the transaction and returns its new ID.
		/// </summary>
		public static Guid SaveRecordToDB(SQLTransactionEx Transaction, string Table, params KeyValuePair<string, object>[] Fields)
		{
			Guid ID = NewGuid();
			Transaction.AddCommand(Command(InsertSQL(Table, Fields), Transaction.Connection, FieldParams(ID, Fields)));
			return ID;
		}

		/// <summary>
		/// Updates or inserts the record with this ID inside the transaction.
		/// </summary>
		public static Guid SaveRecordToDB(SQLTransactionEx Transaction, string Table, Guid ID, params KeyValuePair<string, object>[] Fields)
		{
			if (Transaction.AddCommand(Command(UpdateSQL(Table, Fields), Transaction.Connection, FieldParams(ID, Fields))) == 0)
				Transaction.AddCommand(Command(InsertSQL(Table, Fields), Transaction.Connection, FieldParams(ID, Fields)));
			return ID;
		}

		/// <summary>
		/// Copies every record of the table that matches the WHERE clause into a new record, with
		/// the values given in Replace put in place of the copied ones. Each copy gets a new ID
		/// unless Replace holds one.
		/// </summary>
		public static void CopyRecord(string Table, Hashtable Replace, string Where, IDbConnection con)
		{
			using (DataTable dt = DataTable("SELECT * FROM " + Table + " WHERE " + Where, con))
			{
				foreach (DataRow row in dt.Rows)
				{
					List<KeyValuePair<string, object>> fields = new List<KeyValuePair<string, object>>();
					Guid ID = Replace.ContainsKey("ID") ? (Guid)Replace["ID"] : NewGuid();
					foreach (DataColumn col in dt.Columns)
					{
						if (string.Equals(col.ColumnName, "ID", StringComparison.OrdinalIgnoreCase)) continue;
						fields.Add(new KeyValuePair<string, object>(col.ColumnName, Replace.ContainsKey(col.ColumnName) ? Replace[col.ColumnName] : row[col]));
					}
					ExecuteCmd(InsertSQL(Table, fields.ToArray()), con, FieldParams(ID, fields.ToArray()));
				}
			}
		}

		/// <summary>
		/// Writes the table's pending changes by ID: added rows are inserted, changed rows updated
		/// and deleted rows deleted; the changes are then accepted.
		/// </summary>
		public static void SaveDataTable(DataTable dt, string Table, IDbConnection con)
		{
			foreach (DataRow row in dt.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					ExecuteCmd("DELETE FROM " + Table + " WHERE ID = @ID", con, new DBParam("ID", row["ID", DataRowVersion.Original]));
					continue;
				}
				if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;

				List<KeyValuePair<string, object>> fields = new List<KeyValuePair<string, object>>();
				foreach (DataColumn col in dt.Columns)
					if (!string.Equals(col.ColumnName, "ID", StringComparison.OrdinalIgnoreCase))
						fields.Add(new KeyValuePair<string, object>(col.ColumnName, row[col]));
				string sql = row.RowState == DataRowState.Added ? InsertSQL(Table, fields.ToArray()) : UpdateSQL(Table, fields.ToArray());
				ExecuteCmd(sql, con, FieldParams(row["ID"], fields.ToArray()));
			}
			dt.AcceptChanges();
		}

		private static string InsertSQL(string Table, KeyValuePair<string, object>[] Fields)
		{
			string names = "[ID]", values = "@ID";
			for (int i = 0; i < Fields.Length; i++)
			{
				names += ", [" + Fields[i].Key + "]";
				values += ", @P" + i;
			}
			return "INSERT INTO " + Table + " (" + names + ") VALUES (" + values + ")";
		}

		private static string UpdateSQL(string Table, KeyValuePair<string, object>[] Fields)
		{
			string pairs = string.Empty;
			for (int i = 0; i < Fields.Length; i++)
				pairs += (i == 0 ? string.Empty : ", ") + "[" + Fields[i].Key + "] = @P" + i;
			// With no fields the update only tells whether the record exists.
			if (pairs.Length == 0) pairs = "[ID] = @ID";
			return "UPDATE " + Table + " SET " + pairs + " WHERE [ID] = @ID";
		}

		private static DBParam[] FieldParams(object ID, KeyValuePair<string, object>[] Fields)
		{
			DBParam[] ret = new DBParam[Fields.Length + 1];
			ret[0] = new DBParam("ID", ID);
			for (int i = 0; i < Fields.Length; i++)
				ret[i + 1] = new DBParam("P" + i, Fields[i].Value);
			return ret;
		}

		#endregion

		#region Commands

		/// <summary>
		/// Builds a command with its parameters on the connection (not yet run).
		/// </summary>
		private static IDbCommand Command(string QueryString, IDbConnection con, DBParam[] Params)
		{
			IDbCommand cmd = con.CreateCommand();
			cmd.CommandTimeout = CommandTimeout;
			if (Params != null)
			{
				foreach (DBParam p in Params)
				{
					string name = p.Name.TrimStart('@');
					object value = p.Value;
					if (value is Enum) value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
					if (value == null) value = DBNull.Value;
					if (p.UseIsNull && value == DBNull.Value)
					{
						QueryString = Regex.Replace(QueryString, @"<>\s*@" + Regex.Escape(name) + @"\b", "IS NOT NULL", RegexOptions.IgnoreCase);
						QueryString = Regex.Replace(QueryString, @"(?<![<>!])=\s*@" + Regex.Escape(name) + @"\b", "IS NULL", RegexOptions.IgnoreCase);
					}
					IDbDataParameter par = cmd.CreateParameter();
					par.ParameterName = "@" + name;
					par.Value = value;
					cmd.Parameters.Add(par);
				}
			}
			cmd.CommandText = QueryString;
			return cmd;
		}

		private static T Run<T>(string QueryString, IDbConnection con, DBParam[] Params, Func<IDbCommand, T> Execute)
		{
			int iAttempts = 0;
			while (true)
			{
				try
				{
					if (con.State != ConnectionState.Open)
					{
						if (con.State != ConnectionState.Closed) con.Close();
						con.Open();
					}
					using (IDbCommand cmd = Command(QueryString, con, Params))
						return Execute(cmd);
				}
				catch (SqlException ex)
				{
					if ((ex.Number == -2 || ex.Number == 64 || ex.Number == 10054 || ex.Number == 10060 || ex.Number == 121) && iAttempts < 2)
					{
						con.Close();
						++iAttempts;
					}
					else
						throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
				}
				catch (DataException)
				{
					throw;
				}
				catch (Exception ex)
				{
					throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
				}
			}
		}

		#endregion
	}
}

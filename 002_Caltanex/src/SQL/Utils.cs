using System;
using System.Collections;
using System.Data;
using Caltanex.Text;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;

namespace Caltanex.SQL
{
	#region Utils

	/// <summary>
	/// Helper methods for running queries and building SQL statements.
	/// </summary>
	public class Utils
	{

        /// <summary>
        /// Create A sequential GUID
        /// </summary>
        /// <returns>Guid</returns>
        public static Guid NewGuid()
        {
            // Starts from a random GUID so that the ten bytes not overwritten below stay random;
            // uniqueness rests on them.
            byte[] time = BitConverter.GetBytes(DateTime.UtcNow.Ticks);
            byte[] guid = Guid.NewGuid().ToByteArray();

            // Copy 6 bytes of the date, most significant first,
            // into the tail of the guid (bytes 10-15, which SQL Server sorts on first)
            Array.Reverse(time);
            // After the reverse, index 0 is the highest tick byte and index 7 the lowest, so
            // copying indices 1 to 6 keeps (Ticks >> 8) modulo 2^48. Order therefore advances in
            // steps of 256 ticks (25.6 microseconds) and repeats every 2^56 ticks, about 228
            // years. Values made within one step are ordered only by their random bytes.
            Array.Copy(time, 1, guid, guid.Length - 6, 6);

            return new Guid(guid);
        }

		/// <summary>
		/// Returns the top most string value
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.String</returns>
		public static string StringValue(string QueryString, IDbConnection con)
		{
			return ConvertEx.ToStringEx(Value(QueryString, con));
		}

		/// <summary>
		/// Returns the top most Byte value
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.Byte</returns>
		public static byte ByteValue(string QueryString, IDbConnection con)
		{
			return ConvertEx.ToByte(Value(QueryString, con));
		}

		/// <summary>
		/// Returns the top most Integer value
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.Int32</returns>
		public static int IntValue(string QueryString, IDbConnection con)
		{
			return ConvertEx.ToInt(Value(QueryString, con));
		}

		/// <summary>
		/// Returns the top most Big Integer Value
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.Int64</returns>
		public static Int64 Int64Value(string QueryString, IDbConnection con)
		{
			return ConvertEx.ToBigInt(Value(QueryString, con));
		}
		
		/// <summary>
		/// Returns the top most Boolean value
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.Boolean</returns>
		public static bool BoolValue(string QueryString, IDbConnection con)
		{
			return ConvertEx.ToBool(Value(QueryString, con));
		}

		/// <summary>
		/// Returns the top most Decimal value
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.Decimal</returns>
		public static decimal DecimalValue(string QueryString, IDbConnection con)
		{
			return ConvertEx.ToDecimal(Value(QueryString, con));
		}

		/// <summary>
		/// Returns the top most item in the result set
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">Sql Connection</param>
		/// <returns>System.Object</returns>
		public static object Value(string QueryString, IDbConnection con)
		{
			// The listed error numbers are retried at most twice, so the query runs at most three
			// times.
			int iAttempts = 0;
			while (true)
			{
				try
				{
					// Any state other than Open leads to an Open call here; DataReader and
					// ExecuteCmd open only when the state is Closed.
					if (con.State != ConnectionState.Open)
						con.Open();

					using (IDbCommand cmd = con.CreateCommand())
					{
						cmd.CommandText = QueryString;
						// 999999 seconds is about 11.6 days.
						cmd.CommandTimeout = 999999;
						// ExecuteScalar gives the first column of the first row, null when there
						// are no rows and DBNull for a SQL NULL; the typed wrappers above pass
						// either to ConvertEx.
						return cmd.ExecuteScalar();
					}
				}
				catch (SqlException ex)
				{
					if ((ex.Number == -2 || ex.Number ==  64 || ex.Number == 10054 || ex.Number == 10060 || ex.Number == 121) && iAttempts < 2)
					{
						// The retry loops back on a freshly reopened connection. An exception from
						// this reopen leaves the method as it is, without the query text.
						con.Close();
						con.Open();
						++iAttempts;
					}
					else if (ex.Number == -2)
					{
						// Once retries are used up, number -2 reaches the caller as the
						// SqlException itself. Every other number arrives as a DataException with
						// the query text appended.
						throw ex;
					}
					else
						throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
				}
				catch(Exception ex)
				{
					// Catch clauses do not see exceptions thrown by a sibling catch, so the
					// rethrows above never reach here; only non-SqlException failures are wrapped
					// as Exception.
					throw new Exception(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
				}
			}
		}

		/// <summary>
		/// Returns the row containing the matching value
		/// </summary>
		/// <param name="dt">DataTable to search in</param>
		/// <param name="FieldName">Field to search on</param>
		/// <param name="Value">Value to match</param>
		/// <returns>Integer Position of item</returns>
		public static int FindItem(DataTable dt, string FieldName, Guid Value)
		{
			// Linear scan that returns the first matching row index.
			for(int i = 0; i < dt.Rows.Count; i++)
			{
				if(Validation.Compare(dt.Rows[i][FieldName], Value) == true)
					return i;
			}
			// -1 for no match, including an empty table.
			return -1;
		}

		/// <summary>
		/// Returns a DataSet based on a SQL Query
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="TableName">Table name to assign to DataSet</param>
		/// <param name="con">SQL Connection</param>
		/// <returns>System.Data.DataSet</returns>
		public static DataSet DataSet(string QueryString, string TableName, IDbConnection con)
		{
			// Create the new dataset
			DataSet ds = new DataSet();
			// Create the new table

			DataTable childTable = DataTable(QueryString, con);
			childTable.TableName = TableName;
			ds.Tables.Add(childTable);
			return ds;
		}

		/// <summary>
		/// Returns a DataSet based on a SQL Query
		/// </summary>
		/// <param name="QueryString">Sql Select Statement</param>
		/// <param name="con">SQL Connection</param>
		/// <returns>System.Data.DataSet</returns>
		public static DataSet DataSet(string QueryString, IDbConnection con)
		{
			// Create the new dataset
			DataSet ds = new DataSet();
            DataTable childTable = DataTable(QueryString, con);
			ds.Tables.Add(childTable);
			return ds;
		}

        /// <summary>
        /// Opens a data reader
        /// </summary>
        /// <param name="QueryString">Sql Select Statement</param>
        /// <param name="con">SQL Connection</param>
        /// <returns>System.Data.IDataReader</returns>
        public static IDataReader DataReader(string QueryString, IDbConnection con)
        {
            // Default timeout of 999999 seconds, as in Value.
            return DataReader(QueryString, con, 999999);
        }

        /// <summary>
        /// Opens a data reader
        /// </summary>
        /// <param name="QueryString">Sql Select Statement</param>
        /// <param name="con">SQL Connection</param>
        /// <param name="CommandTimeout">command timeout value</param>
        /// <returns>System.Data.IDataReader</returns>
        public static IDataReader DataReader(string QueryString, IDbConnection con, int CommandTimeout)
        {
            int iAttempts = 0;
            while (true)
            {
                try
                {
                    if (con.State == ConnectionState.Closed)
                        con.Open();

                    // Disposing the command leaves the returned reader open. The caller owns the
                    // reader and must dispose it.
                    using (IDbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = QueryString;
                        cmd.CommandTimeout = CommandTimeout;
                        // No CommandBehavior.CloseConnection is given, so closing the reader
                        // leaves the connection open.
                        return cmd.ExecuteReader();
                    }
                }
                catch (SqlException ex)
                {
                    if ((ex.Number == -2 || ex.Number == 64 || ex.Number == 10054 || ex.Number == 121 || ex.Number == 10060) && iAttempts < 2)
                    {
                        con.Close();
                        con.Open();
                        ++iAttempts;
                    }
                    else if (ex.Number == -2)
                    {
                        throw ex;
                    }
                    else
                        throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
                }
            }
        }

		/// <summary>
		/// Returns a Table based on a SQL Query
		/// </summary>
		/// <param name="QueryString">string SQL Query</param>
		/// <param name="con">SQL Connection</param>
		/// <returns>System.Data.DataTable</returns>
		public static DataTable DataTable(string QueryString, IDbConnection con)
		{
			// Default timeout of 999999 seconds.
			return DataTable(QueryString, 999999, con);
		}

		/// <summary>
		/// Returns a Table based on a SQL Query
		/// </summary>
		/// <param name="QueryString">string SQL Query</param>
		/// <param name="CommandTimeout">int executiontimeout</param>
		/// <param name="con">SQL Connection</param>
		/// <returns>System.Data.DataTable</returns>
		public static DataTable DataTable(string QueryString, int CommandTimeout, IDbConnection con)
		{
			DataTable dt = new DataTable();
			int iAttempts = 0;
			while (true)
			{
				// A retry runs the query again: the reader of the failed attempt is spent.
				using (IDataReader dr = DataReader(QueryString, con, CommandTimeout))
				{
					try
					{
						// The using statement sits outside this try, so errors from DataReader,
						// which has already retried and wrapped them, pass through unchanged. Only
						// failures while reading rows are handled here.
						dt.Load(dr, LoadOption.OverwriteChanges);
						return dt;
					}
					catch (SqlException ex)
					{
						// This counter is separate from the one inside DataReader, so each of up
						// to three loads may itself follow two reconnects there.
						if ((ex.Number == -2 || ex.Number == 64 || ex.Number == 10054 || ex.Number == 121 || ex.Number == 10060) && iAttempts < 2)
						{
							con.Close();
							con.Open();
							++iAttempts;
						}
						else if (ex.Number == -2)
						{
							throw ex;
						}
						else
							throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
					}
					catch (OutOfMemoryException ex)
					{
						// Out of memory gets two more tries after a forced collection; the third
						// failure is wrapped with the query text.
						if (iAttempts >= 2) throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
						System.GC.Collect();
						++iAttempts;
					}
					catch (Exception ex)
					{
						throw new DataException(ex.Message + "\r\nQuery:\r\n" + QueryString, ex);
					}
				}
			}
		}

		/// <summary>
		/// Fills a DataTable based on a SQL Query
		/// </summary>
		/// <param name="dt">DataTable to fill</param>
		/// <param name="SQLQuery">Sql Select Statement</param>
		/// <param name="con">SqlConnection to use</param>
		public static void FillDataTable(DataTable dt, string SQLQuery, IDbConnection con, bool Clear)
		{
			try
			{
                using (IDataReader dr = DataReader(SQLQuery, con))
                {
                    // Load mode suspends notifications, index upkeep and constraint checks until
                    // EndLoadData, which can throw ConstraintException if the loaded rows break a
                    // constraint.
                    dt.BeginLoadData();
                    // Clearing happens only after the reader has opened, so a query that fails to
                    // start leaves the existing rows in place.
                    if (Clear) dt.Clear();
                    // Without a LoadOption, Load uses PreserveChanges.
                    dt.Load(dr);
                    dt.EndLoadData();
                }
			}
			catch (Exception ex)
			{
				// Failures from DataReader, already wrapped there, are wrapped a second time under
				// this message.
				throw new Exception("Error Filling Table: " + SQLQuery, ex);
			}
		}

		/// <summary>
		/// Executes the command/query specified
		/// </summary>
		/// <param name="SqlCmd">query to execute</param>
		/// <param name="con">Open sql connection</param>
        /// <param name="CommandTimeout">command timeout value</param>
		/// <returns>number of records affected, -1 if not a select, modify sp or trigger query</returns>
        public static int ExecuteCmd(string SqlCmd, IDbConnection con, int CommandTimeout)
		{
			int iAttempts = 0;
			if (con.State == ConnectionState.Closed)
				con.Open();

			int ret;
            // One command object is reused on every retry, and each retry runs the whole statement
            // again.
            using (IDbCommand cmd = con.CreateCommand())
			{
                cmd.CommandTimeout = CommandTimeout;
                cmd.CommandText = SqlCmd;

                while (true)
                {
                    try
                    {
                        // Rows affected, or -1 for statements that report no count.
                        ret = cmd.ExecuteNonQuery();
						break;
                    }
                    catch (SqlException ex)
                    {
                        // Same error numbers and limit of two retries as Value.
                        if ((ex.Number == -2 || ex.Number == 64 || ex.Number == 10054 || ex.Number == 121 || ex.Number == 10060) && iAttempts < 2)
                        {
                            con.Close();
                            con.Open();
                            ++iAttempts;
                        }
                        else if (ex.Number == -2)
                        {
                            throw ex;
                        }
                        else
                            throw new DataException(ex.Message + "\r\nQuery:\r\n" + SqlCmd, ex);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "\r\nQuery:\r\n" + SqlCmd, ex);
                    }
                }
            }
			return ret;
		}

		/// <summary>
		/// Executes the command/query specified
		/// </summary>
		/// <param name="SqlCmd">query to execute</param>
		/// <param name="con">Open sql connection</param>
		/// <returns>Number of records affected, -1 if not a select, modify sp or trigger query</returns>
		public static int ExecuteCmd(string SqlCmd, IDbConnection con)
		{
            // Default timeout of 999999 seconds.
            return ExecuteCmd(SqlCmd, con, 999999);
		}

		/// <summary>
		/// Prepares a string for sql insertion/update
		/// </summary>
		/// <param name="theString">the string to prepare</param>
		/// <returns>a string in the correct format for a SQL query</returns>
		public static string SQLSafeString(object theString)
		{
			// Unquoted by default.
			return SQLSafeString(theString, false);
		}

		/// <summary>
		/// Prepares a string for sql insertion/update
		/// </summary>
		/// <param name="theString">the string to prepare</param>
		/// <returns>a string in the correct format for a SQL query</returns>
		public static string SQLSafeString(object theString, bool Quotes)
		{
			// Null or empty input gives an empty string unquoted, and the bare keyword null when
			// quoted, so it can stand where a quoted value would go.
			if(Validation.Null(theString) || theString.ToString() == string.Empty) 
			{
				if(!Quotes) 
				{
					return string.Empty;
				} 
				else 
				{
					return "null";
				}
			} 
			else if(!Quotes)
			{
				// Single quotes are doubled: O'Brien becomes O''Brien, or 'O''Brien' with quotes.
				return theString.ToString().Replace("'","''");
			} 
			else 
			{
				return "'" + theString.ToString().Replace("'","''") + "'";
			}
		}

		/// <summary>
		/// Prepares a string for sql insertion/update
		/// </summary>
		/// <param name="theString">the string to prepare</param>
		/// <returns>a string in the correct format for a SQL query</returns>
		internal static string SQLSafeString(object theString, bool Quotes, string DefaultValue)
		{
			// Tests null and DBNull directly rather than through Validation.Null.
			if(theString == null || theString == DBNull.Value || theString.ToString() == string.Empty) 
			{
				if(!Quotes) 
				{
					// DefaultValue must be non-null when Quotes is false, otherwise Replace throws
					// NullReferenceException.
					return DefaultValue.Replace("'","''");
				} 
				else 
				{
					if(DefaultValue == null) 
					{
						return "null";
					} 
					else 
					{
						return "'" + DefaultValue.Replace("'","''") + "'";
					}
				}
			} 
			else if(!Quotes)
			{
				return theString.ToString().Replace("'","''");
			} 
			else 
			{
				return "'" + theString.ToString().Replace("'","''") + "'";
			}
		}

		/// <summary>
		/// Determines whether a field's current value differs from its original value
		/// </summary>
		/// <param name="row">the row to check</param>
		/// <param name="Field">the field to check</param>
		/// <returns>true if the field has changed</returns>
		public static bool HasFieldChanged(DataRow row, string Field)
		{
			// Rows in the Added state have no Original version, so this throws for them. Equals
			// compares the boxed values; two DBNull values count as unchanged.
			return !row[Field, DataRowVersion.Original].Equals(row[Field, DataRowVersion.Current]);
		}

		/// <summary>
		/// Converts a C# date to a SQL date ready for query
		/// </summary>
		/// <param name="theDate">DataTime</param>
		/// <returns>string</returns>
		public static string ToSQLDate(object theDate)
		{
			// Keeps hours and minutes by default.
			return ToSQLDate(theDate, TimeFormats.HoursMinutes);
		}

		/// <summary>
		/// Converts a C# date to a SQL date ready for query
		/// </summary>
		/// <param name="theDate">DataTime</param>
		/// <param name="ReturnTime">Whether or not to return the time</param>
		/// <returns>string</returns>
		public static string ToSQLDate(object theDate, TimeFormats ReturnTime)
		{
			// Returns null for an empty input, which becomes an empty string when concatenated
			// into a query.
			if (Validation.Empty(theDate)) return null;
			System.DateTime d = ConvertEx.ToDate(theDate);
			// A fixed culture keeps the ':' time separator and Western digits whatever the thread
			// culture is.
			System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

			switch (ReturnTime)
			{
				case TimeFormats.None:
					return "CONVERT(DATETIME, '" + d.ToString("yyyy-MM-dd", Culture) + " 00:00:00', 120)";
				case TimeFormats.HoursMinutesSecondsMilliseconds:
					return "CONVERT(DATETIME, '" + d.ToString("yyyy-MM-dd HH:mm:ss:fff", Culture) + "', 121)";
				case TimeFormats.HoursMinutesSeconds:
					return "CONVERT(DATETIME, '" + d.ToString("yyyy-MM-dd HH:mm:ss", Culture) + "', 120)";
				// HoursMinutes, and also HoursOnly, which has no case of its own, so it still
				// keeps minutes. Seconds are always written as 00.
				default:
					return "CONVERT(DATETIME, '" + d.ToString("yyyy-MM-dd HH:mm", Culture) + ":00', 120)";
			}
		}

		/// <summary>
		/// Inserts a record into a database table
		/// </summary>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="con">SqlConnection</param>
		public static void InsertRecord(string Table, Hashtable htFields, IDbConnection con) 
		{
			// No literal fields.
			InsertRecord(null, Table, htFields, new Hashtable(), con);
		}

		/// <summary>
		/// Inserts a record into a database table
		/// </summary>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="con">SqlConnection</param>
		public static void InsertRecord(string Table, Hashtable htFields, Hashtable htLiteralFields, IDbConnection con) 
		{
			InsertRecord(null, Table, htFields, htLiteralFields, con);
		}

		/// <summary>
		/// Inserts a record into a database table
		/// </summary>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="sTrans">SQL Transaction</param>
		public static void InsertRecord(SQLTransactionEx sTrans, string Table, Hashtable htFields, Hashtable htLiteralFields)
		{
			// Transaction path: no connection is given.
			InsertRecord(sTrans, Table, htFields, htLiteralFields, null);
		}

		/// <summary>
		/// Inserts a record into a database table
		/// </summary>
		/// <param name="sTrans">SQL Transaction</param>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="htLiteralFields">Hashtable of literal fields</param>
		/// <param name="con">SqlConnection</param>
		private static void InsertRecord(SQLTransactionEx sTrans, string Table, Hashtable htFields, Hashtable htLiteralFields, IDbConnection con) 
		{
			string FieldList = string.Empty;
			string ValueList = string.Empty;

			IDbCommand cmd = null;
			// Exactly one of the two is used: a connection executes at once, a transaction queues
			// the command.
			if (sTrans == null && con == null) throw new ArgumentException("You must pass either a transaction or a connection to insert a record", "con");

			try 
			{
				//create new command with correct connection
				if (con == null)
				{
					// The command is queued on the transaction rather than run, and the finally
					// block leaves its disposal to sTrans.
					cmd = sTrans.Connection.CreateCommand();
				}
				else
				{
					cmd = con.CreateCommand();
				}

				System.Collections.IDictionaryEnumerator numer = htFields.GetEnumerator();
				while(numer.MoveNext())
				{
					// Fields that Validation.Null reports are left out of the insert entirely, so
					// those columns take the table default or NULL.
					if(!Validation.Null(numer.Value)) 
					{
                        // Outer brackets are trimmed and then restored, so "[Name]" and "Name"
                        // give the same column. The parameter name below strips every bracket.
                        StringEx.Append(ref FieldList, "[" + ConvertEx.ToStringEx(numer.Key).Trim("[]".ToCharArray()) + "]", ", ", false);
						StringEx.Append(ref ValueList, "@" + numer.Key.ToString().Replace("[","").Replace("]",""), ", ", false);

						IDbDataParameter par = cmd.CreateParameter();
						par.ParameterName = "@" + numer.Key.ToString().Replace("[","").Replace("]","");
						par.Value = numer.Value;
						cmd.Parameters.Add(par);
					}
				}
				// Literal fields are always included, as quoted string literals rather than
				// parameters. A value such as getdate() is therefore inserted as text, unlike in
				// UpdateRecord.
				numer = htLiteralFields.GetEnumerator();
				while(numer.MoveNext())
				{
					StringEx.Append(ref FieldList, "[" + ConvertEx.ToStringEx(numer.Key).Trim("[]".ToCharArray()) + "]", ", ", false);
					StringEx.Append(ref ValueList, "'" + ConvertEx.ToStringEx(numer.Value).Replace("'", "''") + "'", ", ", false);
				}

				// 99999 seconds, about 27.8 hours, is one tenth of the default used elsewhere in
				// this class.
				cmd.CommandTimeout = 99999;
				// With ANSI_WARNINGS OFF in the same batch, SQL Server truncates over-long strings
				// without raising an error.
				cmd.CommandText="SET ANSI_WARNINGS OFF\r\nINSERT INTO " + Table + " (" + FieldList + ") VALUES (" + ValueList + ")";

				if (sTrans != null) 
				{
					sTrans.AddCommand(cmd);
				} 
				else 
				{
					cmd.Connection = con;
					try
					{
						// No retry here, unlike ExecuteCmd.
						cmd.ExecuteNonQuery();
					}
					catch(DataException exData)
					{
						// DataException and DbException, which covers SqlException, are rethrown
						// without the query text; anything else is wrapped with it.
						throw exData;
					}
					catch(DbException exDb)
					{
						throw exDb;
					}
					catch(Exception ex)
					{
						throw new Exception(ex.Message + "\r\nQuery: " + cmd.CommandText, ex);
					}
				}
			} 
			finally 
			{
				if (sTrans == null && cmd != null) cmd.Dispose();
			}
		}

		/// <summary>
		/// Updates a record in a database table
		/// </summary>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="con">SqlConnection</param>
		/// <param name="IDField">Key Field</param>
		/// <param name="ID">Key Field Value</param>
		/// <param name="CheckFirst">Check for changes?</param>
		public static void UpdateRecord(string Table, Hashtable htFields, IDbConnection con, string IDField, object ID, bool CheckFirst) 
		{
			UpdateRecord(null, Table, htFields, new Hashtable(), con, IDField, ID, CheckFirst);
		}

		/// <summary>
		/// Updates a record in a database table
		/// </summary>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="con">SqlConnection</param>
		/// <param name="IDField">Key Field</param>
		/// <param name="ID">Key Field Value</param>
		/// <param name="CheckFirst">Check for changes?</param>
		public static void UpdateRecord(string Table, Hashtable htFields, Hashtable htLiteralFields, IDbConnection con, string IDField, object ID, bool CheckFirst) 
		{
			UpdateRecord(null, Table, htFields, htLiteralFields, con, IDField, ID, CheckFirst);
		}

		/// <summary>
		/// Updates a record in a database table
		/// </summary>
		/// <param name="sTrans">SQL Transaction</param>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="htLiteralFields">Hashtable of literal fields</param>
		/// <param name="IDField">Key Field</param>
		/// <param name="ID">Key Field Value</param>
		public static void UpdateRecord(SQLTransactionEx sTrans, string Table, Hashtable htFields, Hashtable htLiteralFields, string IDField, object ID) 
		{
			// Transaction overloads always pass CheckFirst false, because the check queries
			// through con, which is null on this path.
			UpdateRecord(sTrans, Table, htFields, htLiteralFields, null, IDField, ID, false);
		}

		/// <summary>
		/// Updates a record in a database table
		/// </summary>
		/// <param name="sTrans">SQL Transaction</param>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="IDField">Key Field</param>
		/// <param name="ID">Key Field Value</param>
		public static void UpdateRecord(SQLTransactionEx sTrans, string Table, Hashtable htFields, string IDField, object ID) 
		{
			UpdateRecord(sTrans, Table, htFields, new Hashtable(), null, IDField, ID, false);
		}

		/// <summary>
		/// Updates a record in a database table
		/// </summary>
		/// <param name="sTrans">SQL Transaction</param>
		/// <param name="Table">Table Name</param>
		/// <param name="htFields">Hashtable of Field/value pairs</param>
		/// <param name="IDField">Key Field</param>
		/// <param name="ID">Key Field Value</param>
		/// <param name="CheckFirst">Check for changes?</param>
		/// <returns>bool:  true if changes found, false otherwise.</returns>
		public static bool UpdateRecord(SQLTransactionEx sTrans, string Table, Hashtable htFields, Hashtable htLiteralFields, IDbConnection con, string IDField, object ID, bool CheckFirst) 
		{
			string NameValuePairs = string.Empty;
			DataTable dt = null;
			IDbCommand cmd = null;
			if (sTrans == null && con == null) throw new ArgumentException("You must pass either a transaction or a connection to update a record", "con");

			if (CheckFirst)
			{
				// The check reads the row through con, outside any transaction. If no row matches,
				// nothing is updated and the method returns false.
				dt = DataTable("SELECT * FROM " + Table + " WHERE " + IDField + " = '" + SQLSafeString(ID) + "'", con);
				if (dt.Rows.Count == 0) return false;
			}

			try 
			{
				//create new command with correct connection
				if (con == null)
				{
					cmd = sTrans.Connection.CreateCommand();
				}
				else
				{
					cmd = con.CreateCommand();
				}

				System.Collections.IDictionaryEnumerator numer = htFields.GetEnumerator();
				while(numer.MoveNext())
				{
					bool b = true;
					if (dt != null)
					{
						// When checking, only fields whose value differs from the stored row are
						// written. The key, with brackets stripped, must name a column of the
						// table, or the lookup throws.
						b = !Validation.Compare(dt.Rows[0][numer.Key.ToString().Replace("[","").Replace("]","")], numer.Value);
					}
					if (b) 
					{
						// Null values are written as the NULL keyword, unlike InsertRecord, which
						// leaves them out.
						if (Validation.Null(numer.Value))
						{
							StringEx.Append(ref NameValuePairs, "[" + numer.Key + "] = NULL", ", ");
						}
						else
						{
							StringEx.Append(ref NameValuePairs, "[" + numer.Key + "] = @" + numer.Key.ToString().Replace("[","").Replace("]",""), ", ", false);

							IDbDataParameter par = cmd.CreateParameter();
							par.ParameterName = "@" + numer.Key.ToString().Replace("[","").Replace("]","");
							par.Value = numer.Value;
							cmd.Parameters.Add(par);
						}
					}
				}

				// Returns false before the literal fields are read, so literal fields alone never
				// cause an update.
				if (Validation.Empty(NameValuePairs)) return false;

				numer = htLiteralFields.GetEnumerator();
				while(numer.MoveNext())
				{
					// getdate() and getutcdate(), in any letter case, go in unquoted as SQL calls;
					// every other literal is quoted. Literal values must be non-null, or ToString
					// throws.
					if (numer.Value.ToString().ToLower() == "getutcdate()" || numer.Value.ToString().ToLower() == "getdate()")
					{
						StringEx.Append(ref NameValuePairs, "[" + numer.Key + "] = " + numer.Value, ", ", false);
					}
					else
					{
						StringEx.Append(ref NameValuePairs, "[" + numer.Key + "] = '" + SQLSafeString(numer.Value) + "'", ", ", false);
					}
				}

				cmd.CommandTimeout = 99999;
				// The ID is always compared as a quoted string.
				cmd.CommandText = "UPDATE [" + Table + "] SET " + NameValuePairs + " WHERE " + IDField + " = '" + SQLSafeString(ID) + "'";

				if (sTrans != null) 
				{
					sTrans.AddCommand(cmd);
				} 
				else 
				{
					cmd.Connection = con;
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch(DataException exData)
					{
						throw exData;
					}
					catch(Exception ex)
					{
						throw new Exception(ex.Message, ex);
					}
				}
				// Also true on the transaction path, where the command has only been queued, not
				// run.
				return true;
			} 
			finally 
			{
				// The command is disposed only without a transaction; the transaction keeps the
				// queued command.
				if (dt != null) dt.Dispose();
				if (cmd != null && sTrans == null) cmd.Dispose();
			}
		}

		/// <summary>
		/// HoursOnly has no case in ToSQLDate and is formatted like HoursMinutes.
		/// </summary>
		public enum TimeFormats
		{
			None,
			HoursOnly,
			HoursMinutes,
			HoursMinutesSeconds,
			HoursMinutesSecondsMilliseconds
		}
	}

	#endregion
}

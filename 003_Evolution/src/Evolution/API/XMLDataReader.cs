/*
 * Exposes a single table stored in an XML file through IDataReader, reading forward only. The
 * constructor reads a Schema element whose Column children give each column's Name and DataType,
 * then leaves the reader on the Records element. Each Read moves to the next Record and loads its
 * Column children into a name-to-value dictionary, converting each value to its schema type. The
 * getters look up the name for an ordinal and then the value for that name. Close releases the
 * file and can delete it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Caltanex.Text;
using System.Diagnostics;

namespace Evolution.API
{
    public class XMLDataReader : IDataReader
    {
        private string m_FileName = null;
        private XmlTextReader txtReader = null;
        private bool m_DeleteOnClose = false;
        /// <summary>
        /// Schema column types keyed by column name; its entry count is FieldCount.
        /// </summary>
        private Dictionary<string, Type> m_Columns = new Dictionary<string, Type>();
        /// <summary>
        /// Ordinal to column name, filled 0, 1, 2… in schema order.
        /// </summary>
        private Dictionary<int, string> m_ColumnMap = new Dictionary<int, string>();
        /// <summary>
        /// Values of the current record only, cleared at the start of each successful Read.
        /// </summary>
        private Dictionary<string, object> m_ColumnValues = new Dictionary<string, object>();

        public XMLDataReader(string FileName, bool DeleteOnClose)
        {
            m_FileName = FileName;
            m_DeleteOnClose = DeleteOnClose;

            this.txtReader = new XmlTextReader(FileName);
            // Keeps the reader from fetching external resources that the file references.
            this.txtReader.XmlResolver = null;

            // Without a Schema element both maps stay empty and FieldCount is 0.
            if (txtReader.ReadToFollowing("Schema"))
            {
                // The do loop assumes a first Column exists. A DataType that Type.GetType cannot
                // resolve is stored as null, and a duplicate Name makes Dictionary.Add throw.
                txtReader.ReadToDescendant("Column");

                Int32 ordinal = 0;
                string attributeName;
                
                do 
                {
                    attributeName = txtReader.GetAttribute("Name");

                    m_Columns.Add(attributeName, Type.GetType(txtReader.GetAttribute("DataType")));
                    m_ColumnMap.Add(ordinal, attributeName);

                    ordinal++;

                } while (txtReader.ReadToNextSibling("Column"));
            }

            // Positions the reader on Records, which the first Read recognises by name to descend
            // into the first Record.
            bool HasRecords = this.txtReader.ReadToFollowing("Records");
        }

        public void Delete()
        {
            // Closing first releases the file handle before the file is deleted.
            Close();

            File.Delete(m_FileName);
        }

        #region IDataReader Members

        #region IDisposable Members

        public void Dispose()
        {
            this.Close();
        }

        #endregion

        public void Close()
        {
            // Nulling the reader makes repeated Close calls do nothing further and makes IsClosed
            // true.
            if (this.txtReader != null)
            {
                this.txtReader.Close();
                ((IDisposable)this.txtReader).Dispose();

                this.txtReader = null;
            }

            if (m_DeleteOnClose)
                if (File.Exists(m_FileName)) File.Delete(m_FileName);
        }

        public int Depth
        {
            get
            {
                return 0;
            }
        }

        public DataTable GetSchemaTable()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsClosed
        {
            get
            {
                if (this.txtReader == null)
                    return true;
                else
                    return false;
            }
        }

        public bool NextResult()
        {
            return false;
        }

        /// <summary>
        /// On the first call the reader sits on Records and descends to the first Record. Later
        /// calls move to the next sibling Record. False is returned when no Record remains, and
        /// also when a Record has no Column child, which ends reading even if more records follow.
        /// </summary>
        public bool Read()
        {
            if ((StringEx.Equals(txtReader.Name, "Records") && txtReader.ReadToDescendant("Record"))
                || txtReader.ReadToNextSibling("Record"))
            {
                this.m_ColumnValues.Clear();
                if (txtReader.ReadToDescendant("Column"))
                {
                    bool CurrentNodeIsColumn = false;

                    do
                    {
                        string attributeName = txtReader.GetAttribute("Name");
                        object value = null;
                        bool isNull = false;

                        try
                        {
                            // A missing or unparseable IsNull attribute leaves the column
                            // non-null.
                            isNull = Caltanex.ConvertEx.ToBool(txtReader.GetAttribute("IsNull"));
                        }
                        catch { }

                        if (isNull)
                        {
                            value = DBNull.Value;

                            // A null column's content is skipped by jumping straight to the next
                            // Column sibling.
                            txtReader.ReadToNextSibling("Column");
                        }
                        else
                        {
                            // .NET is behaving oddly when XmlReader.ReadValueChunk is called when converting primary
                            // key values for use in FK, so we'll read the string value and convert to the appropriate
                            // type in this case.
                            if (m_Columns[attributeName] == typeof(Guid))
                            {
                                // Guids are read as raw text and parsed; empty text becomes
                                // DBNull.
                                value = txtReader.ReadInnerXml();

                                if (!Caltanex.Validation.Empty(value))
                                {
                                    value = new Guid(value.ToString());
                                }
                                else
                                {
                                    value = DBNull.Value;
                                }
                            }
                            else if (m_Columns[attributeName] == typeof(byte[]))
                            {
                                // Binary content is decoded in 1 MiB chunks until a chunk comes
                                // back short. For example, 1,500,000 decoded bytes read as
                                // 1,048,576 and then 451,424, and the loop stops. Exactly 1 MiB
                                // needs a second call, which returns 0.
                                const int bufferSize = 1048576; //1Mb
                                var outbyte = new byte[bufferSize];
                                long read = 0;

                                using (var ms = new MemoryStream())
                                {
                                    do
                                    {
                                        read = txtReader.ReadBinHex(outbyte, 0, outbyte.Length);
                                        ms.Write(outbyte, 0, Convert.ToInt32(read));
                                    } while (read == bufferSize);

                                    value = ms.ToArray();
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Converts the element content to the schema type and moves
                                    // past the element; on failure the value stays null and only
                                    // the type is written to debug output.
                                    value = txtReader.ReadElementContentAs(m_Columns[attributeName], null);
                                }
                                catch
                                {
                                    Debug.WriteLine(m_Columns[attributeName]);
                                }
                            }
                        }
                        // A Column name repeated within one record makes Add throw.
                        m_ColumnValues.Add(attributeName, value);

                        // Skips whitespace so the name check sees the next real node; any node not
                        // named column (compared in lower case), such as the Record end tag, ends
                        // the record.
                        txtReader.MoveToContent();
                        CurrentNodeIsColumn = txtReader.Name.ToLower() == "column";
                    } while (CurrentNodeIsColumn);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public int RecordsAffected
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region IDataRecord Members

        public int FieldCount
        {
            get
            {
                // Counts schema columns, not the columns present in the current record.
                return m_Columns.Count;
            }
        }

        public bool GetBoolean(int i)
        {
            // Every getter maps the ordinal to a name and then the name to the current value, so
            // an ordinal outside the schema or a column absent from the record throws
            // KeyNotFoundException.
            return Caltanex.ConvertEx.ToBool(m_ColumnValues[m_ColumnMap[i]]);
        }

        public byte GetByte(int i)
        {
            return Caltanex.ConvertEx.ToByte(m_ColumnValues[m_ColumnMap[i]]);
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char GetChar(int i)
        {
            return Convert.ToChar(m_ColumnValues[m_ColumnMap[i]]);
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetData(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetDataTypeName(int i)
        {
            return m_Columns[m_ColumnMap[i]].Name;
        }

        public DateTime GetDateTime(int i)
        {
            return Caltanex.ConvertEx.ToDate(m_ColumnValues[m_ColumnMap[i]]);
        }

        public decimal GetDecimal(int i)
        {
            return Caltanex.ConvertEx.ToDecimal(m_ColumnValues[m_ColumnMap[i]]);
        }

        public double GetDouble(int i)
        {
            return Caltanex.ConvertEx.ToDouble(m_ColumnValues[m_ColumnMap[i]]);
        }

        public Type GetFieldType(int i)
        {
            return m_Columns[m_ColumnMap[i]];
        }

        public float GetFloat(int i)
        {
            return Caltanex.ConvertEx.ToSingle(m_ColumnValues[m_ColumnMap[i]]);
        }

        public Guid GetGuid(int i)
        {
            // A plain cast, so a DBNull or unparsed value throws InvalidCastException instead of
            // converting.
            return (Guid)m_ColumnValues[m_ColumnMap[i]];
        }

        public short GetInt16(int i)
        {
            return Convert.ToInt16(m_ColumnValues[m_ColumnMap[i]]);
        }

        public int GetInt32(int i)
        {
            return Caltanex.ConvertEx.ToInt(m_ColumnValues[m_ColumnMap[i]]);
        }

        public long GetInt64(int i)
        {
            return Caltanex.ConvertEx.ToBigInt(m_ColumnValues[m_ColumnMap[i]]);
        }

        public string GetName(int i)
        {
            return m_ColumnMap[i];
        }

        /// <summary>
        /// Returns the enumeration position of the first matching name, compared case-sensitively.
        /// This equals the ordinal as long as the map enumerates in the order entries were added.
        /// An unknown name gives -1.
        /// </summary>
        public int GetOrdinal(string name)
        {
            Dictionary<int, string>.Enumerator enumerator = this.m_ColumnMap.GetEnumerator();
            int count = 0;

            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value == name)
                    return count;

                count++;
            }

            return -1;
        }

        public string GetString(int i)
        {
            return Caltanex.ConvertEx.ToStringEx(m_ColumnValues[m_ColumnMap[i]]);
        }

        public object GetValue(int i)
        {
            return m_ColumnValues[m_ColumnMap[i]];
        }

        public int GetValues(object[] values)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsDBNull(int i)
        {
            return Caltanex.Validation.Null(m_ColumnValues[m_ColumnMap[i]]);
        }

        /// <summary>
        /// Looks up by column name directly in the current record, so an unknown name throws
        /// KeyNotFoundException.
        /// </summary>
        public object this[string name]
        {
            get
            {
                return m_ColumnValues[name];
            }
        }

        public object this[int i]
        {
            get
            {
                return m_ColumnValues[m_ColumnMap[i]];
            }
        }

        #endregion
    }
}

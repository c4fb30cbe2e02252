/*
 * Presents a DataSet produced by CSVCommand as a forward-only reader over its first table. Fill
 * stores the results and puts the cursor before the first row. Each Read moves it on by one row,
 * and the two indexers then return values from the current row by column name or by position.
 * GetSchemaTable describes every column of that table as a nullable string.
 */
using System;
using System.Data;

namespace Sage.Data.CSV
{
	/// <summary>
	/// Summary description for CSVDataReader.
	/// </summary>
	public class CSVDataReader : IDataReader
	{
		/// <summary>
		/// Null when the command result was not a DataSet, as with a COUNT or an update; members
		/// that read rows then throw or return false.
		/// </summary>
		DataSet _results;
		int _recordsAffected;
		System.Data.DataTable _schemaTable;
		CSVConnection _connection;
		/// <summary>
		/// Index into the first table's rows; -1 means before the first row.
		/// </summary>
		int _currentRow;

		public void Fill(DataSet results, int recordsAffected, CSVConnection connection)
		{
			// Each call resets the cursor and the cached schema, so one reader can be filled
			// again.
			this._connection = connection;
			this._schemaTable = null;
			this._results = results;
			this._currentRow = -1;
			this._recordsAffected = recordsAffected;
			// With null results, _rowSetSize keeps its previous value, which is -1 on a new
			// reader.
			if (this._results != null)
			{
				this._rowSetSize = this._results.Tables[0].Rows.Count;
			}
		}

		/// <summary>
		/// Row count of the first table; NextResult treats it as the end of the rows.
		/// </summary>
		int _rowSetSize = -1;

		public int RowSetSize
		{
			get
			{
				return this._rowSetSize;
			}
			set
			{
				// A value of -1 is ignored, so this setter cannot put back the initial unset
				// value.
				if (value != -1)
				{
					this._rowSetSize = value;
				}
			}
		}

		#region IDataReader Members
		/// <summary>
		/// Execute has already closed the connection before Fill, so there is nothing to release
		/// here.
		/// </summary>
		public void Close()
		{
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
			// Thrown when the command produced no DataSet.
			if (this._results == null)
			{
				throw new CSVDataReaderException("empty result set.");
			}
			else
			{
				if (this._schemaTable != null)
				{
					return this._schemaTable;
				}
				else
				{
					// Every column, RowNumber included, is reported as a nullable, non-key String
					// of size 3000 under its own name. BaseColumnName is left empty and
					// BaseTableName is the source table's name.
					DataTable loSchemaTable = new DataTable(this._results.Tables[0].TableName);
					loSchemaTable.Columns.Add(new DataColumn("ColumnName", typeof(String)));
					loSchemaTable.Columns.Add("ColumnDescription", typeof(String));
					loSchemaTable.Columns.Add("ColumnOrdinal", typeof(Int32));
					loSchemaTable.Columns.Add("ColumnSize", typeof(string));
					loSchemaTable.Columns.Add("NumericScale", typeof(string));
					loSchemaTable.Columns.Add("DataType", typeof(System.Type));
					loSchemaTable.Columns.Add("ProviderType", typeof(System.Data.DbType));
					loSchemaTable.Columns.Add("AllowDBNull", typeof(bool));
					loSchemaTable.Columns.Add("IsKeyColumn", typeof(bool));
					loSchemaTable.Columns.Add("BaseSchemaName", typeof(string));
					loSchemaTable.Columns.Add("BaseCatalogName", typeof(string));
					loSchemaTable.Columns.Add("BaseTableName", typeof(string));
					loSchemaTable.Columns.Add("BaseColumnName", typeof(string));
					loSchemaTable.Columns.Add("ListData", typeof(System.Data.DataSet));
					// Ordinals follow the table's column order, so ColumnOrdinal matches the index
					// the int indexer takes.
					for (int c = 0; c < _results.Tables[0].Columns.Count; c++)
					{
						DataRow loNewRow = loSchemaTable.NewRow();
						loNewRow["ColumnName"] = this._results.Tables[0].Columns[c].ColumnName;
						loNewRow["ColumnDescription"] = this._results.Tables[0].Columns[c].ColumnName;
						loNewRow["ColumnOrdinal"] = c;
						loNewRow["ColumnSize"] = 3000;
						loNewRow["DataType"] = typeof(String);
						loNewRow["ProviderType"] = System.Data.DbType.String;
						loNewRow["AllowDBNull"] = true;
						loNewRow["IsKeyColumn"] = false;
						loNewRow["BaseSchemaName"] = String.Empty;
						loNewRow["BaseCatalogName"] = String.Empty;
						loNewRow["BaseColumnName"] = String.Empty;
						loNewRow["BaseTableName"] = this._results.Tables[0].TableName;
						loNewRow["ListData"] = null;
						loSchemaTable.Rows.Add(loNewRow);
					}
					return loSchemaTable;
				}
			}
		}
		public bool IsClosed
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool NextResult()
		{
			if (this._results == null)
			{
				return false;
			}
			else
			{
				// Moves forward while the cursor is before the last row. With three rows the
				// cursor goes from -1 to 0, 1 and 2 over three true calls; the fourth call returns
				// false and leaves it at 2.
				bool lbRetValue = (this._currentRow < this._rowSetSize - 1);
				if (lbRetValue)
				{
					this._currentRow++;
				}

				return lbRetValue;
			}
		}

		public bool Read()
		{
			// Read and NextResult move the same cursor, so calling both moves forward two rows.
			return this.NextResult();
		}

		public int RecordsAffected
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region IDataRecord Members

		public int FieldCount
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool GetBoolean(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public byte GetByte(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public char GetChar(int i)
		{
			throw new Exception("The method or operation is not implemented.");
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
			throw new Exception("The method or operation is not implemented.");
		}

		public DateTime GetDateTime(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public decimal GetDecimal(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public double GetDouble(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public Type GetFieldType(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public float GetFloat(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public Guid GetGuid(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public short GetInt16(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int GetInt32(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public long GetInt64(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string GetName(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int GetOrdinal(string name)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string GetString(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public object GetValue(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int GetValues(object[] values)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool IsDBNull(int i)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public object this[string name]
		{
			get
			{
				if (_results == null)
				{
					throw new CSVDataReaderException("empty result set.");
				}
				else
				{
					// Read must have returned true first, because at the initial cursor of -1 the
					// row lookup throws; an unknown name throws from the DataRow indexer.
					object returnValue = _results.Tables[0].Rows[this._currentRow][name];

					return returnValue;
				}
			}
		}

		/// <summary>
		/// Implemented explicitly, so the position indexer is reached only through an IDataRecord
		/// or IDataReader reference.
		/// </summary>
		object System.Data.IDataRecord.this[int i]
		{
			get
			{
				if (this._results == null)
				{
					throw new CSVDataReaderException("empty result set.");
				}
				else
				{
					// For a SELECT * result the last three positions are RowNumber, Comments and
					// Rejection, after the data columns.
					return this._results.Tables[0].Rows[this._currentRow][i];
				}
			}
		}
		#endregion
	}
}

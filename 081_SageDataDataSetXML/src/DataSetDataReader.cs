/*
 * Serves rows from a DataSet that is already in memory through the IDataReader interface. Fill
 * hands over the DataSet, resets the row cursor and sets the row count. Read or NextResult then
 * step that cursor through the rows of the first table only. The two indexers read a column from
 * the row under the cursor, so Fill and at least one successful Read must come before any column
 * access. GetSchemaTable describes every column of every table in the DataSet.
 */
using System;
using System.Data;

namespace Sage.Data.DataSetXML
{
	/// <summary>
	/// Reads rows from a cached DataSet.
	/// </summary>
	public class DataSetDataReader : IDataReader
	{
		/// <summary>
		/// The DataSet passed to Fill; while it is null, GetSchemaTable and both indexers throw
		/// DataSetDataReaderException, and NextResult returns false.
		/// </summary>
		private DataSet _results;
		private int _recordsAffected;
		private DataTable _schemaTable;
		private DataSetConnection _connection;
		/// <summary>
		/// Index into Tables[0].Rows of the row under the cursor; -1 means the cursor sits before
		/// the first row, which is where Fill leaves it.
		/// </summary>
		private int _currentRow;
		/// <summary>
		/// Upper bound on how many rows Read will step through; it stays -1 until Fill is given a
		/// non-null DataSet.
		/// </summary>
		private int _rowSetSize = -1;

	#region IDbDataReader members

		/// <summary>
		/// Can be called again to load a new result, because it resets the cursor and clears the
		/// cached schema. A non-null DataSet must contain at least one table, since Tables[0] is
		/// read here.
		/// </summary>
		public void Fill(DataSet results, int recordsAffected, DataSetConnection connection)
		{
			_connection = connection;
			_schemaTable = null;
			_results = results;
			_currentRow = -1;
			_recordsAffected = recordsAffected;
			// With 10 rows in Tables[0], _rowSetSize becomes 10 and Read can succeed ten times.
			if(_results != null) { _rowSetSize = _results.Tables[0].Rows.Count; }
		}

		public int RowSetSize
		{
			get { return _rowSetSize; }
			// Lets a caller cap the rows Read returns: after Fill with 10 rows, setting 3 makes
			// Read return true only three times. The value -1 is ignored, so it cannot switch the
			// size back to its unfilled state.
			set
			{
				if (value != -1) { _rowSetSize = value; }
			}
		}

		/// <summary>
		/// The Close method is not required when the data is already cached.
		/// </summary>
		public void Close() {}

		public int Depth
		{
			get { return 0; }
		}

		/// <summary>
		/// Builds one schema row per column across all tables, so two tables of 3 and 2 columns
		/// give 5 rows, and ColumnOrdinal starts again at 0 for each table.
		/// </summary>
		public DataTable GetSchemaTable()
		{
			if (_results == null) { throw new DataSetDataReaderException("empty result set."); }
			if (_schemaTable != null) { return _schemaTable; }

			DataTable schemaTable = new DataTable("Schema");
			schemaTable.Columns.Add(new DataColumn("ColumnName", typeof(string)));
			schemaTable.Columns.Add("ColumnDescription", typeof(string));
			schemaTable.Columns.Add("ColumnOrdinal", typeof(int));
			schemaTable.Columns.Add("ColumnSize", typeof (string));
			schemaTable.Columns.Add("NumericScale", typeof (string));
			schemaTable.Columns.Add("DataType", typeof (Type));
			schemaTable.Columns.Add("ProviderType", typeof (DbType));
			schemaTable.Columns.Add("AllowDBNull", typeof (bool));
			schemaTable.Columns.Add("IsKeyColumn", typeof (bool));
			schemaTable.Columns.Add("BaseSchemaName", typeof (string));
			schemaTable.Columns.Add("BaseCatalogName", typeof (string));
			schemaTable.Columns.Add("BaseTableName", typeof (string));
			schemaTable.Columns.Add("BaseColumnName", typeof (string));
			schemaTable.Columns.Add("ListData", typeof (DataSet));

			DataRow row;
			foreach(DataTable table in _results.Tables)
			{
				foreach (DataColumn column in table.Columns)
				{
					row = schemaTable.NewRow();
					row["ColumnName"] = column.ColumnName;
					row["ColumnDescription"] = column.ColumnName;
					row["ColumnOrdinal"] = column.Ordinal;
					row["ColumnSize"] = column.MaxLength;
					row["DataType"] = column.DataType;
					// Only string, int and bool columns get a specific DbType here; all other
					// column types are reported as DbType.Object.
					row["ProviderType"] = GetDbTypeFromType(column.DataType);
					row["AllowDBNull"] = column.AllowDBNull;
					row["IsKeyColumn"] = false;
					row["BaseSchemaName"] = string.Empty;
					// The DataSet's own name serves as the catalog name, and the table name serves
					// as the base table.
					row["BaseCatalogName"] = _results.DataSetName;
					row["BaseTableName"] = table.TableName;
					row["BaseColumnName"] = column.ColumnName;
					row["ListData"] = null;
					schemaTable.Rows.Add(row);
				}
			}
			return schemaTable;
		}

		public bool IsClosed
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		/// <summary>
		/// Moves the cursor one row forward within the first table rather than to another result
		/// set.
		/// </summary>
		public bool NextResult()
		{
			if(_results == null) { return false; }
			// For example, with _rowSetSize 2 the cursor goes from -1 to 0, then from 0 to 1, and
			// the third call returns false without moving, as does every call after it.
			bool hasData = _currentRow < _rowSetSize - 1;
			if (hasData) { _currentRow++; }
			return hasData;
		}

		/// <summary>
		/// Behaves exactly like NextResult, so a loop over Read visits each row of Tables[0] once.
		/// </summary>
		public bool Read()
		{
			return NextResult();
		}

		public int RecordsAffected
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public void Dispose()
		{
			throw new Exception("The method or operation is not implemented.");
		}

	#endregion

	#region IDataRecord members

		public int FieldCount
		{
			get { throw new Exception("The method or operation is not implemented."); }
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

		/// <summary>
		/// Looks the column up by name in the current row of Tables[0]; this depends on a Read that
		/// returned true.
		/// </summary>
		public object this [string name]
		{
			get
			{
				if (_results == null) { throw new DataSetDataReaderException("empty result set."); }
				return _results.Tables[0].Rows[_currentRow][name];
			}
		}

		/// <summary>
		/// Accessible only through IDataRecord and reads the column at position i in the current
		/// row of Tables[0].
		/// </summary>
		object IDataRecord.this [int i]
		{
			get
			{
				if (_results == null) { throw new DataSetDataReaderException("empty result set."); }
				return _results.Tables[0].Rows[_currentRow][i];
			}
		}

	#endregion

	#region Helper functions
		/// <summary>
		/// Matches exact Type identity, so a nullable int or a long also falls through to Object.
		/// </summary>
		private System.Data.DbType GetDbTypeFromType(System.Type typType)
		{
			if (typType == typeof(string)) { return (DbType.String); }
			if (typType == typeof(int)) { return (DbType.Int32); }
			if (typType == typeof(Boolean)) { return (DbType.Boolean); }
			return DbType.Object;
		}
	#endregion
	}

	/// <summary>
	/// Summary description for DataSetDataReaderException.
	/// </summary>
	[Serializable]
	public class DataSetDataReaderException : System.Data.DataException
	{
		/// <summary>
		/// Raised by the reader when schema or column data is asked for while no DataSet has been
		/// loaded.
		/// </summary>
		public DataSetDataReaderException()	{}
		public DataSetDataReaderException(string errMsg) : base(errMsg) {}
		public DataSetDataReaderException(string errMsg, Exception inner) : base(errMsg, inner) {}
	}
}

using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using System.Collections.Generic;
using Sage.PersistentStorage.Interfaces;
using Sage.Threading.Tasks;

namespace Sage.SQL
{
	/// <summary>
	/// The Reader implements our IReader.
	/// </summary>
	public sealed class Reader
		: IReader
	{
		/// <summary>
		/// The cached column information, as written by the LoadColumnInformation method. Our own custom mapping, so call GetColumnInformation if you need name or column-specific information.
		/// </summary>
		private object columnInformationLock = new Object();
		/// <summary>
		/// Both caches are filled together by LoadColumnInformation and are empty until a caller
		/// asks for column information; reads through them go through that method first.
		/// </summary>
		private readonly SortedDictionary<int, Column> columnInformationCacheByOrdinal = new SortedDictionary<int, Column>();
		private readonly SortedDictionary<string, Column> columnInformationCacheByName = new SortedDictionary<string, Column>();
		/// <summary>
		/// Holds names in schema order, so it can carry duplicate names that the by-name dictionary
		/// would reject.
		/// </summary>
		private readonly List<string> columnNamesCache = new List<string>();

		/// <summary>
		/// The SqlDataReader of this Reader.
		/// </summary>
		/// <value>A System.Data.SqlClient.SqlDataReader object.</value>
		private SqlDataReader reader;

		/// <summary>
		/// Tests whether the specified column is a DBNull value for the current record.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>true if the value is a DBNull; otherwise false.</returns>
		public bool IsDBNull(int columnIndex)
		{
			// Throws if the reader has been disposed, since Dispose sets the wrapped reader to
			// null; the same holds for every member that forwards to it.
			return this.reader.IsDBNull(columnIndex);
		}

		/// <summary>
		/// Gets the name of the specified column, given the column index.
		/// </summary>
		/// <param name="columnIndex">The index of the column.</param>
		/// <returns>The name of the specified column.</returns>
		public string ColumnName(int columnIndex)
		{
			return this.reader.GetName(columnIndex);
		}

		/// <summary>
		/// Retrieves a list of all column names if available.
		/// </summary>
		/// <returns>Column name string list.</returns>
		public List<string> GetColumnNames()
		{
			// The list returned is the cached instance itself, so a caller that changes it changes
			// what later calls return.
			this.LoadColumnInformation();
			return this.columnNamesCache;
		}

		/// <summary>
		/// Returns whether or not the reader is closed.
		/// </summary>
		/// <value>true if the reader is closed; otherwise false if the reader is available.</value>
		public bool IsClosed
		{
			get
			{
				return this.reader.IsClosed;
			}
		}

		/// <summary>
		/// Gets the number of columns in the current recordset.
		/// </summary>
		/// <value>The number of columns in the current recordset.</value>
		public int FieldCount
		{
			get
			{
				return this.reader.FieldCount;
			}
		}

		/// <summary>
		/// Gets the number of records affected by the executed statement.
		/// </summary>
		/// <value>The number of records affected by the executed statement.</value>
		public int RecordAffected
		{
			get
			{
				return this.reader.RecordsAffected;
			}
		}

		/// <summary>
		/// Gets the name of the data type of the specified column, given the column index.
		/// </summary>
		/// <param name="columnIndex">The index of the column.</param>
		/// <returns>The name of the data type of the specified column.</returns>
		public string GetDatatypeName(int columnIndex)
		{
			return this.reader.GetDataTypeName(columnIndex);
		}

		/// <summary>
		/// Gets the data type of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column.</param>
		/// <returns>The data type of the specified column.</returns>
		public Type GetFieldType(int columnIndex)
		{
			return this.reader.GetFieldType(columnIndex);
		}

		/// <summary>
		/// Gets the column ordinal, given the name of the column.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>The index of the named column based on a zero-start index.</returns>
		/// <exception cref="System.IndexOutOfRangeException">The named column could not be found.</exception>
		public int GetOrdinal(string columnName)
		{
			return this.reader.GetOrdinal(columnName);
		}

		/// <summary>
		/// Gets a value that indicates whether this reader contains one or more rows.
		/// </summary>
		/// <value>true if the reader contains one or more rows; otherwise, false.</value>
		public bool HasRows
		{
			get
			{
				return this.reader.HasRows;
			}
		}

		/// <summary>
		/// Reads to the next available row in the result set.
		/// </summary>
		/// <returns>true if there are more rows, otherwise false.</returns>
		public bool Read()
		{
			// A null progress controller takes the plain read path.
			return this.Read(null);
		}

		/// <summary>
		/// Reads to the next available row in the result set.
		/// </summary>
		/// <returns>true if there are more rows, otherwise false.</returns>
		public bool Read(ProgressControl progressController)
		{
			// A cancel request stops the loop as if no rows remained, and the current row is not
			// advanced.
			if (ProgressControl.CancelRequested(progressController))
				return false;

			return this.reader.Read();
		}

		/// <summary>
		/// Reads to the next available result set.
		/// </summary>
		/// <returns>true if there is another result set otherwise false.</returns>
		public bool NextResult()
		{
			return this.NextResult(null);
		}

		/// <summary>
		/// Reads to the next available result set.
		/// </summary>
		/// <returns>true if there is another result set otherwise false.</returns>
		public bool NextResult(ProgressControl progressController)
		{
			// Cancellation is reported as "no further result set", so callers cannot tell it apart
			// from the real end of the results.
			if (ProgressControl.CancelRequested(progressController))
				return false;

			bool hasNextResult = this.reader.NextResult();
			lock (this.columnInformationLock)
			{
				this.columnInformationCacheByOrdinal.Clear();
				this.columnInformationCacheByName.Clear();
				this.columnNamesCache.Clear();
			}
			return hasNextResult;
		}

		/// <summary>
		/// Gets the 8-bit unsigned integer value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The 8-bit unsigned integer value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public byte GetByte(int columnIndex)
		{
			return this.reader.GetByte(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable 8-bit unsigned integer value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable 8-bit unsigned integer value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public byte? GetByte_Nullable(int columnIndex)
		{
			// Each _Nullable accessor checks DBNull first because the typed getter would throw on
			// a null column rather than return a default.
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetByte(columnIndex);
		}

		/// <summary>
		/// Reads a stream of bytes from the specified column, starting at location indicated by dataIndex, into the buffer, starting at the particular bufferIndex.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <param name="dataIndex">The index within the column from which to start the read operation.</param>
		/// <param name="buffer">The buffer into which to copy the data.</param>
		/// <param name="bufferIndex">The index within the buffer where the write operation is to start.</param>
		/// <param name="length">The number of bytes to read.</param>
		/// <returns>If buffer is null, GetBytes returns the length in bytes of the field. If buffer is not null, GetBytes returns the actual number of bytes read.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public long GetBytes(int columnIndex, long dataIndex, byte[] buffer, int bufferIndex, int length)
		{
			return this.reader.GetBytes(columnIndex, dataIndex, buffer, bufferIndex, length);
		}

		/// <summary>
		/// Reads a stream of bytes from the specified column, starting at location indicated by dataIndex, into the buffer, starting at the particular bufferIndex.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <param name="dataIndex">The index within the column from which to start the read operation.</param>
		/// <param name="buffer">The buffer into which to copy the data.</param>
		/// <param name="bufferIndex">The index within the buffer where the write operation is to start.</param>
		/// <param name="length">The number of bytes to read.</param>
		/// <returns>If buffer is null, GetBytes returns the length in bytes of the field. If buffer is not null, GetBytes returns the actual number of bytes read.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public long GetBytes_Nullable(int columnIndex, long dataIndex, byte[] buffer, int bufferIndex, int length)
		{
			// A null column reports zero bytes read, and the buffer is left untouched.
			if (this.reader.IsDBNull(columnIndex))
				return 0;

			return this.reader.GetBytes(columnIndex, dataIndex, buffer, bufferIndex, length);
		}

		/// <summary>
		/// Gets the 16-bit signed integer of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The 16-bit signed integer of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public short GetInt16(int columnIndex)
		{
			return this.reader.GetInt16(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable 16-bit signed integer of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable 16-bit signed integer of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public short? GetInt16_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetInt16(columnIndex);
		}

		/// <summary>
		/// Gets the 32-bit signed integer of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The 32-bit signed integer of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public int GetInt32(int columnIndex)
		{
			return this.reader.GetInt32(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable 32-bit signed integer of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable 32-bit signed integer of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public int? GetInt32_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetInt32(columnIndex);
		}

		/// <summary>
		/// Gets the 64-bit signed integer of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The 64-bit signed integer of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public long GetInt64(int columnIndex)
		{
			return this.reader.GetInt64(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable 64-bit signed integer of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable 64-bit signed integer of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public long? GetInt64_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetInt64(columnIndex);
		}

		/// <summary>
		/// Gets the value of the object in the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The object in the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public object GetValue(int columnIndex)
		{
			return this.reader.GetValue(columnIndex);
		}

		/// <summary>
		/// Gets the boolean value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The boolean value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public bool GetBoolean(int columnIndex)
		{
			return this.reader.GetBoolean(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable boolean value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable boolean value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public bool? GetBoolean_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetBoolean(columnIndex);
		}

		/// <summary>
		/// Gets the exactly-sized byte array of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <param name="length">The exact length of the byte array.</param>
		/// <returns>A byte[] or null if DBNull.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public byte[] GetByteArray(int columnIndex, int length)
		{
			// A null column yields null instead of an array, so callers must check before use.
			if (this.reader.IsDBNull(columnIndex))
				return null;

			// The array always has the requested length even when the column holds fewer bytes;
			// unread positions stay zero. With a length of 8 and a 5-byte value, the last 3
			// entries are 0.
			byte[] result = new byte[length];
			this.reader.GetBytes(columnIndex, 0, result, 0, length);
			return result;
		}

		/// <summary>
		/// Gets the exactly-sized char array of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <param name="length">The exact length of the char array.</param>
		/// <returns>A char[] or null if DBNull.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public char[] GetCharArray(int columnIndex, int length)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			// Same sizing rule as GetByteArray: unread positions stay '\0' when the value is
			// shorter than length.
			char[] result = new char[length];
			this.reader.GetChars(columnIndex, 0, result, 0, length);
			return result;
		}

		/// <summary>
		/// Gets the DateTime value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The DateTime value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public DateTime GetDateTime(int columnIndex)
		{
			return this.reader.GetDateTime(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable DateTime value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable DateTime value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public DateTime? GetDateTime_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetDateTime(columnIndex);
		}

		/// <summary>
		/// Gets the DateTimeOffset value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The DateTimeOffset value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public DateTimeOffset GetDateTimeOffset(int columnIndex)
		{
			return this.reader.GetDateTimeOffset(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable DateTimeOffset value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable DateTimeOffset value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public DateTimeOffset? GetDateTimeOffset_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetDateTimeOffset(columnIndex);
		}

		/// <summary>
		/// Gets the decimal value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The decimal value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public decimal GetDecimal(int columnIndex)
		{
			return this.reader.GetDecimal(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable decimal value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable decimal value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public decimal? GetDecimal_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetDecimal(columnIndex);
		}

		/// <summary>
		/// Gets the double-precision floating point number of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The double-precision floating point number of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public double GetDouble(int columnIndex)
		{
			return this.reader.GetDouble(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable double-precision floating point number of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable double-precision floating point number of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public double? GetDouble_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetDouble(columnIndex);
		}

		/// <summary>
		/// Gets the single-precision floating point number of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The single-precision floating point number of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public float GetSingle(int columnIndex)
		{
			// SqlDataReader names the single-precision getter GetFloat.
			return this.reader.GetFloat(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable single-precision floating point number of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable single-precision floating point number of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public float? GetSingle_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetFloat(columnIndex);
		}

		/// <summary>
		/// Gets the Guid value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Guid value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public Guid GetGuid(int columnIndex)
		{
			return this.reader.GetGuid(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable Guid value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable Guid value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public Guid? GetGuid_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetGuid(columnIndex);
		}

		/// <summary>
		/// Gets the TimeSpan value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The TimeSpan value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public TimeSpan GetTimespan(int columnIndex)
		{
			return this.reader.GetTimeSpan(columnIndex);
		}

		/// <summary>
		/// Gets the Nullable TimeSpan value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The Nullable TimeSpan value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public TimeSpan? GetTimespan_Nullable(int columnIndex)
		{
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetTimeSpan(columnIndex);
		}

		/// <summary>
		/// Gets the RowVersion value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The RowVersion value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public byte[] GetRowVersion(int columnIndex)
		{
			// A rowversion value is 8 bytes, so the fixed length matches the Record default of an
			// 8-byte array; a null column returns null.
			return this.GetByteArray(columnIndex, 8);
		}

		/// <summary>
		/// Gets the string value of the specified column.
		/// </summary>
		/// <param name="columnIndex">The index of the column, starting at 0.</param>
		/// <returns>The string value of the specified column.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public string GetString(int columnIndex)
		{
			// Unlike the other non-nullable getters, this one maps DBNull to null instead of
			// throwing.
			if (this.reader.IsDBNull(columnIndex))
				return null;

			return this.reader.GetString(columnIndex);
		}

		/// <summary>
		/// Retrieves data as a TextReader.
		/// </summary>
		/// <param name="columnIndex">The zero-based column ordinal.</param>
		/// <returns>The text reader.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public TextReader GetTextReader(int columnIndex)
		{
			return this.reader.GetTextReader(columnIndex);
		}

		/// <summary>
		/// Gets a stream to retrieve binary data.
		/// </summary>
		/// <param name="columnIndex">The zero-based column ordinal.</param>
		/// <returns>An object which will allow you to read in binary data as a System.IO.Stream instance.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public Stream GetStream(int columnIndex)
		{
			return this.reader.GetStream(columnIndex);
		}

		/// <summary>
		/// Retrieves data as a XmlReader.
		/// </summary>
		/// <param name="columnIndex">The zero-based column ordinal.</param>
		/// <returns>The first record as an XML data stream.</returns>
		/// <exception cref="System.InvalidCastException">The specified cast is not valid.</exception>
		public XmlReader GetXmlReader(int columnIndex)
		{
			return this.reader.GetXmlReader(columnIndex);
		}

		/// <summary>
		/// The Dispose method to satisfy the System.IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			// Repeated calls are harmless because the reference is cleared after the first
			// disposal.
			if (this.reader != null)
			{
				this.reader.Dispose();
				this.reader = null;
			}
		}

		#region IReader Members

		/// <summary>
		/// The actual Command this reader is based from, as an ICommand.
		/// </summary>
		public ICommand ICommand
		{
			get { return this.Command; }
		}

		/// <summary>
		/// The actual Command this reader is based from.
		/// </summary>
		public Command Command { get; set; }

		#endregion IReader Members

		/// <summary>
		/// Constructs a new SQLReader from the specified Command and SqlDataReader.
		/// The command should already have been executed or performed with a stored procedure call.
		/// </summary>
		/// <param name="command">The command to base this reader on.</param>
		/// <param name="reader">A System.Data.SqlClient.SqlDataReader object.</param>
		internal Reader(Command command, SqlDataReader reader)
		{
			this.Command = command;
			this.reader = reader;
		}

		/// <summary>
		/// The C-Sharp System.Data.SqlClient.SqlDataReaderof this Sage.SQL.Reader.
		/// </summary>
		/// <value>A System.Data.SqlClient.SqlDataReader object.</value>
		public SqlDataReader SqlDataReader
		{
			get { return this.reader; }
		}


		/// <summary>
		/// Gets the column information of the column at the specified ordinal.
		/// </summary>
		/// <param name="ordinal">The index of the column, starting at 0.</param>
		/// <returns>The Column information object of the specified column.</returns>
		/// <exception cref="System.Collections.Generic.KeyNotFoundException">The specified ordinal does not exist in the object.</exception>
		public Column GetColumnInformation(int ordinal)
		{
			this.LoadColumnInformation();
			// Throws KeyNotFoundException for an ordinal outside the current result set.
			return this.columnInformationCacheByOrdinal[ordinal];
		}

		/// <summary>
		/// Gets the column information of the column with the specified name.
		/// </summary>
		/// <param name="name">The name of the column to locate value for.</param>
		/// <returns>The Column information object of the specified column.</returns>
		/// <exception cref="System.Collections.Generic.KeyNotFoundException">The specified name does not exist in the object.</exception>
		public Column GetColumnInformation(string name)
		{
			this.LoadColumnInformation();
			// The name lookup uses the default ordinal string comparer, so it is case-sensitive.
			return this.columnInformationCacheByName[name];
		}

		/// <summary>
		/// Retrieves and caches column information from the schema table.
		/// </summary>
		private void LoadColumnInformation()
		{
			// The lock keeps two threads from filling the caches at once, which would add the same
			// keys twice and throw.
			lock (this.columnInformationLock)
			{
				// The caches are filled once per result set; NextResult empties them so they are
				// refilled for the new result set.
				if (this.columnInformationCacheByOrdinal.Count == 0 || this.columnInformationCacheByName.Count == 0)
				{
					// GetSchemaTable can return null when there is no result set, in which case
					// the loop below throws.
					using (DataTable schema = this.SqlDataReader.GetSchemaTable())
					{
						foreach (DataRow row in schema.Rows)
						{
							Column column = new Column();
							// These casts assume every schema field is present and non-null;
							// NumericPrecision and NumericScale are boxed as short, so they are
							// unboxed to short before widening to int.
							column.Nullable = (bool)row["AllowDBNull"];
							column.Name = (string)row["ColumnName"];
							column.Ordinal = (int)row["ColumnOrdinal"];
							column.MaxLength = (int)row["ColumnSize"];
							// Datatype is built from the server's type name through an explicit
							// string conversion.
							column.Datatype = (Datatype)(string)row["DataTypeName"];
							column.Precision = (short)row["NumericPrecision"];
							column.Scale = (short)row["NumericScale"];

							// Add throws on a duplicate key, so a result set with two columns of
							// the same name fails here.
							this.columnInformationCacheByOrdinal.Add(column.Ordinal, column);
							this.columnInformationCacheByName.Add(column.Name, column);
							this.columnNamesCache.Add(column.Name);
						}
					}
				}
			}
		}


		/// <summary>
		/// Gets the System.Data.DataTable that describes the columns in the IReader.
		/// </summary>
		/// <returns>A structures column schema information.</returns>
		private DataTable GetSchemaTable()
		{
			return this.reader.GetSchemaTable();
		}
	}
}

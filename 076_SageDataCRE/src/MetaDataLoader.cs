/*
 * Answers metadata requests in several steps: it picks a current connection, opens a provider
 * connection through DataAccessor, runs a schema-only query on the table and turns each schema row
 * into a field. Results are kept in a static cache keyed by connection string and upper-cased
 * table name, so every instance shares them and later requests for the same table and connection
 * reuse the first result. With the default heuristic, the accounting connection is tried first and
 * the system connection is asked only when that gives no fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Sage.Data.AOF;
using Sage.Data.MetaData;

namespace Sage.Data.CRE
{
	/// <summary>
	/// Loads the metadata of a table (its file and the definition of each field) from the schema
	/// that the data provider of the current accounting or system connection reports for it.
	/// Tables are loaded once per connection and kept for the process.
	/// </summary>
	public class MetaDataLoader : IMetaDataLoader
	{
		/// <summary>
		/// Which connection's metadata to read.
		/// </summary>
		public enum ConnectionType
		{
			Accounting,
			/// <summary>
			/// Every value except System and UseHeuristics selects the accounting connection, so
			/// this value and the estimating values read the same table as Accounting.
			/// </summary>
			AccountingData,
			EstimatingDatabase,
			EstimatingData,
			System,
			UseHeuristics
		}

		/// <summary>
		/// Entries are never removed here, so a table's metadata, including an empty result for a
		/// missing table, lasts for the whole process.
		/// </summary>
		private static readonly Hashtable _tables = Hashtable.Synchronized(new Hashtable());

		public IMetaDataTable GetMetaData(string tableName)
		{
			return GetMetaData(tableName, ConnectionType.UseHeuristics);
		}

		/// <summary>
		/// Heuristics read the accounting connection's table and fall back to the system one when
		/// the accounting connection has no such table.
		/// </summary>
		public IMetaDataTable GetMetaData(string tableName, ConnectionType connectionType)
		{
			if (connectionType == ConnectionType.UseHeuristics)
			{
				// The cast holds because every non-heuristic call returns a MetaDataTable. A
				// FieldCount of 0 covers three cases: no accounting connection, a table the
				// provider rejected, and an empty schema. Any of these sends the request to the
				// system connection, whose result is returned even when it is also empty.
				MetaDataTable table = (MetaDataTable)GetMetaData(tableName, ConnectionType.Accounting);
				return table.FieldCount > 0 ? table : GetMetaData(tableName, ConnectionType.System);
			}
			IConnectionInfo info = connectionType == ConnectionType.System ? CurrentConnectionInfo.GetSystemInfo() : CurrentConnectionInfo.GetAccountingInfo();
			// With no connection, an empty table named after the request is returned and not
			// cached, so a later call made after a connection is set still loads.
			if (info == null)
				return new MetaDataTable(tableName, null);

			// Example: a connection string cs and the name apjob give the key "cs|APJOB", which a
			// request for "ApJob" also finds; another data folder's connection string gives a
			// separate entry.
			string key = info.ConnectionString + "|" + tableName.ToUpperInvariant();
			MetaDataTable loaded = _tables[key] as MetaDataTable;
			if (loaded == null)
			{
				loaded = Load(info, tableName);
				_tables[key] = loaded;
			}
			return loaded;
		}

		private static MetaDataTable Load(IConnectionInfo info, string tableName)
		{
			// The provider hands out a connection, and the finally block gives it back through
			// ReleaseConnection even when the query or the schema reading throws.
			IDataAccessProvider provider = new DataAccessor(info).Provider;
			IDbConnection conn = provider.GetConnection();
			try
			{
				using (IDbCommand command = conn.CreateCommand())
				{
					command.CommandText = "SELECT * FROM " + tableName;
					DataTable schema;
					try
					{
						// SchemaOnly asks only for column information without reading any rows,
						// and KeyInfo adds key columns to the schema table.
						using (IDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
							schema = reader.GetSchemaTable();
					}
					catch (DbException)
					{
						// No such table on this connection.
						schema = null;
					}
					// A DbException leaves the schema null, which gives an empty table; other
					// exceptions propagate and nothing is cached.
					return new MetaDataTable(tableName, schema);
				}
			}
			finally
			{
				provider.ReleaseConnection(conn);
			}
		}

		/// <summary>
		/// A table's fields by name (any case); FileName is the base table the schema names, else
		/// the table name.
		/// </summary>
		private sealed class MetaDataTable : IMetaDataTable
		{
			private readonly Hashtable _fields = new Hashtable(StringComparer.OrdinalIgnoreCase);
			private readonly string _fileName;

			public MetaDataTable(string tableName, DataTable schema)
			{
				// The file name starts as the requested table name, and each field that names a
				// base table replaces it, so the last such field decides. With no fields, or no
				// base names, the requested name stays.
				_fileName = tableName;
				if (schema == null)
					return;
				foreach (DataRow row in schema.Rows)
				{
					SchemaField field = new SchemaField(row);
					// Fields are keyed by ColumnName without regard to case, and a later row with
					// the same name replaces the earlier one.
					_fields[field.ColumnName] = field;
					if (!string.IsNullOrEmpty(field.BaseTableName))
						_fileName = field.BaseTableName;
				}
			}

			public int FieldCount { get { return _fields.Count; } }

			public string FileName { get { return _fileName; } }

			/// <summary>
			/// An unknown name gives null rather than throwing.
			/// </summary>
			public IDataField this[string fieldName] { get { return _fields[fieldName] as IDataField; } }
		}

		/// <summary>
		/// A field as one row of the provider's schema table: each property reads the column of its
		/// name; a column the provider doesn't report gives the type's empty value.
		/// </summary>
		private sealed class SchemaField : IDataField
		{
			private readonly DataRow _row;

			public SchemaField(DataRow row)
			{
				_row = row;
			}

			private T Get<T>(string column, T empty)
			{
				// The default covers a DBNull value as well as an absent column.
				if (!_row.Table.Columns.Contains(column) || _row[column] == DBNull.Value)
					return empty;
				object value = _row[column];
				// Conversion runs in this order: an exact type match is returned as is, a Guid is
				// parsed from the value's text, and anything else goes through Convert.ChangeType
				// with the invariant culture. Example: a ColumnSize stored as the long 40 becomes
				// the int 40.
				if (value is T)
					return (T)value;
				if (typeof(T) == typeof(Guid))
					return (T)(object)new Guid(value.ToString());
				return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
			}

		/// <summary>
		/// T is inferred from the default argument, here bool; the string and DataSet fields name T
		/// explicitly because a null default gives no type to infer.
		/// </summary>
		public bool AllowDBNull { get { return Get("AllowDBNull", false); } }
		public bool AlphaCapitals { get { return Get("AlphaCapitals", false); } }
		public bool AlphaChoice { get { return Get("AlphaChoice", false); } }
		public bool AlphaOperatorStamp { get { return Get("AlphaOperatorStamp", false); } }
		public bool AlphaRightJustify { get { return Get("AlphaRightJustify", false); } }
		public bool AlphaSwitchName { get { return Get("AlphaSwitchName", false); } }
		public int AlphaTextType { get { return Get("AlphaTextType", 0); } }
		public bool AuditRequired { get { return Get("AuditRequired", false); } }
		public string BaseCatalogName { get { return Get<string>("BaseCatalogName", null); } }
		public string BaseColumnName { get { return Get<string>("BaseColumnName", null); } }
		public string BaseSchemaName { get { return Get<string>("BaseSchemaName", null); } }
		public string BaseTableName { get { return Get<string>("BaseTableName", null); } }
		public int Bytes { get { return Get("Bytes", 0); } }
		public int ClassNum { get { return Get("ClassNum", 0); } }
		public int ClassType { get { return Get("ClassType", 0); } }
		public string ColumnDescription { get { return Get<string>("ColumnDescription", null); } }
		public string ColumnName { get { return Get<string>("ColumnName", null); } }
		public int ColumnOrdinal { get { return Get("ColumnOrdinal", 0); } }
		public int ColumnSize { get { return Get("ColumnSize", 0); } }
		public int CorrespondenceCode { get { return Get("CorrespondenceCode", 0); } }
		public int CountryCode { get { return Get("CountryCode", 0); } }
		public bool CustomField { get { return Get("CustomField", false); } }
		/// <summary>
		/// With no DataType column, the field reports object.
		/// </summary>
		public Type DataType { get { return Get<Type>("DataType", typeof(object)); } }
		public bool DateMonthYear { get { return Get("DateMonthYear", false); } }
		public bool DateStamp { get { return Get("DateStamp", false); } }
		public int DefaultWidth { get { return Get("DefaultWidth", 0); } }
		public int DescriptionBreak { get { return Get("DescriptionBreak", 0); } }
		public bool Encrypted { get { return Get("Encrypted", false); } }
		/// <summary>
		/// This reaches the Guid branch of Get when the provider reports the id as text.
		/// </summary>
		public Guid EntityId { get { return Get("EntityId", Guid.Empty); } }
		public bool ExtendedEditionOnly { get { return Get("ExtendedEditionOnly", false); } }
		public string FieldDescription { get { return Get<string>("FieldDescription", null); } }
		public int FieldId { get { return Get("FieldId", 0); } }
		public int FieldLength { get { return Get("FieldLength", 0); } }
		public string FieldName { get { return Get<string>("FieldName", null); } }
		public string FieldType { get { return Get<string>("FieldType", null); } }
		public int FileId { get { return Get("FileId", 0); } }
		public bool Formatted { get { return Get("Formatted", false); } }
		public int InitialValue { get { return Get("InitialValue", 0); } }
		public bool IsKeyColumn { get { return Get("IsKeyColumn", false); } }
		public DataSet ListData { get { return Get<DataSet>("ListData", null); } }
		public int MinHeadWidth { get { return Get("MinHeadWidth", 0); } }
		public bool Miscellaneous { get { return Get("Miscellaneous", false); } }
		public bool NoDelete { get { return Get("NoDelete", false); } }
		public bool NoReport { get { return Get("NoReport", false); } }
		public int NumItems { get { return Get("NumItems", 0); } }
		public bool NumericCommas { get { return Get("NumericCommas", false); } }
		public int NumericDecimalPlaces { get { return Get("NumericDecimalPlaces", 0); } }
		public bool NumericNonZero { get { return Get("NumericNonZero", false); } }
		public bool NumericPercent { get { return Get("NumericPercent", false); } }
		public bool NumericPrintZero { get { return Get("NumericPrintZero", false); } }
		public int NumericScale { get { return Get("NumericScale", 0); } }
		public bool NumericSigned { get { return Get("NumericSigned", false); } }
		public int NumericSuppressPlaces { get { return Get("NumericSuppressPlaces", 0); } }
		public bool NumericTotal { get { return Get("NumericTotal", false); } }
		public int OdbcOptions { get { return Get("OdbcOptions", 0); } }
		public bool PluralDescription { get { return Get("PluralDescription", false); } }
		public bool PrimaryKeyField { get { return Get("PrimaryKeyField", false); } }
		public DbType ProviderType { get { return Get("ProviderType", DbType.Object); } }
		public bool Required { get { return Get("Required", false); } }
		public int SectionNumber { get { return Get("SectionNumber", 0); } }
		public int SortFlag { get { return Get("SortFlag", 0); } }
		public bool TimeElapsed { get { return Get("TimeElapsed", false); } }
		public bool TimeStamp { get { return Get("TimeStamp", false); } }
		public bool Verify { get { return Get("Verify", false); } }
		}
	}
}

/*
 * Presents the columns of a DataTable as a field schema whose field numbers are the zero-based
 * column ordinals, so an ordinal and its field number are the same value.
 */
using System;
using System.Data;

namespace Sage.Data.CRE.Transactional
{
	internal sealed class DataTableFieldSchema : IDataFieldSchema
	{
		private DataTable _table;

		public DataTableFieldSchema(DataTable table)
		{
			_table = table;
		}

		public int FieldCount
		{
			get { return _table.Columns.Count; }
		}

		public int GetFieldNumByOrdinal(int ord)
		{
			return _table.Columns[ord].Ordinal;
		}

		public string GetFieldTypeName(int num)
		{
			return _table.Columns[num].DataType.Name;
		}

		public bool IsValidFieldName(string name)
		{
			// The column collection indexer returns null for an unknown name rather than throwing.
			DataColumn c = this._table.Columns[name];
			if (c == null)
				return false;

			return true;
		}

		public int GetFieldNum(string name)
		{
			DataColumn c = this._table.Columns[name];
			if (c != null)
			{
				return c.Ordinal;
			}

			string msg = string.Format(
				"Field name {0} is not in this schema.", name);
			throw new IndexOutOfRangeException(msg);
		}


		public string GetFieldName(int num)
		{
			// A number out of range throws from the column collection.
			return _table.Columns[num].ColumnName;
		}

		public string GetFieldDescription(int num)
		{
			return _table.Columns[num].ColumnName;
		}


		public Type GetFieldType(int num)
		{
			return _table.Columns[num].DataType;
		}
	}
}

// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers (SystemStoredProcedures and the code xSQLCodeGenerator emits).
using System;
using System.Collections.Generic;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The aliases of a compiled stored procedure: each select column (under its alias) with the column it reads
	/// ("Table.Column", alias tables already translated), and each table as written with its actual table.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class StoredProcedureAliasInformationAttribute : Attribute
	{
		private readonly Dictionary<string, string> _columns = new Dictionary<string, string>();
		private readonly Dictionary<string, string> _tables = new Dictionary<string, string>();

		public StoredProcedureAliasInformationAttribute(string[] columns, string[] columnTables, string[] tables, string[] tableTables)
		{
			for (int i = 0; i < columns.Length; i++)
				_columns[columns[i]] = columnTables[i];
			for (int i = 0; i < tables.Length; i++)
				_tables[tables[i]] = tableTables[i];
		}

		/// <summary>Alias column name to the actual column it reads ("Table.Column" or "Column").</summary>
		public Dictionary<string, string> AliasToActualColumnNames
		{
			get { return _columns; }
		}

		/// <summary>The actual table of a table as written in the query (the table itself when it is no alias).</summary>
		public string GetActualTableName(string table)
		{
			string actual;
			return _tables.TryGetValue(table, out actual) ? actual : table;
		}

		/// <summary>The table part of the actual column an alias column reads; empty when it names no table.</summary>
		public string GetTrueActualTableName(string aliasColumn)
		{
			string actual = Actual(aliasColumn);
			int dot = actual.IndexOf('.');
			return dot < 0 ? string.Empty : actual.Substring(0, dot);
		}

		/// <summary>The column part of the actual column an alias column reads.</summary>
		public string GetOnlyActualColumnName(string aliasColumn)
		{
			string actual = Actual(aliasColumn);
			return actual.Substring(actual.IndexOf('.') + 1);
		}

		private string Actual(string aliasColumn)
		{
			string actual;
			return _columns.TryGetValue(aliasColumn, out actual) ? actual : aliasColumn;
		}
	}
}

// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers (SystemStoredProcedures and the code xSQLCodeGenerator emits).
using System;

namespace Sage.Data.CRE
{
	/// <summary>The base table of a compiled stored procedure.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class StoredProcedureTableNameAttribute : Attribute
	{
		public StoredProcedureTableNameAttribute(string tableName)
		{
			StoredProcedureTableName = tableName;
		}

		public string StoredProcedureTableName { get; }
	}
}

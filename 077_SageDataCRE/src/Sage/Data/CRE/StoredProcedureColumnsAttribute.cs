// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers (SystemStoredProcedures and the code xSQLCodeGenerator emits).
using System;

namespace Sage.Data.CRE
{
	/// <summary>The select columns of a compiled stored procedure, as one comma-separated text.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class StoredProcedureColumnsAttribute : Attribute
	{
		public StoredProcedureColumnsAttribute(params string[] columns)
		{
			Columns = string.Join(",", columns);
		}

		public string Columns { get; }
	}
}

// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers (SystemStoredProcedures and the code xSQLCodeGenerator emits).
using System;

namespace Sage.Data.CRE
{
	/// <summary>One piece of the query a stored procedure was compiled from (long text comes in several pieces, in order).</summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class StoredProcedureOriginalQueryAttribute : Attribute
	{
		public StoredProcedureOriginalQueryAttribute(string originalQuery)
		{
			OriginalQuery = originalQuery;
		}

		public string OriginalQuery { get; }
	}
}

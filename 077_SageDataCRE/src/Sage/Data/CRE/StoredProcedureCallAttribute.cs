// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers (SystemStoredProcedures and the code xSQLCodeGenerator emits).
using System;

namespace Sage.Data.CRE
{
	/// <summary>The call template of a compiled stored procedure ("call tspath://shared/file;Namespace.Class;Name [!type:field:mode:name], ...").</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class StoredProcedureCallAttribute : Attribute
	{
		public StoredProcedureCallAttribute(string callingConvention)
		{
			CallingConvention = callingConvention;
		}

		public string CallingConvention { get; }
	}
}

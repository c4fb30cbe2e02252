// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE
{
	/// <summary>What a stored procedure knows of a table field.</summary>
	public interface ITSFieldInfo
	{
		Type DataType { get; set; }

		string Name { get; set; }

		string Description { get; set; }

		int FieldNumber { get; set; }

		string Xml { get; set; }
	}
}

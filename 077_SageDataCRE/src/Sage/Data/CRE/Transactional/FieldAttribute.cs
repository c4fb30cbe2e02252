// Written from its callers (079's DataBuffer reads it, the dictionary definitions and system-table cursors' row types carry it); no source of it was in the first commit.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>Marks a public field of a system-table row type as a column: its name and number, and whether it is key, internal or ignored.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class FieldAttribute : Attribute
	{
		public FieldAttribute(string name, int number)
		{
			Name = name;
			Number = number;
		}

		public string Name { get; }

		public int Number { get; }

		/// <summary>The field is part of the primary key.</summary>
		public bool Key { get; set; }

		/// <summary>The field is reachable by name and number but is no column of the row.</summary>
		public bool Internal { get; set; }

		/// <summary>The field is no column at all.</summary>
		public bool Ignore { get; set; }
	}
}

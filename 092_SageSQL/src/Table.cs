using System;
using System.Linq;

namespace Sage.SQL
{
	/// <summary>
	/// A sub table whose rows a record's select also reads (for example "Common.Attachment.MetaData").
	/// </summary>
	public class Table
	{
		public Table(string name)
		{
			if (string.IsNullOrEmpty(name)) throw new ArgumentNullException(nameof(name));
			this.Name = name;
		}

		public string Name { get; }

		/// <summary>
		/// True when one of the given tables has the given name (case-insensitive).
		/// </summary>
		public static bool Contains(string name, params Table[] tables)
		{
			return tables != null && tables.Any(t => t != null && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Tells the stored procedure which sub tables to return: "@_SubTables" holds their names,
		/// comma-separated. Nothing is bound when no sub table is asked for.
		/// </summary>
		public static void BindTables(Command command, params Table[] tables)
		{
			if (tables == null || tables.Length == 0)
			{
				return;
			}
			command.SetParameter("_SubTables", string.Join(",", tables.Where(t => t != null).Select(t => t.Name)));
		}

		public override string ToString()
		{
			return this.Name;
		}
	}
}

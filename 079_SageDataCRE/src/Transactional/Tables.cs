// Written from its callers (FldTablesCursorFactory; the columns are those DataSchemaBuilder and SystemStoredProcedures read); no source of it was in the first commit, nor any file holding the rows (FldFile is an empty placeholder), so the tables start empty.
using System;
using System.Data;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>Builds the system field, section and custom list tables of the system connection.</summary>
	internal static class Tables
	{
		/// <summary>The fields table; key fields (FLD_TS_FIELDS) also carry their length.</summary>
		public static DataTable SystemFieldsTable(string name, bool keyFields)
		{
			DataTable table = new DataTable(name);
			DataColumn code = table.Columns.Add("FIELD_CODE", typeof(Int32));
			table.Columns.Add("DESCRIPTION", typeof(string));
			if (keyFields)
				table.Columns.Add("LENGTH", typeof(Int32));
			table.PrimaryKey = new DataColumn[] { code };
			return table;
		}

		/// <summary>The sections of the fields: field code, section and the section's description.</summary>
		public static DataTable SystemSectionsTable(string name)
		{
			DataTable table = new DataTable(name);
			DataColumn code = table.Columns.Add("FLDCODE", typeof(Int32));
			DataColumn section = table.Columns.Add("SECTION", typeof(Int32));
			table.Columns.Add("CNDESC", typeof(string));
			table.PrimaryKey = new DataColumn[] { code, section };
			return table;
		}

		/// <summary>The items of the fields' custom lists, one flagged as the default.</summary>
		public static DataTable SystemCustomListsTable(string name)
		{
			DataTable table = new DataTable(name);
			DataColumn code = table.Columns.Add("FIELD_CODE", typeof(Int32));
			DataColumn id = table.Columns.Add("ID", typeof(Int32));
			table.Columns.Add("DESCRIPTION", typeof(string));
			table.Columns.Add("LIST_DEFAULT", typeof(Boolean));
			table.PrimaryKey = new DataColumn[] { code, id };
			return table;
		}
	}
}

// Written from its caller (DictionaryCursorFactory's item alpha table); no source of it was in the first commit.
using System.Data;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// The list items of every field that has them, read once through a field definition cursor (each of its
	/// rows carries the file manager whose dictionary holds the items): one row per item, keyed by file, field and item.
	/// </summary>
	internal class ItemAlphaCursor : DataTableCursor
	{
		public ItemAlphaCursor(IDataConnection con, IDataCursor fieldDefs)
			: base(con, ReadItems(fieldDefs))
		{
		}

		private static DataTable ReadItems(IDataCursor fieldDefs)
		{
			DataTable table = new DataTable("ITEM_ALPHAS");
			DataColumn file = table.Columns.Add("FILE_ID", typeof(int));
			DataColumn field = table.Columns.Add("FIELD_ID", typeof(int));
			DataColumn item = table.Columns.Add("ITEM_ID", typeof(int));
			table.Columns.Add("VALUE", typeof(string));
			table.Columns.Add("DESCRIPTION", typeof(string));
			table.PrimaryKey = new DataColumn[] { file, field, item };
			try
			{
				for (bool found = fieldDefs.FetchFirst(); found; found = fieldDefs.FetchNext())
				{
					FieldDef fd = (FieldDef)((DataBuffer)fieldDefs.RecordBuffer).InternalBufferObject;
					for (int i = 1; i <= fd.NumItems; i++)
					{
						ItemAlpha ia = fd.FileManager.Dictionary.GetItemAlpha(fd.FieldID, i);
						table.Rows.Add(fd.FileID, fd.FieldID, i, ia.Value, ia.Description);
					}
				}
			}
			finally
			{
				fieldDefs.Close();
			}
			return table;
		}
	}
}

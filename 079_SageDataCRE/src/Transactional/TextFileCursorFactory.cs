// Written from its caller (SystemConnectionImpl registers the TS.NAM, TS.DST and TS.APL text files with it); no source of it was in the first commit.
using System.Collections.Generic;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>Serves each added text file as a table: the file is read on the first cursor and the cursor runs over its DataTable.</summary>
	internal class TextFileCursorFactory : ICursorFactory
	{
		private const string TableType = "TEXT_FILE";

		private readonly IDataConnection _conn;
		private readonly Dictionary<string, ITextFile> _files = new Dictionary<string, ITextFile>();
		private readonly HashSet<string> _loaded = new HashSet<string>();

		public TextFileCursorFactory(IDataConnection conn)
		{
			_conn = conn;
		}

		public void Add(ITextFile file)
		{
			_files.Add(file.TableName, file);
		}

		public TableSchemaInfo[] GetTables()
		{
			List<TableSchemaInfo> tables = new List<TableSchemaInfo>();
			foreach (ITextFile file in _files.Values)
				tables.Add(new TableSchemaInfo(file.TableName, TableType));
			return tables.ToArray();
		}

		public IDataCursor CursorFactory(string tableName, string tableType, CursorMode mode, bool open_incompatible)
		{
			ITextFile file;
			if (tableType != TableType || !_files.TryGetValue(tableName, out file))
				return null;
			if (_loaded.Add(tableName))
				file.Load();
			return new DataTableCursor(_conn, file.Table);
		}

		public void Close()
		{
			_loaded.Clear();
		}
	}
}

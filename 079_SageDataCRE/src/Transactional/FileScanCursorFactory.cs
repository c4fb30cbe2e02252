/*
 * Maps table names, compared case-insensitively, to FileScanner instances and opens a
 * FileScanCursor over the matching scanner. Every table reports the type FILE_SCANNER.
 * CursorFactory returns null for any other type or for an unknown name. Each new cursor runs its
 * scanner's Scan.
 */
using System.Collections;


namespace Sage.Data.CRE.Transactional
{
	internal class FileScanCursorFactory : ICursorFactory
	{
		public FileScanCursorFactory(IDataConnection con)
		{
			_con      = con;
			_scanners = new Hashtable(System.Collections.CaseInsensitiveHashCodeProvider.Default, 
                                      System.Collections.CaseInsensitiveComparer.Default);
		}

		public void Add(string tableName, FileScanner scanner)
		{
			// Hashtable.Add throws on a duplicate key, and because the comparison ignores case,
			// "Files" and "FILES" count as the same name.
			_scanners.Add(tableName, scanner);
		}


		#region ICursorFactory Members
        public TableSchemaInfo[] GetTables()
		{
            TableSchemaInfo[] ret = new TableSchemaInfo[_scanners.Count];
			int count = 0;
			foreach(string tableName in _scanners.Keys)
			{
				ret[count].TableName = tableName;
				ret[count].TableType = TableType;
				count++;
			}
			return ret;
		}

		public IDataCursor CursorFactory(string tableName, string tableType,
                                                 CursorMode mode, bool open_incompatible)
		{
			// only table type defined is FILE_SCANNER
			if (tableType != TableType)
				return null;

			// first grab the scanner
			FileScanner scanner = _scanners[tableName] as FileScanner;
			if (scanner == null)
				return null;

			// open the cursor.
			return new FileScanCursor(_con, scanner);
		}
		#endregion

		private const string TableType = "FILE_SCANNER";
		IDataConnection _con;
		Hashtable _scanners;

		#region ICursorFactory Members
		public void Close()
		{
			// After Close both references are null, so GetTables or CursorFactory would throw a
			// NullReferenceException.
			_scanners = null;
			_con = null;
		}
		#endregion
	}
}

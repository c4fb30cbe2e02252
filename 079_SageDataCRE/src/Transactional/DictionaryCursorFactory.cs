using System;
using System.Collections;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// An implemenation of ICursorFactory that supports the 'dictionary'
	/// cursors where a large table cursor is broken down into multiple 
	/// cursors that relate to the same table.  For example, the field
	/// definition table can open as one table but there is actually one
	/// field definition cursor per Omnis file.
	/// </summary>
	internal class DictionaryCursorFactory : ICursorFactory
	{
		/// <summary>
		/// One registered dictionary family: the lookup key, the uppercase table name prefix, the
		/// file scan cursor to open, and the file manager type to build over it.
		/// </summary>
		private class DctType
		{
			public string Key;
			public string Name;
			public string CursorName;
			public Type	  ManagerType;

			public DctType(string key, string name, string cursorName, Type type)
			{
				Key = key;
				Name = name;
				CursorName = cursorName;
				ManagerType = type;
			}
		}

		private IDataConnection	_con;
		private IVirtualDataFolder _folder;
		private Hashtable	    _dctTypes;

		const string TableName_FileDefs = "_DCT_FILE_DEFS";
		const string TableName_RecordDefs = "_DCT_RECORD_DEFS";
		const string TableName_HeadDefs = "_DCT_HEAD_DEFS";
		const string TableName_AltKeyDefs = "_DCT_ALT_KEY_DEFS";
		const string TableName_FieldDefs = "_DCT_FIELD_DEFS";
		const string TableName_ItemAlphas = "_DCT_ITEM_ALPHAS";
		const string TableName_SecureDefs = "_DCT_SECURE_DEFS";
		const string TableName_AuthDefs = "_DCT_AUTH_DEFS";

		// The number of table defs per dictionary type currently defined
		const int  NumTablesPerType = 8;

		public DictionaryCursorFactory(IDataConnection con)
			: this(con, null)
		{
		}

		public DictionaryCursorFactory(IDataConnection con, IVirtualDataFolder folder)
		{
			_con = con;
			_folder = folder;
			// Table type keys match regardless of case.
			_dctTypes = new Hashtable(CaseInsensitiveHashCodeProvider.Default,
									  CaseInsensitiveComparer.Default);
		}

		/// <summary>
		/// The key is the type name plus "_DCT_FILES"; "ABC" gives "ABC_DCT_FILES". Registering the
		/// same name twice throws, because Hashtable.Add rejects duplicate keys.
		/// </summary>
		public void Add(string dctTypeName, string fileScanCursorName, Type type)
		{
			string dk = string.Format("{0}_DCT_FILES", dctTypeName);
			_dctTypes.Add(dk, new DctType(dk, dctTypeName.ToUpper(), 
											  fileScanCursorName, type));
		}

		/// <summary>
		/// ManagerType must have a public constructor taking (IVirtualDataFolder, IDataCursor) in
		/// that order. Each dictionary cursor gets its own file scan cursor and manager.
		/// </summary>
		private IFileManager CreateFileManager(DctType dctType, 
											   CursorMode mode, bool open_incompatible)
		{
			IDataCursor cursor = _con.CreateCursor(dctType.CursorName, 
												   mode, open_incompatible);
			IFileManager mgr = (IFileManager)Activator.CreateInstance(
												dctType.ManagerType, 
												new object[] {_folder, cursor});
			return mgr;
		}

		#region - ICursorFactory members -

		/// <summary>
		/// Lists eight tables per registered type, for example "ABC" + "_DCT_FIELD_DEFS", each
		/// tagged with the type key that CursorFactory later looks up.
		/// </summary>
		public TableSchemaInfo[] GetTables()
		{
			TableSchemaInfo[] ti = new TableSchemaInfo[_dctTypes.Count * NumTablesPerType];

			int count = 0;
			foreach (DctType dctType in _dctTypes.Values)
			{
				ti[count].TableName = dctType.Name + TableName_FileDefs;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_RecordDefs;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_HeadDefs;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_AltKeyDefs;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_FieldDefs;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_ItemAlphas;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_SecureDefs;
				ti[count].TableType = dctType.Key;
				count++;
				ti[count].TableName = dctType.Name + TableName_AuthDefs;
				ti[count].TableType = dctType.Key;
				count++;
			}

			return ti;
		}

		/// <summary>
		/// The table type selects the family and returns null if it is unknown. The table is then
		/// chosen by a case-insensitive suffix match on its name, and unmatched names return null.
		/// </summary>
		public IDataCursor CursorFactory(string tableName, string tableType, 
										 CursorMode mode, bool open_incompatible)
		{
			DctType dctType = _dctTypes[tableType] as DctType;
			if(dctType == null) return null;

			tableName = tableName.ToUpper();

			if(tableName.EndsWith(TableName_FileDefs))
			{
				// Create an instance of the file definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new FileDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			if(tableName.EndsWith(TableName_RecordDefs))
			{
				// Create an instance of the record definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new RecordDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			if(tableName.EndsWith(TableName_FieldDefs))
			{
				// Create an instance of the field definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new FieldDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			if(tableName.EndsWith(TableName_HeadDefs))
			{
				// Create an instance of the header definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new HeadDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			if(tableName.EndsWith(TableName_AltKeyDefs))
			{
				// Create an instance of the alternate key definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new KeyDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			// Item alphas are read through a field definition cursor wrapped by ItemAlphaCursor.
			if(tableName.EndsWith(TableName_ItemAlphas))
			{
				// Create an instance of the item alpha definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				IDataCursor csr = new FieldDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
				return new ItemAlphaCursor(_con, csr);
			}
			if(tableName.EndsWith(TableName_SecureDefs))
			{
				// Create an instance of the security definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new SecureDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			if(tableName.EndsWith(TableName_AuthDefs))
			{
				// Create an instance of the authority definitions providing...
				// 1. A connection
				// 2. A file manager which provides...
				//		a) The data cursor with which to drive the operation and
				//		b) A way to create more data cursors (like Dictionary)
				return new AuthDefCursor(_con, CreateFileManager(dctType, mode, open_incompatible));
			}
			return null;
		}

		public void Close()
		{
			_con = null;
			_dctTypes = null;
		}

		#endregion
	}
}

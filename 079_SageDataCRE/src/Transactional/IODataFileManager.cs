/*
 * Maps table names to the file caches behind them and builds cursors over them. The table map
 * ignores case and is filled by AddTableFileInfo. CreateCursor takes a table object from the
 * table's cache, wraps it in a header or record cursor and records the pair. The cursor's Closed,
 * Locked and Unlocked events then route back through that pair, either releasing the table object
 * or setting and clearing its handle's lock flag in the cache.
 */
using System;
using System.Collections;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Summary description for TableFileInfo.
	/// </summary>
	internal class TableFileInfo : ICloneable
	{
		public TableFileInfo(TableInfo info, IODataFileCache cache)
		{
			_info = info;
			_cache = cache;
		}

		public string TableName
		{
			get { return _info.TableName; }
			set { _info.TableName = value; }
		}

		public int TableNum
		{
			get { return _info.TableNum; }
		}

		public TableTypes TableType
		{
			get { return _info.TableType; }
		}

		public bool KeepDataFilesOpen
		{
			get { return _cache.KeepDataFilesOpen; }
			set { _cache.KeepDataFilesOpen = value; }
		}

		public string FileFullName
		{
			get { return _cache.FullName; }
			set { _cache.FullName = value; }
		}

		public object GetTableRef(CursorMode mode, bool open_incompatible)
		{
			return _cache.GetTableRef(mode, _info, open_incompatible);
		}
		public void ReleaseTableRef(object tableRef)
		{
			_cache.ReleaseTableRef(tableRef);
		}

		public void SetLockReference(object tableRef)
		{
			_cache.SetLockReference(tableRef);
		}

		public void RemoveLockReference(object tableRef)
		{
			_cache.RemoveLockReference(tableRef);
		}

		#region ICloneable
		/// <summary>
		/// The clone gets its own cache and table info, so renaming it or opening files through it
		/// leaves the original untouched.
		/// </summary>
		public object Clone()
		{
			TableFileInfo info = (TableFileInfo) this.MemberwiseClone();
			info._cache = (IODataFileCache) _cache.Clone();
			info._info = (TableInfo) _info.Clone();
			return info;
		}
		#endregion

		private TableInfo _info;
		private IODataFileCache _cache;
	}

	/// <summary>
	/// Pairs a cursor's table-file entry with the table object it was given, so the event handlers
	/// can return that object to the right cache.
	/// </summary>
	internal class CursorCacheInfo
	{
		public CursorCacheInfo(TableFileInfo info, object tableRef)
		{
			Info = info;
			TableRef = tableRef;
		}

		public TableFileInfo Info;
		public object TableRef;
	}

	/// <summary>
	/// Description of class IODataFileManager.
	/// </summary>
	internal abstract class IODataFileManager
	{
		public IODataFileManager(IDataConnection con)
		{
			_con = con;
			_tables = new Hashtable(CaseInsensitiveHashCodeProvider.Default, CaseInsensitiveComparer.Default);
			_cursors = new Hashtable();
		}

		public ICollection TableNames
		{
			get { return _tables.Keys; }
		}

		public void SetKeepDataFilesOpen(bool bKeepFilesOpen)
		{
			foreach (TableFileInfo info in _tables.Values)
			{
				info.KeepDataFilesOpen = bKeepFilesOpen;
			}
		}

		/// <summary>
		/// Returns null for a table name that is not in the map; names are matched without regard
		/// to case.
		/// </summary>
		public IDataCursor CreateCursor(string tableName, CursorMode mode, bool open_incompatible)
		{
			TableFileInfo info = _tables[tableName] as TableFileInfo;
			if (info == null)
			{
				return null;
			}

			IDataCursor cursor = null;
			object tableRef = info.GetTableRef(mode, open_incompatible);

			switch (info.TableType)
			{
				case TableTypes.Header:
				{
					cursor = new IOHeaderCursor(_con, tableRef);
					break;
				}
				case TableTypes.Record:
				{
					cursor = new IORecordCursor(_con, tableRef);
					break;
				}
				default:
				{
					break;
				}
			}

			AddCursorReference(cursor, info, tableRef);

			return cursor;
		}

		//protected members
		protected void AddCursorReference(IDataCursor cursor, TableFileInfo info, object tableRef)
		{
			// A null cursor is not recorded, and lock handlers are attached only to cursors that
			// implement IDataRecordLock. Each cursor is recorded once, because adding the same
			// cursor again makes Hashtable.Add throw.
			if (cursor != null)
			{
				cursor.Closed += new EventHandler(OnCursorClose);
				IDataRecordLock lockCursor = cursor as IDataRecordLock;
				if (lockCursor != null)
				{
					lockCursor.Locked += new EventHandler(OnCursorLocked);
					lockCursor.Unlocked += new EventHandler(OnCursorUnlocked);
				}
				_cursors.Add(cursor, new CursorCacheInfo(info, tableRef));
			}
		}

		protected TableFileInfo GetTableFileInfo(string tableName)
		{
			TableFileInfo info = _tables[tableName] as TableFileInfo; ;
			return info;
		}

		protected IDataConnection Connection
		{
			get { return _con; }
		}

		/// <summary>
		/// A clashing name gets the table number appended, so a second "Jobs" with number 3 is
		/// stored as "Jobs_3", and the new name is written back into the TableInfo. Keys ignore
		/// case, so "JOBS" also clashes with "Jobs".
		/// </summary>
		protected void AddTableFileInfo(TableFileInfo info)
		{
			if (_tables.Contains(info.TableName))
			{
				info.TableName = string.Format("{0}_{1}", info.TableName, info.TableNum);
			}
			_tables.Add(info.TableName, info);
		}

		/// <summary>
		/// With no folder, the description comes back unchanged.
		/// </summary>
		protected string LookupDescription(string desc, IVirtualDataFolder folder, bool standardLookup)
		{
			if (folder != null)
			{
				if (standardLookup)
				{
					return folder.StandardDescription(desc);
				}
				else
				{
					return folder.CustomDescription(desc);
				}
			}

			return desc;
		}

		//private members
		private void OnCursorClose(object sender, EventArgs args)
		{
			// Releasing the table object lets the cache close its handle if nothing else uses it;
			// the entry is then dropped so the cursor is no longer tracked.
			CursorCacheInfo info = (CursorCacheInfo)_cursors[sender];
			info.Info.ReleaseTableRef(info.TableRef);
			_cursors.Remove(sender);
		}

		private void OnCursorLocked(object sender, EventArgs args)
		{
			CursorCacheInfo info = (CursorCacheInfo)_cursors[sender];
			info.Info.SetLockReference(info.TableRef);
		}

		private void OnCursorUnlocked(object sender, EventArgs args)
		{
			CursorCacheInfo info = (CursorCacheInfo)_cursors[sender];
			info.Info.RemoveLockReference(info.TableRef);
		}

		private IDataConnection _con;
		private Hashtable _tables;
		private Hashtable _cursors;
	}
}

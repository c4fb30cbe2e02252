/*
 * Registers data types and hands out cursors for their tables. Add builds one table-type entry per
 * data type and picks a data file manager by the connection's naming mode. The cursor methods find
 * the entry by table type and let its manager open the cursor. Close first turns off keep-open on
 * every manager so that idle files close, then drops the connection and the type map.
 */
using System.Collections;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Summary description for IOCursorFactory.
	/// </summary>
	internal class IOCursorFactory : ICursorFactory
	{
		public IOCursorFactory(IDataConnection con) : this(con, null)
		{
		}

		public IOCursorFactory(IDataConnection con, IVirtualDataFolder folder)
		{
			_con = con;
			_folder = folder;
			_tableTypes = new Hashtable();
		}

		/// <summary>
		/// The entry is keyed by dataType plus "_IO_FILE", so a type "X" is found later as
		/// "X_IO_FILE", and adding the same type twice makes Hashtable.Add throw. A naming mode
		/// outside the three cases leaves the entry without a manager.
		/// </summary>
		public void Add(string dataType)
		{
			TableTypeInfo info = new TableTypeInfo(dataType);

			switch(_con.NamingMode)
			{
				case NameMode.DictionaryName:
				{
					info.DataFileManager = new IODataFileManager_DictName(_con, _folder, dataType);
					break;
				}
				case NameMode.DictionaryDescription:
				{
					info.DataFileManager = new IODataFileManager_DictDesc(_con, _folder, dataType, true);
					break;
				}
				case NameMode.UserDescription:
				{
					info.DataFileManager = new IODataFileManager_DictDesc(_con, _folder, dataType, false);
					break;
				}
				default:
				{
					break;
				}
			}

			_tableTypes.Add(info.TableType, info);
		}

		public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
		{
			foreach(TableTypeInfo info in _tableTypes.Values)
			{
				info.SetKeepDataFilesOpen(bKeepDataFilesOpen);
			}
		}

		/// <summary>
		/// Yields one TableSchemaInfo per table name of every registered type, each carrying the
		/// suffixed table type that CursorFactory expects.
		/// </summary>
		public TableSchemaInfo[] GetTables()
		{
			ArrayList tblList = new ArrayList();
			TableSchemaInfo tblInfo;

			foreach(TableTypeInfo info in _tableTypes.Values)
			{
				foreach(string name in info.DataFileManager.TableNames)
				{
					tblInfo = new TableSchemaInfo(name, info.TableType);
					tblList.Add(tblInfo);
				}
			}

			return (TableSchemaInfo[]) tblList.ToArray(typeof(TableSchemaInfo));
		}

		/// <summary>
		/// Returns null when tableType was never added.
		/// </summary>
		public IDataCursor CursorFactory(string tableName, string tableType, CursorMode mode, bool open_incompatible)
		{
			TableTypeInfo info = _tableTypes[tableType] as TableTypeInfo;
			if (info == null)
			{
				return null;
			}

			return info.DataFileManager.CreateCursor(tableName, mode, open_incompatible);
		}

		public void Close()
		{
			if (_tableTypes != null)
			{
				SetKeepDataFilesOpen(false);
			}
			_con = null;
			_tableTypes = null;
		}

		/// <summary>
		/// Only a DictDesc manager can open a table at a given location; for any other manager, or
		/// for an unknown type, the result is null.
		/// </summary>
		public IDataCursor CursorFactory(string tableName, string tableType, CursorMode mode, bool open_incompatible, string nonStandardFileLocation)
		{
			IDataCursor cur = null;
			TableTypeInfo info = _tableTypes[tableType] as TableTypeInfo;
			if (info == null)
			{
				return null;
			}

			IODataFileManager_DictDesc mgr = info.DataFileManager as IODataFileManager_DictDesc;
			if (mgr != null)
			{
				cur = mgr.CreateCursor(tableName, mode, open_incompatible, nonStandardFileLocation);
			}

			return cur;
		}

		//private members
		private class TableTypeInfo
		{
			public string TableType;
			public IODataFileManager DataFileManager;

			public TableTypeInfo(string dataType)
			{
				TableType = dataType + "_IO_FILE";
				DataFileManager = null;
			}

			public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
			{
				if (DataFileManager != null)
				{
					DataFileManager.SetKeepDataFilesOpen(bKeepDataFilesOpen);
				}
			}
		}

		private IDataConnection _con;
		private IVirtualDataFolder _folder;
		private Hashtable _tableTypes;
	}
}

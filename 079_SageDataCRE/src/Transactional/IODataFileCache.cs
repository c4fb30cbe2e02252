/*
 * Pools open handles to one physical data file, grouped by cursor mode. Each handle keeps the
 * header or record objects handed out from it, plus a lock flag. GetTableRef reuses a handle that
 * is not already serving the same table number and otherwise opens a new one. ReleaseTableRef, and
 * turning KeepDataFilesOpen off, close the handles that have no table objects, no lock and no
 * keep-open request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Summary description for IODataFileCache.
	/// </summary>
	internal class IODataFileCache : ICloneable
	{
		public IODataFileCache(IVirtualDataFolder folder, string fullName, Type type, int tranGroup)
		{
			_folder = folder;
			_fullName = fullName;
			_fileType = type;
			_tranGroup = tranGroup;
			_modePool = new Hashtable();
		}

		public string FullName
		{
			get { return _fullName; }
			set { _fullName = value; }
		}

		public bool KeepDataFilesOpen
		{
			get { return _bKeepFilesOpen; }
			// Turning the flag off closes idle handles at once; turning it on closes nothing.
			set
			{
				_bKeepFilesOpen = value;
				if (!_bKeepFilesOpen)
				{
					ReleaseUnreferencedFiles();
				}
			}
		}

		/// <summary>
		/// A handle already serving the same table number is passed over, so two cursors on one
		/// table in one mode get separate handles. For example, a cursor on record 5 opens handle
		/// A, a second cursor on record 5 skips A and opens B, and a cursor on record 7 then reuses
		/// A.
		/// </summary>
		public object GetTableRef(CursorMode mode, TableInfo info, bool open_incompatible)
		{
			Object tableRef = null;

			List<FileTableInfo> fileList = FileList(mode);
			foreach (FileTableInfo fti in fileList)
			{
				bool canUseFile = true;
				foreach (object obj in fti.TableRefs)
				{
					switch (info.TableType)
					{
						case TableTypes.Header:
						{
							IVirtualHeader header = obj as IVirtualHeader;
							if ((header != null) && (info.TableNum == header.HeaderNum))
							{
								canUseFile = false;
							}
							break;
						}
						case TableTypes.Record:
						{
							IVirtualRecord record = obj as IVirtualRecord;
							if ((record != null) && (info.TableNum == record.RecordNum))
							{
								canUseFile = false;
							}
							break;
						}
					}

					if (!canUseFile)
					{
						break;
					}
				}

				if (canUseFile)
				{
					tableRef = TableRefFromFile(info.TableType, fti.DataFileRef, info.TableNum);
					fti.TableRefs.Add(tableRef);

					break;
				}
			}

			if (tableRef == null)
			{
				IVirtualDataFile file = OpenFile(mode, open_incompatible);
				FileTableInfo fti = new FileTableInfo(file);
				fileList.Add(fti);

				tableRef = TableRefFromFile(info.TableType, file, info.TableNum);
				fti.TableRefs.Add(tableRef);
			}

			return tableRef;
		}

		/// <summary>
		/// Any type other than Header or Record, such as Unknown, throws.
		/// </summary>
		public object TableRefFromFile(TableTypes type, IVirtualDataFile file, int num)
		{
			switch (type)
			{
				case TableTypes.Header:
				{
					return file.Data.GetHeader(num);
				}
				case TableTypes.Record:
				{
					return file.Data.GetRecord(num);
				}
			}

			throw new ApplicationException("Unknown table type.");
		}

		/// <summary>
		/// Marks the handle that owns tableRef as locked, which keeps it open after its table
		/// objects are released; the search stops at the first owning handle.
		/// </summary>
		public void SetLockReference(object tableRef)
		{
			foreach (List<FileTableInfo> fileList in _modePool.Values)
			{
				foreach (FileTableInfo fti in fileList)
				{
					if (fti.TableRefs.Contains(tableRef))
					{
						fti.HasLocks = true;
						return;
					}
				}
			}
		}

		public void RemoveLockReference(object tableRef)
		{
			foreach (List<FileTableInfo> fileList in _modePool.Values)
			{
				foreach (FileTableInfo fti in fileList)
				{
					if (fti.TableRefs.Contains(tableRef))
					{
						fti.HasLocks = false;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Returning right after the Remove keeps the loop from going on over a list it has just
		/// changed.
		/// </summary>
		public void ReleaseTableRef(object tableRef)
		{
			foreach (List<FileTableInfo> fileList in _modePool.Values)
			{
				foreach (FileTableInfo fti in fileList)
				{
					if (fti.TableRefs.Contains(tableRef))
					{
						fti.TableRefs.Remove(tableRef);
						if (ReleaseUnreferencedFile(fti))
						{
							fileList.Remove(fti);
						}

						return;
					}
				}
			}
		}

		/// <summary>
		/// Handles to close are collected first and removed afterwards, because a List cannot be
		/// changed while it is being enumerated.
		/// </summary>
		private void ReleaseUnreferencedFiles()
		{
			foreach (List<FileTableInfo> fileList in _modePool.Values)
			{
				ArrayList removableFiles = new ArrayList();
				foreach (FileTableInfo fti in fileList)
				{
					if (ReleaseUnreferencedFile(fti))
					{
						removableFiles.Add(fti);
					}
				}

				foreach (FileTableInfo fti in removableFiles)
				{
					fileList.Remove(fti);
				}
			}
		}

		private bool ReleaseUnreferencedFile(FileTableInfo info)
		{
			bool closed = false;

			if (!KeepDataFilesOpen && (info.TableRefs.Count == 0) && !info.HasLocks)
			{
				info.DataFileRef.Close();
				closed = true;
			}
			return closed;
		}

		/// <summary>
		/// Creates and stores an empty list the first time a mode is asked for.
		/// </summary>
		private List<FileTableInfo> FileList(CursorMode mode)
		{
			List<FileTableInfo> fileList = _modePool[mode] as List<FileTableInfo>;
			if (fileList == null)
			{
				fileList = new List<FileTableInfo>();
				_modePool.Add(mode, fileList);
			}

			return fileList;
		}

		/// <summary>
		/// The file type needs a public constructor that takes the folder, because
		/// Activator.CreateInstance calls it with that single argument.
		/// </summary>
		private IVirtualDataFile OpenFile(CursorMode mode, bool open_incompatible)
		{
			IVirtualDataFile file = (IVirtualDataFile)Activator.CreateInstance(_fileType, _folder);
			file.Open(_fullName, _tranGroup, mode, open_incompatible);
			return file;
		}

		//private class
		private class FileTableInfo
		{
			public IVirtualDataFile DataFileRef;
			public ArrayList TableRefs;
			public bool HasLocks;

			public FileTableInfo(IVirtualDataFile dataRef)
			{
				DataFileRef = dataRef;
				TableRefs = new ArrayList();
				HasLocks = false;
			}
		}

		#region ICloneable Members

		/// <summary>
		/// The copy shares the folder, file name, type and transaction group, but it starts with no
		/// open handles and with KeepDataFilesOpen false.
		/// </summary>
		public object Clone()
		{
			IODataFileCache cache = new IODataFileCache(_folder, _fullName, _fileType, _tranGroup);
			return cache;
		}

		#endregion

		private IVirtualDataFolder _folder;
		private string _fullName;
		private Type _fileType;
		private int _tranGroup;
		private Hashtable _modePool;
		private bool _bKeepFilesOpen;
	}
}

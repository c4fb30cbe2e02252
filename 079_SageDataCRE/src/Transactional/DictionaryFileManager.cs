/*
 * Wraps a file-scan cursor and lazily opens a virtual dictionary file for the row that cursor is
 * on. The constructor looks up the FILE_ID, FULLNAME and TAG field numbers once. Dictionary
 * compares the row's FILE_ID with the last one opened and, on a change, closes the old file and
 * opens the new one, so Files must be positioned before Dictionary is read.
 */
using System;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	internal class DictionaryFileManager : IFileManager
	{
		private IVirtualDataFolder	_folder;
		private IDataCursor			_cursor;
		private IDataRecordBuffer	_buffer;
		private int _numFileID;
		private int _numFileName;
		private int _numTag;

		private int					_lastFileID;
		private IVirtualDictionaryFile _curFile;

		public DictionaryFileManager(IVirtualDataFolder folder, IDataCursor cursor)
		{
			_folder = folder;
			_cursor = cursor;
			_buffer = _cursor.RecordBuffer;
			IDataFieldSchema fs = _buffer.FieldSchema;
			_numFileID = fs.GetFieldNum("FILE_ID");
			_numFileName = fs.GetFieldNum("FULLNAME");
			_numTag = fs.GetFieldNum("TAG");

			// -1 makes the first Dictionary read open a file for any other FILE_ID.
			_lastFileID = -1;
			_curFile = null;
		}
		
		#region - IFileManager members -

		private int FileID
		{
			get { return _buffer.GetInt32(_numFileID); }
		}
		private string FileName
		{
			get { return _buffer.GetString(_numFileName); }
		}
		private Type Tag
		{
			get
			{
				object[] t = (object[])_buffer[_numTag];
				return (Type)t[0];
			}
		}
		
		public void Close()
		{
			if(_curFile != null)
			{
				_curFile.Close();
				_curFile = null;
			}

			if(_cursor != null)
			{
				_cursor.Close();
				_cursor = null;
				_buffer = null;
			}
		}
		
		public IDataCursor Files
		{
			get {return _cursor;}
		}
		
		public IDataRecordBuffer FileBuffer
		{
			get {return _buffer;}
		}

		public IVirtualDictionary Dictionary
		{
			get
			{
				// Maintain our virtual dictionary if necessary
				if(_lastFileID != this.FileID)
				{
					_lastFileID = this.FileID;
					if(_curFile != null)
						_curFile.Close();
					// The file class is the first element of the TAG array; it is built with the
					// folder as its only constructor argument and opened by full name in Update
					// mode.
					_curFile = Activator.CreateInstance(Tag,new object[]{_folder}) as IVirtualDictionaryFile;
					_curFile.Open(this.FileName, CursorMode.Update);
				}
				return _curFile.Dictionary;
			}
		}
		#endregion
	}
}

using System;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Read-only cursor over the files found by one scan, with one row per file in scan order.
	/// </summary>
	internal class FileScanCursor : DataBuffer, IDataCursor
	{
		struct FileScanBuffer
		{
			/// <summary>
			/// FILE_ID is the 1-based row position, so FetchEQ turns it back into the row index by
			/// subtracting 1.
			/// </summary>
			[Field("FILE_ID", 1, Key=true)]       public int FileID;
			[Field("FULLNAME", 2)]                public string FullName;
			[Field("DIRECTORY", 3)]               public string Directory;
			[Field("FILENAME", 4)]                public string FileName;
			[Field("EXTENSION", 5)]               public string Extension;
			[Field("TAG", 6, Internal=true)]      public object[] Tag;
		}

		public FileScanCursor(IDataConnection con, FileScanner scanner)
			: base(typeof(FileScanBuffer))
		{
			_con       = con;
			_state     = CursorState.Open;
			_curRowIndex = -1;
			// The scan runs once, when the cursor is constructed. Later changes on disk are not
			// seen until a new cursor is made.
			_files = scanner.Scan();
		}

		#region Private
		/// <summary>
		/// Clamps the index to the range -1..Length so that repeated Next or Previous past either
		/// end can't drift further away. One step back then reaches the last row or the first row.
		/// </summary>
		bool ValidRowIndex()
		{
			int rows = _files.Length;
			if (_curRowIndex > -1 && _curRowIndex < rows)
				return true;

			if (_curRowIndex > rows)
				_curRowIndex = rows;
			else if(_curRowIndex < -1)
				_curRowIndex = -1;
			
			return false;
		}

		bool GetRowBuffer()
		{
			// Ensure the access at this index location won't throw bounds error.
			if (ValidRowIndex())
			{
				string full = _files[_curRowIndex].File;
				string file = Path.GetFileName(full);
				string ext  = Path.GetExtension(full);

				// create a buffer
				FileScanBuffer buf = new FileScanBuffer();
				buf.FileID    = _curRowIndex+1;
				buf.FullName  = full;
				buf.Directory = Path.GetDirectoryName(full);
				// Removes the last occurrence of the extension: "a.b.txt" gives "a.b". With no
				// extension, ext is "" and LastIndexOf gives file.Length, so nothing is removed.
				buf.FileName  = file.Remove(file.LastIndexOf(ext), ext.Length);
				buf.Extension = ext.TrimStart('.');
				buf.Tag       = _files[_curRowIndex].Tag;

				// save the buffer.
				this.InternalBufferObject = buf;

				return true;
			}
			return false;
		}
		#endregion

		#region IDataCursor Members
		public IDataConnection  Connection
		{
			get { return _con; }
		}
 
		public IDataRecordBuffer RecordBuffer
		{
			get { return this; }
		}

		public IDataIndexSchema IndexSchema
		{
			get 
			{ 
				Validations.OpenCursorState(_state);
				return this; 
			}
		}

		public CursorState State
		{
			get { return _state; }
		}

		public int RecordCount
		{
			get 
			{ 
				Validations.OpenCursorState(_state);
				return _files.Length;
			}
		}

		public int Index
		{
			get 
			{ 
				Validations.OpenCursorState(_state);
				return GetIndexNumByOrdinal(0);
			}
			set
			{ 
				Validations.OpenCursorState(_state);
				// The value is only validated through the lookup; the cursor's index is not
				// changed.
				string indexname = GetIndexName(value);
			}
		}

		public void Close()
		{
			// If the cursor is open, we're going to close it now.
			if (_state == CursorState.Open)
			{
				_state = CursorState.Closed;
                // Releases the scan results. Every operation on a closed cursor throws before it
                // reaches _files.
                _files = null;
				if (Closed != null) 
					Closed(this, System.EventArgs.Empty);
			}
		}
		public event System.EventHandler Closed;
		#endregion

		#region Navigational Methods - NEXT, PREVIOUS, FIRST, LAST, RANDOM (EQ, GETPOS)
		public bool FetchNext()
		{ 
			Validations.OpenCursorState(_state);

			// increment the index.
			_curRowIndex++;

			// gets the record at this index.
			return GetRowBuffer();
		}

		public bool FetchPrevious()
		{
			Validations.OpenCursorState(_state);

			// decrement the index.
			_curRowIndex--;

			// gets the record at this index.
			return GetRowBuffer();
		}

		public bool FetchCurrent()
		{
			Validations.OpenCursorState(_state);

			// gets the record at this index.
			return GetRowBuffer();
		}

		public bool FetchFirst()
		{
			Validations.OpenCursorState(_state);

			// set the index to first
			_curRowIndex = 0;

			// gets the record at this index.
			return GetRowBuffer();
		}

		public bool FetchLast()
		{
			Validations.OpenCursorState(_state);

			// set the index to last
			_curRowIndex = _files.Length-1;

			// gets the record at this index.
			return GetRowBuffer();
		}

		public bool FetchEQ()
		{
			Validations.OpenCursorState(_state);

			// set the index from the FILE_ID key
			_curRowIndex = (int)this["FILE_ID"]-1;

			// gets the record at this index.
			return GetRowBuffer();
		}
		#endregion

		#region Data Members
		IDataConnection  _con;
		CursorState      _state;
		
		// file scan info.
        FileScanInfo[] _files;
		int              _curRowIndex;
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			Close();
		}
		#endregion
	}
}

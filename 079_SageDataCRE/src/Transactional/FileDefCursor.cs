using System;
using System.Data;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// One row per file. Every move maps directly onto the file cursor, and no filter is applied.
	/// </summary>
	internal class FileDefCursor : DataBuffer, IDataCursor
	{
		private CursorState _state;
		private IDataConnection _con;
		private IFileManager _mgr;
		private int _numFileID;

		public FileDefCursor(IDataConnection con, IFileManager mgr)
			: base(typeof(FileDef))
		{
			_state = CursorState.Open;
			_con = con;
			_mgr = mgr;

			_numFileID = _mgr.FileBuffer.FieldSchema.GetFieldNum("FILE_ID");

			this.Clear();
		}

		private bool GetRowBuffer(bool nav)
		{
			if(nav)
			{
				IVirtualDictionary d = _mgr.Dictionary;
				FileDef fd = d.GetFileDef();
				fd.FileID = _mgr.FileBuffer.GetInt32(_numFileID);
				this.InternalBufferObject = fd;
				return true;
			}

			return false;
		}

		#region - IDataCursor Members -

		public IDataConnection Connection
		{
			get {return _con;}
		}

		public IDataRecordBuffer RecordBuffer
		{
			get {return this;} // They are one and the same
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
			get {return _state;}
		}

		public int RecordCount
		{
			get 
			{
				Validations.OpenCursorState(_state);

				// One row per file, so the count is that of the file cursor.
				return _mgr.Files.RecordCount;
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
				string name = GetIndexName(value);
			}
		}

		/// <summary>
		/// Closes only the file cursor and does not call _mgr.Close, unlike BaseDataCursor.
		/// </summary>
		public void Close()
		{
			if(_state == CursorState.Open)
			{
				_state = CursorState.Closed;
				_mgr.Files.Close();
				_mgr = null;
				CloseBuffer();
				if(Closed != null)
					Closed(this, EventArgs.Empty);
			}
		}
		public event EventHandler   Closed;

		/// <summary>Moves forward to the next item.</summary>
		/// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns> 
		public bool FetchNext()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchNext();
			return GetRowBuffer(f);
		}

		/// <summary>Moves backward to the previous item.</summary>
		/// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns> 
		public bool FetchPrevious()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchPrevious();
			return GetRowBuffer(f);
		}

		/// <summary>Repeats fetch of the current item.</summary>
		/// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns> 
		public bool FetchCurrent()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchCurrent();
			return GetRowBuffer(f);
		}

		/// <summary>Moves to the first item in the file.</summary>
		/// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns> 
		public bool FetchFirst()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchFirst();
			return GetRowBuffer(f);
		}

		/// <summary>Moves to the last item in the file.</summary>
		/// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns> 
		public bool FetchLast()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchLast();
			return GetRowBuffer(f);
		}

		/// <summary>Moves to an equivalent item in the file.</summary>
		/// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns> 
		public bool FetchEQ()
		{
			Validations.OpenCursorState(_state);
			// FILE_ID is copied into the file buffer so the file cursor can seek on it.
			_mgr.FileBuffer[_numFileID] = this["FILE_ID"];
			bool f = _mgr.Files.FetchEQ();
			return GetRowBuffer(f);
		}

		#endregion

		#region - IDisposable Members -

		public void Dispose()
		{
			this.Close();
		}

		#endregion

	}
}

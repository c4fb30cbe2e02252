namespace Sage.Data.CRE.Transactional
{
	using System;

	#region IORecordCursor Class

	///<summary>
	/// IORecordCursor Class
	///</summary>
	internal class IORecordCursor :
		DataRecordBufferBase,
		IDataCursor,
		IDataChange,
		IBreakableCursor,
		IDataCursorEx,
		IDataFilter,
		IDataRecordSecurity,
		IDataRecordLock,
		IDataAttachments,
		IRecordMetaData
	{
		private IDataConnection _con;
		private CursorState _state;

		// marshal object
		private IVirtualRecord _vrec;
		private IORecordFieldSchema _fieldSchema;
		private IORecordIndexSchema _indexSchema;
		/// <summary>
		/// _index is a KeyID. 0 is the primary key, and alternates use their dictionary key
		/// numbers.
		/// </summary>
		private int _index;

		/// <summary>
		/// IDataRecordLock Interface ... Events
		/// </summary>
		public event System.EventHandler Locked;

		/// <summary>
		/// Raised after all records have been unlocked.
		/// </summary>
		public event System.EventHandler Unlocked;

		/// <summary>
		/// Initialize an instance of this class to use the given connection.
		/// </summary>
		/// <param name="con"></param>
		/// <param name="o"></param>
		public IORecordCursor(IDataConnection con, object o)
			: this(con, (IVirtualRecord)o)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IORecordCursor"/> class.
		/// </summary>
		/// <param name="con"></param>
		/// <param name="vrec"></param>
		public IORecordCursor(IDataConnection con, IVirtualRecord vrec)
		{
			_con = con;
			_state = CursorState.Open;
			_vrec = vrec;
			_fieldSchema = new IORecordFieldSchema(_vrec.Dictionary, vrec.RecordNum);
			_indexSchema = new IORecordIndexSchema(_vrec.Dictionary, vrec.RecordNum);
			_index = 0;
		}

		//-----------------------------------------------------------------------
		// Cursor interface

		///<summary>
		/// Closes the cursor with the given state.
		///</summary>
		///<param name="state">state</param>
		public void Close(CursorState state)
		{
			if (_state == CursorState.Open)
			{
				// The state is changed before Closed fires, so a handler that calls Close again
				// does nothing.
				_state = state; // so re-entrant callbacks will do nothing.
				_vrec = null;
				if (Closed != null)
				{
					Closed(this, EventArgs.Empty);
				}
			}
		} // Close

		/// <summary>
		/// Gets the field schema.
		/// </summary>
		/// <value>The field schema.</value>
		public override IDataFieldSchema FieldSchema
		{
			get { return _fieldSchema; }
		}

		/// <summary>
		/// get or set a particular field using its index.
		/// </summary>
		public override object this[int num]
		{
			get
			{
				// The indexers do not check cursor state. After Close they use a null _vrec.
				return _vrec.GetField(num);
			}
			set
			{
				_vrec.PutField(num, value);
			}
		} // this[int]

		/// <summary>
		/// get or set a particular field using its name.
		/// </summary>
		public override object this[string name]
		{
			get
			{
				int fieldNum = _fieldSchema.GetFieldNum(name);
				return _vrec.GetField(fieldNum);
			}
			set
			{
				int fieldNum = _fieldSchema.GetFieldNum(name);
				_vrec.PutField(fieldNum, value);
			}
		} // this[string]

		/// <summary>
		/// clear all the fields in this cursor
		/// </summary>
		public override void Clear()
		{
			_vrec.Clear();
		} // Clear

		/// <summary>
		/// Gets the Connection.
		/// </summary>
		/// <value>The Connection.</value>
		public IDataConnection Connection
		{
			get { return _con; }
		} // Connection

		/// <summary>
		/// Gets the record buffer.
		/// </summary>
		/// <value>The record buffer.</value>
		public IDataRecordBuffer RecordBuffer
		{
			get { return this; }
		} // RecordBuffer

		/// <summary>
		/// Gets the index schema.
		/// </summary>
		/// <value>The index schema.</value>
		public IDataIndexSchema IndexSchema
		{
			get
			{
				Validations.OpenCursorState(_state);
				return _indexSchema;
			}
		} // IndexSchema

		/// <summary>
		/// Gets the state.
		/// </summary>
		/// <value>The state.</value>
		public CursorState State
		{
			get { return _state; }
		} // State

		/// <summary>
		/// Gets the record count.
		/// </summary>
		/// <value>The record count.</value>
		public int RecordCount
		{
			get
			{
				Validations.OpenCursorState(_state);
				return _vrec.NumRecords;
			}
		} // RecordCount

		#region ICursor Members

		/// <summary>
		/// Raised when the cursor is closed.
		/// </summary>
		public event System.EventHandler Closed;

		//-----------------------------------------------------------------------
		// IDataCursor Interface

		/// <summary>
		/// Closes the cursor.
		/// </summary>
		public void Close()
		{
			Close(CursorState.Closed);
		} // Close

		/// <summary>
		/// get or set the index we are to order rows on.
		/// </summary>
		public int Index
		{
			get
			{
				Validations.OpenCursorState(_state);
				return _index;
			}
			set
			{
				Validations.OpenCursorState(_state);

				// grab the name to check for exceptions; also error
				// if bad index.
				_indexSchema.GetIndexName(value);

				// ok it's a valid index, so save it
				_index = value;
			}
		} // Index

		/// <summary>
		/// fetch next
		/// </summary>
		/// <returns></returns>
		public bool FetchNext()
		{
			Validations.OpenCursorState(_state);
			// Every fetch follows the currently selected index.
			return _vrec.FetchNext(_index, false);
		} // FetchNext

		/// <summary>
		/// fetch prior
		/// </summary>
		/// <returns></returns>
		public bool FetchPrevious()
		{
			Validations.OpenCursorState(_state);
			return _vrec.FetchPrevious(_index, false);
		} // FetchPrevious

		/// <summary>
		/// fetch current
		/// </summary>
		/// <returns></returns>
		public bool FetchCurrent()
		{
			Validations.OpenCursorState(_state);
			return _vrec.FetchCurrent(_index, false);
		} // FetchCurrent

		/// <summary>
		/// fetch first
		/// </summary>
		/// <returns></returns>
		public bool FetchFirst()
		{
			Validations.OpenCursorState(_state);
			return _vrec.FetchFirst(_index, false);
		} // FetchFirst

		/// <summary>
		/// fetch last
		/// </summary>
		/// <returns></returns>
		public bool FetchLast()
		{
			Validations.OpenCursorState(_state);
			return _vrec.FetchLast(_index, false);
		} // FetchLast

		/// <summary>
		/// fetch eq
		/// </summary>
		/// <returns></returns>
		public bool FetchEQ()
		{
			Validations.OpenCursorState(_state);
			return _vrec.FetchEQ(_index, false);
		} // FetchEQ

		#endregion ICursor Members

		#region IDisposable Members

		//-----------------------------------------------------------------------
		// IDisposable and IBreakableCursor Interfaces

		/// <summary>
		/// Closes the cursor.
		/// </summary>
		public void Dispose()
		{
			Close();
		} // Dispose

		#endregion IDisposable Members

		#region IDataChange Members

		/// <summary>
		/// Inserts the current record.
		/// </summary>
		public void Insert()
		{
			Validations.OpenCursorState(_state);
			// Squeeze the record into the database.
			_vrec.Insert();
		} // Insert

		/// <summary>
		/// Updates the current record.
		/// </summary>
		public void Update()
		{
			Validations.OpenCursorState(_state);
			// Blast it back into the database.
			_vrec.Update();
		} // Update

		/// <summary>
		/// Deletes the current record.
		/// </summary>
		public void Delete()
		{
			Validations.OpenCursorState(_state);
			// Blow away the current record.
			_vrec.Delete();
		} // Delete

		#endregion IDataChange Members

		#region IBreakableCursor Members

		/// <summary>
		/// break
		/// </summary>
		public void Break()
		{
			Close(CursorState.ClosedBreak);
		} // Break

		#endregion IBreakableCursor Members

		#region IDataCursorEx Members

		/// <summary>
		/// fetch GE
		/// </summary>
		public bool FetchGE()
		{
			Validations.OpenCursorState(_state);
			// Get the greater-than-or-equal current record.
			return _vrec.FetchGE(_index, false);
		} // FetchGE

		///<summary>
		/// fetch GT
		///</summary>
		public bool FetchGT()
		{
			Validations.OpenCursorState(_state);
			// Get the greater-than record.
			return _vrec.FetchGT(_index, false);
		} // FetchGT

		///<summary>
		/// fetch defaults
		///</summary>
		public bool FetchDefaults()
		{
			Validations.OpenCursorState(_state);
			// Get the default record.
			return _vrec.FetchDefaults();
		} // FetchDefaults

		///<summary>
		/// fetch count
		///</summary>
		public int FetchCount()
		{
			Validations.OpenCursorState(_state);
			// Get the current record COUNT
			return _vrec.NumRecords;
		} // FetchCount

		#endregion IDataCursorEx Members

		#region IDataFilter Members

		///<summary>
		/// ClearFilter
		///</summary>
		public void ClearFilter()
		{
			_vrec.ClearFilter();
		} // ClearFilter

		///<summary>
		/// SetFilter
		///</summary>
		///<param name="filters">filters</param>
		/// <param name="pushDown">push Down</param>
		public void SetFilter(System.Collections.ArrayList filters, bool pushDown)
		{
			_vrec.SetFilter(filters, pushDown);
		} // SetFilter

		#endregion

		#region IDataRecordSecurity Members

		///<summary>
		/// EnableRLS
		///</summary>
		///<param name="listOfFileAndAuthNumbers">listOfFileAndAuthNumbers</param>
		public void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
		{
			_vrec.EnableRLS(listOfFileAndAuthNumbers);
		} // EnableRLS

		///<summary>
		/// DisableRLS
		///</summary>
		/// <param name="listOfFileAndAuthNumbers">file number id</param> 
		public void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
		{
			_vrec.DisableRLS(listOfFileAndAuthNumbers);
		} // DisableRLS

		#endregion IDataRecordSecurity Members

		#region IDataRecordLock Members

		///<summary>
		/// LockRecord
		///</summary>
		public void LockRecord()
		{
			// Locked fires only after LockRecord returns; if LockRecord throws, the event is not
			// raised. Lock calls do not check cursor state.
			_vrec.LockRecord();
			if (Locked != null)
			{
				Locked(this, EventArgs.Empty);
			}
		} // LockRecord

		///<summary>
		/// UnlockAllRecords
		///</summary>
		public void UnlockAllRecords()
		{
			_vrec.UnlockAllRecords();
			if (Unlocked != null)
			{
				Unlocked(this, EventArgs.Empty);
			}
		} // UnlockAllRecords

		#endregion IDataRecordLock Members

		#region IDataAttachments Members

		///<summary>
		/// GetAttachment
		///</summary>
		///<param name="type">key type</param>
		/// <param name="doLock">doLock</param>
		///<returns>records</returns>
		public System.Collections.ArrayList GetAttachment(AttachmentType type, bool doLock)
		{
			System.Collections.ArrayList records;
			Validations.OpenCursorState(_state);
			// Any type other than Note is treated as a link.
			if (type == AttachmentType.Note) // (Note or Link)
			{
				records = _vrec.GetNotes(doLock);
			}
			else
			{
				records = _vrec.GetLinks(doLock);
			}
			return records;
		} // GetAttachment

		///<summary>
		/// PutAttachment
		///</summary>
		/// <param name="type">key type</param>
		///<param name="notes">notes</param>
		public void PutAttachment(AttachmentType type, string notes)
		{
			// NUL characters are replaced with char 1 before storing. This runs before the state
			// check, so null notes throw NullReferenceException.
			notes = notes.Replace(((char)0).ToString(), ((char)1).ToString());
			Validations.OpenCursorState(_state);
			if (type == AttachmentType.Note)
			{
				_vrec.PutNotes(notes);
			}
			else
			{
				_vrec.PutLinks(notes);
			}
		} // PutAttachment

		///<summary>
		/// FreeAttachment
		///</summary>
		/// <param name="type">get AttachmentType</param>
		public void FreeAttachment(AttachmentType type)
		{
			Validations.OpenCursorState(_state);
			if (type == AttachmentType.Note)
			{
				_vrec.FreeNotes();
			}
			else
			{
				_vrec.FreeLinks();
			}
		} // FreeAttachment

		///<summary>
		/// HasAttachments
		///</summary>
		///<returns>HasAttachments</returns>
		public bool HasAttachments()
		{
			// Attachment and metadata queries do not check cursor state.
			return _vrec.HasAttachments();
		} // HasAttachments

		#endregion IDataAttachments Members

		#region IRecordMetaData Members

		///<summary>
		/// Description
		///</summary>
		///<returns>Description</returns>
		public string Description()
		{
			return _vrec.Description();
		} // Description

		///<summary>
		/// FileName
		///</summary>
		///<returns>FileName</returns>
		public string FileName()
		{
			return _vrec.FileName();
		} // FileName

		///<summary>
		/// IsCustom
		///</summary>
		///<returns>IsCustom</returns>
		public bool IsCustom()
		{
			return _vrec.IsCustom();
		} // IsCustom

		#endregion IRecordMetaData Members
	}

	#endregion IORecordCursor
}

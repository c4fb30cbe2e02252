namespace Sage.Data.CRE.Transactional
{
	using System;

	#region IOHeaderCursor Class

	///<summary>
	/// IOHeaderCursor Class
	///</summary>
	internal class IOHeaderCursor
		: DataRecordBufferBase, IDataCursor, IDataChange, IBreakableCursor, IDataFilter
	{
		private IDataConnection _con;
		/// <summary>
		/// The cursor is usable only while the state is Open. Close moves it to a closed state once
		/// and never reopens it.
		/// </summary>
		private CursorState _state;

		//Marshal object
		private IVirtualHeader _vhead;
		private IOHeaderFieldSchema _fieldSchema;
		private DataIndexSchema _indexSchema;
		private CursorPosition _pos;

		/// <summary>
		/// A header table has exactly one row. This position stands in for a real table position
		/// around that row.
		/// </summary>
		private enum CursorPosition
		{
			AtStart,
			Normal,
			AtEnd
		}

		///<summary>
		/// get Connection
		///</summary>
		///<param name="con">data Connect</param>
		///<param name="o">head object</param>
		public IOHeaderCursor(IDataConnection con, object o)
			: this(con, (IVirtualHeader)o)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IOHeaderCursor"/> class.
		/// </summary>
		/// <param name="con">The con.</param>
		/// <param name="vhead">The vhead.</param>
		public IOHeaderCursor(IDataConnection con, IVirtualHeader vhead)
		{
			_con = con;
			_state = CursorState.Open;
			_vhead = vhead;
			_fieldSchema = new IOHeaderFieldSchema(_vhead.Dictionary, _vhead.HeaderNum);
			// Header tables have no keys, so the schema reports a no-key index.
			_indexSchema = DataIndexSchema.NoKey();
			_pos = CursorPosition.AtStart;
		}

		//-----------------------------------------------------------------------
		// Cursor interface

		///<summary>
		/// Closes the cursor with the given state.
		///</summary>
		/// <param name="state">state</param>
		private void Close(CursorState state)
		{
			if (_state == CursorState.Open)
			{
				// The state is changed before Closed fires, so a handler that calls Close again
				// does nothing.
				_state = state; // so re-entrant callbacks will do nothing.
				_vhead = null;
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
		/// Gets or sets the <see cref="Object"/> at the specified num.
		/// </summary>
		public override object this[int num]
		{
			get
			{
				// The indexers do not check cursor state. After Close they use a null _vhead.
				return _vhead.GetField(num);
			}
			set
			{
				_vhead.PutField(num, value);
			}

		} // this[int]

		/// <summary>
		/// Gets or sets the <see cref="Object"/> with the specified name.
		/// </summary>
		public override object this[string name]
		{
			get
			{
				int fieldNum = _fieldSchema.GetFieldNum(name);
				return _vhead.GetField(fieldNum);
			}
			set
			{
				int fieldNum = _fieldSchema.GetFieldNum(name);
				_vhead.PutField(fieldNum, value);
			}

		} // this[string]

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public override void Clear()
		{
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
				// A header table always reports one row.
				return 1;
			}
		} // RecordCount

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
		/// Gets or sets the index.
		/// </summary>
		/// <value>The index.</value>
		public int Index
		{
			get
			{
				Validations.OpenCursorState(_state);
				return _indexSchema.GetIndexNumByOrdinal(0);
			}
			set
			{
				Validations.OpenCursorState(_state);
				// The setter only checks that the index exists in the no-key schema; the value is
				// not stored.
				_indexSchema.GetIndexName(value);
			}
		} // Index

		/// <summary>
		/// fetch next
		/// </summary>
		/// <returns></returns>
		public bool FetchNext()
		{
			Validations.OpenCursorState(_state);
			// The sequence is AtStart → Normal (the single row) → AtEnd. Stepping past the row in
			// either direction leaves it off the row and returns false.
			switch (_pos)
			{
				case CursorPosition.AtStart:
					_pos = CursorPosition.Normal;
					return FetchCurrent(); // will position we are found
				case CursorPosition.Normal:
					_pos = CursorPosition.AtEnd;
					return false;
				case CursorPosition.AtEnd:
					return false;
				default:
					throw new ApplicationException("Bad cursor position.");
			}

		} // FetchNext

		/// <summary>
		/// fetch prior
		/// </summary>
		/// <returns></returns>
		public bool FetchPrevious()
		{
			Validations.OpenCursorState(_state);
			switch (_pos)
			{
				case CursorPosition.AtStart:
					return false;
				case CursorPosition.Normal:
					_pos = CursorPosition.AtStart;
					return false;
				case CursorPosition.AtEnd:
					_pos = CursorPosition.Normal;
					// Stepping back from AtEnd lands on the single row again.
					return FetchCurrent(); // not positioned in table, just sets a flag on pos
				default:
					throw new ApplicationException("Bad cursor position.");
			}
		} // FetchPrevious

		/// <summary>
		/// fetch current
		/// </summary>
		/// <returns></returns>
		public bool FetchCurrent()
		{
			Validations.OpenCursorState(_state);
			switch (_pos)
			{
				case CursorPosition.AtStart:
					return false;
				case CursorPosition.Normal:
					return _vhead.FetchCurrent(false);
				case CursorPosition.AtEnd:
					return false;
				default:
					throw new ApplicationException("Bad cursor position.");
			}

		} // FetchCurrent

		/// <summary>
		/// fetch first
		/// </summary>
		/// <returns></returns>
		public bool FetchFirst()
		{
			Validations.OpenCursorState(_state);
			// Position is set to Normal first, so FetchCurrent actually reads the header instead
			// of returning false.
			_pos = CursorPosition.Normal; // so fetch current works
			return FetchCurrent(); // not positioned in table, just sets a flag on pos
		} // FetchFirst

		/// <summary>
		/// fetch last
		/// </summary>
		/// <returns></returns>
		public bool FetchLast()
		{
			Validations.OpenCursorState(_state);
			_pos = CursorPosition.Normal; // so fetch current works
			return FetchCurrent(); // not positioned in table, just sets a flag on pos
		} // FetchLast

		/// <summary>
		/// fetch EQ
		/// </summary>
		/// <returns></returns>
		public bool FetchEQ()
		{
			Validations.OpenCursorState(_state);
			_pos = CursorPosition.Normal; // so fetch current works
			return FetchCurrent(); // not positioned in table, just sets a flag on pos
		} // FetchEQ

		//-----------------------------------------------------------------------
		// IDisposable Interface

		/// <summary>
		/// Closes the cursor.
		/// </summary>
		public void Dispose()
		{
			Close();
		} // Dispose

		//-----------------------------------------------------------------------
		// IDataChange Interface

		/// <summary>
		/// insert
		/// </summary>
		public void Insert()
		{
			// Insert only checks that the cursor is open; no row is added.
			Validations.OpenCursorState(_state);
			// Header tables can NOT be inserted into.
			// Action unsupported per generic query language spec.
		} // Insert

		/// <summary>
		/// update
		/// </summary>
		public void Update()
		{
			Validations.OpenCursorState(_state);
			_vhead.Update();
		} // Update

		/// <summary>
		/// delete
		/// </summary>
		public void Delete()
		{
			// Delete only checks that the cursor is open; nothing is removed.
			Validations.OpenCursorState(_state);
			// Header tables can NOT be deleted from.
			// Action unsupported per generic query language spec.
		} // Delete

		//-----------------------------------------------------------------------
		// IBreakableCursor Interface

		/// <summary>
		/// break
		/// </summary>
		public void Break()
		{
			Close(CursorState.ClosedBreak);
		} // Break

		#region IDataFilter Members

		///<summary>
		/// ClearFilter
		///</summary>
		public void ClearFilter()
		{
			// Filter calls do not check cursor state.
			_vhead.ClearFilter();
		} // ClearFilter

		///<summary>
		/// SetFilter
		///</summary>
		///<param name="filters">filters</param>
		/// <param name="pushDown">push Down</param>
		public void SetFilter(System.Collections.ArrayList filters, bool pushDown)
		{
			_vhead.SetFilter(filters, pushDown);
		} // SetFilter

		#endregion
	}

	#endregion IOHeaderCursor
}

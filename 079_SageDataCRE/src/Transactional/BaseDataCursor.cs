/*
 * Presents the items of many dictionary files as one flat cursor. The file manager's file cursor
 * steps through files, and a 1-based index steps through the items of the current file. Subclasses
 * supply each file's item count through NumItems and load the current item through GetRowBuffer.
 * Each fetch updates _curPos, _curIndex and _endIndex, then loads the item into this object, which
 * is also its own record buffer. FetchNext also applies optional value filters.
 */
using System;
using System.Collections;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Base cursor class for dictionary cursors.
	/// </summary>
	internal class BaseDataCursor : DataBuffer, IDataCursor, IDataFilter
	{
		/// <summary>
		/// AtStart hands the next fetch in either direction to the file cursor; AtEnd makes both
		/// FetchNext and FetchPrevious return false.
		/// </summary>
		protected enum CursorPosition 
		{
			AtStart,
			Normal,
			AtEnd
		}

		protected CursorState _state;
		protected IDataConnection _con;
		protected int _numFileID;

		/// <summary>
		/// _curIndex is the 1-based item position in the current file; _endIndex is NumItems + 1,
		/// so a file with no items has _endIndex 1.
		/// </summary>
		protected int _curIndex;
		protected int _endIndex;
		protected CursorPosition _curPos;
		protected IFileManager _mgr;
		protected string  _indexer;
		/// <summary>
		/// Set while FetchNext is confined to the one file picked by a FILE_ID equality filter;
		/// running past that file's last item then ends the scan and clears the flag.
		/// </summary>
		protected bool _navSpecial;
		protected ArrayList _filterList;

		public BaseDataCursor(Type type) 
			: base(type)
		{
		}

		protected virtual int NumItems 
		{
			get {return 0;}
		}

		/// <summary>
		/// Loads the item at _curIndex when nav is true and returns whether a row is available; the
		/// base loads nothing.
		/// </summary>
		protected virtual bool GetRowBuffer(bool nav)
		{
			return false;
		}

		/// <summary>
		/// Moves the file cursor one file in the given direction and lands on that file's first
		/// (forward) or last (backward) item, repeating while the file reached has no items. When
		/// the file cursor runs out, _curPos becomes AtEnd or AtStart. Example: moving forward over
		/// files of 0 and 2 items gives _curIndex 1 and _endIndex 3.
		/// </summary>
		protected bool MoveFile(bool forward)
		{
			bool f = false;
			if(forward)
			{
				// Go to next file
				do
				{
					f = _mgr.Files.FetchNext();
					if(f)
					{
						_curPos = CursorPosition.Normal;
						_endIndex = NumItems + 1;
						_curIndex = 1;
					}
					else 
					{
						_curPos = CursorPosition.AtEnd;
					}
				}
				while(f && _endIndex == 1);
			}
			else
			{
				// Go to previous file
				do
				{
					f = _mgr.Files.FetchPrevious();
					if(f)
					{
						_curPos = CursorPosition.Normal;
						_endIndex = NumItems + 1;
						_curIndex = _endIndex - 1;
					}
					else 
					{
						_curPos = CursorPosition.AtStart;
					}
				}
				while(f && _endIndex == 1);
			}
			return f;
		}

		#region - IDataCursor Methods -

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

				// We're going to iterate through the files, so save
				// the current cursor position
				int i1 = GetInt32(1);
				int i2 = GetInt32(2);
				int i3 = 0;

				bool f = _mgr.Files.FetchFirst();
				while(f)
				{
					i3 += this.NumItems;
					f = _mgr.Files.FetchNext();
				}

				// Restore the original cursor position
				PutInt32(1, i1);
				PutInt32(2, i2);
				// FetchEQ rebuilds the position from this buffer's FILE_ID and indexer values, so
				// it relies on the fields just restored.
				FetchEQ();

				return i3;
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

		public void Close()
		{
			// Only the first call on an open cursor releases the manager and buffer and raises
			// Closed; later calls, Dispose included, do nothing.
			if(_state == CursorState.Open)
			{
				_state = CursorState.Closed;
				_mgr.Close();
				_mgr = null;
				CloseBuffer();
				if(Closed != null)
					Closed(this, EventArgs.Empty);
			}
		}
		public event EventHandler   Closed;

		public bool FetchNext()
		{
			int fileId = 0;
			// When the first filter is FILE_ID equal to a literal, seek that file's first item
			// directly instead of scanning every file, and confine the scan to it.
			if(!_navSpecial && SetFileIdMode(ref fileId))
			{
				this["FILE_ID"] = fileId;
				this[_indexer] = 1;
				_navSpecial = true;
				if(FetchEQ())
				{
					bool passed = PassesFilter(true);
					// If that item fails the filter, the recursive call skips this branch because
					// _navSpecial is now set, and continues through the loop below within the same
					// file.
					return passed || FetchNext();
				}
				return false;
			}
			bool f = false;
			// Advances one item at a time, crossing into the next non-empty file when needed,
			// until a row passes the filter or none is left.
			do
			{
				Validations.OpenCursorState(_state);
				switch (_curPos)
				{
					case CursorPosition.AtStart:
						f = MoveFile(true);
						break;
					case CursorPosition.Normal:
						_curIndex++;
						if(_curIndex < _endIndex)
						{
							f = true;
						}
						else if(_navSpecial)
						{
							f = false;
							_navSpecial = false;
						}
						else
						{
							f = MoveFile(true);
						}
						break;
					case CursorPosition.AtEnd:
						break;
				}
			}
			while(f && !PassesFilter(f));
			return GetRowBuffer(f);
		}

		public bool FetchPrevious()
		{
			bool f = false;
			Validations.OpenCursorState(_state);
			switch (_curPos)
			{
				case CursorPosition.AtStart:
					f = MoveFile(false);
					break;
				case CursorPosition.Normal:
					_curIndex--;
					if(_curIndex > 0)
					{
						f = true;
					}
					else 
					{
						f = MoveFile(false);
					}
					break;
				case CursorPosition.AtEnd:
					break;
			}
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

		public bool FetchFirst()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchFirst();
			if(f)
			{
				_curPos = CursorPosition.Normal;
				_endIndex = this.NumItems + 1;
				_curIndex = 1;

				// This code is added for Btrieve.  Even if a file has
				// no items, there's still a definition record
				if(_endIndex == 1)
					f = MoveFile(true);
			}
			else 
			{
				_curPos = CursorPosition.AtEnd;
			}
			return GetRowBuffer(f);
		}

		public bool FetchLast()
		{
			Validations.OpenCursorState(_state);
			bool f = _mgr.Files.FetchLast();
			if(f)
			{
				_curPos = CursorPosition.Normal;
				_endIndex = this.NumItems + 1;
				_curIndex = _endIndex - 1;

				if(_endIndex == 1)
					f = MoveFile(false);
			}
			else 
			{
				_curPos = CursorPosition.AtEnd;
			}
			return GetRowBuffer(f);
		}

		public bool FetchEQ()
		{
			Validations.OpenCursorState(_state);
			// Copies this buffer's FILE_ID into the file manager's buffer as the key for the file
			// seek.
			_mgr.FileBuffer[_numFileID] = this["FILE_ID"];
			bool f = _mgr.Files.FetchEQ();
			if(f)
			{
				_curPos = CursorPosition.Normal;
				_endIndex = this.NumItems + 1;
				// The item position comes from this buffer's indexer field, so callers set both
				// FILE_ID and that field before calling.
				_curIndex = (int)this[_indexer];

				if(_endIndex == 1)
					f = MoveFile(true);
			}
			else 
			{
				_curPos = CursorPosition.AtEnd;
			}
			return GetRowBuffer(f);
		}

		#endregion

		#region - IDisposable Members -

		public void Dispose()
		{
			this.Close();
		}

		#endregion

		#region - IDataFilter Members -

		public void ClearFilter()
		{
			_filterList = null;
		}

		public void SetFilter(ArrayList filterList, bool pushDown)
		{
			_filterList = filterList;
		}

		/// <summary>
		/// Returns true with the literal ID only when the first filter is Eq on FILE_ID against a
		/// value rather than a field, and no later filter names FILE_ID. Example: [FILE_ID = 5,
		/// NAME = x] gives 5; [FILE_ID = 5, FILE_ID &lt;&gt; 7] gives false and 0.
		/// </summary>
		private bool SetFileIdMode(ref int fileId)
		{
			if(_filterList == null) return false;

			bool r = false;

			if(_filterList.Count >= 1)
			{
				ValueFilter f = (ValueFilter)_filterList[0];
				if(f._fieldNumber == _numFileID && f._compareOperator == FilterCompareOperator.Eq
					&& !f._valueIsFieldNumber)
				{
					fileId = (int)f._value;
					r = true;
				}
			}
			for(int i = 1; i < _filterList.Count; i++)
			{
				ValueFilter f = (ValueFilter)_filterList[i];
				if(f._fieldNumber == _numFileID)
				{
					r = false;
					fileId = 0;
				}
			}

			return r;
		}

		/// <summary>
		/// An And connector joins an entry to the next one, and any other connector ends a group;
		/// groups are ORed and evaluation stops at the first true group. Example: A(And), B(Or), C
		/// gives (A and B) or C. An empty list passes no row.
		/// </summary>
		private bool PassesFilter(bool nav)
		{
			if(_filterList == null) return true;

			bool result = false;

			for(int i=0; i < _filterList.Count; i++)
			{
				ValueFilter f = (ValueFilter)_filterList[i];
				if(f._connector == FilterConnector.And)
				{
					bool andResult = EvaluateFilter(f, nav);
					// Every group member is evaluated even after one fails; i ends on the group's
					// last member so the outer loop resumes after it.
					while(f._connector == FilterConnector.And && (++i) < _filterList.Count)
					{
						f = (ValueFilter)_filterList[i];
						andResult &= EvaluateFilter(f, nav);
					}
					result |= andResult;
					if(result)
						break;
				}
				else
				{
					result |= EvaluateFilter(f, nav);
					if(result)
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Reloads the current row, then compares the field with the literal, or with another field
		/// of the row when _valueIsFieldNumber is set, converting that side to the field's runtime
		/// type. Returns false when no row loads.
		/// </summary>
		private bool EvaluateFilter(ValueFilter filter, bool nav)
		{
			bool r = false;
			if(GetRowBuffer(nav))
			{
				object fldValue = this[filter._fieldNumber];
				object itemValue = filter._value;
				if(filter._valueIsFieldNumber)
					itemValue = this[(int)filter._value];
				int cmp = 0;
				string s = fldValue.GetType().ToString();
				switch(s)
				{
					case "System.DateTime":
						cmp = ((DateTime)fldValue).CompareTo(System.Convert.ToDateTime(itemValue));
						break;
					case "System.String":
						cmp = ((string)fldValue).CompareTo(itemValue.ToString());
						break;
					case "System.Int32":
						cmp = ((int)fldValue).CompareTo(System.Convert.ToInt32(itemValue));
						break;
					case "System.UInt32":
						uint u32 = (uint)fldValue;
						cmp = u32.CompareTo(System.Convert.ToUInt32(itemValue));
						break;
					case "System.Int16":
						cmp = ((short)fldValue).CompareTo(System.Convert.ToInt16(itemValue));
						break;
					case "System.UInt16":
						cmp = ((ushort)fldValue).CompareTo(System.Convert.ToUInt16(itemValue));
						break;
					case "System.Int64":
						cmp = ((long)fldValue).CompareTo(System.Convert.ToInt64(itemValue));
						break;
					case "System.UInt64":
						cmp = ((ulong)fldValue).CompareTo(System.Convert.ToUInt64(itemValue));
						break;
					case "System.Double":
						cmp = ((double)fldValue).CompareTo(System.Convert.ToDouble(itemValue));
						break;
					case "System.Decimal":
						cmp = ((decimal)fldValue).CompareTo(System.Convert.ToDecimal(itemValue));
						break;
					case "System.Byte":
						cmp = ((byte)fldValue).CompareTo(System.Convert.ToByte(itemValue));
						break;
					case "System.SByte":
						cmp = ((sbyte)fldValue).CompareTo(System.Convert.ToSByte(itemValue));
						break;
					case "System.Boolean":
						cmp = ((bool)fldValue).CompareTo(System.Convert.ToBoolean(itemValue));
						break;
				}
				switch(filter._compareOperator)
				{
					case FilterCompareOperator.Eq:
						r = (cmp == 0);
						break;
					case FilterCompareOperator.NotEq:
						r = (cmp != 0);
						break;
					case FilterCompareOperator.Gt:
						r = (cmp > 0);
						break;
					case FilterCompareOperator.GtEq:
						r = (cmp >= 0);
						break;
					case FilterCompareOperator.Lt:
						r = (cmp < 0);
						break;
					case FilterCompareOperator.LtEq:
						r = (cmp <= 0);
						break;
					case FilterCompareOperator.Like:
						// A Like filter makes FetchNext throw here.
						throw new Exception("Like not available on system tables.");
				}
			}
			return r;
		}

		#endregion
	}
}

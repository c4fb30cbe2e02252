/*
 * Walks the rows of a keyed DataTable through a DataView and acts as its own record buffer. Each
 * fetch copies the row at the current position into a detached row, and reads and writes through
 * the indexers touch only that copy. Field numbers are zero-based column ordinals taken from
 * DataTableFieldSchema. Index 0 is the primary key, ordered by the view's default sort, and index
 * -1 leaves the view unsorted. SetFilter turns ValueFilter lists into a RowFilter expression, and
 * Close and Break each end the cursor once and raise Closed.
 */
using System.Text;
using System.Data;

namespace Sage.Data.CRE.Transactional
{
	internal class DataTableCursor : DataRecordBufferBase, IDataCursor, System.IDisposable, IBreakableCursor, IDataFilter
	{
		private CursorState			_state;

		private IDataConnection		_con;

		private DataView			_view;
	
		/// <summary>
		/// Current index number: 0 for the primary key, or -1 for no key.
		/// </summary>
		private int					_index;

		/// <summary>
		/// Position in the view, where -1 is before the first row and Count is after the last.
		/// </summary>
		private int					_curRowIndex;
		
		/// <summary>
		/// Detached row from NewRow that is never added to the table, so changes made through the
		/// indexers do not reach the table.
		/// </summary>
		private DataRow				_curRowBuffer;

		private DataIndexSchema 	_indexSchema;
		private DataTableFieldSchema	    _fieldSchema;

		public DataTableCursor(IDataConnection con, DataTable dt)
		{
			// The constructor builds the index schema from the key columns, so a table without a
			// primary key is rejected.
			if (dt.PrimaryKey.Length == 0)
				throw new System.ArgumentException("DataTable requires a primary key.");

			_state = CursorState.Open;
			_con = con;

			_view = new DataView(dt);
			// With no Sort string, the default sort orders rows by the primary key, which is the
			// order DataView.Find searches in FetchEQ.
			_view.ApplyDefaultSort = true;

			_fieldSchema = new DataTableFieldSchema(_view.Table);

			string[] names = new string[dt.PrimaryKey.Length];
			int[] nums = new int[dt.PrimaryKey.Length];

			for (int i=0; i < names.Length; i++)
			{
				names[i] = dt.PrimaryKey[i].ColumnName;
				nums[i] = _fieldSchema.GetFieldNum(names[i]);
			}

			_indexSchema = DataIndexSchema.PrimaryKeyAndNoKey(names, nums);
			
			_index = 0;
			_curRowIndex = -1;

			Clear();
		}

		~DataTableCursor()
		{
			Close();
		}

		protected DataRow RowBuffer
		{
			get { return _curRowBuffer; }
		}

		protected DataRow CurrentRow
		{
			get { return _view[_curRowIndex].Row; }
		}

		
		void Close(CursorState state)
		{
			// Only the first call made in the Open state has any effect, so Close after Break
			// keeps the Broken state and Closed is raised only once.
			if (_state == CursorState.Open)
			{
				_state = state;
				_indexSchema = null;
				_fieldSchema = null;
				_view = null;

				if (this.Closed != null)
					this.Closed(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Tests to see if the cursor is currently pointing to
		/// a position within the list.
		/// </summary>
		bool ValidRowIndex()
		{
			// Clamping lets a step back from past the end land on the last row: with 3 rows,
			// position 5 becomes 3, and FetchPrevious then reads row 2.
			int count = _view.Count;
			if (_curRowIndex > -1 && _curRowIndex < count)
			{
				return true;
			}

			// keep the cursor just outside the list
			if (_curRowIndex > count)
				_curRowIndex = count;
			else if (_curRowIndex < -1)
				_curRowIndex = -1;
			return false;
		}

		bool GetRowBuffer()
		{
			if (ValidRowIndex())
			{
				// Copies the values only; the row in the table is not modified.
				_curRowBuffer.ItemArray = CurrentRow.ItemArray;
				return true;
			}

			return false;
		}

		public IDataConnection Connection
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

				return _indexSchema;
			}
		}

		public CursorState State
		{
			get { return _state; }
		}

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

				// GetIndexName throws ArgumentException for an index number not in the schema,
				// before any state changes.
				string name = _indexSchema.GetIndexName(value);

				_index = value;

				if (_index == 0)
				{
					_view.ApplyDefaultSort = true;
				}
				else
				{
					_view.ApplyDefaultSort = false;
				}
			}
		}

		public int RecordCount
		{
			get
			{
				Validations.OpenCursorState(_state);

				return _view.Count;
			}
		}

		public void Close()
		{
			Close(CursorState.Closed);
		}

		public event System.EventHandler Closed;

		public bool FetchNext()
		{
			Validations.OpenCursorState(_state);

			_curRowIndex++;

			return GetRowBuffer();
		}

		public bool FetchPrevious()
		{
			Validations.OpenCursorState(_state);

			_curRowIndex--;

			return GetRowBuffer();
		}

		public bool FetchCurrent()
		{
			Validations.OpenCursorState(_state);

			return GetRowBuffer();
		}

		public bool FetchFirst()
		{
			Validations.OpenCursorState(_state);

		    _curRowIndex = 0;

		    return GetRowBuffer();
		}

		public bool FetchLast()
		{
			Validations.OpenCursorState(_state);

			// On an empty view this gives -1, so the fetch returns false.
			_curRowIndex = _view.Count - 1;

			return GetRowBuffer();
		}

		public bool FetchEQ()
		{
			Validations.OpenCursorState(_state);
			Validations.NoKeyNotAllowed(_index);

			// Key values come from the record buffer by column ordinal, so callers set the key
			// fields in the buffer before calling.
			DataColumn[] key = _view.Table.PrimaryKey;
			object[] val = new object[key.Length];
			for (int i=0; i < key.Length; i++)
			{
				val[i] = this[key[i].Ordinal];
			}

			// Find returns -1 when no row matches, so the cursor then sits before the first row
			// and the fetch returns false.
			_curRowIndex = _view.Find(val);

			return GetRowBuffer();
		}

		public void Dispose()
		{
			Close();
		}


		public override IDataFieldSchema FieldSchema
		{
			get { return _fieldSchema; }
		}

		public override object this[int i]
		{
			get { return _curRowBuffer[i]; }
			set { _curRowBuffer[i] = value; }
		}

        public override object this[string name]
        {
            get { return _curRowBuffer[name]; }
            set { _curRowBuffer[name] = value; }
        }

		public override void Clear()
		{
			// A new row holds the column defaults, which discards the previous buffer contents.
			_curRowBuffer = _view.Table.NewRow();
		}

		public void Break()
		{
			Close(CursorState.Broken);
		}

		#region IDataFilter Members

		public void ClearFilter()
		{
			_view.RowFilter = string.Empty;
		}

		/// <summary>
		/// Builds one expression from all the filters. For example, Name Matches "O'Neil" with And,
		/// followed by Qty GreaterThan 5, gives "Name = 'O''Neil' AND Qty &gt; 5", with quotes
		/// inside strings doubled.
		/// </summary>
		public void SetFilter(System.Collections.ArrayList filterList, bool pushDown)
		{
			StringBuilder sb = new StringBuilder();

			int count = filterList.Count;
			for (int i=0; i < count; i++)
			{
				ValueFilter f = (ValueFilter) filterList[i];

				if (f.Operator == FilterCompareOperator.NotMatches)
					sb.Append("NOT ");

				sb.Append(_fieldSchema.GetFieldName(f.FieldNumber));

				switch (f.Operator)
				{
					case FilterCompareOperator.Matches:
						sb.Append(" = ");
						break;
					case FilterCompareOperator.GreaterThanOrEqualTo:
						sb.Append(" >= ");
						break;
					case FilterCompareOperator.GreaterThan:
						sb.Append(" > ");
						break;
					case FilterCompareOperator.LessThanOrEqualTo:
						sb.Append(" <= ");
						break;
					case FilterCompareOperator.MatchesBeginning:
					case FilterCompareOperator.NotMatches:
						sb.Append(" LIKE ");
						break;
					case FilterCompareOperator.LessThan:
						sb.Append(" < ");
						break;
					case FilterCompareOperator.NotEqual:
						sb.Append(" <> ");
						break;
				}

				if (f.ValueIsFieldNumber)
				{
					sb.Append(_fieldSchema.GetFieldName((int) f.Value));
				}
				else
				{
					System.Type vType = f.Value.GetType();
					switch (vType.ToString())
					{
						case "System.String":
							sb.AppendFormat("'{0}'", f.Value.ToString().Replace("'", "''"));
							break;
						case "System.DateTime":
							// DateTime values are written with their invariant-culture ToString
							// inside # delimiters.
							sb.AppendFormat("#{0}#", ((System.DateTime) f.Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
							break;
						default:
							// Invariant culture keeps a number such as 1.5 written with a period,
							// whatever the current culture is.
							sb.Append(System.Convert.ToString(f.Value, System.Globalization.CultureInfo.InvariantCulture));
							break;
					}
				}

				switch (f.Connector)
				{
					case FilterConnector.None:
						break;
					case FilterConnector.And:
						sb.Append(" AND ");
						break;
					case FilterConnector.Or:
						sb.Append(" OR ");
						break;
				}
			}

			// An empty list gives an empty expression, which shows all rows.
			_view.RowFilter = sb.ToString();
		}

		#endregion
	}
}

/*
 * Keeps DataSetParameter objects in a single ArrayList, in the order they were added. Lookups by
 * name go through GetIndex, a linear scan that ignores case. The name-based setters replace a
 * matching entry or append when none exists. The IList and ICollection members pass straight
 * through to the ArrayList, except that the index accessors and RemoveAt(int) check the range
 * first.
 */
using System;
using System.Collections;
using System.Data;

namespace Sage.Data.DataSetXML
{
	/// <summary>
	/// Summary description for DataSetParameterCollection.
	/// </summary>
	public class DataSetParameterCollection : IDataParameterCollection
	{
		/// <summary>
		/// Every item must implement IDataParameter, because GetIndex casts each entry to
		/// IDataParameter when it searches by name.
		/// </summary>
		private ArrayList _values = new ArrayList();

		object System.Data.IDataParameterCollection.this[string parameterName] 
		{
			get 
			{ 
				// A missing name reaches the ArrayList as index -1 and surfaces as its
				// ArgumentOutOfRangeException, unlike the typed indexer, which throws its own
				// message.
				int index = GetIndex(parameterName);
				return _values[index];
			}
			set 
			{ 
				// Works as an upsert: an unknown name appends the value and a known name
				// overwrites that entry in place.
				int index = GetIndex(parameterName);
				if (index == -1)
				{
					_values.Add(value);
					return;
				}
				_values[index] = value;
			}
		}

		void System.Data.IDataParameterCollection.RemoveAt(string parameterName)
		{
			int index = GetIndex(parameterName);
			// An unknown name passes -1 to the ArrayList, which throws.
			_values.RemoveAt(index);
		}

		bool System.Data.IDataParameterCollection.Contains(string parameterName)
		{
			bool found = (GetIndex(parameterName) != -1);
			return found;
		}

		int System.Data.IDataParameterCollection.IndexOf(string parameterName)
		{
			return GetIndex(parameterName);
		}

		protected ArrayList List
		{
			get { return _values; }
		}

		public void Clear() 
		{
			_values.Clear();
		}

		/// <summary>
		/// Does not check for duplicate names; if a name is added twice, lookups by name find only
		/// the first entry.
		/// </summary>
		public DataSetParameter Add(DataSetParameter param)
		{
			this._values.Add(param);
			return param;
		}

		public void AddRange(DataSetParameter[] parameters)
		{
			foreach (DataSetParameter parameter in parameters) { _values.Add(parameter); }
		}

		public DataSetParameter this[string parameterName]
		{
			get 
			{ 
				int index = GetIndex(parameterName);
				// The message reminds callers that names are matched in full, including any
				// leading @ prefix.
				if (index == -1) { throw new ApplicationException(string.Format("{0} not found.  Did you forget the @?", parameterName)); }
				return (DataSetParameter)_values[index];
			}
			set 
			{ 
				int index = GetIndex(parameterName);
				if (index == -1)
				{
					_values.Add(value);
					return;
				}
				_values[index] = value;
			}
		}

		#region IList Members

		bool System.Collections.IList.IsReadOnly
		{
			get{ return false; }
		}

		object System.Collections.IList.this[int index]
		{
			get
			{
				// A read outside 0..Count-1 returns null, and a write outside that range is
				// silently ignored.
				if ((index < 0) || (index >= _values.Count)) { return null; }
				return _values[index];
			}
			set
			{
				if ((index < 0) || (index >= _values.Count)) { return; }
				_values[index] = value;
			}
		}

		void System.Collections.IList.RemoveAt(int index)
		{
			if ((index < 0) || (index >= _values.Count)) { return; }
			_values.RemoveAt(index);
		}

		void System.Collections.IList.Insert(int index, object value)
		{
			// Has no range guard of its own, so the ArrayList throws for an index outside
			// 0..Count.
			_values.Insert(index, value);
		}

		void System.Collections.IList.Remove(object value)
		{
			_values.Remove(value);
		}

		bool System.Collections.IList.Contains(object value)
		{
			return _values.Contains(value);
		}

		void System.Collections.IList.Clear()
		{
			_values.Clear();
		}

		int System.Collections.IList.IndexOf(object value)
		{
			return _values.IndexOf(value);
		}

		int System.Collections.IList.Add(object value)
		{
			return _values.Add(value);
		}

		bool System.Collections.IList.IsFixedSize
		{
			get{ return false; }
		}

		#endregion
		#region ICollection Members

		public bool IsSynchronized
		{
			get{ return _values.IsSynchronized; }
		}

		public int Count
		{
			get{ return _values.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			_values.CopyTo(array, index);
		}

		public Object SyncRoot
		{
			get{ return _values.SyncRoot; }
		}

		#endregion
		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return _values.GetEnumerator();
		}

		#endregion

		private int GetIndex(string parameterName)
		{
			for (int i= 0; i < _values.Count; i++)
			{
				if (((IDataParameter)_values[i]).ParameterName.ToUpper() == parameterName.ToUpper()) { return i; }
			}

			return -1;
		}
	}
}

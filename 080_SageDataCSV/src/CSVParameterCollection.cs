/*
 * Keeps a command's parameters in an ArrayList and finds them by name with a case-insensitive
 * linear scan. The string indexer, Contains and RemoveAt(string) all go through IndexOf, so the
 * first matching parameter wins.
 */
using System;
using System.Collections;
using System.Data;

namespace Sage.Data.CSV
{
	/// <summary>
	/// The parameters of a CSVCommand, looked up by ParameterName (first match; null when absent).
	/// </summary>
	public class CSVParameterCollection : ArrayList, IDataParameterCollection
	{
		public IDataParameter this[string parameterName]
		{
			get
			{
				int index = IndexOf(parameterName);
				return index < 0 ? null : (IDataParameter)base[index];
			}
			set
			{
				int index = IndexOf(parameterName);
				// Setting an unknown name appends the value instead of failing, so a later lookup
				// finds it.
				if (index < 0) { Add(value); } else { base[index] = value; }
			}
		}

		object IDataParameterCollection.this[string parameterName]
		{
			get { return this[parameterName]; }
			set { this[parameterName] = (IDataParameter)value; }
		}

		public bool Contains(string parameterName)
		{
			return IndexOf(parameterName) != -1;
		}

		public int IndexOf(string parameterName)
		{
			for (int i = 0; i < Count; i++)
			{
				if (string.Equals(((IDataParameter)base[i]).ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}

		public void RemoveAt(string parameterName)
		{
			// An unknown name gives index -1, which ArrayList.RemoveAt rejects with
			// ArgumentOutOfRangeException.
			RemoveAt(IndexOf(parameterName));
		}
	}
}

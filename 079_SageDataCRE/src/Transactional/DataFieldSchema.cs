/*
 * Describes fields from an array of name and type entries, numbering them from 1 so that field
 * number n is array entry n-1. Name lookups scan the array and ignore case.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	internal sealed class DataFieldSchema : IDataFieldSchema
	{
		private FieldSchemaInfo[] _schema;

		public DataFieldSchema(FieldSchemaInfo[] schema)
		{
			_schema = schema;
		}

		public int FieldCount
		{
			get { return _schema.Length; }
		}

		public bool IsValidFieldName(string name)
		{
			bool found = false;

			for (int i=0; i < _schema.Length; i++)
			{
				if (string.Compare(name, _schema[i].FieldName, true) == 0)
				{
					found = true;
					break;
				}
			}

			return found;
		}
        
		public int GetFieldNum(string name)
		{
			for (int i=0; i < _schema.Length; i++)
			{
				if (string.Compare(name, _schema[i].FieldName, true) == 0)
				{
					// Converts position to number: with fields a, b and c, GetFieldNum("B")
					// returns 2.
					return i+1;
				}
			}

			string msg = string.Format(
				"Field name {0} is not in this schema.", name);
			throw new IndexOutOfRangeException(msg);
		}

		public int GetFieldNumByOrdinal(int i)
		{
			return i+1;
		}


		public string GetFieldName(int num)
		{
			// There is no range check here, so number 0 or a number past the end throws
			// IndexOutOfRangeException from the array.
			return _schema[num-1].FieldName;
		}

		public string GetFieldDescription(int num)
		{
			return _schema[num-1].FieldName;
		}


		public Type GetFieldType(int num)
		{
			return _schema[num-1].FieldType;
		}
	}
}

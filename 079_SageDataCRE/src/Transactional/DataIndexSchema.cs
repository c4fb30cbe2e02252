/*
 * Holds a fixed list of index descriptions and answers index queries by scanning it. The factory
 * methods build the usual shapes: number 0 is the primary key, and number -1 is the key-less order
 * with no fields. Lookups by number or by name search the entries, while GetIndexNumByOrdinal goes
 * by array position.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	internal sealed class DataIndexSchema : IDataIndexSchema
	{
		private IndexSchemaInfo[] _info;

		/// <summary>
		/// Builds a single entry, number -1, with empty field lists, for tables that have no key.
		/// </summary>
		public static DataIndexSchema NoKey()
		{
			IndexSchemaInfo[] info = new IndexSchemaInfo[1];
            info[0].Name = "NoKey";
			info[0].Num = -1;
			info[0].FieldNames = new string[0];
			info[0].FieldNums = new int[0];

			return new DataIndexSchema(info);
		}

		public static DataIndexSchema PrimaryKey(
			string[] names, int[] nums)
		{
			IndexSchemaInfo[] info = new IndexSchemaInfo[1];
			info[0].Name = "PrimaryKey";
			info[0].Num = 0;
			info[0].FieldNames = names;
			info[0].FieldNums = nums;

			return new DataIndexSchema(info);
		}

		/// <summary>
		/// Ordinal 0 maps to index 0 and ordinal 1 to index -1, so callers can enumerate both
		/// orders.
		/// </summary>
		public static DataIndexSchema PrimaryKeyAndNoKey(
			string[] names, int[] nums)
		{
			IndexSchemaInfo[] info = new IndexSchemaInfo[2];
            info[0].Name = "PrimaryKey";
            info[0].Num = 0;
			info[0].FieldNames = names;
			info[0].FieldNums = nums;

            info[1].Name = "NoKey";
			info[1].Num = -1;
			info[1].FieldNames = new string[0];
			info[1].FieldNums = new int[0];

			return new DataIndexSchema(info);
		}


		public DataIndexSchema(IndexSchemaInfo[] info)
		{
			_info = info;
		}

		public int IndexCount
		{
			get { return _info.Length; }
		}

		public int GetIndexNum(string name)
		{
			for (int i=0; i < _info.Length; i++)
			{
				// The comparison is case-sensitive, so the name must match exactly.
				if (string.Compare(name, _info[i].Name) == 0)
				{
					return _info[i].Num;
				}
			}

			string msg = string.Format("No index with name {0} was found.", name);
			throw new ArgumentException(msg, "name");
		}

		public string GetIndexName(int num)
		{
			for (int i=0; i < _info.Length; i++)
			{
				if (_info[i].Num == num)
				{
					return _info[i].Name;
				}
			}

			string msg = string.Format("No index number {0} was found.", num);
			throw new ArgumentException(msg, "num");
		}

        public int GetIndexNumByOrdinal(int ord)
        {
            // Goes by position, not by number; for PrimaryKeyAndNoKey, ordinal 1 returns -1.
            return _info[ord].Num;
        }

		public string[] GetIndexFieldNames(int num)
		{
			for (int i=0; i < _info.Length; i++)
			{
				if (_info[i].Num == num)
				{
					// Returns the stored array itself, so a caller that changes it also changes
					// the schema.
					return _info[i].FieldNames;
				}
			}

			string msg = string.Format("No index number {0} was found.", num);
			throw new ArgumentException(msg, "num");
		}

		public int[] GetIndexFieldNumbers(int num)
		{
			for (int i=0; i < _info.Length; i++)
			{
				if (_info[i].Num == num)
				{
					return _info[i].FieldNums;
				}
			}

			string msg = string.Format("No index number {0} was found.", num);
			throw new ArgumentException(msg, "num");
		}
	}
}

namespace Sage.Data.CRE.Transactional
{
	using System;

	/// <summary>
	/// IORecordIndexSchema defines an implementation of the IDataIndexSchema
	/// interface which exposes the index structure of a record file.
	/// </summary>
	internal class IORecordIndexSchema : IDataIndexSchema
	{
		private IVirtualDictionary _dct;
		private System.Collections.Generic.List<KeyDef> _keys;

		/// <summary>
		/// Initialize a new "instance" of this class for the specified dictionary.
		/// </summary>
		/// <param name="dct"></param>
		/// <param name="num"></param>
		public IORecordIndexSchema(IVirtualDictionary dct, int num)
		{
			_dct = dct;

			// collect the primary key and any alternates
			_keys = new System.Collections.Generic.List<KeyDef>();

			// add the primary key; fixed, since the Marshal Dictionary is busted.
			KeyDef primary = default(KeyDef);
			primary.KeyID = 0;
			primary.KeyDescription = "PrimaryKey";
			RecordDef recDef = _dct.GetRecordDef(num);
			// Only the first NumKeyFields slots are meaningful. The remaining slots past the key
			// length are filled but never read.
			primary.NumFields = recDef.NumKeyFields;
			int count = 0;
			// The primary key is taken as the record's leading fields. For example, StartField 10
			// with 3 key fields gives fields 10, 11 and 12.
			primary.FieldNum1 = recDef.StartField + count++;
			primary.FieldNum2 = recDef.StartField + count++;
			primary.FieldNum3 = recDef.StartField + count++;
			primary.FieldNum4 = recDef.StartField + count++;
			primary.FieldNum5 = recDef.StartField + count++;
			primary.FieldNum6 = recDef.StartField + count++;
			primary.FieldNum7 = recDef.StartField + count++;
			primary.FieldNum8 = recDef.StartField + count++;
			primary.FieldNum9 = recDef.StartField + count++;
			primary.FieldNum10 = recDef.StartField + count++;
			primary.FieldNum11 = recDef.StartField + count++;
			primary.FieldNum12 = recDef.StartField + count++;
			primary.FieldNum13 = recDef.StartField + count++;
			primary.FieldNum14 = recDef.StartField + count++;
			primary.FieldNum15 = recDef.StartField + count++;
			_keys.Add(primary);

			// now find all alternate keys for this record specifically.
			FileDef fileDef = _dct.GetFileDef();
			// Alternate keys are numbered from 1 across the whole file. Only those whose RecordNum
			// matches this record are kept, and each keeps its file-wide number as its KeyID.
			for (int i = 1; i <= fileDef.NumAltKeys; i++)
			{
				KeyDef keyDef = _dct.GetKeyDef(i);
				if (num == keyDef.RecordNum)
				{
					keyDef.KeyID = i;
					_keys.Add(keyDef);
				}
			}
		} // IORecordIndexSchema

		/// <summary>
		/// retrieves the first fifteen key fields in a given KeyDef
		/// </summary>
		/// <param name="keyDef">a key definition</param>
		/// <returns>the first fifteen key fields in the given KeyDef</returns>
		private int[] GetKeyFields(KeyDef keyDef)
		{
			// a 15 element array, since everywhere else
			// keys are defined that way.
			int[] keyFields = new int[15];
			keyFields[0] = keyDef.FieldNum1;
			keyFields[1] = keyDef.FieldNum2;
			keyFields[2] = keyDef.FieldNum3;
			keyFields[3] = keyDef.FieldNum4;
			keyFields[4] = keyDef.FieldNum5;
			keyFields[5] = keyDef.FieldNum6;
			keyFields[6] = keyDef.FieldNum7;
			keyFields[7] = keyDef.FieldNum8;
			keyFields[8] = keyDef.FieldNum9;
			keyFields[9] = keyDef.FieldNum10;
			keyFields[10] = keyDef.FieldNum11;
			keyFields[11] = keyDef.FieldNum12;
			keyFields[12] = keyDef.FieldNum13;
			keyFields[13] = keyDef.FieldNum14;
			keyFields[14] = keyDef.FieldNum15;

			return keyFields;
		} // GetKeyFields

		#region IDataIndexSchema Members

		/// <summary>
		/// GetIndexCount
		/// </summary>
		public int IndexCount
		{
			get { return _keys.Count; }
		} // GetIndexCount

		/// <summary>
		/// GetIndexNum
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public int GetIndexNum(string name)
		{
			string message;
			foreach (KeyDef dbKeyDef in _keys)
			{
				// Names are compared case-sensitively. The primary key's name is "PrimaryKey".
				if (name == dbKeyDef.KeyDescription)
				{
					return dbKeyDef.KeyID;
				}
			}

			message = string.Format("No index with name {0} was found.", name);
			throw new ArgumentException(message, "name");
		} // GetIndexNum

		/// <summary>
		/// GetIndexName
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public string GetIndexName(int num)
		{
			string message;
			foreach (KeyDef dbKeyDef in _keys)
			{
				if (num == dbKeyDef.KeyID)
				{
					return dbKeyDef.KeyDescription;
				}
			}

			message = string.Format("No index number {0} was found.", num);
			throw new ArgumentException(message, "num");
		} // GetIndexName

		/// <summary>
		/// GetIndexNumByOrdinal
		/// </summary>
		/// <param name="ord"></param>
		/// <returns></returns>
		public int GetIndexNumByOrdinal(int ord)
		{
			// The ordinal is a list position, not a KeyID. Position 0 is always the primary key.
			return _keys[ord].KeyID;
		} // GetIndexNumByOrdinal

		/// <summary>
		/// GetIndexFieldNames
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public string[] GetIndexFieldNames(int num)
		{
			string message;
			foreach (KeyDef keyDef in _keys)
			{
				if (num == keyDef.KeyID)
				{
					int[] keyFields = GetKeyFields(keyDef);

					// A key with more than 15 fields would run past keyFields.
					string[] names = new string[keyDef.NumFields];
					for (int i = 0; i < keyDef.NumFields; ++i)
					{
						FieldDef fieldDef = _dct.GetFieldDef(keyFields[i]);
						names[i] = fieldDef.FieldName;
					}
					return names;
				}
			}

			message = string.Format("No index number {0} was found.", num);
			throw new ArgumentException(message, "num");
		} // GetIndexFieldNames

		/// <summary>
		/// GetIndexFieldNumbers
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public int[] GetIndexFieldNumbers(int num)
		{
			string message;
			foreach (KeyDef keyDef in _keys)
			{
				if (num == keyDef.KeyID)
				{
					int[] keyFields = GetKeyFields(keyDef);

					int[] numbers = new int[keyDef.NumFields];
					for (int i = 0; i < keyDef.NumFields; ++i)
					{
						numbers[i] = keyFields[i];
					}
					return numbers;
				}
			}

			message = string.Format("No index number {0} was found.", num);
			throw new ArgumentException(message, "num");
		} // GetIndexFieldNumbers

		#endregion IDataIndexSchema Members
	}
}

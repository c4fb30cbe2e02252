/*
 * Exposes the public fields of any object as a record whose fields can be reached by name or by
 * number, and also describes those fields as a schema with one primary-key index. The constructor
 * reads each public field's FieldAttribute once and fills a name map, a number map, an ordinal
 * list and a key list, which every later lookup uses. It then calls Clear to create the backing
 * object. The typed Get and Put methods, the indexers and the bulk GetValues and PutValues all
 * read and write that one object through reflection, so they act on whatever InternalBufferObject
 * holds at the time.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

namespace Sage.Data.CRE.Transactional
{
	internal class DataBuffer : IDataRecordBuffer, IDataFieldSchema, IDataIndexSchema
	{
		/// <summary>
		/// Type whose instances serve as the record; Clear and the InternalBufferObject setter both
		/// depend on it.
		/// </summary>
		private Type					_type;
		private object					_buffer;

		/// <summary>
		/// Ordinal list of the non-internal fields, in the order reflection returned them;
		/// FieldCount, GetFieldByOrdinal and the bulk methods use only this list.
		/// </summary>
		private List<Field>				_fields;
		/// <summary>
		/// Key-marked fields, in the same discovery order; GetIndexFieldNames and
		/// GetIndexFieldNumbers report them in this order.
		/// </summary>
		private List<Field>			    _primaryKey;
		/// <summary>
		/// Name lookup ignores case because of the comparer passed in the constructor, so "Total"
		/// and "TOTAL" find the same field.
		/// </summary>
		private Hashtable				_nameMap;
		/// <summary>
		/// Keyed by the attribute's Number and holding internal fields too, so a field that is not
		/// in the ordinal list can still be read by number.
		/// </summary>
		private Hashtable				_numMap;


		/// <summary>
		/// Pairs the reflected field with its attribute, so one lookup gives both the accessor and
		/// the metadata.
		/// </summary>
		private struct Field
		{
			public FieldInfo Info;
			public FieldAttribute Attr;
		
			public Field(FieldInfo info, FieldAttribute attr)
			{
				Info = info;
				Attr = attr;
			}
		}

		public DataBuffer(Type type)
		{
			_type = type;
			_fields = new List<Field>();
			_primaryKey = new List<Field>();
            // Hashtable.Add below throws ArgumentException on a repeated key, so two fields with
            // the same name in any letter case, or with the same number, stop construction.
            _nameMap = new Hashtable(CaseInsensitiveHashCodeProvider.Default, CaseInsensitiveComparer.Default);
			_numMap = new Hashtable();

			FieldInfo[] fields = _type.GetFields();
			foreach (FieldInfo i in fields)
			{
				FieldAttribute attr = 
					(FieldAttribute)Attribute.GetCustomAttribute(i, typeof(FieldAttribute));

				// some fields may be ignored for internal
				// implementation purposes, such as references
				// to other database connections.
				if (attr == null || attr.Ignore == true)
					continue;

				// Internal fields go into both maps and may be key fields, but they are left out
				// of the ordinal list. FieldCount and GetValues therefore do not see them, while
				// access by name and by number still works.
				Field field = new Field(i, attr);
				if (attr.Internal == false)
					_fields.Add(field);
				_nameMap.Add(attr.Name, field);
				_numMap.Add(attr.Number, field);
				if (attr.Key)
					_primaryKey.Add(field);
			}

		    // Creates the first backing object, so the buffer can be read right after
		    // construction.
		    Clear();
		}

		~DataBuffer()
		{
			CloseBuffer();
		}

		/// <summary>
		/// Drops every reference; any later member access on this instance fails with a null
		/// reference.
		/// </summary>
		public void CloseBuffer()
		{
			_type = null;
			_fields = null;
			_primaryKey = null;
			_buffer = null;
			_nameMap = null;
			_numMap = null;
		}

		/// <summary>
		/// Provides access to the underlying buffer. Newly
		/// Assigned objects must be of the same type as
		/// the strongly typed IDataRecordBuffer.
		/// </summary>
		public Object InternalBufferObject
		{
			get { return _buffer; }
			set
			{
				// Requires the exact type, so an instance of a derived type is also rejected with
				// InvalidCastException.
				if (value.GetType() != _type)
					throw new InvalidCastException();
			
				_buffer = value;
			}
		}

        /// <summary>
        /// Looks the name up in the case-insensitive map and turns a miss into an
        /// IndexOutOfRangeException that names the field.
        /// </summary>
        Field GetField(string name)
        {
            object o = _nameMap[name];
            
            if (o == null)
                throw new IndexOutOfRangeException(string.Format("Field name {0} was not found.", name));
            
            return (Field)o;
        }

		/// <summary>
		/// The Hashtable indexer returns null for a missing key, and that null is turned into an
		/// IndexOutOfRangeException carrying the number.
		/// </summary>
		Field GetField(int num)
		{
            object o = _numMap[num];
			
            if (o == null)
                throw new IndexOutOfRangeException(string.Format("Field number {0} was not found.", num));
			
            // using the hash, found the field
            return (Field)o;
		}

        /// <summary>
        /// The ordinal is a position in the list of non-internal fields, not a field number; a
        /// position out of range throws from List.
        /// </summary>
        Field GetFieldByOrdinal(int ord)
        {
            return _fields[ord];
        }

		/// <summary>
		/// The number of available fields in this data schema.
		/// </summary>
		public int FieldCount
		{
			get { return _fields.Count; }
		}
        
        /// <summary>
        /// Uses the same case-insensitive name map as GetField, but a miss returns false instead of
        /// throwing.
        /// </summary>
        public bool IsValidFieldName(string name)
        {
            object o = _nameMap[name];

            if (o == null)
                return false;

            return true;
        }

        public int GetFieldNum(string name)
        {
            return GetField(name).Attr.Number;
        }

        public int GetFieldNumByOrdinal(int ord)
        {
            return GetFieldByOrdinal(ord).Attr.Number;
        }

		public string GetFieldName(int num)
		{
			return GetField(num).Attr.Name;
		}

		/// <summary>
		/// Returns the attribute name, the same value that GetFieldName returns.
		/// </summary>
		public string GetFieldDescription(int num)
		{
			return GetField(num).Attr.Name;
		}


		public Type GetFieldType(int num)
		{
			return GetField(num).Info.FieldType;
		}

		/// <summary>
		/// The schema always reports exactly one index, number 0, named PrimaryKey, whose fields
		/// are the key-marked fields.
		/// </summary>
		public int IndexCount
		{
			get { return 1; }
		}

		public int GetIndexNum(string name)
		{
			// The comparison is exact and case-sensitive, so "primarykey" is rejected.
			if (name == "PrimaryKey")
                return 0;
            
            string msg = string.Format("No index with name {0} was found.", name);
            throw new ArgumentException(msg, "name");
		}

		public string GetIndexName(int num)
		{
			if (num == 0)
                return "PrimaryKey";
            
            string msg = string.Format("No index number {0} was found.", num);
            throw new ArgumentException(msg, "num");
		}

        public int GetIndexNumByOrdinal(int ord)
        {
            if (ord == 0)
                return 0;
            else
                throw new IndexOutOfRangeException();
        }

		/// <summary>
		/// Builds a new array on each call; with no key-marked fields the result is an empty array
		/// rather than an error.
		/// </summary>
		public string[] GetIndexFieldNames(int num)
		{
			if (num != 0)
			{
				string msg = string.Format("No index number {0} was found.", num);
				throw new ArgumentException(msg, "num");
			}

			string[] n = new string[_primaryKey.Count];
			for (int i=0; i<_primaryKey.Count; i++)
			{
				Field f = _primaryKey[i];
				n[i] = f.Attr.Name;
			}

			return n;
		}

		public int[] GetIndexFieldNumbers(int num)
		{
			if (num != 0)
			{
				string msg = string.Format("No index number {0} was found.", num);
				throw new ArgumentException(msg, "num");
			}

			int[] n = new int[_primaryKey.Count];
			for (int i=0; i<_primaryKey.Count; i++)
			{
				Field f = _primaryKey[i];
				n[i] = f.Attr.Number;
			}

			return n;
		}



		public IDataFieldSchema FieldSchema
		{
			get { return this; }
		}

		/// <summary>
		/// Provides access to fields in the record buffer.
		/// </summary>
		public object this[int num]
		{
			// Reflection reads and writes the field on the current backing object; SetValue
			// rejects with ArgumentException a value the field type cannot take.
			get { return GetField(num).Info.GetValue(_buffer); }
			set { GetField(num).Info.SetValue(_buffer, value); }
		}

        public object this[string name]
        {
            get { return GetField(name).Info.GetValue(_buffer); }
            set { GetField(name).Info.SetValue(_buffer, value); }
        }

		/// <summary>
		/// Reset all the fields in the buffer.
		/// </summary>
		public void Clear()
		{
			// Replaces the backing object with a new default instance, so the type needs a
			// constructor that Activator can call with no arguments. Any object set earlier
			// through InternalBufferObject is released.
			_buffer = Activator.CreateInstance(_type);
		}


		#region Array of Object for ODBC Extent Fields

		/// <summary>
		/// Get the values of many fields at once using an array
		/// of objects, one for each field. Will work with ODBC
		/// extent fields. Reads in field number order.
		/// </summary>
		/// <param name="values">Array of objects.</param>
		/// <returns>Number of fields.</returns>
		public int GetValues(object[] values)
		{
			// Copies min(FieldCount, values.Length) fields by ordinal; with 5 fields and a 3-slot
			// array, slots 0 to 2 get ordinals 0 to 2 and the method returns 3.
			int count = _fields.Count;
			if (count > values.Length)
				count = values.Length;

			for (int i=0; i < count; i++)
				values[i] = GetFieldByOrdinal(i).Info.GetValue(_buffer);

			return count;
		}

		/// <summary>
		/// Put the values of many fields at once using an array
		/// of objects, one for each field. Will work with ODBC
		/// extent fields. Writes in field number order.
		/// </summary>
		/// <param name="values">Array of objects.</param>
		/// <returns>Number of fields.</returns>
		public int PutValues(object[] values)
		{
            // Uses the same bounds as GetValues: a longer array leaves its extra slots unused, and
            // a shorter one leaves the remaining fields unchanged.
            int count = _fields.Count;
			if (count > values.Length)
				count = values.Length;

			for (int i=0; i < count; i++)
				GetFieldByOrdinal(i).Info.SetValue(_buffer, values[i]);

			return count;
		}
		#endregion

		#region Default Data Access Methods

		/// <summary>
		/// Read a Boolean, byte, sbyte, character, unsigned
		/// and signed integer or floating point value. Byte
		/// arrays and strings can be copied to a byte[] buffer
		/// using GetBytes.
		/// </summary>
		/// <param name="num">The field number.</param>
		/// <returns>The value.</returns>
		public Boolean GetBoolean(int num)
		{
			// Each typed getter unboxes the stored value, so the field type must match exactly;
			// for example, GetInt64 on an Int32 field throws InvalidCastException.
			return (Boolean) this[num];
		}

		public void PutBoolean(int num, Boolean b)
		{
			this[num] = b;
		}


		public Byte GetByte(int num)
		{
			return (Byte) this[num];
		}

		public void PutByte(int num, Byte by)
		{
			this[num] = by;
		}


		public SByte GetSByte(int num)
		{
			return (SByte) this[num];
		}

		public void PutSByte(int num, SByte by)
		{
			this[num] = by;
		}


		public long GetBytes(int num, long fieldOffset,
			Byte[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}

		public long PutBytes(int num, long fieldOffset,
			Byte[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}


		public Char GetChar(int num)
		{
			return (Char) this[num];
		}

		public void PutChar(int num, Char ch)
		{
			this[num] = ch;
		}


		public long GetChars(int num, long fieldOffset,
			Char[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}

		public long PutChars(int num, long fieldOffset,
			Char[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}


		public UInt16 GetUInt16(int num)
		{
			return (UInt16) this[num];
		}

		public void PutUInt16(int num, UInt16 n)
		{
			this[num] = n;
		}

		public UInt32 GetUInt32(int num)
		{
			return (UInt32) this[num];
		}

		public void PutUInt32(int num, UInt32 n)
		{
			this[num] = n;
		}


		public Int16 GetInt16(int num)
		{
			return (Int16) this[num];
		}

		public void PutInt16(int num, Int16 n)
		{
			this[num] = n;
		}

		public Int32 GetInt32(int num)
		{
			return (Int32) this[num];
		}

		public void PutInt32(int num, Int32 n)
		{
			this[num] = n;
		}

		public Int64 GetInt64(int num)
		{
			return (Int64) this[num];
		}

		public void PutInt64(int num, Int64 n)
		{
			this[num] = n;
		}


		public DateTime GetDateTime(int num)
		{
            // A field held as a string is parsed with DateTime.Parse under the current culture;
            // any other value must already be a boxed DateTime.
            object o = this[num];
            string s = o as string;
            if (s != null)
            {
                return DateTime.Parse(s);
            }
            return (DateTime)o;
        }

		public void PutDateTime(int num, DateTime dt)
		{
			this[num] = dt;
		}

		public Decimal GetDecimal(int num)
		{
			return (Decimal) this[num];
		}

		public void PutDecimal(int num, Decimal dec)
		{
			this[num] = dec;
		}

		public Guid GetGuid(int num)
		{
			return (Guid) this[num];
		}

		public void PutGuid(int num, Guid guid)
		{
			this[num] = guid;
		}

		public Double GetDouble(int num)
		{
			return (Double) this[num];
		}

		public void PutDouble(int num, Double dbl)
		{
			this[num] = dbl;
		}

		public Single GetFloat(int num)
		{
			return (Single) this[num];
		}

		public void PutFloat(int num, Single fl)
		{
			this[num] = fl;
		}

		public String GetString(int num)
		{
			return (String) this[num];
		}

		public void PutString(int num, String s)
		{
			this[num] = s;
		}


		#endregion
	}
}

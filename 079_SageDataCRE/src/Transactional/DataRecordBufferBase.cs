using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Typed accessors built on the abstract indexers. A derived class supplies the storage and the
	/// FieldSchema that numbers its fields.
	/// </summary>
	internal abstract class DataRecordBufferBase : IDataRecordBuffer
	{

		public abstract IDataFieldSchema FieldSchema
		{
			get;
		}

		public abstract object this[int num]
		{
			get;
			set;
		}

        public abstract object this[string name]
        {
            get;
            set;
        }

		/// <summary>
		/// Reset all the fields in the buffer.
		/// </summary>
		public abstract void Clear();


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
			IDataFieldSchema schema = this.FieldSchema;
			int count = schema.FieldCount;
			// At most values.Length fields are copied. Slots past count are left untouched.
			if (count > values.Length)
				count = values.Length;

			for (int i=0; i < count; i++)
			{
                // Ordinals are mapped to field numbers through the schema, so this works whether a
                // schema numbers fields from 0 or from 1.
                int fieldNum = schema.GetFieldNumByOrdinal(i);
                values[i] = this[fieldNum];
			}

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
			IDataFieldSchema schema = this.FieldSchema;
            int count = schema.FieldCount;

			// Extra entries in values beyond FieldCount are ignored.
			if (count > values.Length)
				count = values.Length;

			for (int i=0; i < count; i++)
			{
                int fieldNum = schema.GetFieldNumByOrdinal(i);
                this[fieldNum] = values[i];
			}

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
			// These casts unbox, so the stored value must be exactly the requested type or
			// InvalidCastException is thrown.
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
			// The chunked accessors always return 0 and never touch the buffer.
			return 0;
		}

		public long PutBytes(int num, long fieldOffset,
			Byte[] buffer, int bufferOffset, int length)
		{
			return 0;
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
			return 0;
		}

		public long PutChars(int num, long fieldOffset,
			Char[] buffer, int bufferOffset, int length)
		{
			return 0;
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
            object o = this[num];
            // A string value is parsed with DateTime.Parse under the current culture. Anything
            // else must already be a DateTime.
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

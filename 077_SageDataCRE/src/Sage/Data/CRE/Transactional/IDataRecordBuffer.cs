// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Field values of one record, reached by field number or by name; each typed Get here has a
	/// Put partner that takes the same field number and a value of the same type.
	/// </summary>
	public interface IDataRecordBuffer
	{
		IDataFieldSchema FieldSchema { get; }
		object this[int num] { get; set; }
		object this[string name] { get; set; }
		void Clear();
		/// <summary>
		/// Move all the fields through one object array in a single call; each answers an int.
		/// </summary>
		int GetValues(object[] values);
		int PutValues(object[] values);
		bool GetBoolean(int num);
		void PutBoolean(int num, bool b);
		byte GetByte(int num);
		void PutByte(int num, byte by);
		sbyte GetSByte(int num);
		void PutSByte(int num, sbyte by);
		/// <summary>
		/// Partial access to a long field: fieldOffset is a position inside the field, while
		/// bufferOffset and length place the piece in the caller's array; GetChars and PutChars
		/// take the same shape.
		/// </summary>
		long GetBytes(int num, long fieldOffset, byte[] buffer, int bufferOffset, int length);
		long PutBytes(int num, long fieldOffset, byte[] buffer, int bufferOffset, int length);
		char GetChar(int num);
		void PutChar(int num, char ch);
		long GetChars(int num, long fieldOffset, char[] buffer, int bufferOffset, int length);
		long PutChars(int num, long fieldOffset, char[] buffer, int bufferOffset, int length);
		ushort GetUInt16(int num);
		void PutUInt16(int num, ushort n);
		uint GetUInt32(int num);
		void PutUInt32(int num, uint n);
		short GetInt16(int num);
		void PutInt16(int num, short n);
		int GetInt32(int num);
		void PutInt32(int num, int n);
		long GetInt64(int num);
		void PutInt64(int num, long n);
		System.DateTime GetDateTime(int num);
		void PutDateTime(int num, System.DateTime dt);
		decimal GetDecimal(int num);
		void PutDecimal(int num, decimal dec);
		System.Guid GetGuid(int num);
		void PutGuid(int num, System.Guid guid);
		double GetDouble(int num);
		void PutDouble(int num, double dbl);
		float GetFloat(int num);
		void PutFloat(int num, float fl);
		string GetString(int num);
		void PutString(int num, string s);
	}
}

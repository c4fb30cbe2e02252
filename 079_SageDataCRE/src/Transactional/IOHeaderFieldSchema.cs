namespace Sage.Data.CRE.Transactional
{
	using System;

	/// <summary>
	/// IOHeaderFieldSchema defines an implementation of the IDataFieldSchema
	/// interface which exposes the file structure of a header file.
	/// </summary>
	internal class IOHeaderFieldSchema
		: IDataFieldSchema, IDataFieldSchemaEx
	{
		private IVirtualDictionary _dct;
		private HeadDef _headDef;

		/// <summary>
		/// Initialize a new "instance" of this class for the specified dictionary.
		/// </summary>
		/// <param name="dct"></param>
		/// <param name="num"></param>
		public IOHeaderFieldSchema(IVirtualDictionary dct, int num)
		{
			_dct = dct;
			_headDef = _dct.GetHeadDef(num);
		}

		/// <summary>
		/// IDataFieldSchema Interface
		/// </summary>
		public int FieldCount
		{
			get { return _headDef.NumFields; }
		}

		/// <summary>
		/// IsValidFieldName
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool IsValidFieldName(string name)
		{
			// Validity is checked against the whole dictionary, not only this header's fields.
			return _dct.IsValidFieldName(name);
		} // IsValidFieldName

		/// <summary>
		/// get the 1 based field number for the given field name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public int GetFieldNum(string name)
		{
			// Names are upper-cased before lookup, so lookup is case-insensitive as long as the
			// dictionary stores names in upper case.
			return _dct.GetFieldNum(name.ToUpper());
		} // GetFieldNum

		/// <summary>
		/// get the 1 based field number for the given 0 based field ordinal.
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		public int GetFieldNumByOrdinal(int i)
		{
			// Ordinal i maps to an absolute field number. For example, with StartField 40, ordinal
			// 0 is field 40 and ordinal 2 is field 42.
			return _headDef.StartField + i;
		} // GetFieldNumByOrdinal

		/// <summary>
		/// get the field name for the given 1 based field number.
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public string GetFieldName(int num)
		{
			return _dct.GetFieldDef(num).FieldName;
		} // GetFieldName

		/// <summary>
		/// get the field description for the given 1 based field number.
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public string GetFieldDescription(int num)
		{
			return _dct.GetFieldDef(num).FieldDescription;
		} //GetFieldDescription

		/// <summary>
		/// get the field type for the given 1 based field number.
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public Type GetFieldType(int num)
		{
			return _dct.GetFieldType(num);
		} // GetFieldType

		/// <summary>
		/// Get field definition
		/// </summary>
		/// <param name="num"></param>
		/// <returns>GetFieldDef</returns>
		public FieldDef GetFieldDef(int num)
		{
			return _dct.GetFieldDef(num);
		} // GetFieldDef
	}
}

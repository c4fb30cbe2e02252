namespace Sage.Data.CRE.Transactional
{
	using System;

	/// <summary>
	/// IORecordFieldSchema defines an implementation of the IDataFieldSchema
	/// interface which exposes the file structure of a record file.
	/// </summary>
	internal class IORecordFieldSchema
		: IDataFieldSchema, IDataFieldSchemaEx
	{
		private IVirtualDictionary _dct;
		private RecordDef _recDef;

		/// <summary>
		/// Initialize a new "instance" of this class for the specified dictionary.
		/// </summary>
		/// <param name="dct"></param>
		/// <param name="num"></param>
		public IORecordFieldSchema(IVirtualDictionary dct, int num)
		{
			_dct = dct;
			_recDef = _dct.GetRecordDef(num);
		}

		#region IDataFieldSchema Members

		/// <summary>
		/// IDataFieldSchema Interface
		/// </summary>
		public int FieldCount
		{
			get { return _recDef.NumFields; }
		}

		/// <summary>
		/// IsValidFieldName
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool IsValidFieldName(string name)
		{
			// Validity is checked against the whole dictionary, not only this record's fields.
			return _dct.IsValidFieldName(name);
		} // IsValidFieldName

		/// <summary>
		/// get the 1 based field number for the given field name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public int GetFieldNum(string name)
		{
			// Names are upper-cased before lookup.
			return _dct.GetFieldNum(name.ToUpper());
		} // GetFieldNum

		/// <summary>
		/// get the 1 based field number for the given 0 based field ordinal.
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		public int GetFieldNumByOrdinal(int i)
		{
			// Ordinal i maps to an absolute field number. For example, with StartField 10, ordinal
			// 3 is field 13.
			return _recDef.StartField + i;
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

		#endregion IDataFieldSchema Members
	}
}

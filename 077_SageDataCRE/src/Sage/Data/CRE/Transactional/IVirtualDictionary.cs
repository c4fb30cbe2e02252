// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>The dictionary of one data file (XioDictionary, TsioDictionary): its file, headers, records, keys, fields and list items.</summary>
	public interface IVirtualDictionary
	{
		FileDef GetFileDef();
		HeadDef GetHeadDef(int num);
		RecordDef GetRecordDef(int num);
		KeyDef GetKeyDef(int num);
		FieldDef GetFieldDef(int num);
		SecureDef GetSecureDef(int num);
		AuthDef GetAuthDef(int num);
		ItemAlpha GetItemAlpha(int fieldNum, int num);
		bool IsValidFieldName(string name);
		int GetFieldNum(string name);
		string GetFieldName(int num);
		Type GetFieldType(int num);
	}
}

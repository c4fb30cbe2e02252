// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>An index (key) of a data file and its key fields; a value type (IORecordIndexSchema builds the primary key from default(KeyDef)).</summary>
	public struct KeyDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("KEY_ID", 2, Key=true)] public int KeyID;
		[Field("KEY_DESCRIPTION", 3)] public string KeyDescription;
		[Field("RECORD_NUM", 4)] public int RecordNum;
		[Field("FIELD_NUM", 5)] public int FieldNum;
		[Field("NUM_FIELDS", 6)] public int NumFields;
		[Field("FIELD_NUM_1", 7)] public int FieldNum1;
		[Field("FIELD_NUM_2", 8)] public int FieldNum2;
		[Field("FIELD_NUM_3", 9)] public int FieldNum3;
		[Field("FIELD_NUM_4", 10)] public int FieldNum4;
		[Field("FIELD_NUM_5", 11)] public int FieldNum5;
		[Field("FIELD_NUM_6", 12)] public int FieldNum6;
		[Field("FIELD_NUM_7", 13)] public int FieldNum7;
		[Field("FIELD_NUM_8", 14)] public int FieldNum8;
		[Field("FIELD_NUM_9", 15)] public int FieldNum9;
		[Field("FIELD_NUM_10", 16)] public int FieldNum10;
		[Field("FIELD_NUM_11", 17)] public int FieldNum11;
		[Field("FIELD_NUM_12", 18)] public int FieldNum12;
		[Field("FIELD_NUM_13", 19)] public int FieldNum13;
		[Field("FIELD_NUM_14", 20)] public int FieldNum14;
		[Field("FIELD_NUM_15", 21)] public int FieldNum15;
	}
}

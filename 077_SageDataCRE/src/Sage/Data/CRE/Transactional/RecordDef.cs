// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A record type of a data file: its fields are StartField .. StartField+NumFields-1.</summary>
	public class RecordDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("RECORD_ID", 2, Key=true)] public int RecordID;
		[Field("RECORD_DESCRIPTION", 3)] public string RecordDescription;
		[Field("START_FIELD", 4)] public int StartField;
		[Field("NUM_FIELDS", 5)] public int NumFields;
		[Field("NUM_KEY_FIELDS", 6)] public int NumKeyFields;
		[Field("CUSTOM_RECORD", 7)] public bool CustomRecord;
	}
}

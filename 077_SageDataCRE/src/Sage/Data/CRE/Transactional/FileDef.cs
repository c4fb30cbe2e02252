// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A data file's definition in the engine's dictionary (the xio file definition); its public fields are the columns of the dictionary's file table.</summary>
	public class FileDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("FILENAME", 2)] public string FileName;
		[Field("FILE_DESCRIPTION", 3)] public string FileDescription;
		[Field("NUM_HEADERS", 4)] public int NumHeaders;
		[Field("NUM_RECORDS", 5)] public int NumRecords;
		[Field("NUM_FIELDS", 6)] public int NumFields;
		[Field("NUM_ALT_KEYS", 7)] public int NumAltKeys;
		[Field("NUM_SECURE_DEFS", 8)] public int NumSecureDefs;
		[Field("NUM_AUTH_DEFS", 9)] public int NumAuthDefs;
		[Field("FILE_CODE", 10)] public int FileCode;
	}
}

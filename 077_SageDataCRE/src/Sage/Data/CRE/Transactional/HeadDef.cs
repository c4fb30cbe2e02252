// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A header of a data file: its fields are StartField .. StartField+NumFields-1.</summary>
	public class HeadDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("HEADER_ID", 2, Key=true)] public int HeaderID;
		[Field("HEADER_DESCRIPTION", 3)] public string HeaderDescription;
		[Field("START_FIELD", 4)] public int StartField;
		[Field("NUM_FIELDS", 5)] public int NumFields;
	}
}

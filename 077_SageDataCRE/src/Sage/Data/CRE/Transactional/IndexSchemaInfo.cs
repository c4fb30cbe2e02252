// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>One index of a table: its number, name and key fields (DataIndexSchema fills arrays of these in place).</summary>
	public struct IndexSchemaInfo
	{
		public int Num;
		public string Name;
		public int[] FieldNums;
		public string[] FieldNames;
	}
}

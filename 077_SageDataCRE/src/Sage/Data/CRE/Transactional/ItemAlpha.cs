// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>One item of a list field: its number, text and description.</summary>
	public class ItemAlpha
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("FIELD_ID", 2, Key=true)] public int FieldID;
		[Field("ITEM_ID", 3, Key=true)] public int ItemID;
		[Field("VALUE", 4)] public string Value;
		[Field("DESCRIPTION", 5)] public string Description;

		/// <summary>Description under the name the metadata repositories read.</summary>
		public string ItemDesc { get { return Description; } }
	}
}

// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>One item of a list field: its number, text and description.</summary>
	public class ItemAlpha
	{
		public int FileID { get; set; }

		public int FieldID { get; set; }

		public int ItemID { get; set; }

		public string Value { get; set; }

		public string Description { get; set; }

		// The name the VelreLor repositories and services read the description under.
		public string ItemDesc { get { return Description; } set { Description = value; } }
	}
}

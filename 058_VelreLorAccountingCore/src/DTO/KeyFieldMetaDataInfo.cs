/*
 * Describes how a key field is formatted: example layouts, maximum lengths before and after
 * formatting, all-caps and right justification.
 */
namespace VelreLor.AccountingCore.DTO
{
	public class KeyFieldMetaDataInfo
	{
		public string CustomDescription { get; set; }
		public string ExampleFormat { get; set; }
		public string ExampleFormatWithSectionNames { get; set; }
		public int FormattedMaxLength { get; set; }
		public bool IsAllCaps { get; set; }
		public bool RightJustify { get; set; }
		public int UnformattedMaxLength { get; set; }
	}
}

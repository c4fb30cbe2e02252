namespace VelreLor.AccountingCore.DTO
{
	/// <summary>
	/// Example formats and lengths of a key field, worked out from its custom description sections.
	/// </summary>
	public class KeyFieldInfo
	{
		public string ExampleFormat { get; set; }
		public string ExampleFormatWithSectionNames { get; set; }
		public int FormattedMaxLength { get; set; }
		public bool IsAllCaps { get; set; }
		public int UnformattedMaxLength { get; set; }
	}
}

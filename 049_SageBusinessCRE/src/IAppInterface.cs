namespace Sage.Business.CRE
{
	/// <summary>
	/// Defines the settings for posting mode.
	/// </summary>
	public enum PostingSettingEnum
	{
		/// <summary>
		/// Numbering starts at 1, so a zero value matches no member.
		/// </summary>
		Manual = 1,
		Automatic
	}

	/// <summary>
	/// Interface that the ST04 application interface object implements.
	/// </summary>
	public interface IAppInterface
	{
		string SourceApplication { get; }
		string DestinationApplication { get; }
		bool CreateEntries { get; }
		PostingSettingEnum PostingSetting { get; }
		bool ControlTotals { get; }
	}
}

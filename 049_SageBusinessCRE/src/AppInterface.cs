namespace Sage.Business.CRE
{
	/// <summary>
	/// One application interface: how entries from a source application reach a destination
	/// application, as the interface tables store it.
	/// </summary>
	public class AppInterface : IAppInterface
	{
		public string SourceApplication { get; set; }
		public string DestinationApplication { get; set; }
		public bool ActivationRequired { get; set; }
		public bool CreateEntries { get; set; }
		public PostingSettingEnum PostingSetting { get; set; }
		public bool ControlTotals { get; set; }
	}
}

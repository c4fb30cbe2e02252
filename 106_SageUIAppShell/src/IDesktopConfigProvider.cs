namespace Sage.UI.AppShell
{
	/// <summary>
	/// Provides desktop configuration information for the active desktop.
	/// </summary>
	public interface IDesktopConfigProvider
	{
		/// <summary>
		/// Settable, so the active desktop configuration can be switched through this member.
		/// </summary>
		string CurrentConfigFile { get; set; }

		string DesktopConfigsDirectory { get; }
	}
}

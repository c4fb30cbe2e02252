namespace Sage.UI.AppShell
{
	/// <summary>
	/// Required by some tasks (like ConfigurationEditor) to communicate
	/// directly with the AppShell host.
	/// </summary>
	public interface IApplicationManager
	{
		/// <summary>
		/// Settable so a task such as a configuration editor can redirect the host.
		/// </summary>
		string ApplicationFile { get; set; }

		string ModifiedConfigID { get; set; }

		string InstanceStartupTask { get; set; }
	}
}

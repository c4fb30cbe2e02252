namespace Sage.Reporting
{
	/// <summary>
	/// Marks the assembly whose embedded resources under "Sage.Reporting.Scripts" are the reporting
	/// database's upgrade scripts (see Server_Extensions).
	/// </summary>
	public class ReportingScriptsMarker
	{
	}
}

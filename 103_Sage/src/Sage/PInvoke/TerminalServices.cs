using System.Windows.Forms;

namespace Sage.PInvoke
{
	/// <summary>
	/// Facts about the Terminal Services session of this process.
	/// </summary>
	public static class TerminalServices
	{
		/// <summary>
		/// Gets whether this process runs in a remote (application server) session; false under Mono.
		/// </summary>
		public static bool IsAppServerSession
		{
			get { return SystemInformation.TerminalServerSession; }
		}
	}
}

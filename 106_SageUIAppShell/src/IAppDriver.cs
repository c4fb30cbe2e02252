using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for AppDrivers (special tasks like Login, Session/Database selection, etc.)
	/// </summary>
	[Guid("8AFDDE94-B138-438a-94C0-59D21BDB85BA")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IAppDriver
	{
		/// <summary>
		/// Called to initialize the AppDriver. 
		/// </summary>
		/// <returns>True if the driver completes successfully.  False if it fails to initialize.</returns>
		bool Initialize(IAppShell appshell);

		/// <summary>
		/// This function gets called to determine wether the driver can be closed
		/// </summary>
		/// <returns>True if the driver can close, false if it cannot close</returns>
		bool CanClose();

		/// <summary>
		/// This function is called to close down the driver and any related UI
		/// </summary>
		void Close();
	}
}

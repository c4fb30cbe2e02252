using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Optional interface that provides a better initialization performing environment for modeless tasks exceuted from the content area.
	/// </summary>
	[Guid("518C6138-111B-43e5-8759-8C05F99F2B6B")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface IModelessWindowTaskInitialization
	{
		/// <summary>
		/// Initialization and server connection should occur here.
		/// </summary>
		/// <param name="appshell">AppShell object</param>
		/// <param name="taskreference">TaskReference to activiation object.</param>
		/// <returns>False if execution of the desktop instance in the content should be aborted.</returns>
		bool Initialize(IAppShell appshell, ITaskReference taskreference);

	}
}

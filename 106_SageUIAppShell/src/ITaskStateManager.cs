namespace Sage.UI.AppShell
{

using System;
using System.Runtime.InteropServices;


	/// <summary>
	/// A task stays disabled or hidden while any changer still asks for it; the same changer object
	/// must undo its own request.
	/// </summary>
	[Guid("7B73237B-3022-4c09-9FF1-AC62E936FE43")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskStateManager 
	{
		//sets the flag indicating whether something wants to disable the task and passes in a unique identifier as to
		//what is doing it so it can be enabled by the same identifier
		[DispId (1)] void SetEnabled(object changer, bool enabledVal, string reason);
		//sets the flag indicating whether something wants to hide the task and passes in a unique identifier as to
		//what is doing it so it can be enabled by the same identifier
		[DispId (2)] void SetVisible(object changer, bool visibleVal, string reason);
	}
}

using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for a catalog node that represents a task.
	/// </summary>
	[Guid("B8E77230-145D-4fa0-AA8E-13ABD83C7AF5")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface ICatalogTask : ICatalogNode
	{
		/// <summary>
		/// The task that this catalog node stands for.
		/// </summary>
		ITask Task { get; }
	}
}

using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{

	/// <summary>
	/// Interface for Tasks that are embedded within other windows.
	/// </summary>
	[Guid("5101311E-0DB8-4978-8889-C8CEC5676989")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IInnerTask
	{
		/// <summary>
		/// Called to execute the task.
		/// </summary>
		/// <param name="outerTask">TaskReference pointer for the outer Task that hosts the inner task.</param>
		void Execute(ITaskReference outerTask);
	}
}

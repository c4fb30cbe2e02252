/*
 * Declares a task element that groups others: it exposes its own task plus a collection of
 * sub-task elements, so task lists can nest.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for ParentTask
	/// </summary>
	[Guid("9082A80C-C5F3-403d-ACA8-6E0161E45292")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IParentTask : ITaskElement
	{
		ITask Task { get;}


		ITaskElements SubTasks { get; }
	}
}

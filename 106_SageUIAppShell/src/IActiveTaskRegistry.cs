using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Represents the complete set of tasks instances that are currently running.
	/// </summary>
	[Guid("5237A953-A64C-431c-9651-18EB37D46856")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IActiveTaskRegistry
	{
		/// <summary>
		/// Occurs when the registry changes
		/// </summary>
		event ActiveTaskRegistryChangedHandler RegistryChanged;

		/// <summary>
		/// Adds a running task to the active registry.
		/// If tasks are reregisted, it will simply bump that close to the top
		/// </summary>
		/// <param name="task">Task being registerd</param>
		/// <param name="processId">Id of the process if shared, otherwise zero</param>
		ITaskInstance Register(ITask task, int processId);


		/// <summary>
		/// Removes a running task from the active registry.
		/// </summary>
		/// <param name="task"></param>
		/// <param name="processId">if the task is sharing a process, this is the process Id of the owning process</param>
		/// <param name="taskWindowHandle">only applicable</param>
		void Unregister(ITask task, int processId, IntPtr taskWindowHandle);


		/// <summary>
		/// Removes a running task from the active registry (no window handle).
		/// </summary>
		/// <param name="task">Task being unregistered</param>
		/// <param name="processId">Id of the process if shared, otherwise zero</param>
		void Unregister(ITask task, int processId);


		/// <summary>
		/// Unregister all tasks that are running in the specified process
		/// </summary>
		/// <param name="runningProcessId"></param>
		void UnregisterAllTaskForProcess(int runningProcessId);


		/// <summary>
		/// Basically, this is reset.
		///  
		/// Unregister all tasks that are running
		/// </summary>
		void UnregisterAll();


		/// <summary>
		/// Finds a task that is running from the registrt.
		/// 
		/// If the taskWindowHandle is > zero, it is assumed that the task is running modeless and there
		/// fore can find a specific task instance.  Otherwise it finds the most recently registered only.
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="processId"></param>
		/// <param name="taskWindowHandle"></param>
		ITaskInstance Find(string taskId, int processId, IntPtr taskWindowHandle);


		/// <summary>
		/// Finds a modal task instance.
		/// 
		/// Because of Visual FoxPro, modal tasks must be identified by processId.
		/// 
		/// Without the processId, we cannot be sure if we found the correct instance.
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="processId"></param>
		/// <returns></returns>
		ITaskInstance FindModal(string taskId, int processId);

		/// <summary>
		/// Finds a modal or modeless task instance.
		/// 
		/// Because of Visual FoxPro, modal tasks must be identified by processId.
		/// 
		/// Without the processId, we cannot be sure if we found the correct instance.
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="processId"></param>
		/// <returns></returns>
		ITaskInstance Find(string taskId, int processId);


		/// <summary>
		/// Find a task instance running on a specific process
		/// </summary>
		/// <param name="processId"></param>
		ITaskInstance Find(int processId);


		/// <summary>
		/// Get the list of running task instances for a specific task.
		/// </summary>
		/// <param name="taskId"></param>
		ITaskInstance[] RunningTaskInstances(string taskId);


		/// <summary>
		/// Get the complete set of the running tasks
		/// </summary>
		/// <returns></returns>
		ITaskInstance[] RunningTaskInstances();


		/// <summary>
		/// Get the complete set of modal tasks currently running.
		/// </summary>
		/// <returns></returns>
		ITaskInstance[] ModalTaskInstances();


		/// <summary>
		/// Returns a unique list of the running tasks
		/// </summary>
		ITask[] RunningTasks { get; }

		/// <summary>
		/// Retreives the count of registered tasks
		/// </summary>
		int Count { get; }
	}
}

/*
 * Creates named ITaskInfoList containers and ITaskInfo entries. The three ITaskInfo creators all
 * take a name and a task ID; they differ in also taking a prefix, a security ID, or neither.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("163D850B-6917-4f88-932D-D55650BEAC3B")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskInfoFactory
	{
		[DispId(1)] ITaskInfoList CreateList(string name);

		[DispId(2)] ITaskInfo CreateStaticTaskInfo(string name, int taskID);

		[DispId(3)] ITaskInfo CreateDynamicTaskInfo(string prefix, string name, int taskID);

		[DispId(4)] ITaskInfo CreateTaskInfo(string name, int taskID, string securityID);
	}
}

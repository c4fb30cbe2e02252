/*
 * A named collection of task infos. It takes single ITaskInfo items and whole ITaskInfoList
 * instances, so one list can contain other lists.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("17D06E98-E852-4847-94A1-E82884C570D0")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskInfoList 
	{
		[DispId(1)] string Name {get; set;}			

		[DispId(2)] void AddItem(ITaskInfo item);

		[DispId(3)] void AddList(ITaskInfoList list);
	}
}

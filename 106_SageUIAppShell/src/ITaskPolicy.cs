/*
 * A task element that acts on an ITask through Apply and carries a settable Action string. Apply
 * has no DispId.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("D911C9A9-D578-472e-A37D-ED0220638E3B")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskPolicy : ITaskElement
	{
		void Apply(ITask task);

		[DispId (1)] string Action { get; set; }
	}
}

/*
 * A folder element that holds nested ITaskElements in SubElements. It has a custom-name getter and
 * a top-level menu flag, and it raises FolderContentsChanged.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid ("6B85D34E-CC1E-4567-BD90-C4D9C961AD55")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskFolder : IListableTaskElement 
	{
		[DispId (1)] string GetCustomName();

		[DispId (2)] bool IsTopLevelMenuItemFolder {get; set;}

		[DispId (3)] ITaskElements SubElements {get;}

		[DispId (4)] new event EventHandler FolderContentsChanged;
	}
}

/*
 * A toolbar item with text, tooltip, image index, and settable enabled and visible state, plus a
 * read-only MessageID string. ID and OwnerID come from IToolBarItem.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

[Guid ("36D98973-4384-492b-BD24-CEE5871907FD")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IToolBarButton : IToolBarItem
	{
		[DispId (1)] string MessageID {get;}

		[DispId (2)] string Text { get; set; }

		[DispId (3)] string ToolTip {get; set;}

		[DispId (4)] int ImageIndex {get;set;}

		[DispId (5)] bool Enabled {get; set;}

		[DispId (6)] bool Visible {get; set;}
	}
}

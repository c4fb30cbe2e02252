/*
 * The minimal toolbar entry, carrying an ID and an OwnerID. IToolBarButton, and IToolBarCombo
 * through it, extend this interface.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid ("5A5F81FB-3059-4058-8CE3-2061896426A9")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IToolBarItem 
	{
		[DispId (1)] string ID {get;}

		[DispId (2)] string OwnerID {get;}
	}
}

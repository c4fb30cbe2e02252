/*
 * Builds toolbar entries. Buttons and combos take an image index, text, message id, owner id and
 * id; separators take only an owner id and come back as plain IToolBarItem.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;


	[Guid ("432CCA7E-EF86-4bc9-AE42-EC5B200EBC85")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IToolBarItemFactory 
	{
		[DispId (1)]  IToolBarButton CreateButton(int imageIndex, string text, string messageID, string ownerID, string ID);
		
		[DispId (2)] IToolBarItem CreateSeparator(string ownerID);

		[DispId (3)] IToolBarCombo CreateCombo(int imageIndex, string text, string messageID, string ownerID, string ID);
	}
}

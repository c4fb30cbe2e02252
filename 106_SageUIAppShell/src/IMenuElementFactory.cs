using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Description of IMenuElementFactory
	/// </summary>
	[Guid("FEF89561-851B-45f0-9455-164848248FB6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IMenuElementFactory
	{
		/// <summary>
		/// Factory method to create a menu separator element.
		/// </summary>
		IMenuElement CreateSeparator(string ownerID);


		/// <summary>
		/// Factory method to create a menu item element.
		/// </summary>
            IMenuItem CreateMenuItem(string text, string messageID, string ownerID);


		/// <summary>
		/// Factory method to create a menu item element.
		/// </summary>
            IMenuItem CreateMenuItem(string text, string messageID, string ownerID, string ID);


		/// <summary>
		/// Factory method to create a menu list item element.
		/// </summary>
            IMenuListItem CreateMenuListItem(string text, string 
                beforeExpandMessageID, string messageID, string ownerID);


		/// <summary>
		/// Factory method to create a toolbar list
		/// </summary>
            IMenuToolbarList CreateToolbarListItem(string ownerID, string ID);

		/// <summary>
		/// Factory method to create a menu list item element.
		/// </summary>
            IMenuListItem CreateMenuListItem(string text, string 
                beforeExpandMessageID, string messageID, string ownerID, string ID);


		/// <summary>
		/// Factory method to create a parent menu item element.
		/// </summary>
            IParentMenuItem CreateParentMenuItem(string text, string ownerID);


		/// <summary>
		/// Factory method to create a parent menu item element.
		/// </summary>
            IParentMenuItem CreateParentMenuItem(string text, string ownerID, string ID);
	}
}

using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for MenuListItem that handles a listing of elements in a dynamic menu.  An example of this might be a list of open windows.
	/// This elements provides growing menu list that might be containing a scoll bar and will dock the window menu item at the bottom if
	/// more than a fixed number of windows are being managed.
	/// </summary>
	[Guid("EDB7F1A5-E95B-4911-BD9B-789F0829BF94")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IMenuListItem: IMenuElement
	{
		/// <summary>
		/// Get or Set the Text property
		/// </summary>
		string Text {  get; set; }


		/// <summary>
		/// Get or Set the ToolTip property representing the status bar text.
		/// </summary>
		string ToolTip {  get; set; }


		/// <summary>
		/// Get or Set the ImageIndex property.
		/// </summary>
		int ImageIndex {  get; set; }

				
		/// <summary>
		/// Get or Set the Enabled property.
		/// </summary>
		bool Enabled { get; set; }


		/// <summary>
		/// Get or set the Visible property.
		/// </summary>
		bool Visible { get; set; }


		/// <summary>
		/// Retrieves the message ID for this menu event.
		/// </summary>
		string MessageID {  get; }


		/// <summary>
		/// Retrieves the before expand menu ID 
		/// </summary>
		string BeforeExpandMessageID {  get; }


		/// <summary>
		/// Get or set the ShowNumbersInList property for the menu.
		/// </summary>
		bool ShowNumbersInList { get; set; }


		/// <summary>
		/// Clear list removes all items from the listing.
		/// </summary>
		void Clear();


		/// <summary>
		/// Add a list item to the menu items.
		/// </summary>
		void AddListItem(string text, bool isChecked, string extendedData);
	}
}

using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// A menu element that holds children and provides the same add, remove and lookup members as
	/// IMainMenu.
	/// </summary>
	[Guid("46925416-E21C-4b1e-9C18-E4E34ADB7807")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IParentMenuItem: IMenuElement
	{
		/// <summary>
		/// Retrieve the number of child menus of the specific menu item
		/// </summary>
		int Count {  get; }


		/// <summary>
		/// Get or Set the Text property that represents the menu text
		/// </summary>
		string Text {  get; set; }

			
		/// <summary>
		/// Get or Set the ToolTip
		/// </summary>
		string ToolTip {  get; set; }


		/// <summary>
		/// Get or Set the ImageIndex property.
		/// </summary>
		int ImageIndex {  get; set; }


		/// <summary>
		/// Get or Set the Checked property.
		/// </summary>
		bool Checked {  get; set; }

		
		/// <summary>
		/// Get or Set Enabled property.
		/// </summary>
		bool Enabled { get; set; }


		/// <summary>
		/// Get or Set the Visible property.
		/// </summary>
		bool Visible { get;set; }


		/// <summary>
		/// Provides an indexed perspective into the menu.  The control assumes that you give it
		/// a range of 0 thru children.
		/// </summary>
		IMenuElement Item(int index);


		/// <summary>
		/// Append an element to the end of the menu
		/// </summary>
		int Append(IMenuElement element);


		/// <summary>
		/// Add a menu element at the given index specified in the collection
		/// </summary>
		void insertAt(IMenuElement element, int index);


		/// <summary>
		/// Remove the element with the given ID
		/// </summary>
		void Remove(string ID);


		/// <summary>
		/// Remove a specific element located at a particular index
		/// </summary>
		void RemoveAt(int index);


		/// <summary>
		/// Remove all children in the collection
		/// </summary>
		void Clear();


		/// <summary>
		/// Indentify if a control contains a child element with the given ID
		/// </summary>
		bool Contains(string ID);


		/// <summary>
		/// Determine the index of a control with the given ID
		/// </summary>
		int IndexOf(string ID);


		/// <summary>
		/// Set the PopupMessageId property
		/// </summary>
		string PopupMessageId { set; }


		/// <summary>
		/// Get or Set the information object for this menu.
		/// </summary>
		object Attachment {  get; set; }
	}
}

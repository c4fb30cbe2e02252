using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	

	/// <summary>
	/// Interface for an IMainMenu component of the appshell hosting environment.
	/// </summary>
	[Guid("C7564C34-A20F-4949-BAFA-98DFF7490E31")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IMainMenu 
	{
		/// <summary>
		/// Retrieve the count of menus on the active menu bar
		/// </summary>
		int Count {    get; }


		/// <summary>
		/// Retrieve a menu item based on the unique identifier within the menu
		/// </summary>
        IMenuElement GetMenuItem(string ID);


		/// <summary>
		/// Provides indexed access into the IMainMenuCollection
		/// </summary>
        IMenuElement Item(int index);


		/// <summary>
		/// Appends a menu element to the end of the menu collection.
		/// </summary>
        int Append(IMenuElement element);


		/// <summary>
		/// Inserts a menu element at a location within the menu.
		/// </summary>
        void insertAt(IMenuElement element, int index);


		/// <summary>
		/// Removes the element with the specified ID
		/// </summary>
		void Remove(string ID);


		/// <summary>
		/// Removes the element at the specified index location.
		/// </summary>
		void RemoveAt(int index);


		/// <summary>
		/// Removes every element from the active menu bar, so Count reads zero afterwards.
		/// </summary>
		void Clear();


		/// <summary>
		/// Determine if an element with the specified element ID exists.
		/// </summary>
		bool Contains(string ID);


		/// <summary>
		/// Locate the position in the menu of the element with the specified ID.
		/// </summary>
		int IndexOf(string ID);

		
	}
}

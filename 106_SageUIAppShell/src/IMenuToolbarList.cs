using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
    /// <summary>
    /// Interface for MenuToolbarList object
    /// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
    public interface IMenuToolbarList: IMenuElement
    {
		/// <summary>
		/// Get or Set the Text property
		/// </summary>
		string Text {  get; set; }

	
		/// <summary>
		/// Determine where the menu item is visible.
		/// </summary>
		bool Visible { get; set; }

	}
}

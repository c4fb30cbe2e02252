using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// A menu entry that carries text and state and names the message it raises through MessageID.
	/// </summary>
	[Guid("84CF44DB-2716-4c8d-8D95-32CC3E8302A8")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IMenuItem : IMenuElement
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
		/// Get or Set the Checked property (Note: this identifies the menu as a checked menu, not the menu state).
		/// </summary>
		bool Checked {  get; set; }

		
		/// <summary>
		/// Get or Set the Enabled property.
		/// </summary>
		bool Enabled { get; set; }


		/// <summary>
		/// Determine where the menu item is visible.
		/// </summary>
		bool Visible { get; set; }


		/// <summary>
		/// Retrieve the Message ID for this menu.
		/// </summary>
		string MessageID {  get; }


		/// <summary>
		/// Retrieve the information object for this menu.
		/// </summary>
		object Attachment {  get; set; }
	}
}

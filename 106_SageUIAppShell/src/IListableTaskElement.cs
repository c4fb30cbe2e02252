using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for task elements that can be listed by sequence number or that should 
	/// be disabled or hidden.
	/// </summary>
	[Guid("784BED00-4994-4362-A0F6-D703C080F5F0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IListableTaskElement : ITaskElement
	{
		/// <summary>
		/// Gets the ID of the element.
		/// </summary>
		string ID { get; }

		/// <summary>
		/// Gets or sets the name of the object.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Gets or sets the visibility of the object. When this property changes, the VisibleChanged event occurs.
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// Gets or sets the enabled state of the object. When this property changes, the EnabledChanged event occurs.
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Raised when the object is made visible or hidden.
		/// </summary>
		event EventHandler VisibleChanged;

		/// <summary>
		/// Raised when the object is enabled or disabled.
		/// </summary>
		event EventHandler EnabledChanged;
	}
}

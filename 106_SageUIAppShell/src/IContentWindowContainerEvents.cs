using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for events for the content window container
	/// </summary>
	[Guid("1113D653-E76B-45d2-B225-57695B6A0857")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IContentWindowContainerEvents
	{
		/// <summary>
		/// Callbacks raised by the content window container.
		/// </summary>
		void OnLoad();

		void OnUnload();

		void OnActivate();

		void OnDeactivate();
	}
}

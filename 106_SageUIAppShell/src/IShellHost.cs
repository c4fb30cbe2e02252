using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for the shell host (object serving as delegate for the singleton AppShell interface).
	/// </summary>
	[ComVisible(false)]
	public interface IShellHost
	{
		/// <summary>
		/// Unique ID for the AppShell host
		/// </summary>
		string ID { get; }

		/// <summary>
		/// Retrieve the window controls collection
		/// </summary>
		Control.ControlCollection WindowControls { get;}

		/// <summary>
		/// Retrieve the ThemeManager interface used to access theme properties.
		/// </summary>
		IThemeManager ThemeManager { get;}

		/// <summary>
		/// Retrieve access to the SmallAppImages.
		/// </summary>
		ImageList SmallAppImages { get; }

		/// <summary>
		/// Retrieve access to the LargeAppImages.
		/// </summary>
		ImageList LargeAppImages { get; }
	}
}

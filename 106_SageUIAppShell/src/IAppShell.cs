/*
 * Declares the COM-visible surface of the one shell object through which callers reach every shell
 * part: menu, toolbar, status bar, task bar, catalog, content and snapin windows, two message
 * boards, the global data store, theme and images. It also carries help launching, a closing flag
 * and a title event. Window and icon handles are raw numbers (int and IntPtr) rather than managed
 * controls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sage.Messaging;
using Sage.Reflection;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Core interface for the single instance within the application space.
	/// </summary>
	[Guid("0C329067-66B8-4ddf-9D23-1EA1B93F6BC0")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IAppShell
	{
		string ID { get; }

		INamedProperty ApplicationInfo { get; }
	
		/// <summary>
		/// Holds a Win32 HICON as an IntPtr instead of a managed Icon, so the value can cross the
		/// COM boundary this interface is exposed on.
		/// </summary>
		IntPtr ApplicationIcon { get; set; }	// windows hicon

		IMainMenu MainMenu { get;}

		IToolBar ToolBar { get;}

		IStatusBar StatusBar { get; }

		ITaskBar TaskBar { get; }

		ICatalog Catalog { get; }

		IContentWindows ContentWindows { get; }

		ISnapinWindows Snapins { get; }

		IMessageBoard BroadcastMessageBoard { get; }

		IMessageBoard LocalMessageBoard { get; }

		IGlobalDataStore GlobalDataStore { get; }

		ITheme Theme { get; }
		
		string[] CommandLine { get;}		

		IImageManager ImageManager { get; }
		
		int WindowHandle { get; set; }

		string DefaultWebPage { get; set; }				

		bool CrystalReportsFromContentPaneAllowed { get; }
		
		void LaunchHelp(string url);

		void LaunchHelpTopic(string url, object topic);

		bool IsClosing {  get; set; }

		event WindowTitleUpdateHandler BeforeWindowTitleUpdate;
	}
}

/*
 * Holds the string identifiers the shell uses as message IDs. Each is a static readonly field
 * whose value equals its field name, with POSITION_APPLICATION_WINDOW the one exception. Because
 * these are readonly fields rather than const, code that references them reads the value at run
 * time instead of compiling the text into itself.
 */
namespace Sage.UI.AppShell
{
	/// <summary>
	/// Message identifiers used by the application shell.
	/// </summary>
	public class tsAppShellMessages
	{
		public static readonly string REFRESH_TASK_TEXT = "REFRESH_TASK_TEXT";
		public static readonly string REFRESH_XPTASKITEM_TEXT = "REFRESH_XPTASKITEM_TEXT";
		public static readonly string REFRESH_CATALOG_TASK_NAMES = "REFRESH_CATALOG_TASK_NAMES";
		public static readonly string REFRESH_WINDOW_TITLE = "REFRESH_WINDOW_TITLE";
		public static readonly string EXIT_APPLICATION = "EXIT_APPLICATION";
		public static readonly string SHOW_SNAPIN = "SHOW_SNAPIN";
		public static readonly string ACTIVATE_APPLICATION_WINDOW = "ACTIVATE_APPLICATION_WINDOW";
		/// <summary>
		/// Unlike every other field here, the value is mixed case and differs from the field name,
		/// so anything matching on the literal text must use this spelling rather than the
		/// upper-case name.
		/// </summary>
		public static readonly string POSITION_APPLICATION_WINDOW = "PositionApplicationWindow";
		public static readonly string ARRANGE_ALL_WINDOWS = "ARRANGE_ALL_WINDOWS";
		public static readonly string BEFORE_EXPAND_WINDOW_LIST = "BEFORE_EXPAND_WINDOW_LIST";
		public static readonly string WINDOW_LIST_MENU = "WINDOW_LIST_MENU";
		public static readonly string MORE_WINDOWS_MENU = "MORE_WINDOWS_MENU";
		public static readonly string EXECUTE_TASK = "EXECUTE_TASK";
		public static readonly string EXECUTE_TASK_FROM_PROVIDER = "EXECUTE_TASK_FROM_PROVIDER";
		public static readonly string GET_SHELL_THEME = "GET_SHELL_THEME";
		public static readonly string LOAD_CATALOG = "LOAD_CATALOG";
		public static readonly string RELOAD_CATALOG = "RELOAD_CATALOG";
		public static readonly string NO_PERSISTED_SHELL_DOCK_STATE_FOUND = "NO_PERSISTED_SHELL_DOCK_STATE_FOUND";
		public static readonly string NO_PERSISTED_SHELL_TOOLBAR_STATE_FOUND = "NO_PERSISTED_SHELL_TOOLBAR_STATE_FOUND";
		public static readonly string APPSHELL_ACTIVATED = "APPSHELL_ACTIVATED";
		public static readonly string APP_DRIVERS_LOADED = "APP_DRIVERS_LOADED";
		public static readonly string APP_DRIVERS_INITIALIZATION_COMPLETE = "APP_DRIVERS_INITIALIZATION_COMPLETE";
		public static readonly string APP_LOAD_COMPLETE = "APP_LOAD_COMPLETE";
		public static readonly string APPSHELL_CLOSING = "APPSHELL_CLOSING";
		public static readonly string APPSHELL_CLOSING_ABORTED = "APPSHELL_CLOSING_ABORTED";
		public static readonly string LOAD_HELP = "LOAD_HELP";
		public static readonly string SHOW_HELP = "SHOW_HELP";
		public static readonly string SHOW_SEARCH_RESULTS = "SHOW_SEARCH_RESULTS";
		public static readonly string APPSHELL_CLOSE = "APPSHELL_CLOSE";
	}
}

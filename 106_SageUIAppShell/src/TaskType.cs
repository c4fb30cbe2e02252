/*
 * The roles DEFAULT, STARTUP and SECONDARY; marked not visible to COM.
 */
namespace Sage.UI.AppShell
{
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public enum TaskType { DEFAULT, STARTUP, SECONDARY };
}

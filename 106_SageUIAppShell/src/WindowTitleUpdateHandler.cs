/*
 * A COM-visible delegate that receives a sender and a TitleUpdateEventArgs.
 */
namespace Sage.UI.AppShell
{
using System.Runtime.InteropServices;
using AppShell;

	[ComVisible(true)]
	public delegate void WindowTitleUpdateHandler(object sender, TitleUpdateEventArgs args);
}

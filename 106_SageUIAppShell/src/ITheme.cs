namespace Sage.UI.AppShell
{
using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// ITheme - Interface pattern for theme support.
	/// </summary>
	[Guid("310A2B08-1EC2-4af4-883B-2372D64B266A")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITheme
	{
		/// <summary>
		/// Gets the theme information based on the string passed to it. Which info
		/// to fetch depends on the parameter.
		/// </summary>
		/// <param name="type">"Name" to get the name of the theme.
		/// "Folder" to get the theme folder of the theme.
		/// Null or empty to get the formatted xml</param>
		/// <returns></returns>
		[DispId (1)] string GetInfo(string type);
	}
}

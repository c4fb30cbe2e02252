namespace Sage.UI.AppShell
{
using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// IThemeManager - Interface pattern for theme manager layer for managing
	/// themes available in the installation
	/// </summary>
	[Guid("9E2F715E-1008-4408-9315-2BB80D4A2002")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IThemeManager
	{
		/// <summary>
		/// ThemeFolder - Property to set and get the theme folder. Setting the physical
		/// folder will create theme object for each theme found in the folder
		/// </summary>
		[DispId (1)] string ThemeFolder {get;set;}

		/// <summary>
		/// GetThemeList - Return the list of themes available as an xml string.
		/// </summary>
		/// <returns></returns>
		[DispId (2)] string GetThemeList();

		/// <summary>
		/// GetTheme - Method to return an instance of ITheme based on the name
		/// </summary>
		/// <param name="themeName">Name of the theme</param>
		/// <returns></returns>
		[DispId (3)] ITheme GetTheme(string themeName);
	}
}

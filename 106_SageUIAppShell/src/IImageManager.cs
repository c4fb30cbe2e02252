using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for an imagemanager.  Use the desktop interface to obtain
	/// </summary>
	[Guid("B04C5D89-FE01-45cf-A847-A700798E90EF")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IImageManager
	{
		/// <summary>
		/// Determine if an icon has been cached with a specific name.
		/// </summary>
		/// <param name="iconName"></param>
		/// <returns></returns>
		bool Contains(string iconName);


		/// <summary>
		/// Gets the index of the given cached icon name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		int IndexOfIcon(string name);


		/// <summary>
		/// Given an unmanaged HICON, add it to the image list.
		/// </summary>
		int AddIconToImageList(string iconName, IntPtr iconHandle);


		/// <summary>
		/// Given two unmanaged HICON's, add them to the image lists, cached by the name.
		/// </summary>
		int AddIconsToImageList(string iconName, IntPtr smallIconHandle, IntPtr largeIconHandle);
	}
}

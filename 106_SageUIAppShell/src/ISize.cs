using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for representing size for window objects
	/// </summary>
	[Guid("BB1A9556-1615-423c-B9F0-E8EA12C5E3DC")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ISize
	{
		/// <summary>
		/// Width and height are plain integers with no range check, so zero and negative values are
		/// accepted.
		/// </summary>
		int Width { get; set; }
		int Height { get; set; }
	}
}

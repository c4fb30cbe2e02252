using System.Drawing;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Provides access to an icon store
	/// </summary>
	[Guid("BE687910-CEB1-417a-BE11-A209F4B818BE")]
	[ComVisible(false)]
	public interface IIconStore
	{
		/// <summary>
		/// Return a large icon at a specified index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		Icon GetLargeIcon(int index);
	
		
		/// <summary>
		/// Return a small icon at a specified index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		Icon   IconGetSmallIcon(int index);
	}
}

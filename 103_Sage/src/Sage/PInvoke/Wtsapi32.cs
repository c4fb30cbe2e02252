using System;
using System.Runtime.InteropServices;

namespace Sage.PInvoke
{
	/// <summary>
	/// Windows Terminal Services functions of wtsapi32.dll (there is no such library under Mono: calls throw DllNotFoundException).
	/// </summary>
	public static class Wtsapi32
	{
		/// <summary>
		/// Stands for the session of the calling process.
		/// </summary>
		public const int WTS_CURRENT_SESSION = -1;

		[DllImport("wtsapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool WTSQuerySessionInformation(IntPtr hServer, int sessionId, WtsInfoClass wtsInfoClass, ref IntPtr ppBuffer, ref int pBytesReturned);

		[DllImport("wtsapi32.dll")]
		public static extern void WTSFreeMemory(IntPtr pMemory);
	}
}

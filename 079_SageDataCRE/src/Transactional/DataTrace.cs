#define TRACE

using System;
using System.Diagnostics;

namespace Sage.Data.CRE.Transactional
{
	#region DataTrace

	/// <summary>
	/// This class allows us to enable trace statements using the TRACE define
	/// and have the compiler optimize them away if not defined.
	/// </summary>
	internal class DataTrace
	{
		/// <summary>
		/// WriteLine
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		public static void WriteLine(string format, params Object[] args)
		{
			// format follows string.Format rules, so literal braces must be doubled.
			string msg = string.Format(format, args);
			Trace.WriteLine("--tsData-- " + msg);
		}
	}

	#endregion DataTrace
}

/*
 * Produces a stable, non-readable id for the running program: the SHA-256 hash of the current
 * process name, encoded as UTF-16 and written as 64 uppercase hex digits. It is computed on the
 * first read of Id under a lock and cached afterwards.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace Sage.ApplicationTelemetry
{
	/// <summary>
	/// ApplicationInformation is a private record of the current execution.
	/// </summary>
	public static class ApplicationInformation
	{
		[Conditional("DEBUG")]
		private static void DebugOnlyOverride()
		{
			IdCache = Name;
		}

		static object IdCacheLock = new object();
		static string IdCache = string.Empty;

		static readonly string Name = Process.GetCurrentProcess().ProcessName;

		/// <summary>
		/// The lock makes concurrent first reads compute the hash only once. BitConverter writes
		/// bytes as "0A-1B", and removing the dashes gives "0A1B".
		/// </summary>
		public static string Id
		{
			get
			{
				lock (IdCacheLock)
				{
					if(string.IsNullOrEmpty(IdCache))
					{ 
						using (var sha = new SHA256Cng())
						{ 
							IdCache = BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.Unicode.GetBytes(Name))).Replace("-", string.Empty).ToUpper();
						}
					}

					return IdCache;
				}
			}
		}
	}
}

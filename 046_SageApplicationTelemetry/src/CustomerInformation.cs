/*
 * Produces an id for the customer: the SHA-256 hash of Information.CustomerName() as UTF-16, in
 * uppercase hex. It is computed on the first read under a lock and then cached, so a later change
 * of name does not change the id.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace Sage.ApplicationTelemetry
{
	/// <summary>
	/// CustomerInformation is a private record of the Customer in scope.
	/// </summary>
	public static class CustomerInformation
	{
		[Conditional("DEBUG")]
		private static void DebugOnlyOverride()
		{
			IdCache = Information.CustomerName();
		}

		static object IdCacheLock = new object();
		static string IdCache = string.Empty;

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
							IdCache = BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.Unicode.GetBytes(Information.CustomerName()))).Replace("-", string.Empty).ToUpper();
						}
					}

					return IdCache;
				}
			}
		}
	}
}

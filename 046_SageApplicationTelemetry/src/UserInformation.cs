using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace Sage.ApplicationTelemetry
{
	/// <summary>
	/// UserInformation is a private record of an individual user.
	/// </summary>
	public static class UserInformation
	{
		[Conditional("DEBUG")]
		private static void DebugOnlyOverride()
		{
			IdCache = Name;
		}

		static object IdCacheLock = new object();
		static string IdCache = string.Empty;

		static readonly string Name = $@"{Environment.UserDomainName}\{Environment.UserName}";

		/// <summary>
		/// The same lock-and-cache pattern as ApplicationInformation.Id; the result is 64 hex
		/// characters with the dashes removed.
		/// </summary>
		public static string Id
		{
			get
			{
				lock (IdCacheLock)
				{
					if (string.IsNullOrEmpty(IdCache))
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

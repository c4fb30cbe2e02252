using System;
using System.IO;

namespace Sage.Configuration
{
	/// <summary>
	/// The folders the Sage programs keep their files in.
	/// </summary>
	public static class Paths
	{
		/// <summary>
		/// The folders of the accounting programs.
		/// </summary>
		public static AccountingPaths Accounting { get; } = new AccountingPaths();

		public class AccountingPaths
		{
			/// <summary>
			/// The current user's local application data folder of the accounting programs.
			/// </summary>
			public string LocalApplicationDataFolder
			{
				get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sage", "Accounting"); }
			}
		}
	}
}

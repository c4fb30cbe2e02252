using System;
using Microsoft.Win32;

namespace Sage.Configuration
{
	/// <summary>
	/// Makes folders that hold the product's documents trusted locations of Microsoft Office, so
	/// Office opens the documents there without a security prompt.
	/// </summary>
	public static class OfficeIntegrationService
	{
		public const string CompanyDataFolderLocationDescription = "Company data folder";

		private const string TrustedLocationsKey = @"Software\Microsoft\Office\Common\Security\Trusted Locations";

		/// <summary>
		/// Adds the folder (with its subfolders) as a trusted location under the current user,
		/// unless it is one already.
		/// </summary>
		public static void EnsureFolderIsTrusted(string folderPath, string description)
		{
			if (string.IsNullOrEmpty(folderPath))
				return;

			using (RegistryKey locations = Registry.CurrentUser.CreateSubKey(TrustedLocationsKey))
			{
				foreach (string name in locations.GetSubKeyNames())
				{
					using (RegistryKey location = locations.OpenSubKey(name))
					{
						if (string.Equals(location.GetValue("Path") as string, folderPath, StringComparison.OrdinalIgnoreCase))
							return;
					}
				}

				using (RegistryKey location = locations.CreateSubKey("Location" + locations.SubKeyCount))
				{
					location.SetValue("Path", folderPath);
					location.SetValue("Description", description ?? string.Empty);
					location.SetValue("AllowSubfolders", 1, RegistryValueKind.DWord);
				}
			}
		}
	}
}

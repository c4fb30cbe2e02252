/*
 * Reads and writes install settings for the accounting product in the Windows registry and its app
 * data folder, and adds a few environment checks. Each per-version getter and setter first calls
 * GetCurrentVersionFromRegistry and builds the Accounting key path from that value. All of them
 * therefore follow whatever CurrentVersion holds at call time. Setters open keys for writing and
 * do nothing when a key is absent, never creating one. Client id and registration name are also
 * copied to a second key under value names containing a space. The dialog-suppression pair works
 * under HKEY_CURRENT_USER rather than the machine hive.
 */
namespace VelreLor.LicenseAdmin.Core.Utilities
{
    using System;
    using System.IO;
    using Microsoft.Win32;

    using Sage.Configuration;
    using Sage.IO;

    internal static class MachineConfigUtility
    {
        #region Registry Functions --------------------------------

        /// <summary>
        /// Stays empty when the Accounting key is missing; otherwise the raw value passes through
        /// PathUtils.Normalize before being used as a subkey name.
        /// </summary>
        public static string GetCurrentVersionFromRegistry()
        {
            string version = string.Empty;

            RegistryKey currentVersionKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting");

            if (currentVersionKey != null)
            {
                version = PathUtils.Normalize(currentVersionKey.GetValue("CurrentVersion", string.Empty) as string);
            }

            return version;
        }

        public static string GetClientIDFromRegistry()
        {
            string id = string.Empty;

            string version = GetCurrentVersionFromRegistry();
            RegistryKey accountingKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting\\" + version);
            if (accountingKey != null)
            {
                // If the value exists but is not a string, such as a DWORD, the as-cast gives null
                // rather than empty, so these getters can return null as well as an empty string.
                id = accountingKey.GetValue("ClientNumber", string.Empty) as string;
            }

            return id;
        }

        public static string GetRegistrationNameFromRegistry()
        {
            string regName = string.Empty;

            string version = GetCurrentVersionFromRegistry();
            RegistryKey accountingKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting\\" + version);
            if (accountingKey != null)
            {
                regName = accountingKey.GetValue("RegistrationName", string.Empty) as string;
            }

            return regName;
        }

        public static string GetVersionValidationHashFromRegistry()
        {
            string existingHash = string.Empty;

            string version = GetCurrentVersionFromRegistry();
            RegistryKey accountingKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting\\" + version);
            if (accountingKey != null)
            {
                existingHash = accountingKey.GetValue("VersionValidationHash", string.Empty) as string;
            }

            return existingHash;
        }

        public static string GetSupportToolsFileLocation()
        {
            // Path.Combine appends the relative tail to the enterprise app data folder.
            return Path.Combine(Paths.Accounting.EnterpriseAppDataFolder, "Accounting\\Misc\\SupportToolsEnabled");
        }

        public static void SetClientIdInRegistry(string id)
        {
            string version = GetCurrentVersionFromRegistry();
            RegistryKey accountingKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting\\" + version, true);

            // When the version key is missing this write is skipped but the second key is still
            // tried, so the two locations can end up holding different ids.
            accountingKey?.SetValue("ClientNumber", id);

            // we are setting the Client ID as well even in the Fusion registry location.
            RegistryKey FusionKey = Registry.LocalMachine.OpenSubKey("Software\\Sage\\SuiteTwo\\", true);
            FusionKey?.SetValue("Client Number", id);
        }

        public static void SetRegistrationNameInRegistry(string regName)
        {
            string version = GetCurrentVersionFromRegistry();
            RegistryKey accountingKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting\\" + version, true);

            accountingKey?.SetValue("RegistrationName", regName);

            // The below key is not the one used by Accounting app - changed it to allow SM form entry to work properly
            RegistryKey fusionKey = Registry.LocalMachine.OpenSubKey("Software\\Sage\\SuiteTwo\\", true);
            fusionKey?.SetValue("Registration Name", regName);
        }

        public static void SetVersionValidationHashInRegistry(string verificationHash)
        {
            string version = GetCurrentVersionFromRegistry();
            RegistryKey accountingKey = Registry.LocalMachine.OpenSubKey("Software\\Solvinor\\OfficeInstalls\\Accounting\\" + version, true);

            // Unlike the two setters above, this one writes only to the Accounting key.
            accountingKey?.SetValue("VersionValidationHash", verificationHash);
        }

        public static void SetClientTxt(string clientId)
        {
            string accountingProgramDataLocation = Paths.Accounting.EnterpriseAppDataFolder;

            // Returns without writing when the folder path is null or empty. Otherwise
            // WriteAllText overwrites CLIENT.TXT with the id plus one newline, and throws if the
            // Misc folder does not exist.
            if (string.IsNullOrEmpty(accountingProgramDataLocation))
            {
                return;
            }

            System.IO.File.WriteAllText(accountingProgramDataLocation + "\\Accounting\\Misc\\CLIENT.TXT", clientId + Environment.NewLine);
        }
        #endregion Registry Functionality ---------------------------------

        public static bool IsOnSageDomain()
        {
            string userDomainName = Environment.UserDomainName;
            string machineName = Environment.MachineName;

            // A user domain equal to the machine name means a local account, which always yields
            // false.
            if (string.Compare(userDomainName, machineName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return false;
            }

            // Otherwise true only for the domain names BEST or ORBDEV in any case; for example
            // best gives true and CORP gives false.
            return string.Compare(userDomainName, "BEST", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(userDomainName, "ORBDEV", StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static bool IsDevMode()
        {
            string devMode = Environment.GetEnvironmentVariable("VELRELOR_ENTITLEMENT_DEV_MODE", EnvironmentVariableTarget.Machine);
            // Only the exact text 1 in the machine-level variable counts, so values such as true
            // or 01 give false. A variable set only for the user or process is not read.
            return !string.IsNullOrEmpty(devMode) && devMode == "1";
        }

        /// <summary>
        /// Checks whether a specific registry value exists to see if we should suppress
        /// the checked out / entitlement check message.
        /// </summary>
        /// <param name="regVal">The reg val.</param>
        /// <returns>
        ///   <c>true</c> if the message should not be shown; otherwise, <c>false</c>.
        /// </returns>
        public static bool DoNotShowExpMsg(string regVal)
        {
            string result = string.Empty;

            RegistryKey explorerKey = Registry.CurrentUser.OpenSubKey(
                "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DontShowMeThisDialogAgain");
            if (explorerKey != null)
            {
                // Any non-empty string value counts as set, whatever its text; a non-string value
                // makes the as-cast null and reads as not set.
                result = explorerKey.GetValue(regVal, string.Empty) as string;
            }

            return !string.IsNullOrEmpty(result);
        }

        /// <summary>
        /// Sets a specific registry value so that the checked out / entitlement check
        /// message is suppressed.
        /// </summary>
        /// <param name="regVal">The reg val.</param>
        public static void SetDoNotShowExpMsg(string regVal)
        {
            RegistryKey explorerKey = Registry.CurrentUser.OpenSubKey(
                "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DontShowMeThisDialogAgain", true);
            // Writes NO, which DoNotShowExpMsg still reads as set because it checks only for a
            // non-empty value. If the DontShowMeThisDialogAgain key is absent, OpenSubKey returns
            // null and nothing is written.
            explorerKey?.SetValue(regVal, "NO");
        }
    }
}

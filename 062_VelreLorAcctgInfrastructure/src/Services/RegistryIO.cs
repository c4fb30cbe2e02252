/*
 * Reads the Windows registry to get product settings and to detect whether payment components are
 * present. Each method opens its keys read-only, reads what it needs, closes them, and returns a
 * default (an empty string or false) when a key is absent. The methods share no state and can be
 * called in any order.
 */
using Microsoft.Win32;

namespace VelreLor.AcctgInfrastructure.Services
{
    public static class RegistryIO
    {
        /// <summary>
        /// The path is relative to HKEY_LOCAL_MACHINE; each RegistryItems member is read as a value
        /// name under this key.
        /// </summary>
        private const string productKey = @"Software\Sage\Sage 300 CRE";

        /// <summary>
        /// Member names become registry value names through ToString, so renaming a member changes
        /// which value is read.
        /// </summary>
        public enum RegistryItems
        {
            InstallLocation,
            PepParticipant,
            ProductEdition,
            ProductVersion
        }
        //
        //  Returns the value of the given item under the product's registry key.
        //
        public static string GetProductValueFromRegistry(RegistryItems item)
        {
            // first assume it's not there
            string returnValue = string.Empty;
            // OpenSubKey returns null when the key doesn't exist, which leaves the empty default
            // in place.
            RegistryKey productDirs = Registry.LocalMachine.OpenSubKey(productKey);
            if (productDirs != null)
            {
                // A missing value gives the empty-string default; the cast throws if the value
                // exists but isn't a string, for example a DWORD.
                returnValue = (string)productDirs.GetValue(item.ToString(), string.Empty);
                productDirs.Close();
            }
            return returnValue;
        }

        public static bool IsSagePaymentSDKInstalled()
        {
            bool sageExchangeIsInstalled = false;
            // Only whether this machine-wide key exists decides the result.
            RegistryKey sageExchange = Registry.LocalMachine.OpenSubKey(@"Software\Sage Payment Solutions\Sage Exchange");
            if (sageExchange != null)
            {
                sageExchangeIsInstalled = true;

                string url = (string)sageExchange.GetValue("URL");
                sageExchange.Close();
            }

            return sageExchangeIsInstalled;
        }

        public static bool IsSageExchangeInstalled()
        {
            bool isSageExchangeInstalled = false;
            // This is read from the current user's hive rather than the machine's, so the answer
            // can differ between Windows accounts on one computer.
            RegistryKey sageExchangeAPI = Registry.CurrentUser.OpenSubKey(@"Software\Sage Payment Solutions\Sage Exchange");
            if (sageExchangeAPI != null)
            {
                isSageExchangeInstalled = true;

                string url = (string)sageExchangeAPI.GetValue(@"path");
                sageExchangeAPI.Close();
            }

            return isSageExchangeInstalled;
        }

        public static bool IsSageExchangeApiInstalled()
        {
            bool isSageExchangeApiInstalled = false;
            
            // The result is true only when all four class registrations are present; if any one is
            // missing, it is false.
            RegistryKey sedApi = Registry.LocalMachine.OpenSubKey(@"Software\Classes\{CF5D885D-7838-4807-A2BA-BB0D92D9B1EA}");
            RegistryKey spsMsg = Registry.LocalMachine.OpenSubKey(@"Software\Classes\{AF364412-E730-4738-91BB-B73124B96633}");
            RegistryKey moduleClient = Registry.LocalMachine.OpenSubKey(@"Software\Classes\clSedApi.ModuleClient");
            RegistryKey moduleResponse = Registry.LocalMachine.OpenSubKey(@"Software\Classes\clSedApi.ModuleResponse");

            if (sedApi != null && spsMsg != null && moduleClient != null && moduleResponse != null)
            {
                isSageExchangeApiInstalled = true;
            }

            // Each key is closed on its own, because any subset of the four may have been found.
            if (sedApi != null)
                sedApi.Close();

            if (spsMsg != null)
                spsMsg.Close();

            if (moduleClient != null)
                moduleClient.Close();

            if (moduleResponse != null)
                moduleResponse.Close();

            return isSageExchangeApiInstalled;
        }
    }
}

using System.Globalization;
using Microsoft.Win32;

namespace Sage.Configuration
{
    /// <summary>
    /// The country edition of the installed software, as a lower-case culture name (en-us, en-ca, en-au).
    /// </summary>
    public static class SoftwareCountry
    {
        private const string DEFAULT_SOFTWARE_COUNTRY = "en-us";

        /// <summary>
        /// Reads the "Software Country" value of HKLM\Software\Solvinor\General; en-us when it is not set.
        /// </summary>
        public static string RetrieveCurrentSoftwareCountry()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"Software\Solvinor\General"))
            {
                var country = key?.GetValue("Software Country") as string;
                return string.IsNullOrEmpty(country) ? DEFAULT_SOFTWARE_COUNTRY : country.ToLower(CultureInfo.InvariantCulture);
            }
        }
    }
}

/*
 * Picks per-country application and client-key values from resources, based on the
 * accounts-receivable application's country code. Both lookups call GetCountryCode, which builds a
 * new application-info object on every call. They turn the integer result into a decimal string
 * and compare it with the string constants. The US values therefore serve both the US code and the
 * all-countries code.
 */
using System;
using VelreLor.AcctgInfrastructure.Resources;
using GoldInterop = Sage.GoldInterop;

namespace VelreLor.AcctgInfrastructure
{
    internal static class Helper
    {
        #region Public constants

        public const string ACCTSRECEIVABLE_APP_ABBR = "AR";

        /// <summary>
        /// These are strings because the lookups compare them with the integer code's ToString
        /// form; for example, 61 becomes "61" and matches the Australia entry.
        /// </summary>
        public const string COUNTRY_CODE_ALL_COUNTRIES = "0";
        public const string COUNTRY_CODE_US = "1";
        public const string COUNTRY_CODE_CANADA = "2";
        public const string COUNTRY_CODE_AUSTRALIA = "61";

        #endregion

        #region Public methods
        
        internal static int GetCountryCode()
        {
            // Nothing is cached, so every call to GetApplicationID or GetClientKey makes a fresh
            // interop query.
            return new GoldInterop.tsxCore.tsApplicationInfo(ACCTSRECEIVABLE_APP_ABBR).CountryCode();
        }


        /// <summary>
        /// Function copied from srcJSAdmin.cs file in digGui 
        /// </summary>
        /// <returns></returns>
        internal static string GetApplicationID()
        {
            string appID = string.Empty;
            var country = GetCountryCode().ToString();
            if (country.Equals(COUNTRY_CODE_ALL_COUNTRIES) || country.Equals(COUNTRY_CODE_US))
            {
                appID = Resource.ApplicationID_US;
            }
            else if (country.Equals(COUNTRY_CODE_CANADA))
            {
                appID = Resource.ApplicationID_CA;
            }
            else if (country.Equals(COUNTRY_CODE_AUSTRALIA))
            {
                appID = Resource.ApplicationID_AU;
            }
            else
            {
                // Any unlisted code, such as 44, gets the fixed "DEMO" ID, whereas GetClientKey
                // returns an empty string for the same code.
                appID = "DEMO";
            }
            return appID;
        }
        /// <summary>
        /// Function copied from srcJSAdmin.cs file in digGui 
        /// </summary>
        /// <returns></returns>
        internal static string GetClientKey()
        {
            string clientKey = string.Empty;
            var country = GetCountryCode().ToString();
            if (country.Equals(COUNTRY_CODE_ALL_COUNTRIES) || country.Equals(COUNTRY_CODE_US))
            {
                clientKey = Resource.ClientKey_US;
            }
            else if (country.Equals(COUNTRY_CODE_CANADA))
            {
                clientKey = Resource.ClientKey_CA;
            }
            else if (country.Equals(COUNTRY_CODE_AUSTRALIA))
            {
                clientKey = Resource.ClientKey_AU;
            }
            return clientKey;
        }
        #endregion
    }
}

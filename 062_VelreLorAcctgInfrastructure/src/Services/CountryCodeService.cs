/*
 * Returns the country code for a named application by wrapping the name in tsApplicationInfo and
 * returning its CountryCode() result.
 */
using tsApplicationInfo = Sage.GoldInterop.tsxCore.tsApplicationInfo;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class CountryCodeService : ICountryCodeService
    {
        public int GetCountryCode(string application)
        {
            tsApplicationInfo appInfo = new tsApplicationInfo(application);
            return appInfo.CountryCode();
        }
    }
}

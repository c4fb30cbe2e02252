// Stand-in for the client of the maker's licence server (not reachable): it always refuses, so no token is ever issued. Compiled into 031 MelsaLor.Logic, whose ILicenseManagerProxy it implements.
using System.Net;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.License
{
    public class LicenseManagerProxy : ILicenseManagerProxy
    {
        public LicenseManagerProxy(IExtensibilityFactory extensibility)
        {
        }

        public Token RequestToken(string licenseKey, PerformanceStatisticsTrend performaceStatisticsTrend = null)
        {
            throw new WebException("The licence server cannot be reached: no token is issued.", WebExceptionStatus.ConnectFailure);
        }
    }
}

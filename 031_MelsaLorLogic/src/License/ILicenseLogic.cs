using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.License
{
    /// <summary>
    /// License logic interface
    /// </summary>
    public interface ILicenseLogic
    {
        /// <summary>
        /// Validates the specified license key.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="tokenKey">The token key.</param>
        /// <returns>The token.</returns>
        Token Validate(string licenseKey, string tokenKey);

        /// <summary>
        /// Requests the token.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns></returns>
        Token RequestToken(string licenseKey, PerformanceStatisticsTrend performaceStatisticsTrend = null);

        /// <summary>
        /// Gets the license status.
        /// </summary>
        /// <returns></returns>
        LicenseStatus GetLicenseStatus();

        /// <summary>
        /// Gets current token from database
        /// </summary>
        /// <returns></returns>
        Token GetCurrentToken();

        /// <summary>
        /// Computes the current performance statistics trend; the result can be passed to
        /// RequestToken or persisted with SavePerformanceStatisticsTrend.
        /// </summary>
        PerformanceStatisticsTrend CalculatePerformanceStatisticsTrend();

        /// <summary>
        /// Persists the given trend and returns the stored instance, which callers should use in
        /// place of the argument.
        /// </summary>
        PerformanceStatisticsTrend SavePerformanceStatisticsTrend(PerformanceStatisticsTrend performaceStatisticsTrend);

        /// <summary>
        /// Returns the product version as a string, for example for inclusion in licence requests.
        /// </summary>
        string GetProductVersion();
    }

    /// <summary>
    /// License manager proxy interface
    /// </summary>
    public interface ILicenseManagerProxy
    {
        /// <summary>
        /// Requests the token.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="performaceStatisticsTrend">Performace Statistics Trend</param>
        /// <returns></returns>
        Token RequestToken(string licenseKey, PerformanceStatisticsTrend performaceStatisticsTrend = null);
    }
}

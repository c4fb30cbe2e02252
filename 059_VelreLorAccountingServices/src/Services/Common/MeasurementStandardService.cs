using System.Globalization;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common;

namespace VelreLor.AccountingServices.Services.Common
{
    /// <summary>
    /// Measurement standard service is a Common service that returns the measurement system of the current region
    /// </summary>
    /// <copydoc cref="IMeasurementStandardService" />
    public class MeasurementStandardService : IMeasurementStandardService
    {
        /// <copydoc cref="IMeasurementStandardService.Get()" />
        public string Get()
        {
            return GetMeasurementSystem();
        }

        /// <summary>
        /// Returns "Metric" when the current region uses the metric system, otherwise "US".
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        private string GetMeasurementSystem()
        {
            // CurrentRegion follows the Windows regional settings of the process, not the user's
            // culture on the request.
            RegionInfo r = RegionInfo.CurrentRegion;

            // Any non-metric region reports "US", so the result is always exactly one of the two
            // strings.
            if (r.IsMetric)
            {
                return "Metric";
            }

            return "US";
        }
    }
}

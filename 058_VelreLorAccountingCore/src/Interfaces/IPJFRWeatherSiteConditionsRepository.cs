/*
 * Weather and site-condition rows of a field report: listing, capped listing and bulk removal by
 * the report's double index.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRWeatherSiteConditionsRepository : IEnhancedRepository<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>
    {
        IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(double fieldReportIndex);

        /// <summary>
        /// Same report filter as the overload above, limited by take.
        /// </summary>
        IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(double fieldReportIndex, int take);

        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}

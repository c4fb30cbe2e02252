/*
 * Work-activity rows of a field report: listing, capped listing and bulk removal by the report's
 * double index.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRWorkActivitiesRepository : IEnhancedRepository<PJFRWorkActivities, PJFRWorkActivitiesKey>
    {
        IEnumerable<PJFRWorkActivities> GetListByFieldReport(double fieldReportIndex);

        /// <summary>
        /// Same report filter, limited by take.
        /// </summary>
        IEnumerable<PJFRWorkActivities> GetListByFieldReport(double fieldReportIndex, int take);

        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}

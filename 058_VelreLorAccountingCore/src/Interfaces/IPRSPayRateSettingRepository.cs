using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Pay rate settings, filtered by pay ID.
    /// </summary>
    public interface IPRSPayRateSettingRepository : IEnhancedRepository<PRSPayRateSetting, PRSPayRateSettingKey>
    {
        /// <summary>
        /// Returns the PRSPayRateSettings for the given Pay ID
        /// </summary>
        /// <param name="PayID">The Pay ID to filter by</param>
        /// <returns></returns>
        IEnumerable<PRSPayRateSetting> GetList(string PayID);
    }
}

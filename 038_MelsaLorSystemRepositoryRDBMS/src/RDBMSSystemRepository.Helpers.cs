using System;
using MelsaLor.Framework.Models.SearchCriterias;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Small helpers the repository's methods call.
    /// </summary>
    public abstract partial class RDBMSSystemRepository
    {
        /// <summary>
        /// The configured command timeout (seconds) for long reads.
        /// </summary>
        private int? GetCommandTimeout()
        {
            return SystemRepoSettings.CommandTimeout;
        }

        /// <summary>
        /// True when the search is not bound to a tenant (system level).
        /// </summary>
        private static bool IsNullOrEmptyTenant(ReportDashboardSearchCriteria criterion)
        {
            return criterion == null || !criterion.TenantId.HasValue || criterion.TenantId.Value == Guid.Empty;
        }

        /// <summary>
        /// Two objects are the same when both names and both databases match, ignoring case.
        /// </summary>
        private static bool AreEqual(string name, string otherName, string database, string otherDatabase)
        {
            return string.Equals(name, otherName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(database, otherDatabase, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Name of the numbered parameter that carries the counter-th value of a list.
        /// </summary>
        private string GenerateParameterName(int counter, ref Dapper.DynamicParameters parameters)
        {
            return "p" + counter;
        }
    }
}

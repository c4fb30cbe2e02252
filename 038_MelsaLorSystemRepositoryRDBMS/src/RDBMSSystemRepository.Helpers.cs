using System;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Common;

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
    

        /// <summary>
        /// An update that touched no row means the dashboard was changed or removed since it was
        /// read; that is refused unless the caller ignores concurrency.
        /// </summary>
        private static void CheckIfDashboardUpdateHasConcurrentIssues(int affectedRows, bool ignoreConcurrent)
        {
            if (!ignoreConcurrent && affectedRows == 0)
            {
                throw new MelsaLor.Framework.Exceptions.ConcurrentConflictException(MelsaLor.Resource.Messages.ConcurrencyUpdateOccur);
            }
        }

        /// <summary>
        /// Sets the permission key field (e.g. DashboardId) to Guid.Empty on every permission
        /// that points at the entity.
        /// </summary>
        private void UpdateGuidKeyFieldsToEmptyByKeyFieldValue<T>(System.Linq.Expressions.Expression<Func<UserPermission, object>> keyField, T entity) where T : Entity
        {
            var body = keyField.Body as System.Linq.Expressions.UnaryExpression;
            var member = (System.Linq.Expressions.MemberExpression)(body != null ? body.Operand : keyField.Body);
            var property = (System.Reflection.PropertyInfo)member.Member;
            var permissions = SelectByField(keyField, entity.Id, true);
            if (permissions.Count == 0)
            {
                return;
            }
            permissions.ForEach(p => property.SetValue(p, Guid.Empty));
            Update<UserPermission>(permissions, true);
        }

        /// <summary>
        /// True for an import whose status counts as in progress.
        /// </summary>
        private static bool IsImportStatusMatch(MelsaLor.Framework.Models.Import import)
        {
            return IntListCache.Ids.Contains(import.Status);
        }
    }
}

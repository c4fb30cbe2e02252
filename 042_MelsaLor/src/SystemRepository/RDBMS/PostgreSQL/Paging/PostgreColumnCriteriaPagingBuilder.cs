using System.Text;
using System.Text.RegularExpressions;

using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists whole rows. Each criterion whose key is a plain identifier compares that column with the
    /// parameter of the same name; each list gives its own sorting.
    /// </summary>
    public abstract class PostgreColumnCriteriaPagingBuilder : PostgrePagingBuilderBase
    {
        protected override string SelectItems
        {
            get { return "item.*"; }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            if (criteria == null)
            {
                return string.Empty;
            }

            var sqlBuilder = new StringBuilder();
            foreach (var searchCriteria in criteria)
            {
                if (Regex.IsMatch(searchCriteria.Key, "^[A-Za-z0-9_]+$"))
                {
                    var comparison = searchCriteria.Operation == SearchOperation.NotEqual ? "<>" : searchCriteria.Operation == SearchOperation.Like ? "ILIKE" : "=";
                    sqlBuilder.AppendFormat(@" AND item.""{0}"" {1} @{0} ", searchCriteria.Key, comparison);
                }
            }

            return sqlBuilder.ToString();
        }
    }
}

/*
 * Builds the Oracle paging SQL for report history rows with a fixed select list and ordering from
 * ReportHistoryOrderingBuilder. Criteria become WHERE fragments: the category key expands to a
 * grouped search over created-by, exported-at, output type and added-in-date, three named keys add
 * operator clauses, and remaining keys must pass an identifier check before reaching the
 * added-in-date clause.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleReportHistoryPagingBuilder : OraclePagingBuilderBase
    {
        public OracleReportHistoryPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                return RDBMSPagingQueries.SelectItems_Oracle_ReportHistory;
            }
        }

        /// <summary>
        /// Unlike the other builders, any unrecognised key that is a plain identifier falls to the
        /// added-in-date clause instead of being skipped.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> searchCriterias = pageRequest.Criteria;

            if (searchCriterias == null)
            {
                return string.Empty;
            }

            var sql = new StringBuilder();

            foreach (var criteria in searchCriterias)
            {
                // Like for Contains, equality for anything else; only the named-key and fallback
                // clauses use it.
                var condition = criteria.Operation == SearchOperation.Contains ? RDBMSPagingQueries.LikeContainOperator : RDBMSPagingQueries.EqualOperator;

                // After a leading line break, each of the four category fragments is formatted
                // with one column name plus the category parameter, and the fifth is appended
                // unformatted.
                if (criteria.Key.Equals(RDBMSPagingQueries.CategoryColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    sql.AppendLine(RDBMSPagingQueries.NewLine);
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryCategoryWhereFirstClause, RDBMSPagingQueries.CreatedByColumn, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryCategoryWhereSecondClause, RDBMSPagingQueries.ExportedAtColumn, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryCategoryWhereThirdClause, RDBMSPagingQueries.OutputTypeColumn, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryCategoryWhereFourthClause, RDBMSPagingQueries.AddedInDateColumn, RDBMSPagingQueries.Category);
                    sql.AppendLine(RDBMSPagingQueries.ReportHistoryCategoryWhereFifthClause);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.ExportedAtColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // Exported-at, output type and created-by pass the operator and the
                    // criterion's own key to their templates.
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryExportedAtClause, condition, criteria.Key);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.OutputTypeColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryOutputTypeClause, condition, criteria.Key);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.CreatedByColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryCreatedByClause, condition, criteria.Key);
                }
                else if (criteria.Key.Length > 0 && criteria.Key.All(c => char.IsLetterOrDigit(c) || c == '_'))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportHistoryAddedInDateClause, condition, criteria.Key);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return ReportHistoryOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}

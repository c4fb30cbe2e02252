/*
 * Builds the Oracle paging SQL for report rows. The select list is a template completed with the
 * selected query source ids that ReportCommandBuilder takes from the request, and ordering also
 * comes from ReportCommandBuilder. Recognised criteria keys append report clauses filled with the
 * comparison operator and a fixed column name; unknown keys are skipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleReportPagingBuilder : OraclePagingBuilderBase
    {
        public OracleReportPagingBuilder()
        {
        }
        protected override string SelectItems
        {
            get
            {
                // Depends on pageRequest, which the base build methods set before reading this
                // property.
                return string.Format(RDBMSPagingQueries.SelectItems_Oracle_Report, ReportCommandBuilder.BuildSelectedQuerySourceIds(pageRequest));
            }
        }

        protected override string BuildWhereQuery()
        {
            var searchCriterias = pageRequest.Criteria;

            // Null criteria mean no filter text.
            if (searchCriterias == null)
            {
                return string.Empty;
            }

            var sql = new StringBuilder();

            foreach (var criteria in searchCriterias)
            {
                // Contains maps to the like operator, every other operation to equality; the
                // category branch ignores it.
                var condition = criteria.Operation == SearchOperation.Contains ? RDBMSPagingQueries.LikeContainOperator : RDBMSPagingQueries.EqualOperator;

                // Category reuses the first two general category fragments, then three
                // report-specific ones, and closes with the seventh unformatted; each formatted
                // fragment takes the category parameter name.
                if (criteria.Key.Equals(RDBMSPagingQueries.CategoryColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    sql.AppendLine(RDBMSPagingQueries.NewLine);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereFirstClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereSecondClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.ReportCategoryWhereThirdClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.ReportCategoryWhereFourthClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.ReportCategoryWhereFifthClause, RDBMSPagingQueries.Category);
                    sql.AppendLine(RDBMSPagingQueries.ReportCategoryWhereSeventhClause);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.GroupColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // These branches pass the column-name constant, not the criterion's key, as
                    // the second argument, so a key matched case-insensitively still yields the
                    // constant's exact spelling in the text.
                    sql.AppendFormat(RDBMSPagingQueries.ReportGroupClause, condition, RDBMSPagingQueries.GroupColumn);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.DatabaseColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportDatabaseClause, condition, RDBMSPagingQueries.DatabaseColumn);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.NameColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportNameClause, condition, RDBMSPagingQueries.NameColumn);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.TypeColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportTypeClause, condition, RDBMSPagingQueries.TypeColumn);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.QuerySourceColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportQuerySourceClause, condition, RDBMSPagingQueries.QuerySourceColumn);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return ReportCommandBuilder.BuildOrder(sortOrders);
        }
    }
}

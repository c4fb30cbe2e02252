/*
 * Builds the Oracle paging SQL for report definition rows with a fixed select list and ordering
 * from ReportDefinitionOrderingBuilder. The WHERE text comes from the criteria: four date keys add
 * a clause only when their value parses as a date, while name and the two added flags add an
 * operator clause; other keys add nothing. Unlike the category-based builders, the criterion's own
 * key is passed as the clause's parameter name.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleReportDefinitionPagingBuilder : OraclePagingBuilderBase
    {
        public OracleReportDefinitionPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                return RDBMSPagingQueries.SelectItems_Oracle_ReportDefinition;
            }
        }

        protected override string BuildWhereQuery()
        {
            var searchCriterias = pageRequest.Criteria;

            if (searchCriterias == null)
            {
                return string.Empty;
            }

            var sql = new StringBuilder();

            foreach (var criteria in searchCriterias)
            {
                // Computed for every criterion but used only by the name and added-flag clauses;
                // the date clauses carry no operator.
                var condition = criteria.Operation == SearchOperation.Contains ? RDBMSPagingQueries.LikeContainOperator : RDBMSPagingQueries.EqualOperator;
                // Start and end dates match ordinally while created and modified match
                // culture-sensitively, all ignoring case.
                if (criteria.Key.Equals(RDBMSPagingQueries.StartDateColumn, StringComparison.OrdinalIgnoreCase)
                    || criteria.Key.Equals(RDBMSPagingQueries.EndDateColumn, StringComparison.OrdinalIgnoreCase)
                    || criteria.Key.Equals(RDBMSPagingQueries.CreatedColumn, StringComparison.CurrentCultureIgnoreCase)
                    || criteria.Key.Equals(RDBMSPagingQueries.ModifiedColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    DateTime date;
                    // DateTime.TryParse reads the value with the current culture; a value such as
                    // 'soon' fails and the criterion is dropped without error, and the parsed date
                    // itself is not used afterwards.
                    if (DateTime.TryParse(criteria.Value, out date))
                    {
                        if (criteria.Key.Equals(RDBMSPagingQueries.StartDateColumn, StringComparison.OrdinalIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.ReportDefStartDateClause, criteria.Key);
                        }
                        else if (criteria.Key.Equals(RDBMSPagingQueries.EndDateColumn, StringComparison.OrdinalIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.ReportDefEndDateClause, criteria.Key);
                        }
                        else if (criteria.Key.Equals(RDBMSPagingQueries.CreatedColumn, StringComparison.OrdinalIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.ReportDefCreatedDateClause, criteria.Key);
                        }
                        else
                        {
                            sql.AppendFormat(RDBMSPagingQueries.ReportDefModifiedDateClause, criteria.Key);
                        }
                    }
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.ReportNameColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // Name, added-running and added-history pass the operator and the criterion's
                    // own key as the parameter name.
                    sql.AppendFormat(RDBMSPagingQueries.ReportDefNameClause, condition, criteria.Key);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.AddedRunningColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportDefAddedRunningClause, condition, criteria.Key);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.AddedHistoryColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ReportDefAddedHistoryClause, condition, criteria.Key);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return ReportDefinitionOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}

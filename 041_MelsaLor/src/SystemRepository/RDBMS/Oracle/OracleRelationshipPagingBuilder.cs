/*
 * Builds the Oracle paging SQL for relationship rows. Its select list is a template completed with
 * a clause that RelationshipCommandBuilder derives from the request, and ordering comes from the
 * same builder. Criteria keys for category, database, left and right table, and left and right
 * column each append a relationship clause, and other keys are skipped.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleRelationshipPagingBuilder : OraclePagingBuilderBase
    {
        public OracleRelationshipPagingBuilder()
        {
        }
        protected override string SelectItems
        {
            get
            {
                // Read inside string.Format in the base build methods, after pageRequest is set;
                // before any build call the field is still null and would be passed as such to the
                // clause builder.
                return string.Format(RDBMSPagingQueries.SelectItems_Oracle_Relationship, RelationshipCommandBuilder.BuildRelationshipClause(pageRequest));
            }
        }

        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> searchCriterias = pageRequest.Criteria;

            // Null criteria give an empty WHERE text.
            if (searchCriterias == null)
            {
                return string.Empty;
            }

            var sql = new StringBuilder();

            foreach (var criteria in searchCriterias)
            {
                // Chooses the like operator for Contains and equality otherwise; the category
                // branch does not use it.
                var condition = criteria.Operation == SearchOperation.Contains ? RDBMSPagingQueries.LikeContainOperator : RDBMSPagingQueries.EqualOperator;

                // Category expands to a line break, four fragments formatted with the category
                // parameter name, and a closing fragment appended unformatted.
                if (criteria.Key.Equals(RDBMSPagingQueries.CategoryColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    sql.AppendLine(RDBMSPagingQueries.NewLine);
                    sql.AppendFormat(RDBMSPagingQueries.RelationCategoryWhereFirstClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.RelationCategoryWhereSecondClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.RelationCategoryWhereThirdClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.RelationCategoryWhereFourthClause, RDBMSPagingQueries.Category);
                    sql.AppendLine(RDBMSPagingQueries.RelationCategoryWhereSixthClause);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.DatabaseColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // Each column branch passes the operator and a fixed relationship parameter
                    // name, so the criterion's value never enters the text.
                    sql.AppendFormat(RDBMSPagingQueries.RelationDatabaseClause, condition, RDBMSPagingQueries.Database);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.LeftTableColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.RelationLeftTableClause, condition, RDBMSPagingQueries.RelationLeftTable);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.RightTableColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.RelationRightTableClause, condition, RDBMSPagingQueries.RelationRightTable);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.LeftColumnColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.RelationLeftColumnClause, condition, RDBMSPagingQueries.RelationLeftColumn);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.RightColumnColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.RelationRightColumnClause, condition, RDBMSPagingQueries.RelationRightColumn);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return RelationshipCommandBuilder.BuildOrder(sortOrders);
        }
    }
}

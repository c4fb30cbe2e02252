/*
 * Builds the Oracle paging SQL for query source rows: a fixed select list, ordering from
 * QuerySourceOrderingBuilder, and a WHERE text assembled from the request's criteria. Each
 * recognised key appends a clause template from RDBMSPagingQueries filled with a fixed parameter
 * name and, for most keys, the chosen comparison operator; the criterion's value is never written
 * into the text. Keys that match none of the branches add nothing.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleQuerySourcePagingBuilder : OraclePagingBuilderBase
    {
        public OracleQuerySourcePagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                return RDBMSPagingQueries.SelectItems_Oracle_QuerySource;
            }
        }

        protected override string BuildWhereQuery()
        {
            // A null criteria list, like an empty one, yields an empty WHERE text.
            List<SearchCriteria> searchCriterias = pageRequest.Criteria;

            if (searchCriterias == null)
            {
                return string.Empty;
            }

            var sql = new StringBuilder();

            // Clauses are appended in the order the criteria arrive, and a repeated key appends
            // its clause again; each criterion needs a non-null Key, since Equals is called on it.
            foreach (var criteria in searchCriterias)
            {
                // Contains searches use the like operator and every other operation uses equality;
                // the category branch ignores this choice.
                var condition = criteria.Operation == SearchOperation.Contains ? RDBMSPagingQueries.LikeContainOperator : RDBMSPagingQueries.EqualOperator;

                // The category key is matched culture-sensitively while the others use ordinal
                // comparison. It expands after a line break into eight fragments, the first seven
                // each formatted with the category parameter name and the eighth appended
                // unformatted.
                if (criteria.Key.Equals(RDBMSPagingQueries.CategoryColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    sql.AppendLine(RDBMSPagingQueries.NewLine);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereFirstClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereSecondClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereThirdClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereFourthClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereFifthClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereSixthClause, RDBMSPagingQueries.Category);
                    sql.AppendFormat(RDBMSPagingQueries.CategoryWhereSeventhClause, RDBMSPagingQueries.Category);
                    sql.AppendLine(RDBMSPagingQueries.CategoryWhereEighthClause);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.GroupColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // Group, database, name, definition, connection, schema and type each pass the
                    // operator and then their own fixed parameter name to a one-clause template.
                    sql.AppendFormat(RDBMSPagingQueries.GroupClause, condition, RDBMSPagingQueries.Group);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.DatabaseColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.DatabaseClause, condition, RDBMSPagingQueries.Database);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.NameColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.NameClause, condition, RDBMSPagingQueries.Name);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.DefinitionColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.DefinitionClause, condition, RDBMSPagingQueries.Definition);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.ConnectionColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.ConnectionClause, condition, RDBMSPagingQueries.Connection);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.SchemaColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.SchemaClause, condition, RDBMSPagingQueries.Schema);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.QuerySourceTypeColumn, StringComparison.OrdinalIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.QuerySourceTypeClause, condition, RDBMSPagingQueries.QuerySourceType);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return QuerySourceOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}

/*
 * Builds the paged listing query over teltera_report_definitions, with criteria fragments after
 * "WHERE 1 = 1" and the sort from ReportDefinitionOrderingBuilder. Only the creator, modifier and
 * print-compatibility filters honour the criterion's And/Or operation; the four date keys always
 * join with AND. Values reach the SQL only through parameters named after each key.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLReportDefinitionPagingBuilder : SQLPagingBuilderBase
    {        
        #region Protected Properties

        protected override string SelectItems
        {
            get
            {                
                // The sort is argument {0} and the WHERE text is {1}, so the fragments land before
                // the ORDER BY even though the sort is passed first.
                return string.Format(@"SELECT * FROM teltera_report_definitions WHERE 1 = 1 {1} {0} ",
                        BuildOrderByQuery(),
                        BuildWhereQuery());   
            }
        }

        #endregion

        #region Override Methods

        protected override string BuildWhereQuery()
        {
            var searchCriteria = this.pageRequest.Criteria;
            if (searchCriteria == null)
            {
                return string.Empty;
            }

            var query = new System.Text.StringBuilder();
            foreach (var criteria in searchCriteria)
            {
                var logicalOperator = criteria.Operation == Framework.Constants.LogicalOperation.And ? "AND" : "OR";

                // The four date keys share one guard: the value must parse as a DateTime under the
                // current culture. An empty or malformed date therefore drops the filter silently.
                if (criteria.Key.Equals("DateFrom", System.StringComparison.CurrentCultureIgnoreCase) || 
                    criteria.Key.Equals("DateTo", System.StringComparison.CurrentCultureIgnoreCase) || 
                    criteria.Key.Equals("DateFrom_Create", System.StringComparison.CurrentCultureIgnoreCase) ||
                    criteria.Key.Equals("DateTo_Create", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    System.DateTime valDate;
                    if (System.DateTime.TryParse(criteria.Value, out valDate))
                    {
                        if (criteria.Key.Equals("DateFrom", System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            // From bounds are inclusive and To bounds exclusive, so a From key and
                            // a To key together select a half-open range.
                            query.AppendFormat(@"AND (teltera_report_definitions.{0}_updated >= @{0})", criteria.Key);
                        }
                        else if (criteria.Key.Equals("DateTo", System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            query.AppendFormat(@"AND (teltera_report_definitions.{0}_updated < @{0})", criteria.Key);
                        }
                        else if (criteria.Key.Equals("DateFrom_Create", System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            query.AppendFormat(@"AND (teltera_report_definitions.{0}_created >= @{0})", criteria.Key);
                        }
                        else
                        {
                            query.AppendFormat(@"AND (teltera_report_definitions.{0}_created < @{0})", criteria.Key);
                        }                        
                    }
                }
                else if (criteria.Key.Equals("CreatedBy", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // Each of these three filters is skipped at run time when its parameter is
                    // bound to NULL, which lets callers send the key without a value.
                    query.AppendFormat(@"{0} (@{1} IS NULL OR teltera_report_definitions.created_user = @{1})", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("ModifiedBy", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR teltera_report_definitions.last_updated_user = @{1})", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("CompatibleCompletePrintFilter", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR teltera_report_definitions.print_compatible = @{1})", logicalOperator, criteria.Key);
                }
            }

            // Fragments are joined with no space or line break; SQL accepts this because each
            // fragment ends with ')' and the next begins with a keyword.
            return query.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = this.pageRequest.SortOrders;
            return ReportDefinitionOrderingBuilder.BuildOrder(sortOrders);
        }

        #endregion
    }
}

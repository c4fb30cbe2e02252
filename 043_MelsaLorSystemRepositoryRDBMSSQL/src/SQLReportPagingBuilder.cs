/*
 * Builds the paged report listing over teltera_report_definitions. It keeps only the ids returned
 * by ReportCommandBuilder.BuildSelectedQuerySourceIds for the stored request, then applies the
 * criteria and sorts by ReportCommandBuilder.BuildOrder. Each recognised criterion key becomes a
 * parameter placeholder named after the key. The permission filter also needs @CurrentUser and
 * @CurrentRoles bound on the command.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLReportPagingBuilder : SQLPagingBuilderBase
    {
        #region Properties

        protected override string SelectItems
        {
            get 
            {                
                // AND binds tighter than OR, so the criteria sit in parentheses after 1=1; without
                // them "report_id IN (...) AND 1=1 OR x" would also match rows outside the id
                // list.
                return string.Format(@"SELECT * FROM teltera_report_definitions 
                                            WHERE report_id IN ({1}) AND (1=1 {2}) {0}",
                        BuildOrderByQuery(), ReportCommandBuilder.BuildSelectedQuerySourceIds(this.pageRequest), BuildWhereQuery()); 
            }
        }

        #endregion

        #region MyRegion

        protected override string BuildWhereQuery()
        {
            var searchCriteria = this.pageRequest.Criteria;
            if (searchCriteria == null)
            {
                return string.Empty;
            }

            var query = new StringBuilder();
            foreach (var criteria in searchCriteria)
            {
                // Operations other than And map to OR; the NameOrDescription search ignores this
                // and always uses AND.
                var logicalOperator = criteria.Operation == Framework.Constants.LogicalOperation.And ? "AND" : "OR";

                if (criteria.Key.Equals("NameOrDescription", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendLine("AND (");
                    query.AppendFormat("LOWER(Name) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(Description) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendLine(")");
                }
                else if (criteria.Key.Equals("Name", StringComparison.CurrentCultureIgnoreCase))
                {
                    // For Name and Description the key itself is the column name, so LOWER(Name)
                    // is compared with the key's parameter as a case-insensitive substring.
                    query.AppendFormat("{0} LOWER({1}) LIKE '%' + LOWER(@{1}) + '%'", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("Description", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat("{0} LOWER({1}) LIKE '%' + LOWER(@{1}) + '%'", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("OwnedBy", StringComparison.CurrentCultureIgnoreCase))
                {
                    // These IN filters put the key's single parameter in the list, so each matches
                    // one value, and a NULL parameter turns the filter off.
                    query.AppendFormat(@"{0} (@{1} IS NULL OR owner_id IN (@{1}))", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("SelectedDatasource", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR data_source_id IN (@{1}))", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("ModifiedBy", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR last_updated_user IN (@{1}))", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("IsPublic", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR is_off = @{1})", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("SelectedTemplateId", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR template_id IN (@{1}))", logicalOperator, criteria.Key);
                }
                else if (criteria.Key.Equals("SelectedPermission", StringComparison.CurrentCultureIgnoreCase))
                {
                    // When the parameter is not NULL, a row passes in three cases: the current
                    // user owns it; the value is Creator and the permission's member_or_role_id
                    // equals @CurrentUser; or the value is Role and that id appears as a substring
                    // of @CurrentRoles.
                    query.AppendFormat(@"{0} (@{1} IS NULL OR owner_id = @CurrentUser OR (
							                ((@{1} = 'Creator' OR @{1} IS NULL)
								                AND teltera_member_permissions.member_or_role_id = @CurrentUser) OR
                                            ((@{1} = 'Role' OR @{1} IS NULL)
								                AND @CurrentRoles LIKE '%' + teltera_member_permissions.member_or_role_id + '%')
						                ))", logicalOperator, criteria.Key);

                }
                else if (criteria.Key.Equals("GlobalFolderFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR g.id IN (@{1}))", logicalOperator, criteria.Key);
                }
            }

            return query.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = this.pageRequest.SortOrders;
            return ReportCommandBuilder.BuildOrder(sortOrders);
        }

        #endregion
    }
}

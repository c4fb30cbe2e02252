/*
 * Builds an SQL "order by" clause for query data source listings from a list of sort requests.
 * Each request whose key matches one of seven column constants, ignoring case, appends the
 * QUERYDATASOURCE-qualified column with ASC or DESC, in list order. Other keys are skipped. Unlike
 * the import history builder there is no default ordering: a null list, an empty list and a list
 * with no recognised key all return an empty string.
 */
using System.Collections.Generic;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    public class QuerySourceOrderingBuilder
    {
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // Only null returns here; an empty list goes through the loop, appends nothing and
            // still comes out as an empty string.
            if (sortOrders == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();

            foreach (var sort in sortOrders)
            {
                // Only a Descending value of true gives DESC.
                var ascDesc = sort.Descending ? "DESC" : "ASC";

                // Keys are compared ignoring case under the invariant culture, and a repeated key
                // is appended once for each occurrence.
                if (sort.Key.Equals(SystemModelEditorConstants.Column.Name, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.Name {0},", ascDesc);
                }
                else if (sort.Key.Equals(SystemModelEditorConstants.Column.Type, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.Type {0},", ascDesc);
                }
                else if (sort.Key.Equals(SystemModelEditorConstants.Column.CreatedBy, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.CreatedBy {0},", ascDesc);
                }
                else if (sort.Key.Equals(SystemModelEditorConstants.Column.UpdatedBy, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.UpdatedBy {0},", ascDesc);
                }
                else if (sort.Key.Equals(SystemModelEditorConstants.Column.Description, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.Description {0},", ascDesc);
                }
                else if (sort.Key.Equals(SystemModelEditorConstants.Column.Created, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.Created {0},", ascDesc);
                }
                else if (sort.Key.Equals(SystemModelEditorConstants.Column.LastUpdated, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("QUERYDATASOURCE.LastUpdated {0},", ascDesc);
                }
            }

            if (sortOrders.Count > 0)
            {
                if (stringBuilder.Length > 0)
                {
                    // The prefix is inserted only when something was appended. For example, an
                    // ascending Name key and a descending LastUpdated key give "order by
                    // QUERYDATASOURCE.Name ASC,QUERYDATASOURCE.LastUpdated DESC" after the
                    // trailing comma is trimmed.
                    stringBuilder.Insert(0, "order by ");
                }
            }

            // to trim the last [,] character.
            return stringBuilder.ToString().TrimEnd(',');
        }
    }
}

/*
 * Turns a list of sort requests for import history into an SQL "order by" clause. Requests are
 * handled in list order. Each one whose key matches one of eight column constants, ignoring case,
 * appends that column followed by ASC or DESC and a comma. Requests with other keys add nothing. A
 * null or empty list falls back to ordering by imported date, but a non-empty list with no
 * recognised key yields an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    public class ImportHistoryOrderingBuilder
    {
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // Used only when no sort orders are given; it carries the same "order by" prefix as the
            // built clause.
            var defaultOrder = string.Format("order by {0}.{1}", ImportHistoryConstants.TABLE_NAME, ImportHistoryConstants.Column.ImportedDate);

            // The null test comes before Count so a null list never gets dereferenced; an empty
            // list also takes this early return.
            if (sortOrders == null || sortOrders.Count == 0)
            {
                return defaultOrder;
            }

            var stringBuilder = new StringBuilder();

            foreach (var sort in sortOrders)
            {
                // Only a Descending value of true gives DESC; everything else sorts ascending.
                var ascDesc = sort.Descending ? "DESC" : "ASC";

                // Keys are compared ignoring case under the invariant culture, so a key that
                // differs only in letter case still matches. A key that appears twice in the list
                // is appended twice.
                if (sort.Key.Equals(ImportHistoryConstants.Column.FileName, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // The SQL column text is written out literally instead of being taken from the
                    // constant, so the emitted name does not follow the casing of the incoming
                    // key.
                    stringBuilder.AppendFormat("ImportHistory.FileName {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.ImportedType, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("ImportHistory.ImportedType {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.ImportedBy, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("ImportHistory.ImportedBy {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.ImportedDate, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("ImportHistory.ImportedDate {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.ExecutionTime, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("ImportHistory.ExecutionTime {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.Comment, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("ImportHistory.Comment {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.UserName, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // UserName and TenantGroupName are emitted without the ImportHistory
                    // qualifier, so they resolve against whatever the surrounding query exposes
                    // under those bare names.
                    stringBuilder.AppendFormat("UserName {0},", ascDesc);
                }
                else if (sort.Key.Equals(ImportHistoryConstants.Column.TenantGroupName, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    stringBuilder.AppendFormat("TenantGroupName {0},", ascDesc);
                }
            }

            if (sortOrders.Any())
            {
                if (stringBuilder.Length > 0)
                {
                    // The prefix is added only when at least one key was recognised, which is why
                    // unrecognised keys give an empty string instead of the default. For example,
                    // a descending FileName key followed by an ascending ImportedDate key returns
                    // "order by ImportHistory.FileName DESC,ImportHistory.ImportedDate ASC" once
                    // the trailing comma is trimmed.
                    stringBuilder.Insert(0, "order by ");
                }
            }

            // to trim the last [,] character.
            return stringBuilder.ToString().TrimEnd(',');
        }
    }
}

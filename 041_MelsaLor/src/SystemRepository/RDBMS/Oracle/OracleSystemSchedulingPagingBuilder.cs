/*
 * Builds the Oracle paging SQL for system schedule rows with a fixed select list and ordering from
 * SystemSchedulingOrderingBuilder. The WHERE text is built criterion by criterion with no
 * comparison operator: most keys append one fixed clause, date keys only when the value parses,
 * repeat keys only when a value is present, and week-day and month keys expand their
 * comma-separated values into one fragment per value, formatted with the key and the value's
 * position. The first matching branch wins, so a date or repeat key whose value is rejected adds
 * nothing rather than reaching the report-name fallback.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.RDBMS;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleSystemSchedulingPagingBuilder : OraclePagingBuilderBase
    {
        public OracleSystemSchedulingPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                return RDBMSPagingQueries.SelectItems_Oracle_SystemScheduling;
            }
        }

        /// <summary>
        /// Any key that matches nothing here and is a plain identifier falls to the report-name clause. Criteria without an
        /// operator always use their fixed clause.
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
                // Created-by appends its clause with the column-name constant, not the criterion
                // key, and ignores the value.
                if (criteria.Key.Equals(RDBMSPagingQueries.CreatedBysColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    sql.AppendFormat(RDBMSPagingQueries.SystemSchCreatedClause, RDBMSPagingQueries.CreatedBysColumn);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.WeekDayColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    var weekDayValue = criteria.Value;
                    // Empty entries are removed, so 'Mon,,Tue' gives two values and fragments at
                    // positions 0 and 1; only the count of values reaches the SQL, not the text of
                    // each.
                    var values = weekDayValue.Split(new string[] { RDBMSPagingQueries.Comma }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Count() > 0)
                    {
                        var result = string.Empty;
                        for (var i = 0; i < values.Count(); i++)
                        {
                            result = string.Concat(result, string.Format(RDBMSPagingQueries.SystemSchWeekDayClause, criteria.Key, i));
                        }
                        // The joined fragments are trimmed and their last two characters cut off
                        // before being wrapped in the opening clause; with no values this branch
                        // adds nothing.
                        result = result.Trim();
                        sql.AppendFormat(RDBMSPagingQueries.SystemSchWeekDayFirstClause, result.Remove(result.Length - 2));
                    }
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.RepeatCountColumn, StringComparison.CurrentCultureIgnoreCase) || criteria.Key.Equals(RDBMSPagingQueries.RepeatIntervalColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    // A blank value, or one equal to RDBMSPagingQueries.EmptyString ignoring case,
                    // leaves this criterion out.
                    if (!string.IsNullOrWhiteSpace(criteria.Value))
                    {
                        if (!criteria.Value.Equals(RDBMSPagingQueries.EmptyString, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.SystemSchRepeatClause, criteria.Key);
                        }
                    }
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.NextRunningColumn, StringComparison.CurrentCultureIgnoreCase)
                    || criteria.Key.Equals(RDBMSPagingQueries.LastRunningColumn, StringComparison.CurrentCultureIgnoreCase)
                    || criteria.Key.Equals(RDBMSPagingQueries.StartDateColumn, StringComparison.CurrentCultureIgnoreCase)
                    || criteria.Key.Equals(RDBMSPagingQueries.ModifiedColumn, StringComparison.CurrentCultureIgnoreCase))
                {
                    DateTime date;
                    // The value must parse as a date under the current culture, otherwise the
                    // criterion is dropped; the parsed date is not used further.
                    if (DateTime.TryParse(criteria.Value, out date))
                    {
                        if (criteria.Key.Equals(RDBMSPagingQueries.NextRunningColumn, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.SystemSchNextRunningClause, criteria.Key);
                        }
                        else if (criteria.Key.Equals(RDBMSPagingQueries.StartDateColumn, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.SystemSchStartDateClause, criteria.Key);
                        }
                        else if (criteria.Key.Equals(RDBMSPagingQueries.LastRunningColumn, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.SystemSchLastRunningClause, criteria.Key);
                        }
                        else if (criteria.Key.Equals(RDBMSPagingQueries.ModifiedColumn, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sql.AppendFormat(RDBMSPagingQueries.SystemSchModifiedClause, criteria.Key);
                        }
                    }
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.MonthsColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // Unlike the week-day branch, the opening months clause and the closing line
                    // are always appended, even when the value splits into no entries, so an empty
                    // value still contributes that pair.
                    sql.AppendFormat(RDBMSPagingQueries.SystemSchMonthsClause, criteria.Key);
                    var monthValue = criteria.Value;
                    var values = monthValue.Split(new string[] { RDBMSPagingQueries.Comma }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Count() > 0)
                    {
                        var result = string.Empty;
                        for (var i = 0; i < values.Count(); i++)
                        {
                            // Each entry adds one fragment formatted with the key and its index;
                            // three entries give indexes 0, 1 and 2, and the last two characters
                            // of the trimmed result are cut before wrapping.
                            result = string.Concat(result, string.Format(RDBMSPagingQueries.SystemSchMonthClause, criteria.Key, i));
                        }
                        result = result.Trim();
                        sql.AppendFormat(RDBMSPagingQueries.SystemSchMonthFirstClause, result.Remove(result.Length - 2));
                    }
                    sql.AppendLine(RDBMSPagingQueries.SystemSchMonthLastClause);
                }
                else if (criteria.Key.Equals(RDBMSPagingQueries.IntervalTypeColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // Interval type uses a fixed clause with the key as its parameter and ignores
                    // the value.
                    sql.AppendFormat(RDBMSPagingQueries.SystemSchIntervalTypeClause, criteria.Key);
                }
                else if (criteria.Key.Length > 0 && criteria.Key.All(c => char.IsLetterOrDigit(c) || c == '_'))
                {
                    sql.AppendFormat(RDBMSPagingQueries.SystemSchReportNameClause, criteria.Key);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return SystemSchedulingOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}

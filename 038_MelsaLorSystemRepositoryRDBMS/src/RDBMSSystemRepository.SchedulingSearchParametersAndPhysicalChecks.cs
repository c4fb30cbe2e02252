/*
 * Converts lists of SearchCriteria into Dapper DynamicParameters for scheduling and user searches,
 * and runs existence checks for report data sources and report fields. Both parameter builders
 * return an empty DynamicParameters for a null list. Otherwise they walk the criteria in order and
 * match each Key against the public fields of a model type, which also supplies the parameter
 * name; a key with no matching field adds nothing. The check methods build SQL through Queries,
 * run it with ExecuteScalar or Query, and share no state with the builders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.RDBMS;
using MelsaLor.Framework.Attributes;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// A few keys get special handling: free text, status and group filters, and date bounds.
        /// Any other key must match a public SearchCriteria field and is split into a lowercased
        /// list or into indexed pattern parameters.
        /// </summary>
        protected DynamicParameters GenerateSystemSchedulingSearchParameters(List<SearchCriteria> searchCriteria)
        {
            var parameters = new DynamicParameters();
            // These field names act as the list of accepted keys in the final branch and give the
            // parameter names there.
            var criteriaFields = typeof(SearchCriteria).GetFields();
            if (searchCriteria == null)
            {
                return parameters;
            }

            // Wraps a value in QUOTE_CHAR with ADAPTER_PARAMETER_CHAR in front of it; used for
            // Like criteria and for each report-name key.
            var likeFormat = DatabaseField.QUOTE_CHAR + ParameterAdapter.ADAPTER_PARAMETER_CHAR + "{0}" + DatabaseField.QUOTE_CHAR;
            foreach (var item in searchCriteria)
            {
                // The formatted value only reaches the status and group branch; the free-text and
                // date branches read item.Value directly.
                var value = item.Operation == SearchOperation.Like ? string.Format(likeFormat, item.Value.Replace("[", "[ [ ]" + ParameterAdapter.ADAPTER_PARAMETER_CHAR)) : item.Value;
                if (item.Key.Equals(DBConstant.CS_SEARCHVALUE, StringComparison.OrdinalIgnoreCase))
                {
                    // Added unformatted, even when the operation is Like.
                    parameters.Add(DBConstant.CS_SEARCHVALUE, item.Value);
                }
                else if ((item.Key.Equals(DBConstant.searchStatus, StringComparison.OrdinalIgnoreCase) || item.Key.Equals(DBConstant.CS_GROUPID, StringComparison.OrdinalIgnoreCase)))
                {
                    // A blank value or "All" in any case means no filter, so no parameter is
                    // added.
                    if (!string.IsNullOrWhiteSpace(item.Value) && !item.Value.Equals(DBConstant.All, StringComparison.OrdinalIgnoreCase))
                    {
                        parameters.Add(item.Key, value);
                    }
                }
                else if (item.Key.Equals(DBConstant.CS_SEARCHVALUEDATETIME_BEGIN, StringComparison.OrdinalIgnoreCase) || item.Key.Equals(DBConstant.CS_SEARCHVALUEDATETIME_END, StringComparison.OrdinalIgnoreCase)
                    || item.Key.Equals(DBConstant.CS_SEARCHVALUEDATETIME_ENDTIME_BEGIN, StringComparison.OrdinalIgnoreCase) || item.Key.Equals(DBConstant.CS_SEARCHVALUEDATETIME_ENDTIME_END, StringComparison.OrdinalIgnoreCase))
                {
                    DateTime date;
                    // A value that does not parse is dropped without an error.
                    if (DateTime.TryParse(item.Value, out date))
                    {
                        if (item.Key.Equals(DBConstant.CS_SEARCHVALUEDATETIME_END, StringComparison.OrdinalIgnoreCase) || item.Key.Equals(DBConstant.CS_SEARCHVALUEDATETIME_ENDTIME_END, StringComparison.OrdinalIgnoreCase))
                        {
                            // End bounds are moved forward by 23:59:59, so a date-only value
                            // parsed at 00:00:00 becomes the last second of that same day.
                            date = date.Add(new TimeSpan(23, 59, 59));
                        }

                        parameters.Add(item.Key, date);
                    }
                }
                else
                {
                    // The key matches ignoring case, but the parameter takes the field's own
                    // spelling.
                    var searchField = criteriaFields.FirstOrDefault(i => i.Name.Equals(item.Key, StringComparison.OrdinalIgnoreCase));
                    if (searchField != null)
                    {
                        // Several values may be given, separated by commas or CRLF; "a,,b" yields
                        // two keys because empty entries are removed.
                        var keys = item.Value.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (keys.Count() > 0)
                        {
                            if (item.Key.Equals(DBConstant.systemScheduling_GroupId, StringComparison.OrdinalIgnoreCase))
                            {
                                // Group ids become ints; Dapper expands a list parameter into one
                                // value per element.
                                parameters.Add(searchField.Name, keys.Select(g => Convert.ToInt32(g)).ToList().ToList());
                            }
                            else if (item.Key.Equals(DBConstant.filterByReportName, StringComparison.OrdinalIgnoreCase))
                            {
                                // Adds one parameter per key, named from DBConstant.reportName
                                // with the field name and a zero-based index, so three keys give
                                // indices 0, 1 and 2.
                                for (var index = 0; index < keys.Count(); index += 1)
                                {
                                    value = string.Format(likeFormat, keys[index].ToLower());
                                    parameters.Add(string.Format(DBConstant.reportName, searchField.Name, index), value);
                                }
                            }
                            else if (item.Key.Equals(DBConstant.reportSearchValue, StringComparison.OrdinalIgnoreCase))
                            {
                                var index = 0;
                                while (index < keys.Count())
                                {
                                    // Uses the wildCard format instead of likeFormat, and the full
                                    // lowercased list is also added below under the plain field
                                    // name.
                                    value = string.Format(DBConstant.wildCard, keys[index].ToLower());
                                    parameters.Add(string.Format(DBConstant.reportName, searchField.Name, index), value);
                                    index += 1;
                                }
                                parameters.Add(searchField.Name, keys.Select(g => g.ToLower()).ToList().ToList());
                            }
                            else
                            {
                                parameters.Add(searchField.Name, keys.Select(g => g.ToLower()).ToList().ToList());
                            }

                        }
                    }
                }
            }
            return parameters;
        }

        protected DynamicParameters GenerateUserSearchParameters(List<SearchCriteria> searchCriterias)
        {
            var parameters = new DynamicParameters();
            var fields = typeof(SearchField).GetFields();
            if (searchCriterias == null)
            {
                return parameters;
            }
            String LIKE_FORMAT = DatabaseField.QUOTE_CHAR + ParameterAdapter.ADAPTER_PARAMETER_CHAR + "{0}" + DatabaseField.QUOTE_CHAR;

            foreach (var criterion in searchCriterias)
            {
                // Criteria with a null value are skipped entirely.
                if (criterion.Value == null) continue;
                var value = criterion.Operation == SearchOperation.Like ? string.Format(LIKE_FORMAT, criterion.Value.Replace("[", "[ [ ]" + ParameterAdapter.ADAPTER_PARAMETER_CHAR)) : criterion.Value;

                if (criterion.Key.Equals(DBConstant.searchRoleId, StringComparison.OrdinalIgnoreCase))
                {
                    // The role key resolves to the first SearchField field whose name contains
                    // DBConstant.searchRoleId (case-sensitive), and that field name is used as the
                    // parameter name directly.
                    var searchFieldName = fields.Where(f => f.Name.Contains(DBConstant.searchRoleId)).Select(r => r.Name).FirstOrDefault();
                    parameters.Add(searchFieldName, value);
                }
                else
                {
                    var searchField = fields.FirstOrDefault(f => f.Name.Equals(criterion.Key, StringComparison.OrdinalIgnoreCase));
                    if (searchField != null)
                    {
                        // For other keys, the parameter name is the ParameterName of the
                        // ParameterAttribute taken from the field's first custom attribute, not
                        // the field name.
                        string fieldName = searchField.GetCustomAttributes(false).FirstOrDefault().GetAttribute<ParameterAttribute>().ParameterName;
                        parameters.Add(fieldName, value);
                    }
                }
            }
            return parameters;
        }

        public bool CheckReportDataSourceAvailableInPhysical(List<Guid> reportDataSourceIds)
        {
            var command = Queries.CheckReportDataSourceAvailableInPhysical(reportDataSourceIds);
            var count = ExecuteScalar(command, null, null);
            // True only when the scalar count equals the number of ids: three ids and a count of 3
            // give true, a count of 2 gives false.
            return reportDataSourceIds.Count == Convert.ToInt32(count);

        }

        public bool CheckReportDatasourcePhysical(List<Guid> reportDataSourceIds)
        {
            var command = Queries.CheckReportDatasourcePhysical(reportDataSourceIds);
            var count = ExecuteScalar(command, null, null);
            // Same count comparison as above, using a different query.
            return reportDataSourceIds.Count == Convert.ToInt32(count);
        }

        public List<Guid> CheckReportFieldsAvailableInPhysical(List<Guid> reportFieldsIds, bool includeCalculatedFields = true)
        {
            // Returns the Guids the query yields; includeCalculatedFields is only passed on to the
            // query builder.
            return Query<Guid>(Queries.CheckReportFieldsAvailableInPhysical(reportFieldsIds, includeCalculatedFields));
        }
    }
}

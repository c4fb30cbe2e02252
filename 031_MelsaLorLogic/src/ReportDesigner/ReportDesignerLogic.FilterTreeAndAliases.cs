/*
 * Pages a report's filter-field values as a tree and lists the report parts that take part in
 * cross filtering. It checks whether a filter mixes aggregated and non-aggregated fields, and
 * pushes a report's sharing accesses down to its category permissions. It loads a query source's
 * parameter fields through a data source adaptor, first decrypting the connection string and
 * resolving per-tenant parameter values. It also rewrites relationship and key-join aliases so
 * that only aliases differing from the source's own name or alias are stored. All data access goes
 * through the shared Repository, and the adaptor, logger and timeout come from the extensibility
 * and advanced-setting members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using App.Reporting;
using MelsaLor.DataAdaptor;
using MelsaLor.Framework;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region _public methods_

        /// <summary>
        /// Loads the report filter field data.
        /// </summary>
        /// <param name="pagedRequest">The paged request.</param>
        /// <returns></returns>
        public PagedResult<List<ValueTreeNode>> LoadReportFilterFieldDataAsTree(ReportFilterFieldPagedRequest pagedRequest)
        {
            // A missing report parameter yields an empty result with no Total or paging values
            // set, rather than an error.
            if (pagedRequest.ReportParameter == null)
            {
                return new PagedResult<List<ValueTreeNode>>(){Result = new List<ValueTreeNode>()};
            }

            // The report is the same object as pagedRequest.ReportParameter.Report, so both
            // assignments change the caller's request; a null key becomes Guid.Empty.
            var report = pagedRequest.ReportParameter.Report;
            report.Id = pagedRequest.ReportParameter.ReportKey.Key ?? Guid.Empty;
            pagedRequest.ReportParameter.Report.TenantId = pagedRequest.ReportParameter.ReportKey.TenantId;

            var returnList = new List<ValueTreeNode>();
            // Total is the number of top-level nodes in the loaded tree.
            var lstTreeField = GetFilterFieldDataAsTree(pagedRequest.ReportParameter.Report);
            // Total is taken from the full loaded list before paging, so it stays the same
            // whichever page is requested.
            var total = lstTreeField.Count();
            var parameters = new Dictionary<string, object>();

            var queryCriteria = new ReportDashboardSearchCriteria
            {
                SkipItems = pagedRequest.SkipItems,
                ParentIds = pagedRequest.ParentIds,
                PageSize = pagedRequest.PageSize
            };

            // Nodes are cast to IHierarchyComparable for the shared paging helper and cast back to
            // ValueTreeNode afterwards; paging uses SkipItems, ParentIds and PageSize from the
            // request, with an empty parameter dictionary.
            returnList = ReportCommon.PagingTreeBaseHandler(queryCriteria, lstTreeField.Cast<IHierarchyComparable>().ToList(), parameters, true, false).Cast<ValueTreeNode>().ToList();

            return new PagedResult<List<ValueTreeNode>>
            {
                PageSize = pagedRequest.PageSize,
                PageIndex = pagedRequest.PageIndex,
                Result = returnList,
                Total = total
            };
        }

        /// <summary>
        /// Get cross filtering report part GUIDs
        /// </summary>
        /// <param name="reportPartId"></param>
        /// <returns></returns>
        public List<Guid> GetCrossFilteringReportPartIds(Guid reportPartId)
        {
            var reportPart = Repository.Select<ReportPartDefinition>(reportPartId);
            // An unknown part id, or a part without content, gives an empty list rather than an
            // exception.
            if (reportPart == null || reportPart.ReportPartContent == null)
            {
                return new List<Guid>();
            }

            if (!reportPart.ReportPartContent.IsCrossFiltering)
            {
                // A part that does not cross filter only affects itself, so the list holds just
                // its own id.
                return new List<Guid> { reportPartId };
            }

            // Loads every part of the same report and keeps those whose content has cross
            // filtering on, which includes the requested part whenever the repository returns it.
            var lstReportParts = Repository.SelectByField<ReportPartDefinition>(x => x.ReportId, reportPart.ReportId);
            return lstReportParts.Where(x => x.ReportPartContent != null && x.ReportPartContent.IsCrossFiltering).Select(x => x.ReportPartId).ToList();
        }

        /// <summary>
        /// Updates the report part content.
        /// </summary>
        /// <param name="report">The report.</param>
        public void UpdateReportPartContent(ReportDefinition report)
        {
            // Delegates straight to the repository; no checks are made here.
            Repository.UpdateReportPartContent(report);
        }

        #region Validation

        /// <summary>
        /// Validates the filter contained aggregated and non aggregated filter fields.
        /// </summary>
        /// <param name="reportFilterSetting">The report filter setting.</param>
        /// <returns></returns>
        public bool ValidateFilterContainedAggregatedAndNonAggregatedFilterFields(ReportFilterSetting reportFilterSetting)
        {
            // A null setting or field list is reported as no mix, the same as a valid filter.
            if (reportFilterSetting == null || reportFilterSetting.FilterFields == null)
            {
                return false;
            }

            // Fields with an empty source field name are left out of the check entirely.
            var filterFields = reportFilterSetting.FilterFields.Where(x => !string.IsNullOrEmpty(x.QuerySourceFieldName)).ToList();

            // A field with any function name counts as aggregated, but plain fields without one
            // are never added to the non-aggregated list; only calculated and parameter fields can
            // fill that list.
            List<ReportFilterField> aggregatedFilterFields = filterFields.Where(x => !string.IsNullOrEmpty(x.FunctionName)).ToList();
            List<ReportFilterField> nonAggregatedFilterFields = new List<ReportFilterField>();

            var calculatedFields = filterFields.Where(x => x.IsCalculated).ToList();

            if (calculatedFields.Count > 0)
            {
                // Calculated fields can only be classified against a saved report, so with an
                // empty ReportId they are ignored and count toward neither list.
                if (reportFilterSetting.ReportId != Guid.Empty)
                {
                    // Uses the non-draft definition, so calculated fields that exist only in a
                    // draft are not found and are skipped.
                    var report = GetReportDefinition(new ReportKey() { Key = reportFilterSetting.ReportId }, loadDraft: false);

                    if (report != null)
                    {
                        foreach (var calculatedField in calculatedFields)
                        {
                            // Matching is by id; a filter field whose calculated column is not in
                            // the report is left out of both lists.
                            var column = report.CalculatedFields.FirstOrDefault(x => x.Id == calculatedField.QuerySourceFieldId);
                            if (column != null)
                            {
                                if (IsAggregatedCalculatedField(column.Expression))
                                {
                                    aggregatedFilterFields.Add(calculatedField);
                                }
                                else
                                {
                                    nonAggregatedFilterFields.Add(calculatedField);
                                }
                            }
                        }
                    }
                }
            }

            // Parameter fields are sorted by the aggregation function of the stored field, looked
            // up by id, rather than by the function on the incoming field.
            var parameterFields = filterFields.Where(x => !x.IsCalculated && x.IsParameter).ToList();
            // Stored fields for all parameter fields are fetched in one call and then matched by
            // id in the loop.
            var querySourceFieldBases = Repository.GetQuerySourceFieldByIds(parameterFields.Select(x => x.QuerySourceFieldId).ToList());
            foreach (var parameterField in parameterFields)
            {
                var querySourceField = querySourceFieldBases.FirstOrDefault(x => x.Id == parameterField.QuerySourceFieldId);
                if (querySourceField != null)
                {
                    if (!string.IsNullOrEmpty(querySourceField.FunctionName))
                    {
                        aggregatedFilterFields.Add(parameterField);
                    }
                    else
                    {
                        nonAggregatedFilterFields.Add(parameterField);
                    }
                }
            }

            // Returns true only when both lists are non-empty; for example, one parameter field
            // whose stored field has a function name plus one non-aggregated calculated field
            // gives true. A field added twice does not change the result, since only counts above
            // zero matter.
            if (aggregatedFilterFields.Count > 0)
            {
                if (nonAggregatedFilterFields.Count > 0)
                {
                    return true;
                }
            }


            return false;
        }
        #endregion

        #region Permission

        /// <summary>
        /// Updates the permission if the report is updated and shared in category level
        /// </summary>
        /// <param name="report"></param>
        public void UpdateSharingCategoriesPermission(ReportDefinition report)
        {
            // Reports without any access entries have nothing to propagate, so the category
            // permissions are left unchanged.
            if (report == null || report.Accesses == null || report.Accesses.Count == 0)
            {
                return;
            }

            // Always passes CategoryType.ReportCategory along with the report's category,
            // sub-category, tenant and global flag.
            UpdateSharingCategoriesPermission(report.Accesses, report.CategoryId, report.SubCategoryId, CategoryType.ReportCategory, report.TenantId, report.IsGlobal);
        }

        private bool AreFieldListsEquivalent(List<QuerySourceField> previousParams, List<QuerySourceField> newParams)
        {
            // Only parameter fields count, so plain columns never change the
            // result.
            previousParams = previousParams.Where(x => x.IsParameter).ToList();
            newParams = newParams.Where(x => x.IsParameter).ToList();

            // The name suggests equality, but this returns true when the lists differ. A different
            // count, or a previous parameter name missing from the new list, returns true, and a match
            // returns false. Duplicate parameter names are matched only by presence, not by how many
            // times they occur.
            if (previousParams.Count != newParams.Count)
            {
                return true;
            }

            foreach (var querySourceField in previousParams)
            {
                // Names are compared with ==, so the match is ordinal and case-sensitive; "Id" and
                // "ID" count as different parameters.
                var newQuerySourceField = newParams.FirstOrDefault(x => x.Name == querySourceField.Name);
                if (newQuerySourceField == null)
                {
                    return true;
                }
            }

            return false;
        }

        private List<QuerySourceField> LoadFilterParameterFields(Guid querySourceId, ReportFilterSetting reportFilterSetting, Guid? tenantId)
        {
            var parametersFilterFields = new List<QuerySourceField>();
            var querySource = Repository.GetQuerySourceById(querySourceId);
            var querySourceInfo = Repository.GetQuerySource(querySourceId);

            if (querySource == null || querySourceInfo == null)
            {
                // Returns null rather than an empty list when either form of the query source is
                // missing, so callers must tell these cases apart.
                return null;
            }

            try
            {
                // The stored connection string is encrypted, so it must be decrypted before the
                // adaptor can open a connection. A failure here becomes the wrapped
                // TelteraException below.
                querySourceInfo.ConnectionString = ConnectionStringCipher.Decrypt(querySourceInfo.ConnectionString, SystemConfiguration.PassPhrase);

                var fields = Repository.GetQuerySourceFields(querySourceId, 0);
                if (fields != null)
                {
                    // Fields are ordered by Position so that parameters reach the adaptor in
                    // column order.
                    fields = fields.OrderBy(x => x.Position).ToList();
                }

                var filterFields = reportFilterSetting.FilterFields.Where(x => x.IsParameter && x.QuerySourceId == querySourceId);
                if (filterFields != null)
                {
                    foreach (var filterField in filterFields)
                    {
                        // Each incoming parameter filter is matched to its stored field by
                        // QuerySourceFieldId; unmatched filters are ignored.
                        var field = fields.FirstOrDefault(x => x.Id == filterField.QuerySourceFieldId);

                        if (field != null)
                        {
                            // Tenant-matched fields take the raw filter value; others go through
                            // GetParameterFilterFieldValue, which may narrow a list of tenant ids
                            // to the current tenant's.
                            if (field.MatchedTenant)
                            {
                                field.FilteredValue = filterField.Value;
                            }
                            else 
                            {
                                field.FilteredValue = GetParameterFilterFieldValue(filterField, tenantId);
                            }
                        }
                    }
                }

                // Only tenant-matched parameters get their filtered value as an explicit Value.
                var parameters = fields.Where(x => x.IsParameter).Select(x => new QuerySourceParameter
                {
                    Name = x.Name,
                    Value = x.MatchedTenant ? x.FilteredValue : null,
                    DataType = x.ParameterType
                }).ToList();

                // The query timeout is read from the tenant's performance settings on each call.
                var queryTimeout = advancedSettingLogic.GetPerformanceSettings(tenantId).QueryTimeoutValue;
                // The adaptor is chosen by the query source's server type, and the logger may be
                // null when no log manager is available.
                var adaptor = extensibility.GetDataSourceAdaptor(querySourceInfo.ServerTypeId);
                var logManager = extensibility?.GetDefaultLogManager();
                var logger = logManager?.GetLogger(GetType());
                var parameterFilterFields = adaptor.LoadFields(
                    querySourceInfo.ConnectionString,
                    querySource.Type,
                    querySourceInfo.Category,
                    querySource.Name,
                    GlobalSetting.RollbackSPWhenLoadSchema,
                    parameters,
                    true,
                    queryTimeout,
                    logger);

                // Each loaded field is tagged with the query source id it came from.
                parameterFilterFields.ForEach(x => x.QuerySourceId = querySourceId);
                parametersFilterFields.AddRange(parameterFilterFields);
            }
            catch (TelteraModelException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new TelteraException(Messages.FilterInputParamExecutionFailed, ex);
            }

            return parametersFilterFields;
        }

        #endregion

        public void EnsureReportRelationshipAlias(ReportDefinition report)
        {
            // Reports without relationships need no alias work, and ReportDataSource is not
            // touched in that case.
            if (report.ReportRelationship == null || report.ReportRelationship.Count == 0)
            {
                return;
            }

            // Only data sources with a query source id are looked up, in a single batch call.
            var lstQuerySourceId = report.ReportDataSource.Where(x => x.QuerySourceId.HasValue).Select(x => x.QuerySourceId.Value).ToList();
            var relationshipQuerySourceInfo = Repository.GetQuerySourceByIds(lstQuerySourceId);

            foreach (var relationship in report.ReportRelationship)
            {
                // A null Alias is normalised to an empty string.
                if (relationship.Alias == null)
                {
                    relationship.Alias = string.Empty;
                }

                // When the foreign source is not found, ForeignAlias keeps whatever value it
                // already had.
                var joinSourceRelationship = relationshipQuerySourceInfo.FirstOrDefault(x => x.Id == relationship.ForeignQuerySourceId);
                if (joinSourceRelationship != null)
                {
                    // IndexOf returns -1 when there is no slash, so the +1 makes the substring
                    // start at 0 and keeps the whole text; "Sales/Orders" gives "Orders".
                    var foreignRelationshipTableIndex = relationship.SelectedForeignAlias.IndexOf("/") + 1;
                    var foreignRelationship = relationship.SelectedForeignAlias.Substring(foreignRelationshipTableIndex);

                    relationship.ForeignAlias = string.Empty;
                    // ForeignAlias is kept only when it differs, ignoring case, from both the
                    // source name and its alias; "orders" against a source named "Orders" leaves
                    // it empty. This side does not split on dots, so "Sales/dbo.Orders" keeps
                    // "dbo.Orders".
                    if (!foreignRelationship.Equals(joinSourceRelationship.Name, StringComparison.OrdinalIgnoreCase) && !foreignRelationship.Equals(joinSourceRelationship.Alias, StringComparison.OrdinalIgnoreCase))
                    {
                        relationship.ForeignAlias = foreignRelationship;
                    }
                }
            }

            // Key joins from all relationships are flattened into one list and handled after the
            // relationship loop.
            var relationshipKeyJoins = report.ReportRelationship.SelectMany(x => x.RelationshipKeyJoins).ToList();
            foreach (var joinKeyJoin in relationshipKeyJoins)
            {
                // An unmatched join source falls back to an empty QuerySource, so the name
                // and alias comparisons below still run. With a null Name and Alias, any non-empty
                // selected alias is kept as the JoinSourceAlias.
                var joinSource = relationshipQuerySourceInfo.FirstOrDefault(x => x.Id == joinKeyJoin.JoinQuerySourceId) ?? new QuerySource();

                var joinJoinSourceTableIndex = joinKeyJoin.SelectedJoinSourceAlias.IndexOf("/") + 1;
                // The join side also drops any dot prefix: "Sales/dbo.Orders" becomes "dbo.Orders"
                // and then "Orders".
                var joinSourceAlias = GetLastAliasSegment(joinKeyJoin.SelectedJoinSourceAlias.Substring(joinJoinSourceTableIndex));

                joinKeyJoin.JoinSourceAlias = string.Empty;
                if (!joinSourceAlias.Equals(joinSource.Name, StringComparison.OrdinalIgnoreCase) && !joinSourceAlias.Equals(joinSource.Alias, StringComparison.OrdinalIgnoreCase))
                {
                    joinKeyJoin.JoinSourceAlias = joinSourceAlias;
                }

                var foreignSource = relationshipQuerySourceInfo.FirstOrDefault(x => x.Id == joinKeyJoin.ForeignQuerySourceId) ?? new QuerySource();

                var foreignJoinSourceTableIndex = joinKeyJoin.SelectedForeignSourceAlias.IndexOf("/") + 1;
                // Unlike the join side, the foreign side of a key join keeps dot-qualified names
                // whole.
                var foreignSourceAlias = joinKeyJoin.SelectedForeignSourceAlias.Substring(foreignJoinSourceTableIndex);

                joinKeyJoin.ForeignSourceAlias = string.Empty;
                if (!foreignSourceAlias.Equals(foreignSource.Name, StringComparison.OrdinalIgnoreCase) && !foreignSourceAlias.Equals(foreignSource.Alias, StringComparison.OrdinalIgnoreCase))
                {
                    joinKeyJoin.ForeignSourceAlias = foreignSourceAlias;
                }
            }
        }

        private string GetLastAliasSegment(string databaseAndTableName)
        {
            // Null or empty input gives an empty string, so callers can call Equals on the result.
            if (string.IsNullOrEmpty(databaseAndTableName))
            {
                return string.Empty;
            }

            // Split always returns at least one element, so the result is never null;
            // "db.dbo.Orders" gives "Orders", and a trailing dot such as "Orders." gives an empty
            // string.
            var lstItem = databaseAndTableName.Split('.');
            return lstItem.LastOrDefault();
        }
        #endregion

        /// <summary>
        /// A parameter's stored value may list the values of several tenants; for the given tenant only
        /// its own id is kept when it is listed, else the stored value is used.
        /// </summary>
        private string GetParameterFilterFieldValue(ReportFilterField filterField, Guid? tenantId)
        {
            var value = filterField.Value;
            // Without a value or a tenant there is nothing to narrow, so the stored value is
            // returned as is.
            if (string.IsNullOrEmpty(value) || tenantId == null)
                return value;
            var tenant = Repository.GetTenantById(tenantId);
            // Splits on the stored-procedure parameter delimiter, dropping empty entries.
            var values = value.Split(new[] { GlobalSetting.StoredProcParamDelimiter }, StringSplitOptions.RemoveEmptyEntries);
            // The match is exact and ordinal. If the value lists ids A and B and the tenant's
            // TenantID is B, only B is returned. For tenant C, or when no tenant record is found,
            // the whole original value is returned.
            return tenant != null && values.Contains(tenant.TenantID) ? tenant.TenantID : value;
        }
    }
}

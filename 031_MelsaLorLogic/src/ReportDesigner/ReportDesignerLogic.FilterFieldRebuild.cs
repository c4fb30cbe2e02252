/*
 * Rebuilds a report's filter-field list so that its parameter fields follow the current parameters
 * of the report's stored-procedure query sources, and loads a report definition for the designer.
 * BuildFilterFields builds the new list in three stages: kept or newly defaulted parameter fields,
 * then surviving non-parameter fields, then removed fields marked as deleted. UpdateFilterFields
 * passes that list to GetFilterFieldsMode to decide whether to replace the report's fields.
 * Otherwise it uses FilterFieldsChanged to decide whether to take a reordered list.
 * LoadReportDefinition runs validation and access checks before it sorts data sources and filter
 * fields, and MergeDataSources moves the data sources that non-parameter filters use to the front.
 */
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Save Report Definition
        /// <summary>
        /// Returns a new list rather than editing the report in place, except that non-parameter
        /// and deleted items are the original instances with their Position or State changed. The
        /// original list is returned unchanged when no stored-procedure source fully resolves.
        /// </summary>
        private List<ReportFilterField> BuildFilterFields(Framework.Models.ReportDesigner.ReportDefinition reportDefinition)
        {
            // This original list is read several times below: for matching parameters, for the
            // non-parameter pass, and as the base for GetRemovedFieldIds.
            var reportFilterFields = reportDefinition.ReportFilter.FilterFields;
            var newFilterFields = new List<ReportFilterField>();

            // querySources holds stored procedures whose connection fully resolved.
            // errorQuerySourceIds holds the other sources, whose fields decide later which
            // non-parameter filters survive.
            var querySources = new List<QuerySource>();
            var errorQuerySourceIds = new List<Guid>();

            var reportFilterId = reportDefinition.ReportFilter.Id;
            List<ReportConnectionParam> reportConnectionParams = reportDefinition.ReportParams;

            var position = 0;

            var dataSources = reportDefinition.ReportDataSource.ToList();
            if (dataSources == null || dataSources.Count == 0)
            {
                return reportDefinition.ReportFilter.FilterFields;
            }

            foreach (var dataSource in dataSources)
            {
                var querySource = Repository.GetQuerySourceById(dataSource.QuerySourceId.Value);
                // When reportConnectionParams is null, neither branch runs, so the source is
                // ignored entirely.
                if (querySource != null && reportConnectionParams != null && querySource.Type.Equals(QuerySourceType.StoredProcedure))
                {
                    querySource = AssignQuerySourceConnection(querySource, reportConnectionParams);
                    // A stored procedure that lacks a category, full path, connection name or name
                    // after connection assignment is dropped, so its parameters are not rebuilt.
                    if (querySource != null && querySource.Id != null && querySource.CategoryId.HasValue &&
                        !string.IsNullOrEmpty(querySource.FullPath) && !string.IsNullOrEmpty(querySource.ConnectionName) && !string.IsNullOrEmpty(querySource.Name))
                    {
                        querySources.Add(querySource);
                    }
                }
                else if (querySource != null && reportConnectionParams != null)
                {
                    // Only non-stored-procedure sources land here; stored procedures that failed
                    // the checks above do not.
                    errorQuerySourceIds.Add(querySource.Id);
                }
            }

            // Without any usable stored procedure the non-parameter cleanup and deletion marking
            // below are skipped too.
            if (querySources.Count == 0)
            {
                return reportDefinition.ReportFilter.FilterFields;
            }

            var errorQuerrySourceFields = errorQuerySourceIds != null && errorQuerySourceIds.Count > 0 ? Repository.GetAndSortQuerySourceFieldByQuerySourceIds(errorQuerySourceIds)
                                            : new List<QuerySourceField>();
            foreach (var querySource in querySources)
            {
                var querySourceFields = Repository.GetAndSortQuerySourceFieldByQuerySourceIds(new List<Guid> { querySource.Id });

                errorQuerrySourceFields.AddRange(querySourceFields);

                var connectionName = querySource.ConnectionName;
                // The category name feeds both QuerySourceCategoryName and the middle segment of
                // SourceDataObjectFullName.
                var querySourceCategoryName = Repository.GetQuerySourceCategoryById(querySource.CategoryId.Value).Name;
                var querySourceFieldName = querySource.Name;
                var querySourceFullPath = querySource.FullPath;

                foreach (var parameter in querySourceFields)
                {
                    // A skipped field gets no entry in the new list, so an existing filter on it
                    // is later reported by GetRemovedFieldIds and marked deleted.
                    if (!IsFilterableParameterField(parameter))
                    {
                        continue;
                    }

                    // Only an existing parameter filter on the same field id is reused, and only
                    // the first one if several exist.
                    var reportFilterField = reportFilterFields.Where(x => x.QuerySourceFieldId == parameter.Id && x.IsParameter).FirstOrDefault();

                    if (reportFilterField != null)
                    {
                        // Cloning keeps the original item untouched, because the original list is
                        // compared and marked for deletion further down.
                        reportFilterField = ObjectCloner.Clone(reportFilterField);
                        // Each added item takes the last added item's Position plus one. For
                        // example, if the last item has Position 4, this one gets 5, and the first
                        // item in an empty list gets 0.
                        position = newFilterFields.Count > 0 ? newFilterFields[newFilterFields.Count - 1].Position + 1 : 0;
                        reportFilterField.Position = position;

                        reportFilterField.IsParameter = true;
                        // The State of a reused field is left as it was, so GetFilterFieldsMode
                        // judges it by its stored state, not by this Inserted flag.
                        reportFilterField.Inserted = true;
                        reportFilterField.Deleted = false;
                        newFilterFields.Add(reportFilterField);
                    }
                    else
                    {
                        // Types not handled by the switch keep the unknown operator and an empty
                        // value.
                        var operatorUnknownId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.IsUnknown.GetUid(); // operatorId
                        var operatorUnknownText = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.IsUnknown.GetDisplayDescription();
                        var value = string.Empty;

                        var sortType = SortType.None;
                        switch (parameter.TelteraDataType)
                        {
                            case Constants.SpParamType.DateTime:
                                operatorUnknownId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetUid(); // operatorId
                                operatorUnknownText = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetDisplayDescription();
                                // The default is the current local time, formatted with the
                                // current culture's ToString format.
                                value = DateTime.Now.ToString();
                                break;
                            case Constants.SpParamType.Time:
                                operatorUnknownId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetUid(); // operatorId
                                operatorUnknownText = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetDisplayDescription();
                                value = DateTime.Now.TimeOfDay.ToString();
                                break;
                            case Constants.SpParamType.Date:
                                operatorUnknownId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetUid(); // operatorId
                                operatorUnknownText = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetDisplayDescription();
                                value = DateTime.Now.Date.ToString();
                                break;
                            // Bool parameters get a true value but keep the unknown operator.
                            case Constants.SpParamType.Bool:
                                value = FilterGenerator.True;
                                break;
                        }

                        // This runs after the switch and overrides the IsEqualTo operator set
                        // there for DateTime with the EqualsDateTime operator; the default value stays the
                        // current date and time.
                        if (parameter.TelteraDataType.Equals(Constants.SpParamType.DateTime))
                        {
                            operatorUnknownId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsDateTime.GetUid(); // operatorId
                            operatorUnknownText = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsDateTime.GetDisplayDescription();
                        }

                        // This is the same position rule as for reused fields, so kept and new
                        // parameters share one increasing sequence.
                        position = newFilterFields.Count > 0 ? newFilterFields[newFilterFields.Count - 1].Position + 1 : 0;

                        // The alias wins when it is non-empty, and the chosen name is used for
                        // both Alias and SourceFieldName.
                        var filterFieldName = !string.IsNullOrEmpty(parameter.Alias) ? parameter.Alias : parameter.Name;

                        // A new field has State Inserted and IsParameter true, which is what makes
                        // GetFilterFieldsMode report an insertion. It starts hidden, with Visible
                        // false.
                        var formatFilter = new ReportFilterField
                        {
                            Alias = filterFieldName,
                            BackgroundColor = "#f0eeb6",
                            ComparisonFieldUniqueName = string.Empty,
                            CreatedBy = parameter.CreatedBy,
                            Created = parameter.Created,
                            ConnectionName = connectionName,
                            Cascading = false,
                            DataType = parameter.TelteraDataType,
                            FilterId = reportFilterId,
                            FontFamily = "inherit",
                            FontSize = 12,
                            Inserted = true,
                            IsParameter = true,
                            Modified = parameter.Modified,
                            ModifiedBy = parameter.ModifiedBy,
                            OperatorId = operatorUnknownId,
                            OperatorName = operatorUnknownText,
                            Position = position,
                            QuerySourceFieldId = parameter.Id,
                            QuerySourceFieldName = parameter.Name,
                            QuerySourceId = parameter.QuerySourceId,
                            QuerySourceType = QuerySourceType.StoredProcedure,
                            ReportId = parameter.ReportId,
                            QuerySourceCategoryName = querySourceCategoryName,
                            QuerySourceUniqueName = querySourceFullPath,
                            SourceDataObjectName = querySourceFieldName,
                            SourceDataObjectFullName = $"{connectionName}.{querySourceCategoryName}.{querySourceFieldName}",
                            SourceFieldFilterable = parameter.Filterable,
                            SourceFieldName = filterFieldName,
                            SourceFieldVisible = parameter.Visible,
                            SortType = sortType,
                            State = EntityState.Inserted,
                            Type = FilterFieldType.BaseFilter,
                            TextColor = "#262626",
                            Version = 0,
                            Visible = false,
                            Value = value
                        };

                        newFilterFields.Add(formatFilter);
                    }
                }
            }

            // Only non-parameter filters are handled here, because parameter filters were rebuilt
            // above.
            foreach (var item in reportFilterFields)
            {
                if (item.IsParameter)
                {
                    continue;
                }

                // A non-parameter filter survives only if its field id appears among the fields
                // loaded for any of the sources above.
                var checkExisted = errorQuerrySourceFields.Where(x => x.Id.Equals(item.QuerySourceFieldId)).Any();

                if (checkExisted)
                {
                    // The surviving item keeps its identity, but its Position continues the
                    // sequence after the parameter fields.
                    item.Position = newFilterFields.Count > 0 ? newFilterFields[newFilterFields.Count - 1].Position + 1 : 0;

                    newFilterFields.Add(item);
                }
            }


            // Collects the field ids of original items that have no entry with the same field id
            // in the new list, which includes non-parameter filters that just failed the check
            // above.
            var parameterIdDeleted = GetRemovedFieldIds(newFilterFields, reportFilterFields);

            if (parameterIdDeleted.Any())
            {
                // The looked-up fields decide which original items are appended as deletions; an
                // id that this call does not return is dropped silently.
                var listParams = Repository.GetQuerySourceFieldByIds(parameterIdDeleted, true);
                // Every original item that matches a returned id is appended, so two filters on
                // the same field both become deletions, and each keeps its old Position.
                foreach (var item in reportFilterFields)
                {
                    var empty = listParams.Where(x => x.Id.Equals(item.QuerySourceFieldId)).FirstOrDefault();
                    if (empty != null)
                    {
                        item.Deleted = true;
                        item.Inserted = false;
                        item.State = EntityState.Deleted;
                        // IsParameter is recomputed from the field itself, true when the field is
                        // flagged as a parameter or has the Parameter type. A deleted parameter
                        // therefore counts as a deletion in GetFilterFieldsMode.
                        item.IsParameter = empty.IsParameter ? true : empty.Type == (int)QuerySourceFieldType.Parameter;
                        newFilterFields.Add(item);
                    }
                }
            }

            return newFilterFields;
        }

        /// <summary>
        /// A null key or key value returns an empty definition without any checks. Otherwise the
        /// report is loaded and checked before its filters and data sources are adjusted.
        /// </summary>
        private Framework.Models.ReportDesigner.ReportDefinition LoadReportDefinition(ReportKey reportKey)
        {
            if (reportKey == null || reportKey.Key == null)
            {
                return new Framework.Models.ReportDesigner.ReportDefinition();
            }
            var isPublicReport = false;
            var reportDefinition = GetReportForRendering(reportKey.Key.Value, out isPublicReport, true);
            ValidatePhysicalDataSources(reportDefinition, "");
            EnsureReadAccess(reportDefinition);
            CopyReportDefinitionFields(reportDefinition);
            // Public reports skip the per-report permission check, but they still pass
            // EnsureReadAccess above.
            if (!isPublicReport)
            {
                Logic.Authorization.Filters.ReportPermissionFilter.ValidateAccessibleReport(reportDefinition, Repository, extensibility);
            }

            UpdateParamFilterForStoreProcedure(reportDefinition, true);

            CollectFilterQuerySourceIds(reportDefinition);

            // Sorting happens before MergeDataSources, so the sources that no filter references
            // keep QuerySourceId order, and the referenced sources follow the filters' Position
            // order.
            reportDefinition.ReportDataSource = reportDefinition.ReportDataSource.OrderBy(x => x.QuerySourceId).ToList();
            if (reportDefinition.ReportFilter != null)
            {
                if (reportDefinition.ReportFilter.FilterFields != null)
                {
                    reportDefinition.ReportFilter.FilterFields = reportDefinition.ReportFilter.FilterFields
                        .OrderBy(x => x.Position)
                        .ToList();
                }
            }

            MergeDataSources(reportDefinition);

            return reportDefinition;
        }

        /// <summary>
        /// Reorders data sources so that those referenced by non-parameter filters come first, in
        /// the order of first reference, followed by the rest in their current order. For example,
        /// with sources A, B and C and non-parameter filters on C then A, the result is C, A, B.
        /// </summary>
        private void MergeDataSources(Framework.Models.ReportDesigner.ReportDefinition reportDefinition)
        {
            var dataSources = reportDefinition.ReportDataSource;

            // When there are no data sources or no filter fields, the order is left as it is.
            if (reportDefinition.ReportDataSource.Count <= 0 || reportDefinition.ReportFilter?.FilterFields == null || reportDefinition.ReportFilter.FilterFields.Count <= 0)
            {
                return;
            }

            var querySourceIds = reportDefinition.ReportFilter.FilterFields.Where(x => !x.IsParameter).Select(x => x.QuerySourceId).ToList();

            var dataSourcesWithValidFilters = new List<ReportDataSource>();

            foreach (var querySourceId in querySourceIds)
            {
                var dataSource = reportDefinition.ReportDataSource.Where(x => x.QuerySourceId == querySourceId.Value).FirstOrDefault();
                if (dataSource != null)
                {
                    // This check stops a source from being added twice when several filters use
                    // it.
                    if (!dataSourcesWithValidFilters.Contains(dataSource))
                    {
                        dataSourcesWithValidFilters.Add(dataSource);
                    }
                }
            }

            foreach (var dataSource in dataSources)
            {
                if (!dataSourcesWithValidFilters.Contains(dataSource))
                {
                    dataSourcesWithValidFilters.Add(dataSource);
                }
            }

            reportDefinition.ReportDataSource = dataSourcesWithValidFilters;
        }

        /// <summary>
        /// Concatenates the names of Inserted and Modified fields, preferring SourceFieldName over
        /// QuerySourceFieldName. It adds ")" after an Inserted name and "(" after a Modified one,
        /// and other states are ignored.
        /// </summary>
        private string BuildWhereClause(List<ReportFilterField> listReportFilter, int position)
        {
            var filterExpression = string.Empty;
            var close = ")";
            var open = "(";
            foreach (var reportFilter in listReportFilter)
            {
                if (reportFilter.State.Equals(EntityState.Modified) || reportFilter.State.Equals(EntityState.Inserted))
                {
                    var filterFieldName = !string.IsNullOrEmpty(reportFilter.SourceFieldName)
                            ? reportFilter.SourceFieldName
                            : reportFilter.QuerySourceFieldName;

                    if (!string.IsNullOrEmpty(filterFieldName))
                    {
                        var currentState = reportFilter.State.Equals(EntityState.Inserted) ? close : open;
                        filterExpression = $"{filterExpression}{filterFieldName}{currentState}";
                    }
                }
            }
            if (filterExpression.Length > 0)
            {
                // This drops the first character and keeps the rest. For example, an Inserted "A"
                // and then a Modified "B" give "A)B(", which becomes ")B(".
                filterExpression = filterExpression.Substring((0 + 1), (filterExpression.Length - 1));

                // A single trailing semicolon is removed if present.
                filterExpression = filterExpression.EndsWith(StringHelper.Semicolon) ? filterExpression.Remove(filterExpression.Length - 1, 1) : filterExpression;
            }
            return filterExpression;
        }

        /// <summary>
        /// Compares the two lists pairwise up to the shorter length and returns false at the first
        /// pair whose field id or Position differs. It returns true when every compared pair
        /// matches, including when either list is empty, and extra items in the longer list are
        /// never compared.
        /// </summary>
        private bool FilterFieldsChanged(List<ReportFilterField> listReportFilter, List<ReportFilterField> parameters)
        {
            var length = listReportFilter.Count > parameters.Count ? parameters.Count : listReportFilter.Count;
            for (int i = 0; i < length; i++)
            {
                var querySourceFieldId = listReportFilter[i].QuerySourceFieldId;
                if (querySourceFieldId.Equals(parameters[i].QuerySourceFieldId))
                {
                    var position = listReportFilter[i].Position;
                    if (position.Equals(parameters[i].Position))
                    {
                        continue;
                    }
                }

                return false;
            }

            return true;
        }

        private void UpdateFilterFields(Framework.Models.ReportDesigner.ReportDefinition reportDefinition)
        {
            var reportFilterFields = BuildFilterFields(reportDefinition);
            // Any non-zero mode from the rebuilt list means at least one parameter was inserted or
            // deleted, so the rebuilt list replaces the report's fields.
            var needToSaveReport = GetFilterFieldsMode(reportFilterFields) != 0 ? true : false;

            if (needToSaveReport)
            {
                // The rebuilt list is assigned first, because ReorderFilterFields takes the whole
                // definition and so orders this list.
                reportDefinition.ReportFilter.FilterFields = reportFilterFields;
                reportDefinition.ReportFilter.FilterFields = ReorderFilterFields(reportDefinition);
            }
            else
            {
                // Reports that are still being inserted keep their fields as given when no
                // parameter changed.
                if (!reportDefinition.State.Equals(EntityState.Inserted))
                {
                    var reportFilterFieldsFullLoad = ReorderFilterFields(reportDefinition);

                    // The reordered list replaces the current one only when FilterFieldsChanged
                    // returns true for the pair.
                    if (FilterFieldsChanged(reportFilterFieldsFullLoad, reportDefinition.ReportFilter.FilterFields))
                    {
                        reportDefinition.ReportFilter.FilterFields = reportFilterFieldsFullLoad;
                    }
                }
            }
        }

        /// <summary>
        /// Only items with IsParameter set count here: a Deleted state sets the deleted flag and an
        /// Inserted state sets the inserted flag. The two flags then pick one of four statuses, so
        /// one new parameter and no deleted ones gives ChangeInserted.
        /// </summary>
        private int GetFilterFieldsMode(List<ReportFilterField> listReportFilter)
        {
            var isDeleted = false;
            var isInserted = false;

            foreach (var item in listReportFilter)
            {
                if (item.IsParameter)
                {
                    if (item.State.Equals(EntityState.Deleted))
                    {
                        isDeleted = true;
                        continue;
                    }
                    if (item.State.Equals(EntityState.Inserted))
                    {
                        isInserted = true;
                        continue;
                    }
                }
            }

            if (!isDeleted && !isInserted)
            {
                return ParamsChangeStatus.NoChange;
            }
            if (isInserted && !isDeleted)
            {
                return ParamsChangeStatus.ChangeInserted;
            }
            if (!isInserted && isDeleted)
            {
                return ParamsChangeStatus.DeleteParamOnly;
            }
            if (isInserted && isDeleted)
            {
                return ParamsChangeStatus.ChangeInsertedAndDeleted;
            }

            return ParamsChangeStatus.Undefined;
        }

        /// <summary>
        /// Returns the field id of every item in the second list that has no item with the same
        /// field id in the first list. Duplicate items in the second list give duplicate ids.
        /// </summary>
        private List<Guid> GetRemovedFieldIds(
            List<ReportFilterField> querySourceFieldDuplicateds,
            List<ReportFilterField> reportFilterFields)
        {
            var returnKeys = new List<Guid>();

            // This exits early only when both lists are empty; an empty second list also yields an
            // empty result through the loop.
            if (!querySourceFieldDuplicateds.Any() && !reportFilterFields.Any())
            {
                return returnKeys;
            }

            foreach (var formatFilter in reportFilterFields)
            {
                var checkDeleted = querySourceFieldDuplicateds.Where(x => x.QuerySourceFieldId.Equals(formatFilter.QuerySourceFieldId)).Any();

                if (!checkDeleted)
                {
                    returnKeys.Add(formatFilter.QuerySourceFieldId);
                }
            }
            return returnKeys;
        }

        /// <summary>
        /// A null id returns false without a repository query; otherwise the result is true when
        /// the Report row for that id is found.
        /// </summary>
        private bool ReportExists(Guid? id)
        {
            if (!id.HasValue)
            {
                return false;
            }

            var report = Repository.Select<Framework.Models.DBStructure.Report>(id.Value);

            return report != null ? true : false;
        }

        #endregion
    }
}

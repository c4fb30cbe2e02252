/*
 * Supplies the report designer with lookup lists and filter value data: the time periods, data
 * formats and functions offered for a data type, the values of a filter field as a flat list or a
 * tree, and per-field filter data for a whole filter setting. Filter values pass through pre- and
 * post-load hooks on adHocConfig, which can supply or replace them. The field's query source is
 * read through the data source adaptor only when the pre hook does not handle the request.
 * GetAllFilterFieldsData calls the two loaders in turn and marks one field at a time as Selected,
 * because both loaders act on the first selected field. Report lookups, relationship paging,
 * category renaming, model-error helpers and a field-id-to-type map complete the set.
 */
using MelsaLor.Logic.Authorization;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Get list of Time period for SQL Expression
        /// </summary>
        public List<TimePeriod> GetTimePeriods()
        {
            // Custom periods come from the configuration hook and are appended after the built-in
            // periods.
            var timePeriods = adHocConfig.InnerLoadCustomTimePeriod();

            // Custom periods are copied into new TimePeriod objects marked as custom.
            var customTimePeriod = timePeriods.Select(x =>
                          new TimePeriod { Name = x.Name, Type = x.Operator.ToString(), IsCustomFilter = true }
                      ).ToList();

            // A new list is built from TimePeriods.All before AddRange, so the custom periods go
            // into this copy and not into the collection TimePeriods.All returns.
            var resultTimePeriod = new List<TimePeriod>(TimePeriods.All);
            resultTimePeriod.AddRange(customTimePeriod);
            return resultTimePeriod;
        }

        /// <summary>
        /// Get list of Data Format for Filter
        /// </summary>
        public List<DataFormat> GetFilterDataFormats(string dataType)
        {
            var Collections = DataFormats.All;
            // VALIDATE formats are left out of every list this method returns.
            var all = Collections.Where(x => x.Type != FormatType.VALIDATE);
            // The comparisons run in this order and are case-insensitive; a null dataType throws
            // NullReferenceException on the first Equals.
            if (dataType.Equals(Constants.IntDataType, StringComparison.OrdinalIgnoreCase))
            {
                // Integers get every non-validate format except "table".
                return all.Where(x => !x.Format.Equals("table")).ToList();
            }
            if (dataType.Equals(Constants.StringDataType, StringComparison.OrdinalIgnoreCase) ||
                dataType.Equals(Constants.GuidDataType, StringComparison.OrdinalIgnoreCase))
            {
                // String and guid types get only the "#.##", "table" and "max" formats that exist
                // in the collection.
                return all.Where(x => x.Format.Equals("#.##") || 
                                      x.Format.Equals("table") ||
                                      x.Format.Equals("max")).ToList();
            }
            if (dataType.Equals(Constants.DateTimeDataType, StringComparison.OrdinalIgnoreCase))
            {
                // Date-time types get the four date and time patterns plus "table" and "max".
                return
                    all.Where(
                        x =>
                            x.Format.Equals("yyyy-MM-dd") ||
                            x.Format.Equals("MM/dd/yyyy") ||
                            x.Format.Equals("d") ||
                            x.Format.Equals("hh:mm tt")||
                            x.Format.Equals("table")||
                            x.Format.Equals("max")
                            ).ToList(); ;
            }
            // Any type not matched above yields null, not an empty list, so callers must check for
            // null.
            return null;
        }

        /// <summary>
        /// Get list of Data Format for Field
        /// </summary>
        public List<DataFormat> GetFieldDataFormats(string dataType)
        {
            // User-defined formats are loaded before the type mapping because both the boolean
            // branch and the final union use them.
            var userDefinedFormats = adHocConfig.InnerLoadCustomDataFormat();

            // The incoming type is mapped to the DataType value the formats carry: int becomes
            // numeric, string and guid become string, and long becomes decimal; for example "Long"
            // returns the decimal formats.
            if (dataType.Equals(Constants.IntDataType, StringComparison.OrdinalIgnoreCase))
            {
                dataType = Constants.NumericDataType;
            }
            else if (dataType.Equals(Constants.StringDataType, StringComparison.OrdinalIgnoreCase) ||
                     dataType.Equals(Constants.GuidDataType, StringComparison.OrdinalIgnoreCase))
            {
                dataType = Constants.StringDataType;
            }
            else if (dataType.Equals(Constants.LongDataType, StringComparison.OrdinalIgnoreCase))
            {
                dataType = Constants.DecimalDataType;
            }
            else if (dataType.Equals(Constants.DateTimeDataType, StringComparison.OrdinalIgnoreCase))
            {
                // Date-time is reassigned to the constant so that the case-sensitive == comparison
                // below matches whatever casing was passed in.
                dataType = Constants.DateTimeDataType;
            }
            else if (dataType.Equals(Constants.BooleanDataType, StringComparison.OrdinalIgnoreCase))
            {
                // Booleans return every user-defined format unfiltered, including PER formats and
                // formats of any data type, and get no built-in formats.
                return userDefinedFormats.ToList();
            }

            // Built-in formats other than VALIDATE and PER of the mapped type are combined with
            // user-defined non-PER formats of that type; Union drops items equal under
            // DataFormat's equality. An unmapped type is compared exactly as given.
            return
                DataFormats.All.Where(x => x.Type != FormatType.VALIDATE && x.Type != FormatType.PER)
                    .Where(x => x.DataType == dataType)
                    .Union(userDefinedFormats.Where(x => x.Type != FormatType.PER && x.DataType == dataType))
                    .ToList();
        }

        /// <summary>
        /// Get list of Function By Data Type Mapping
        /// </summary>
        /// <param name="functionMode">Report or dashboard</param>
        /// <param name="tenantId">Id of tenant</param>
        public List<ReportFunction> GetFunctionByDataType(ReportFunctionMode functionMode, string dataType, Guid? tenantId, List<Guid> querySourceIds = null)
        {
            // Only functions of the exact dataType string are kept.
            var listFunction = Repository.GetFunctions(functionMode, tenantId, extensibility.GetSupportedAdaptorBaseDataTypes(), querySourceIds)
                .Where(function => function.DataType == dataType).ToList();

            // The list is returned as it stands after this call, so any role-based removal must
            // change this list itself.
            FilterUserDefinedFunctionsByUserRoles(listFunction);

            return listFunction;
        }

        public List<string> GetFilterFieldData(ReportSavingParameter reportSavingParameter)
        {
            // Validation runs before the saved report is resolved.
            ValidateReportIdForLoadReportFilterFieldData(reportSavingParameter);

            return GetFilterFieldData(ResolveSavedReport(reportSavingParameter));
        }

        public List<string> GetFilterFieldData(ReportDefinition report)
        {
            var filterSetting = report.ReportFilter;
            bool handled;
            // A handled pre-load hook short-circuits everything below, including the post-load
            // hook; a null result from it becomes an empty list.
            var values = adHocConfig.InnerOnPreLoadFilterData(filterSetting, out handled);
            if (handled)
            {
                return values ?? new List<string>();
            }
            // The values are those of the first selected field, read as distinct values from its
            // query source through the adaptor of the source's connection.
            var filterField = filterSetting.FilterFields.FirstOrDefault(x => x.Selected);
            // With no selected field there is nothing to query.
            if (filterField == null)
            {
                return new List<string>();
            }
            var fieldInfo = Repository.GetQuerySourceFieldInfoByIds(new List<Guid> { filterField.QuerySourceFieldId }).FirstOrDefault();
            // A missing field info or a missing connection both give an empty list instead of an
            // error.
            var connection = fieldInfo == null ? null : Repository.GetConnection(fieldInfo.ConnectionStringId, false);
            if (connection == null)
            {
                return new List<string>();
            }
            var adaptor = extensibility.GetDataSourceAdaptor(connection.ServerTypeId);
            // The stored connection string is encrypted and is decrypted with the system
            // passphrase before the adaptor uses it.
            var connectionString = PassphraseCipherExtension.Decrypt(connection.ConnectionString, SystemConfiguration.PassPhrase);
            // Any SortType that starts with "desc" in any case, such as "Descending", sorts DESC;
            // null, empty or any other value sorts ASC.
            var sortType = (filterField.SortType ?? string.Empty).StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            // Each row is read as a dictionary and only its first column value is kept; null and
            // DBNull values are dropped and the rest are converted to strings.
            values = adaptor.Query<dynamic>(connectionString, fieldInfo.QuerySourceCategoryName, fieldInfo.QuerySourceName, fieldInfo.Name, sortType)
                .Select(row => ((IDictionary<string, object>)row).Values.FirstOrDefault())
                .Where(value => value != null && value != DBNull.Value)
                .Select(value => Convert.ToString(value))
                .ToList();
            // The post-load hook can rewrite the values; a null result becomes an empty list.
            return adHocConfig.InnerOnPostLoadFilterData(filterField, values) ?? new List<string>();
        }

        public ReportPartDefinition GetReportPartDefinition(Guid reportPartId, Guid? reportId = null)
        {
            // With a report id, the part is found only among that report's parts, so a part of
            // another report gives null.
            if (reportId.HasValue)
            {
                return Repository.GetReportPartsByReportId(reportId.Value).FirstOrDefault(p => p.Id == reportPartId);
            }
            return Repository.Select<ReportPartDefinition>(reportPartId);
        }

        public List<ReportDataSourceCategory> GetSelectedReportDataSourceCategories(ReportSavingParameter reportParameter)
        {
            var report = ResolveSavedReport(reportParameter);
            // Categories are loaded for the saved report's own tenant and key, not for the
            // parameter's.
            return GetReportDataSourceCategories(report.TenantId, new ReportKey { Key = report.Id, TenantId = report.TenantId });
        }

        /// <summary>True when the stored report differs from the one given.</summary>
        public bool IsReportModified(ReportKey reportKey, ReportDefinition report)
        {
            // A report with no key has never been saved and counts as modified.
            if (reportKey?.Key == null)
            {
                return true;
            }
            var saved = Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);
            // A stored report that cannot be found also counts as modified; otherwise the
            // ComputeCode values of the stored and given reports are compared.
            return saved == null || saved.ComputeCode() != report.ComputeCode();
        }

        public ReportRelationshipResult LoadRelationships(Framework.Models.Paging.RelationshipPagedRequest relationshipPageRequest)
        {
            // An ObjectId limits the page to one report's relationships; without it all
            // relationships are paged.
            var page = relationshipPageRequest.ObjectId.HasValue
                ? Repository.GetReportRelationships(relationshipPageRequest)
                : Repository.GetRelationships(relationshipPageRequest);
            return new ReportRelationshipResult
            {
                Result = page.Result,
                Total = page.Total,
                HasRemovedRelationship = DectectRelationshipChangeByDataSource(relationshipPageRequest)
            };
        }

        public bool RenameReportCategory(Category category)
        {
            // The category type is forced to Report before the checks, whatever the caller set.
            category.Type = CategoryType.Report;
            // RenameCategory is reached only after the tenant access check and the create-category
            // permission check both return.
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext, Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = category.TenantId });
            AuthorizationService.RequirePermission<Permission>(x => x.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value);
            return RenameCategory(category);
        }

        /// <summary>True when the report's filters (with its master's, where inherited) mix aggregated and plain fields.</summary>
        public bool ValidateReportFilterContainedAggregatedAndNonAggregatedFilterFields(Guid reportId, Guid? masterReportId, bool inheritMasterReportFilter = false)
        {
            var filterFields = new List<ReportFilterField>();
            var report = Repository.GetReport(reportId, GetTenantReportParams);
            // A missing report or filter adds no fields rather than throwing.
            filterFields.AddRange(report?.ReportFilter?.FilterFields ?? new List<ReportFilterField>());
            // The master's filter fields are added only when inheritance is requested and a master
            // id is given.
            if (inheritMasterReportFilter && masterReportId.HasValue)
            {
                var master = Repository.GetReport(masterReportId.Value, GetTenantReportParams);
                filterFields.AddRange(master?.ReportFilter?.FilterFields ?? new List<ReportFilterField>());
            }
            // True only when at least one aggregated and at least one non-aggregated field exist;
            // an empty list gives false.
            return filterFields.Any(f => f.IsAggregated) && filterFields.Any(f => !f.IsAggregated);
        }

        public List<ValueTreeNode> GetFilterFieldDataAsTree(ReportSavingParameter reportSavingParameter)
        {
            // Same validation and resolution as the flat loader.
            ValidateReportIdForLoadReportFilterFieldData(reportSavingParameter);

            return GetFilterFieldDataAsTree(ResolveSavedReport(reportSavingParameter));
        }

        public List<ValueTreeNode> GetFilterFieldDataAsTree(ReportDefinition report)
        {
            List<ValueTreeNode> filterFieldsAsTree;
            var filterSetting = report.ReportFilter;
            // Only a selected field whose data format is TREE qualifies; without one an empty list
            // is returned.
            var firstFilterField = filterSetting.FilterFields.FirstOrDefault(x => x.Selected == true
                                && x.DataFormat != null && x.DataFormat.Equals(Constants.DataFormats.TREE));
            if (firstFilterField == null)
            {
                return new List<ValueTreeNode>();
            }
            var isPreExisted = false;
            // The pre-load hook can supply the whole tree; isPreExisted tells whether it did.
            var filterFieldsAsTreeFromCustom = adHocConfig.InnerOnPreLoadFilterDataTree(firstFilterField, filterSetting, out isPreExisted);
            var isCustomDataReturned = isPreExisted == true;
            var filterFieldsAsTreeFromSystem = new List<ValueTreeNode>();

            if (!isPreExisted)
            {
                // The system tree is looked up from the query source id of the selected field,
                // which is passed to GetQuerySourceFieldInfoById.
                var querySourceFields = Repository.GetQuerySourceFieldByIds(new List<Guid> { firstFilterField.QuerySourceFieldId });
                var sourceId= querySourceFields.Select(x => x.QuerySourceId).FirstOrDefault();

                var querySourceFieldInfo = Repository.GetQuerySourceFieldInfoById(sourceId);
                if (querySourceFieldInfo != null)
                {
                    filterFieldsAsTreeFromSystem = adHocConfig.InnerOnLoadFilterDataTree(querySourceFieldInfo);
                }
            }

            // Custom data wins whenever the hook reported it, even if that data is null or empty.
            filterFieldsAsTree = isCustomDataReturned ? filterFieldsAsTreeFromCustom : filterFieldsAsTreeFromSystem;

            // An empty or null tree falls back to the flat values, but a node is built only when
            // there are more than 500 of them; with 500 or fewer the tree stays empty or null.
            if (filterFieldsAsTree == null || filterFieldsAsTree.Count == 0)
            {
                var filterData = GetFilterFieldData(report);
                if (filterData.Count > 500)
                {
                    const string parentText = "Filter Data";
                    // For 501 values the parent node gets the notice text, a spacer node, then 501
                    // value nodes.
                    var parentNode = new ValueTreeNode(parentText);
                    const string wrapText = "For support including sets and filtering larger then 500 records, please upgrade to Teltera Premium.";
                    parentNode.Nodes.Add(new ValueTreeNode(wrapText));
                    const string space = "   ";
                    parentNode.Nodes.Add(new ValueTreeNode(space));
                    foreach (var filterDataText in filterData)
                    {
                        parentNode.Nodes.Add(new ValueTreeNode(filterDataText));
                    }

                    // The tree can still be null here when the custom hook returned null.
                    if (filterFieldsAsTree == null)
                    {
                        filterFieldsAsTree = new List<ValueTreeNode>();
                    }
                    filterFieldsAsTree.Add(parentNode);
                }
            }

            // The post-load hook always runs, including on an empty or null tree, and its result
            // is returned as it is.
            filterFieldsAsTree = adHocConfig.InnerOnPostLoadFilterDataTree(firstFilterField, filterFieldsAsTree, filterSetting);

            return filterFieldsAsTree;
        }

        public List<object> GetAllFilterFieldsData(ReportFilterSetting reportFilterSetting)
        {
            // Each operator group decides which loader supplies a field's data; operators in no
            // group add nothing for that field.
            var comparisonOperatorsWithMultipleSelect = new List<Guid>() { FilterOperator.LAST.GetUid(), FilterOperator.NEXT.GetUid(),
                FilterOperator.PARAMETER_EQUALS_TO.GetUid(), FilterOperator.PARAMETER_GREATER_THAN.GetUid(),
                FilterOperator.PARAMETER_GREATER_THAN_OR_EQUALS_TO.GetUid(), FilterOperator.PARAMETER_IN_LIST.GetUid(),
                FilterOperator.PARAMETER_LESS_THAN.GetUid(), FilterOperator.PARAMETER_LESS_THAN_OR_EQUALS_TO.GetUid(),
                FilterOperator.PARAMETER_NOT_EQUALS_TO.GetUid(), FilterOperator.PARAMETER_NOT_IN_LIST.GetUid()};
            var comparisonOperatorsWithTreeResults = new List<Guid>() { FilterOperator.In.GetUid(), FilterOperator.NotIn.GetUid() };
            var comparisonOperatorsWithMultipleCalendarFields = new List<Guid>() { FilterOperator.Between.GetUid(), FilterOperator.NotBetween.GetUid(), FilterOperator.MODIFIED_IN_BETWEEN.GetUid(), FilterOperator.MODIFIED_NOT_IN_BETWEEN.GetUid() };

            var filterFieldDataSource = new List<object>();
            // A null setting gives an empty result without loading the report.
            if (reportFilterSetting == null)
            {
                return filterFieldDataSource;
            }

            // The report definition is loaded once and reused for every field in the loop.
            var reportDefinition = GetReportDefinition(new ReportKey { Key = reportFilterSetting.ReportId }, false, true);

            if (reportFilterSetting.FilterFields == null || reportFilterSetting.FilterFields.Count == 0)
            {
                // When the setting has no fields, the saved report's fields are used instead.
                if (reportDefinition.ReportFilter.FilterFields != null)
                {
                    reportFilterSetting.FilterFields = reportDefinition.ReportFilter.FilterFields;
                }
            }
            //The filter settings will be saved when switching between tabs, the Selected field value will be saved as true.
            //To get the filter field value, it needs to change the Selected field value to false.
            var filterFields = reportFilterSetting.FilterFields;
            if (filterFields == null)
            {
                return filterFieldDataSource;
            }
            foreach (var field in filterFields)
            {
                // Fields with no operator and parameter fields get no data.
                if (field.OperatorId == null || field.IsParameter)
                {
                    continue;
                }
                // Every field is cleared and only the current one is marked Selected, because the
                // loaders take the first selected field; the caller's field objects keep the last
                // field selected after the loop.
                filterFields.ForEach(x => x.Selected = false);
                field.Selected = true;

                // The modified list is placed into the definition so the loaders see this
                // selection.
                reportDefinition.ReportFilter.FilterFields = filterFields;

                if (comparisonOperatorsWithMultipleSelect.Contains(field.OperatorId.Value))
                {
                    // Each entry pairs the field id with its data as an anonymous object.
                    filterFieldDataSource.Add(new { Id = field.Id, Value = GetFilterFieldData(reportDefinition) });
                }
                else if (comparisonOperatorsWithTreeResults.Contains(field.OperatorId.Value))
                {
                    filterFieldDataSource.Add(new { Id = field.Id, Value = GetFilterFieldDataAsTree(reportDefinition) });
                }
                else if (comparisonOperatorsWithMultipleCalendarFields.Contains(field.OperatorId.Value))
                {
                    // Range operators get the comparison fields that match the field's data type
                    // for the same report.
                    filterFieldDataSource.Add(new { Id = field.Id, Value = GetReportFilterComparisonFields(new ReportFilterParameter { ReportKey = new ReportKey { Key = reportFilterSetting.ReportId }, DataType = field.DataType }) });
                }

            }

            return filterFieldDataSource;
        }

        public ReportDefinition GetReportDefinitionByName(ReportDefinition report)
        {
            // Null is returned for a missing report, a blank name or a caller who is not a system
            // admin.
            if (report == null || String.IsNullOrWhiteSpace(report.Name) || !Authorization.AuthorizationService.IsSystemAdmin())
            {
                return null;
            }

            return Repository.GetReportDefinitionByName(report);
        }

        public List<ReportDefinition> GetReportDefinitionsBySourceId(Guid[] sourceIds)
        {
            // An empty array throws ArgumentNullException as well as a null one.
            if (sourceIds == null || sourceIds.Length == 0)
            {
                throw new ArgumentNullException("sourceIds");
            }

            // The tenant comes from the current user context and is null when there is none.
            return Repository.GetReportDefinitionsBySourceId(sourceIds, UserContext.Current?.CurrentTenant?.Id);
        }

        public List<ReportPartDefinition> GetReportPartDefinitionsBySourceId(Guid[] sourceIds)
        {
            if (sourceIds == null || sourceIds.Length == 0)
            {
                throw new ArgumentNullException("sourceIds");
            }

            return Repository.GetReportPartDefinitionsBySourceId(sourceIds, UserContext.Current?.CurrentTenant?.Id);
        }

        private void AddFormattedStringErrors(ModelErrors modelErrors, List<string> dataProperties, string messageFormat, string errorLabel, bool ignoreFirstNoNameErrors = true)
        {
            // With ignoreFirstNoNameErrors true (the default), the item at index 0 is skipped; for
            // ["", "A", "B"] only errors for "A" and "B" are added.
            var nCount = dataProperties.Count;
            for (var idx = 0; idx < nCount; idx++)
            {
                if (ignoreFirstNoNameErrors == true && idx == 0)
                    continue;

                // Each value fills the {0} slot of messageFormat, and every error is recorded as
                // InvalidModel under the same label.
                modelErrors.AddError(string.Format(messageFormat, dataProperties[idx]), errorLabel, ErrorType.InvalidModel);
            }
        }

        private void AddFormattedIntErrors(ModelErrors modelErrors, List<int> dataProperties, string messageFormat, string errorLabel)
        {
            // One error is added per id, with no item skipped.
            foreach (var dataPropertyId in dataProperties)
            {
                modelErrors.AddError(string.Format(messageFormat, dataPropertyId), errorLabel, ErrorType.InvalidModel);
            }
        }

        private Dictionary<Guid, string> GetQuerySourceFieldTypes(ReportDefinition reportDefinition)
        {
            var keyJoins = reportDefinition.ReportRelationship;

            // Only non-dynamic relationships are used; dynamic ones are covered by the dynamic
            // fields below.
            var joins = keyJoins.Where(x => !x.IsDynamic).ToList();

            var querySourceFieldIds = new List<Guid>();
            // Join and foreign field ids come from each relationship and from its non-dynamic key
            // joins; a null id in any of them throws on .Value.
            querySourceFieldIds.AddRange(joins.Select(x => x.JoinFieldId.Value));
            querySourceFieldIds.AddRange(joins.Select(x => x.ForeignFieldId.Value));
            querySourceFieldIds.AddRange(
                joins.SelectMany(x => x.RelationshipKeyJoins).Where(keyJoin => !keyJoin.IsDynamic).Select(keyJoin => keyJoin.JoinFieldId.Value));
            querySourceFieldIds.AddRange(
                joins.SelectMany(x => x.RelationshipKeyJoins).Where(keyJoin => !keyJoin.IsDynamic).Select(keyJoin => keyJoin.ForeignFieldId.Value));

            // Duplicates are removed so each id is requested from the repository once.
            querySourceFieldIds = querySourceFieldIds.Distinct().ToList();

            var reportQuerySourceFields = Repository.GetReportQuerySourceFieldTelteraTypeByIds(querySourceFieldIds);

            // The map goes from query source field id to the data type the repository returned.
            var columnIdTelteraDataTypes = reportQuerySourceFields.ToDictionary(x => x.Id, x => x.TelteraDataType);

            if (reportDefinition.DynamicQuerySourceFields != null)
            {
                if (reportDefinition.DynamicQuerySourceFields.Count > 0)
                {
                    // Dynamic fields only fill in ids the repository did not return, so a
                    // repository type always wins; system columns and fields with no name are
                    // left out.
                    foreach (var querySourceField in reportDefinition.DynamicQuerySourceFields.Where(x => !x.IsSystemColumn && x.FieldName != null))
                    {
                        if (!columnIdTelteraDataTypes.ContainsKey(querySourceField.Id))
                            columnIdTelteraDataTypes.Add(querySourceField.Id, querySourceField.TelteraDataType);
                    }
                }
            }
            // The map holds every id the repository returned plus any dynamic field ids it did not
            // return.
            return columnIdTelteraDataTypes;
        }
    }
}

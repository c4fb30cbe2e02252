/*
 * Runs report-part queries and validates calculated and total expressions against a preview of the
 * data. The loading methods (LoadReportPartData, Query, LoadRandomExpandedLevelData) get or adjust
 * a ReportDefinition, find the index of the wanted part and pass both to RunQueryForEachPart.
 * LoadRandomExpandedLevelData calls LoadReportPartData twice: once to get a sample row, then again
 * with equality filters built from that row. The three Validate methods run a preview, take the
 * data type from it unless the caller supplies one, and turn errors other than
 * TelteraModelException into a TelteraModelException keyed by errorFieldName. Every method gets
 * report definitions through the injected reportDesignerLogic.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Core.Utility;
using IF = MelsaLor.Framework;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
        /// <summary>
        /// Supplies every stored report definition used here, and EnsureReportRelationshipAlias,
        /// which is called before a part query runs.
        /// </summary>
        private readonly IReportDesignerLogic reportDesignerLogic;
        private readonly IAdvancedSettingLogic advancedSettingLogic;
        /// <summary>
        /// Key for every validation error added to ModelErrors; ValidateTotalExpression also passes
        /// it to GetReportDefinition.
        /// </summary>
        private readonly string errorFieldName = "ValidateExpression";
        private readonly string recordKeyName = "Category/Constant Expression Is Not Valid";
        private readonly string aliasName = "Represent #";
        private readonly List<string> excludedFieldNames = new List<string> { "Min", "Avg", "Sum", "Median", "Max", "Count" };
        private readonly List<string> forbiddenTokens = new List<string> { "Min" };
        /// <summary>
        /// The constructor does not set these two fields. They hold whatever is assigned through
        /// the QueryTreeExecutor and QueryTreeBuilder properties and stay null until then.
        /// </summary>
        private IQueryTreeExecutor treeExecutor;
        private IQueryTreeBuilder treeBuilder;

        public IQueryTreeExecutor QueryTreeExecutor { get => treeExecutor; set => treeExecutor = value; }

        public IQueryTreeBuilder QueryTreeBuilder { get => treeBuilder; set => treeBuilder = value; }

        public FusionLogic(IExtensibilityFactory extensibility,
        IReportDesignerLogic reportLogic,
        IAdvancedSettingLogic advancedSettingLogic) : base(extensibility)
        {
            reportDesignerLogic = reportLogic;
            this.advancedSettingLogic = advancedSettingLogic;
        }
        /// <summary>
        /// The caller's definition supplies the parts and filters. Its calculated and dynamic query
        /// source fields are replaced by the stored report's fields before the query runs.
        /// </summary>
        public List<FusionResult> LoadReportPartData(ReportKey reportKey,
            ReportDefinition reportDefinition, 
            Guid? tenantId, string reportPartTitle, int expandedLevel = -1,
            List<FilterItem> filters = null, 
            PagingInfo paging = null, 
            Dictionary<string, string> overridingFilterValue = null,
            Dictionary<string, Guid> overridingFilterOperator = null, bool printQuery = false, bool loadAll = false)
        {
            var newReportPart = reportDesignerLogic.GetReportDefinition(reportKey, true, false, "");
            if (loadAll)
            {
                // The same reset happens in Query, so loadAll has the same effect whichever entry
                // point is used.
                reportDefinition.PreviewRecord = 0;
            }

            reportDefinition.CalculatedFields = newReportPart.CalculatedFields;
            reportDefinition.DynamicQuerySourceFields = newReportPart.DynamicQuerySourceFields;
            // After the replacement, only fields with a null or empty Expression stay in either
            // list. The pruning changes the caller's reportDefinition in place.
            reportDefinition.CalculatedFields.RemoveAll(p => !String.IsNullOrEmpty(p.Expression));
            reportDefinition.DynamicQuerySourceFields.RemoveAll(p => !String.IsNullOrEmpty(p.Expression));
            // ReportFilter itself must not be null; only its FilterFields list may be. Filters
            // with TotalType 0 or 1 are kept, and a TotalType of 2 or more is removed.
            if (reportDefinition.ReportFilter.FilterFields != null)
            {
                reportDefinition.ReportFilter.FilterFields.RemoveAll(f => f.TotalType > 1);
            }


            // Only the first part with a matching title counts. When no title matches, FindIndex
            // gives -1, and that value is passed on unchanged.
            var index = reportDefinition.ReportPart.FindIndex(p => p.Title == reportPartTitle);
            reportDesignerLogic.EnsureReportRelationshipAlias(reportDefinition);
            return RunQueryForEachPart(reportDefinition, index, tenantId, expandedLevel, filters, null, false, paging,
                overridingFilterValue, overridingFilterOperator, printQuery, null, loadAll);
        }

        public List<FusionResult> LoadRandomExpandedLevelData(ReportKey reportKey,
            ReportDefinition reportDefinition,
            Guid? tenantId, string reportPartTitle, int expandedLevel = -1,
            List<FilterItem> filters = null,
            PagingInfo paging = null,
            Dictionary<string, string> overridingFilterValue = null,
            Dictionary<string, Guid> overridingFilterOperator = null)
        {
            // The caller's PreviewRecord is swapped out only for the sampling call and is restored
            // after it. The second call passes loadAll, which then sets PreviewRecord to 0 on the
            // same definition.
            var savedPreviewRecord = reportDefinition.PreviewRecord;
            reportDefinition.PreviewRecord = Constant.MachineLearningRecord;
            var result = LoadReportPartData(reportKey, reportDefinition, tenantId, reportPartTitle, expandedLevel, filters, paging, 
                printQuery: true, loadAll: false);
            reportDefinition.PreviewRecord = savedPreviewRecord;
            var reportPart = result?.FirstOrDefault();
            // An empty result makes reportPart null, and an empty record list makes firstRecord
            // null. When a level must be sampled, an empty result is returned in that case.
            var firstRecord = reportPart?.Records?.FirstOrDefault();
            // When expandedLevel is 0 or negative, the loop below does not run. The second query
            // then gets an empty filter list even if no record came back.
            if (firstRecord == null && expandedLevel > 0)
            {
                return new List<FusionResult>();
            }
            var randomFilterItemsRalatedByExpandedLevel = new List<FilterItem>();

            // For each level i below expandedLevel, FieldsMapping[i] names a column of the sample
            // record. That column's value becomes both Key and Value of an Equal filter. For
            // example, expandedLevel 2 builds two filters from the first two mapped columns. A
            // value that is not a string makes the cast throw InvalidCastException.
            for (int i = 0; i < expandedLevel; i ++)
            {
                randomFilterItemsRalatedByExpandedLevel.Add(new FilterItem
                {
                    Key = (string)firstRecord[(string)reportPart.FieldsMapping[i]],
                    Value = (string)firstRecord[(string)reportPart.FieldsMapping[i]],

                    OperatorId = IF.Utility.EnumExtensions.GetUid(IF.Enums.FilterOperator.FilterOperator.Equal)
                });
            }
            // The caller's filters reach only the sampling call; this call uses only the filters
            // built from the sample record.
            return LoadReportPartData(reportKey, reportDefinition, tenantId, reportPartTitle, expandedLevel, 
                randomFilterItemsRalatedByExpandedLevel, paging, loadAll: true);
        }
        public List<FusionResult> Query(
            Guid reportId,
            Guid reportPartId,
            Guid? tenantId,
            int expandedLevel = -1,
            List<FilterItem> filters = null,
            Guid? masterReportId = null,
            bool inheritMasterReportFilter = false,
            PagingInfo paging = null,
            Dictionary<string, string> overridingFilterValue = null,
            Dictionary<string, Guid> overridingFilterOperator = null,
            bool printQuery = false,
            List<SortParam> sortOrders = null,
            bool loadDraft = true,
            bool loadAll = false)
        {
            ReportDefinition reportDefinition;
            try
            {
                // loadDraft loads by ReportKey in the same way as LoadReportPartData. Otherwise
                // the definition is loaded by plain id with ReportProperty.IzReport.
                if (loadDraft)
                {
                    reportDefinition = reportDesignerLogic.GetReportDefinition(new ReportKey() { Key = reportId }, true, false, "");
                }
                else
                {
                    reportDefinition = reportDesignerLogic.GetReportDefinition(reportId, ReportProperty.IzReport);
                }

                if (loadAll)
                {
                    reportDefinition.PreviewRecord = 0;
                }

                // A tenant passed by the caller always wins. The report's own TenantId is used
                // only when none is passed.
                if (!tenantId.HasValue)
                {
                    if (reportDefinition.TenantId.HasValue)
                    {
                        tenantId = reportDefinition.TenantId;
                    }
                }
            }
            catch (TelteraModelException ex)
            {
                // Only the first message of the first error group is kept, and it is rethrown as a
                // TelteraException. First() throws if ex.Messages is empty.
                var first = ex.Messages.First();
                var firstMessage = first?.Messages.First();
                var error = firstMessage;

                var customEx = new TelteraException(error);

                throw customEx;
            }

            // FindIndex gives -1 when no part has reportPartId, and that -1 goes on to
            // RunQueryForEachPart.
            var reportPartIndex = reportDefinition.ReportPart.FindIndex(p => p.Id == reportPartId);
            return RunQueryForEachPart(reportDefinition, reportPartIndex, tenantId, expandedLevel, filters, masterReportId, inheritMasterReportFilter, paging, overridingFilterValue,
                overridingFilterOperator, printQuery, sortOrders, loadAll);
        }

        /// <summary>
        /// Returns the caller's telteraDataType when it is given, otherwise the type inferred from
        /// the preview. An empty expression returns an empty string and leaves the ref flags
        /// untouched.
        /// </summary>
        public string ValidateExpression(ReportKey reportKey, string expression,
            string telteraDataType, ref bool isRunningField, ref bool isCompositeField, Guid? querySourceFieldId = null,
            int previewRecord = 0, QuerySourceField calculatedField = null)
        {
            try
            {
                if (String.IsNullOrEmpty(expression))
                {
                    return string.Empty;
                }

                var reportDefinition = reportDesignerLogic.GetReportDefinition(reportKey, false, false, "");

                // A previewRecord of 0 keeps the PreviewRecord stored on the loaded definition.
                if (previewRecord != 0)
                {
                    reportDefinition.PreviewRecord = previewRecord;
                }

                // The preview runs on a throwaway field holding only an id and the expression.
                // When querySourceFieldId is null, Guid.Empty is used as the id.
                var result = LoadCalculatedFieldPreviewValue(reportDefinition, new QuerySourceField { Id = querySourceFieldId ?? Guid.Empty, Expression = expression });

                // With a calculatedField, only its IsRunningField is updated and the ref flags
                // stay as passed in. Without one, both ref flags are copied from the matching
                // report field.
                if (calculatedField != null)
                {
                    var rptField = reportDefinition.ReportFields.FirstOrDefault(rf => rf.FieldId == querySourceFieldId);
                    if (rptField != null)
                    {
                        calculatedField.IsRunningField = rptField.IsRunningField;
                    }
                }
                else
                {
                    var rptField = reportDefinition.ReportFields.FirstOrDefault(rf => rf.FieldId == querySourceFieldId);
                    if (rptField != null)
                    {
                        isRunningField = rptField.IsRunningField;
                        isCompositeField = rptField.IsCompositeField;
                    }
                }

                // The flags above are already set when a null preview result returns an empty
                // string.
                if (result == null)
                {
                    return string.Empty;
                }

                UpdateDatatype(result, telteraDataType);

                return string.IsNullOrEmpty(telteraDataType) ? result.DataType : telteraDataType;
            }
            catch (TelteraModelException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // The error text is the inner exception's message. When there is no inner
                // exception, the generic server error resource is used, so the outer message is
                // only logged.
                LogMessage(ex.ToString());
                var errors = new ModelErrors();
                var errorMessage = ex?.InnerException?.Message ?? MelsaLor.Resource.Messages.ServerError;
                errors.AddError(errorFieldName, errorMessage, "ExpressionEditorError");

                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// Validates against a single query source, with no saved report. A minimal advanced-mode
        /// definition is built around that source, with the preview capped at
        /// Constant.DataRecordLimitNumber.
        /// </summary>
        public string ValidateDataModelExpression(Guid querySourceId, string expression,
            string telteraDataType, ref bool isRunningField, ref bool isCompositeField, Guid? querySourceFieldId = null,
            Guid? tenantId = null)
        {
            try
            {
                if (String.IsNullOrEmpty(expression))
                {
                    return string.Empty;
                }

                var reportDefinition = new ReportDefinition
                {
                    AdvancedMode = true,
                    ReportDataSource = new List<ReportDataSource>
                    {
                        new ReportDataSource
                        {
                            QuerySourceId = querySourceId
                        }
                    },
                    TenantId = tenantId,
                    PreviewRecord = Constant.DataRecordLimitNumber
                };
                var result = LoadCalculatedFieldPreviewValue(reportDefinition, new QuerySourceField { Id = querySourceFieldId ?? Guid.Empty, Expression = expression });
                // The new definition sets no ReportFields itself, so the flags come from whatever
                // ReportFields holds after the preview call.
                var rptField = reportDefinition.ReportFields.FirstOrDefault(rf => rf.FieldId == querySourceFieldId);
                if (rptField != null)
                {
                    isRunningField = rptField.IsRunningField;
                    isCompositeField = rptField.IsCompositeField;
                }

                if (result == null)
                {
                    return string.Empty;
                }

                UpdateDatatype(result, telteraDataType);
                return string.IsNullOrEmpty(telteraDataType) ? result.DataType : telteraDataType;
            }
            catch (TelteraModelException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Same error handling as ValidateExpression: a TelteraModelException passes
                // through, and other exceptions are logged and rewrapped with the inner message or
                // the server error text.
                LogMessage(ex.ToString());
                var errors = new ModelErrors();
                var errorMessage = ex?.InnerException?.Message ?? MelsaLor.Resource.Messages.ServerError;
                errors.AddError(errorFieldName, errorMessage, "ExpressionEditorError");

                throw new TelteraModelException(errors);
            }
        }

        public string ValidateTotalExpression(ReportKey reportKey,
            ReportDefinition reportDefinition,
            string reportPartTitle, ReportField reportField, string expression, int totalType, string telteraDataType)
        {
            try
            {
                if (string.IsNullOrEmpty(expression))
                {
                    return string.Empty;
                }
                // The expression is checked by ValidateForbiddenTokens before any repository access.
                ValidateForbiddenTokens(expression);

                // The current user's draft for the current tenant takes priority. reportKey.Key
                // must have a value, because .Value throws InvalidOperationException on a null
                // Guid?.
                var reportAsDraft = Repository.GetReportAsDraft(
                    reportKey.Key.Value, 
                    UserContext.Current?.CurrentTenant?.Id,
                    UserContext.Current?.CurrentUser?.Id);

                if (reportAsDraft != null)
                {
                    reportDefinition.CalculatedFields = reportAsDraft.CalculatedFields;
                }
                else
                {
                    // When neither a draft nor a stored report is found, the calculated fields of
                    // the caller's reportDefinition are used unchanged.
                    var currentReport = reportDesignerLogic.GetReportDefinition(reportKey, true, false, errorFieldName);
                    if (currentReport != null)
                    {
                        reportDefinition.CalculatedFields = currentReport.CalculatedFields;
                    }
                }

                // The total is previewed for the part named by reportPartTitle, using reportField
                // and totalType on the definition with the calculated fields chosen above.
                var result = LoadReportPartPreviewTotalValue(reportDefinition, reportPartTitle, reportField, totalType);

                if (result == null)
                {
                    return string.Empty;
                }

                UpdateDatatype(result, telteraDataType);
                return string.IsNullOrEmpty(telteraDataType) ? result.DataType : telteraDataType;
            }
            catch (TelteraModelException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Unlike the other validators, this path logs nothing and reports the innermost
                // exception's message. For example, an outer, middle and inner chain yields the
                // inner message, and an exception with no inner one yields its own message.
                var errors = new ModelErrors();
                string errorMessage = ex.Message;
                while (ex != null && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    errorMessage = ex.Message;
                }
                errors.AddError(errorFieldName, errorMessage, "ExpressionEditorError");
                throw new TelteraModelException(errors);
            }
        }
    }
}

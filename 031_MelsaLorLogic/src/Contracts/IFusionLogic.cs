/*
 * Declares the query and expression contract for reports: running report parts into FusionResult
 * data, loading a part's data by title or at a chosen expanded level, validating expressions, and
 * previewing calculated field and total values as FusionPreviewResult. Query has two overloads:
 * one by report and part ids that returns a list, one by a ReportDefinition and part index that
 * returns a single result.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface IFusionLogic
    {
        /// <summary>
        /// Only reportId, reportPartId and tenantId are required; expandedLevel defaults to -1,
        /// loadDraft to true, and printQuery and loadAll to false.
        /// </summary>
        List<FusionResult> Query(Guid reportId, Guid reportPartId, Guid? tenantId, int expandedLevel = -1, List<FilterItem> filters = null, Guid? masterReportId = null, bool inheritMasterReportFilter = false,
            PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null, bool printQuery = false, List<SortParam> sortOrders = null, bool loadDraft = true, bool loadAll = false);

        /// <summary>
        /// Unlike the id-based overload, tenantId is optional here and there are no loadDraft or
        /// loadAll flags.
        /// </summary>
        FusionResult Query(ReportDefinition reportDefinition, int reportPartIndex, Guid? tenantId = null, int expandedLevel = -1, List<FilterItem> filters = null, Guid? masterReportId = null, bool inheritMasterReportFilter = false,
            PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null, bool printQuery = false, List<SortParam> sortOrders = null);

        List<FusionResult> LoadReportPartData(ReportKey reportKey, ReportDefinition reportDefinition, Guid? tenantId, string reportPartTitle,
            int expandedLevel = -1, List<FilterItem> filters = null, PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null, bool printQuery = false, bool loadAll = false);

        List<FusionResult> LoadRandomExpandedLevelData(ReportKey reportKey, ReportDefinition reportDefinition, Guid? tenantId, string reportPartTitle,
            int expandedLevel = -1, List<FilterItem> filters = null, PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null, Dictionary<string, Guid> overridingFilterOperator = null);

        /// <summary>
        /// isRunningField and isCompositeField are ref, so the call can set them for the caller
        /// while returning a string; ValidateDataModelExpression passes the same pair.
        /// </summary>
        string ValidateExpression(ReportKey reportKey, string expression, string telteraDataType, ref bool isRunningField, ref bool isCompositeField, Guid? querySourceFieldId = null, int previewRecord = 0, QuerySourceField calculatedField = null);

        string ValidateDataModelExpression(Guid querySourceId, string expression, string telteraDataType, ref bool isRunningField, ref bool isCompositeField, Guid? querySourceFieldId = null, Guid? tenantId = null);

        /// <summary>
        /// Total expression checks take a report definition, part title and field, plus an int
        /// totalType and the data type string.
        /// </summary>
        string ValidateTotalExpression(ReportKey reportKey, ReportDefinition reportDefinition, string reportPartTitle, ReportField reportField, string expression, int totalType, string telteraDataType);

        FusionPreviewResult LoadCalculatedFieldPreviewValue(ReportDefinition reportDefinition, QuerySourceField calculatedField);

        FusionPreviewResult PreviewTotalValue(ReportDefinition reportDefinition, string reportPartTitle, ReportField reportField, int totalType, string telteraDataType, int previewRecord, string expression);

        FusionPreviewResult LoadReportPartPreviewTotalValue(ReportDefinition reportDefinition, string reportPartTitle, ReportField reportField, int totalType);

        /// <summary>
        /// Unlike PreviewCalculatedField, this works from a query source id rather than a report
        /// key and has an optional tenant.
        /// </summary>
        FusionPreviewResult GetCalculatedFieldValue(Guid querySourceId, string expression, string telteraDataType, Guid? tenantId = null);

        FusionPreviewResult PreviewCalculatedField(ReportKey reportKey, string expression, string telteraDataType, int previewRecord);
        
    }
}

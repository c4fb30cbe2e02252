/*
 * Previews a single calculated-field value or a report part's subtotal or grand total by running
 * the report query for one preview record. Each public entry point first checks the expression
 * against the forbidden tokens. It then loads or builds a ReportDefinition, sets PreviewRecord and
 * calls a Load method, which narrows the definition, calls Query and reads the first record that
 * holds the mapped column. The Load methods change the definition and field objects they are
 * given. UpdateDatatype lets a caller-supplied type replace the inferred one, and unexpected
 * exceptions become a TelteraModelException carrying ModelErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
        /// <summary>
        /// Preview the calculated field
        /// </summary>
        /// <param name="reportKey"></param>
        /// <param name="expression"></param>
        /// <param name="telteraDataType"> </param>
        /// <param name="previewRecord"> </param>
        /// <returns></returns>
        public Framework.Models.FusionPreviewResult PreviewCalculatedField(ReportKey reportKey, string expression, string telteraDataType, int previewRecord)
        {
            // TelteraModelException and TelteraException propagate unchanged; any other exception
            // is logged and replaced by a generic server-error model error on errorFieldName.
            try
            {
                // The check runs before the definition is loaded, so a rejected expression never
                // reaches the query.
                ValidateForbiddenTokens(expression);

                var reportDefinition = reportDesignerLogic.GetReportDefinition(reportKey);
                // A previewRecord of 0 means the default first record; any other value, including
                // a negative one, is used as given.
                if (previewRecord != 0)
                    reportDefinition.PreviewRecord = previewRecord;
                else
                    reportDefinition.PreviewRecord = 1;
                // The new QuerySourceField has an empty Id, so the Load method gives it a fresh
                // Guid and appends it instead of replacing an existing calculated field.
                var result = LoadCalculatedFieldPreviewValue(reportDefinition, new QuerySourceField { Expression = expression });
                if (result == null) return new Framework.Models.FusionPreviewResult() { Value = Resource.Messages.PreviewResultNoData };
                // Applied last, so a non-empty caller type overrides the type inferred from the
                // value's runtime type.
                UpdateDatatype(result, telteraDataType);
                return result;
            }
            catch (TelteraModelException) { throw; }
            catch (TelteraException) { throw; }
            catch (Exception ex)
            {
                LogMessage(ex.ToString());
                var modelErrors = new ModelErrors();
                modelErrors.AddError(errorFieldName, Resource.Messages.ServerError);
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Load Calculated Field Preview Value
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="calculatedField"></param>
        /// <returns></returns>
        public Framework.Models.FusionPreviewResult LoadCalculatedFieldPreviewValue(ReportDefinition reportDefinition, QuerySourceField calculatedField)
        {
            Guid? tenantId = null;

            //1. supply temporary info for preview ( temporary generate random field id if they not exist and replace calculated fields in report definition by new calculated fields as preview )
            var calculatedFieldToPreview = calculatedField;
            // A new filter setting keeps only FilterFields, so any other filter settings on the
            // definition are dropped for the preview.
            reportDefinition.ReportFilter = new ReportFilterSetting { FilterFields = reportDefinition.ReportFilter.FilterFields };

            // Passed as Query's second argument; the total preview passes a report part index in
            // that position instead.
            var previewRecordCount = 1;

            // This changes the caller's field object, and the new Id is later used as the
            // ReportField's FieldId.
            if (calculatedFieldToPreview.Id == Guid.Empty) calculatedFieldToPreview.Id = Guid.NewGuid();
            // Matching is by Id only. An existing field with the same Id receives just the new
            // Expression and keeps its other properties; otherwise the field is appended.
            var replaceCalculatedField = reportDefinition.CalculatedFields.FirstOrDefault(f => f.Id == calculatedFieldToPreview.Id);
            if (replaceCalculatedField != null)
                replaceCalculatedField.Expression = calculatedFieldToPreview.Expression;
            else
                reportDefinition.CalculatedFields.Add(calculatedFieldToPreview);

            // Name comes from the field, so it is null when the entry points pass a bare
            // expression.
            var reportFieldToPreview = new ReportField
            {
                FieldId = calculatedFieldToPreview.Id,
                FieldName = calculatedFieldToPreview.Name,
                FieldNameAlias = calculatedFieldToPreview.Name
            };
            // All other report fields are removed, so the query yields only the previewed column.
            reportDefinition.ReportFields = new List<ReportField> { reportFieldToPreview };

            //2. execute query
            try
            {
                // The tenant is taken only from the definition, with no fallback to the current
                // user context.
                var result = Query(reportDefinition, previewRecordCount, reportDefinition.TenantId, 1);
                if (result.Records.Count == 0)
                    return new FusionPreviewResult
                    {
                        Value = Resource.Messages.PreviewResultNoData
                    };

                // First() throws if FieldsMapping is empty, and the calling entry points turn that
                // into a model error.
                var fieldAlias = result.FieldsMapping.First();
                // Record keys are the mapping entry's ToString() value, and the first record
                // containing that key is used.
                var previewInfo = result.Records.FirstOrDefault(f => f.ContainsKey(fieldAlias.ToString()));
                // No record carried the column, so the result reports no record and an empty
                // value.
                if (previewInfo == null) return new FusionPreviewResult { Value = string.Empty, HasRecord = false };
                // For example, a boxed decimal gives "System.Decimal", which is mapped to a
                // Teltera type name; a null value leaves DataType null.
                return new FusionPreviewResult
                {
                    HasRecord = true,
                    Value = previewInfo[fieldAlias.ToString()],
                    DataType = previewInfo[fieldAlias.ToString()] == null ? null : TelteraDotNetTypeMapping.GetTelteraDataType(previewInfo[fieldAlias.ToString()].GetType().FullName)
                };
            }
            catch (InvalidCalculatedFieldException ex)
            {
                // Logging is skipped when no log manager is configured, and the exception is not
                // rethrown.
                var logManager = extensibility.GetDefaultLogManager();
                if (logManager != null)
                {
                    var log = logManager.GetLogger(GetType());
                    log.Error("Exception at LoadCalculatedFieldPreviewValue : ", ex);
                }
                // The message is returned as the preview value with HasRecord true and type
                // "string", so it appears in place of a result.
                return new FusionPreviewResult
                {
                    HasRecord = true,
                    Value = Resource.Messages.PreviewCalculatedFieldHasAggregatedAndField,
                    DataType = "string"
                };
            }
        }

        /// <summary>
        /// Preview Total value
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="reportPartTitle"></param>
        /// <param name="reportField"></param>
        /// <param name="totalType"></param>
        /// <param name="telteraDataType"> </param>
        /// <param name="previewRecord"> </param>
        /// <returns></returns>
        public Framework.Models.FusionPreviewResult PreviewTotalValue(ReportDefinition reportDefinition, string reportPartTitle, ReportField reportField, int totalType, string telteraDataType, int previewRecord, string expression)
        {
            // Same exception handling as the calculated-field preview: framework exceptions
            // propagate and anything else becomes a server-error model error.
            try
            {
                ValidateForbiddenTokens(expression);

                // The stored definition is loaded by Id, and its CalculatedFields list replaces
                // whatever the caller's definition carried.
                var preReportDefinition = reportDesignerLogic.GetReportDefinition(new ReportKey { Key = reportDefinition.Id });

                // migrate calculated field info into data (CalculatedFields)
                reportDefinition.CalculatedFields = preReportDefinition.CalculatedFields;

                if (previewRecord != 0)
                    reportDefinition.PreviewRecord = previewRecord;
                else
                    reportDefinition.PreviewRecord = 1;
                // A null result, meaning no record held the total column, becomes the no-data
                // message.
                var result = LoadReportPartPreviewTotalValue(reportDefinition, reportPartTitle, reportField, totalType);
                if (result == null) return new FusionPreviewResult() { Value = Resource.Messages.PreviewResultNoData };
                UpdateDatatype(result, telteraDataType);
                return result;
            }
            catch (TelteraModelException ex) { throw ex; }
            catch (TelteraException ex) { throw ex; }
            catch (Exception ex)
            {
                LogMessage(ex.ToString());
                var modelErrors = new ModelErrors();
                modelErrors.AddError(errorFieldName, Resource.Messages.ServerError);
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Check expression contain not allow word
        /// </summary>
        /// <param name="expression"></param>
        private void ValidateForbiddenTokens(string expression)
        {
            // A null or empty expression always passes.
            if (string.IsNullOrEmpty(expression)) return;
            // The expression is lower-cased and each token is matched as a substring, so a token
            // inside a longer word also rejects the expression.
            if (forbiddenTokens.Any(f => expression.ToLower().IndexOf(f) > -1))
                throw new ExpressionInvalidException(Resource.Messages.ExpressionInvalid, new List<string> { Resource.Messages.ExpressionInvalid });
        }

        /// <summary>
        /// LoadReportPartPreviewTotalValue
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="reportPartTitle"></param>
        /// <param name="reportField"></param>
        /// <param name="totalType"></param>
        /// <returns></returns>
        public Framework.Models.FusionPreviewResult LoadReportPartPreviewTotalValue(ReportDefinition reportDefinition, string reportPartTitle, ReportField reportField, int totalType)
        {
            // FindIndex gives -1 when no part has this title, and that -1 is passed to Query
            // unchanged.
            var index = reportDefinition.ReportPart.FindIndex(f => f.Title == reportPartTitle);
            // Falls back to the current user's tenant when the definition has none; this stays
            // null if neither is set.
            Guid? tenantId = reportDefinition.TenantId ?? UserContext.Current?.CurrentTenant?.Id;
            var result = Query(reportDefinition, index, tenantId, 1);
            if (result.Records.Count == 0)
                return new FusionPreviewResult
                {
                    Value = Resource.Messages.PreviewResultNoData
                };
            var total = "";
            dynamic subTotalMapping;
            // 0 selects subtotals; every other value selects grand totals.
            if (totalType == 0) subTotalMapping = result.SubTotalMapping;
            else subTotalMapping = result.GrandTotalMapping;
            
            // The lookup is tried with the third argument false first, then retried with its
            // default only if that yields null or empty.
            total = GetColumnMappingName(subTotalMapping, reportField, false);
            if (string.IsNullOrEmpty(total))
            {
                total = GetColumnMappingName(subTotalMapping, reportField);
            }
            var previewInfo = result.Records.FirstOrDefault(f => f.ContainsKey(total));
            // Unlike the calculated-field preview, a missing column gives null here rather than a
            // result object.
            if (previewInfo == null) return null;
            // HasRecord is left at its default here.
            return new FusionPreviewResult
            {
                Value = previewInfo[total],
                DataType = previewInfo[total] == null ? null : TelteraDotNetTypeMapping.GetTelteraDataType(previewInfo[total].GetType().FullName)
            };
        }

        /// <summary>
        /// Get Calculated Field Value
        /// </summary>
        /// <param name="querySourceId"></param>
        /// <param name="expression"></param>
        /// <param name="telteraDataType"></param>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public Framework.Models.FusionPreviewResult GetCalculatedFieldValue(Guid querySourceId, string expression, string telteraDataType, Guid? tenantId = null)
        {
            // Unlike the other entry points, a general exception is not logged and its own message
            // becomes the model error; TelteraException is not caught separately, so it is wrapped
            // too.
            try
            {
                ValidateForbiddenTokens(expression);

                // A minimal definition naming one query source, so the preview evaluates the
                // expression against that source alone.
                var reportDefinition = new ReportDefinition
                {
                    ReportDataSource = new List<ReportDataSource> { new ReportDataSource { QuerySourceId = querySourceId } },
                    PreviewRecord = 1,
                    TenantId = tenantId
                };

                var result = LoadCalculatedFieldPreviewValue(reportDefinition, new QuerySourceField { Expression = expression });
                if (result == null) return new FusionPreviewResult { Value = Resource.Messages.PreviewResultNoData };
                UpdateDatatype(result, telteraDataType);
                return result;
            }
            catch (TelteraModelException ex) { throw ex; }
            catch (Exception ex)
            {
                var modelErrors = new ModelErrors();
                modelErrors.AddError(errorFieldName, ex.Message);
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// The caller's data type, when given, replaces the type the preview inferred.
        /// </summary>
        private static void UpdateDatatype(FusionPreviewResult result, string telteraDataType)
        {
            // A null or empty type keeps the inferred DataType.
            if (!string.IsNullOrEmpty(telteraDataType))
            {
                result.DataType = telteraDataType;
            }
        }
    }
}

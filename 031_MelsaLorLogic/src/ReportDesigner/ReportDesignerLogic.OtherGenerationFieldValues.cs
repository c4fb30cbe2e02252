/*
 * Produces the distinct display values of one report field, and collects a report's enabled
 * calculated and dynamic fields. BuildFieldValues configures a query tree builder with the report,
 * the tenant's performance, other and security settings and the global setting. It then builds the
 * tree, executes it, and reads one column from every returned row by the field's alias. Values are
 * stringified, dates as short dates, then deduplicated and, in the default mode, capped at the
 * tenant's filter limit. GetDynamicAndCalculatedFields prefers the draft copy of a report and
 * falls back to the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Core.QueryEngine;
using Newtonsoft.Json.Linq;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models;
using System.Linq.Expressions;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Licensing;
using MelsaLor.Logic.Authorization;
using Newtonsoft.Json;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, Contracts.IReportDesignerLogic
    {
        /// <summary>
        /// overwriteTopNumber picks the row budget. With 0, the tenant's FilterLimitValue plus one
        /// rows are requested and the result is capped. Any other value becomes PreviewRecord as
        /// given, and the result is not capped. partId and fieldId narrow which report part and
        /// field are read.
        /// </summary>
        private List<string> BuildFieldValues(ReportDefinition report, int partId = -1, string fieldId = "",
            bool findFieldById = false,
            int overwriteTopNumber = 0)
        {
            var result = new List<string>();

            // Injected builder and executor are used when set, so their state is changed by the
            // Set calls below; otherwise fresh ones are made. Missing tenant settings fall back to
            // default setting objects.
            var currentTreeBuilder = QueryTreeBuilder ?? new QueryTreeBuilder();
            var treeExecutor = QueryTreeExecutor ?? new QueryTreeExecutor();
            var performanceSetting = advancedSettingLogic.GetPerformanceSettings(report.TenantId) ?? new PerformanceSetting();
            var otherSetting = advancedSettingLogic.GetOtherSettings(report.TenantId) ?? new OtherSetting();
            var securitySetting = advancedSettingLogic.GetSecuritySettings(report.TenantId) ?? new SecuritySetting();

            
            // Example: FilterLimitValue 100 and overwriteTopNumber 0 request 101 preview rows,
            // while the final list is cut back to 100 values.
            report.PreviewRecord = overwriteTopNumber == 0 ? performanceSetting.FilterLimitValue + 1 : overwriteTopNumber;
            currentTreeBuilder.SetReportDefinition(report, partId, null, true, DesignTimePersistedParameterIndicator);
            currentTreeBuilder.SetExtensibility(extensibility);
            // Passing -1 as overwriteTopNumber sets this last argument to true, and also stores -1
            // as PreviewRecord above.
            currentTreeBuilder.SetAdvancedSetting(performanceSetting, otherSetting, securitySetting, overwriteTopNumber == -1);
            currentTreeBuilder.SetGlobalSetting(GlobalSetting);
            var queryTree = currentTreeBuilder.BuildTree();

            var dataSet = treeExecutor.Execute(queryTree, extensibility, TreeExecutionMode.Normal);
            var alias = "";

            if (findFieldById)
            {
                foreach (var field in queryTree.ContextData.FieldsMapping)
                {
                    // FieldId is read through dynamic, so a mapping entry without that member
                    // throws at run time. The first match wins, and when nothing matches the alias
                    // stays empty.
                    if (((dynamic)field).FieldId == fieldId)
                    {
                        alias = (string)((dynamic)field).Alias;
                        break;
                    }
                }
            }
            else
            {
                // Without findFieldById the first mapped field's alias is used, and First throws
                // when the mapping is empty.
                alias = (string)((dynamic)queryTree.ContextData.FieldsMapping.First()).Alias;
            }
            // The alias is replaced by AppendPercentageFieldAlias's result for this tree, and that
            // result is the key read from every row below.
            alias = AppendPercentageFieldAlias(queryTree, alias);

            foreach (var item in dataSet)
            {
                if (item[alias] != null)
                {
                    if (!String.IsNullOrWhiteSpace(item[alias].ToString()))
                    {
                        // The check uses the runtime type name, so a DateTime is formatted with
                        // "d", the current culture's short date, which drops the time. Every other
                        // type uses its ToString.
                        if (item[alias].GetType().Name.Equals("DateTime",StringComparison.InvariantCultureIgnoreCase))
                        {
                            result.Add(((DateTime)item[alias]).ToString("d"));
                        }
                        else
                        {
                            result.Add(item[alias].ToString());
                        }
                    }
                    
                }
                
            }
            // Deduplication runs on the formatted strings, so two DateTimes on the same day
            // collapse into one value.
            result = result.Distinct().ToList();
            // Only the default mode caps the list; with 101 rows fetched and 101 distinct values,
            // the last one is dropped to leave FilterLimitValue.
            if (overwriteTopNumber == 0)
            {
                if (result.Count > performanceSetting.FilterLimitValue)
                {
                    result = result.Take(performanceSetting.FilterLimitValue).ToList();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the report's enabled calculated fields followed by its enabled dynamic query
        /// source fields.
        /// </summary>
        private List<QuerySourceField> GetDynamicAndCalculatedFields(Guid id)
        {
            var result = new List<QuerySourceField>();
            // The draft version of the report takes precedence over the stored one; the repository
            // call loads all query source fields.
            var report = GetReportAsDraft(id) ??
                         Repository.GetReport(id, MelsaLor.Framework.Constants.ReportProperty.AllQuerySourceFields, GetTenantReportParams);

            report.CalculatedFields = report.CalculatedFields ?? new List<QuerySourceField>();
            report.DynamicQuerySourceFields = report.DynamicQuerySourceFields ?? new List<QuerySourceField>();

            var calculatedFields = report.CalculatedFields.Where(field => field.Enabled).ToList();
            // OriginId is set on the report's own field objects, not on copies, so each returned
            // field carries its Id as its origin.
            calculatedFields.ForEach(field => field.OriginId = field.Id);

            var dynamicQueryFields = report.DynamicQuerySourceFields.Where(field => field.Enabled).ToList();
            dynamicQueryFields.ForEach(field => field.OriginId = field.Id);

            result.AddRange(calculatedFields);
            result.AddRange(dynamicQueryFields);
            
            return result;
        } 
    }
}

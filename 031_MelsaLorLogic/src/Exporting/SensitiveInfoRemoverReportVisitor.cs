/*
 * Removes connection names, parameter names and stored chart actions from a report by overriding
 * the ReportVisitor callbacks. The report-level callback blanks parameter names and connection
 * names. The report-part callback clears point-option and active-point actions inside each part's
 * state. The filter callback blanks each filter field's connection and source and rewrites
 * user-defined parameter values. Calculated fields, data sources and relationships are left
 * unchanged.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Components.Report;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Logic.Exporting
{
    public class SensitiveInfoRemoverReportVisitor : ReportVisitor
    {
        private readonly IReportDesignerLogic _reportDesignerLogic;
        /// <summary>
        /// Looks up values by path inside report-part property objects. It is created here rather
        /// than injected, so each visitor instance has its own.
        /// </summary>
        private readonly KeyValueCreator _keyValueCreator;

        public SensitiveInfoRemoverReportVisitor(IReportDesignerLogic reportDesignerLogic)
        {
            _reportDesignerLogic = reportDesignerLogic;
            _keyValueCreator = new KeyValueCreator();
        }

        public override void Visit(ReportDefinition reportDefinition)
        {
            if (reportDefinition == null) return;
            // Both steps modify the passed definition in place instead of building a new one.
            cleanParameters(reportDefinition);
            removeConnections(reportDefinition);
        }

        public override void Visit(List<QuerySourceField> calculatedFields)
        {
            //Dont do anything
        }

        public override void Visit(List<ReportPartDefinition> reportParts)
        {
            foreach (var reportPart in reportParts)
            {
                // Looks up the part's state setting by path. Parts with no state at that path are
                // neither edited nor re-synced.
                dynamic state = _keyValueCreator.GetPropertyValueByPath(reportPart.ReportPartContent.Properties, StringConstant.ReportPartStateSettingPath);
                if (state != null)
                {
                    CleanPointOptionList(state);
                    CleanActivePointAction(state);
                    // Called only after the state object was edited, so the part content is
                    // re-synced with those changes.
                    reportPart.SyncReportPartContent();
                }
            }
        }

        public override void Visit(List<ReportDataSource> dataSources)
        {
            //Don't do anything
        }

        public override void Visit(ReportFilterSetting filterSetting)
        {
            if (filterSetting == null) return;
            // A null field list is replaced with an empty one, so the loops below run zero times
            // instead of throwing.
            filterSetting.FilterFields = filterSetting.FilterFields ?? new List<ReportFilterField>();
            filterSetting.FilterFields.ForEach(f =>
            {
                f.ConnectionName = string.Empty;
                f.SourceDataObjectFullName = string.Empty;
            });

            var parameters = filterSetting.FilterFields.Where((f) => f.IsParameter);
            foreach (var field in parameters)
            {
                // Fetches the extended properties of the query field behind each parameter. A
                // field with an empty value or no properties keeps its value.
                var queryFieldProperties = _reportDesignerLogic.GetExtendedProperty(field.QuerySourceFieldId);
                if (string.IsNullOrEmpty(field.Value) || queryFieldProperties == null)
                {
                    continue;
                }

                if (queryFieldProperties.Type == (int)PropertyFilteredValue.UserDefined)
                {
                    // Blank entries are dropped from the user-defined list before it is used
                    // below.
                    queryFieldProperties.UserDefinedValues.RemoveAll(string.IsNullOrWhiteSpace);
                    if (queryFieldProperties.Type == (int)PropertyFilteredValue.All) { 
                        if (!queryFieldProperties.UserDefinedValues.Any()) continue;
                    }
                        

                    // Splits the stored value on the filter separator and drops empty pieces. If
                    // any piece equals the query-all token, ignoring case, the whole value
                    // collapses to that token. For example, a real value followed by that token
                    // becomes just the token.
                    var fieldValues = field.Value.Split(new[] { FilterConstants.SeparatorActual }, StringSplitOptions.RemoveEmptyEntries);
                    if (fieldValues.Any((t) => ParameterConstant.QueryAll.Equals(t, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        field.Value = ParameterConstant.QueryAll;
                        continue;
                    }

                    // Otherwise the value is rebuilt from the context variables that the
                    // user-defined list accepts as valid for it.
                    var contextVariables = queryFieldProperties.GetValidUserDefinedContextVariables(field.Value);
                    field.Value = FilterGenerator.GetSpecificSystemVariableValue(field, contextVariables, true);
                }
            }
        }

        public override void Visit(List<Relationship> relationships)
        {
            //Dont do anything
        }

        private void removeConnections(ReportDefinition reportDefinition)
        {
            if (reportDefinition.Connections != null)
            {
                // Each connection loses its name, and every query source in its categories loses
                // its connection name. A null connection list is skipped.
                reportDefinition.Connections.ForEach(connection =>
                {
                    connection.Name = string.Empty;
                    // Query sources are flattened across all categories and copied into a list,
                    // because ForEach exists on List and not on IEnumerable.
                    connection.QuerySourceCategories
                        .SelectMany(category => category.QuerySources, (category, querySource) => querySource)
                        .ToList()
                        .ForEach(querySource => querySource.ConnectionName = string.Empty);
                });
            }
        }

        private void cleanParameters(ReportDefinition report)
        {
            if (report == null) return;
            report.ReportParams.ForEach(reportConnectionParam =>
            {
                reportConnectionParam.Name = string.Empty;
            });
            // Params holds the serialized JSON of ReportParams, so it is rebuilt after the names
            // are blanked. Otherwise the string would still carry the old names.
            report.Params = JsonConvert.SerializeObject(report.ReportParams);
        }

        private void CleanPointOptionList(dynamic reportPartState)
        {
            // Sets the actions entry of each point option's action data to an empty string.
            // Options without action data are skipped.
            JArray pointOptions = _keyValueCreator.GetPropertyValueByPath(reportPartState, StringConstant.ReportPartPointOptionPath);
            if (pointOptions != null)
            {
                foreach (var pointOption in pointOptions)
                {
                    dynamic getPointOptionActionData = _keyValueCreator.GetPropertyValueByPath(pointOption, StringConstant.ReportPartPointOptionActionDataPath);
                    if (getPointOptionActionData != null)
                    {
                        getPointOptionActionData[StringConstant.ReportPartPointOptionActionActionsPath] = string.Empty;
                    }
                }
            }
        }

        private void CleanActivePointAction(dynamic reportPartState)
        {
            dynamic activePointAction = _keyValueCreator.GetPropertyValueByPath(reportPartState, StringConstant.ReportPartActivePointPath);
            if (activePointAction != null)
            {
                // Sets the actions entry of the active point to an empty string, matching how
                // point options are cleared above.
                activePointAction[StringConstant.ReportPartActivePointActionsPath] = string.Empty;
            }
        }
    }
}

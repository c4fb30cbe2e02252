/*
 * Rewrites a report definition in place so each data source, relationship, calculated field,
 * report part field and the used-field list refers to its data sources and fields by
 * position-based unique names rather than by id. Convert walks these parts in turn, and each
 * lookup goes through GetFieldUniqueName and GetQuerySourceUniqueName. Both read the connections
 * and fields collections and share the idAndUniqueNameMap cache, all held by the base class.
 * GetReportDataSourceIds loads the full ReportParams first, because the names are built from their
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;

namespace Teltera.Synergy.SystemRepository
{
    /// <summary>
    /// Turns the ids a report definition holds into unique names, "[report param index].[category
    /// index].[data source]" for a data source and that plus ".[field]" for a field, so the report
    /// can move to a tenant whose ids differ; ReportDefinitionUniqueNameToIdAdaptor reads them back.
    /// </summary>
    public class ReportDefinitionIdToUniqueNameAdaptor : ReportAdaptorBase
    {
        public ReportDefinitionIdToUniqueNameAdaptor(ReportDefinition report, MelsaLor.SystemRepository.ISystemRepository repository, List<ReportDefinition> processedSubReports)
            : base(report, repository, processedSubReports)
        {
        }

        public override ReportDefinition Convert(Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null)
        {
            // An id that cannot be resolved keeps the name the data source already holds, so
            // converting a report twice does not blank it.
            foreach (var dataSource in report.ReportDataSource ?? new List<ReportDataSource>())
            {
                dataSource.QuerySourceUniqueName = GetQuerySourceUniqueName(dataSource.QuerySourceId) ?? dataSource.QuerySourceUniqueName;
            }

            if (report.ReportRelationship != null && report.ReportRelationship.Any())
            {
                foreach (var relation in report.ReportRelationship)
                {
                    // Relationship names are overwritten without a fallback, so an unresolved id
                    // leaves null here.
                    relation.JoinQuerySourceUniqueName = GetQuerySourceUniqueName(relation.JoinQuerySourceId);
                    relation.ForgeinQuerySourceUniqueName = GetQuerySourceUniqueName(relation.ForeignQuerySourceId);
                    relation.JoinFieldUniqueName = GetFieldUniqueName(relation.JoinFieldId);
                    relation.ForgeinFieldUniqueName = GetFieldUniqueName(relation.ForeignFieldId);
                }
                // The stored Relationships text is rebuilt from the converted list so it carries
                // the names; with no relationships it is left untouched.
                report.Relationships = JsonConvert.SerializeObject(report.ReportRelationship);
            }

            foreach (var calculatedField in report.CalculatedFields ?? new List<QuerySourceField>())
            {
                // The expression's fields are converted before the expression text is rewritten
                // through expressionReplacer.
                calculatedField.ExpressionFields?.ForEach(ConvertIdInReportField);
                calculatedField.Expression = report.ConvertFieldExpressionUniqueNameFormat(calculatedField.Expression, expressionReplacer);
            }

            foreach (var part in report.ReportPart ?? new List<ReportPartDefinition>())
            {
                part.ReportPartContent?.GetAllFields().ForEach(ConvertIdInReportField);
            }

            // Ids that resolve to no field are dropped from the list rather than written as null.
            report.UsingFieldNames = JsonConvert.SerializeObject(report.GetUsingFieldIds().Select(id => GetFieldUniqueName(id)).Where(name => name != null).ToList());

            ConvertFieldInAggregatedExpressionToUniqueName(report, false);
            return report;
        }

        protected override List<Guid> GetReportDataSourceIds()
        {
            // The names are built from the positions in ReportParams, so they are loaded first.
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(new List<ReportDefinition> { report }, repository);
            // Each data source id appears once, even when several data sources share it.
            return (report.ReportDataSource ?? new List<ReportDataSource>()).Where(ds => ds.QuerySourceId.HasValue).Select(ds => ds.QuerySourceId.Value).Distinct().ToList();
        }

        private void ConvertIdInReportField(ReportField field)
        {
            field.FieldUniqueName = GetFieldUniqueName(field.FieldId) ?? field.FieldUniqueName;
            field.QuerySourceUniqueName = GetQuerySourceUniqueName(field.QuerySourceId) ?? field.QuerySourceUniqueName;
        }

        /// <summary>
        /// The data source's unique name, or null when it is not one of the report's data sources.
        /// </summary>
        private string GetQuerySourceUniqueName(Guid? querySourceId)
        {
            // Without loaded connections no name can be built, so every id resolves to null.
            if (!querySourceId.HasValue || connections == null) return null;
            // Only names that were found are cached; an unknown id repeats the full search on each
            // call.
            if (idAndUniqueNameMap.TryGetValue(querySourceId.Value, out var cached)) return cached;

            // The indexes are positions, so reordering ReportParams or their Categories changes
            // every name built from them.
            for (var rpIndex = 0; rpIndex < report.ReportParams.Count; rpIndex++)
            {
                var reportParam = report.ReportParams[rpIndex];
                var connection = connections.FirstOrDefault(c => c.Id == reportParam.Id);
                // A report param whose connection is not loaded contributes no names.
                if (connection == null) continue;

                for (var categoryIndex = 0; categoryIndex < reportParam.Categories.Count; categoryIndex++)
                {
                    var category = connection.DBSource.QuerySources.FirstOrDefault(c => c.Id == reportParam.Categories[categoryIndex].Id);
                    var querySource = category?.QuerySources.FirstOrDefault(qs => qs.Id == querySourceId.Value);
                    if (querySource != null)
                    {
                        // For example, table Orders in the second category of the first report
                        // param gives "[0].[1].[Orders]", which is then cached under its id.
                        return idAndUniqueNameMap[querySource.Id] = $"[{rpIndex}].[{categoryIndex}].[{querySource.TableViewName}]";
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The field's unique name; a field of no data source (a calculated field) is its bare
        /// "[name]". Null when the field is unknown.
        /// </summary>
        private string GetFieldUniqueName(Guid? fieldId)
        {
            if (!fieldId.HasValue || !fields.TryGetValue(fieldId.Value, out var field)) return null;
            var querySourceName = GetQuerySourceUniqueName(field.QuerySourceId);
            // With that data source, field Amount gives "[0].[1].[Orders].[Amount]".
            return querySourceName == null ? $"[{field.FieldName}]" : $"{querySourceName}.[{field.FieldName}]";
        }
    }
}

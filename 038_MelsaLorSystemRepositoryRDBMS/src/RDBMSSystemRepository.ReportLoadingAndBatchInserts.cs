/*
 * Loads report definitions together with their data sources, query sources, relationships, filter
 * fields and calculated fields, and inserts query sources and their fields in batches.
 * LoadReportSources fetches the data-source rows and query-source records, links each field to its
 * source, and then runs a fixed chain of fill-and-resolve steps that change the definition in
 * place. ArchiveReportVersions reads the report settings to decide whether to add a history row
 * and whether to delete the oldest version first. The TRACE define makes the Trace.Write call in
 * this file compile in.
 */
#define TRACE

using Dapper;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Runs each SQL string in array order on the given connection with the configured timeout.
        /// Empty strings are skipped, and a null entry throws at the Length check.
        /// </summary>
        private void ExecuteCommands(IDbConnection conn, string[] sqls)
        {
            foreach (var sql in sqls)
            {
                if (sql.Length > 0)
                    conn.Execute(sql, commandTimeout: SystemRepoSettings.CommandTimeout);
            }
        }

        /// <summary>
        /// Gives every query source the same UTC timestamp so a whole batch shares one Modified
        /// value. Fields are stamped only when fixJsonCollation is true. A null or empty list
        /// changes nothing.
        /// </summary>
        private void StampQuerySources(List<QuerySource> querySources, bool fixJsonCollation = true)
        {
            if (querySources == null || querySources.Count == 0)
                return;

            var now = DateTime.UtcNow;
            querySources.ForEach((qs) =>
            {
                qs.Modified = now;
                if (fixJsonCollation)
                {
                    qs.QuerySourceFields?.ForEach((qf) => { qf.Modified = now; });
                }
            });
        }

        /// <summary>
        /// Replaces null filter, filter-field and part collections with empty ones, so this code
        /// and later code can iterate them without null checks.
        /// </summary>
        private void LoadReportPartsAndFilters(ReportDefinition reportDefinition)
        {
            reportDefinition.ReportFilter = reportDefinition.ReportFilter ?? new ReportFilterSetting();
            reportDefinition.ReportFilter.FilterFields = reportDefinition.ReportFilter.FilterFields ?? new List<ReportFilterField>();
            reportDefinition.ReportPart = reportDefinition.ReportPart ?? new List<ReportPartDefinition>();

            // Only filters tied to a query source field are processed. If none are, the report
            // parts are never loaded.
            var reportFilterFields = reportDefinition.ReportFilter.FilterFields.Where(x => x.QuerySourceFieldId != Guid.Empty).ToList();
            if (reportFilterFields.Count == 0)
                return;

            // Parts are read from the store, deleted ones included, only when none are already
            // attached.
            if (reportDefinition.ReportPart.Count == 0)
                reportDefinition.ReportPart = SelectByField<ReportPartDefinition>(x => (Guid?)x.ReportId, reportDefinition.Id, includeDeleted: true);

            foreach (var filterField in reportFilterFields)
            {
                // Filter fields are matched to report parts by comparing the part's Id with
                // the filter's FieldId. Filters with no matching part, or a part without content,
                // keep their DataType.
                var reportPart = reportDefinition.ReportPart.FirstOrDefault(x => x.Id == filterField.FieldId);
                if (reportPart == null || reportPart.ReportPartContent == null)
                    continue;

                var reportFields = reportPart.ReportPartContent.GetAllFields();
                // A report field named "Total" matches a filter whose OriginalFieldName is
                // "Report.Total", but only when FieldType is also equal.
                var reportField = reportFields.FirstOrDefault(x => ("Report." + x.FieldName) == filterField.OriginalFieldName && x.FieldType == filterField.FieldType);
                if (reportField == null)
                    continue;

                // A blank FunctionDataType leaves the filter's existing DataType unchanged.
                if (!string.IsNullOrWhiteSpace(reportField.FunctionDataType))
                    filterField.DataType = reportField.FunctionDataType;
            }
        }

        /// <summary>
        /// Builds a comma-separated list of parenthesised GUIDs and skips nulls. For example, [a,
        /// null, b] gives "(a),(b)". If every entry is null, or the list is empty, the result is an
        /// empty string.
        /// </summary>
        private string JoinNullableGuids(List<Guid?> ids)
        {
            var idStrings = new List<string>();
            ids.ForEach(x =>
            {
                if (x.HasValue)
                    idStrings.Add(string.Format("({0})", x));
            });
            if (idStrings.Count > 0)
                return string.Join(",", idStrings);
            else
                return string.Empty;
        }

        /// <summary>
        /// Works like JoinNullableGuids without the null filter. An empty list gives an empty
        /// string.
        /// </summary>
        private string JoinGuids(List<Guid> ids)
        {
            var idStrings = new List<string>();
            ids.ForEach(x =>
            {
                idStrings.Add(string.Format("({0})", x));
            });
            if (idStrings.Count > 0)
                return string.Join(",", idStrings);
            else
                return string.Empty;
        }

        private void ArchiveReportVersions(ReportDefinition reportDefinition)
        {
            var settings = GetReportSetting();

            // Only Id, Version and ReportId are fetched for the report's history rows, deleted
            // ones included.
            var histories = SelectColumnsByField<ReportHistory>(new List<Expression<Func<ReportHistory, object>>>() { x => x.Id, x => x.Version, x => x.ReportId },
                                                                x => x.ReportId,
                                                                reportDefinition.Id,
                                                                includeDeleted: true);

            // No archive entry is written when version history is not enforced or the keep count
            // is zero.
            if (!settings.EnforceVersionHistory || settings.NumOfArchivedVersionToKeep == 0)
                return;

            // While under the limit a new row is simply added. For example, with 5 to keep and 3
            // stored, one insert leaves 4.
            if (histories.Count() < settings.NumOfArchivedVersionToKeep)
            {
                InsertReportHistory(reportDefinition);
                return;
            }

            // At or over the limit, the single lowest-versioned row is deleted before the insert
            // unless removal is on and a recurrent setting exists. With 5 to keep and 5 stored,
            // this leaves 5.
            if (!settings.RemoveArchivedVersions || settings.RecurrentReportSetting == null)
            {
                var oldestVersion = histories.Min(x => x.Version);
                // If several rows share the lowest version, only the first one's Id is deleted.
                var versionId = histories.Where(x => x.Version == oldestVersion).Select(x => x.Id).FirstOrDefault();
                DeleteReportVersionByIds(new List<Guid>() { versionId });

                InsertReportHistory(reportDefinition);
            }
            else
            {
                // With removal on and a recurrent setting present, the insert happens without
                // deleting anything here.
                InsertReportHistory(reportDefinition);
            }
        }

        private ReportDefinition LoadReportSources(ReportDefinition reportDefinition)
        {
            try
            {
                // ReportDataSource must not be null. A null list throws here, and the catch below
                // absorbs the exception.
                if (reportDefinition.ReportDataSource.Count == 0)
                    reportDefinition.ReportDataSource = SelectByField<ReportDataSource>(x => x.ReportId, reportDefinition.Id, includeDeleted: true);

                // Null QuerySourceIds become Guid.Empty, and Distinct removes duplicates before
                // the two lookups.
                var querySourcesId = reportDefinition.ReportDataSource.Select(x => x.QuerySourceId.GetValueOrDefault()).Distinct().ToList();
                var querySources = GetQuerySourceByIds(querySourcesId);
                var querySourceFields = GetQuerySourceFieldByQuerySourceIds(querySourcesId);

                //mapping QuerySource to QuerySourceField
                querySourceFields.ForEach((qf) =>
                {
                    // Fields whose source was not returned get a null QuerySource.
                    qf.QuerySource = querySources.FirstOrDefault(qs => qs.Id == qf.QuerySourceId);
                });

                FillCalculatedFieldWithDataTypeForAllReportType(reportDefinition, querySourceFields);
                FillMissingDataForPivot(reportDefinition, querySources, querySourceFields);
                ResolveRelationshipAliases(reportDefinition, querySources);
                FillMissingDataForClientReport(reportDefinition, querySources, querySourceFields);
                ResolveCalculatedFields(reportDefinition, querySourceFields);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is traced and swallowed. The caller receives the
                // definition with whatever steps finished before the exception.
                System.Diagnostics.Trace.Write(ex);
            }

            return reportDefinition;
        }

        /// <summary>
        /// For each calculated field not marked Deleted, selects the loaded query source fields
        /// whose Id appears in its ExpressionFields, rewrites the expression through
        /// ExpressionParser.ReplaceFields, and stores the selected expression fields as JSON in
        /// ExtendedProperties. Deleted entries keep their old values.
        /// </summary>
        private void ResolveCalculatedFields(ReportDefinition report, List<QuerySourceField> allQuerySourceField)
        {
            if (report.CalculatedFields != null)
            {
                foreach (var calculatedField in report.CalculatedFields)
                {
                    if (calculatedField.State != EntityState.Deleted)
                    {
                        var selectedExpressionFields = calculatedField.ExpressionFields;

                        var expressionFields = allQuerySourceField.Where(x => selectedExpressionFields.Select(f => f.FieldId).Contains(x.Id)).ToList();
                        calculatedField.Expression = ExpressionParser.ReplaceFields(calculatedField.Expression, selectedExpressionFields, expressionFields, true);
                        calculatedField.ExtendedProperties = JsonConvert.SerializeObject(selectedExpressionFields);
                    }
                }
            }
        }

        private void ResolveRelationshipAliases(ReportDefinition report, List<QuerySource> querySources)
        {
            // Collects the JoinQuerySourceId strings of relationships that have both ends set.
            // Key-join aliases are checked against this list further down.
            var qsIdsInReport = report.ReportRelationship.Where(r => r.JoinQuerySourceId != null && r.ForeignQuerySourceId != null)
                                                         .Select(r => r.JoinQuerySourceId.ToString())
                                                         .ToList();
            foreach (var relationship in report.ReportRelationship)
            {
                if (relationship.State == EntityState.Deleted)
                    continue;

                var joinQs = querySources.FirstOrDefault(q => q.Id == relationship.JoinQuerySourceId);
                var foreignQs = querySources.FirstOrDefault(q => q.Id == relationship.ForeignQuerySourceId);
                // Relationships whose join or foreign source is not among the loaded query sources
                // are left unchanged.
                if (joinQs == null || foreignQs == null)
                    continue;

                // A non-empty Alias is preferred over Name for display.
                relationship.JoinQuerySourceName = (!string.IsNullOrEmpty(joinQs.Alias) ? joinQs.Alias : joinQs.Name);
                relationship.ForeignQuerySourceName = (!string.IsNullOrEmpty(foreignQs.Alias) ? foreignQs.Alias : foreignQs.Name);

                // SelectedForeignAlias is filled only when no ForeignAlias exists, in the form
                // "(id) name".
                if (string.IsNullOrEmpty(relationship.ForeignAlias))
                    relationship.SelectedForeignAlias = string.Format("({0}) {1}", relationship.ForeignQuerySourceId, relationship.ForeignQuerySourceName);

                foreach (var keyJoin in relationship.RelationshipKeyJoins)
                {
                    // Key-join ids are looked up in the query source list. When a match is found,
                    // its alias or name is copied.
                    var joinField = querySources.FirstOrDefault(qs => qs.Id == keyJoin.JoinFieldId);
                    var foreignField = querySources.FirstOrDefault(qs => qs.Id == keyJoin.ForeignFieldId);

                    if (joinField != null)
                        keyJoin.JoinQuerySourceName = (!string.IsNullOrEmpty(joinField.Alias) ? joinField.Alias : joinField.Name);
                    if (foreignField != null)
                        keyJoin.ForeignQuerySourceName = (!string.IsNullOrEmpty(foreignField.Alias) ? foreignField.Alias : foreignField.Name);

                    // An alias that is not the string form of one of the collected join source ids
                    // is cleared, together with its selected value.
                    if (!qsIdsInReport.Contains(keyJoin.JoinSourceAlias))
                    {
                        keyJoin.JoinSourceAlias = String.Empty;
                        keyJoin.SelectedJoinSourceAlias = String.Empty;
                    }
                    if (!qsIdsInReport.Contains(keyJoin.ForeignSourceAlias))
                    {
                        keyJoin.ForeignSourceAlias = String.Empty;
                        keyJoin.SelectedForeignSourceAlias = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Marks a dashboard part Deleted when its report or report part can no longer be selected.
        /// Parts without a ReportId are left alone.
        /// </summary>
        private void ValidateDashboardParts(DashboardDefinition dashboardDefinition)
        {
            dashboardDefinition.DashboardParts = dashboardDefinition.DashboardParts ?? new List<DashboardPart>();
            foreach (var dashboardPart in dashboardDefinition.DashboardParts)
            {
                //check dashboard parts
                if (dashboardPart.ReportId.HasValue)
                {
                    var report = Select<ReportDefinition>(dashboardPart.ReportId.Value);
                    // ReportPartId must have a value whenever ReportId does. Otherwise .Value
                    // throws InvalidOperationException.
                    var reportPart = Select<ReportPartDefinition>(dashboardPart.ReportPartId.Value);

                    if (report == null || reportPart == null)
                        dashboardPart.State = EntityState.Deleted;
                }
            }
        }

        /// <summary>
        /// Splits the list into chunks of SystemRepoSettings.BatchInsertSize and runs
        /// AddQuerySource once per chunk. For example, a size of 100 with 250 items flushes after
        /// items 100, 200 and 250.
        /// </summary>
        protected virtual void AddBatchQuerySources(List<QuerySource> querySources, int commandTimeout, int insertBatchSize)
        {
            if (querySources == null || querySources.Count == 0)
                return;

            List<QuerySource> batch = new List<QuerySource>();

            for (var i = 0; i < querySources.Count; i++)
            {
                batch.Add(querySources[i]);

                if ((i + 1) % SystemRepoSettings.BatchInsertSize == 0 || i == querySources.Count - 1)
                {
                    // The virtual mapping lets derived repositories reshape the parameters. The
                    // base version passes the objects through unchanged.
                    var param = MappingQuerySourceToParams(batch);
                    Execute(Queries.AddQuerySource, param);
                    // A fresh list is started so the next chunk does not resend rows already
                    // inserted.
                    batch = new List<QuerySource>();
                }
            }
        }

        protected virtual List<object> MappingQuerySourceToParams(List<QuerySource> querySources)
        {
            return querySources.Select(x => (object)x).ToList();
        }

        /// <summary>
        /// Slices the list with Skip/Take in steps of BatchInsertSize and adds up the values
        /// Execute returns. For example, 250 fields with step 100 run at offsets 0, 100 and 200.
        /// The step must be positive, because a zero step never advances i.
        /// </summary>
        protected virtual int AddBatchQuerySourceFields(List<QuerySourceField> querySourceFields, int commandTimeout, int insertBatchSize)
        {
            if (querySourceFields == null || querySourceFields.Count == 0)
                return 0;

            List<QuerySourceField> batch = new List<QuerySourceField>();

            int total = 0;
            int step = SystemRepoSettings.BatchInsertSize;
            for (var i = 0; i < querySourceFields.Count; i = i + step)
            {
                batch = querySourceFields.Skip(i).Take(step).ToList();
                total += Execute(Queries.AddQuerySourceField, batch);
            }

            return total;
        }

        /// <summary>
        /// Adds one Dapper parameter per tuple, named by Item1 with the Item3 list as its value.
        /// Dapper expands a list value into separate parameters, as used for IN clauses. Item2 is
        /// not read.
        /// </summary>
        private DynamicParameters BuildDynamicParameters(List<Tuple<string, List<string>, List<string>>> tenantIdForEachProperties)
        {
            var parameters = new DynamicParameters();
            foreach (var item in tenantIdForEachProperties)
            {
                parameters.Add(item.Item1, item.Item3);
            }

            return parameters;
        }
    }
}

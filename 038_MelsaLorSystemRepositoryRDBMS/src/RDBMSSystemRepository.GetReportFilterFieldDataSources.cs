/*
 * Builds the list of fields a report can filter on by combining two database queries over the
 * report's query sources with the report's own dynamic query source fields. Rows from the first
 * query become filter fields only when their Id is absent from the second query's rows that have
 * Ins1 equal to "1". Fields whose names begin with the delete-column marker are then dropped. When
 * dynamic fields exist, rows are narrowed to those fields' ReportIds, and missing dynamic fields
 * are added using connection details borrowed from a row of the same report. The list and the
 * report's non-deleted relationships then go to AddRelatedFilterFields, and the result is sorted
 * by source data object name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using MelsaLor.Core;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Resource;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository
    {
        #region Report Designer        

        /// <summary>
        /// Gets the report filter field data sources.
        /// </summary>
        /// <param name="report"></param>
        /// <param name="isSortColumnName">Indicate to query by source field name or source field alias.</param>
        /// <returns></returns>
        public List<ReportFilterField> GetReportFilterFieldDataSources(ReportDefinition report,
            bool isSortColumnName = false)
        {
            // Data sources without a QuerySourceId contribute nothing, and duplicate ids are kept
            // as they are.
            var queryFields = new List<ReportFilterField>();
            var querySourceIds = new List<Guid>();
            querySourceIds.AddRange(report.ReportDataSource.Where(d => d.QuerySourceId.HasValue).Select(d => d.QuerySourceId.Value));

            // With no query source ids, no database query runs and an empty list is returned.
            if (querySourceIds.Count == 0) return queryFields;
            

            // The generated query text is used as a format string whose placeholder is filled with
            // either the source field name column or the alias column, as chosen by
            // isSortColumnName.
            var sqlQueryGetReportFilterField = string.Format(Queries.GetReportQuerySourceField(querySourceIds),
                    isSortColumnName ? Fields.IZ_SOURCE_FIELD_NAME : Fields.IZ_SOURCE_FIELD_ALIAS);
            
            // Rows come back as dynamic objects, so the property reads below are resolved at
            // runtime, and a missing column fails only when it is read.
            var fieldsDB =
                Query<dynamic>(sqlQueryGetReportFilterField, commandTimeout: GetCommandTimeout()).ToList();


            var sqlQueryTableColumn =
             string.Format(Queries.GetQuerySourceFieldByQuerySourceIdsAscAlphabet(querySourceIds),
                Fields.IZ_SOURCE_FIELD_ALIAS);

            // Ins1 is compared with the string "1", and only matching rows form the set checked in
            // the loop below.
            var queryFieldsOrg = Query<QuerySourceField>(sqlQueryTableColumn, commandTimeout: GetCommandTimeout())
                 .Where(f => f.Ins1 == "1").ToList();

            foreach (var field in fieldsDB)
            {
                //if not select available fields , it means in real query it will not available
                if (!queryFieldsOrg.Any(q => q.Id == field.Id))
                {
                    // Ids arrive as dynamic values and are converted through their string form, so
                    // Guid.Parse throws on any value that is not a GUID. IsParameter is true for
                    // any nonzero Ins2, and a null ReportId stays null.
                    queryFields.Add(new ReportFilterField
                    {
                        ConnectionName = field.ConnectionName,
                        QuerySourceCategoryName = field.QuerySourceCategoryName,
                        DataType = field.TelteraDataType,
                        SourceFieldName = field.Name,
                        SourceDataObjectName = field.SourceDataObjectName,
                        QuerySourceFieldId = Guid.Parse(field.Id.ToString()),
                        QuerySourceType = field.QuerySourceType,
                        QuerySourceId = Guid.Parse(field.QuerySourceId.ToString()),
                        SourceFieldVisible = Convert.ToBoolean(field.Visible),
                        SourceFieldFilterable = Convert.ToBoolean(field.Filterable),
                        SortType = SortTypes.AscDescOff,
                        IsParameter = field.Ins2 != 0,
                        ReportId = field.ReportId != null ? Guid.Parse(field.ReportId.ToString()) : null,
                        IsCalculated = Convert.ToBoolean(field.IsCalculated)
                    });
                }
            }

            // The prefix is the delete-column text formatted the way values are stored in the
            // database, so any field whose name starts with it is removed.
            var deleteCount = queryFields.RemoveAll(f => f.SourceFieldName.StartsWith(FormatHelper.FormatValueStoredDatabase(Constants.DeleteColumnText)));

            // Get dynamic query source fields
            var dynamicQuerySourceFields = report.DynamicQuerySourceFields.Where(f => f.Ins1 == "1")?.ToList();
            if (dynamicQuerySourceFields != null)
            {
                // Example: dynamic fields with ReportIds A, A and B give the filter {A, B}, so a
                // row with ReportId C is dropped. An empty list skips this block and keeps every
                // row.
                if (dynamicQuerySourceFields.Count > 0)
                {
                    // Once any dynamic field exists, only rows whose ReportId is among the dynamic
                    // fields' ReportIds survive. Rows without a ReportId are removed unless a
                    // dynamic field also has no ReportId.
                    var idsFilter = dynamicQuerySourceFields.Select(q => q.ReportId).Distinct().ToList();
                    // Remove all rows that not contains any from dynamicQuerySourceFields.
                    var removeCount = queryFields.RemoveAll(q => !idsFilter.Any(id => id == q.ReportId));

                    foreach (var field in dynamicQuerySourceFields)
                    {
                        // A dynamic field is added only when no row already has the same name and
                        // ReportId, so database rows take precedence over dynamic ones.
                        if (queryFields.FirstOrDefault(q => q.SourceFieldName == field.Name && q.ReportId == field.ReportId) == null)
                        {
                            // Connection, category, object name and source type are copied from
                            // the first remaining row of the same report. If no such row exists,
                            // the dynamic field is skipped.
                            var sourceTable = queryFields.FirstOrDefault(q => q.ReportId == field.ReportId);
                            if (sourceTable != null)
                            {
                                // Dynamic fields are always visible and filterable and never
                                // parameters, and IsCalculated keeps its default.
                                queryFields.Add(new ReportFilterField()
                                {
                                    ConnectionName = sourceTable.ConnectionName,
                                    QuerySourceCategoryName = sourceTable.QuerySourceCategoryName,
                                    DataType = field.TelteraDataType,
                                    SourceFieldName = field.Name,
                                    SourceDataObjectName = sourceTable.SourceDataObjectName,
                                    QuerySourceFieldId = field.Id,
                                    QuerySourceType = sourceTable.QuerySourceType,
                                    QuerySourceId = field.QuerySourceId,
                                    SourceFieldVisible = true,
                                    SourceFieldFilterable = true,
                                    SortType = SortTypes.AscDescOff,
                                    IsParameter = false,
                                    ReportId = field.ReportId
                                });
                            }
                        }
                    }
                }
            }

            // Only relationships not flagged Deleted are passed on together with the list.
            AddRelatedFilterFields(queryFields, report.ReportRelationship.Where(r => !r.Deleted).ToList());
            // Sorting comes last so fields from every step are ordered together. Because OrderBy
            // is stable, fields of one data object keep their insertion order.
            queryFields = queryFields.OrderBy(x => x.SourceDataObjectName).ToList();

            return queryFields;
        }
        #endregion
    }
}

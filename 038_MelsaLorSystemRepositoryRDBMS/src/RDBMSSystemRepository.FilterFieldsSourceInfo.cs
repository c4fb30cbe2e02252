/*
 * Fills in source details on each report filter field in place, with one query per field looked up
 * by its source field id. It then replaces the data object name with a relationship alias when the
 * field's relationship has one; callers read the changed fields rather than a return value.
 */
namespace MelsaLor.SystemRepository.RDBMS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;
    using Framework;
    using Framework.Constants;
    using Framework.Enums;
    using Framework.Exceptions;
    using Framework.Models;
    using Framework.Models.Dashboard;
    using Framework.Models.ReportDesigner;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using Utility;

    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public void GetFilterFieldsSourceInfo(List<ReportFilterField> filterFields, List<Relationship> reportRelationships)
        {
            // A null list is skipped without error.
            if (filterFields != null)
            {
                foreach (var filterField in filterFields)
                {
                    // Only the first row is used. When no row matches, the field's source
                    // properties stay as they were, but the relationship step below still runs.
                    dynamic querySourceInfo = Query<dynamic>(Queries.GetQuerySourceFieldDetailById, new { Id = filterField.QuerySourceFieldId }).FirstOrDefault();
                    if (querySourceInfo != null)
                    {
                        filterField.ConnectionName = querySourceInfo.ConnectionName;
                        filterField.QuerySourceCategoryName = querySourceInfo.QuerySourceCategoryName;
                        filterField.DataType = querySourceInfo.DataType;
                        // ObjectField wins when it is non-empty; for example, an empty ObjectField
                        // falls back to SourceFieldName.
                        filterField.SourceFieldName = string.IsNullOrEmpty(querySourceInfo.ObjectField) == true ? querySourceInfo.SourceFieldName : querySourceInfo.ObjectField;
                        filterField.SourceDataObjectName = string.IsNullOrEmpty(querySourceInfo.ObjectName) == true ? querySourceInfo.SourceDataObjectName : querySourceInfo.ObjectName;
                        // The three parts are joined with no separator, and the name is built
                        // before any alias override.
                        filterField.SourceDataObjectFullName = string.Format(@"{0}{1}{2}", querySourceInfo.ConnectionName, querySourceInfo.QuerySourceCategoryName, filterField.SourceDataObjectName);
                        filterField.SourceFieldVisible = Convert.ToBoolean(querySourceInfo.SourceFieldVisible);
                        filterField.SourceFieldFilterable = Convert.ToBoolean(querySourceInfo.SourceFieldFilterable);
                    }

                    if (filterField.RelationshipId != null)
                    {
                        // reportRelationships must be non-null whenever a field has a
                        // RelationshipId.
                        var relationship = reportRelationships.Where(r => r.Id == filterField.RelationshipId).FirstOrDefault();
                        if (relationship != null)
                        {
                            if (!string.IsNullOrEmpty(relationship.Alias))
                            {
                                // The alias changes only SourceDataObjectName;
                                // SourceDataObjectFullName keeps the name without it.
                                filterField.SourceDataObjectName = relationship.Alias;
                            }
                        }
                    }
                }
            }
        }
    }
}

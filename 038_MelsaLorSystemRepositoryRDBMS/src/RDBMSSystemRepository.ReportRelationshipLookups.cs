/*
 * Reads report metadata through the shared Query helper, binding a single Guid as the Id parameter
 * or building the query from a list of relationship ids. GetExtendedProperty reuses the field
 * lookup, then parses that field's stored JSON. Key joins can be fetched per report or for a given
 * set of relationships.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        // query source field

        public QuerySourceField GetQuerySourceFieldById(Guid querySourceFieldId)
        {
            return Query<QuerySourceField>(Queries.GetQuerySourceFieldById,
                new { Id = querySourceFieldId }).FirstOrDefault();
        }

        public FilteredValueExtendedProperty GetExtendedProperty(Guid reportFilterFieldId)
        {
            // The given id is looked up as a query source field id.
            var querySourceField = GetQuerySourceFieldById(reportFilterFieldId);
            // A missing field or blank FilteredValue yields null, so FromJson is never handed
            // empty text.
            if (querySourceField == null || string.IsNullOrWhiteSpace(querySourceField.FilteredValue))
            {
                return null;
            }

            
            return FilteredValueExtendedProperty.FromJson(querySourceField.FilteredValue);
        }
        public List<Relationship> GetReportRelationships(Guid reportId)
        {
            return Query<Relationship>(Queries.GetReportRelationshipById,
                new { Id = reportId });
        }

        public List<ReportDataSource> GetReportDataSources(Guid reportId)
        {
            return Query<ReportDataSource>(Queries.GetReportDataSourceById,
                new { Id = reportId });
        }
        public List<RelationshipKeyJoin> GetRelationshipKeyJoin(Guid reportId)
        {
            return Query<RelationshipKeyJoin>(Queries.GetRelationshipKeyJoinByReportID,
                new { Id = reportId });
        }
        public List<RelationshipKeyJoin> GetRelationshipKeyJoin(List<Relationship> relationships)
        {
            // relationships must not be null; an empty list returns an empty result without
            // querying.
            if (!relationships.Any())
            {
                return new List<RelationshipKeyJoin>();
            }

            // The query text is built from the relationship ids, so no parameter object is passed.
            return Query<RelationshipKeyJoin>(Queries.GetRelationshipKeyJoinByIds(relationships.Select(x => x.Id).ToList()));
        }
    }
}

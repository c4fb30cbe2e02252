/*
 * Part of the relational system repository that reads schema relationships and manages calculated
 * fields. GetSchemaRelationships turns a tenant's relationship rows into RelationshipSchema
 * objects, orienting each by its stored direction. GetReportsByFieldId finds the reports that
 * reference a field, and DeleteAndRemoveCalculatedFieldFromReport rewrites the given reports
 * before hard-deleting the field in one transaction.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public List<RelationshipSchema> GetSchemaRelationships(Guid? tenantId)
        {
            var result = new List<RelationshipSchema>();
            var relationships = Query<dynamic>(Queries.GetSchemaRelationship
                , new { id = tenantId }).ToList();
            foreach (var r in relationships)
            {
                // A null direction becomes empty so the Equals calls below cannot throw; such rows
                // keep their stored orientation and get TwoWays false.
                var relationDirection = r.RelationDirection == null ? string.Empty : r.RelationDirection;
                bool revert = relationDirection.Equals(Constants.ForeignToPrimary);
                var joinQuerySourceId = r.JoinQuerySourceId;
                var foreignQuerySourceId = r.ForeignQuerySourceId;

                // For a foreign-to-primary row only the two query source ids are swapped, so the
                // join side names the foreign source.
                if (revert)
                {
                    joinQuerySourceId = r.ForeignQuerySourceId;
                    foreignQuerySourceId = r.JoinQuerySourceId;
                }

                // The flag is reused here and now marks whether the relationship applies in both
                // directions.
                revert = relationDirection.Equals(Constants.BothDirection);

                var re = new RelationshipSchema
                {
                    JoinQuerySourceId = Guid.Parse(joinQuerySourceId.ToString()),
                    JoinFieldId = (Guid)r.JoinFieldId,

                    ForeignQuerySourceId = Guid.Parse(foreignQuerySourceId.ToString()),
                    ForeignFieldId = (Guid)r.ForeignFieldId,
                    ForeignStoredProcedureParameterId = r.ForeignStoredProcedureParameterId == null ? null : (Guid)r.ForeignStoredProcedureParameterId,

                    TwoWays = revert
                };

                result.Add(re);
            }
            return result;
        }

        public List<Guid> GetReportsByFieldId(Guid fieldId)
        {
            // The id is lowercased before it is placed into the query text.
            var query = string.Format(Queries.GetReportsByFieldId, fieldId.ToString().ToLower());
            return Query<Guid>(query);
        }

        public void DeleteAndRemoveCalculatedFieldFromReport(Guid calculatedFieldId, List<ReportDefinition> reports)
        {
            // The report updates and the hard delete run in one ambient transaction. If any step
            // throws before Complete, enlisted work is rolled back.
            using (var scope = new TransactionScope())
            {
                foreach (var report in reports)
                {
                    UpdateReport(report, ReportSection.Column);
                }
                this.Delete<QuerySourceField>(calculatedFieldId, hardDelete: true);
                scope.Complete();
            }
        }
    }
}

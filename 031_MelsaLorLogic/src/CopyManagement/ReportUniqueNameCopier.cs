/*
 * Builds a copy of a report definition for a target tenant. The constructor stores the source
 * report, tenant id, workspace mappings, destination connections, repository and extensibility
 * factory. Copy clones the source, resets identity, version and usage data, and makes the current
 * user the owner. It links each non-deleted report part to its source, resets or drops categories,
 * and clears filter values. Last, it calls the overridable EvaluateReportParams to rebuild
 * parameters from the mappings. Copy can also write serialized parameters back onto the source
 * when the source's Params string is empty.
 */
using App.Reporting;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using MelsaLor.Core.Utility;

namespace MelsaLor.Logic.CopyManagement
{
    public class ReportUniqueNameCopier
    {
        public readonly ReportDefinition sourceReportDefinition;
        public readonly List<WorkspaceMappingDetail> mappings;
        public readonly List<Connection> destinationConnections;
        public readonly Guid tenantId;
        public readonly ISystemRepository repository;
        public readonly IExtensibilityFactory extensibility;

        public ReportUniqueNameCopier(ReportDefinition sourceReportDefinition, Guid tenantId, List<WorkspaceMappingDetail> mappings, List<Connection> destinationConnections, ISystemRepository repository, IExtensibilityFactory extensibility)
        {
            this.sourceReportDefinition = sourceReportDefinition;
            this.tenantId = tenantId;
            this.mappings = mappings;
            this.destinationConnections = destinationConnections;
            this.repository = repository;
            this.extensibility = extensibility;
        }

        /// <summary>
        /// Part ids come from the id map when it holds the part's source id, else from the source
        /// part when keepReportPartID is set. The map wins because it is applied second: with
        /// keepReportPartID true and an entry A to B, a part copied from A ends with Id B.
        /// </summary>
        public virtual ReportDefinition Copy(List<Connection> selectedSourceConnections = null, Guid? newReportID = null, bool keepReportPartID = false, Dictionary<Guid, Guid> oldReportpartIds = null)
        {
            // The later id, owner, date and state changes are made on this clone, not on the
            // source definition.
            var copiedReportDefinition = ObjectCloner.Clone(sourceReportDefinition);
            var userContext = UserContext.Current;

            // The id is reset before newReportID is applied, so a supplied id replaces the reset
            // one.
            copiedReportDefinition.ResetId();
            if (newReportID.HasValue)
            {
                copiedReportDefinition.Id = newReportID.Value;
            }

            // An empty tenantId is stored as a null tenant.
            copiedReportDefinition.TenantId = (tenantId != Guid.Empty) ? tenantId : null;
            copiedReportDefinition.Version = 1;

            // Note: Must be new owner is current user copying
            copiedReportDefinition.Owner = userContext?.CurrentUser?.UserName;
            // Without a current user context, both owner fields become null.
            copiedReportDefinition.OwnerId = userContext?.CurrentUser?.Id;

            copiedReportDefinition.Created = DateTime.UtcNow;
            copiedReportDefinition.Modified = DateTime.UtcNow;
            copiedReportDefinition.LastViewed = DateTime.UtcNow;

            copiedReportDefinition.NumberOfView = 0;
            copiedReportDefinition.RenderingTime = 0;

            // SourceId keeps the link from the copy back to the report it was made from.
            copiedReportDefinition.SourceId = sourceReportDefinition.Id;

            var sourceReportPartCollection = sourceReportDefinition.ReportPart.Where(g => g.State != Framework.Constants.EntityState.Deleted).ToList();
            // Both lists skip deleted parts in the same way, so the loop below pairs source and
            // copied parts by position.
            var copiedReportPartCollection = copiedReportDefinition.ReportPart.Where(g => g.State != Framework.Constants.EntityState.Deleted).ToList();

            for (var i = 0; i < sourceReportPartCollection.Count; ++i)
            {
                copiedReportPartCollection[i].SourceId = sourceReportPartCollection[i].Id;

                if (keepReportPartID)
                {
                    copiedReportPartCollection[i].Id = sourceReportPartCollection[i].Id;
                }

                // SourceId was set just above, so reading .Value here does not hit a null.
                if (oldReportpartIds != null && oldReportpartIds.ContainsKey(copiedReportPartCollection[i].SourceId.Value))
                {
                    copiedReportPartCollection[i].Id = oldReportpartIds[copiedReportPartCollection[i].SourceId.Value];
                }
            }

            if (copiedReportDefinition.Category != null)
            {
                // A category with an empty Id is dropped. Any other category is moved to the
                // target tenant, and its id and state are reset.
                if (copiedReportDefinition.Category.Id.Equals(Guid.Empty))
                {
                    copiedReportDefinition.Category = null;
                }
                else
                {
                    copiedReportDefinition.Category.TenantId = tenantId;
                    copiedReportDefinition.Category.ResetId();
                    copiedReportDefinition.Category.ResetState();
                }
            }

            if (copiedReportDefinition.SubCategory != null)
            {
                // Subcategories follow the same rule as the category above.
                if (copiedReportDefinition.SubCategory.Id.Equals(Guid.Empty))
                {
                    copiedReportDefinition.SubCategory = null;
                }
                else
                {
                    copiedReportDefinition.SubCategory.TenantId = tenantId;
                    copiedReportDefinition.SubCategory.ResetId();
                    copiedReportDefinition.SubCategory.ResetState();
                }
            }

            if (copiedReportDefinition.ReportFilter != null)
            {
                if (copiedReportDefinition.ReportFilter.FilterFields != null)
                {
                    // Only the filter values are blanked. The filter fields themselves are kept,
                    // so the copy starts with no saved filter input.
                    copiedReportDefinition.ReportFilter.FilterFields.ForEach(g => g.Value = string.Empty);
                }
            }

            if (string.IsNullOrEmpty(sourceReportDefinition.Params))
            {
                if (sourceReportDefinition.ReportParams != null)
                {
                    // This writes to the source definition, not the copy, filling its Params from
                    // ReportParams.
                    sourceReportDefinition.Params = JsonConvert.SerializeObject(sourceReportDefinition.ReportParams);
                }
            }

            if (string.IsNullOrEmpty(sourceReportDefinition.Relationships))
            {
                if (sourceReportDefinition.ReportRelationship != null)
                {
                    // The check reads the source's relationships, but the string written is
                    // serialized from the copy's ReportRelationship.
                    copiedReportDefinition.Relationships = JsonConvert.SerializeObject(copiedReportDefinition.ReportRelationship);
                }
            }

            copiedReportDefinition.UsingFieldNames = sourceReportDefinition.UsingFieldNames;
            // Parameters are evaluated last, after ids, tenant and parts are already set on the
            // copy.
            EvaluateReportParams(selectedSourceConnections, copiedReportDefinition);

            return copiedReportDefinition;
        }

        protected virtual void EvaluateReportParams(List<Connection> selectedSourceConnections, ReportDefinition copiedReportDefinition)
        {
            // The copy's ReportParams are replaced by values built from the source definition, the
            // chosen source connections, the destination connections, the mappings and the tenant.
            copiedReportDefinition.ReportParams = ReportUtility.GetTenantReportParamByWorkspaceMapping(sourceReportDefinition, extensibility, selectedSourceConnections, destinationConnections, mappings, tenantId);
        }
    }
}

/*
 * Checks that a workspace tenant can receive a copy by comparing the connection hierarchy of a
 * source against the tenant's destination connections, and records the outcome as CopyPass or
 * CopyFail on the tenant. ValidateWorkspaceTenant marks which query sources the checked reports
 * and templates use. It then checks the source and destination hash codes to detect concurrent
 * edits, walks both connection sets with HierarchyVisitor instances and compares them. Only source
 * differences that survive the comparison count as a pass. Physical-change flags on the source are
 * reset afterwards, whatever the result.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility.Comparer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Transactions;
using Formatting = Newtonsoft.Json.Formatting;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        public bool ValidateWorkspaceTenant(WorkspaceTenantDetail workspaceTenant, List<WorkspaceMappingDetail> mappings, Guid? sourceId = null, string sourceHashCode = "", List<Connection> selectedSources = null, List<Category> selectedReports = null, List<Category> selectedTemplates = null, List<Category> selectedDashboards = null, string querySourceFieldComputeFieldsKey = null, Dictionary<string, HierarchyCompareResult> usingFields = null, bool loadWorkspaceTenantConnections = true)
        {
            // The permission check runs before anything else, so callers without system-admin
            // permission get no mapping validation or data loading.
            AuthorizationService.RequireSystemAdminPermission();
            // Invalid mappings do not return false; ThrowMappingErrors is expected to raise the
            // errors instead.
            if (!ValidateMapping(mappings))
            {
                ThrowMappingErrors(mappings);
            }


            // Null selection lists become empty lists so the LINQ calls below can enumerate them.
            // The dashboard list is defaulted but not used elsewhere in this method.
            if (selectedSources == null)
            {
                selectedSources = new List<Connection>();
            }
            if (selectedReports == null)
            {
                selectedReports = new List<Category>();
            }
            if (selectedTemplates == null)
            {
                selectedTemplates = new List<Category>();
            }
            if (selectedDashboards == null)
            {
                selectedDashboards = new List<Category>();
            }
            // Sets each query source's Selected flag before CleanConnections runs, so the cleaning
            // can see which query sources checked reports and templates use.
            CollectSelectedDataSourceIds(selectedSources, selectedReports, selectedTemplates);
            CleanConnections(selectedSources);
            // Without a sourceId, the method keeps whatever SourceConnections the tenant already
            // carries and checks no source hash.
            if (sourceId != null)
            {
                // With nothing selected there is nothing to copy. Status becomes CopyFail, yet the
                // method returns true here rather than the status-based value at the end.
                if (!selectedSources.Any())
                {
                    workspaceTenant.Status = CopyManagementConstants.CopyFail;
                    return true;
                }
                // The result is cast to a three-item tuple: a hash code, then the source
                // connections. The third item is not read here.
                var latestSourceConnection = (Tuple<string, List<Connection>, List<Connection>>)GetLatestSourceConnection(sourceId, selectedSources);
                string sourceHashCodeRaw = latestSourceConnection.Item1;
                List<Connection> sourceConnections = latestSourceConnection.Item2;
                // Throws a model error tagged as a Source concurrency conflict when the freshly
                // computed source hash differs from the hash the caller supplied.
                ValidateConnectionsByHashCode(sourceHashCodeRaw, sourceHashCode, true);
                workspaceTenant.SourceConnections = sourceConnections;
            }

            string destinationHashCode = string.Empty;
            // The tenant id is converted to a string. A null TenantId becomes the default Guid
            // text.
            var destinations = connectionLogic.GetConnectionDetails(workspaceTenant.TenantId.GetValueOrDefault().ToString(),
                out destinationHashCode,
                true, true, true, true, true, true, true, null, null);

            // A stored destination hash means the caller saw an earlier state, so it is checked.
            // Otherwise the current hash is stored for later calls to check against.
            if (!string.IsNullOrEmpty(workspaceTenant.DestinationHashCode))
            {
                ValidateConnectionsByHashCode(destinationHashCode, workspaceTenant.DestinationHashCode, false, workspaceTenant.TenantId.ToString());
            }
            else
            {
                workspaceTenant.DestinationHashCode = destinationHashCode;
            }

            workspaceTenant.DestinationConnections = GetDestinationConnections(workspaceTenant.TenantId, destinations, mappings);

            var sourceHierrechyVisitor = new HierarchyVisitor();
            var destinationHierrechyVisitor = new HierarchyVisitor();
            var ruleOneValidated = false;
            CompareListResult<string> result = null;
            // Both visitors get the same parameters: case-sensitive comparison and a
            // computed-fields cache key, which falls back to DefaultCachedKeyComputedFields when
            // none is given.
            var afterComputeParams = new Dictionary<string, object>()
            {
                { ParamKeys.CompareCase, CompareCase.Sensitive },
                { ParamKeys.QuerySourceFieldComputeFieldsCacheKey, querySourceFieldComputeFieldsKey ?? DefaultCachedKeyComputedFields },
            };
            workspaceTenant.SourceConnections.ForEach(
                connection =>
                {
                    connection.Accept(sourceHierrechyVisitor, afterComputeParams);
                });
            workspaceTenant.DestinationConnections.ForEach(
                connection =>
                {
                    connection.Accept(destinationHierrechyVisitor, afterComputeParams);
                });

            // With mappings, each mapping is compared separately across data sources. Without
            // mappings, the whole source hierarchy is compared with the whole destination
            // hierarchy.
            if (mappings.Any())
            {
                foreach (var mapping in mappings)
                {
                    Dictionary<string, HierarchyCompareResult> hierarchyCompareResultUsingField = null;
                    // Any exception from the cross-data-source comparison ends validation as
                    // CopyFail, and the method returns true, as in the empty-selection case.
                    try
                    {
                        result = PrepareCompareColumnsCrossDataSource(
                            workspaceTenant,
                            mapping,
                            sourceHierrechyVisitor.Data,
                            destinationHierrechyVisitor.Data,
                            out hierarchyCompareResultUsingField,
                            usingFields);
                    }
                    catch
                    {
                        workspaceTenant.Status = CopyManagementConstants.CopyFail;
                        return true;
                    }
                    // These two steps run after every mapping's comparison, so each later mapping
                    // works on connections already cleared and acted on by earlier ones.
                    ClearConnectionSources(workspaceTenant.SourceConnections);
                    ApplyConnectionAction(workspaceTenant.DestinationConnections);

                    // Hierarchy changes are applied only when source differences remain. With
                    // several mappings, ruleOneValidated reflects only the last mapping.
                    ruleOneValidated = HasSourceDifferences(workspaceTenant.SourceConnections);
                    if (ruleOneValidated)
                    {
                        ApplyHierarchyChanges(sourceHierrechyVisitor.Data, hierarchyCompareResultUsingField);
                    }
                }
            }
            else
            {
                result = PrepareCompareColumns(
                sourceHierrechyVisitor.Data,
                destinationHierrechyVisitor.Data);
                ClearConnectionSources(workspaceTenant.SourceConnections);
                ApplyConnectionAction(workspaceTenant.DestinationConnections);

                ruleOneValidated = HasSourceDifferences(workspaceTenant.SourceConnections);
                if (ruleOneValidated)
                {
                    ApplyHierarchyChanges(sourceHierrechyVisitor.Data, destinationHierrechyVisitor.Data);
                }
            }

            // Flags are reset before the final check, regardless of pass or fail.
            ResetPhysicalChangeFlags(workspaceTenant);

            if (!HasSourceDifferences(workspaceTenant.SourceConnections))
            {
                workspaceTenant.Status = CopyManagementConstants.CopyFail;
            }
            else
            {
                workspaceTenant.Status = CopyManagementConstants.CopyPass;
            }


            // Callers that pass false get the status without the possibly large connection lists
            // attached to the tenant.
            if (!loadWorkspaceTenantConnections)
            {
                workspaceTenant.SourceConnections = new List<Connection>();
                workspaceTenant.DestinationConnections = new List<Connection>();
            }



            return workspaceTenant.Status == CopyManagementConstants.CopyPass;
        }

        private void ResetPhysicalChangeFlags(WorkspaceTenantDetail workspaceTenant)
        {
            var sourceConnections = workspaceTenant.SourceConnections;
            // Collects every source category with a non-zero PhysicalChange.
            var querySourceCategories = sourceConnections
                .SelectMany(i => i.QuerySourceCategories)
                .Where(i => i.PhysicalChange != 0)
                .ToList();
            // Collects connections whose categories all have non-zero PhysicalChange. A connection
            // with no categories also qualifies, because All is true on an empty sequence.
            var connections = workspaceTenant.SourceConnections
                .Where(i => i.QuerySourceCategories.All(c => c.PhysicalChange != 0))
                .ToList();

            connectionLogic.ResetPhysicalChange(connections, 0);
            connectionLogic.ResetPhysicalChange(querySourceCategories, 0);
        }

        /// <summary>
        /// Marks each query source in the source connections as selected exactly when some checked
        /// report or template lists it as a ReportDataSource, and unmarks all the others.
        /// </summary>
        private void CollectSelectedDataSourceIds(List<Connection> sources, List<Category> reports, List<Category> templates)
        {
            // Walks category, then subcategory, then checked report, then data source. A missing
            // QuerySourceId becomes the default value instead of being skipped.
            var reportDataSourceIds =
                reports.SelectMany(i => i.SubCategories)
                .SelectMany(i => i.Reports)
                .Where(i => i.Checked)
                .SelectMany(i => i.ReportDataSource)
                .Select(i => i.QuerySourceId.GetValueOrDefault())
                .ToList();

            var templateDataSourceIds =
                templates.SelectMany(i => i.SubCategories)
                .SelectMany(i => i.Reports)
                .Where(i => i.Checked)
                .SelectMany(i => i.ReportDataSource)
                .Select(i => i.QuerySourceId.GetValueOrDefault())
                .ToList();

            // The union already removes duplicates, so two reports sharing one query source add a
            // single id.
            var selectedDataSourceIds = reportDataSourceIds.Union(templateDataSourceIds).Distinct().ToList();

            // ToList materialises the query sources before ForEach assigns Selected to each one.
            sources
                .SelectMany(i => i.QuerySourceCategories)
                .SelectMany(i => i.QuerySources)
                .ToList()
                .ForEach(querySource => querySource.Selected = selectedDataSourceIds.Contains(querySource.Id));
        }

        /// <summary>
        /// Returns true or throws. It never returns false.
        /// </summary>
        public bool ValidateConnectionsByHashCode(List<Connection> connections, string hashCode)
        {
            // A null hash becomes empty, so it can only match an empty computed hash.
            hashCode = hashCode ?? string.Empty;
            // Recomputes the hash from the given connections and compares without regard to case.
            if (!hashCode.Equals(connectionLogic.GetConnectionsHashCode(connections), StringComparison.OrdinalIgnoreCase))
            {
                throw new TelteraException(Messages.ConcurrencyUpdateOccur);
            }

            return true;
        }

        /// <summary>
        /// Like the other overload, it either returns true or throws. The error also records
        /// whether the conflict came from the source or the destination, and for which tenant.
        /// </summary>
        public bool ValidateConnectionsByHashCode(string sourceHashCode, string targetHashCode, bool isSource, string tenantId = "", string errorMessage = "")
        {
            sourceHashCode = sourceHashCode ?? string.Empty;
            targetHashCode = targetHashCode ?? string.Empty;
            // Both values are already made non-null above, so equality here decides the result.
            if (!sourceHashCode.IsNotNullAndEquals(targetHashCode))
            {
                var modelError = new ModelErrors();
                // A blank errorMessage falls back to the standard concurrency message.
                modelError.AddError(string.Empty, string.IsNullOrEmpty(errorMessage) ? Messages.ConcurrencyUpdateOccur : errorMessage, new
                {
                    action = isSource ? ConcurrencyType.Source : ConcurrencyType.Destination,
                    targetId = tenantId
                });
                throw new TelteraModelException(modelError);
            }

            return true;
        }
    }
}

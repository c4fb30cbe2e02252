/*
 * Rewrites references inside a report definition so they point at each item's current Id instead
 * of its OriginalId, and checks that the tenant has the modules and physical data the report
 * needs. Each Remap method searches one source list (dynamic fields, relationships or calculated
 * fields) by OriginalId, rewrites matching references in joins, filters and calculated-field
 * expressions, then passes the same list to every report part's content. Module validation throws
 * at the first missing module. The physical check asks the repository about data sources and
 * fields and adds field-level entries to a ModelErrors list. Access rights are worked out on a
 * trimmed copy of the definition and then applied to the report.
 */
using App.Reporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// The report designer logic.
    /// </summary>
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region ReportDesignerModelUpdate
        /// <summary>
        /// Update dynamic field's Id in relationship, filter field, sorting field, expression field.
        /// </summary>
        /// <param name="reportDefinition">Report definition.</param>
        private void RemapDynamicFieldIds(ReportDefinition reportDefinition)
        {
            // The list of dynamic fields is taken once and used for every lookup below. Each
            // lookup is a linear FirstOrDefault, so if two fields share an OriginalId the first
            // one in the list wins.
            var dynamicDataSourceFields = reportDefinition.DynamicQuerySourceFields.ToList();
            if (reportDefinition.ReportRelationship != null)
            {
                // Only relationships whose JoinType differs from Keyword.Join (compared
                // case-insensitively) are remapped. Relationships of that type keep their field
                // ids.
                var joins = reportDefinition.ReportRelationship.Where(joinRelationship => !joinRelationship.JoinType.Equals(Keyword.Join, StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (var join in joins)
                {
                    if (join.JoinType.Equals(Keyword.Join, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // Example: if JoinFieldId holds A, and a dynamic field has OriginalId A and Id
                    // B, JoinFieldId becomes B. A null id is left as it is.
                    if (join.JoinFieldId.HasValue)
                    {
                        // Dynamic fields are matched by OriginalId, the id they had before the
                        // copy, and the reference is rewritten to the field's real Id. A
                        // reference with no match keeps its value unchanged.
                        var field = dynamicDataSourceFields.FirstOrDefault(x => x.OriginalId == join.JoinFieldId);
                        if (field != null)
                        {
                            join.JoinFieldId = field.Id;
                        }
                    }
                    if (join.ForeignFieldId.HasValue)
                    {
                        var field = dynamicDataSourceFields.FirstOrDefault(x => x.OriginalId == join.ForeignFieldId);
                        if (field != null)
                        {
                            join.ForeignFieldId = field.Id;
                        }
                    }

                    // A null key-join list is replaced by an empty list, so the loop below can
                    // run, and the relationship ends up with a non-null collection.
                    join.RelationshipKeyJoins = join.RelationshipKeyJoins ?? new List<RelationshipKeyJoin>();
                    // The extra key-join pairs of a composite relationship get the same
                    // OriginalId-to-Id rewrite as the main join fields.
                    foreach (var subJoin in join.RelationshipKeyJoins)
                    {
                        if (subJoin.JoinFieldId.HasValue)
                        {
                            var field = dynamicDataSourceFields.FirstOrDefault(x => x.OriginalId == subJoin.JoinFieldId);
                            if (field != null)
                            {
                                subJoin.JoinFieldId = field.Id;
                            }
                        }
                        if (subJoin.ForeignFieldId.HasValue)
                        {
                            var field = dynamicDataSourceFields.FirstOrDefault(x => x.OriginalId == subJoin.ForeignFieldId);
                            if (field != null)
                            {
                                subJoin.ForeignFieldId = field.Id;
                            }
                        }
                    }
                }
            }

            if (reportDefinition.ReportFilter != null)
            {
                // FilterFields must be non-null whenever ReportFilter is set, because ToList on a
                // null sequence throws.
                var dynamicFilterFields = reportDefinition.ReportFilter.FilterFields.ToList();
                foreach (var filterField in dynamicFilterFields)
                {
                    // Filter fields are matched without a HasValue check: the stored
                    // QuerySourceFieldId is compared directly with each dynamic field's
                    // OriginalId.
                    var field = dynamicDataSourceFields.FirstOrDefault(x => x.OriginalId == filterField.QuerySourceFieldId);
                    if (field != null)
                    {
                        filterField.QuerySourceFieldId = field.Id;
                    }
                }
            }

            if (reportDefinition.CalculatedFields != null)
            {
                var calculatedFields = reportDefinition.CalculatedFields.ToList();
                foreach (var editedDynamicField in calculatedFields)
                {
                    // The expression field objects are changed in place, then the same collection
                    // is written to ExtendedProperties on the line after the loop.
                    var expressionFields = editedDynamicField.ExpressionFields;
                    foreach (var dataField in expressionFields)
                    {
                        var field = dynamicDataSourceFields.FirstOrDefault(x => x.OriginalId == dataField.FieldId);
                        if (field != null)
                        {
                            dataField.FieldId = field.Id;
                        }
                    }

                    // The expression list is serialized back into ExtendedProperties after
                    // remapping, so the stored JSON holds the real ids rather than the original
                    // ones.
                    editedDynamicField.ExtendedProperties = JsonConvert.SerializeObject(expressionFields);
                }
            }

            // Update report filed of chart, export parts
            if (reportDefinition.ReportPart != null)
            {
                // Null parts and parts without content are skipped. Each remaining part's content
                // gets the whole dynamic field list and applies its own rewrite.
                foreach (var currentRPD in reportDefinition.ReportPart)
                {
                    if (currentRPD == null)
                    {
                        continue;
                    }

                    if (currentRPD.ReportPartContent != null)
                    {
                        currentRPD.ReportPartContent.UpdateDynamicQuerySourceFieldIds(dynamicDataSourceFields);
                    }
                }
            }
        }

        /// <summary>
        /// Update relationship field's Id in filter field, expression field and report parts.
        /// </summary>
        /// <param name="reportDefinition">Report definition.</param>
        private void RemapRelationshipIds(ReportDefinition reportDefinition)
        {
            // Unlike RemapDynamicFieldIds, this reads ReportRelationship without a null check, so
            // the definition must carry a relationship list when this runs.
            var relationDataSourceFields = reportDefinition.ReportRelationship.ToList();
            if (reportDefinition.ReportFilter != null)
            {
                var reportFilterFields = reportDefinition.ReportFilter.FilterFields.ToList();
                foreach (var filterField in reportFilterFields)
                {
                    // A filter field's RelationshipId is matched against the relationship's OriginalId
                    // and replaced by the relationship's real Id.
                    var field = relationDataSourceFields.FirstOrDefault(x => x.OriginalId == filterField.RelationshipId);
                    if (field != null)
                    {
                        filterField.RelationshipId = field.Id;
                    }
                }
            }

            if (reportDefinition.CalculatedFields != null)
            {
                var calculatedFields = reportDefinition.CalculatedFields.ToList();
                foreach (var editedDynamicField in calculatedFields)
                {
                    var expressionFields = editedDynamicField.ExpressionFields;
                    foreach (var dataField in expressionFields)
                    {
                        // An expression field's RelationshipId is rewritten from the
                        // relationship's OriginalId to its Id. Expressions with no matching
                        // relationship keep their value.
                        var field = relationDataSourceFields.FirstOrDefault(x => x.OriginalId == dataField.RelationshipId);
                        if (field != null)
                        {
                            dataField.RelationshipId = field.Id;
                        }
                    }

                    // The expression list is serialized again, so ExtendedProperties reflects the
                    // relationship ids that were just rewritten.
                    editedDynamicField.ExtendedProperties = JsonConvert.SerializeObject(expressionFields);
                }
            }

            // Update report filed of chart, export parts
            if (reportDefinition.ReportPart != null)
            {
                foreach (var currentRPD in reportDefinition.ReportPart)
                {
                    if (currentRPD == null)
                    {
                        continue;
                    }

                    if (currentRPD.ReportPartContent != null)
                    {
                        // Report part content gets the full relationship list and updates its own
                        // relationship references.
                        currentRPD.ReportPartContent.UpdateRelationshipIds(relationDataSourceFields);
                    }
                }
            }
        }

        /// <summary>
        /// Update calculated field's Id in filter field and report parts.
        /// </summary>
        /// <param name="reportDefinition">Report definition.</param>
        private void RemapCalculatedFieldIds(ReportDefinition reportDefinition)
        {
            // CalculatedFields must be non-null here, because it is turned into a list with no
            // null check.
            var calculatedFields = reportDefinition.CalculatedFields.ToList();

            // Update filter
            if (reportDefinition.ReportFilter != null)
            {
                var reportFilterFields = reportDefinition.ReportFilter.FilterFields.ToList();
                foreach (var filterField in reportFilterFields)
                {
                    // Calculated field filters store the calculated field's original id (OriginalId) in
                    // QuerySourceFieldId, and it is swapped for the real Id here.
                    var calculatedField = calculatedFields.FirstOrDefault(x => x.OriginalId == filterField.QuerySourceFieldId);
                    if (calculatedField != null)
                    {
                        filterField.QuerySourceFieldId = calculatedField.Id;
                    }
                }
            }

            // Update report filed of chart, export parts
            if (reportDefinition.ReportPart != null)
            {
                foreach (var currentRPD in reportDefinition.ReportPart)
                {
                    if (currentRPD == null)
                    {
                        continue;
                    }

                    if (currentRPD.ReportPartContent != null)
                    {
                        // Report part content receives the calculated field list to remap its own
                        // references to calculated fields.
                        currentRPD.ReportPartContent.UpdateCalculatedFieldIds(calculatedFields);
                    }
                }
            }
        }

        /// <summary>
        /// Apply the ownership and access right of the report definition to the report.
        /// </summary>
        /// <param name="rd">Report definition</param>
        private void CopyReportDefinitionFields(ReportDefinition rd)
        {
            // Ownership is worked out from the report's Id, with null passed as the second
            // argument to IsCurrentUserReportOwner.
            var reportId = rd.Id;
            var isOwner = IsCurrentUserReportOwner(reportId, null);
            // This trimmed definition carries only the ownership, category, global flag, accesses
            // and version needed to compute the access right. When Accesses is null, the default
            // shared-report access for the report's IsGlobal setting is used. Otherwise a new list
            // of the existing entries is used.
            var accessDefinition = new ReportDefinition
            {
                Id = rd.Id,
                CreatedById = rd.CreatedById,
                OwnerId = rd.OwnerId,
                CategoryId = rd.CategoryId,
                SubCategoryId = rd.SubCategoryId,
                IsGlobal = rd.IsGlobal,
                Accesses = rd.Accesses == null ? LoadAccessDefaults(AccessRightType.Shared_Report, rd.IsGlobal) : rd.Accesses.ToList(),
                Version = rd.Version
            };
            // The second argument is true only when ResourceBundle.GetDataSourceName(15041)
            // returns something other than zero.
            var accessRight = GetAccessRightForDefinition(accessDefinition, ResourceBundle.GetDataSourceName(15041) != 0);
            // The computed owner flag and access right are handed to the overload, which applies
            // them to the original definition.
            CopyReportDefinitionFields(rd, isOwner, accessRight);
        }

        /// <summary>
        /// Throw exception if have invalid module
        /// </summary>
        /// <param name="rd">Report definition save from publish report</param>
        private void ValidateReportModules(ReportDefinition rd)
        {
            // The base module check comes first, so a tenant without it is rejected before any
            // part-type or template check runs.
            if (!AuthorizationService.HasModule(Keyword.TelteraBadge))
            {
                throw new TelteraException(Messages.TenantAccessToInvalidModule);
            }

            //check granular view panel permission
            CheckReportPartModules(rd);

            // Check permission for export report part
            if (rd.Type == CategoryType.Template)
            {
                // Only template reports need the reporting modules. Other report types skip this
                // check.
                CheckReportTypeModule();
            }
        }

        /// <summary>
        /// Check granular view panel permission for report parts
        /// </summary>
        /// <param name="rd">Report definition</param>
        private void CheckReportPartModules(ReportDefinition rd)
        {
            // With no report parts, or an empty list, no granular panel module is required.
            if (rd.ReportPart != null && rd.ReportPart.Count > 0)
            {
                var partList = rd.ReportPart;
                // A single chart part is enough to require the granular chart panel module.
                if (partList.Any(x => x.ReportPartType == ReportPartType.Chart))
                {
                    if (!AuthorizationService.HasModule(Keyword.GranularAccessChartPanel))
                    {
                        throw new TelteraException(Messages.TenantAccessToInvalidModule);
                    }
                }

                // Data grid parts need the granular data grid panel module.
                if (partList.Any(x => x.ReportPartType == ReportPartType.Grid) && !AuthorizationService.HasModule(Keyword.GranularAccessDataGridPanel))
                {
                    throw new TelteraException(Messages.TenantAccessToInvalidModule);
                }

                if (partList.Any(x => x.ReportPartType == ReportPartType.Grid) && !AuthorizationService.HasModule(Keyword.GranularAccessDataGridPanel))
                {
                    throw new TelteraException(Messages.TenantAccessToInvalidModule);
                }

                // Export parts need the granular export panel module.
                if (partList.Any(x => x.ReportPartType == ReportPartType.Export))
                {
                    if (!AuthorizationService.HasModule(Keyword.GranularAccessExportPanel))
                    {
                        throw new TelteraException(Messages.TenantAccessToInvalidModule);
                    }
                }
            }
        }

        /// <summary>
        /// Check permission for export report part
        /// </summary>
        private void CheckReportTypeModule()
        {
            // Either module is enough. The exception is thrown only when the tenant has neither.
            if (!AuthorizationService.HasModule(Keyword.ReportingFeature) && !AuthorizationService.HasModule(Keyword.OptimizedReporting))
            {
                throw new TelteraException(Messages.TenantAccessToInvalidModule);
            }
        }

        /// <summary>
        /// Throw exception if report part content invalid for module
        /// </summary>
        /// <param name="rd">Report definition</param>
        /// <param name="itemUrl"></param>
        private void ValidatePhysicalDataSources(ReportDefinition rd, string itemUrl = "")
        {

            //valide datasource
            var modelError = new ModelErrors();
            // The general physical-change error is added before any check, so the model error
            // thrown below always carries that message.
            modelError.AddError(itemUrl, Messages.InvalidReportPhysicalChange, ErrorType.GeneralError);

            // Only data sources with a QuerySourceId take part. Duplicate ids are removed before
            // the repository call, and an empty list skips the data source check.
            var reportDataSourceIds = rd.ReportDataSource.Where(ds => ds.QuerySourceId.HasValue).Select(ds => ds.QuerySourceId.Value).Distinct().ToList();
            if (reportDataSourceIds.Any())
            {
                // When the repository reports the sources as unavailable, a second check chooses
                // the message. If CheckReportDatasourcePhysical returns true,
                // ExceptionUtil.ThrowException is called with the unavailable-data-source message.
                // If control returns from that call, or the check is false, the prepared model
                // error is thrown.
                var dataSourcePhysicalExist = Repository.CheckReportDataSourceAvailableInPhysical(reportDataSourceIds);

                if (!dataSourcePhysicalExist)
                {
                    if (Repository.CheckReportDatasourcePhysical(reportDataSourceIds))
                    {
                        ExceptionUtil.ThrowException(this, itemUrl, Messages.ReportDatasourceUnAvailable);
                    }

                    throw new TelteraModelException(modelError);
                }
            }

            //valide fields
            var allReportField = rd.GetAllFields();
            // Fields with an empty Guid are left out, and each remaining FieldId is sent to the
            // repository only once.
            var allFieldIds = allReportField.Where(x => x.FieldId != Guid.Empty).Select(x => x.FieldId).Distinct();
            if (allFieldIds.Any())
            {
                //all existing dynamic
                var fieldIdsInDynamic = rd.DynamicQuerySourceFields.Select(x => x.Id).ToList();
                // The repository returns the ids it cannot find.
                var fieldIdsNotExisting = Repository.CheckReportFieldsAvailableInPhysical(allFieldIds.ToList());
                // A field is treated as deleted only if the repository lists it as missing and it
                // is not the Id of one of the report's dynamic fields. Example: if the repository
                // returns ids X and Y, and Y is a dynamic field's Id, only fields with FieldId X
                // are reported.
                var deletedFields = allReportField.Where(x => fieldIdsNotExisting.Contains(x.FieldId) && !fieldIdsInDynamic.Contains(x.FieldId)).ToList();
                deletedFields.ForEach((f) =>
                {
                    // Each deleted field is added under its FieldUniqueName, or under its
                    // FieldName when the unique name is null, with the field itself attached to
                    // the error.
                    modelError.AddError(f.FieldUniqueName ?? f.FieldName, Messages.InvalidReportPhysicalChangeShortMessage, f);
                });
            }
        }

        #endregion

        /// <summary>
        /// Applies the owner flag and access right worked out for the report to its list flags.
        /// </summary>
        private void CopyReportDefinitionFields(ReportDefinition rd, bool isOwner, Guid accessRight)
        {
            // The owner flag and access right worked out by the single-argument overload are
            // applied through ApplyReportAccessRight.
            ApplyReportAccessRight(rd, isOwner, accessRight);
        }
    }

}

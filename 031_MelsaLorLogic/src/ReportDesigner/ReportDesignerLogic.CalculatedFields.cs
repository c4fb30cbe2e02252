/*
 * Manages the calculated fields of a report in the designer: saving a new or edited field, marking
 * one deleted, checking whether a field or relationship is used by any report, and refreshing
 * report fields after the data source changes. Save and delete both load the report's draft first.
 * When no draft exists they fall back to the stored report and later write it through
 * SaveReportDraft2 rather than SaveReportDraft. RebuildReportFields calls RemoveStaleReportFields,
 * unless told to only update valid fields, and then UpdateCalculatedFieldVisibility. Changes are
 * recorded mostly as EntityState values (New, Edit, Deleted) for the save step to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility;
using FieldFilterType = MelsaLor.Framework.Constants.FilterType;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Core.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Framework.Models.Permissions;
using Newtonsoft.Json;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Returns a category whose single query source lists every non-deleted calculated field of
        /// the report sorted by name, including the one just saved.
        /// </summary>
        public ReportDataSourceCategory SaveCalculatedField(ReportKey reportKey, QuerySourceField calculatedField)
        {
            var category = new ReportDataSourceCategory() { Name = "Calculated Fields" };

            var isChanged = false;

            var reportDefinition = GetReportAsDraft(reportKey.Key.Value);

            // With no draft the stored report is loaded, and isChanged selects SaveReportDraft2 at
            // the end instead of SaveReportDraft.
            if (reportDefinition == null)
            {
                reportDefinition = Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);
                isChanged = true;
            }

            // The query tree is built from this copy, taken before any of the edits below are
            // applied to reportDefinition.
            var reportDefinitionClone = reportDefinition.Clone();

            // The one-entry dictionary is keyed by OriginalName for a field that is already
            // calculated and by Name otherwise, and it is checked for invalid characters before
            // anything else is done.
            var calculateFieldNameDic = new List<QuerySourceField>
                                        {
                                            calculatedField 
                                        }.ToDictionary(item => item.IsCalculated ? item.OriginalName : item.Name, item => item.Name);

            ValidateFieldContainsInvalidCharacter(calculateFieldNameDic);

            // A name may only repeat on the same Id, so re-saving or editing a field passes, but a
            // second field with an existing name is rejected through ThrowModelError.
            if (reportDefinition.CalculatedFields.Any(c => c.Name == calculatedField.Name && c.Id != calculatedField.Id))
                ThrowModelError(string.Empty, string.Format(Messages.ExistingCalculatedField, calculatedField.Name));

            // A new builder is created only when the QueryTreeBuilder property is null.
            var queryTreeBuilder = QueryTreeBuilder ?? new QueryTreeBuilder();

            var reportQueryTreeModel = queryTreeBuilder.GetReportRelatedData(
                reportDefinitionClone,
                0,
                false);

            // These are the report fields that the new expression refers to; they end up
            // serialized into ExtendedProperties.
            List<ReportField> usedReportField = ExtractReportFields(reportDefinition, reportQueryTreeModel, calculatedField.Expression);

            // Only aliased relationships are applied. A used field whose source is the join side
            // of one gets that relationship's Id, and when several aliased relationships join the
            // same source, the last one in the list wins.
            var usedRelationships = reportDefinition.ReportRelationship.Where(item => !string.IsNullOrEmpty(item.Alias));

            if (usedRelationships.Any())
            {
                foreach (var relationship in usedRelationships)
                {
                    usedReportField
                        .Where(c => c.QuerySourceId == relationship.JoinQuerySourceId)
                        .ToList()
                        .ForEach(c => c.RelationshipId = relationship.Id);
                }
            }

            var existingCalculated = reportDefinition.CalculatedFields.FirstOrDefault(c => c.Id == calculatedField.Id);

            // A field with no match by Id stays New; a match keeps New only if the stored copy was
            // still New, else it becomes Edit.
            calculatedField.State = EntityState.New;
            if (existingCalculated != null)
            {
                calculatedField.State = existingCalculated.State == EntityState.New ? EntityState.New : EntityState.Edit;
                // The old entry is removed and the incoming object is added back below, so the
                // list holds exactly one field per Id. Bracketed references are then rewritten by
                // plain text replacement: renaming "Total" to "Net" turns "[Total]*2" into
                // "[Net]*2" in every remaining calculated field.
                reportDefinition.CalculatedFields.Remove(existingCalculated);
                var nameBefore = string.Format("[{0}]", existingCalculated.Name);
                var nameAfter = string.Format("[{0}]", calculatedField.Name);
                reportDefinition.CalculatedFields.ForEach(calc => calc.Expression = calc.Expression.Replace(nameBefore, nameAfter));
            }

            // OriginalName is reset to the current name, so a later save keys the validation
            // dictionary by this name.
            calculatedField.OriginalName = calculatedField.Name;

            calculatedField.IsCalculated = true;
            calculatedField.AllowDistinct = GetAllowDistinctForTelteraType(calculatedField.TelteraDataType);
            // Saved calculated fields start hidden and not filterable;
            // UpdateCalculatedFieldVisibility later sets Visible from the fields they use.
            calculatedField.Visible = false;
            calculatedField.Filterable = false;
            calculatedField.Deleted = false;
            calculatedField.ExtendedProperties = JsonConvert.SerializeObject(usedReportField);

            // The tree's entry for this Id gets the new expression, so the default-total check
            // below reads the edited expression and not the loaded one.
            if (reportQueryTreeModel.AllQuerySourceFields.ContainsKey(calculatedField.Id))
            {
                reportQueryTreeModel.AllQuerySourceFields[calculatedField.Id].Expression = calculatedField.Expression;
            }

            reportDefinition.CalculatedFields.Add(calculatedField);

            reportDefinition.DynamicQuerySourceFields.ForEach(item => item.ResetState());

            // Every non-deleted calculated field is rechecked, not only the saved one, because a
            // rename above may have changed other expressions.
            foreach (var exp in reportDefinition.CalculatedFields.Where(c => c.State != EntityState.Deleted))
            {
                exp.SupportDefaultTotal = ReportUtility.HasSupportDefaultTotal(reportQueryTreeModel, exp.Expression);
            }

            if (isChanged)
            {
                SaveReportDraft2(reportKey, reportDefinition, ReportSection.CreateCalculatedField, false, false);
            }
            else
            {
                SaveReportDraft(reportKey, reportDefinition, ReportSection.CreateCalculatedField, false);
            }

            // The reset happens after the draft is saved. The same object is in the returned list,
            // so callers see it with its state reset.
            calculatedField.ResetState();

            category.QuerySource = new List<ReportQuerySource>
            {
                new ReportQuerySource
                {
                    Name = "Calculated Fields",
                    Fields = reportDefinition.CalculatedFields.Where(c => c.State != EntityState.Deleted).OrderBy(c => c.Name).ToList()
                }
            };

            return category;
        }

        /// <summary>
        /// A null id yields false without touching the repository; otherwise any report found by
        /// the field id counts as use.
        /// </summary>
        public bool IsFieldUsingInReport(Guid? fieldId)
        {
            if (!fieldId.HasValue)
                return false;

            var reports = Repository.GetReportsByFieldId(fieldId.Value);

            return reports.Any();
        }

        /// <summary>
        /// A null id yields false. Otherwise a relationship counts as used when the fixed SQL
        /// condition returns at least one row for it.
        /// </summary>
        public bool IsRelationshipUsingInReport(Guid? relationshipId)
        {
            if (!relationshipId.HasValue)
                return false;

            var sqlWhere = Constants.SqlQuery.UseRelationshipInReport;
            var result = Repository.SelectByField<Relationship>(sqlWhere, relationshipId.Value);
            return result.Count > 0;
        }

        /// <summary>
        /// Two report handlers run against the report. The required permission is met by either
        /// creating new reports or overwriting existing ones, and CanSaveAsReport is passed as an
        /// optional permission.
        /// </summary>
        protected void AuthorizeForDeleteReportCalculatedField(ReportDefinition report)
        {
            var validators = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>();

            validators.Add(new MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler.ReportAccessAuthorizeHandler());
            validators.Add(new MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler.ReportPermissionAccessAuthorizeHandler());

            var handlerContext = new ReportHandlerContextBase(extensibility)
            {
                ReportDefinition = report,
                RequiredUserRolePermissions = new List<System.Linq.Expressions.Expression<Func<Permission, bool>>>()
                    {
                        permission =>
                            permission.Reports.CanCreateNewReport.Value ||
                            permission.Reports.Actions.OverwriteExistingReport
                    },
                OptionalPermission = new List<Func<ReportDefinition, bool>>()
                    {
                        CanSaveAsReport
                    }
            };

            AuthorizationService.Authorizes(validators, handlerContext);
        }

        /// <summary>
        /// Authorization runs before the field lookup. An unknown id returns false and nothing is
        /// saved; a match is only marked Deleted, and the draft is saved through the same two paths
        /// as SaveCalculatedField.
        /// </summary>
        public bool DeleteReportCalculatedField(ReportKey reportKey, Guid calculatedFieldId)
        {
            var isChanged = false;

            var reportDefinition = GetReportAsDraft(reportKey.Key.Value);

            if (reportDefinition == null)
            {
                reportDefinition = Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);
                isChanged = true;
            }

            AuthorizeForDeleteReportCalculatedField(reportDefinition);

            var calculateField = reportDefinition.CalculatedFields.FirstOrDefault(c => c.Id == calculatedFieldId);

            if (calculateField == null)
            {
                return false;
            }

            calculateField.State = EntityState.Deleted;

            if (isChanged)
            {
                SaveReportDraft2(reportKey, reportDefinition, ReportSection.DeleteCalculatedField, false, false);
            }
            else
            {
                SaveReportDraft(reportKey, reportDefinition, ReportSection.DeleteCalculatedField, false);
            }

            return true;
        }

        /// <summary>
        /// Reads the field straight from the repository by Id, so edits that exist only in a draft
        /// are not seen.
        /// </summary>
        public QuerySourceField GetCalculatedField(Guid calculatedFieldId)
        {
            return Repository.Select<QuerySourceField>(calculatedFieldId);
        }

        /// <summary>
        /// Marks calculated fields whose expression fields no longer match as Deleted, deletes
        /// filters picked out by CreateReportFieldFilter and removes invalid fields from each
        /// report part.
        /// </summary>
        private void RemoveStaleReportFields(ReportDefinition reportDefinition, List<ReportField> allReportFields)
        {
            // Works on a copy so the caller's list does not gain the calculated entries added
            // below.
            var reportFields = new List<ReportField>();
            reportFields.AddRange(allReportFields);

            var calculatedReportFields = new List<ReportField>();

            var calculatedFields =
                reportDefinition.CalculatedFields.Where(item => item.State != EntityState.Deleted).ToList();

            foreach (var calculatedField in calculatedFields)
            {
                // A field that fails the check is skipped, so it is not added as a valid field for
                // the filter and part checks that follow.
                if (!IsExpressionFieldUnchanged(reportFields, calculatedFields, calculatedField))
                {
                    calculatedField.State = EntityState.Deleted;
                    continue;
                }

                calculatedReportFields.Add(new ReportField
                {
                    FieldId = calculatedField.Id,
                    FieldName = calculatedField.Name,
                    DataFieldType = calculatedField.TelteraDataType,
                    Visible = calculatedField.Visible,
                    ReportId = calculatedField.ReportId
                });
            }

            reportFields.AddRange(calculatedReportFields);

            if (reportDefinition.ReportFilter != null)
            {
                // CreateReportFieldFilter builds the predicate from the valid fields, which now
                // include the surviving calculated ones.
                var fieldFilters = reportDefinition.ReportFilter.FilterFields.Where(CreateReportFieldFilter(reportFields));
                if (fieldFilters.Any())
                {
                    // The filters are copied into a list before deleting, so marking them cannot disturb
                    // the lazy query while it runs.
                    fieldFilters.ToList().ForEach(fieldFilter => { fieldFilter.Deleted = true; fieldFilter.State = EntityState.Deleted; });
                }
            }

            if (reportDefinition.ReportPart != null)
            {
                foreach (var reportPart in reportDefinition.ReportPart)
                {
                    var reportPartContent = reportPart.ReportPartContent;
                    reportPartContent.RemoveInvalidFields(reportFields);
                    reportPart.ReportPartContent = reportPartContent;
                    // Parts that are New or Deleted keep their state; every other part is marked
                    // Edit, whether or not its content changed.
                    if (reportPart.State != EntityState.New && reportPart.State != EntityState.Deleted)
                    {
                        reportPart.State = EntityState.Edit;
                    }
                }
            }
        }

        /// <summary>
        /// With onlyUpdateValidFields true, nothing is deleted and only visibility, filter and
        /// record-list state are refreshed.
        /// </summary>
        private void RebuildReportFields(ReportDefinition reportDefinition, bool onlyUpdateValidFields)
        {
            var reportFields = GetReportFields(reportDefinition);

            if (!onlyUpdateValidFields)
            {
                RemoveStaleReportFields(reportDefinition, reportFields);
            }

            UpdateCalculatedFieldVisibility(reportDefinition, reportFields);
        }

        /// <summary>
        /// A filter stays filterable only while its field is among the report's filterable
        /// fields; a stored filter is marked edited.
        /// </summary>
        private static void UpdateStateFromDataSourceFilterFieldsRefresh(ReportFilterField filter, List<ReportField> filterableFields)
        {
            filter.SourceFieldFilterable = filterableFields.Exists(f => f.FieldId == filter.QuerySourceFieldId);
            if (filter.State != EntityState.New) filter.State = EntityState.Edit;
        }

        /// <summary>
        /// A calculated field becomes visible when any field in its expression matches a visible
        /// report field. For example, a field over A and B with only B visible is shown, while one
        /// with neither visible is hidden. Calculated fields that are not New become Edit either
        /// way.
        /// </summary>
        private void UpdateCalculatedFieldVisibility(ReportDefinition reportDefinition, List<ReportField> allReportFields)
        {
            var reportFields = allReportFields.Where(item => item.Visible).ToList();
            // Filterable fields come only from the passed list, so the calculated entries built
            // below are not part of this check.
            var filterableFields = allReportFields.Where(item => item.Filterable).ToList();

            var calculatedReportFields = new List<ReportField>();
            foreach (var calculatedField in reportDefinition.CalculatedFields.Where(item => item.IsCalculated))
            {
                if (calculatedField.ExpressionFields.Any(c => reportFields.Exists(f => f.FieldId == c.FieldId)))
                {
                    calculatedField.Visible = true;
                    calculatedReportFields.Add(new ReportField
                    {
                        FieldId = calculatedField.Id,
                        FieldName = calculatedField.Name,
                        DataFieldType = calculatedField.TelteraDataType,
                        Visible = calculatedField.Visible,
                        FieldFunctionExpression = calculatedField.Expression,
                        Function = calculatedField.FunctionName
                    });
                }
                else
                {
                    calculatedField.Visible = false;
                }

                calculatedField.State = calculatedField.State == EntityState.New ? EntityState.New : EntityState.Edit;
            }

            reportFields.AddRange(calculatedReportFields);

            if (reportDefinition.ReportFilter != null)
            {
                // Only non-calculated filters are refreshed against the filterable list.
                var fieldFilters = reportDefinition.ReportFilter.FilterFields.Where(c => !c.IsCalculated);
                fieldFilters.ToList().ForEach(c => UpdateStateFromDataSourceFilterFieldsRefresh(c, filterableFields));
            }

            if (reportDefinition.ReportPart != null)
            {
                // Only record-list parts with content are updated, and they are given the full
                // field list rather than the visible subset.
                var reportParts = reportDefinition.ReportPart.Where(c => c.ReportType == Constants.ReportType.RecordList);
                foreach (var reportPart in reportParts)
                {
                    var reportPartContent = reportPart.ReportPartContent;
                    if (reportPartContent != null)
                    {
                        reportPartContent.UpdateFields(allReportFields);
                        reportPart.ReportPartContent = reportPartContent;
                        // A part in state None becomes Edit; New, Edit and Deleted keep their
                        // state.
                        reportPart.State = reportPart.State == EntityState.None ? EntityState.Edit : reportPart.State;
                    }
                }
            }
        }
    }
}

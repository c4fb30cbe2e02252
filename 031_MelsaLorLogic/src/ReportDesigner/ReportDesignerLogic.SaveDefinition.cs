/*
 * Saves report designer edits by merging the report the user is editing into a holding report,
 * then writing the result as a draft, a new report or an update. Relationship alias changes are
 * detected before CopyReportProperties runs, because the copy replaces the holding report's
 * relationships. The aliases are then reapplied after the merge. ReportSection limits which parts
 * are merged, marked and kept, so saving one section leaves the others as they were.
 * EnsureReportEntityIds gives a copied report fresh child ids and points every child at it, and
 * CancelReport discards the user's temporary draft.
 */
namespace MelsaLor.Logic.ReportDesigner
{
    using Framework.Constants;
    using Framework.Models.DBStructure;
    using Framework.Models.ReportDesigner;
    using Framework.Utility;
    using SystemRepository;

    using System.Linq;
    using System.Collections.Generic;
    using System;
    using App.Reporting;
    using MelsaLor.Logic.Contracts;
    using MelsaLor.Core;
    using MelsaLor.SystemRepository;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.ReportDesigner;
    using MelsaLor.Framework.Models.Contexts;
    using MelsaLor.Framework.Models.Common;
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Framework.Utility;

    /// <summary>
    /// Logic class for handle all business logic in report designer
    /// </summary>
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Private methods

        /// <summary>
        /// Here reportOld is the edited report and report is the holding one: alias detection, then
        /// the copy, then the alias update all run before any branch is chosen. If no report with
        /// this id exists, it is inserted under a fresh key. If it exists and isSaveAsNormalMode is
        /// set, it is saved as a copy. Otherwise the existing row is updated through SaveReport3
        /// with ReportSection.All, whatever section was passed in.
        /// </summary>
        private ReportDefinition SaveReportDefinition(ReportKey reportKey, ReportDefinition report, ReportDefinition reportOld, bool keepDataset,
            bool isSaveAsAdvancedMode, bool isSaveAsNormalMode, bool isDirectSave, ReportSection reportSection, ReportDefinition existedReportInfo = null, bool overrideRelationship = false)
        {
            // Detect if leftJoin and rightJoin has changed. If they had changed, We need to update relationship alias too
            var reportRelationshipAliasValues = this.DetectChangeOfRelationshipAlias(reportOld, report);

            // Copy basic data between the two reports
            this.CopyReportProperties(reportOld, report, reportSection, overrideRelationship);

            // Update relationship alias for all relationships
            this.UpdateRelationshipAlias(reportOld, report, reportRelationshipAliasValues);

            if (!this.ReportExists(report.Id))
            {
                // A new report always gets a fresh key here; any key value the caller passed in is
                // replaced.
                reportKey.Key = Guid.NewGuid();
                // Categories are checked on the edited report (reportOld) before the insert, not
                // on the merged one.
                this.ValidateSavableCategories(reportOld);
                // Also insert to report table this new report
                report = InsertReportWithKey(reportKey, report, keepDataset, ResourceBundle.GetDataSourceName(11705) != 0);
            }
            else
            {
                // In save-as mode the merged report becomes a separate report: edit access is
                // checked first, then it gets a new key and new ids.
                if (isSaveAsNormalMode)
                {
                    this.EnsureEditAccess(report, isSaveAsNormalMode);

                    reportKey.Key = Guid.NewGuid();

                    // Replace report id
                    report = this.ResetReportDefinitionId(report, ResourceBundle.GetDataSourceName(11709) != 0);

                    // Unlike the new-report branch, categories are validated on the merged report
                    // after its ids are reset.
                    this.ValidateSavableCategories(report);

                    // reset accesses and schedules
                    report.Accesses = new List<UserPermission>();
                    // The copy starts with no permissions and no schedules, so it gets none of the
                    // source report's users or subscriptions.
                    report.Schedules = new List<Subscription>();

                    // Also insert to report table
                    report = InsertReportWithKey(reportKey, report, keepDataset, ResourceBundle.GetDataSourceName(11713) != 0);

                }
                else
                {
                    // This is normal save flow
                    this.EnsureEditAccess(report, ResourceBundle.GetDataSourceName(11717) != 0);

                    // Update to db
                    report = SaveReport3(report, ReportSection.All, isSaveAsAdvancedMode, keepDataset, isDirectSave, existedReportInfo);
                }
            }

            // This is the object returned by the insert or save call, which may not be the
            // instance passed in.
            return report;
        }

        /// <summary>
        /// Inserts the report and returns the key used for it. A null key is created here, and the
        /// caller gets that new instance back.
        /// </summary>
        private ReportKey AssignReportKey(ReportKey reportKey, ReportDefinition report, bool keepDataset, bool isUpdateCategory)
        {
            if (reportKey == null)
            {
                reportKey = new ReportKey();
            }

            if (isUpdateCategory)
            {
                // When updating a category, the report keeps its own id as the key; otherwise a
                // new Guid is issued.
                reportKey.Key = report.Id;
            }
            else
            {
                reportKey.Key = Guid.NewGuid();
            }

            report.TenantId = reportKey.TenantId;

            // Validation runs before the insert, so a failing check leaves nothing written.
            ValidateSavableCategories(report);

            InsertReportWithKey(reportKey, report, keepDataset, ResourceBundle.GetDataSourceName(11725) != 0);

            // Only the key is returned; the value returned by InsertReportWithKey is discarded.
            return reportKey;
        }

        /// <summary>
        /// Cancel all changes of report designer since last save
        /// </summary>
        /// <param name="reportKey"></param>
        /// <returns></returns>
        public ReportSavingResult CancelReport(ReportKey reportKey)
        {
            // With no key there is nothing to cancel, so an empty result with no ReportKey is
            // returned.
            if (reportKey == null || !reportKey.Key.HasValue)
            {
                return new ReportSavingResult();
            }

            // Temporary data is looked up by key, current tenant and current user; a missing
            // context falls back to Guid.Empty for that part.
            TemporaryData temporaryData = Repository.GetTemporaryData(reportKey.Key.Value, UserContext.Current?.CurrentTenant?.Id ?? Guid.Empty, UserContext.Current?.CurrentUser?.Id ?? Guid.Empty);
            if (temporaryData != null)
            {
                // The draft row is deleted for the same tenant and user it was read with.
                Repository.DeleteTemporaryData(temporaryData.Id, UserContext.Current?.CurrentTenant?.Id ?? Guid.Empty, UserContext.Current?.CurrentUser?.Id ?? Guid.Empty);

                // The returned key points at the stored object the draft belonged to, or is null
                // when ObjectId is the empty Guid. An empty result means the draft had no saved
                // report behind it.
                return new ReportSavingResult
                {
                    ReportKey = new ReportKey
                    {
                        Key = temporaryData.ObjectId != default(Guid) ? temporaryData.ObjectId : null
                    }
                };
            }

            // No draft was found, so the caller's key is returned as it was.
            return new ReportSavingResult { ReportKey = reportKey };
        }

        /// <summary>
        /// Mark the changed entities of the report for the sections being saved
        /// </summary>
        /// <param name="report">The report to update</param>
        /// <param name="reportSection">The section need to save on this operation</param>
        /// <param name="updateState">Passed on to every entity update</param>
        private void UpdateReportEntities(ReportDefinition report, ReportSection reportSection, bool updateState = true)
        {
            // Report datasource
            if (reportSection == ReportSection.All || reportSection == ReportSection.Source)
            {
                // Data source entities, dynamic query fields and, in advanced mode, relationships
                // with their subqueries are marked only for All or Source saves.
                EntityUtil.UpdateEntity(report.ReportDataSource, updateState);
                EntityUtil.UpdateEntity(report.DynamicQuerySourceFields, updateState);

                if (report.AdvancedMode)
                {
                    EntityUtil.UpdateEntity(report.ReportRelationship, re => re.SubQueries, updateState);
                }

                // Remove un-saved report part
                if (reportSection != ReportSection.All)
                {
                    // On a Source-only save the filter and parts are cleared, so the draft save
                    // does not carry them.
                    report.ReportFilter = null;
                    report.ReportPart = null;
                }
            }

            // Report filter
            if (reportSection == ReportSection.All || reportSection == ReportSection.Filter)
            {
                // When the filter's State matches the EntityState value read from ResourceBundle,
                // the filter is dropped. Otherwise it is marked New and its fields are marked.
                if (report.ReportFilter.State == (EntityState)ResourceBundle.GetDataSourceName(11737))
                {
                    report.ReportFilter = null;
                }
                else
                {
                    // This line assumes ReportFilter is not null when the Filter or All section is
                    // saved.
                    report.ReportFilter.State = EntityState.New;
                    EntityUtil.UpdateEntity(report.ReportFilter.FilterFields, updateState);
                }

                // Update report part
                EntityUtil.UpdateEntity(report.ReportPart, updateState);
                // Parts and calculated fields are marked with the filter, so saving the Filter
                // section also saves them.
                EntityUtil.UpdateEntity(report.CalculatedFields, updateState);

                // Remove un-saved report part
                if (reportSection != ReportSection.All)
                {
                    // On a Filter-only save the data source and relationships are cleared, just as
                    // a Source save clears the filter and parts.
                    report.ReportDataSource = null;
                    report.ReportRelationship = null;
                }


            }

            // Schedule
            if (reportSection == ReportSection.All || reportSection == ReportSection.Schedule)
            {
                // Subscriptions are marked together with their nested filter fields.
                EntityUtil.UpdateEntity(report.Schedules, item => item.SubscriptionFilterFields, updateState);
            }

            if (reportSection == ReportSection.All || reportSection == ReportSection.Permission)
            {
                // Permissions are touched only for All or Permission saves.
                EntityUtil.UpdateEntity(report.Accesses, updateState);
            }
        }

        /// <summary>
        /// Save or update report
        /// </summary>
        /// <param name="reportKey">The report key to identity report</param>
        /// <param name="reportNew">The report that want to save</param>
        /// <param name="reportSection">The section want to save</param>
        /// <param name="keepDataset">If need to save dateset also</param>
        /// <param name="isSaveAsAdvancedMode">If this is "switch to advance mode" operation</param>
        /// <param name="overrideRelationship">True to take the calculated fields of the saved report</param>
        /// <returns>The report already saved or updated</returns>
        private ReportSavingResult SaveReport2(ReportKey reportKey, ReportDefinition reportNew, ReportSection reportSection, bool keepDataset,
            bool isSaveAsAdvancedMode = false, bool overrideRelationship = false)
        {
            // By default the incoming report is returned; when an old copy is found, the merged
            // old copy is returned instead.
            var reportToReturn = reportNew;

            // Relationship aliases are set on the incoming report before any comparison with the
            // stored one.
            this.EnsureReportRelationshipAlias(reportNew);

            if (reportKey == null || !reportKey.Key.HasValue)
            {
                if (reportKey == null)
                {
                    reportKey = new ReportKey();
                }

                // A missing key, or a key with no value, means a new report: one fresh Guid
                // becomes both the key and the report id.
                reportKey.Key = Guid.NewGuid();
                reportNew.Id = reportKey.Key.Value;
                reportNew.TenantId = reportKey.TenantId;

                // Also insert to report table this new report
                this.SetAuditUsers(reportNew);
                // New reports are saved as a draft straight away, with audit users already set.
                this.SaveReportDraft(reportKey, reportNew, reportSection, keepDataset, isSaveAsAdvancedMode, ResourceBundle.GetDataSourceName(11753) != 0);
            }
            else
            {
                // A user's draft is preferred over the saved report. Edits are merged into
                // whichever is found, and that copy is saved as the draft.
                var reportOld = this.GetReportAsDraft(reportKey.Key.Value);
                if (reportOld != null)
                {
                    // Detect if leftJoin and rightJoin has changed. If they had changed, We need to update relationship alias too
                    var reportRelationshipAliasValues = this.DetectChangeOfRelationshipAlias(reportNew, reportOld);
                    // reportNew is the edited report and reportOld the holding one, so the merge
                    // goes into reportOld.
                    this.CopyReportProperties(reportNew, reportOld, reportSection, overrideRelationship);

                    // Update relationship alias for all relationships
                    this.UpdateRelationshipAlias(reportNew, reportOld, reportRelationshipAliasValues);

                    // Update to db
                    this.SaveReportDraft2(reportKey, reportOld, reportSection, ResourceBundle.GetDataSourceName(11757) != 0, keepDataset, isSaveAsAdvancedMode);
                }
                else
                {
                    // With no draft, the saved report is loaded and used as the merge target; a
                    // draft is then created from it.
                    reportOld = Repository.GetReport(reportKey.Key.Value, this.GetTenantReportParams, null);

                    // Detect if leftJoin and rightJoin has changed. If they had changed, We need to update relationship alias too
                    var reportRelationshipAliasValues = this.DetectChangeOfRelationshipAlias(reportNew, reportOld);
                    // Merge data
                    this.CopyReportProperties(reportNew, reportOld, reportSection, overrideRelationship);

                    // Update relationship alias for all relationships
                    this.UpdateRelationshipAlias(reportNew, reportOld, reportRelationshipAliasValues);

                    // Update to db
                    this.SaveReportDraft(reportKey, reportOld, reportSection, keepDataset,
                        isSaveAsAdvancedMode, ResourceBundle.GetDataSourceName(11761) != 0);
                }

                // The caller receives the merged holding report, not the object they sent.
                reportToReturn = reportOld;
            }

            // Entity states are set after the draft save on the returned object, and only for the
            // sections given.
            this.UpdateReportEntities(reportToReturn, reportSection, ResourceBundle.GetDataSourceName(11765) != 0);

            // Success is always true here; failures inside this method surface as exceptions.
            return new ReportSavingResult
            {
                ReportKey = reportKey,
                Report = reportToReturn,
                Success = true
            };
        }

        /// <summary>
        /// When user do a "save as", some data have to be generated to isolate 2 report.
        /// </summary>
        /// <param name="editingReport">The changed report</param>
        private void EnsureReportEntityIds(ReportDefinition editingReport)
        {
            // Datasource
            if (editingReport.ReportDataSource != null)
            {
                // Each EnsureId call gives children ids as needed and points them at their owner
                // through the lambda, here the data source's ReportId.
                EntityUtil.EnsureId(editingReport, editingReport.ReportDataSource, (report, dataSource) => dataSource.ReportId = report.Id);
            }

            // Remove system relationship
            if (editingReport.ReportRelationship != null)
            {
                // Only relationships whose SubqueryLevel is not -1 are checked against the
                // database.
                var systemRelationships = editingReport.ReportRelationship.Where(r => r.SubqueryLevel != -1);
                foreach (var origRelationship in systemRelationships)
                {
                    var realOrigRelationship = this.Repository.Select<Relationship>(origRelationship.Id);
                    // A relationship already stored with a report id is cloned. It keeps the old
                    // id as ParentRelationshipId, gets a new id, is marked as not a system
                    // relationship and is marked New. The copy then never writes over the source
                    // report's row.
                    if (realOrigRelationship != null && realOrigRelationship.ReportId.GetValueOrDefault() != Guid.Empty)
                    {
                        // System had created this relationship already
                        origRelationship.ParentRelationshipId = origRelationship.Id;
                        origRelationship.Id = Guid.NewGuid();
                        origRelationship.SystemRelationship = false;
                        origRelationship.State = EntityState.New;
                    }
                }
                EntityUtil.EnsureId(editingReport, editingReport.ReportRelationship, (report, relationship) => relationship.ReportId = report.Id);
                // After ids are ensured, every relationship's ParentRelationshipId is set to its
                // current Id.
                editingReport.ReportRelationship.ForEach(x => x.ParentRelationshipId = x.Id);
            }

            // Report part
            if (editingReport.ReportPart != null)
            {
                EntityUtil.EnsureId(editingReport, editingReport.ReportPart, (report, part) => part.ReportId = report.Id);
            }

            if (editingReport.ReportFilter != null)
            {
                // A filter with no id gets a new one, and the report itself, not the filter, is
                // then marked New.
                if (editingReport.ReportFilter.Id == Guid.Empty)
                {
                    editingReport.ReportFilter.Id = Guid.NewGuid();
                    editingReport.State = EntityState.New;
                }

                // The filter is linked to the report id, and its fields to the filter id, so they
                // follow the report's new id.
                editingReport.ReportFilter.ReportId = editingReport.Id;
                EntityUtil.EnsureId(editingReport.ReportFilter, editingReport.ReportFilter.FilterFields, (filter, field) => field.ReportFilterId = filter.Id);
            }

            if (editingReport.CalculatedFields != null)
            {
                EntityUtil.EnsureId(editingReport, editingReport.CalculatedFields, (report, field) => field.ReportId = report.Id);
            }

            if (editingReport.DynamicQuerySourceFields != null)
            {
                EntityUtil.EnsureId(editingReport, editingReport.DynamicQuerySourceFields, (report, field) => field.ReportId = report.Id);
            }

            if (editingReport.Accesses != null)
            {
                EntityUtil.EnsureId(editingReport, editingReport.Accesses, (report, access) => access.ReportId = report.Id);
            }

            if (editingReport.Schedules != null)
            {
                EntityUtil.EnsureId(editingReport, editingReport.Schedules, (report, schedule) => schedule.ReportId = report.Id);
                // Each schedule's ParameterIdMap is rebuilt after the ids are reassigned.
                editingReport.Schedules.ForEach(re => re.ParameterIdMap = re.GetParameterIdMap());
            }
        }

        /// <summary>
        /// Copy all basic data from two report
        /// </summary>
        /// <param name="editingReport"></param>
        /// <param name="holdingReport"></param>
        /// <param name="reportSection"></param>
        /// <param name="keepDataset"></param>
        private void CopyReportProperties(ReportDefinition editingReport, ReportDefinition holdingReport, ReportSection reportSection,
            bool keepDataset = false)
        {
            // Categories
            holdingReport.Category = editingReport.Category;
            // Copies scalar settings, category, owner and tenant from the edited report to the
            // holding one without exception. Collections are merged only for the sections given,
            // and excluded relationship ids are joined by Union, which keeps the holding report's
            // ids first and drops duplicates. For example, holding {A,B} joined with edited {B,C}
            // gives {A,B,C}.
            holdingReport.CategoryId = editingReport.CategoryId;
            holdingReport.CategoryName = editingReport.CategoryName;
            holdingReport.SubCategory = editingReport.SubCategory;
            holdingReport.SubCategoryId = editingReport.SubCategoryId;
            holdingReport.SubCategoryName = editingReport.SubCategoryName;
            holdingReport.AdvancedMode = editingReport.AdvancedMode;
            holdingReport.AllowNulls = editingReport.AllowNulls;
            holdingReport.IsDistinct = editingReport.IsDistinct;
            holdingReport.PreviewRecord = editingReport.PreviewRecord;

            // Basic info
            holdingReport.Name = editingReport.Name;
            holdingReport.Type = editingReport.Type;
            holdingReport.HeaderContent = editingReport.HeaderContent;
            holdingReport.FooterContent = editingReport.FooterContent;
            holdingReport.TitleDescription = editingReport.TitleDescription;

            // Access
            holdingReport.Owner = editingReport.Owner;
            holdingReport.OwnerId = editingReport.OwnerId;

            // Others
            holdingReport.ExportFormatSetting = editingReport.ExportFormatSetting;
            holdingReport.SnapToGrid = editingReport.SnapToGrid;
            // IsGlobal is set here, before the Permission block at 447 reads it.
            holdingReport.IsGlobal = editingReport.IsGlobal;

            // TenantId
            holdingReport.TenantId = editingReport.TenantId;

            // Calculated field
            if (keepDataset)
            {
                // With the flag set, calculated fields go from edited to holding. Otherwise they
                // go back from holding to edited, so the edited report's own fields are
                // overwritten.
                holdingReport.CalculatedFields = editingReport.CalculatedFields;
            }
            else
            {
                editingReport.CalculatedFields = holdingReport.CalculatedFields;
            }

            // Data source
            if (reportSection == ReportSection.All || reportSection == ReportSection.Source)
            {
                // The data source list is replaced as a whole, while relationships are merged only
                // in advanced mode.
                holdingReport.ReportDataSource = editingReport.ReportDataSource;

                if (editingReport.AdvancedMode)
                {
                    holdingReport.ReportRelationship = EntityUtil.Merge(editingReport.ReportRelationship, holdingReport.ReportRelationship);
                }

                // This field is depend on ReportDataSource and ReportRelationship, so it must be override follow ReportDataSource and ReportRelationship
                var dataSourceIds = holdingReport.ReportDataSource.Select(ds => ds.QuerySourceId).ToList();
                // Relationships whose join or foreign query source is no longer a data source are
                // marked Deleted. For example, with data sources A and B, a relationship between A
                // and C is deleted, while one between A and B is kept.
                foreach (var holdingRel in holdingReport.ReportRelationship)
                {
                    if (!dataSourceIds.Contains(holdingRel.JoinQuerySourceId)
                    || !dataSourceIds.Contains(holdingRel.ForeignQuerySourceId))
                    {
                        holdingRel.State = EntityState.Deleted;
                    }
                }

                // Dynamic query source fields are merged rather than replaced.
                holdingReport.DynamicQuerySourceFields = EntityUtil.Merge(editingReport.DynamicQuerySourceFields, holdingReport.DynamicQuerySourceFields);
            }

            // The filter is also merged on Part saves, so ReportFilter must not be null on either
            // report for these sections.
            if (reportSection == ReportSection.All || reportSection == ReportSection.Filter || reportSection == ReportSection.Part)
            {
                // Report filter
                var merged = EntityUtil.Merge(editingReport.ReportFilter.FilterFields, holdingReport.ReportFilter.FilterFields);
                // The edited filter object is kept, but it is given the merged field list, which
                // combines fields from both reports.
                holdingReport.ReportFilter = editingReport.ReportFilter;
                holdingReport.ReportFilter.FilterFields = merged;
            }

            if (reportSection == ReportSection.All || reportSection == ReportSection.Part)
            {
                // Report part
                holdingReport.ReportPart = EntityUtil.Merge(editingReport.ReportPart, holdingReport.ReportPart);
            }

            // Permission
            if (reportSection == ReportSection.All || reportSection == ReportSection.Permission)
            {
                // Permissions are merged. A global report then has AdminDataSource cleared on
                // every access, so no access stays tied to one admin data source.
                holdingReport.Accesses = EntityUtil.Merge(editingReport.Accesses, holdingReport.Accesses);
                if (holdingReport.IsGlobal)
                {
                    holdingReport.Accesses.ForEach(access => access.AdminDataSource = null);
                }
            }

            // Schedules
            if (reportSection == ReportSection.All || reportSection == ReportSection.Schedule)
            {
                // Schedules are merged only for All or Schedule saves; other sections leave the
                // holding report's schedules as they are.
                holdingReport.Schedules = EntityUtil.Merge(editingReport.Schedules, holdingReport.Schedules);
            }

            // Remove excluded RelationshipIds
            holdingReport.ExcludedRelationshipIds = holdingReport.ExcludedRelationshipIds.Union(editingReport.ExcludedRelationshipIds).ToList();
        }

        #endregion

    }
}

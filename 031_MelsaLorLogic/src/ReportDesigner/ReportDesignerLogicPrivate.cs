/*
 * Private helpers and a few public entry points of the report designer logic. Report listings are
 * filtered by the current user's access, shifted by the configured time offset and tagged with
 * edit, move, delete and copy flags. Subcategories and categories left empty are pruned from the
 * same lists that were passed in. Export margins are built from a cached default set, merged into
 * report definitions and range-checked, with every out-of-range side gathered into one model
 * exception. Other helpers pick which draft or stored copy of a report to render, trim schedules
 * for non-owners, look reports up by category and subcategory name, keep per-tenant report hashes
 * in the cache, and word the message for a report that already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using System.Transactions;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using System.Text;
using MelsaLor.Core;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportCaching;
using MelsaLor.Core.CalculatedFields;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic
    {
        /// <summary>
        /// Sets a listed report's flags from the access right, where a lower priority number gives
        /// more rights: full access (or the report's own owner) edits, moves and deletes, save-as
        /// or better copies.
        /// </summary>
        private static void AssignDefinitionTag(Report report, bool hasSelect, Guid accessRight)
        {
            int priority;
            // When the access right is not a key in the priority table, TryGetValue leaves
            // priority at 0. That keeps such a report out of the Copyable range below, which
            // starts above 0.
            ReportAccessRight.Priority.TryGetValue(accessRight, out priority);
            var fullPriority = ReportAccessRight.Priority[ReportAccessRight.FullAccess];
            // A report reached through hasSelect, meaning the user owns it, always gets the
            // full-access priority, whatever accessRight was passed in.
            report.AccessPriority = hasSelect ? fullPriority : priority;
            report.Editable = report.AccessPriority == fullPriority;
            report.Deletable = report.Editable;
            report.Movable = report.Editable;
            // Copyable covers every priority from 1 up to the SaveAs priority inclusive. Because
            // lower numbers mean more rights, full access and every right between it and SaveAs
            // fall inside this range.
            report.Copyable = report.AccessPriority > 0 && report.AccessPriority <= ReportAccessRight.Priority[ReportAccessRight.SaveAs];
        }

        /// <summary>
        /// Mutates the given categories in place and returns the same list. When
        /// ignorePermissionFilter is true (the default), the reports first pass through the global
        /// and per-report permission filters. Only reports that survive those filters can be owned
        /// (full access); every other report is judged by its access-right rows.
        /// </summary>
        private List<Category> FilterCategoriesByPermission(List<Category> categories, ReportDashboardSearchCriteria criteria, bool ignorePermissionFilter = true)
        {
            //Authorize and Use Timezone before apply to result
            var authorizeReports = GetReportsInCategories(categories, criteria);
            if (ignorePermissionFilter)
            {
                authorizeReports = ReportPermissionFilter.FilterGlobalReports(authorizeReports, Repository, extensibility, null);
                authorizeReports = ReportPermissionFilter.FilterReport(authorizeReports, Repository, extensibility, null);
            }

            // currentUserId is null when there is no current user. It is compared as-is with
            // report owners and passed on to the access-right lookup.
            var user = UserContext.Current.CurrentUser;
            var currentUserId = user?.Id;
            var allListAccess = new List<UserPermission>();

            //use timezone
            var timeZoneHourOffset = GetTimestampOffset(advancedSettingLogic);
            // Reports owned by the current user get full access without consulting any
            // access-right rows.
            var authorizeReportIds = authorizeReports.Where(r => r.OwnerId == currentUserId).Select(r => r.Id).ToList();

            List<Guid> reportIdsHaveSelectAction = authorizeReports.Where(x => !authorizeReportIds.Contains(x.Id)).Select(r => r.Id).ToList();
            // Access rows are fetched only when there are reports the user does not own.
            // Otherwise allListAccess stays empty.
            if (reportIdsHaveSelectAction.Count > 0)
            {
                // A single repository call loads the access rows for all non-owned reports at
                // once. Each report then picks its own rows from this list in the loop below.
                allListAccess = Repository.GetReportListAccessRights(reportIdsHaveSelectAction, currentUserId);
            }

            foreach (var category in categories)
            {
                foreach (var subcategory in category.SubCategories)
                {
                    var reports = new List<Report>();
                    // check access right
                    foreach (var report in subcategory.Reports)
                    {
                        // Both branches below overwrite these starting values, so they only show
                        // the shape of the result.
                        var hasSelect = true;
                        var accessRight = ReportAccessRight.NoAccess;
                        if (authorizeReportIds.Contains(report.Id))
                        {
                            hasSelect = true;
                            accessRight = ReportAccessRight.FullAccess;
                        }
                        else
                        {
                            hasSelect = false;
                            // Only this report's rows are handed to the access-right resolver,
                            // which turns them into one right for the current user.
                            accessRight = ReportPermissionFilter.GetReportAccessRight(allListAccess.Where(up => up.ReportId == report.Id).ToList(), currentUserId);
                        }

                        // Reports resolved to NoAccess are dropped. Only the kept reports get
                        // shifted timestamps and flags. With an offset of 7, a Created value of
                        // 10:00 becomes 17:00, and null dates stay null. The shift changes the
                        // report objects themselves, not copies.
                        if (accessRight != ReportAccessRight.NoAccess)
                        {
                            report.Created = report.Created?.AddHours(Convert.ToDouble(timeZoneHourOffset));
                            report.Modified = report.Modified?.AddHours(Convert.ToDouble(timeZoneHourOffset));
                            report.LastViewed = report.LastViewed?.AddHours(Convert.ToDouble(timeZoneHourOffset));
                            reports.Add(report);
                            // Runs after the timestamp shift. It only sets the access flags and
                            // priority, so the order relative to Add does not matter.
                            AssignDefinitionTag(report, hasSelect, accessRight);
                        }
                    }

                    // Replaces the subcategory's report list with only the accessible reports.
                    subcategory.Reports = reports;
                }

                // Pruning happens bottom-up. Empty subcategories are removed first, so a category
                // whose subcategories all vanished is then removed at the category level.
                category.SubCategories.RemoveAll(sc => sc.Reports.Count == 0);
            }

            categories.RemoveAll(c => c.SubCategories.Count == 0);

            return categories;
        }

        private List<ExportMarginTypeSetting> GetDefaultMarginSettings()
        {
            // GetDefaultExportMargins is passed to the cache as a delegate rather than called
            // here. The cache call decides when the fetch runs.
            Func<List<ExportMarginTypeSetting>> fetchMethod = () =>
            {
                return GetDefaultExportMargins();
            };

            var result = AppCache.Instance.GetOrAddDefaultExportMarginSetting(fetchMethod);

            return result;
        }

        private ExportFormatSetting CreateDefaultExportFormat()
        {
            var exportMarginSettings = GetDefaultMarginSettings();

            // Copying into a new list means RemoveAll below leaves the list returned by the cache
            // unchanged. The margin entries themselves are still the same objects.
            var margins = new List<ExportMarginTypeSetting>(exportMarginSettings);
            margins.RemoveAll(x => x.Type == MarginType.Undefined);

            // A new default format is landscape, uses the Normal margin type, and carries every
            // cached margin entry except Undefined.
            return new ExportFormatSetting()
            {
                Orientation = OrientationType.Landscape,
                Margins = MarginType.Normal,
                CenterOnPage = new CenterOnPageStyle(),
                MarginSettings = margins
            };
        }

        private void ApplyMarginSettings(ReportDefinition report)
        {
            // The default format is built on every call, even when the report's own setting is
            // later left untouched.
            var defaultExportFormatSetting = CreateDefaultExportFormat();

            //Case report does not have 'ExportFormatSetting'
            if (report.ExportFormatSetting == null)
            {
                report.ExportFormatSetting = defaultExportFormatSetting; 
                return;
            }

            // Holds the default margin entries that are appended to a report with custom margins
            // further down.
            var marginsFromDefault = defaultExportFormatSetting.MarginSettings
                .Where(x => x.Type != MarginType.Undefined)
                .ToList();

            //Case report has 'ExportFormatSetting' and custom margins
            if (report.ExportFormatSetting.MarginSettings == null || 
                report.ExportFormatSetting.MarginSettings.Count == 0)
            {
                // A report with a format setting but no margin entries keeps the setting as it is,
                // and no defaults are added.
                return;
            }

            var exportFormatSetting = report.ExportFormatSetting;
            // Entries of type Default in the report are dropped and the full default list is
            // appended. For example, a report holding [Default, Narrow] ends up as [Narrow]
            // followed by every default entry. A type can therefore appear twice, once from the
            // report and once from the defaults.
            exportFormatSetting.MarginSettings.RemoveAll(x => x.Type == MarginType.Default);
            exportFormatSetting.MarginSettings.AddRange(marginsFromDefault);
            report.ExportFormatSetting = exportFormatSetting;
        }

        /// <summary>
        /// Checks only reports whose margin type is Default. Each side of the report's Default
        /// entry must lie between the cached Minimum entry and the maximum entry for the page
        /// orientation. The method needs a Default entry in the report's list and the matching
        /// Minimum and maximum entries in the cache, because FirstOrDefault yields null when one is
        /// absent.
        /// </summary>
        private void ValidateMarginSettings(ReportDefinition report)
        {
            //Case report does not have MarginSetting
            if (report.ExportFormatSetting == null || 
                (report.ExportFormatSetting != null && report.ExportFormatSetting.Margins != MarginType.Default))
            {
                return;
            }
            var orientation = report.ExportFormatSetting.Orientation;
            var defaultMarginItem = report.ExportFormatSetting.MarginSettings
                .FirstOrDefault(x => x.Type == MarginType.Default);

            var exportMarginSettings = GetDefaultMarginSettings();
            var minimumMarginItem = exportMarginSettings
                .FirstOrDefault(x => x.Type == MarginType.Minimum);

            // Portrait uses the MaximumPortrait limits. Any other orientation uses the
            // MaximumLandscape limits.
            var maximumMarginItem = orientation == OrientationType.Portrait ? 
                exportMarginSettings.FirstOrDefault(x => x.Type == MarginType.MaximumPortrait) : 
                exportMarginSettings.FirstOrDefault(x => x.Type == MarginType.MaximumLandscape);

            // Errors from all six sides are collected before anything is thrown. For example, a
            // top below the minimum and a left above the maximum produce two entries in one
            // TelteraModelException.
            var modelErrors = new ModelErrors();
            // Both bounds are inclusive. A value equal to the minimum or the maximum passes.
            if (defaultMarginItem.TopValue < minimumMarginItem.TopValue || 
                defaultMarginItem.TopValue > maximumMarginItem.TopValue)
            {
                modelErrors.AddError(nameof(MarginSetting.TopValue),
                    string.Format(Messages.OutOfRangeNumber,
                    nameof(MarginSetting.TopValue),
                    minimumMarginItem.TopValue,
                    maximumMarginItem.TopValue), ErrorType.GeneralError);
            }

            if (defaultMarginItem.BottomValue < minimumMarginItem.BottomValue ||
                defaultMarginItem.BottomValue > maximumMarginItem.BottomValue)
            {
                modelErrors.AddError(nameof(MarginSetting.BottomValue),
                    string.Format(Messages.OutOfRangeNumber,
                    nameof(MarginSetting.BottomValue),
                    minimumMarginItem.BottomValue,
                    maximumMarginItem.BottomValue), ErrorType.GeneralError);
            }

            if (defaultMarginItem.LeftValue < minimumMarginItem.LeftValue ||
                defaultMarginItem.LeftValue > maximumMarginItem.LeftValue)
            {
                modelErrors.AddError(nameof(MarginSetting.LeftValue),
                    string.Format(Messages.OutOfRangeNumber,
                    nameof(MarginSetting.LeftValue),
                    minimumMarginItem.LeftValue,
                    maximumMarginItem.LeftValue), ErrorType.GeneralError);
            }

            if (defaultMarginItem.RightValue < minimumMarginItem.RightValue ||
                defaultMarginItem.RightValue > maximumMarginItem.RightValue)
            {
                modelErrors.AddError(nameof(MarginSetting.RightValue),
                    string.Format(Messages.OutOfRangeNumber,
                    nameof(MarginSetting.RightValue),
                    minimumMarginItem.RightValue,
                    maximumMarginItem.RightValue), ErrorType.GeneralError);
            }

            if (defaultMarginItem.HeaderValue < minimumMarginItem.HeaderValue ||
                defaultMarginItem.HeaderValue > maximumMarginItem.HeaderValue)
            {
                modelErrors.AddError(nameof(MarginSetting.HeaderValue),
                    string.Format(Messages.OutOfRangeNumber,
                    nameof(MarginSetting.HeaderValue),
                    minimumMarginItem.HeaderValue,
                    maximumMarginItem.HeaderValue), ErrorType.GeneralError);
            }

            if (defaultMarginItem.FooterValue < minimumMarginItem.FooterValue ||
                defaultMarginItem.FooterValue > maximumMarginItem.FooterValue)
            {
                modelErrors.AddError(nameof(MarginSetting.FooterValue),
                    string.Format(Messages.OutOfRangeNumber,
                    nameof(MarginSetting.FooterValue),
                    minimumMarginItem.FooterValue,
                    maximumMarginItem.FooterValue), ErrorType.GeneralError);
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Tries the sources in a fixed order: the draft (only when
        /// isResetViewStateForCustomVisualizations is true), then the stored report, then the draft
        /// prepared for printing. isUsingDraft tells the caller which one was used. For example,
        /// with the flag false and no stored report, the printing draft is returned and
        /// isUsingDraft is true.
        /// </summary>
        private ReportDefinition GetReportForRendering(Guid id, out bool isUsingDraft, bool isResetViewStateForCustomVisualizations = true)
        {
            var resultReport = default(ReportDefinition);
            isUsingDraft = false;

            if (isResetViewStateForCustomVisualizations)
            {
                isUsingDraft = true;
                resultReport = GetReportAsDraft(id);
            }

            if (resultReport == null)
            {
                isUsingDraft = false;
                resultReport = Repository.GetReport(id, GetTenantReportParams, null);
            }

            // A report with an empty Guid counts as not found, so the printing draft is tried.
            if (resultReport == null || resultReport.Id == Guid.Empty)
            {
                isUsingDraft = true;
                resultReport = GetReportAsDraftForPrinting(id);
            }

            // The check that the id matches applies only when the reset flag is false. With the
            // flag true, a returned report whose id differs from the requested one is accepted.
            if (resultReport == null
                || resultReport.Id == Guid.Empty
                || (!isResetViewStateForCustomVisualizations && resultReport.Id != id))
            {
                // All three cases (no report, an empty id, or a mismatched id when the draft path
                // was skipped) are sent to ThrowModelError with the invalid-report message.
                ThrowModelError(string.Empty, Messages.ReportIdInvalid);
            }

            UpdateReportEntities(resultReport, ReportSection.ReportBody, true);

            return resultReport;
        }

        private void RemoveUnauthorizedSchedules(ReportDefinition result)
        {
            // Full access is worked out from the definition itself. Ownership is checked
            // separately below through IsCurrentUserReportOwner.
            bool hasFullAccess = GetAccessRightForDefinition(result, true) == ReportAccessRight.FullAccess;
            Guid? currentUserId = UserContext.Current?.CurrentUser?.Id;

            //Get schedules of current user
            bool onlyGetForCurrentUser = IsCurrentUserReportOwner(result.Id, currentUserId) || hasFullAccess;
            // When onlyGetForCurrentUser is true (owner or full access), the schedule list is left
            // intact. Otherwise only schedules created by the current user remain, which assumes
            // Schedules is not null.
            if (!onlyGetForCurrentUser)
            {
                // Remove all unnecessary schedules for this role
                result.Schedules.RemoveAll(x => x.CreatedById != currentUserId);
            }
        }

        #region ValidateDatabaseObject?
        /// <summary>
        /// Validates Existing Field
        /// </summary>
        /// <param name="reportValidation"></param>
        /// <returns>
        /// Return report is exists or not
        /// </returns>
        public bool ValidateExistingField(ReportValidation reportValidation)
        {
            // Returns false when no report matches the names in reportValidation. Otherwise it
            // loads the report definition and builds its query context. Each column reference is
            // then passed to a CalculatedFieldExpressionEvaluation built over that context, and
            // true is returned after the loop finishes.
            var reportId = Repository.GetReportIdByCategoryNameAndSubCategoryName(reportValidation);
            if (reportId != null)
            {
                var reportDefinition = this.GetReportDefinition(new ReportKey() { Key = reportId }, true, true, string.Empty);
                var reportQueryTree = reportDefinition;

                // Uses the injected QueryTreeBuilder when one is set, and a new instance when it
                // is null.
                IQueryTreeBuilder queryBuilder = QueryTreeBuilder ?? new QueryTreeBuilder();

                var context = queryBuilder.GetReportRelatedData(reportQueryTree, -1);

                foreach (var columnFullReference in reportValidation.columnFullReference)
                {
                    var calculatedFieldExpressionEvaluation = new CalculatedFieldExpressionEvaluation(context.AllQuerySources, context.AllQuerySourceFields, context.AllSourceAlias,
                        string.Empty, columnFullReference, context.SupportedFunctions);
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        ///<summary>
        /// Validates Existing Report
        /// </summary>
        /// <param name="reportValidation"></param>
        /// <returns>
        /// Return report is exists or not
        /// </returns>
        public bool ValidateExistingReport(ReportValidation reportValidation)
        {
            // Same repository lookup as ValidateExistingField, but only the presence of an id is
            // checked.
            var reportId = Repository.GetReportIdByCategoryNameAndSubCategoryName(reportValidation);
            if (reportId != null)
            {
               
                return true;
            }
            else
            {
                return false;
            }
           
        }

        public Guid? GetReportIdByReportNameAndCategoryName(ReportValidation reportValidation)
        {
            return Repository.GetReportIdByCategoryNameAndSubCategoryName(reportValidation);
        }

        /// <summary>
        /// Update report rendering time
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public bool UpdateReportRenderingTime(ReportDefinition report)
        {
            return Repository.UpdateReportRenderingTime(report);
        }
        #endregion

        #region ' Hash code'

        /// <summary>
        /// Generate HashCodeReport
        /// </summary>
        /// <param name="categories"></param>
        /// <returns></returns>
        public string GetHashCodeReport(List<Category> categories)
        {
            // Categories are processed in the order given, while subcategories are sorted by name
            // so their order does not change the result.
            var hashCode = new StringBuilder();
            foreach (var category in categories)
            {
                foreach (var subCategory in
                    category.SubCategories.OrderBy(o => o.Name))
                {
                    hashCode.Append(subCategory.ComputeCode(item => item.Reports == null || item.Reports.Count == 0, obj => obj.Reports));
                }

                // string.Join here receives the StringBuilder as one object, so it yields the
                // whole builder text. Each category's MD5 therefore covers its name plus
                // everything appended so far, including earlier categories. For example, after
                // category A appends "s1s2", it adds md5("A-s1s2"). Category B's hash then
                // includes all of that, so changing the category order changes the final hash.
                hashCode.Append(FieldUtil.GetMd5Hash(string.Format("{0}-{1}", category.Name, string.Join("-", hashCode))));
            }

            return FieldUtil.GetMd5Hash(hashCode.ToString());
        }

        /// <summary>
        /// Validate Hash Code
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public bool ValidateHashCode(ReportDefinition report)
        {
            // A new, empty cache entry is created for the tenant when needed, so a first lookup
            // finds no stored hash.
            Func<HashcodeReportTenantCacheInfo> fetchMethod = () =>
            {
                return new HashcodeReportTenantCacheInfo();
            };

            // Reports without a TenantId share the Guid.Empty bucket.
            var hashcodeReportTenantCacheInfo = AppCache.Instance.GetOrAddHashcodeReport(report.TenantId ?? Guid.Empty, fetchMethod);

            var existingHashValue = hashcodeReportTenantCacheInfo.Get(report.Id);

            // No stored hash counts as a mismatch, so this returns false rather than comparing.
            if (string.IsNullOrEmpty(existingHashValue))
            {
                return false;
            }

            // The hash is recomputed from the report as it is now and compared with the stored
            // value by exact string equality.
            var computeHashcodeReport = HashCodeUtil.ComputeHashCode(report);

            if (computeHashcodeReport.Equals(existingHashValue))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Add Hash Code Report To Cache
        /// </summary>
        /// <param name="report"></param>
        public void AddHashCodeReportToCache(ReportDefinition report)
        {
            HashcodeReportTenantCacheInfo AddOrGetMethod()
            {
                return new HashcodeReportTenantCacheInfo();
            }

            // Uses the same tenant bucket rule as ValidateHashCode, so the hashes stored here are
            // the ones that method reads.
            var hashcodeReportTenantCacheInfo = AppCache.Instance.GetOrAddHashcodeReport(report.TenantId ?? Guid.Empty, AddOrGetMethod);
            var newHashvalue = HashCodeUtil.ComputeHashCode(report);

            var existingHashValue = hashcodeReportTenantCacheInfo.Get(report.Id);
            // With no stored hash the new one is added. Otherwise Update receives the new hash
            // together with the stored one. The results of Add and Update are not used.
            if (string.IsNullOrEmpty(existingHashValue))
            {
                var result = hashcodeReportTenantCacheInfo.Add(report.Id, newHashvalue);
                return;            
            }

            var updateResult = hashcodeReportTenantCacheInfo.Update(report.Id, newHashvalue, existingHashValue);
        }

        #endregion ' Hash code'

        #region CreateReport

        /// <summary>
        /// Picks the message by precedence: a deleted subcategory first, then a deleted category,
        /// otherwise the message without categorization.
        /// </summary>
        private string BuildReportExistsMessage(ReportDefinition reportDefinition)
        {
            var result = string.Empty;

            // get category type
            var getReportTypeByViewMode = reportDefinition.Type == CategoryType.Report ? LabelConstant.Report : LabelConstant.Dashboard;

            if (reportDefinition.SubCategory != null && reportDefinition.SubCategory.Deleted)
            {
                // When the attached subcategory carries no name, its name is read from the
                // repository by id. Subcategories are loaded as Category rows.
                var subCatagoryName = string.IsNullOrEmpty(reportDefinition.SubCategory.Name)
                    ? Repository.Select<Category>(reportDefinition.SubCategory.Id).Name
                    : reportDefinition.SubCategory.Name;

                result = String.Format(Messages.ReportExistsInSubCategory,
                    getReportTypeByViewMode, reportDefinition.Name, subCatagoryName);
                return result;
            }

            if (reportDefinition.Category != null && reportDefinition.Category.Deleted)
            {
                // Same name fallback as for the subcategory, applied to the category.
                var categoryName = string.IsNullOrEmpty(reportDefinition.Category.Name)
                    ? Repository.Select<Category>(reportDefinition.Category.Id).Name
                    : reportDefinition.Category.Name;

                result = String.Format(Messages.ReportExistsInCategory,
                getReportTypeByViewMode, reportDefinition.Name,
                categoryName);

                return result;
            }

            result = String.Format(Messages.ReportExistsWithoutCategorization, getReportTypeByViewMode,
                   reportDefinition.Name);

            return result;
        }
        #endregion
    }
}

/*
 * Deletes and renames reports and returns the filter fields a report designer offers for them.
 * Each report-specific operation resolves the report from its key. The filter lookups use a draft
 * copy from GetReportAsDraft when one exists and otherwise read the stored report through
 * Repository. Checks go through AuthorizationService, often with the report access and report
 * permission access handlers over a ReportHandlerContextBase built from the shared extensibility
 * field. Delete and rename also clear or invalidate the report cache.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Logic.Authorization;
using System.Linq.Expressions;
using MelsaLor.Framework.Exceptions;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Resource;
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// The report designer logic.
    /// </summary>
    public partial class ReportDesignerLogic : BusinessLogicBase, Contracts.IReportDesignerLogic
    {
        #region Delete

        /// <summary>
        /// Deletes the report.
        /// </summary>
        /// <param name="reportKey">The report key.</param>
        /// <param name="hardDelete">If set to true [hard delete].</param>
        /// <returns>Whether the operation succeeded.</returns>
        public bool DeleteReport(ReportKey reportKey, bool hardDelete = false, Action<Guid> authorizeHandler = null,
            bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            // A missing key returns false rather than throwing, the same result as a report that
            // cannot be found.
            if (reportKey == null ||
                reportKey.Key == null) return false;

            // The id is null when there is no current context or user, and that null is what
            // IsCurrentUserReportOwner receives below.
            var userIdContext = MelsaLor.Framework.Models.Contexts.UserContext.Current?.CurrentUser?.Id;
            var userId = userIdContext ?? null;
            // hardDelete is also forwarded to SelectByField, so whether a report can be found here
            // depends on how the repository uses that flag.
            var report = Repository.SelectByField<Report>(ids => ids.Id, reportKey.Key.Value, hardDelete).FirstOrDefault();

            if (report == null) return false;

            // The optional handler runs before the permission check below and can stop the
            // deletion by throwing; DeleteReportWithAuthorizeHandler supplies
            // AuthorizeReportDeletion here.
            if (authorizeHandler != null)
            {
                authorizeHandler(report.Id);
            }

            // The cache is cleared from the loaded report before the permission check, so this
            // happens even when the check below throws.
            ClearReportCache(report);

            // A global report counts as permitted only when all three conditions hold: the report
            // is global, the current user is a system admin, and the call runs at system level.
            var isGlobalPermission = report.IsGlobal 
                && AuthorizationService.IsSystemAdmin(UserContext.Current?.CurrentUser)
                && AuthorizationService.IsSystemLevel();
            // Throws when that global path does not apply and either the report is global, or the
            // user is neither its owner nor holds the Del action. Example: a non-global report
            // owned by someone else, deleted by a user without Del, throws Unauthorized; the same
            // user with Del proceeds.
            if (false==isGlobalPermission &&
                (report.IsGlobal
                || (false == IsCurrentUserReportOwner(reportKey.Key.Value, userId)
                && false == AuthorizationService.HasPermission(x => x.Reports.Actions.Del))))
            {
                throw new TelteraException(Messages.Unauthorized);
            }
            // The report is invalidated by id before the repository delete runs.
            InvalidateReportCache(reportKey.Key.Value);

            // Subscription and access-right removal follow the two flags, which both default to
            // true.
            var deleted = Repository.DeleteReport(reportKey, hardDelete, deleteSubscription, deleteAccessRight);

            // The deleted report's Type is passed to the repository's empty-category cleanup after
            // the delete.
            Repository.DeleteEmptyReportCategory(report.Type);

            return deleted;
        }

        /// <summary>
        /// Deletes the report with authorize handler.
        /// </summary>
        /// <param name="reportKey">The report key.</param>
        /// <returns>Whether the operation succeeded.</returns>
        public bool DeleteReportWithAuthorizeHandler(ReportKey reportKey)
        {
            // Performs a soft delete that routes authorization through AuthorizeReportDeletion and
            // keeps subscriptions and access rights, since both trailing flags are false.
            return DeleteReport(
                reportKey,
                false,
                AuthorizeReportDeletion,
                false,
                false);
        }
        
        /// <summary>
        /// Builds a two-handler check for deleting a report, with Del as the required role
        /// permission. The optional predicates accept a global report or one that CanManageReport
        /// approves. How required and optional entries combine is decided inside
        /// AuthorizationService.Authorizes.
        /// </summary>
        protected void AuthorizeForDeleteReport(Guid deletedReportId)
        {
            var authorizationValidatorHandlers = new List<Authorization.AuthorizeHandler.IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
            {
                new ReportAccessAuthorizeHandler(),
                new ReportPermissionAccessAuthorizeHandler()
            };

            var authorizeHandlerContext = new ReportHandlerContextBase(extensibility)
            {
                ReportId = deletedReportId
            }; 

            authorizeHandlerContext.RequiredUserRolePermissions = new List<Expression<Func<Framework.Models.Permissions.Permission, bool>>>()
            {
                Permission => Permission.Reports.Actions.Del
            };

            authorizeHandlerContext.OptionalPermission = new List<Func<ReportDefinition, bool>>()
            {
                ReportDefinition => ReportDefinition != null && ReportDefinition.IsGlobal,
                CanManageReport
            };

            AuthorizationService.Authorizes(authorizationValidatorHandlers, authorizeHandlerContext);
        }

        #endregion //Delete

        #region Clone/Rename

        /// <summary>
        /// renames the report.
        /// </summary>
        public bool RenameReport(ReportKey reportKey, string reportName)
        {
            // As with delete, a missing key or a report that cannot be found yields false instead
            // of an exception.
            if (reportKey == null || reportKey.Key == null)
            {
                return false;
            }
            
            var report = Repository.GetReport(reportKey.Key.Value, reportProperty: ReportProperty.None);

            if (report == null)
            {
                return false;
            }

            // Non-admins can never rename a global report and must pass a tenant access check for
            // the report's tenant; system admins skip both checks.
            if (!AuthorizationService.IsSystemAdmin(UserContext.Current?.CurrentUser))
            {
                if (report.IsGlobal)
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
                {
                    Repository = this.Repository,
                    TenantId = report.TenantId
                });
            }

            // Rename also runs the report handlers, requiring OverwriteExistingReport with
            // CanQuickEditReport as the optional predicate. EnsureReportAccess then applies its
            // own check.
            var authorizationValidatorHandlers = new List<Authorization.AuthorizeHandler.IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
            {
                new ReportAccessAuthorizeHandler(),
                new ReportPermissionAccessAuthorizeHandler()
            };

            var authorizeHandlerContext = new ReportHandlerContextBase(extensibility)
            {
                ReportId = reportKey.Key.Value
            };

            authorizeHandlerContext.RequiredUserRolePermissions = new List<Expression<Func<Framework.Models.Permissions.Permission, bool>>>()
            {
                Permission => Permission.Reports.Actions.OverwriteExistingReport
            };

            authorizeHandlerContext.OptionalPermission = new List<Func<ReportDefinition, bool>>()
            {
                CanQuickEditReport
            };

            AuthorizationService.Authorizes(authorizationValidatorHandlers, authorizeHandlerContext);

            EnsureReportAccess(report);

            // set report name and category
            if (report.CategoryId.HasValue)
            {
                // Category and SubCategory are filled from the stored ids and carry the report's
                // TenantId and IsGlobal. A SubCategoryId is ignored when there is no CategoryId.
                report.Category = new Category
                {
                    Id = report.CategoryId.Value,
                    TenantId = report.TenantId,
                    IsGlobal = report.IsGlobal
                };

                if (report.SubCategoryId.HasValue)
                {
                    report.SubCategory = new Category
                    {
                        Id = report.SubCategoryId.Value,
                        TenantId = report.TenantId,
                        IsGlobal = report.IsGlobal
                    };
                }
            }
            // The name is assigned before ValidateReportName, so validation sees the new name and
            // can reject it before anything is saved.
            report.Name = reportName;
            ValidateReportName(report);

            // A non-empty Params marks a draft. Only then is the entity set to Modified and
            // ReportSection.Property passed to UpdateReport; otherwise ReportSection.None is sent.
            var isDraft = !string.IsNullOrEmpty(report.Params);
            var reportSection = ReportSection.None;
            if (isDraft)
            {
                report.SetState(EntityState.Modified);
                reportSection = ReportSection.Property;
            }

            var result = Repository.UpdateReport(report, reportSection);

            // The cache is invalidated after the update, and the method then returns true.
            InvalidateReportCache(report.Id);

            return true;
        }

        #endregion //Clone/Rename

        #region Report parameters

        /// <summary>
        /// Gets the report filter.
        /// </summary>
        public ReportFilter GetReportFilter(ReportFilterParameter reportFilterParameter)
        {
            // A key without an id yields null instead of a filter.
            var reportId = reportFilterParameter.ReportKey.Key;
            if (!reportId.HasValue)
            {
                return null;
            }

            // A draft copy takes precedence. Only when there is none is the stored report read
            // with its Filter section and its context-variable filters mapped through
            // OverrideContextVariableFilter.
            var report = GetReportAsDraft(reportId.Value);
            if (report == null)
            {
                report = Repository.GetReport(reportId.Value, ReportProperty.Filter, GetTenantReportParams);

                OverrideContextVariableFilter(
                    reportDefinition: report,
                    mapToContextVariable: true);
            }

            return report.ReportFilter;
        }

        /// <summary>
        /// Gets the filter field.
        /// </summary>
        public ReportFilterField GetFilterField(ReportFilterParameter reportFilterParameter)
        {
            // A draft is answered from its in-memory filter fields, giving null if the field id is
            // absent. Without a draft, the repository looks the field up by id alone.
            var report = GetReportAsDraft(reportFilterParameter.ReportKey.Key.Value);
            if (report == null)
            {
                return Repository.GetFilterField(reportFilterParameter.FieldId);
            }

            var field = report.ReportFilter.FilterFields.FirstOrDefault(fi => fi.FieldId == reportFilterParameter.FieldId);

            return field;
        }

        /// <summary>
        /// Gets the report filter field data sources.
        /// </summary>
        public List<ReportFilterField> GetReportFilterFieldDataSources(ReportSavingParameter reportParameter)
        {
            var result = new List<ReportFilterField>();
            var report = reportParameter.Report;
            var reportId = reportParameter.ReportKey.Key;

            // With no id, the report supplied in the parameter is used as given; with an id, the
            // draft or stored copy replaces it.
            if (reportId != null)
            {
                report = GetReportAsDraft(reportId.Value);

                if (report == null)
                {
                    report = Repository.GetReport(reportId.Value, GetTenantReportParams);
                }
            }

            // The tenant falls back from the report, to the key's tenant, to the current tenant,
            // and it can still end up null.
            report.TenantId = report.TenantId ?? reportParameter.ReportKey.TenantId ?? UserContext.Current.CurrentTenant?.Id;

            // Authorization runs before any field is collected.
            AuthorizeForGetReportFilterFieldDataSources(report);

            // Only data-source fields from the standard list are kept, and calculated fields are
            // appended after them. RemoveUnauthorizedFilterFields then filters the combined list.
            var standardFields = GetReportFilterFieldDataSources2(report)
                .Where(x => x.IsDataSourceField);

            result.AddRange(standardFields);

            var dictionaryFields = BuildCalculatedFilterFields(report);
            result.AddRange(dictionaryFields);

            RemoveUnauthorizedFilterFields(result);

            return result;
        }
        
        protected void AuthorizeForGetReportFilterFieldDataSources(ReportDefinition report)
        {
            // A stored report goes through the report handlers, where ownership by the current
            // user is the optional permission. A report that does not exist yet requires
            // CanCreateNewReport instead.
            if (ReportExists(report.Id))
            {
                AuthorizationService.Authorizes(
                    new List<Authorization.AuthorizeHandler.IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
                {
                    new ReportAccessAuthorizeHandler(),
                    new ReportPermissionAccessAuthorizeHandler()
                }, new ReportHandlerContextBase(extensibility)
                {
                    ReportDefinition = report,
                    OptionalPermission = new List<Func<ReportDefinition, bool>>()
                    {
                        ReportDefinition => ReportDefinition != null && ReportDefinition.OwnerId == CurrentUser?.Id
                    }
                });

                return;
            }

            AuthorizationService.RequirePermission(x => x.Reports.CanCreateNewReport.Value); //Check if user can create report
        }

        /// <summary>
        /// Gets the report filter comparison fields.
        /// </summary>
        public List<ReportFilterField> GetReportFilterComparisonFields(ReportFilterParameter reportParameter)
        {
            // A key without an id yields an empty list rather than null.
            var result = new List<ReportFilterField>();
            var reportKey = reportParameter.ReportKey;
            var reportId = reportKey.Key;
            if (!reportId.HasValue)
            {
                return result;
            }

            var report = GetReportAsDraft(reportId.Value);

            if (report == null)
            {
                report = Repository.GetReport(reportId.Value, GetTenantReportParams);
            }

            var standardFields = GetReportFilterFieldDataSources2(report);
            result.AddRange(standardFields.Where(x => x.IsDataSourceField));

            var dictionaryFields = BuildCalculatedFilterFields(report);
            result.AddRange(dictionaryFields);

            // A null or empty DataType applies no type filter. Otherwise only fields whose
            // DataType string equals it exactly are kept.
            if (!string.IsNullOrEmpty(reportParameter.DataType))
            {
                result = result.Where(field => field.DataType == reportParameter.DataType).ToList();
            }

            // Function fields are removed after type filtering, so they are never returned as
            // comparison fields.
            result.RemoveAll(field => field.IsFunctionField);

            RemoveUnauthorizedFilterFields(result);
            return result;
        }

        #endregion //Report parameters

        #region Report operator groups

        /// <summary>
        /// Gets the report filter operator groups.
        /// </summary>
        public List<ReportFilterOperatorGroup> GetReportFilterOperatorGroups()
        {
            // The repository result is returned unchanged.
            var reportFilterOperatorGroups = Repository.GetReportFilterOperatorGroups();
            return reportFilterOperatorGroups;
        }

        #endregion //Report operator groups
    }
}

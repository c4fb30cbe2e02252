/*
 * Saves and validates report subscriptions and, for a report being saved, decides whether its
 * query sources span different schemas and which filter values differ from the stored copy.
 * UpdateReportSubscriptions checks tenant access, ownership or role permissions and e-mail rights
 * before handing the list to subscriptionLogic with the report loaded from the Repository.
 * CheckDifferentQuerySourceSchemas first authorizes editing or creating, then calls its
 * one-argument overload. When that overload succeeds, it compares request filter fields with the
 * draft or stored report to fill the ref list.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomConfiguration;

#endregion

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Update report subscriptions to the repository
        /// </summary>
        public bool UpdateReportSubscriptions(List<Subscription> reportSubscriptions)
        {
            // A null or empty list is refused before any lookup, because the report id is taken
            // from the first element.
            if (reportSubscriptions == null || reportSubscriptions.Count == 0)
            {
                return false;
            }

            // This can be null when no user is in context; the owner check and the creator
            // comparison below then receive null.
            var userId = UserContext.Current?.CurrentUser?.Id;
            // Every subscription must target the first subscription's report; a list that names
            // another report is refused with false, so access is checked against that one report.
            var reportGuid = reportSubscriptions.First().ReportId.Value;
            if (reportSubscriptions.Any(s => s.ReportId != reportGuid))
            {
                return false;
            }
            var report = this.Repository.GetReportById(reportGuid);

            // System admins skip the tenant check entirely, and global reports skip it for
            // everyone.
            if (!AuthorizationService.IsSystemAdmin(UserContext.Current?.CurrentUser))
            {
                if (!report.IsGlobal)
                {
                    AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
                    {
                        Repository = this.Repository,
                        TenantId = report.TenantId
                    });
                }
            }

            // An owner skips the role handlers, EnsureReportAccess and the Subscribe permission
            // check below, and saves with Update auditing after the e-mail permission check.
            if (IsCurrentUserReportOwner(reportGuid, userId))
            {
                if (reportSubscriptions.Any(s => s.EmailSubscription))
                {
                    EmailingPermissionValidator.CheckEmailPermissions(reportSubscriptions);
                }
                // Owners save through the same call as the permission path below.
                return this.subscriptionLogic.UpdateReportSubscriptions(reportSubscriptions, report);
            }
            else
            {
                // Both handlers run over one shared context, so the report id and permission rules
                // below apply to each of them.
                var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
                {
                    new ReportAccessAuthorizeHandler(),
                    new ReportPermissionAccessAuthorizeHandler()
                };

                // The required permissions are that the report module is licensed and that the
                // role allows Subscribe. The optional rule passes only when the report's creator
                // equals the current user id.
                var context = new ReportHandlerContextBase(this.extensibility)
                {
                    ReportId = report.Id,
                    RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>()
                                {
                                    x => AuthorizationService.HasModule(LicenseModuleConst.ReportModule),
                                    x => x.Reports.Actions.Subscribe
                                },
                    OptionalPermission = new List<Func<ReportDefinition, bool>> { x => {
                            if(x.CreatedBy?.Equals(userId) ?? false)
                                return true;
                            return false;
                        } }
                };

                AuthorizationService.Authorizes(handlers, context);

            }

            // This runs for owners and non-owners alike; an owner returns earlier, so only the
            // non-owner path reaches it.
            this.EnsureReportAccess(report);

            // Without the Subscribe permission nothing is saved and the method ends with false at
            // the bottom.
            if (AuthorizationService.HasPermission(x => x.Reports.Actions.Subscribe))
            {
                // A single e-mail subscription in the list makes the e-mail permission check cover
                // the whole list.
                var hasEmailSubscription = reportSubscriptions.Any(s => s.EmailSubscription);

                if (hasEmailSubscription)
                {
                    EmailingPermissionValidator.CheckEmailPermissions(reportSubscriptions);
                }
                else
                {
                    // This branch is reached only when no element is an e-mail subscription, so
                    // the filter keeps every element.
                    reportSubscriptions = reportSubscriptions.Where(x => x.EmailSubscription == false).ToList();

                    if (reportSubscriptions.Any(s => s.EmailSubscription))
                    {
                        EmailingPermissionValidator.CheckEmailPermissions(reportSubscriptions);
                    }
                }

                // The result of the subscription logic becomes this method's result.
                return this.subscriptionLogic.UpdateReportSubscriptions(reportSubscriptions, report);
            }

            return false;
        }

        public Subscription ValidateReportSubscription(Subscription reportSubscription)
        {
            // The report definition is looked up by the subscription's report id and passed along
            // so the subscription logic can validate against it.
            var reportDefinition = this.GetReportDefinition(new ReportKey { Key = reportSubscription.ReportId }, false, false, "");

            return this.subscriptionLogic.ValidateReportSubscription(reportSubscription, reportDefinition);
        }

        /// <summary>
        /// Returns the configured pre-execute hook's result when the report, AdHocConfig.Instance
        /// and OnPreExecute are all non-null; otherwise the report is returned unchanged.
        /// </summary>
        private ReportDefinition ApplyPreExecute(ReportDefinition report)
        {
            if (report != null
                && AdHocConfig.Instance != null
                && AdHocConfig.OnPreExecute != null
            )
            {
                return AdHocConfig.OnPreExecute(report);
            }

            return report;
        }

        /// <summary>
        /// Check if report query combine different schemas
        /// </summary>
        public bool CheckDifferentQuerySourceSchemas(
            ReportDefinition report, ref List<ReportFilterField> parameterFilterFields)
        {
            #region Validate user's edit permission

            // An existing report needs either OverwriteExistingReport or CanCreateNewReport. A
            // report that does not exist yet needs the tenant check plus CanCreateNewReport.
            if (ReportExists(report.Id))
            {
                var reportHandlerContext = new ReportHandlerContextBase(this.extensibility)
                {
                    ReportDefinition = report,
                    RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
                    {
                        x => x.Reports.Actions.OverwriteExistingReport || x.Reports.CanCreateNewReport.Value,
                    },
                    OptionalPermission = new List<Func<ReportDefinition, bool>>
                    {
                        x =>
                        {
                            // The optional rule passes for an unsaved report with an empty id, or
                            // when the current user created the report.
                            if (x.Id.Equals(Guid.Empty) || (x.CreatedBy?.Equals(UserContext.Current.CurrentUser?.Id) ?? false))
                                return true;
                            return false;
                        }
                    }
                };

                AuthorizationService.Authorizes(new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>
                {
                    new ReportAccessAuthorizeHandler(),
                    new ReportPermissionAccessAuthorizeHandler()
                }, reportHandlerContext);
            }
            else
            {
                // Tenant access is checked first, so a report aimed at another tenant fails before
                // any role permission is considered.
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
                {
                    Repository = this.Repository,
                    TenantId = report.TenantId
                });

                var reportHandlerContext = new ReportHandlerContextBase(this.extensibility)
                {
                    ReportDefinition = report,
                    RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
                    {
                        x => x.Reports.CanCreateNewReport.Value,
                    },
                    OptionalPermission = new List<Func<ReportDefinition, bool>>
                    {
                        x =>
                        {
                            if(x.CreatedBy?.Equals(UserContext.Current.CurrentUser?.Id) ?? false)
                                return true;
                            return false;
                        }
                    }
                };

                AuthorizationService.Authorize<ReportHandlerContextBase, ReportPermissionAccessAuthorizeHandler>(reportHandlerContext);
            }
            #endregion
            // The one-argument overload decides the schema question; when it returns false, the
            // ref list keeps whatever the caller passed in.
            if (CheckDifferentQuerySourceSchemas(report))
            {
                //SUCCESSFUL: going to check filter fields
                parameterFilterFields = new List<ReportFilterField>();
                // An unsaved report has nothing stored to compare against, so it reports false
                // with an empty list.
                if (report.Id.Equals(Guid.Empty))
                {
                    return false;
                }
                //break down and go
                List<ReportFilterField> requestFields = report.ReportFilter.FilterFields.Where(
                    x =>
                        !String.IsNullOrEmpty(x.QuerySourceFieldName) &&
                        !String.IsNullOrEmpty(x.Alias) &&
                        x.CompareField == null
                    ).ToList<ReportFilterField>();

                //look out for the same filter field among all context
                //first, look for in-memory report (draft)
                ReportDefinition dbReport = GetReportAsDraft(report.Id);
                // The draft takes precedence; the repository copy, loaded with filters only, is
                // used only when there is no draft.
                if (dbReport == null)
                {
                    //second, look for in archived report (confirmed committed)
                    dbReport = this.Repository.GetReport(
                        report.Id, ReportProperty.Filters, this.GetTenantReportParams, null, ReportExtraProperty.Filter);
                }

                // If neither source has the report, the method still returns true with an empty
                // list.
                if (dbReport != null)
                {
                    if (dbReport.ReportFilter.FilterFields != null)
                    {
                        foreach (var requestFilterField in requestFields)
                        {
                            // Fields are matched by id; request fields with no stored counterpart
                            // are never added. Example: request A=5, B=3 against stored A=5, B=4
                            // puts only B in the list.
                            var matchedFilterField = dbReport.ReportFilter.FilterFields
                                .FirstOrDefault(x => x.Id == requestFilterField.Id);
                            if (matchedFilterField != null)
                            {
                                //same now, compare their content: value
                                if (requestFilterField.Value != matchedFilterField.Value)
                                {
                                    parameterFilterFields.Add(requestFilterField);
                                }
                            }
                        }
                    }
                }
                // True here means the overload succeeded, whether or not any filter values
                // differed.
                return true;
            }
            return false;
        }
    }
}

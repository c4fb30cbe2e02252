/*
 * Validates report designer edits against the report's data sources, fields and functions, and
 * loads a report's subscriptions once the caller is authorized. DetectReportChange first overlays
 * the incoming definition on the stored or rendering copy through MergeReportDraft, then
 * authorizes against that merged definition. After that it runs the filter check, the optional
 * physical data source check, and the calculated field, filter field and report part checks, in
 * that order. Any failure surfaces as a TelteraModelException.
 * DectectRelationshipChangeByDataSource reports whether a deselected query source is still used by
 * a relationship. LoadReportSubscriptions authorizes in layers, then fills the user fields on the
 * request before querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Public members

        /// <summary>
        /// Returns false unless the request has an object id, a query source list and at least one
        /// deselected source. Only the first deselected source in list order is examined.
        /// </summary>
        public bool DectectRelationshipChangeByDataSource(RelationshipPagedRequest relationshipPageRequest)
        {
            bool isChanged = false;

            if (relationshipPageRequest.ObjectId.HasValue)
            {
                if (relationshipPageRequest.QuerySources != null)
                {
                    var firstSource = relationshipPageRequest.QuerySources.FirstOrDefault(q => !q.Selected);
                    if (firstSource != null)
                    {
                        if (!firstSource.Selected)
                        {
                            var reportKey = new ReportKey() { Key = relationshipPageRequest.ObjectId };
                            // A draft copy of the report takes precedence, and the repository copy
                            // is used only when no draft is returned.
                            var reportDefinition = GetReportAsDraft(reportKey.Key.Value)
                                                   ?? Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);

                            // Reports a change when at least one relationship joins either side
                            // to the first deselected source; with no relationships this stays
                            // false.
                            isChanged = reportDefinition.ReportRelationship.Any(rr => rr.JoinQuerySourceId == firstSource.QuerySourceId || rr.ForeignQuerySourceId == firstSource.QuerySourceId);
                        }
                    }
                }
            }

            return isChanged;
        }

        /// <summary>
        /// With no key, the incoming definition is returned as is. Otherwise the report is loaded
        /// for rendering and r's properties are copied onto it for the given section, so the result
        /// is the loaded report carrying the designer's edits. The new-report flag is not used.
        /// </summary>
        ReportDefinition MergeReportDraft(ReportKey reportKey, ReportDefinition r, ReportSection reportSection)
        {
            if (reportKey?.Key == null)
            {
                return r;
            }

            var isNewReport = false;
            var reportDef = GetReportForRendering(reportKey.Key.Value, out isNewReport, false);

            CopyReportProperties(r, reportDef, reportSection, false);

            return reportDef;
        }

        /// <summary>
        /// Checking a report for changes needs the access that editing it needs.
        /// </summary>
        private void AuthorizeForDetectReportChange(ReportKey reportKey, ReportDefinition report)
        {
            // A missing key is passed on as Guid.Empty.
            AuthorizeForGetReportVersion(reportKey?.Key ?? Guid.Empty, report);
        }

        /// <summary>
        /// Returns true or throws, and never returns false. Authorization runs after the merge so
        /// it judges the merged definition. IsSavingReport only decides whether physical data
        /// sources are validated.
        /// </summary>
        public bool DetectReportChange(ReportKey reportKey, ReportDefinition reportDefinition, ReportSection reportSection, bool IsSavingReport = true)
        {
            var errors = new ModelErrors();

            var reportDef = MergeReportDraft(reportKey, reportDefinition, reportSection);
            AuthorizeForDetectReportChange(reportKey, reportDef);

            // This list of available fields is later extended with relationship calculated fields,
            // so that the filter and part checks accept references to them.
            var predefineFields = GetReportFields(reportDef);
            ValidateFilterFields(reportDef, predefineFields);
            if (IsSavingReport)
            {
                ValidatePhysicalDataSources(reportDef, "");
            }

            var predefineNameFields = new List<ReportField>();

            #region In logical mode: check valid change of calculated fields that related to Relationship
            // Each relationship calculated field may reference plain fields or other relationship
            // calculated fields. The first one with a missing reference stops the whole check.
            var detectCalculatedField = reportDef.CalculatedFields.Where(x => x.IsRelationshipField).ToList();
            foreach (var item in detectCalculatedField)
            {
                //If related fields are not in fields list, calculated field is wrong
                if (!IsExpressionFieldUnchanged(predefineFields, detectCalculatedField, item))
                {
                    errors.AddError(Messages.Error_Title_Message_Invalid, Messages.InvalidReportLogicalChange, ExceptionCodes.EntityCannotDelete);
                    throw new TelteraModelException(errors);
                }

                predefineNameFields.Add(new ReportField()
                {
                    FieldId = item.Id,
                    FieldName = item.Name,
                    FieldNameAlias = item.Alias,
                    OriginalName = item.OriginalName,
                    DataFieldType = item.TelteraDataType,
                    Visible = item.Visible,
                    ReportId = item.ReportId,
                    IsCalculated = true,
                });
            }
            #endregion

            // Selects which function set is fetched for the report part check below.
            var funcMode = ReportFunctionMode.FieldProperty;
            predefineFields.AddRange(predefineNameFields);
            
            // Check invalid of filter fields
            if (reportDef.ReportFilter != null)
            {
                // A filter field that matches the predicate built from the extended field list
                // makes the design invalid.
                if (reportDef.ReportFilter.FilterFields.Any(CreateReportFieldFilter(predefineFields)))
                {
                    errors.AddError(Messages.Error_Title_Message_Invalid, Messages.InvalidReportLogicalChange, ExceptionCodes.EntityCannotDelete);
                    throw new TelteraModelException(errors);
                }
            }
            
            //Check invalid of there part    
            var reportParts = reportDef.ReportPart.Where(x => !x.IsReportSummary);
            var reportFunction = GetFunctionsByDataType(funcMode, reportDef.TenantId);
            foreach (var part in reportParts)
            {
                //check for HasInvalidFields                
                if (part.ReportPartContent.HasInvalidFields(predefineFields))
                {
                    errors.AddError(Messages.Error_Title_Message_Invalid, Messages.InvalidReportLogicalChange, ExceptionCodes.EntityCannotDelete);
                    throw new TelteraModelException(errors);
                }

                //check for HasInvalidFunctions
                if (part.ReportPartContent.HasInvalidFunctions(reportFunction))
                {
                    errors.AddError(Messages.Error_Title_Message_Invalid, Messages.InvalidReportPhysicalChange, ExceptionCodes.EntityCannotDelete);
                    throw new TelteraModelException(errors);
                }
            }

            return true;//Design report contains changes that valid
        }
        
        /// <summary>
        /// Checks only calculated filter fields. Unlike DetectReportChange, it collects every
        /// problem first and throws a single exception at the end, so one response can list several
        /// bad filters.
        /// </summary>
        private void ValidateFilterFields(ReportDefinition reportDef, List<ReportField> predefineFields)
        {
            if (reportDef.ReportFilter == null)
            {
                return;
            }

            //filter field
            var reportFilters = reportDef.ReportFilter.FilterFields.Where(filter => filter.IsCalculated).ToList();
            var reportCalculatedFields = reportDef.CalculatedFields.ToList();

            var errors = new ModelErrors();

            foreach (var filter in reportFilters)
            {
                // A calculated filter is linked to its calculated field by comparing the filter's
                // UniqueId with the field's UniqueIdWithValues. When no field matches, the filter
                // is reported and skipped.
                var calculatedFilter = reportCalculatedFields.FirstOrDefault(calculated => calculated.UniqueIdWithValues == filter.UniqueId);

                if (calculatedFilter == null)
                {
                    errors.AddError(string.Format(Messages.Error_Filter_FieldName_NotExist, filter.UniqueId), Messages.InvalidFilter, ExceptionCodes.EntityCannotDelete);
                    continue;
                }

                var expressionFieldIds = calculatedFilter.ExpressionFields.Select(s => s.FieldId).ToList();
                var dbFilterFields = predefineFields.Where(field => expressionFieldIds.Contains(field.FieldId)).ToList();

                // Fails when an expression field id has no match in predefineFields, or when any
                // matched field is visible. For example, if the expression uses ids 3 and 7 but
                // only 3 is present, the count is 1, which is less than 2, so the filter fails.
                if (dbFilterFields.Count < expressionFieldIds.Count || dbFilterFields.Any(f => f.Visible))
                {
                    errors.AddError(string.Format(Messages.Error_Filter_FieldName_NotExist, filter.UniqueId), Messages.InvalidFilter, ExceptionCodes.EntityCannotDelete);
                }
            }
            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// True when every field id in the expression is found either among allFields or as the Id
        /// of an entry in calculatedList. For example, an expression over field 5 and calculated
        /// field 9 passes when 5 is in allFields and 9 is in calculatedList. It fails once field 5
        /// is removed from the data source.
        /// </summary>
        private bool IsExpressionFieldUnchanged(List<ReportField> allFields, List<Framework.Models.QuerySourceField> calculatedList, QuerySourceField calculatedField)
        {
            return !calculatedField.ExpressionFields.Any(rdf => !allFields.Any(f => f.FieldId == rdf.FieldId) && !calculatedList.Any(c => c.Id == rdf.FieldId));
        }

        public PagedResult<List<Subscription>> LoadReportSubscriptions(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            // Without a report id, an empty page is returned with no authorization or repository
            // access.
            if (!subscriptionPagedRequest.ReportId.HasValue)
            {
                return new PagedResult<List<Subscription>>
                {
                    Result = new List<Subscription>()
                };
            }
            var report = Repository.GetReportById(subscriptionPagedRequest.ReportId.Value);
            // Tenant access is enforced only for non-admin callers viewing a non-global report.
            if (!AuthorizationService.IsSystemAdmin())
            {
                if (!report.IsGlobal)
                {
                    AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
                    {
                        Repository = this.Repository,
                        TenantId = report.TenantId
                    });
                }
            }
            // These report handlers run for every caller, system admins included. They require the
            // licensed report module and the subscribe action, and CanModifyReport is supplied as
            // an optional permission.
            var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>();
            handlers.Add(new ReportAccessAuthorizeHandler());
            handlers.Add(new ReportPermissionAccessAuthorizeHandler());
            var reportHandlerContextBase = new ReportHandlerContextBase(extensibility)
            {
                ReportId = subscriptionPagedRequest.ReportId.Value,
                RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
                {
                    // Report Subscriptions
                    rp => AuthorizationService.HasModule(LicenseModuleConst.ReportModule),
                    rp => rp.Reports.Actions.Subscribe
                }
            };

            reportHandlerContextBase.OptionalPermission = new List<Func<ReportDefinition, bool>> {
                CanModifyReport
            };
            AuthorizationService.Authorizes(handlers, reportHandlerContextBase);
            // EnsureReportAccess runs as a further access step after the handler checks.
            EnsureReportAccess(report);

            // If no user context is present, the id is null and the null is written into the
            // request. The request object is modified before it reaches the repository.
            var currentUserId = UserContext.Current?.CurrentUser?.Id;
            subscriptionPagedRequest.CreatedById = currentUserId;
            // The ownership flag is computed for the same report id and user that the
            // subscriptions query will use.
            subscriptionPagedRequest.IsReportingOwner = IsCurrentUserReportOwner(subscriptionPagedRequest.ReportId.Value, currentUserId);

            return Repository.LoadSubscriptions(subscriptionPagedRequest);
        }

        #endregion
    }
}

/*
 * Lists the reports a user can reach in a tenant, resolves an embedded report part by report id or
 * part title, purges archived report versions, stores and reads report drafts, and pages the
 * values of a report filter field. Listing and embedded validation share the same per-report gate:
 * ReportPermissionFilter.FilterReport on a single-report list, then GetAccessRightForDefinition on
 * a trimmed copy of the definition. Drafts are stored under a freshly generated key. The printing
 * read loads a draft without tenant or user scoping and then runs two authorization handlers,
 * while GetReportAsDraft scopes by the current tenant and user and overrides context variable
 * filters. Filter field loading builds a value list, prepends special query tokens, applies an
 * optional text criterion and pages the result.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.ReportDesigner
{
	/// <summary>
	/// Implements Report Designer logic methods.
	/// </summary>
	public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
		/// <summary>
		/// Gets the reports by tenant id.
		/// </summary>
		/// <param name="tenantId">The tenant id.</param>
		/// <returns></returns>
		public List<object> GetReportsByTenant(Guid? tenantId)
        {
            var result = new List<object>();
            // Reports are fetched for the given tenant and then checked one at a time, so one
            // rejected report never hides the others.
            var reports = Repository.GetReportsByTenant(tenantId);

            foreach(var report in reports)
            {
                var reportIGlobalFilteredResult = MelsaLor.Logic.Authorization.
                    Filters.ReportPermissionFilter.FilterGlobalReports(new List<ReportDefinition> { report }, Repository, extensibility);

                // FilterReport receives a one-element list, so a non-empty result means this
                // report passed the permission filter.
                var reportFilteredResult = MelsaLor.Logic.Authorization.
                    Filters.ReportPermissionFilter.FilterReport(new List<ReportDefinition>() { report }, Repository, extensibility, null);

                if (reportFilteredResult.Count>0)
                {
                    // The access right is computed from a copy carrying only ownership, category,
                    // global flag, accesses and version. Accesses becomes a new list, or an empty
                    // list when the report has none, so the check never receives a null
                    // collection.
                    var temp = new ReportDefinition
                    {
                        Id = report.Id,
                        CreatedById = report.CreatedById,
                        OwnerId=report.OwnerId,
                        CategoryId = report.CategoryId,
                        SubCategoryId = report.SubCategoryId,
                        IsGlobal = report.IsGlobal,
                        Accesses = report.Accesses?.ToList() ?? new List<UserPermission>(),
                        Version = report.Version
                    };

                    var accessRight = GetAccessRightForDefinition(temp, false);

                    if (accessRight != ReportAccessRight.NoAccess)
                    {
                        try
                        {
                            // Parts are attached to the report before GetReportPartsBelongToReport
                            // runs, since that method receives the report itself. Any exception
                            // while loading or projecting leaves this report out of the result
                            // instead of failing the whole call.
                            report.ReportPart = this.Repository.SelectByField<ReportPartDefinition>(rp => rp.ReportId, report.Id);
                            result.Add(new {Id = report.Id, name = report.Name, reportParts = GetReportPartsBelongToReport(report)});
                        }
                        catch { }
                    }
                }
            } 

            // Each entry is an anonymous type, so the sort key is read through the dynamic binder
            // from its "name" property.
            return result.OrderBy(o => ((dynamic)o).name).ToList();
        }

		/// <summary>
		/// Validates the embedded report.
		/// </summary>
		/// <param name="reportIdValue">The report id value.</param>
		/// <param name="reportName">Name of the report.</param>
		/// <param name="reportPartName">Name of the report part.</param>
		/// <param name="tenantId">The tenant id.</param>
		/// <returns></returns>
		/// <exception cref="TelteraModelException"></exception>
		public object ValidateEmbeddedReport(string reportIdValue, string reportName, string reportPartName, Guid? tenantId)
        {
            // Every error here is recorded under the report part name key and thrown at once, so
            // each call reports at most one error.
            var validation = ModelErrors.REPORT_PART_NAME;
            var errors = new ModelErrors();
            if (string.IsNullOrWhiteSpace(reportPartName))
            {
                errors.AddError(validation, Messages.EmbeddedReportInvalidReportPart, EmbeddedErrorCodes.EmbeddedReportPartNameError);
                throw new TelteraModelException(errors);
            }

            var reportId = Guid.Empty;
            // A blank id leaves reportId as Guid.Empty and switches to lookup by part title. A
            // non-blank value that is not a GUID is reported as report not found, with reportName
            // in the message.
            if (!string.IsNullOrWhiteSpace(reportIdValue) && !Guid.TryParse(reportIdValue, out reportId))
            {
                errors.AddError(validation, string.Format(Messages.EmbeddedReportNotFound, reportName), EmbeddedErrorCodes.EmbeddedReportNameError);
                throw new TelteraModelException(errors);
            }

            var reports = new List<ReportDefinition>();
            // With an id, at most one report is considered; an unknown id leaves the list empty,
            // which later yields report not found.
            if (reportId != Guid.Empty)
            {
                var report = Repository.Select<ReportDefinition>(reportId);
                if (report != null)
                {
                    reports.Add(report);
                }
            }
            else
            {
                //search in ReportDefinition Repo to get correct ids
                reports.AddRange(Repository.GetReportDefinitionByReportPartName(tenantId, reportPartName));
            }

            var reportResult = new List<ReportDefinition>();
            var reportPartResult = new List<ReportPartDefinition>();
            foreach(var report in reports)
            {
                var reportIGlobalFilteredResult = MelsaLor.Logic.Authorization.
                    Filters.ReportPermissionFilter.FilterGlobalReports(new List<ReportDefinition> { report }, Repository, extensibility);

                var reportFilteredResult = MelsaLor.Logic.Authorization.
                    Filters.ReportPermissionFilter.FilterReport(new List<ReportDefinition>() { report }, Repository, extensibility, null);

                if(reportFilteredResult.Count>0)
                {
                    var temp = new ReportDefinition
                    {
                        Id = report.Id,
                        CreatedById = report.CreatedById,
                        OwnerId=report.OwnerId,
                        CategoryId = report.CategoryId,
                        SubCategoryId = report.SubCategoryId,
                        IsGlobal = report.IsGlobal,
                        Accesses = report.Accesses?.ToList() ?? new List<UserPermission>(),
                        Version = report.Version
                    };

                    var accessRight = GetAccessRightForDefinition(temp, false);

                    if (accessRight != ReportAccessRight.NoAccess)
                    {
                        reportResult.Add(report);
                        // Titles are compared case-insensitively, so a part titled "SALES" matches
                        // "sales". Matches accumulate across every accessible report.
                        reportPartResult.AddRange(
                        this.Repository.SelectByField<ReportPartDefinition>(rp => rp.ReportId, report.Id)
                        .Where(rp => string.Equals(rp.Title, reportPartName, StringComparison.OrdinalIgnoreCase)));

                        // Two matches already prove the title is ambiguous, so the loop stops
                        // early.
                        if(reportPartResult.Count>1)
                        {
                            break;
                        }
                    }
                }
            }

            // The checks run in this order: ambiguity, missing report (only when an id was given),
            // missing part. For example, an id whose report is not accessible also leaves
            // reportPartResult empty, but the report-not-found error is the one raised.
            if (reportPartResult.Count > 1)
            {
                errors.AddError(validation, Messages.EmbeddedReportPartNameNotUnique, EmbeddedErrorCodes.EmbeddedReportPartNameError);
                throw new TelteraModelException(errors);
            }

            if (reportId != Guid.Empty && reportResult.Count == 0)
            {
                errors.AddError(validation, string.Format(Messages.EmbeddedReportNotFound, reportName), EmbeddedErrorCodes.EmbeddedReportNameError);
                throw new TelteraModelException(errors);
            }

            if (reportPartResult.Count == 0)
            {
                errors.AddError(validation, string.Format(Messages.EmbeddedReportPartNotFound, reportPartName), EmbeddedErrorCodes.EmbeddedReportPartNotFound);
                throw new TelteraModelException(errors);
            }

            dynamic returnedData = new ExpandoObject();
            // At this point exactly one part matched; its ReportId and Id go into an
            // ExpandoObject, so callers read ReportId and ReportPartId dynamically.
            returnedData.ReportId = reportPartResult[0].ReportId;
            returnedData.ReportPartId = reportPartResult[0].Id;

            return returnedData;
        }

		/// <summary>
		/// Deletes all archived version of report.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="UnAuthorizeException"></exception>
		public bool DeleteAllArchivedVersionsOfReport()
		{
			// Only a system admin may purge; when there is no current context, null is passed as
			// the user.
			var isAdmin = AuthorizationService.IsSystemAdmin(UserContext.Current?.CurrentUser);
			if (!isAdmin)
				throw new UnAuthorizeException();

			// The result is true whenever the repository call returns; the affected row count does
			// not change it.
			var affectedRows = this.Repository.DeleteAllArchivedVersionsOfReport();
			return true;
		}


        public Guid InsertReportAsDraft(ReportDefinition report)
        {
			// The draft key is generated here, handed to the repository and returned, so callers
			// use the returned GUID to read the draft later.
			var reportKey = new ReportKey
			{
				Key = Guid.NewGuid()
            };
            this.Repository.InsertReportAsDraft(reportKey, report, Guid.Empty, Guid.Empty);
            return reportKey.Key.Value;
        }

		public ReportDefinition GetReportAsDraftForPrinting(Guid draftId)
        {
			// Tenant and user are passed as null, so this read is not scoped the way
			// GetReportAsDraft is.
			return Repository.GetReportAsDraft(draftId, tenantId: null, userId: null);
        }

		public ReportDefinition GetReportDraftForPrinting(Guid draftId)
        {
            // The draft must be loaded first because the authorization context is built from its
            // definition.
            var reportDraft = GetReportAsDraftForPrinting(draftId);
            AuthorizeForGetReportDraftForPrinting(reportDraft);
            return reportDraft;
		}

        protected void AuthorizeForGetReportDraftForPrinting(ReportDefinition report)
        {
            // Both handlers run against the draft. The role rule is met by any one of print, email
            // or export, and HasNonViewerRight is supplied as an optional permission on the
            // definition.
            List<IAuthorizationValidatorHandler<ReportHandlerContextBase>> validators =
                new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>();
            validators.Add(new ReportAccessAuthorizeHandler());
            validators.Add(new ReportPermissionAccessAuthorizeHandler());
            var context = new ReportHandlerContextBase(this.extensibility)
            {
                ReportDefinition = report,
                RequiredUserRolePermissions = new List<System.Linq.Expressions.Expression<Func<MelsaLor.Framework.Models.Permissions.Permission, bool>>>
                {
                    //  check permission
                    o => o.Reports.Actions.Print || o.Reports.Actions.Email || o.Reports.Actions.Exporting
                },
                OptionalPermission = new List<Func<ReportDefinition, bool>>
                {
                    HasNonViewerRight,
                }
            };

            AuthorizationService.Authorizes(validators, context);
        }

		public ReportDefinition GetReportAsDraft(Guid draftId)
        {
			// The read is scoped by the current tenant and user, each null when no context is
			// present, and context variable filters are then overridden with false.
			var report = this.Repository.GetReportAsDraft(draftId, UserContext.Current?.CurrentTenant?.Id, UserContext.Current?.CurrentUser?.Id);
			OverrideContextVariableFilter(report, false);
			return report;
		}

        public int GetReportingAccessPriority(Guid reportingId)
        {
            // The base implementation computes the priority unchanged.
            return base.GetReportingAccessPriority(reportingId);
		}

		public PagedResult<List<string>> LoadReportFilterFieldData(ReportFilterFieldPagedRequest pagedRequest)
		{
			// Without a report parameter, an empty result is returned without validation or
			// paging.
			if (pagedRequest.ReportParameter == null)
				return new PagedResult<List<string>>{Result = new List<string>()};

			ValidateReportIdForLoadReportFilterFieldData(pagedRequest.ReportParameter);

			// The id is validated first, then values come from the saved report resolved from the
			// parameter.
			var values = GetFilterFieldData(ResolveSavedReport(pagedRequest.ReportParameter));
			
			if (pagedRequest.IncludeBlank)
			{
				// Each insert goes to index 0, so the last insert ends up first. With both flags
				// set, values [a, b] become [All, Null, Blank, a, b].
				values.Insert(0, ParameterConstant.QueryBlank);
				values.Insert(0, ParameterConstant.QueryNull);	
			}
            
			if (pagedRequest.IncludeAll)
				values.Insert(0, ParameterConstant.QueryAll);            
            
			//start filter
			pagedRequest.RemoveEmptyCriteria();
			pagedRequest.Criteria = pagedRequest.Criteria ?? new List<Framework.Models.Paging.SearchCriteria>();
			// Only the first criterion whose key matches the text-search column, compared
			// case-insensitively, is used; any others are ignored.
			var textCriteria = pagedRequest.Criteria.FirstOrDefault(o => string.Equals(o?.Key, ReportFilterFieldPagedRequest.FilterTextSearchByColumnName, StringComparison.OrdinalIgnoreCase));//return only first criteria for filter
		    if (textCriteria != null && !string.IsNullOrWhiteSpace(textCriteria.Value))
			{
			    // A case-insensitive substring match drops null rows, and it also applies to the
			    // prepended tokens, so "ll" can keep a token whose text contains it.
			    values = values.Where(row => 
                                          row != null && row.IndexOf(textCriteria.Value, StringComparison.OrdinalIgnoreCase)>-1
        		                         ).ToList();
			}
		    //end filter
            
			values = values.Select(v => string.IsNullOrEmpty(v) ? ParameterConstant.QueryAll : v).ToList();
			// Any sort orders the caller supplied are replaced by an empty list before paging.
			// Empty or null values have already been mapped to QueryAll.
			pagedRequest.SortOrders = new List<Framework.Models.Paging.SortOrder>();
			return PagingUtil.CreatePageResult(values, pagedRequest);
        }
    }
}

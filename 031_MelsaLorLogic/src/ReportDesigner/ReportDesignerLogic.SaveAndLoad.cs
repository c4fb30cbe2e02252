/*
 * Saves and loads report definitions for the report designer. SaveReport checks for concurrent
 * edits and save permissions unless the save is a draft, then checks tenant access and normalizes
 * the report: filters, excluded relationships, margins, user names, schedules and themes. It then
 * hands off to ResolveReportForSaving for a full save or to SaveReport2 for a draft. The loaders
 * fetch a report, check read access, and prepare its filters and themes before returning it. The
 * IsReportValid overloads first detect filter drift, then run a validator visitor, and turn
 * exceptions into a failed OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.Report;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
	public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
	{
		/// <summary>
		/// Data sources that reference no query source are replaced by the stored report's data
		/// sources, so the definition is complete without the physical check.
		/// </summary>
		private void ForceReloadUnreferencedData(ReportDefinition report)
		{
			// The stored copy is fetched only when at least one data source has no QuerySourceId.
			// If no stored report is found, the posted data sources are kept.
			if (report.ReportDataSource.Any(ds => !ds.QuerySourceId.HasValue))
			{
				var storedReport = Repository.GetReport(report.Id, ReportProperty.ReportDataSource, GetTenantReportParams);
				report.ReportDataSource = storedReport?.ReportDataSource ?? report.ReportDataSource;
			}
		}

		protected void AuthorizeForSavingReport(ReportKey reportKey, ReportDefinition report, bool insertWithAssignedId, bool isSaveAs)
		{
			// checkPostedReport is true when the save targets an identified report, assigns its own id, or is a
			// save-as. It decides which definition the handlers see. isNew is true when the save
			// targets no identified report, assigns its own id, or is a save-as; it decides which
			// permission is required below. Note that reportKey may be null here.
			var hasKey = reportKey?.Key != null && reportKey.Key != Guid.Empty;
			// Example: an existing key with no assigned id and no save-as gives checkPostedReport
			// true and isNew false, so OverwriteExistingReport is required. A null key gives
			// checkPostedReport false and isNew true, so the handlers get a null ReportDefinition
			// and CanCreateNewReport is required.
			var checkPostedReport = hasKey || insertWithAssignedId || isSaveAs;
			var isNew = !hasKey || insertWithAssignedId || isSaveAs;

			// Default tenant ids are assigned to the category and subcategory before the context
			// copies them.
			AssignDefaultTenantId(new[] { report.Category, report.SubCategory });

			var authorizeHandlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
			{
				new ReportAccessAuthorizeHandler(),
				new ReportCategoryAccessAuthorizeHandler(),
				new ReportPermissionAccessAuthorizeHandler()
			};

			var context = new ReportHandlerContextBase(extensibility)
			{
				ReportDefinition = checkPostedReport ? report : null,
				ReportId = reportKey?.Key ?? Guid.Empty,
				Category = report.Category,
				SubCategory = report.SubCategory,
				CheckingSavableCategory = true,
				RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
				{
					p => isNew
						? p.Reports.CanCreateNewReport.Value
						: p.Reports.Actions.OverwriteExistingReport
				},
				OptionalPermission = new List<Func<ReportDefinition, bool>>
				{
					r => r.Published.HasValue && r.Published.Value,
					r => checkPostedReport
						&& r.Category != null
						&& r.Category.Disabled == 0
						&& r.SubCategory != null
						&& r.SubCategory.Disabled == 0
				}
			};

			// All three handlers receive the same context.
			AuthorizationService.Authorizes(authorizeHandlers, context);
		}

		public ReportSavingResult SaveReport(
				ReportKey reportKey, ReportDefinition report, ReportSection reportSection,
				Guid? tenantId, bool saveAsDraft, bool isSaveAs, bool ignoreCheckChange,
				bool insertWithAssignedId = false, bool increaseVersion = true, bool overrideCalculatedFields = false, bool ignoreValidate = false)
		{
			if (!saveAsDraft)
			{
				// Optimistic concurrency applies only when overwriting an existing report; a
				// save-as or an unkeyed save skips it. A detected modification throws
				// TelteraModelException under the "Save" key before authorization runs.
				if (!isSaveAs && reportKey != null && reportKey.Key.HasValue)
				{
					if (IsReportModified(reportKey, report))
					{
						var errors = new ModelErrors();

						errors.AddError("Save", Messages.ConcurrencyUpdateOccur, ErrorType.System);
						throw new TelteraModelException(errors);
					}
				}

				AuthorizeForSavingReport(reportKey, report, insertWithAssignedId, isSaveAs);
			}

			// The cache is cleared for drafts too, before the tenant check can throw.
			ClearReportCache(report);

			#region Handle tenant
			var context = new Authorization.Validators.TenantAccessHandlerContext
			{
				Repository = Repository,
				TenantId = tenantId
			};

			// Tenant access is authorized on every path, including drafts.
			AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext, Authorization.Validators.TenantAccessAuthorizeHandler>(context);

			ResetFilterFields(report);
			#endregion

			#region Handle excluded table
			if (report.ReportRelationship != null)
			{
				// Union removes duplicates. Example: existing [A] and expanded PkTableIds [A, B]
				// give [A, B].
				var expRelPkIds = report.ReportRelationship
					.Where(x => x.IsExpandedRelationship).SelectMany(x => x.PkTableIds);

				if (expRelPkIds.Any())
				{
					report.ExcludedRelationshipIds = report.ExcludedRelationshipIds.Union(expRelPkIds).ToList();
				}
			}
			#endregion

			ApplyMarginSettings(report);

			FillUserNames(report);

			RemoveUnauthorizedSchedules(report);

			// Dynamic query source fields are reset to an empty list, so none are persisted with
			// the report.
			report.DynamicQuerySourceFields = new List<Framework.Models.QuerySourceField>();

			// The stored procedure parameter filter update runs only for full saves.
			if (!saveAsDraft)
			{
				UpdateParamFilterForStoreProcedure(report);
			}

			ApplyThemeToReportParts(report);

			if (!saveAsDraft)
			{
				// ignoreValidate is not passed on here; only the draft path forwards it.
				return ResolveReportForSaving(reportKey, report, reportSection, ignoreCheckChange, false, isSaveAs, insertWithAssignedId, increaseVersion, overrideCalculatedFields);
			}

			// Drafts reach this point without the concurrency check or save authorization.
			return SaveReport2(reportKey, report, reportSection, ignoreCheckChange, ignoreValidate, overrideCalculatedFields);
		}

		public ReportSavingResult InsertReportWithNewFormat(ReportDefinition report)
		{
			// The id is fixed first so that the category insert and the existence check both use
			// the final id.
			if (report.Id == Guid.Empty)
				report.Id = Guid.NewGuid();

			InsertReportCategory(report);
			ThrowIfReportExists(report);

			return Repository.InsertReportWithNewFormat(report);
		}

		public ReportDefinition GetReportDefinition(ReportKey reportKey, bool loadDraft = true, bool validateDataSource = true, string errorKey = "")
		{
			// Without a key, an empty definition is returned and no access checks run.
			if (reportKey == null || !reportKey.Key.HasValue)
			{
				return new ReportDefinition();
			}

			var haveSystemAdminPermiss = false;
			var report = GetReportForRendering(reportKey.Key.Value, out haveSystemAdminPermiss, loadDraft);

			// validateDataSource false skips the physical check and instead fills unreferenced
			// data sources from storage.
			if (validateDataSource)
			{
				ValidatePhysicalDataSources(report, errorKey);
			}
			else
			{
				ForceReloadUnreferencedData(report);
			}

			EnsureReadAccess(report);
			CopyReportDefinitionFields(report);
			// The accessible-report check is skipped when GetReportForRendering reports system
			// admin permission.
			if (!haveSystemAdminPermiss)
			{
				ReportPermissionFilter.ValidateAccessibleReport(report, Repository, extensibility);
			}

			UpdateParamFilterForStoreProcedure(report, false);

			CollectFilterQuerySourceIds(report);
			ApplyThemeToReportParts(report);

			return report;
		}

		public ReportDefinition GetReportDefinitionForDesigner(ReportKey reportKey, bool loadDraft = true,
			bool validateDataSource = true, string errorKey = "")
		{
			// The designer variant adds data source merging and filter field updates after the
			// standard load.
			var report = GetReportDefinition(reportKey, loadDraft, validateDataSource, errorKey);
			MergeDataSources(report);
			UpdateFilterFields(report);

			return report;
		}

		public List<OperationResult> AreReportsValid(List<Guid> reportIds)
		{
			var result = new List<OperationResult>();
			// Returns one result per id, in input order; a duplicate id is validated twice.
			if (reportIds ==null || reportIds.Count == 0)
			{
				return result;
			}

			foreach (var reportId in reportIds)
			{
				result.Add(IsReportValid(reportId));
			}

			return result;
		}

		public OperationResult IsReportValid(Guid? reportId, bool loadDraft = true, bool isRequestFromReportDesigner = false)
		{
			var result = new OperationResult();
			// No report id counts as valid.
			if (!reportId.HasValue)
			{
				result.Success = true;

				return result;
			}
			var report = new ReportDefinition();
			try
			{
				var reportInfo = LoadReportDefinition(new ReportKey { Key = reportId });
				// Filter drift is checked only when the loaded report is not marked deleted.
				if (!reportInfo.State.Equals(EntityState.Delete))
				{
					var parameters = BuildFilterFields(reportInfo);
					var differentState = GetFilterFieldsMode(parameters);
					var differRecord = BuildWhereClause(parameters, differentState);

					var editFilterFields = ReorderFilterFields(reportInfo);
					var positionChanged = FilterFieldsChanged(editFilterFields, reportInfo.ReportFilter.FilterFields);

					// && binds tighter than ||. Example: differentState 0 with a changed position
					// fails only when isRequestFromReportDesigner is true.
					if ((differentState != 0 && !string.IsNullOrEmpty(differRecord)) || positionChanged && isRequestFromReportDesigner)
					{
						result.Success = false;
						var type = string.Empty;

						if (differentState == (int)EntityState.Delete)
							type = Messages.FilterDeletedMessage;
						else if (differentState == (int)EntityState.Insert)
							type = Messages.FilterAddedMessage;
						else if (differentState == (int)EntityState.Update)
							type = Messages.FilterUpdatedMessage;
						else if (positionChanged && isRequestFromReportDesigner)
						{
							// A position-only change reports the None state, so the error key
							// differs from the add, delete and update cases.
							differentState = (int)EntityState.None;
							type = Messages.FilterPositionUpdatedMessage;
						}

						// The state text fills {0} and the differing filter name fills {1},
						// followed by the save-change prompt.
						if (!string.IsNullOrEmpty(differRecord))
							type = string.Format("The filter '{1}' has been {0}<br/>{2}",
							type, differRecord, Messages.SaveChangeMessage);
						else
							type = string.Format("A filter has been {0}<br/> {1}",
								type, Messages.SaveChangeMessage);

						var messages = new List<string> { type };

						result.Messages = new List<ModelError>
						{
							new ModelError
							{
								// The key is the numeric state, so callers can tell which kind of
								// change occurred.
								Key = differentState.ToString(),
								Messages = messages
							}
						};

						return result;
					}

				}

				// Loads with validateDataSource false, so unreferenced data sources are reloaded
				// rather than physically checked before the definition overload validates them.
				report = GetReportDefinition(new ReportKey { Key = reportId }, loadDraft, false);
			}
			catch (TelteraModelException ex)
			{
				LogMessage(ex.ToString());
				result.Success = false;
				// Model errors are passed through unchanged.
				result.Messages = ex.Messages;
				return result;
			}
			catch (UnAuthorizeException ex)
			{
				LogMessage(ex.ToString());
				var errors = new ModelErrors();
				// Authorization failures are replaced by a single no-permission message.
				errors.AddError(string.Empty, Messages.ReportUserHasNoPermissionToViewReport, ErrorType.System);
				result.Messages = errors.Errors;
				result.Success = false;
				return result;
			}
			catch (Exception exp)
			{
				LogMessage(exp.ToString());
				// Other exceptions are logged and fail with no messages set.
				result.Success = false;
				return result;
			}

			return IsReportValid(report);
		}

		public OperationResult IsReportValid(ReportDefinition reportDefinition)
		{
			var result = new OperationResult();
			try
			{
				if (reportDefinition != null)
				{
					if (!reportDefinition.IsGlobal)
					{
						// A tenant-level user who is not a system admin fails on a non-global
						// report with no TenantId.
						var isTenantAdmin = AuthorizationService.IsTenantLevel() && !AuthorizationService.IsSystemAdmin();

						if (isTenantAdmin && !reportDefinition.TenantId.HasValue)
						{
							var errors = new ModelErrors();
							errors.AddError(string.Empty, Messages.ReportTenantUserCannotViewSystemReport, ErrorType.System);
							result.Messages = errors.Errors;
							result.Success = false;
							return result;
						}
					}
				}

				var reportValidator = new ReportValidatorVisitor(ReportUtility.GetReportRelatedData(reportDefinition, 0, extensibility, GlobalSetting));
				reportDefinition.Accept(reportValidator);
				result.Messages = reportValidator.Errors.Errors;
				// Success requires a non-null definition and no validator errors.
				result.Success = reportDefinition != null && !reportValidator.Errors.Errors.Any();
			}
			catch (TelteraModelException ex)
			{
				LogMessage(ex.ToString());
				result.Success = false;
				result.Messages = ex.Messages;
				return result;
			}
			catch (Exception exp)
			{
				LogMessage(exp.ToString());
				result.Success = false;
				return result;
			}

			return result;
		}

		public ReportDefinition GetReportDefinition(Guid reportId, ReportProperty reportProperty = ReportProperty.None)
		{
			var report = Repository.GetReport(reportId, reportProperty, GetTenantReportParams);
			var emptyParams = string.IsNullOrEmpty(report.Params);

			// A report with non-empty Params is marked for update, written back with
			// ReportSection.None, and re-read with KeepValueAndFormat and KeepComponent, so the
			// caller receives the stored result.
			if (!emptyParams)
			{
				report.SetState(EntityState.Update);
				Repository.UpdateReport(report, ReportSection.None, false, false);
				report = Repository.GetReport(reportId, reportProperty, null, null,
					ReportExtraProperty.KeepValueAndFormat | ReportExtraProperty.KeepComponent);
			}

			EnsureReadAccess(report);
			CopyReportDefinitionFields(report);
			// Unlike the key-based loader, the accessible-report check runs unconditionally here.
			ReportPermissionFilter.ValidateAccessibleReport(report, Repository, extensibility);
			UpdateParamFilterForStoreProcedure(report, false);
			ApplyThemeToReportParts(report);

			return report;
		}

		public ReportDefinition GetReportDefinitionWithNewFormat(Guid reportId, ReportProperty reportProperty = ReportProperty.None)
		{
			// Performs the same Params write-back and re-read as the loader above, but with no
			// access checks, filter updates or theme application.
			var report = Repository.GetReportWithNewFormat(reportId, reportProperty, null);
			var emptyParams = string.IsNullOrEmpty(report.Params);

			if (!emptyParams)
			{
				report.SetState(EntityState.Update);

				Repository.UpdateReport(report, ReportSection.None, false, false);
				report = Repository.GetReportWithNewFormat(reportId, reportProperty, null);
			}

			return report;
		}

		public ReportDefinition GetReportInformation(Guid? reportId, int? version)
		{
			if (!reportId.HasValue)
			{
				return new ReportDefinition();
			}

			// savedVersion is null when no row matches. In that case any requested version differs
			// from it and loads history. Example: stored 3, requested 2 loads history; requested 3
			// or none returns current information.
			var savedVersion = Repository
				.SelectByField<ReportDefinition>(d => d.Id, reportId.Value)
				.FirstOrDefault()?.Version;
			// History is loaded only when the requested version differs from the stored version;
			// the stored version, or none, returns current information.
			if (version.HasValue && version != savedVersion)
			{
				return LoadReportHistoryDefinition(reportId.Value, version.Value);
			}

			return Repository.GetReportInformation(reportId.Value, GetTenantReportParams);
		}

		public bool ValidateFilter(Guid reportId)
		{
			var report = Repository.GetReport(reportId, GetTenantReportParams, null);
			// Returns false at the first required filter field whose value is null or empty. With
			// no required fields, or no fields at all, it returns true.
			foreach (var filterField in report.ReportFilter.FilterFields)
			{
				if (filterField.Required)
				{
					if (string.IsNullOrEmpty(filterField.Value))
						return false;
				}
			}

			return true;
		}

		public List<Report> GetReportByCategory(Guid? tenentId, Guid? categoryId)
		{
			// Passes straight through to the repository with no authorization checks.
			return Repository.GetReportByCategory(tenentId, categoryId);
		}

		public List<Report> GetReportByCategoryAndSubCategory(Guid? tenantId, Guid? categoryId, Guid? subCategoryId)
		{
			return Repository.GetReportByCategoryAndSubCategory(tenantId, categoryId, subCategoryId);
		}
	}
}

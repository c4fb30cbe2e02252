/*
 * Saves changes to a report's data model and re-synchronises the fields of dynamic query sources
 * that carry tenant hidden parameters. UpdateReportDataModel first authorizes the caller: an
 * existing report needs edit rights, anything else needs create rights. It then loads the stored
 * draft or report and hands the incoming report to CheckDifferentQuerySourceSchemas. That method
 * takes the filter built by BuildFilterSettings, marks stale fields Deleted and appends new ones
 * on the report's DynamicQuerySourceFields list. The data model is copied onto the stored report
 * and saved only when that check reports a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Utility;
using MelsaLor.Core;
using MelsaLor.Framework.Enums;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Contracts;
using MelsaLor.Utility;
using System.Transactions;
using System.Collections.Concurrent;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Reports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelsaLor.Resource;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Logic.Authorization.AuthorizeHandler;

namespace MelsaLor.Logic.ReportDesigner
{
	/*
	 * This is the logic for the backend. It contains all of the logic necessary to run the Report Designer, 
	 * and will call the SystemRepository if the data is needed to save to or read from the database.
	 */
	public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
	{
		public ReportSavingResult UpdateReportDataModel(ReportKey reportKey, ReportDefinition report)
		{
			// Check access edit report
			if (reportKey.Key != null && ReportExists(reportKey.Key))
			{
				var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>();
				handlers.Add(new ReportAccessAuthorizeHandler());
				handlers.Add(new ReportPermissionAccessAuthorizeHandler());
				// The optional permission denies a report that names a task unless its status is
				// WaitingForActivation. Otherwise it grants access when the schedule-job check or
				// the owner check returns true.
				var context = new ReportHandlerContextBase(this.extensibility)
				{
					ReportId = reportKey.Key.Value,
					// Add conditions must has one
					OptionalPermission = new List<Func<ReportDefinition, bool>>
					{
						(rpDef) => 
						{
							// TaskId must empty if this is not a job
							if (!string.IsNullOrEmpty(rpDef.TaskId) && (rpDef.Status != TaskStatus.WaitingForActivation))
							{
								return false;
							}

	                        // A null result (no procedure, no owner) is not a grant, so a report
	                        // with neither yields false.
	                        return new List<bool?>
							{
								// Check access edit rp of schedule job
								CheckPermissionOfScheduleJob(rpDef.ProcedureName),
								// Check access edit owner
								CheckEditOwner(rpDef.OwnerId),

	                        }.Any(p => p == true);
	                    }
					},
				};

				AuthorizationService.Authorizes(handlers, context);
			}
			else
			{
#pragma warning disable CS0618
				// Reached when the key is null or no report exists for it.
				AuthorizationService.RequirePermission(p => p.Reports.CanCreateNewReport.Value);
#pragma warning restore CS0618
			}

			// This default success result carries the unchanged incoming report and is returned
			// without saving when no query source change is found.
			ReportSavingResult result = new ReportSavingResult()
			{
				ReportKey = reportKey,
				Report = report,
				Success = true
			};

			ReportDefinition dbReport = new ReportDefinition();

			// if the report has already been saved, get the draft first
			if (reportKey != null)
			{
				if (reportKey.Key != null)
				{
					// A draft takes precedence over the stored report. Without a key the incoming
					// report is its own base, so the copies below assign the report to itself.
					dbReport = GetReportAsDraft(reportKey.Key.Value);
					if (dbReport == null)
						dbReport = Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);
				}
				else
					dbReport = report;
			}
			else
				dbReport = report;

			//take query source Fields from dbReport;
			report.DynamicQuerySourceFields = dbReport.DynamicQuerySourceFields;
			// report and dbReport now share one field list object, so the states and additions
			// made by the check also land on dbReport. Any dynamic fields sent with the incoming
			// report are discarded.
			if (CheckDifferentQuerySourceSchemas(report))
			{
				dbReport.ReportDataSource = report.ReportDataSource;
				// update to dbReport
				dbReport.DynamicQuerySourceFields = report.DynamicQuerySourceFields;
				dbReport.ReportFilter = report.ReportFilter;
				dbReport.ReportRelationship = report.ReportRelationship;

				result = SaveReport2(reportKey, dbReport, ReportSection.QuerySourceField, true);
			}

			return result;
		}
		public bool CheckDifferentQuerySourceSchemas(ReportDefinition report)
		{
			ReportFilterSetting filter = BuildFilterSettings(report);
			// Only parameter filter fields whose value equals GlobalSetting.HiddenFilterValue are
			// considered. With none, the method returns false and nothing is changed.
			List<ReportFilterField> listFilterAsHiddenParameter = filter.FilterFields.Where(x => x.IsParameter == true && x.Value == GlobalSetting.HiddenFilterValue).ToList();

			// Gather distinct querysource of hidenden filter
			if (listFilterAsHiddenParameter == null || listFilterAsHiddenParameter.Any() == false)
				return false;

			// Guarantees a list for the Where and Add calls below.
			report.DynamicQuerySourceFields = report.DynamicQuerySourceFields ?? new List<QuerySourceField> { };	

			// A hidden parameter without a query source id is grouped under Guid.Empty.
			List<Guid> distinctQuerySourceId = listFilterAsHiddenParameter.Select(p => p.QuerySourceId ?? Guid.Empty).Distinct().ToList();
			report.DynamicQuerySourceFields.ForEach(node => node.QuerySourceId = report.DynamicQuerySourceFields.FirstOrDefault(f => f.Id == node.Id)?.QuerySourceId ?? Guid.Empty);
			var isChange = false;
			bool includeAlias = false;
			// Passing includeAlias as false keeps the sources' own names and order.
			var querySources = GetReportQuerySources(report.TenantId, distinctQuerySourceId, includeAlias);
			foreach (var qsId in distinctQuerySourceId)
			{
				var dataQuerySource = querySources.FirstOrDefault(x => x.Id == qsId);
				// Only dynamic sources are resynchronised. An id not found among the tenant's
				// sources is handled like a dynamic one.
				if (dataQuerySource != null && dataQuerySource.IsDynamic == false)
					continue;

				var dynamicFieldSource = report.DynamicQuerySourceFields.Where(x => x.QuerySourceId == qsId).ToList();
				// Falls back to the stored fields of the source when the report holds none for it.
				if (dynamicFieldSource == null || dynamicFieldSource.Any() == false)
					dynamicFieldSource = Repository.GetQuerySourceFields(qsId);

				var intactFields = LoadFilterParameterFields(qsId, filter, report.TenantId);

				// When this returns true the source counts as changed. Fields are matched by name,
				// query source id and data type, with multi-value parameters excluded on both
				// sides.
				if (AreFieldListsEquivalent(dynamicFieldSource, intactFields))
				{
					isChange = true;
					intactFields = intactFields.Where(x => x.TelteraDataType != "MultiValueParameter").ToList();
					// Example: with report fields A(int) and B(string) and loaded fields A(int)
					// and C(date), B is marked Deleted, C is appended and A is untouched. Deleted
					// fields stay in the list and carry only their state.
					foreach (var dynamicFieldHasDiff in report.DynamicQuerySourceFields.Where(x => x.QuerySourceId == qsId))
					{
						// Mark state is delete in dynamicFieldSource
						if (dynamicFieldHasDiff.TelteraDataType != "MultiValueParameter" && intactFields.FirstOrDefault(x => x.Name == dynamicFieldHasDiff.Name && x.QuerySourceId == dynamicFieldHasDiff.QuerySourceId && x.TelteraDataType == dynamicFieldHasDiff.TelteraDataType) == null)
							dynamicFieldHasDiff.State = EntityState.Deleted;
					}

					// Add QuerySourceFld with state is Added
					foreach (var fieldInSource in intactFields)
					{
						if (report.DynamicQuerySourceFields.FirstOrDefault(x => x.Name == fieldInSource.Name && x.QuerySourceId == qsId && x.TelteraDataType == fieldInSource.TelteraDataType) == null)
							report.DynamicQuerySourceFields.Add(fieldInSource);
					}
				}
			}
			return isChange;
		}
		private List<ReportField> GetReportFieldsForSources(Guid? tenantId, IEnumerable<Guid> querySourceIds)
		{
			var querySources = GetReportQuerySources(tenantId, querySourceIds);
			// Each field of every returned source becomes a ReportField tagged with its source's
			// type.
			return querySources.SelectMany(p => p.Fields.Select(f => new ReportField(f) { QuerySourceType = p.Type })).ToList();
		}
		private List<ReportQuerySource> GetReportQuerySources(Guid? tenantId, IEnumerable<Guid> ids, bool includeAlias = false)
		{
			// Uses the given tenant, else the current user's. Categories are cached per that value
			// and read from the repository only when the cache has none.
			var existQueryUser = tenantId ?? UserContext.Current.CurrentUser?.TenantId;
			var listQuerySourceCategories = AppCache.Instance.GetOrAddDataSourceCategories(existQueryUser, () => Repository.GetReportDataSourceCategories(existQueryUser));
			var querySources = listQuerySourceCategories.SelectMany(p => p.QuerySource).ToList();
			// Each source's Name is overwritten with its Alias, and the list is then sorted
			// ordinally by that name.
			if (includeAlias)
			{
				querySources.ForEach(x => { x.Name = x.Alias; });
				querySources.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.Ordinal));
			}
			// Names are localized in place after any alias swap.
			querySources.ForEach(x => Localization.TranslateInplaceReportQuerySource(x));
			return querySources;
		}

		private ReportFilterSetting BuildFilterSettings(ReportDefinition report)
		{
			// Only root data sources are used; a missing query source id becomes Guid.Empty.
			var rpDatasourceInDraft = report.ReportDataSource.Where(p => p.TitleType == ReportTypeTitle.RootDataSource).Select(p => p.QuerySourceId.GetValueOrDefault()).ToList();
			// Only fields flagged MatchedTenant are treated as tenant fields.
			var rootClusteredList = Repository.GetQuerySourceFields(rpDatasourceInDraft).Where(x => x.MatchedTenant).ToList();
			var filterSetting = ObjectCloner.Clone(report.ReportFilter);

			var listTenant = new List<string>();

			// With no current tenant, every tenant's id is allowed; otherwise only the current
			// tenant's.
			if (UserContext.Current.CurrentTenant?.Id == null)
				listTenant = Repository.GetAllTenants()?.Select(x => x.TenantID).ToList();
			else
				listTenant.Add(UserContext.Current.CurrentTenant.TenantID);

			var hiddenParameters = new List<ReportFilterField>();

			foreach (var field in rootClusteredList)
			{
				// Get tenant filter field
				var filterField = filterSetting.FilterFields.FirstOrDefault(x => x.QuerySourceFieldId == field.Id);

				if (filterField != null)
				{
					var lstTenantFieldValue = new List<string>();
					if (!string.IsNullOrEmpty(filterField.Value))
						lstTenantFieldValue = filterField.Value.Split(new[] { GlobalSetting.StoredProcParamDelimiter }, StringSplitOptions.RemoveEmptyEntries).ToList();
					// get tenant in querysource field, in list tenant and not in the Filter
					var intactTenantList = lstTenantFieldValue.Where(t => listTenant.Any(x => x == t)).ToList();
					// Example: with allowed tenants A and C, a value holding A, B and C keeps only
					// A and C, rejoined by the delimiter. With no allowed tenant left, the value
					// becomes empty.
					filterField.Value = intactTenantList.Any() ? string.Join(GlobalSetting.StoredProcParamDelimiter, intactTenantList) : string.Empty;
				}
				else
				{
					if ("MultiValueParameter" == field.TelteraDataType)
					{
						// A multi-value tenant field with no filter and more than one allowed
						// tenant raises a model error carrying Messages.HiddenParameterError, and
						// no parameter is added for it.
						if (listTenant.Count > 1)
						{
							ModelErrors errors = new ModelErrors();
							errors.AddError(
								string.Empty,
								Messages.HiddenParameterError);
							throw new TelteraModelException(errors);
						}
					}

					// Otherwise an invisible equality base-filter parameter is added whose value
					// holds all allowed tenants joined by the delimiter.
					hiddenParameters.Add(
						new ReportFilterField
						{
							QuerySourceFieldId = field.Id,
							QuerySourceId = field.QuerySourceId,
							Value = string.Join(GlobalSetting.StoredProcParamDelimiter, listTenant),
							OperatorId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.Equal.GetUid(),
							IsParameter = true,
							Visible = false,
							SourceFieldName = field.Name,
							Alias = field.Alias,
							Type = FilterFieldType.BaseFilter
						});
				}
			}

			if (hiddenParameters.Any())
			{
				filterSetting.FilterFields.AddRange(hiddenParameters);
			}

			return filterSetting;
		}

		/// <summary>
		/// A report run by a scheduled job (it names the job's procedure) may be edited by users who
		/// may schedule for system users; null when the report is no job.
		/// </summary>
		private bool? CheckPermissionOfScheduleJob(string procedureName)
		{
			if (string.IsNullOrEmpty(procedureName))
				return null;
			return AuthorizationService.HasPermission(p => p.Scheduling.SchedulingScope.SystemUsers);
		}

		/// <summary>
		/// The report's owner may edit it; null when the report has no owner.
		/// </summary>
		private bool? CheckEditOwner(Guid? ownerId)
		{
			if (ownerId == null)
				return null;
			// With no current user the owner id is compared with null, which yields false.
			return ownerId == UserContext.Current?.CurrentUser?.Id;
		}
	}
}

using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
	/// <summary>
	/// Base implementation of <see cref="MelsaLor.Framework.ISystemRepository" /> for RDBMS type.
	/// </summary>
	public abstract partial class RDBMSSystemRepository : ISystemRepository
	{
		/// <summary>
		/// Loads the report access permission of specified report.
		/// </summary>
		/// <param name="reportId">The report identifier.</param>
		public List<UserPermission> LoadReportAccess(Guid reportId)
		{
			// A null DashboardId is passed so the lookup is by report alone.
			return this.Query<UserPermission>(this.Queries.GetUserPermissions, new
			{
				ReportId = reportId,
				DashboardId = (Guid?)null
			});
		}

		/// <summary>
		/// Gets email variables by specified paged request.
		/// </summary>
		public PagedResult<List<SystemVariable>> LoadEmailVariables(SystemVariablePagedRequest variablePagedRequest)
		{
			var variables = this.Query<SystemVariable>(this.Queries.GetEmailVariables(variablePagedRequest.ReportingType));
			// Criteria narrow the list one after another, so several criteria combine as AND.
			// Filtering runs in memory on the full list before paging.
			foreach (var criteria in variablePagedRequest.Criteria)
			{
				// The value is lowered once and every field is lowered before the Contains test,
				// giving a case-insensitive match; null fields count as empty, so they match only
				// an empty search value.
				var value = criteria.Value.ToLower();
				if (criteria.Key.Equals(QueryParameter.VALUE, StringComparison.InvariantCultureIgnoreCase))
				{
					variables = variables.Where(m => (m.VariableValue ?? string.Empty).ToLower().Contains(value)).ToList();
				}
				else if (criteria.Key.Equals(QueryParameter.CATEGORY_NAME, StringComparison.InvariantCultureIgnoreCase))
				{
					variables = variables.Where(m => (m.Category ?? string.Empty).ToLower().Contains(value)).ToList();
				}
				else
				{
					// Any key other than value or category filters on the variable name.
					variables = variables.Where(m => (m.Name ?? string.Empty).ToLower().Contains(value)).ToList();
				}
			}
			return variables.CreatePageResult(variablePagedRequest);
		}

		/// <summary>
		/// Gets subscription of specified report.
		/// </summary>
		public List<Subscription> GetReportSchedules(Guid reportId)
		{
			// Subscriptions whose Report is null are dropped, so schedules of a missing report are
			// not returned.
			var subscriptions = SelectByField<Subscription>(s => s.ReportId, reportId).Where(m => m.ReportId != null).ToList();
			if (subscriptions != null && subscriptions.Count > 0)
			{
				// One query fetches all filter fields of the report, which are then split per
				// subscription by SubscriptionId instead of querying each subscription.
				var subscriptionFields = Query<SubscriptionFilterField>(Queries.GetReportSubscriptionFilterField, new
				{
					ReportId = reportId
				});
				foreach (var s in subscriptions)
				{
					// A subscription with no filter fields gets an empty list, not null.
					s.SubscriptionFilterFields = subscriptionFields.Where(m => m.SubscriptionId == s.Id).ToList();
				}
			}
			return subscriptions;
		}

		/// <summary>
		/// Gets user by user name and tenant identifier.
		/// </summary>
		/// <param name="user">The user to look up.</param>
		/// <param name="allowDuplicateUser">Tells whether the same user name may exist in several tenants.</param>
		/// <param name="allowUsingUserId">Whether the user identifier is used when it is set.</param>
		/// <returns>User model of the specified user name and tenant identifier.</returns>
		public User GetUserByUserNameAndTenantId(UserDetail user, Func<bool> allowDuplicateUser, bool allowUsingUserId = true)
		{
			// A set user identifier wins over name and tenant when allowed; an empty Guid falls
			// through to the name lookup.
			if (user.Id != Guid.Empty && allowUsingUserId)
			{
				return Query<UserDetail>(Queries.GetUserById, new
				{
					Id = user.Id
				}).FirstOrDefault();
			}

			// The tenant is only part of the match when duplicate names across tenants are
			// allowed; otherwise the name alone identifies the user.
			if (allowDuplicateUser())
			{
				return Query<UserDetail>(Queries.GetUserByUserNameAndTenantId, new
				{
					user.UserName,
					user.TenantId
				}).FirstOrDefault();
			}

			return GetUserByUserName(user.UserName);
		}

		public List<QuerySourceInfo> GetQuerySourceInformation(Guid connectionId, String type = "")
		{
			var parameters = Query<Object>(Queries.GetBasicQuerySourceInfo, new
			{
				ConnectionId = connectionId,
				Type = type

			});
			// Each untyped row is turned into a QuerySourceInfo through Load, in query order.
			return parameters.Select(x => new QuerySourceInfo().Load(x)).ToList();
		}

		public List<Tenants> GetTenantsByTenantDisplayIds(List<string> tenantDisplayIds)
		{
			var query = Queries.GetTenantsByTenantDisplayIds(tenantDisplayIds);
			return Query<Tenants>(query);
		}

		public List<QuerySourceCategory> GetQuerySourceCategoryByConnectionIds(List<Guid> connectionIds)
		{
			return Query<QuerySourceCategory>(Queries.GetQuerySourceCategoryByConnectionIds(connectionIds));
		}

		protected Dapper.DynamicParameters GenerateReportDashboardSearchParameters(List<SearchCriteria> searchCriterias)
		{
			var parameters = new DynamicParameters();
			var propertiesQuerySourceInfo = typeof(QuerySourceInfo).GetFields();
			if (searchCriterias == null) return parameters;
			string patternSearch = "%{0}%";
			foreach (var item in searchCriterias)
			{
				// Criteria with a null value are skipped here, as in the report and subscription
				// builders below.
				if (item.Value != null)
				{
					// For Contains the value is wrapped as %value% for a LIKE match, and any
					// literal % in the input is bracketed as [%] so it matches a percent sign
					// instead of acting as a wildcard. Other operations pass the value unchanged.
					var value = item.Operation == SearchOperation.Contains ? String.Format(patternSearch, item.Value.Replace("%", "[%]")) : item.Value;
					if (item.Key.Equals(QueryParameter.DESCRIPTION, StringComparison.CurrentCultureIgnoreCase))
					{
						// The description criterion always maps to the field named
						// DESCRIPTION_UPPER; if QuerySourceInfo has no such field the key found is
						// null.
						string nameKey = propertiesQuerySourceInfo.Where(x => x.Name == QueryParameter.DESCRIPTION_UPPER).Select(x => x.Name).FirstOrDefault();
						parameters.Add(name: nameKey, value: value, dbType: null, direction: null, size: null, precision: null, scale: null);
					}
					else
					{
						var field = propertiesQuerySourceInfo.FirstOrDefault(x => x.Name == item.Key);
						// Keys that match no field, or a field without a custom attribute, are
						// silently ignored, so only mapped columns can be filtered.
						if (field != null && field.HasCustomAttribute())
						{
							// The parameter name comes from the first custom attribute on the
							// matching field, not from the field name, so the attribute decides
							// what the SQL sees.
							var nameKey = field.GetCustomAttributes(false).FirstOrDefault().ToParameter().ParameterName;
							parameters.Add(nameKey, value: value, dbType: null, direction: null, size: null, precision: null, scale: null);
						}
					}
				}
			}
			return parameters;
		}

		/// <summary>
		/// Gets all report search parameter.
		/// </summary>
		protected DynamicParameters GenerateReportDefinitionSearchParameters(ReportPagedRequest reportPagedRequest)
		{
			var searchCriteria = reportPagedRequest.Criteria ?? new List<SearchCriteria>();
			var parameters = new DynamicParameters();
			var properties = typeof(ReportDefinition).GetFields();
			// The criteria were already replaced by an empty list when null, so this check never
			// returns; an empty list yields empty parameters through the loop.
			if (searchCriteria == null) return parameters;

			string patternSearch = "%{0}%";
			foreach (var item in searchCriteria)
			{
				if (item.Value == null) continue;
				var value = item.Operation == SearchOperation.Contains ? String.Format(patternSearch, item.Value.Replace("%", "[%]")) : item.Value;
				DateTime date;
				if (item.Key.Equals(QueryParameter.MODIFIED) || item.Key.Equals(QueryParameter.TO_MODIFIED) || item.Key.Equals(QueryParameter.CREATED) || item.Key.Equals(QueryParameter.TO_CREATED))
				{
					// A date key whose value does not parse is dropped entirely rather than
					// failing the search; only the four date keys take this path and they are
					// added under their own key name.
					if (DateTime.TryParse(item.Value, out date))
					{
						if (item.Key.Equals(QueryParameter.TO_MODIFIED) || item.Key.Equals(QueryParameter.TO_CREATED))
						{
							// An upper bound given as a bare date is pushed to 23:59:59 of that
							// day so the whole day is included; this happens before the offset
							// shift, so both apply.
							date = date.Add(new TimeSpan(23, 59, 59));
						}
						// TimestampOffset is in hours and is subtracted, so a client at offset 2
						// asking for 10:00 gets a parameter of 08:00; this turns local dates into
						// the stored time base.
						date = date.AddHours(-1 * Convert.ToDouble(reportPagedRequest.TimestampOffset));
						parameters.Add(name: item.Key, value: date, dbType: null, direction: null, size: null, precision: null, scale: null);
					}
				}
				else
				{
					var field = properties.FirstOrDefault(x => x.Name == item.Key);
					if (field != null && field.HasCustomAttribute())
					{
						parameters.Add(name: field.Name, value: value, dbType: null, direction: null, size: null, precision: null, scale: null);
					}
				}
			}
			return parameters;
		}

		/// <summary>
		/// Gets all subscription search parameter.
		/// </summary>
		protected Dapper.DynamicParameters GenerateSubscriptionSearchParameters(List<SearchCriteria> searchCriteria)
		{
			var parameters = new DynamicParameters();
			var properties = typeof(MelsaLor.Framework.Models.DBStructure.Report).GetFields();
			if (searchCriteria == null) return parameters;

			string patternSearch = "%{0}%";
			foreach (var item in searchCriteria)
			{
				if (item.Value == null) continue;
				var value = item.Operation == SearchOperation.Contains ? String.Format(patternSearch, item.Value.Replace("%", "[%]")) : item.Value;
				if (item.Key.Equals(QueryParameter.REPORT_NAME, StringComparison.CurrentCultureIgnoreCase))
				{
					// The report-name criterion is always sent as the "Name" parameter, matched
					// case-insensitively on the key.
					parameters.Add(name: "Name", value: value, dbType: null, direction: null, size: null, precision: null, scale: null);
				}
				else
				{
					var field = properties.FirstOrDefault(x => x.Name == item.Key);
					if (field != null && field.HasCustomAttribute())
					{
						parameters.Add(name: field.Name, value: value, dbType: null, direction: null, size: null, precision: null, scale: null);
					}
				}
			}
			return parameters;
		}

		/// <summary>
		/// Merges the report part definitions.
		/// </summary>
		/// <param name="reportParts">The report parts.</param>
		protected virtual void MergeReportPartDefinition(List<ReportPartDefinition> reportParts, bool ignoreConcurrent)
		{
			Merge(reportParts, ignoreConcurrent);
		}

		/// <summary>
		/// Merges the calculated fields.
		/// </summary>
		/// <param name="querySourceFields">The query source fields.</param>
		protected virtual void MergeCalculatedFields(List<QuerySourceField> querySourceFields, bool ignoreConcurrent)
		{
			Merge(querySourceFields, ignoreConcurrent);
		}

		/// <summary>
		/// Inserts the report definition.
		/// </summary>
		/// <param name="report">The report.</param>
		protected virtual void InsertReportDefinition(ReportDefinition report)
		{
			Insert(report);
		}

		/// <summary>
		/// Updates the report definition.
		/// </summary>
		/// <param name="report">The report.</param>
		/// <param name="ignoreConcurrent"/>
		/// <param name="increaseVersion"/>
		protected virtual void UpdateReportDefinition(ReportDefinition report, bool ignoreConcurrent = false, bool increaseVersion = true)
		{
			Update(report, ignoreConcurrent, increaseVersion);
		}

		/// <summary>
		/// Stores the report's connection parameters as its Params text; a report that carries no
		/// parameter list keeps the stored report's.
		/// </summary>
		protected virtual ReportDefinition SetParamForSavingReportUpdate(ReportDefinition report, ReportDefinition savedReport)
		{
			report.Params = report.ReportParams != null ? JsonConvert.SerializeObject(report.ReportParams) : savedReport?.Params ?? report.Params;
			return report;
		}

		/// <summary>
		/// Inserts the report history.
		/// </summary>
		/// <param name="currentReport">The report.</param>
		protected virtual void InsertReportHistory(ReportDefinition currentReport)
		{
			// Each history row gets a new identifier, so saving the same version twice gives two
			// rows.
			this.Insert(new ReportHistory
			{
				Id = Guid.NewGuid(),
				ReportId = currentReport.Id,
				ReportName = currentReport.Name,
				Description = currentReport.Description,
				Definition = JsonConvert.SerializeObject(currentReport),
				Version = currentReport.Version,
				Created = currentReport.Created,
				CreatedBy = currentReport.CreatedBy,
				Modified = currentReport.Modified,
				ModifiedBy = currentReport.ModifiedBy
			});
		}

		/// <summary>
		/// Inserts the report part definitions.
		/// </summary>
		/// <param name="reportPartDefinitions">The report part definitions.</param>
		protected virtual void InsertReportPartDefinitions(List<ReportPartDefinition> reportPartDefinitions)
		{
			Insert(reportPartDefinitions);
		}

		/// <summary>
		/// Inserts the calculated fields.
		/// </summary>
		/// <param name="calculatedFields">The calculated fields.</param>
		public virtual void InsertCalculatedFields(List<QuerySourceField> calculatedFields)
		{
			Insert(calculatedFields);
		}

		/// <summary>
		/// Updates the calculated field information.
		/// </summary>
		/// <param name="calculatedFields">The calculated fields.</param>
		/// <param name="increaseVersion"></param>
		/// <returns>Number of rows affected by this operation.</returns>
		public virtual int UpdateCalculatedFieldInfo(List<QuerySourceField> calculatedFields, bool ignoreConcurrent = false, bool increaseVersion = false)
		{
			return Update(calculatedFields, ignoreConcurrent, increaseVersion);
		}

		/// <summary>
		/// Inserts the access rights.
		/// </summary>
		/// <param name="accessRights">The access rights.</param>
		protected virtual void InsertAccessRights(List<UserPermission> accessRights)
		{
			Insert(accessRights);
		}

		/// <summary>
		/// Merges the access rights.
		/// </summary>
		/// <param name="accessRights">The access rights.</param>
		protected virtual void MergeAccessRights(List<UserPermission> accessRights, bool ignoreConcurrent)
		{
			Merge(accessRights, ignoreConcurrent);
		}
	}
}

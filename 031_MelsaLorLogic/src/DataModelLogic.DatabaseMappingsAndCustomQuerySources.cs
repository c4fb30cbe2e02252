/*
 * Partial DataModelLogic members that serve report function lists, query source metadata, global
 * database mappings and custom query sources (custom views). Most methods begin with an
 * authorization check, either tenant access or system-admin, and then read or write through
 * Repository. Paths that change data clear the selected tenant's report-hash, data-source-category
 * and access-connection caches before persisting. The two mapping list methods build an in-memory
 * list, apply the internal search key as a case-insensitive substring filter, drop sort orders and
 * page the list with PagingUtil. UpdateCustomQuerySource and ValidateCustomQuerySource share the
 * same permission checks and ValidateQuerySource step, but only the update persists anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Core;
using MelsaLor.CacheProvider;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Utility;
using MelsaLor.SystemRepository;
using MelsaLor.Resource;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Constants;
using MelsaLor.RDBMS;
using Quartz;
using System.Data;
using System.IO;
using Newtonsoft.Json.Linq;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic
{
	public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
	{
		/// <summary>
		/// Merges three sources of functions: the built-in functions, the active user-defined
		/// functions for the tenant's connections, and, when includeCustomJsonFunction is set, the
		/// functions read from the custom function file.
		/// </summary>
		public List<ReportFunction> GetSupportFunctionsOperators(Guid? tenantId, List<Guid> querySourceIds = null, bool includeCustomJsonFunction = true)
		{
			AuthorizationService.RequireTenantAccess(tenantId);

			var lsResult = new List<ReportFunction>();
			lsResult.AddRange(LoadReportFunctions());
		
			var connectionIds = new List<Guid>();
			// A null or empty querySourceIds leaves connectionIds as an empty list, which is still
			// passed to the connection filter below.
			if (querySourceIds != null)
			{
				if (querySourceIds.Any())
				{
					connectionIds = Repository.GetConnectionIdsOfQuerySources(querySourceIds);
				}
			}
			// Loader handed to the cache. It first refreshes the stored functions under the API
			// scope and then reads them back, so the repository read returns the refreshed set.
			Func<List<FunctionFieldProperty>> getDataFromOutSourceStorage = ( ) =>
			{
				AppUtil.CallApiWithCorrectScope(( ) =>
				{
					var customFunctionGetor = new CustomFunctionGetorLogicalDesigner();
					customFunctionGetor.RefreshFunctionsForFieldProperty(tenantId);
				});
				return Repository.GetFunctionsForFieldProperty(tenantId);
			};
			var userDefineFunctions = AppCache.Instance.GetOrAddFunctionsForFieldProperty(tenantId, getDataFromOutSourceStorage);
			var filteredFunctions = Repository.FilterUserDefineFunctionByConnections(userDefineFunctions, connectionIds);
			FilterUserDefinedFunctionsByUserRoles(filteredFunctions);
			// A null filter result adds nothing. Otherwise only functions with IsActive set are
			// kept.
			var functions = (filteredFunctions != null) ? filteredFunctions.Where(f => f.IsActive).Select(f => f) : null;
			lsResult.AddRange(functions ?? new List<ReportFunction>());

			if (includeCustomJsonFunction)
			{
				lsResult.AddRange(GetUserCustomFuntions(GlobalSetting.CustomFunctionFilePath));
			}

			// OrderBy is stable, so functions with equal names stay in merge order: built-in
			// first, then user-defined, then custom file functions.
			return lsResult.OrderBy(f => f.Name).ToList();
		}
		
		public List<QuerySourceInfo> GetQuerySourceInformation(Guid connectionId, string type = "")
		{
			Guid? tenantId = GetTenantId(connectionId);
			AuthorizationService.RequireTenantAccess(tenantId);
			return Repository.GetQuerySourceInformation(connectionId, type);
		}

		public bool DeleteQuerySourceField(Guid Id)
		{
			// When the field exists, the tenant is resolved through its query source's connection.
			// If the query source is missing, the tenant check runs with a null tenant.
			var qsField = Repository.GetQuerySourceFieldById(Id);
			if (qsField != null)
			{
				Guid? tenantId;
				var querySource = Repository.GetQuerySource(qsField.QuerySourceId);
				if (querySource != null)
				{
					tenantId = GetTenantId(querySource.ConnectionStringId);
				}
				else
				{
					tenantId = null;
				}
				AuthorizationService.RequireTenantAccess(tenantId);
			}

			// The caches are cleared for the currently selected tenant, not for the tenant that
			// was resolved above.
			ClearReportHashCode(UserContextUtil.GetSelectedTenant());
			
			ClearDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());
			ClearDataModelAccessConnectionDetailsCache(UserContextUtil.GetSelectedTenant());

			var result = Repository.DeleteQuerySourceField(new List<QuerySourceField>() { new QuerySourceField()
			{
				Id = Id
			} });

			// Returns true when the repository reports at least one deleted row.
			return result > 0;
		}

		public List<GlobalDatabaseMapping> LoadGlobalDatabaseMappings()
		{
			AuthorizationService.RequireSystemAdminPermission();
			return Repository.SelectAll<GlobalDatabaseMapping>();
		}

		public bool SaveGlobalDatabaseMapping(List<GlobalDatabaseMapping> mappings)
		{
			if (!AuthorizationService.IsSystemAdmin())
			{
				throw new UnAuthorizeException();
			}
			// A null list is treated as an empty save, so validation, the report-list cache clear
			// and the repository save still run.
			mappings = mappings ?? new List<GlobalDatabaseMapping>();
			// Mappings without an id get a new Guid before validation and saving. Mappings that
			// already have an id keep it, so resubmitted rows are recognised as existing rows.
			mappings.ForEach(mapping => mapping.Id = mapping.Id != Guid.Empty ? mapping.Id : Guid.NewGuid());

			if(!ValidateGlobalDatabaseMappings(mappings))
			{
				ThrowMappingErrors(mappings);
			}

			// Clear reports cache.
			AppCache.Instance.RemoveReportList();

			return Repository.SaveGlobalDatabaseMapping(mappings);
		}

		public PagedResult<List<object>> LoadDatabaseMappingDatabaseNames(DatabaseMappingPagedRequest pagedRequest)
		{
			AuthorizationService.RequireSystemAdminPermission();
			var connections = connectionLogic.GetAllConnections();

			// LoadFromDatabase picks connections flagged as database settings. Otherwise
			// connections flagged as data model settings are used.
			if (pagedRequest.LoadFromDatabase)
			{
				connections = connections.Where(x => x.IsDatabaseSetting == GlobalSetting.YES).ToList();
			}
			else
			{
				connections = connections.Where(x => x.IsDataModelSetting == GlobalSetting.YES).ToList();
			}

			// Anonymous types compare by value, so grouping on the object itself removes
			// connections with the same name, server and database. The sort key joins the three
			// values, e.g. "Sales", "srv1", "db" gives "Salessrv1db".
			var allDatabasesName = connections.Select(x => new
			{
				connectionName = x.Name,
				serverName = x.DatabaseServer,
				databaseName = x.DatabaseName
			})
			.GroupBy(x => x)
			.Select(gr => gr.Key)
			.OrderBy(x => $"{x.connectionName}{x.serverName}{x.databaseName}")
			.ToList<object>();

			pagedRequest.RemoveEmptyCriteria();
			pagedRequest.Criteria = pagedRequest.Criteria ?? new List<SearchCriteria>();

			var searchCriteria = pagedRequest.Criteria.FirstOrDefault(x => x.Key == GlobalSetting.INTERNALSEARCHKEY);

			if (searchCriteria != null)
			{
				if (!string.IsNullOrWhiteSpace(searchCriteria.Value))
				{
					// The list holds plain objects, so dynamic access reads the anonymous
					// properties. A row matches when any of its three values contains the search
					// text, ignoring case.
					allDatabasesName = allDatabasesName
										.Where(x => (x as dynamic).connectionName.ToString().ToLower().Contains(searchCriteria.Value.ToLower()) ||
													(x as dynamic).serverName.ToString().ToLower().Contains(searchCriteria.Value.ToLower()) ||
													(x as dynamic).databaseName.ToString().ToLower().Contains(searchCriteria.Value.ToLower()))
									.ToList();
				}
			}

			// Clearing the sort orders keeps the name-based order built above when the page is
			// created.
			pagedRequest.SortOrders = new List<SortOrder>(); //Remove sort order create by search. Ordered by connection name.
			var pagedResult = PagingUtil.CreatePageResult(allDatabasesName, pagedRequest);
			return pagedResult;

		}

		public PagedResult<List<string>> LoadDatabaseMappingObjects(DatabaseMappingPagedRequest pagedRequest)
		{
			AuthorizationService.RequireSystemAdminPermission();
			// Only active connections contribute names.
			var listAllConnections = connectionLogic.GetAllConnections().Where(c => c.IsActive);
			var listConnection = listAllConnections.ToList();
		    var allObjectNames = new List<string>();
            
            if (listConnection.Count > 0)
		    {
		        if (pagedRequest.Type == MelsaLor.Framework.Constants.DatabaseMappingType.Database)
		        {
		            // For the Database type the result is a single name, taken from the first
		            // active connection. Other types list the distinct category names across all
		            // active connections.
		            allObjectNames.Add(listConnection.FirstOrDefault().Name);
		        }
		        else
		        {
                    var listQuerysourceCategories = Repository
                        .GetQuerySourceCategoryByConnectionIds(listConnection.Select(c => c.Id).ToList());
                    allObjectNames.AddRange(listQuerysourceCategories.Select(c => c.Name).Distinct().ToList());
		        }
		    }

			pagedRequest.RemoveEmptyCriteria();
			pagedRequest.Criteria = pagedRequest.Criteria ?? new List<SearchCriteria>();

			var searchCriteria = pagedRequest.Criteria.FirstOrDefault(x => x.Key == GlobalSetting.INTERNALSEARCHKEY);

			if (searchCriteria != null)
			{
				if (!string.IsNullOrWhiteSpace(searchCriteria.Value))
				{
					// Same case-insensitive substring match as the database-name search.
					allObjectNames = allObjectNames.Where(x => x.ToLower().Contains(searchCriteria.Value.ToLower())).ToList();
				}
			}

			pagedRequest.SortOrders = new List<SortOrder>(); //Remove sort order create by search. Ordered by connection name.
			var pagedResult = PagingUtil.CreatePageResult(allObjectNames, pagedRequest);
			return pagedResult;
		}

		public QuerySource UpdateCustomQuerySource(QuerySource querySource)
		{
			// The tenant comes from the query source's connection. A new query source (empty Id)
			// needs Create permission; an existing one needs Edit.
			var tenantId = GetTenantId(querySource.ConnectionId);
			AuthorizationService.RequireTenantAccess(tenantId);

			//Update Query Source
			if (querySource.Id == Guid.Empty)
			{
				AuthorizationService.RequirePermission(p => p.DataSetup.DataModel.CustomView.Create);
			}
			else
			{
				AuthorizationService.RequirePermission(p => p.DataSetup.DataModel.CustomView.Edit);
			}

			var fields = new List<QuerySourceField>();
			// fields starts empty and is passed to ValidateQuerySource along with the query
			// source.
			ValidateQuerySource(querySource, fields);

			Connection connection = Repository.GetConnection(querySource.ConnectionId, true);
			SecuritySetting setting = advancedSettingLogic.GetSecuritySettings(connection.TenantId);
			// Only new fields (empty Id) take the tenant's security defaults for Visible and
			// Filterable. Existing fields keep their values.
			foreach (var field in querySource.QuerySourceFields)
			{
				if (field.Id == Guid.Empty)
				{
					field.Visible = setting.SetAdditiveFieldAutoVisibleValue;
					field.Filterable = setting.SetAdditiveFieldAutoFilterableValue;
				}
			}

			// Caches are cleared before the repository update, so later reads rebuild from the
			// updated data.
			Guid? currentTenant = UserContextUtil.GetSelectedTenant();
			ClearReportHashCode(currentTenant);
			ClearDataSourceCategoriesCache(currentTenant);
			ClearDataModelAccessConnectionDetailsCache(currentTenant);
			Repository.UpdateCustomQuerySource(querySource, tenantId);

			// CategoryId.Value throws InvalidOperationException when CategoryId is null.
			var category = Repository.GetQuerySourceCategoryById(querySource.CategoryId.Value);
			//show latest query source name on UI
			querySource.RealName = querySource.Name;
			// RealName keeps the bare name and Name gets the category prefix. For example,
			// category "Sales" and name "Orders" give RealName "Orders" and Name "Sales" +
			// separator + "Orders".
			querySource.Name = $"{category.Name}{Messages.CategoryDotSeparator}{querySource.Name}";

			// The security settings loaded above are synced after the query source is saved.
			bool isSuccess = advancedSettingLogic.SyncSecuritySettings(setting);
			return querySource;
		}

		/// <summary>
		/// Runs the same checks as UpdateCustomQuerySource without saving. It fills the connection
		/// and category names on the passed object and removes its deleted fields from it.
		/// </summary>
		public QuerySourceOperationResult ValidateCustomQuerySource(QuerySource querySource)
		{
			var tenantId = GetTenantId(querySource.ConnectionId);
			AuthorizationService.RequireTenantAccess(tenantId);

			//Update Query Source
			if (querySource.Id == Guid.Empty)
			{
				AuthorizationService.RequirePermission(p => p.DataSetup.DataModel.CustomView.Create);
			}
			else
			{
				AuthorizationService.RequirePermission(p => p.DataSetup.DataModel.CustomView.Edit);
			}

			var fields = new List<QuerySourceField>();
			ValidateQuerySource(querySource, fields);

			Connection connection = Repository.GetConnection(querySource.ConnectionId, true);
			var category = Repository.GetQuerySourceCategoryById(querySource.CategoryId.Value);

			querySource.ConnectionId = connection.Id;
			querySource.ConnectionName = connection.Name;
			querySource.QuerySourceCategoryName = category.Name;
			querySource.QuerySourceFields = querySource.QuerySourceFields.Where(x => !x.Deleted).ToList();

			var messages = new List<string>();
			// A query source without tenant fields is not rejected; it only adds a warning
			// message.
			if (!advancedSettingLogic.CheckQuerySourceHasTenantFields(querySource, connection.TenantId))
			{
				messages.Add(Messages.DataModelCustomViewNoTenantField);
			}

			messages.AddRange(FindFieldsUsedInReports(querySource, fields));

			// Success is always true here. Confirmation asks the caller to confirm whenever there
			// is any message, such as a missing tenant field or fields used in reports.
			return new QuerySourceOperationResult()
			{
				Success = true,
				Confirmation = messages.Count > 0,
				Messages = messages
			};
		}
	}
}

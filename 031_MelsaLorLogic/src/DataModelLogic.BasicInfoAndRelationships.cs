/*
 * Serves the data model screens: it lists and reloads query source fields, builds the tenant's
 * schema, lists connections, categories and sources for pickers, and changes or counts
 * relationships. Most methods resolve the tenant from a request or from a connection id via
 * GetTenantId, check tenant access, and then call the repository. List methods that filter in
 * memory clear empty criteria first, apply type and name filters, and then page the rest with
 * PagingUtil. Methods that change relationships clear the selected tenant's data source category
 * cache and report hash codes before they write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using MelsaLor.Core.Factories;
using MelsaLor.DataAdaptor;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Schema;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Exceptions;
using MelsaLor.Resource;

namespace MelsaLor.Logic
{
	public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
	{
		/// <summary>
		/// GetQuerySourceFields
		/// </summary>
		/// <param name="pageRequest">pageRequest</param>
		/// <returns>PagedResult</returns>
		public PagedResult<List<QuerySourceField>> GetQuerySourceFields(QuerySourceFieldPagedRequest pageRequest)
		{
			// The tenant check runs before the criteria are touched, so a caller without access
			// fails before any repository work.
			AuthorizationService.RequireTenantAccess(pageRequest.TenantId);
			pageRequest.RemoveEmptyCriteria();

			var pagedResult = this.extensibility.GetSystemRepository().GetQuerySourceFields(pageRequest);
			// Fields marked inaccessible are dropped here. Only Result is replaced below; the rest
			// of the page object is kept as the repository returned it.
			var restQuerySourceFields = pagedResult.Result.ToList().Where(field => !field.Inaccessible).ToList();
			Repository.ConvertCalculatedFieldToUniqueNameFormat(restQuerySourceFields, false);
			pagedResult.Result = restQuerySourceFields;
			return pagedResult;
		}

		/// <summary>
		/// ReloadQuerySourceFields
		/// </summary>
		/// <param name="querySourceId">querySourceId</param>
		/// <param name="postedParameters">postedParameters</param>
		/// <param name="pagedRequest">pagedRequest</param>
		/// <returns>PagedResult</returns>
		public PagedResult<List<QuerySourceField>> ReloadQuerySourceFields(Guid querySourceId,
				List<QuerySourceField> postedParameters, PagedRequest pagedRequest)
		{
			// Call Adaptor to get new schema
			var querySource = Repository.GetQuerySourceById(querySourceId);
			var querySourceInfo = Repository.GetQuerySource(querySourceId);
			// A missing query source in either lookup returns null, and this happens before any
			// tenant check.
			if (querySource == null || querySourceInfo == null)
			{
				return null;
			}

			// The connection string is stored encrypted and is decrypted with the configured pass
			// phrase, because the adaptor below needs it in plain form.
			querySourceInfo.ConnectionString = querySourceInfo.ConnectionString.Decrypt(SystemConfiguration.PassPhrase);
			var tenantId = GetTenantId(querySourceInfo.ConnectionStringId);
			AuthorizationService.RequireTenantAccess(tenantId);
			var adaptor = this.extensibility.GetDataSourceAdaptor(querySourceInfo.ServerTypeId);

			// Merge with new Schema
			var currentFields = Repository.GetQuerySourceFields(querySourceId);
			// Posted values are copied onto stored fields matched by schema and name. A posted
			// entry with no matching stored field is ignored.
			if (postedParameters != null)
			{
				foreach (var paramter in postedParameters)
				{
					var field = currentFields.Where(f => f.FieldSchema == paramter.FieldSchema).FirstOrDefault(f => f.Name == paramter.Name);
					if (field != null)
					{
						field.FilteredValue = paramter.FilteredValue;
						field.Alias = paramter.Alias;
						field.Visible = paramter.Visible;
						field.Filterable = paramter.Filterable;
					}
				}
			}

			// Only the code inside this try is turned into a DataModelException. Decryption and
			// the tenant check above throw their own exceptions.
			try
			{
				// Only fields with a non-empty filtered value whose type is REQUIRE or OPTIONAL
				// become adaptor parameters. For example, a REQUIRE field with an empty value is
				// left out.
				var parameters = currentFields.Where(p => p.FilteredValue != null && p.FilteredValue.ToString() != "" &&
					(p.ParameterType == "REQUIRE" || p.ParameterType == "OPTIONAL")).Select(p => new QuerySourceParameter()
					{
						Name = p.Name,
						Value = p.FilteredValue,
						DataType = p.DataType
					}).ToList();

				var newFields = new List<QuerySourceField>();
				var paramFields = adaptor.LoadFields(querySourceInfo.ConnectionString, querySource.Type, querySourceInfo.Category, querySource.Name, GlobalSetting.RollbackSPWhenLoadSchema, parameters, true, GlobalSetting.CommandTimeout);
				var calculatedFields = Repository.GetQuerySourceFields(querySourceId, (int)ExpressionFieldType.CalculatedField);
				// Every field the adaptor returns is marked REQUIRE, whatever it was before.
				paramFields.ForEach(p => p.ParameterType = "REQUIRE");
				// The stored fields come first and the adaptor fields follow. Nothing is merged or
				// de-duplicated, so a name can appear twice.
				newFields.AddRange(currentFields);
				newFields.AddRange(paramFields);
				// Display sort keys are renamed in place on the caller's request to the property
				// names that the paging utility sorts by. The comparison ignores case.
				if (pagedRequest.SortOrders != null)
				{
					foreach (var order in pagedRequest.SortOrders)
					{
						if (order.Key.Equals("FormatedType", StringComparison.InvariantCultureIgnoreCase))
						{
							order.Key = "DataType";
						}
						else if (order.Key.Equals("SimpleDataTypeString", StringComparison.InvariantCultureIgnoreCase))
						{
							order.Key = "SimpleDataType";
						}
					}
				}

				return PagingUtil.CreatePageResult(newFields, pagedRequest);
			}
			catch (Exception e)
			{
				// The error is logged only when a log manager exists. The exception thrown below
				// carries a fixed message and not the original error.
				var logManager = this.extensibility.GetDefaultLogManager();
				if (logManager != null)
				{
					var logger = logManager.GetLogger("Application");
					logger.Error("Logic", e);
				}

				throw new DataModelException(Messages.ReloadQuerySourceError);
			}
		}

		/// <summary>
		/// LoadDataModelSchema
		/// </summary>
		/// <param name="tenantId">tenant id</param>
		/// <returns>DataModelSchema</returns>
		public DataModelSchema LoadDataModelSchema(Guid? tenantId)
		{
			// Query sources and relationships are read separately for the same tenant and returned
			// together.
			AuthorizationService.RequireTenantAccess(tenantId);

			var dataModelSchema = new DataModelSchema();
			var systemRepository = this.extensibility.GetSystemRepository();
			dataModelSchema.QuerySources = systemRepository.GetQuerySourceSchemas(tenantId);
			dataModelSchema.Relationships = systemRepository.GetSchemaRelationships(tenantId);
			return dataModelSchema;
		}

		/// <summary>
		/// UpdateConnectionColor
		/// </summary>
		/// <param name="connectionColor">connection color</param>
		/// <returns>bool</returns>
		public bool UpdateConnectionColor(ConnectionColor connectionColor)
		{ 
			return Repository.UpdateConnectionColor(connectionColor);
		}

		/// <summary>
		/// GetBasicConnectionInfo
		/// </summary>
		/// <param name="tenantId">tenantId</param>
		/// <returns>List of Items</returns>
		public List<Item> GetBasicConnectionInfo(Guid? tenantId)
		{
			AuthorizationService.RequireTenantAccess(tenantId);
			return Repository.GetBasicConnectionInfo(tenantId);
		}

		/// <summary>
		/// GetBasicConnectionsInfo
		/// </summary>
		/// <param name="pagedRequest">pagedRequest</param>
		/// <returns>list of Items</returns>
		public PagedResult<List<Item>> GetBasicConnectionsInfo(PagedRequest pagedRequest)
		{
			pagedRequest.RemoveEmptyCriteria();
			// A null criteria list is replaced with an empty one, so the count test below also
			// covers requests that send no criteria.
			pagedRequest.Criteria = pagedRequest.Criteria ?? new List<SearchCriteria>();
			// Results are ordered by Value before filtering, so the filtered page keeps
			// alphabetical order.
			var result = Repository.GetBasicConnectionInfo(pagedRequest.TenantId).OrderBy(p => p.Value).ToList();
			if (pagedRequest.Criteria.Count > 0)
			{
				var type = pagedRequest.Criteria.FirstOrDefault(x => x.Key == "type")?.Value ?? string.Empty;
				var name = pagedRequest.Criteria.FirstOrDefault(x => x.Key == "name")?.Value ?? string.Empty;
				if (!string.IsNullOrWhiteSpace(type))
				{
					// The type filter is an exact, case-sensitive match on Category. The name
					// filter below ignores case and accents, so a name criterion of "cafe" also
					// matches "Café".
					result = result.Where(s => s.Category == type).ToList();
				}

				if (!string.IsNullOrWhiteSpace(name))
				{
					result = result.Where(s => s.Value.ContainsIgnoreCaseAndAccent(name)).ToList();
				}
			}

			return PagingUtil.CreatePageResult(result, pagedRequest);
		}

		/// <summary>
		/// GetQuerySourceCategoryInfo
		/// </summary>
		/// <param name="connectionId">connectionId</param>
		/// <returns>List of Items</returns>
		public List<Item> GetBasicQuerySourceCategoryInfo(Guid connectionId)
		{
			var tenantId = GetTenantId(connectionId);
			AuthorizationService.RequireTenantAccess(tenantId);
			var result = Repository.GetBasicQuerySourceCategoryInfo(connectionId);
			return result;
		}

		/// <summary>
		/// Get BasicQuerySourceCategoryInfo
		/// </summary>
		/// <param name="pagedRequest">pagedRequest</param>
		/// <returns>List of Items</returns>
		public PagedResult<List<Item>> GetBasicQuerySourceCategoryInfo(QuerySourceCategoryPagedRequest pagedRequest)
		{
			// The tenant comes from the connection, not from the request, before criteria are
			// cleaned.
			var tenantId = GetTenantId(pagedRequest.ConnectionId);
			AuthorizationService.RequireTenantAccess(tenantId);

			pagedRequest.RemoveEmptyCriteria();
			pagedRequest.Criteria = pagedRequest.Criteria ?? new List<SearchCriteria>();
			// This uses only the visible categories, unlike the unpaged overload above.
			var result = Repository.GetBasicVisibleQuerySourceCategoryInfo(pagedRequest.ConnectionId).OrderBy(p => p.Value).ToList();
			if (pagedRequest.Criteria.Count > 0)
			{
				var type = pagedRequest.Criteria.FirstOrDefault(x => x.Key == "type")?.Value ?? string.Empty;
				var name = pagedRequest.Criteria.FirstOrDefault(x => x.Key == "name")?.Value ?? string.Empty;
				if (!string.IsNullOrWhiteSpace(type))
				{
					result = result.Where(s => s.Category == type).ToList();
				}

				if (!string.IsNullOrWhiteSpace(name))
				{
					result = result.Where(s => s.Value.ContainsIgnoreCaseAndAccent(name)).ToList();
				}
			}

			return PagingUtil.CreatePageResult(result, pagedRequest);
		}

		/// <summary>
		/// Get Basic Information of a query source
		/// </summary>
		/// <returns></returns>
		public List<Item> GetBasicQuerySourceInfo(Guid connectionId, string type = "")
		{
			var tenantId = GetTenantId(connectionId);
			AuthorizationService.RequireTenantAccess(tenantId);

			return Repository.GetBasicQuerySourceInfo(connectionId, type);
		}

		/// <summary>
		/// GetBasicQuerySourceFieldInfo
		/// </summary>
		/// <param name="querySourceId">querySourceId</param>
		/// <returns>List of Items</returns>
		public List<Item> GetBasicQuerySourceFieldInfo(Guid querySourceId)
		{
			var source = Repository.GetQuerySource(querySourceId);
			if (source != null)
			{
				// The tenant is taken from the connection that owns the query source.
				var tenantId = GetTenantId(source.ConnectionStringId);
				AuthorizationService.RequireTenantAccess(tenantId);
			}

			var result = Repository.GetBasicQuerySourceFieldInfo(querySourceId);
			return result;
		}

		/// <summary>
		/// GetRelationshipJoinType
		/// </summary>
		/// <returns>list contains relationship join type</returns>
		public List<string> GetRelationshipJoinType()
		{
			// A fixed list of five join labels, always returned in this order.
			var result = new List<string>() { "Inner Join", "Left Join", "Left Outer Join", "Right Outer Join", "Full Outer Join" };
			return result;
		}

		/// <summary>
		/// GetRelationships
		/// </summary>
		/// <param name="pageRequest">pageRequest</param>
		/// <returns>PagedResult</returns>
		public PagedResult<List<Relationship>> GetRelationships(RelationshipPagedRequest pageRequest)
		{
			AuthorizationService.RequireTenantAccess(pageRequest.TenantId);
			pageRequest.RemoveEmptyCriteria();

			var pagedResult = Repository.GetRelationships(pageRequest);
			return pagedResult;
		}

		/// <summary>
		/// Update Relationships: Batch update
		/// </summary>
		/// <param name="relationships"></param>
		/// <returns></returns>
		public bool UpdateRelationships(List<Relationship> relationships)
		{
			AuthorizationService.RequirePermission(p => p.DataSetup.DataModel.Value);
			// The tenant is taken only from the first relationship's join connection. An empty
			// list passes Guid.Empty to GetTenantId.
			var relationship = relationships.FirstOrDefault();
			var connectionId = relationship?.JoinConnectionId ?? Guid.Empty;
			var tenantId = GetTenantId(connectionId);
			AuthorizationService.RequireTenantAccess(tenantId);

			// Caches are cleared for the selected tenant before validation, so they are cleared
			// even when validation throws.
			ClearDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());
			ClearReportHashCode(UserContextUtil.GetSelectedTenant());
			ValidateRelationships(relationships);

			var result = Repository.UpdateRelationships(relationships);
			return result;
		}

		/// <summary>
		/// Delete Relationship
		/// </summary>
		/// <param name="relationshipId">relationshipId</param>
		/// <returns>bool</returns>
		public bool DeleteRelationship(Guid relationshipId)
		{
			var valResult = false;
			// Errors are collected first and thrown together after the branches, so a missing
			// relationship or a system relationship never reaches the delete.
			var modelErrors = new ModelErrors();
			var relationship = Repository.GetRelationshipById(relationshipId);
			if (relationship == null)
			{
				modelErrors.AddError(string.Empty, Messages.InvalidRelationship, ErrorTypeConstant.InputError);
			}
			else if (relationship.SystemRelationship)
			{
				modelErrors.AddError(string.Empty, Messages.CannotDeleteSystemRelationship, ErrorTypeConstant.InputError);
			}
			else
			{
				var querySource = Repository.GetQuerySource(relationship.ForeignQuerySourceId);
				// Tenant access is checked through the foreign query source's connection.
				var tenantId = GetTenantId(querySource.ConnectionStringId);
				AuthorizationService.RequireTenantAccess(tenantId);

				ClearDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());
				ClearReportHashCode(UserContextUtil.GetSelectedTenant());
				valResult = Repository.DeleteRelationship(relationshipId);
			}

			if (modelErrors.HasError())
			{
				throw new TelteraModelException(modelErrors);
			}

			return valResult;
		}

		/// <summary>
		/// Count Changed Query Source Type
		/// </summary>
		/// <param name="tenantId">tenant id</param>
		/// <returns>list items</returns>
		public List<Item> CountChangedQuerySourceType(string tenantId)
		{
			// A null or empty tenant id becomes null. Any other text must parse as a Guid.
			var tenantGuid = !string.IsNullOrEmpty(tenantId) ? Guid.Parse(tenantId) : (Guid?)null;
			AuthorizationService.RequireTenantAccess(tenantGuid);
			// Changes are counted only for stored procedures and tables.
			var items = this.Repository.CountChangedQuerySourceType(tenantId, new List<int> { (int)SQLType.SQLProcedure, (int)SQLType.SQLTable });
			items.ForEach(item => item.Key = ExtractChangedQuerySourceName(item.Key));
			var relationshipGuids = Repository.GetRelationshipUsingDeleteField(tenantGuid);
			if (relationshipGuids != null)
			{
				if (relationshipGuids.Any())
				{
					// One "Relationship" entry is added when any relationship uses a deleted
					// field. Its value is always "1", because the list is already known to be
					// non-empty.
					items.Add(new Item { Key = "Relationship", Value = Convert.ToString(relationshipGuids.Count > 0 ? 1 : 0) });
				}
			}

			return items;
		}

		/// <summary>
		/// The name shown for a changed source type: the stored type text, trimmed.
		/// </summary>
		private static string ExtractChangedQuerySourceName(string key)
		{
			// A null key becomes an empty string. For example, " Table " becomes "Table".
			return key?.Trim() ?? string.Empty;
		}

		/// <summary>
		/// Func: validateCalcultedFiled
		/// </summary>
		/// <param name="calculatedField">new Formula</param>
		/// <returns>success if valid</returns>
		public bool ValidateCalculatedField(QuerySourceField calculatedField)
		{
			var qs = Repository.GetQuerySourceById(calculatedField.QuerySourceId);
			// The query source's fields are reloaded so the name check below sees the stored set.
			qs.QuerySourceFields = Repository.GetQuerySourceFieldByQuerySourceIds(new List<Guid> { qs.Id }); //Load current fields

			var conInfo = Repository.GetQuerySource(calculatedField.QuerySourceId);
			// When the connection lookup finds nothing, the tenant check runs with a null tenant.
			var tenantId = conInfo != null ? GetTenantId(conInfo.ConnectionStringId) : null;
			AuthorizationService.RequireTenantAccess(tenantId);

			// Names are compared exactly and case-sensitively. A clash throws a model error tied
			// to the Name property; otherwise the result is true.
			if (qs.QuerySourceFields.Any(p => p.Name == calculatedField.Name))
			{
				var errors = new ModelErrors();
				errors.AddError(() => calculatedField.Name, string.Format(Messages.ExistingCalculatedField, calculatedField.Name), "", ErrorTypeConstant.InputError);
				throw new TelteraModelException(errors);
			}

			return true;
		}
	}

}

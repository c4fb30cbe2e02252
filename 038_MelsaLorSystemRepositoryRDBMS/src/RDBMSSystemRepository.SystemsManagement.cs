/*
 * Repository queries and commands for system management: query source fields, advanced settings,
 * security filter values, data source categories, export/import lookups, tenant security fields
 * and license settings. Each method passes its arguments as an anonymous parameter object to the
 * shared Query or Execute helpers and maps or checks what comes back. The batch add and update
 * methods compare the affected row count with the list size and throw ConcurrentConflictException
 * when they differ. The tenant field update runs a reset and an update inside one
 * TransactionScope, so neither change is kept unless both finish.
 */
using MelsaLor.Framework.Constants;
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Utility;
using MelsaLor.RDBMS.Models;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Query Source, Category

        /// <summary>
        /// Loads every field of the query source, adjusts the list for stored procedures, rewrites
        /// known sort keys, then hands the full list and the request to PagingUtil to build the
        /// page.
        /// </summary>
        public virtual PagedResult<List<QuerySourceField>> GetQuerySourceFields(QuerySourceFieldPagedRequest pageRequest)
        {
            var results = Query<QuerySourceField>(Queries.GetQuerySourceFieldByQuerySource, new
            {
                QuerySourceId = pageRequest.QuerySource.Id
            }).ToList();

            // Only stored-procedure sources (type matching Constant.QSsp, ignoring case) with
            // non-empty ExtendedProperties get their field list adjusted; all others are returned
            // as queried.
            if (pageRequest.QuerySource.Type.Equals(Constant.QSsp, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!string.IsNullOrEmpty(pageRequest.QuerySource.ExtendedProperties))
                {
                    var storedProc = StoredProcExtendedProperty.FromJson(pageRequest.QuerySource.ExtendedProperties);
                    // A dynamic stored procedure keeps only its "*" field, so fields Id, Name and
                    // * reduce to just *.
                    if (storedProc.Dynamic)
                    {
                        results = results.Where(x => x.Name.Equals("*")).ToList();
                    }
                    else
                    {
                        // A non-dynamic procedure without a "*" field gets the star-type fields
                        // fetched and appended; the QuerySourcefieldId parameter carries the query
                        // source id here.
                        if (!results.Any(x => x.Name.Equals("*")))
                        {
                            var more = Query<QuerySourceField>(Queries.GetQuerySourceFieldByQuerySourceAndType, new
                            {
                                QuerySourcefieldId = pageRequest.QuerySource.Id,
                                FieldType = (int)QuerySourceFieldType.Star,
                                AllowMissingField = 1
                            });
                            results.AddRange(more);
                        }
                    }
                }
            }

            // Sort keys are rewritten in place on the caller's request into bracketed table.column
            // form; keys not listed pass through unchanged.
            foreach (var i in pageRequest.SortOrders)
            {
                if (i.Key.Equals("DataType.Name", StringComparison.InvariantCultureIgnoreCase))
                {
                    i.Key = "[DataType].[Name]";
                }
                else if (i.Key.Equals("QuerySourceField.Name", StringComparison.InvariantCultureIgnoreCase))
                {
                    i.Key = "[QuerySourceField].[Name]";
                }
            }

            return PagingUtil.CreatePageResult(results, pageRequest);
        }
        #endregion

        #region Systems Management
        #region Global Settings
        public List<AdvancedSetting> GetAdvancedSettings(Guid? tenantId, string type)
        {
            return Query<AdvancedSetting>(Queries.GetAdvancedSettings, new { tenantId, type });
        }


        public int UpdateAdvancedSetting(List<AdvancedSetting> advancedSettings)
        {
            // The whole list goes to one Execute call; if 3 settings are sent but only 2 rows
            // change, the mismatch raises a concurrency conflict.
            var rows = Execute(Queries.UpdateAdvancedSetting, advancedSettings);
            if (rows != advancedSettings.Count)
            {
                throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
            }

            return rows;
        }
        #endregion

        #region Security filter
        /// <summary>
        /// Returns null for a null or empty input; otherwise the dictionary always holds "Type",
        /// plus entries that depend on that type.
        /// </summary>
        public Dictionary<string, object> GetConnectionFromFilteredValue(string filteredValue)
        {
            var result = new Dictionary<string, object>();

            if (string.IsNullOrEmpty(filteredValue))
            {
                return null;
            }

            var obj = FilteredValueExtendedProperty.FromJson(filteredValue);

            result.Add("Type", obj.Type);

            if (obj.Type == (int)PropertyFilteredValue.Querysource)
            {
                // The connection may be null when the id has no match and is stored as is under
                // "Database".
                var connection = Query<Connection>(Queries.GetConnectionById, new { id = obj.DatabaseId })
                    .FirstOrDefault();

                // Missing query source or lookup field rows fall back to empty instances so the
                // name assignments below do not dereference null.
                var querySource = Query<QuerySourceInfo>(Queries.GetQuerySourceById, new { id = obj.QuerySourceId })
                    .DefaultIfEmpty(new QuerySourceInfo())
                    .FirstOrDefault();

                var lookupKey = Query<QuerySourceField>(Queries.GetQuerySourceFieldById, new { id = obj.LookupKeyQuerySourceFieldId })
                    .DefaultIfEmpty(new QuerySourceField())
                    .FirstOrDefault();

                // A category "Sales" and name "Orders" give "Sales.Orders"; an empty fallback
                // instance gives ".".
                obj.QuerySourceName = $"{querySource.Category}.{querySource.Name}";
                obj.LookupKeyQuerySourceFieldName = lookupKey.Name;

                result.Add("Database", connection);
                // The object is serialised back with the resolved names filled in, so callers get
                // names alongside the stored ids.
                result.Add("FilteredValueExtendedProperties", obj.ToJson());
            }
            else if (obj.Type == (int)PropertyFilteredValue.UserDefined)
            {
                // Only the first user-defined value is returned, or the default value when there
                // are none; any other type yields just "Type".
                result.Add("Value", obj.UserDefinedValues.FirstOrDefault());
            }

            return result;
        }
        #endregion
        #endregion

        #region Data Categories
        public List<DataSourceCategory> GetDataSourceCategories(Guid? tenantId)
        {
            return Query<DataSourceCategory>(Queries.GetDataSourceCategories, new { tenantId });
        }

        public DataSourceCategory GetDataSourceCategoryById(Guid? id)
        {
            return Query<DataSourceCategory>(Queries.GetDataSouceCategoryById, new { id }).FirstOrDefault();
        }

        public int UpdateDataSourceCategory(List<DataSourceCategory> dataSourceCategories)
        {
            var rows = Execute(Queries.UpdateDataSourceCategory, dataSourceCategories);
            // Same row-count check as the advanced setting update: any difference from the list
            // size is treated as a concurrent change.
            if (rows != dataSourceCategories.Count)
            {
                throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
            }
            return rows;
        }

        public int UpdateUncategorizedQuerySource(Guid? dataSourceCategoryId)
        {
            return Execute(Queries.UpdateUncategorizedQuerySource, new { dataSourceCategoryId });
        }

        public int DeleteDataSourceCategory(Guid? id)
        {
            return Execute(Queries.DeleteDataSourceCategory, new { id });
        }
        #endregion

        #region Auper Admin

        public AdvancedSetting GetAdvancedSettingByNameAndTenant(string name, Guid? tenantId)
        {
            return Query<AdvancedSetting>(Queries.GetAdvancedSettingByNameAndTenant, new { name, tenantId }).FirstOrDefault();
        }

        public int AddAdvancedSetting(List<AdvancedSetting> advancedSettings)
        {
            // Every setting gets a fresh Guid before the insert, replacing any Id the caller set.
            advancedSettings.ForEach(x => x.Id = Guid.NewGuid());

            var rows = Execute(Queries.AddAdvancedSetting, advancedSettings);

            if (rows != advancedSettings.Count)
            {
                throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
            }

            return rows;
        }
        #endregion

        #region Export/Import

        public List<Item> GetBasicConnectionInfo(Guid? tenantId)
        {
            // Rows are read untyped and each one is wrapped in an Item.
            return Query<object>(Queries.GetBasicConnectionInfo, new { tenantId }).Select(x => new Item(x)).ToList();
        }

        public List<Item> GetBasicQuerySourceCategoryInfo(Guid connectionId)
        {
            return Query<QuerySourceCategory>(Queries.GetBasicQuerySourceCategoryInfo, new
            {
                ConnectionId = connectionId
            })
            .Select(x => new Item(x.Name) { Note = $"Hidden Category: {x.IsHidden.ToString()}", Tag = x.IsHidden }).ToList();
        }

        /// <summary>
        /// The type filter defaults to an empty string and is passed to the query unchanged.
        /// </summary>
        public List<Item> GetBasicQuerySourceInfo(Guid connectionId, string type = "")
        {
            return Query<object>(Queries.GetBasicQuerySourceInfo, new
            {
                ConnectionId = connectionId,
                Type = type
            })
            .Select(x => new Item(x)).ToList();
        }

        public List<Item> GetBasicQuerySourceFieldInfo(Guid querySourceId)
        {
            return Query<object>(Queries.GetBasicQuerySourceFieldInfo, new { QuerySourceId = querySourceId }).Select(x => new Item(x)).ToList();
        }

        #endregion

        #region Settings -> Systems Management -> Tenant Field For Security

        /// <summary>
        /// Builds one parameter object per field whose name parses to a query source, then resets
        /// and re-marks tenant fields in a single transaction and returns the update's row count.
        /// </summary>
        public int UpdateTenantFieldForSecurity(
            List<QuerySourceField> querySourceFields, Guid? tenantId, bool showTenantField)
        {
            var tenantFields = new List<object>();
            var result = 0;

            foreach (var field in querySourceFields)
            {
                // The field name is split into database, query source, field name and data type;
                // fields whose parsed query source name is null or empty are skipped.
                var querySourceName = ExpressionParser.ParseField(field.Name);
                var groupRelated = field.MatchedTenant;

                string tableName = querySourceName.QuerySourceName;

                if (!string.IsNullOrEmpty(tableName))
                {
                    tenantFields.Add(new
                    {
                        Database = querySourceName.Database,
                        FieldName = querySourceName.FieldName,
                        DataType = querySourceName.DataType,
                        QuerySourceName = querySourceName.QuerySourceName,
                        IsTenant = groupRelated,
                        AllowTenantForSecurity = showTenantField,
                        ShowTenantField = showTenantField,
                        TenantId = tenantId
                    });
                }
            }

            // If the update throws, Complete is never reached and disposing the scope rolls back
            // the reset too.
            using (var scope = new TransactionScope())
            {
                // The flag goes to the reset as 1 or 0, while for the update it selects which
                // query text is used.
                Execute(Queries.ResetTenantFields, new { TenantId = tenantId, ShowTenantField = showTenantField ? 1 : 0 });

                // Only this count is returned; the reset's row count is discarded.
                result = Execute(Queries.UpdateQuerySourceFieldAsTenant(showTenantField), tenantFields);
                scope.Complete();
            }

            return result;
        }
        #endregion

        #region License Management

        public List<AdvancedSetting> GetAdvancedSettingByType(string type)
        {
            return Query<AdvancedSetting>(Queries.GetAdvancedSettingByType, new { type });
        }
        #endregion
    }
}

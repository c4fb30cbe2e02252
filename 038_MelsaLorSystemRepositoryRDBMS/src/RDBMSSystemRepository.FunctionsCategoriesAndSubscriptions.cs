/*
 * Serves report functions, report and dashboard categories, subscriptions and access lists from
 * the relational store. GetFunctions combines the built-in functions with user-defined field-level
 * functions read from storage, and maps each one's return type through a data type table keyed by
 * server type. Most category and subscription methods pass their parameters straight to a named
 * query or stored procedure through the shared Query and Execute helpers. GetReportSubcriptionById
 * loads a subscription and then attaches its filter fields, copying each field's position from the
 * report's filter fields or the dashboard's common filter fields. LoadAccesses applies the access
 * edits sent with the request to the stored permissions, then hands the merged list to
 * SearchAccesses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.RDBMS.Models;
using Newtonsoft.Json;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Function

        /// <summary>
        /// Built-ins are always filtered by the requested mode. User-defined functions are
        /// appended, and the whole list sorted, only when the mode is None. baseDataTypes must
        /// contain a key for the ServerTypeId of every field-level user function, or the lookup
        /// below throws.
        /// </summary>
        public List<ReportFunction> GetFunctions(ReportFunctionMode functionMode, Guid? tenantId,
            Dictionary<Guid, List<DatabaseDataType>> baseDataTypes, List<Guid> querySourceIds = null)
        {
            var functions = Framework.Constants.ReportFunctions.BuiltInFunctions
                .Where(f => f.IsUsedIn(functionMode)).ToList<ReportFunction>();

            // Any mode other than None returns just the built-ins that report being used in that
            // mode, in their original order and without user-defined functions.
            if (functionMode != ReportFunctionMode.None)
            {
                return functions;
            }
            // Get all functions, not group by data source.
            var userFieldFunctions = GetFunctionsForFieldProperty(tenantId);

            var connectionIds = new List<Guid>();
            // A null or empty querySourceIds leaves the user functions unfiltered, so functions
            // from every connection are considered.
            if (querySourceIds != null && querySourceIds.Any())
            {
                connectionIds = GetConnectionIdsOfQuerySources(querySourceIds);

                // Filter group of functions by connection id
                userFieldFunctions = userFieldFunctions
                    .Where(userFieldFunction => connectionIds.Contains(userFieldFunction.ConnectionId))
                    .ToList();
            }

            foreach (var userFieldFunction in userFieldFunctions)
            {
                // Functions with blank extended properties are skipped. Of the rest, only those
                // whose JSON sets FieldLevel to true are added.
                if (!string.IsNullOrWhiteSpace(userFieldFunction.ExtendedProperties))
                {
                    var extendedProperties =
                        JsonConvert.DeserializeObject<UserFunctionExtendedProperty>(userFieldFunction.ExtendedProperties);
                    if (extendedProperties.FieldLevel)
                    {
                        // ServerTypeId is converted to a Guid through its string form. A server
                        // type missing from baseDataTypes raises KeyNotFoundException here.
                        var dataTypes = baseDataTypes[Guid.Parse(userFieldFunction.ServerTypeId.ToString())];
                        // Names are compared case-insensitively by upper-casing both sides, so a
                        // return type of "varchar" matches a data type "VARCHAR". When nothing
                        // matches, the function is left out of the result.
                        var func = dataTypes.FirstOrDefault(e => e.DataType.ToUpper() == userFieldFunction.ReturnType.ToUpper());
                        if (func != null)
                        {
                            // A null FormatDatatype makes the comparison false for every entry, so
                            // FormatDataType below falls back to an empty string.
                            var formattedDatatype = dataTypes.FirstOrDefault(e => e.DataType.ToUpper() ==
                                userFieldFunction.FormatDatatype?.ToUpper());
                            var function = new ReportFunction
                            {
                                Id = new Guid(userFieldFunction.Id.ToString()),
                                Name = userFieldFunction.Name,
                                DataType = func.TelteraDataType,
                                FormatDataType = formattedDatatype == null ? string.Empty : formattedDatatype.TelteraDataType,
                                UserDefined = true
                            };

                            functions.Add(function);
                        }
                    }
                }
            }

            // Built-in and user-defined functions are interleaved here by name rather than kept in
            // separate groups.
            functions = functions.OrderBy(x => x.Name).ToList();

            return functions;
        }

        #endregion

        #region Dashboard

        public List<Category> GetReportDashboardCategory(Guid? tenantId, CategoryType categoryType,
            bool isGlobal = false, string name = "")
        {
            // A null or empty name selects the full category structure. Any other name runs the
            // filtering procedure with Name as an extra parameter.
            if (string.IsNullOrEmpty(name))
            {
                return Query<Category>(Queries.GetReportCategoryStructure(name),
                    new { TenantId = tenantId, Type = categoryType, IsGlobal = isGlobal },isStoredProcedure:true);
            }
            return Query<Category>(Queries.FilterReportCategoryStructure(name),
                new { TenantId = tenantId, Type = categoryType, IsGlobal = isGlobal, Name = name }, isStoredProcedure: true);
        }

        public List<Subscription> GetAllActiveSubscriptions()
        {
            // The cutoff time is read once, in UTC, and passed to the procedure as CurrentUTCTime.
            var currentUtcTime = DateTime.UtcNow;
            return Query<Subscription>(Queries.GetAllActiveSubscriptions, new { CurrentUTCTime = currentUtcTime }, isStoredProcedure: true);
        }

        public int ResetAllSubscriptionScheduleStatuses()
        {
            return Execute(Queries.ResetAllSubscriptionScheduleStatuses);
        }

        public int UpdateSubscriptionScheduleStatuses(List<Subscription> subscriptions)
        {
            return Execute(Queries.UpdateSubscriptionScheduleStatuses, subscriptions);
        }

        public int UpdateSubscriptionRunSchedule(Subscription subscription)
        {
            return Execute(Queries.UpdateSubscriptionRunSchedule, subscription);
        }

        public List<Subscription> GetAllExpiredSubscriptions()
        {
            var currentUtcTime = DateTime.UtcNow;
            return Query<Subscription>(Queries.GetAllExpiredSubscriptions, new { CurrentUTCTime = currentUtcTime }, isStoredProcedure: true);
        }

        public Subscription GetReportSubcriptionById(Guid subscriptionId)
        {
            // FirstOrDefault yields null for an unknown id. Both property patterns below fail on
            // null, so null is returned as is.
            var subscription = Query<Subscription>(Queries.GetSubscriptionById, new { subscriptionId }).FirstOrDefault();
            // A subscription with a ReportId takes the report branch. The dashboard branch runs
            // only when ReportId is null and DashboardId is set.
            if (subscription is { ReportId: not null })
            {
                subscription.SubscriptionFilterFields = SelectByField<SubscriptionFilterField>(x => x.SubscriptionId, subscriptionId);
                
                // The filter-field lookup by ids is skipped when the subscription has no filter
                // fields.
                if (subscription.SubscriptionFilterFields.Count > 0)
                {
                    var filterFieldIds = subscription.SubscriptionFilterFields.Select(x => x.FilterFieldId).ToList();
                    var fields = Query<FilterField>(Queries.GetFilterFieldByIds(filterFieldIds));

                    foreach (var item in subscription.SubscriptionFilterFields)
                    {
                        // Each subscription filter field copies Position from the filter field
                        // with the same id. Items with no matching field keep their current
                        // Position.
                        var filterField = fields.FirstOrDefault(t => t.Id == item.FilterFieldId);
                        if (filterField != null)
                        {
                            item.Position = filterField.Position;
                        }
                    }
                }

            }
            else if (subscription is { DashboardId: not null })
            {
                subscription.SubscriptionCommonFilterFields = SelectByField<SubscriptionCommonFilterField>(x => x.SubscriptionId, subscriptionId);
                
                // Every common filter field of the dashboard is loaded and then matched by id, in
                // the same way as the report branch.
                var commonFilterFields = SelectByField<CommonFilterField>(x => x.DashboardId, subscription.DashboardId.Value);
                
                foreach (var item in subscription.SubscriptionCommonFilterFields)
                {
                    var commonFilterField = commonFilterFields.FirstOrDefault(t => t.Id == item.CommonFilterFieldId);
                    if (commonFilterField != null)
                    {
                        item.Position = commonFilterField.Position;
                    }
                }
                
            }
            return subscription;
        }

        public int UpdateReportCategory(Category reportCategory)
        {
            return Execute(Queries.UpdateReportCategory, reportCategory);
        }

        public Category GetReportCategoryByNameAndParent(Category reportCategory)
        {
            // A category is found only when name, type, parent and tenant all match. Null means no
            // such category exists.
            return Query<Category>(Queries.GetReportCategoryByNameAndParent,
                new
                {
                    Name = reportCategory.Name,
                    Type = reportCategory.Type,
                    ParentId = reportCategory.ParentId,
                    TenantId = reportCategory.TenantId
                },
                isStoredProcedure: true)
                .FirstOrDefault();
        }

        public int DeleteReportCategory(List<Category> reportCategories)
        {
            return Execute(Queries.DeleteReportCategory, reportCategories);
        }

        public List<Category> GetReportDashboardCategoryByParent(Guid parentId)
        {
            return Query<Category>(Queries.GetReportCategoryByParent, new { ParentId = parentId, });
        }

        public List<Category> GetReportsOrTemplates(ReportDashboardSearchCriteria criterion)
        {
            var statement = Queries.GetReportsOrTemplates(criterion);
            return GetReportCategories(statement, criterion);
        }

        public List<Category> SearchReportsOrTemplates(ReportDashboardSearchCriteria criterion)
        {
            // The criteria list is pruned before the search statement is built from the criterion.
            PruneSearchCriteria(criterion.Criterias);
            var statement = Queries.SearchReportsOrTemplates(criterion);
            return GetReportCategories(statement, criterion);
        }
        
        public PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest)
        {
            var permissions = new List<UserPermission>();
            // When the request names neither a report nor a dashboard, the list starts empty and
            // holds only the accesses sent with the request.
            if (accessPagedRequest.ReportId != null || accessPagedRequest.DashboardId != null)
            {
                permissions = Query<UserPermission>(Queries.GetUserPermissions,
                    new { ReportId = accessPagedRequest.ReportId, DashboardId = accessPagedRequest.DashboardId });
            }

            if (accessPagedRequest.Accesses != null)
            {
                // A request entry with an empty Id removes stored permissions for its PrincipalId.
                // Entries with a real Id are appended. For example, stored permissions for A and B
                // plus request entries {empty Id, A} and {Id X, C} give B and C.
                var removedIds = accessPagedRequest.Accesses.Where(x => x.Id == Guid.Empty)
                    .Select(x => x.PrincipalId).ToList();
                var modifiedPermissions =
                    accessPagedRequest.Accesses.Where(x => x.Id != Guid.Empty).ToList();
                
                permissions.RemoveAll(x => removedIds.Contains(x.PrincipalId));
                permissions.AddRange(modifiedPermissions);
            }

            // Global requests drop folder permissions, including any that came from the request.
            if (accessPagedRequest.IsGlobal == true)
            {
                permissions.RemoveAll(x => x.IsFolder);
            }
            // The merged list replaces the request's Accesses, which SearchAccesses then works on
            // to build the paged result.
            accessPagedRequest.Accesses = permissions;

            return SearchAccesses(accessPagedRequest);
        }
        #endregion

    }
}

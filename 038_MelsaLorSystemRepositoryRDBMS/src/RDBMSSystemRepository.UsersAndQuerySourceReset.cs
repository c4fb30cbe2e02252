/*
 * Pages users and roles in memory from role lists the caller already holds, and resets or reloads
 * query-source metadata through the shared Query and Execute helpers. LoadUsers routes each user
 * request: an empty role filter yields an empty page, more than 70 roles go to
 * LoadUsersFromClient, and everything else goes to GetUserPage. The in-memory loaders apply the
 * request's criteria as successive case-insensitive substring filters, then sort, then cut a
 * 1-based page. ResetQuerySource rewrites stored-procedure properties before its batched writes,
 * because those batches save the changed sources.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.RDBMS.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Implementation ISystemRepository        
        public PagedResult<List<UserDetail>> LoadUsers(UserPagedRequest userPagedRequest)
        {
            // A null SearchByRole means no role filter, so the request falls through to
            // GetUserPage.
            var isFilterUserByRoles = userPagedRequest.SearchByRole != null;
            // A role filter with no roles cannot match anyone, so an empty page is returned
            // without a database call; its PageSize, PageIndex and Total keep their defaults.
            if (userPagedRequest.SearchByRole != null && userPagedRequest.SearchByRole.Count == 0)
            {
                return new PagedResult<List<UserDetail>>
                {
                    Result = new List<UserDetail>()
                };
            }

            // With more than 70 roles the users already attached to those roles are paged in
            // memory instead of by GetUserPage; 70 roles or fewer go to GetUserPage.
            if (isFilterUserByRoles && userPagedRequest.SearchByRole.Count > 70)
            {
                return LoadUsersFromClient(userPagedRequest);
            }

            return GetUserPage(userPagedRequest);
        }

        public PagedResult<List<RoleDetail>> LoadRolesFromClient(UserPagedRequest rolePagedRequest)
        {
            // Works on the role objects passed in the request itself, so the clearing and
            // filtering below act on the caller's data.
            var inMemoryData = rolePagedRequest.SearchByRole;

            //empty all users in roles
            foreach (var roleDetail in inMemoryData)
            {
                // Users is cleared on every role, including roles that the criteria then filter
                // out; a null Users list is skipped.
                roleDetail.Users?.Clear();
            }

            // Criteria combine as AND: each one narrows the result of the one before. Keys other
            // than RoleName and Description are ignored.
            foreach (var searchCriteria in rolePagedRequest.Criteria)
            {
                // by name
                if (searchCriteria.Key.Equals(nameof(RoleDetail.RoleName), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(role => role.RoleName.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else if (searchCriteria.Key.Equals(nameof(RoleDetail.Description), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(role => role.Description != null && role.Description.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
            }


            // Each sort order re-sorts the whole list, and LINQ ordering is stable, so the last
            // sort order decides the main order and earlier ones only break its ties.
            foreach (var sortOrder in rolePagedRequest.SortOrders)
            {
                if (sortOrder.Descending)
                    inMemoryData = inMemoryData.OrderByDescending(role =>
                    {
                        if (sortOrder.Key.EqualsIgnoreCase(nameof(RoleDetail.RoleName)))
                        {
                            return role.RoleName;
                        }

                        if (sortOrder.Key.EqualsIgnoreCase(nameof(RoleDetail.Description)))
                        {
                            return role.Description;
                        }
                        // An unknown sort key gives every role the same key, so that pass keeps
                        // the current order.
                        return "";
                    }
                    ).ToList();
                else
                    inMemoryData = inMemoryData.OrderBy(role =>
                    {
                        if (sortOrder.Key.EqualsIgnoreCase(nameof(RoleDetail.RoleName)))
                        {
                            return role.RoleName;
                        }

                        if (sortOrder.Key.EqualsIgnoreCase(nameof(RoleDetail.Description)))
                        {
                            return role.Description;
                        }
                        return "";
                    }
                    ).ToList();
            }

            // PageIndex is 1-based: PageIndex 3 with PageSize 10 skips 20 items and takes the next
            // 10. Total counts all filtered items, not just the page.
            var users = new PagedResult<List<RoleDetail>>
            {
                PageSize = rolePagedRequest.PageSize,
                PageIndex = rolePagedRequest.PageIndex,
                Result = inMemoryData
                        .Skip((rolePagedRequest.PageIndex - 1) * rolePagedRequest.PageSize)
                        .Take(rolePagedRequest.PageSize)
                        .ToList(),
                Total = inMemoryData.Count()
            };
            return users;
        }

        public PagedResult<List<UserDetail>> LoadUsersFromClient(UserPagedRequest userPagedRequest)
        {
            var inMemoryData = new List<UserDetail>();
            // Collects the users of every requested role; a user in several roles appears once per
            // role here.
            userPagedRequest.SearchByRole.ForEach(r => inMemoryData.AddRange(r.Users));
            // Keeps only the first occurrence of each user Id, in the order the roles were listed.
            inMemoryData = inMemoryData.GroupBy(u => u.Id).Select(u => u.First()).ToList();
            // Roles is replaced with an empty list on each user object, which also changes the
            // user objects still held by the role lists.
            inMemoryData.ForEach(u => u.Roles = new List<Role>());

            foreach (var searchCriteria in userPagedRequest.Criteria)
            {
                // by name or role
                if (searchCriteria.Key.Equals(nameof(UserDetail.UserName), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(user => user.UserName.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else if (searchCriteria.Key.Equals(nameof(UserDetail.Email), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(user => user.Email != null && user.Email.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else if (searchCriteria.Key.Equals(nameof(UserDetail.Department), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(user => user.Department != null && user.Department.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else
                {
                    // Any criteria key other than UserName, Email or Department filters on
                    // NickName, and users without a NickName are dropped.
                    inMemoryData = inMemoryData
                        .Where(user => user.NickName != null && user.NickName.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
            }

            // Only a UserName sort key has an effect; other keys are ignored. With several
            // UserName entries, the last one sets the final order.
            foreach (var sortOrder in userPagedRequest.SortOrders)
            {
                if (sortOrder.Key.EqualsIgnoreCase(nameof(UserDetail.UserName)))
                {
                    if (sortOrder.Descending)
                        inMemoryData = inMemoryData.OrderByDescending(user => user.UserName).ToList();
                    else
                        inMemoryData = inMemoryData.OrderBy(user => user.UserName).ToList();
                }
            }

            var users = new PagedResult<List<UserDetail>>
            {
                PageSize = userPagedRequest.PageSize,
                PageIndex = userPagedRequest.PageIndex,
                Result = inMemoryData
                        .Skip((userPagedRequest.PageIndex - 1) * userPagedRequest.PageSize)
                        .Take(userPagedRequest.PageSize)
                        .ToList(),
                Total = inMemoryData.Count()
            };
            return users;
        }

        public PagedResult<List<UserDetail>> GetUsersByCriteria(UserPagedRequest userPagedRequest, List<UserDetail> users)
        {
            // A new list holding the same user objects, so filtering does not shrink the caller's
            // list.
            var inMemoryData = new List<UserDetail>(users);

            foreach (var searchCriteria in userPagedRequest.Criteria)
            {
                // by name or role
                if (searchCriteria.Key.Equals(nameof(UserDetail.UserName), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(user => user.UserName.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else if (searchCriteria.Key.Equals(nameof(UserDetail.Email), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(user => user.Email != null && user.Email.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else if (searchCriteria.Key.Equals(nameof(UserDetail.Department), StringComparison.InvariantCultureIgnoreCase))
                {
                    inMemoryData = inMemoryData
                        .Where(user => user.Department != null && user.Department.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
                else
                {
                    // As in LoadUsersFromClient, unrecognised keys filter on NickName.
                    inMemoryData = inMemoryData
                        .Where(user => user.NickName != null && user.NickName.Contains(searchCriteria.Value, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                }
            }

            // The request's sort orders are overwritten with one UserName sort before paging, so
            // any sort the caller sent is dropped and the caller's request object keeps this
            // replacement after the call.
            userPagedRequest.SortOrders = new List<SortOrder>
            {
                new SortOrder()
                {
                    Key = nameof(UserDetail.UserName)
                }
            };

            // Sorting and page slicing are left to PagingUtil.CreatePageResult, which receives the
            // replaced sort orders through the request.
            return PagingUtil.CreatePageResult(inMemoryData, userPagedRequest);
        }

        public List<ReportSelectedQuerySource> GetRelationshipQuerySource(Guid querySourceId)
        {
            // Loads the query sources linked to the given query source, passed as the
            // querySource_id parameter.
            return Query<ReportSelectedQuerySource>(Queries.GetRelationshipQuerySource, new { querySource_id = querySourceId });
        }

        public int UpdateChangeStatusOfQuerySource(List<QuerySource> querySources)
        {
            // An empty list returns 0 without touching the database; otherwise Execute's result is
            // returned unchanged.
            if (!querySources.Any()) return 0;

            return Execute(Queries.UpdateChangeStatusOfQuerySource, querySources);
        }

        public void ResetQuerySource(Connection connection, List<QuerySource> unselectQuerySources)
        {
            if (!unselectQuerySources.Any())
                return;
            //SP extendedProperties save on db
            var storedProcedureQuerySources = connection.DBSource.QuerySources.SelectMany(source => source.QuerySources).Where(x => x.Type.Equals(DBType.STORED_PROCEDURE)).ToList();

            // Collects the stored procedures whose Dynamic flag is switched off below.
            var resetParameterQueryResource = new List<QuerySource>();
            // Ids of every stored procedure being reset, used to rebuild their parameter fields.
            var ResourceIds = new List<Guid>();
            //mapping extendedProperties from client to db.
            foreach (var source in unselectQuerySources)
            {
                // Every unselected source is marked unchanged and unapproved before it is saved by
                // the batches below.
                source.PhysicalChange = (int)Framework.Constants.QuerySourceStatus.Unchanged;
                source.Approval = 0;
                //parameter SP
                //client to db
                if (source.Type.Equals(DBType.STORED_PROCEDURE))
                {
                    //query resource
                    ResourceIds.Add(source.Id);
                    //get extendedProperties from db for SP
                    if (string.IsNullOrWhiteSpace(source.ExtendedProperties))
                    {
                        // Takes the properties from the saved source with the same Id; when none
                        // exists, a blank QuerySource stands in so the default below applies.
                        var savedSource = storedProcedureQuerySources.FirstOrDefault(x => x.Id.Equals(source.Id)) ?? new QuerySource();
                        if (string.IsNullOrWhiteSpace(savedSource.ExtendedProperties))
                        {
                            // When the saved source has no properties either, a default
                            // StoredProcExtendedProperty is serialized; this is written onto the
                            // saved object too, when one was found.
                            savedSource.ExtendedProperties = new StoredProcExtendedProperty().ToJson();
                        }

                        source.ExtendedProperties = savedSource.ExtendedProperties;
                    }

                    // The JSON is present at this point in every case, either from the client, the
                    // saved source or the default.
                    var extendedProperties = StoredProcExtendedProperty.FromJson(source.ExtendedProperties);

                    //query parameter
                    if (extendedProperties.Dynamic)
                    {
                        // A dynamic stored procedure is switched to non-dynamic and its JSON
                        // rewritten on the source, so the batch reset below saves the cleared
                        // flag.
                        extendedProperties.Dynamic = false;
                        source.ExtendedProperties = extendedProperties.ToJson();
                        resetParameterQueryResource.Add(source);

                    }
                }
            }
            // Called even when no source was dynamic, in which case it receives an empty list.
            UpdateDeletedOfQuerySourceField(resetParameterQueryResource);
            //delete and insert QuerySourceField
            if (ResourceIds.Count > 0)
            {
                // One statement is built from all the stored-procedure Ids collected above, and it
                // runs only when at least one exists.
                Execute(Queries.ResetParameterQuerySourceField(ResourceIds));
            }

            //insert and update query source
            var queryResources = new List<QuerySource>();

            // Writes the sources in batches of SystemRepoSettings.BatchInsertSize. With a size of
            // 100 and 250 sources, batches flush at i = 99, 199 and 249, giving 100, 100 and 50
            // items. The size must be positive, since the modulo with zero throws
            // DivideByZeroException.
            for (int i = 0; i < unselectQuerySources.Count; i++)
            {

                queryResources.Add(unselectQuerySources[i]);

                // The second test flushes the last, partial batch.
                if ((i + 1) % SystemRepoSettings.BatchInsertSize == 0 || i == unselectQuerySources.Count - 1)
                {

                    // reset QuerySource
                    var querySourceParams = MappingQuerySourceToParams(queryResources);

                    // The sources are mapped to parameter objects for the reset, while the field
                    // reset below takes the raw sources.
                    Execute(Queries.ResetQuerySource, querySourceParams);

                    //and insert QuerySourceField
                    Execute(Queries.ResetQuerySourceField, queryResources);

                    // A fresh list starts the next batch; clearing the old one could change the
                    // list that was just passed to Execute.
                    queryResources = new List<QuerySource>();
                }
            }

        }

        public int UpdateChangeStatusOfQuerySourceField(List<QuerySourceField> querySourceFields)
        {
            // Same pattern as for query sources: an empty list returns 0 with no database call.
            if (!querySourceFields.Any()) return 0;

            return Execute(Queries.UpdateChangeStatusOfQuerySourceField, querySourceFields);
        }

        public void LoadLogicalQuerySourceFields(Connection connection)
        {
            // Only logical query sources are filled; if the connection has none, the method
            // returns without querying.
            var sources = connection.DBSource.QuerySources.SelectMany(q => q.QuerySources).Where(q => q.Type.Equals(DBType.LOGICAL)).ToList();

            if (!sources.Any()) return;

            var connectionId = connection.Id;
            //handle when declare manual query source.
            if (connectionId.Equals(Guid.Empty))
            {
                // A connection without an Id takes the ConnectionId of its first top-level
                // query-source group, or stays Guid.Empty if there is none.
                connectionId = connection.DBSource.QuerySources.FirstOrDefault()?.ConnectionId ?? Guid.Empty;
            }

            // Reads every field of the connection in one query; buffered: false streams rows, and
            // the grouping below consumes them fully.
            var queryResourceFields = Query<QuerySourceField>(Queries.GetQuerySourceFields, new { connection_id = connectionId }, null, buffered: false);

            // Groups the fields by ResourceId, which matches a query source Id, so each source
            // finds its fields by dictionary lookup.
            var dicQuerySourceFields = queryResourceFields.GroupBy(r => r.ResourceId).ToDictionary(g => g.Key, g => g.ToList());

            foreach (var source in sources)
            {
                if (dicQuerySourceFields.ContainsKey(source.Id))
                {
                    // Logical sources with the same Id receive the same list instance.
                    source.QuerySourceFields = dicQuerySourceFields[source.Id];
                }
                else { source.QuerySourceFields = new List<QuerySourceField>(); }
            }
        }
        #endregion Implementation ISystemRepository
    }
}

/*
 * Pages tenant users together with their roles, and runs simple lookups for reports, query source
 * categories and fields, relationships, permissions and global database mappings through the
 * shared Query helper. LoadUsersByTenant first fetches one page of user ids and a separate total
 * count, then hands the ids to GetUserAndRolesByIds to load full users with roles.
 * ConvertCalculatedFieldToUniqueNameFormat collects every field id used by the calculated fields
 * and loads their name and alias details in one GetQuerySourceFieldSuccinctDetail call. It then
 * rewrites each expression reference by reference through
 * ConvertFieldInExpressionToUniqueNameFormat, threading the AllowToSave flag through its ref
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;
using MelsaLor.Framework;
using MelsaLor.Framework.Enums;
using MelsaLor.Resource;
using Newtonsoft.Json;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region User Management
        #region Get User information
        /// <summary>
        /// Returns one page of users for the request's tenant, sorted by user name. When SkipItems
        /// is non-negative the page index is derived by integer division, e.g. SkipItems 40 with
        /// PageSize 20 gives 40 / 20 + 1 = 3; a PageSize of zero on that path makes the division
        /// throw. The request object itself is changed (PageIndex and SortOrders).
        /// </summary>
        public PagedResult<List<UserDetail>> LoadUsersByTenant(PagedRequest pagedRequest)
        {
            // Search users by criteria
            var result = new List<UserDetail>();
            var tenantId = pagedRequest.TenantId;
            if (pagedRequest.SkipItems >= 0)
            {
                pagedRequest.PageIndex = pagedRequest.SkipItems / pagedRequest.PageSize + 1;
            }

            // This empty, last-page result with Total 0 is returned unchanged when the id query
            // finds no users.
            var pagedResult = new PagedResult<List<UserDetail>>
            {
                PageSize = pagedRequest.PageSize,
                PageIndex = pagedRequest.PageIndex,
                SkipItems = pagedRequest.SkipItems,
                IsLastPage = true,
                Result = result,
                Total = 0
            };

            // Any sort order the caller supplied is replaced, so pages are always ordered by user
            // name ascending.
            pagedRequest.SortOrders = new List<SortOrder>()
            {
                new SortOrder()
                {
                    Key = "[UserName]",
                    Descending = false
                }
            };

            var criteriaParams = GenerateUserDetailSearchParameters(pagedRequest.Criteria);
            // The tenant id is passed as a string, or null when the request has no tenant.
            criteriaParams.Add("TenantId", tenantId == null ? null : tenantId.ToString());

            var sqlLoadUserDetails = Queries.GetUserDetails(pagedRequest);
            // Only ids come back from the paged query; the count query below uses criteriaParams
            // without the paging wrapper so it counts every match, not just this page.
            var userIds = this.Query<dynamic>(sqlLoadUserDetails, WithPage(criteriaParams, pagedRequest)).ToList();
            if (userIds.Any())
            {
                var total = 0;
                var sqlCountUserDetails = Queries.GetTotalUserDetails(pagedRequest);
                dynamic countItem = this.Query<dynamic>(sqlCountUserDetails, criteriaParams).FirstOrDefault();
                // The count row is dynamic and its Total column is read directly; a missing row
                // counts as 0.
                total = countItem == null ? 0 : countItem.Total;

                // Get roles by user id
                var userIdList = userIds.Select(x => (Guid)x.Id).ToList();
                // GetUserAndRolesByIds reorders by UserName itself, which keeps the loaded details
                // in the same order as the paged id query.
                pagedResult.Result = GetUserAndRolesByIds(userIdList);
                pagedResult.Total = total;
                // Example: SkipItems 40 plus PageSize 20 is 60, and with a total of 55 that is at
                // least the total, so this is the last page.
                pagedResult.IsLastPage = pagedResult.SkipItems + pagedResult.PageSize >= pagedResult.Total;
            }

            return pagedResult;
        }

        /// <summary>
        /// Loads users with their roles attached, grouping rows by user Id into each user's Roles
        /// list; the predicates drop null user, role and link rows. Null or empty input returns an
        /// empty list without touching the database. The result follows UserName order, not the
        /// order of the ids passed in.
        /// </summary>
        public List<UserDetail> GetUserAndRolesByIds(List<Guid> userIds)
        {
            if (userIds == null || userIds.Count == 0)
            {
                return new List<UserDetail>();
            }

            var sqlRoles = Queries.GetUserAndRolesByIds(userIds);
            return this.QueryParentChild<UserDetail, Role, UserRole>(sqlRoles,
            null,
            user => user.Id,
            user => user.Roles,
            user => user != null,
            role => role != null,
            userRole => userRole != null,
            null,
            null,
            true,
            "RoleName").OrderBy(x => x.UserName).ToList();
        }
        #endregion
        #endregion

        #region Report Management
        public List<ReportDefinition> FindReportByQuerySourceName(string querySourceName)
        {
            // Null, empty or whitespace names return an empty list without running the query.
            if (string.IsNullOrWhiteSpace(querySourceName))
            {
                return new List<ReportDefinition>(0);
            }

            return Query<ReportDefinition>(Queries.FindReportByQuerySourceName, new
            {
                QuerySourceName = querySourceName
            },
                        null,
                        true,
                        null);
        }
        #endregion

        #region
        /// <summary>
        /// Each visible category of the connection becomes an Item whose Key is the category id as
        /// text, Value is its name and Note is the type name "QuerySourceCategory".
        /// </summary>
        public List<Item> GetBasicVisibleQuerySourceCategoryInfo(Guid connectionId)
        {
            var querySourceCategories = Query<QuerySourceCategory>(Queries.GetBasicVisibleQuerySourceCategoryInfo, new
            {
                ConnectionId = connectionId
            },
           null,
           true,
           null);
            var result = querySourceCategories.Select(q => new Item
            {
                Value = q.Name,
                Note = nameof(QuerySourceCategory),
                Key = q.Id.ToString()
            }).ToList();
            return result;
        }

        public List<Guid> GetRelationshipUsingDeleteField(Guid? tenantId)
        {
            // The nullable tenant id is passed as is to the query.
            return Query<Guid>(Queries.GetRelationshipUsingDeleteField, new
            {
                TenantId = tenantId
            },
                        null,
                        true,
                        null);
        }
        #endregion

        #region QuerySourceField
        public List<QuerySourceField> GetPhysicalQuerySourceFieldsByQuerySourceIds(List<Guid> querySourceIds)
        {
            // Returns early for null or empty input so no query is built from an empty id list.
            if (querySourceIds == null || !querySourceIds.Any())
            {
                return new List<QuerySourceField>();
            }

            return Query<QuerySourceField>(Queries.GetQuerySourceFieldsByQuerySourceIds(querySourceIds),
                        null,
                        null,
                        true,
                        null);
        }

        /// <summary>
        /// Supplies the connection, category, source and field names and aliases that
        /// ConvertFieldInExpressionToUniqueNameFormat uses for its renaming.
        /// </summary>
        public List<QuerySourceFieldInfo> GetQuerySourceFieldSuccinctDetail(List<Guid> querySourceFieldIds)
        {
            var querySourceFields = this.Query<QuerySourceFieldInfo>(Queries.GetQuerySourceFieldSuccinctDetail(querySourceFieldIds),
                        null,
                        null,
                        true,
                        null);
            return querySourceFields.ToList();
        }

        /// <summary>
        /// Rewrites references to one field inside an expression, returning it unchanged when the
        /// field detail is null. By default original source and field names become their aliases
        /// (an empty alias falls back to the original name); convertToOriginalName reverses the
        /// direction. changeOldAlias only ever moves from false to true here, and
        /// replacedQuerySourceIds gathers the ids of sources whose name was replaced, without
        /// duplicates.
        /// </summary>
        public string ConvertFieldInExpressionToUniqueNameFormat(string expression, string blocks, QuerySourceFieldInfo succintQuerySourceField,
            ref bool changeOldAlias, bool convertToOriginalName = false, bool notContainSpace = false, List<Guid> replacedQuerySourceIds = null)
        {
            if (succintQuerySourceField != null)
            {
                var oldQuerySourceName = string.Empty;
                var newQuerySourceName = string.Empty;
                var oldFieldName = string.Empty;
                var newFieldName = string.Empty;
                var connectionName = string.Empty;
                var querySourceCategoryName = string.Empty;

                if (!string.IsNullOrEmpty(blocks))
                {
                    // The unique-name text is split on the separator; the first part yields the
                    // connection name and the second the category name, each read as the text
                    // between the front and back block markers. Input with fewer than two parts
                    // makes blockParts[1] throw.
                    var blockParts = blocks.Split(Consts.UniqueName.UNIQUENAME_SEPARATE, StringSplitOptions.RemoveEmptyEntries);
                    connectionName = blockParts[0].Substring(blockParts[0].IndexOf(Consts.UniqueName.UNIQUENAME_FRONT_BLOCK) + 1,
                        blockParts[0].IndexOf(Consts.UniqueName.UNIQUENAME_BACK_BLOCK) - blockParts[0].IndexOf(Consts.UniqueName.UNIQUENAME_FRONT_BLOCK) - 1);
                    querySourceCategoryName = blockParts[1].Substring(blockParts[1].IndexOf(Consts.UniqueName.UNIQUENAME_FRONT_BLOCK) + 1,
                        blockParts[1].IndexOf(Consts.UniqueName.UNIQUENAME_BACK_BLOCK) - blockParts[1].IndexOf(Consts.UniqueName.UNIQUENAME_FRONT_BLOCK) - 1);
                }
                else
                {
                    connectionName = succintQuerySourceField.ConnectionName;
                    querySourceCategoryName = succintQuerySourceField.QuerySourceCategoryName;
                }

                // One replacer holds every rewrite below; its accumulated text is read back once
                // at the end.
                var expressionReplacer = new ExpressionReplacer(expression, notContainSpace: notContainSpace);

                if (convertToOriginalName)
                {
                    oldQuerySourceName = string.IsNullOrEmpty(succintQuerySourceField.QuerySourceAlias) ? succintQuerySourceField.QuerySourceName : succintQuerySourceField.QuerySourceAlias;
                    newQuerySourceName = succintQuerySourceField.QuerySourceName;
                    oldFieldName = string.IsNullOrEmpty(succintQuerySourceField.FieldAlias) ? succintQuerySourceField.Name : succintQuerySourceField.FieldAlias;
                    newFieldName = succintQuerySourceField.Name;
                }
                else
                {
                    oldQuerySourceName = succintQuerySourceField.QuerySourceName;
                    newQuerySourceName = string.IsNullOrEmpty(succintQuerySourceField.QuerySourceAlias) ? succintQuerySourceField.QuerySourceName : succintQuerySourceField.QuerySourceAlias;
                    oldFieldName = succintQuerySourceField.Name;
                    newFieldName = string.IsNullOrEmpty(succintQuerySourceField.FieldAlias) ? succintQuerySourceField.Name : succintQuerySourceField.FieldAlias;

                    // Evaluated only while the flag is still false, so a caller passing the same
                    // ref variable for several fields keeps a true result from any earlier field.
                    if (!changeOldAlias)
                    {
                        changeOldAlias = ExpressionReferencesField(expression, succintQuerySourceField, replacedQuerySourceIds);
                    }
                }

                // Without a relationship alias the source is renamed first and the field then uses
                // the new source name as its context, so the field rename matches references the
                // source rename has already rewritten.
                if (string.IsNullOrEmpty(succintQuerySourceField.QuerySourceRelationshipAlias))
                {
                    // The comparison ignores case, so names that differ only in letter case are
                    // not replaced.
                    if (!oldQuerySourceName.Equals(newQuerySourceName, StringComparison.OrdinalIgnoreCase))
                    {
                        expressionReplacer.ReplaceQuerySource(oldQuerySourceName, newQuerySourceName, new
                        {
                            ConnectionName = connectionName,
                            QuerySourceCategoryName = querySourceCategoryName
                        });

                        // The id list is optional; an id is added at most once.
                        if (replacedQuerySourceIds != null)
                        {
                            if (!replacedQuerySourceIds.Contains(succintQuerySourceField.QuerySourceId))
                            {
                                replacedQuerySourceIds.Add(succintQuerySourceField.QuerySourceId);
                            }
                        }
                    }

                    if (!oldFieldName.Equals(newFieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        expressionReplacer.ReplaceField(
                            oldFieldName, newFieldName,
                            new
                            {
                                ConnectionName = connectionName,
                                QuerySourceCategoryName = querySourceCategoryName,
                                QuerySourceName = newQuerySourceName
                            });
                    }
                }
                else
                {
                    // With a relationship alias the source name stays as it is and only the field
                    // is renamed, with the relationship alias as both its source name and its
                    // single listed relationship alias.
                    if (!oldFieldName.Equals(newFieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        expressionReplacer.ReplaceField(
                             oldFieldName, newFieldName,
                             new
                             {
                                 ConnectionName = connectionName,
                                 QuerySourceCategoryName = querySourceCategoryName,
                                 QuerySourceName = succintQuerySourceField.QuerySourceRelationshipAlias,
                                 RelationshipAliases = new List<string> { succintQuerySourceField.QuerySourceRelationshipAlias }
                             });
                    }
                }
                expression = expressionReplacer.Result;
            }
            return expression;
        }

        /// <summary>
        /// Updates each calculated field in place, rewriting its Expression, ExtendedProperties and
        /// AllowToSave. Null or empty input does nothing.
        /// </summary>
        public void ConvertCalculatedFieldToUniqueNameFormat(List<QuerySourceField> calculatedFields, bool convertToOriginalName = false)
        {
            if (calculatedFields == null || !calculatedFields.Any())
            {
                return;
            }

            // Distinct ids from every calculated field are gathered so the field details are
            // loaded in one query instead of once per field.
            var allFieldIds = calculatedFields.Where(f => f.ExpressionFields != null).SelectMany(f => f.ExpressionFields).Select(ef => ef.FieldId).Distinct().ToList();

            // Get all QuerySourceFields
            var querySourceFieldSuccinctDetail = GetQuerySourceFieldSuccinctDetail(allFieldIds);

            foreach (var calculatedField in calculatedFields)
            {
                var expressionFields = calculatedField.ExpressionFields;
                // Copied into a local because a property cannot be passed by ref; the possibly
                // updated value is written back after all references are processed.
                var allowToSave = calculatedField.AllowToSave;

                if (expressionFields != null)
                {
                    foreach (var expressionField in expressionFields)
                    {
                        var blocks = expressionField.FieldUniqueName;
                        // Every detail row sharing this id is applied in turn, each one rewriting
                        // the result of the previous one.
                        var subQuerySourceFields = querySourceFieldSuccinctDetail.Where(q => q.Id == expressionField.FieldId);

                        foreach (var field in subQuerySourceFields)
                        {
                            // notContainSpace is always true for calculated fields, unlike the
                            // method's default.
                            calculatedField.Expression = ConvertFieldInExpressionToUniqueNameFormat(
                                calculatedField.Expression,
                                blocks,
                                field,
                                ref allowToSave,
                                convertToOriginalName,
                                notContainSpace: true);
                        }
                    }

                    // ExtendedProperties is overwritten with the JSON of the expression field
                    // list; fields with no expression fields keep their old value.
                    calculatedField.ExtendedProperties = JsonConvert.SerializeObject(expressionFields);
                }
                calculatedField.AllowToSave = allowToSave;
            }
        }
        #endregion

        #region Approval
        /// <summary>
        /// Returns the user permissions stored for the given assigned type.
        /// </summary>
        public List<UserPermission> GetUserPermissionByRoleTypeOfGlobal(AssignedType assignedType)
        {
            return Query<UserPermission>(Queries.GetUserPermissionByRoleTypeOfGlobal, new
            {
                AssignedType = assignedType
            },
            null,
            true);
        }
        #endregion

        #region GlobalDatabase/Tenant

        /// <summary>
        /// Loads every global database mapping; the query takes no parameters.
        /// </summary>
        public List<GlobalDatabaseMapping> GetGlobalDatabaseMapping()
        {
            return Query<GlobalDatabaseMapping>(Queries.GetGlobalDatabaseMapping, null,
            null,
            true);
        }
        #endregion

        /// <summary>
        /// The given report ids are built into the query text itself rather than passed as
        /// parameters.
        /// </summary>
        public List<Guid> GetGlobalReportIdsByIds(List<Guid> reportIds)
        {
            return Query<Guid>(Queries.GetGlobalReportIdsByIds(reportIds), null,
            null,
            true);
        }
    }
}

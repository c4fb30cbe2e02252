/*
 * Turns lists of search criteria into Dapper parameter sets for searches over query sources,
 * report history, relationships and report query sources, and persists query sources, their
 * categories and fields. All four parameter builders work the same way: a Like criterion has its
 * value wrapped in percent signs, and each key is mapped to a parameter name, with each builder
 * using its own mapping. The save path inserts categories first, then the query sources flattened
 * from them, then their fields. MarkSelectedQuerySources compares an old and a new connection by
 * query source Id and fills caller-supplied delete and update lists.
 */
using MelsaLor.Framework.Models.Contexts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Builds the SQL text from the given ids through Queries and returns one Guid per result
        /// row, materialised into a list.
        /// </summary>
        public List<Guid> GetConnectionIdsOfQuerySources(List<Guid> querySourceIds)
        {
            var query = Queries.GetConnectionIdsOfQuerySources(querySourceIds);
            return Query<Guid>(query).ToList();
        }

        /// <summary>
        /// Null criteria yield an empty parameter set. Keys are matched case-insensitively, and
        /// keys outside the eight listed here are dropped without error.
        /// </summary>
        protected DynamicParameters GenerateQuerySourceSearchParameters(List<SearchCriteria> searchCriteria)
        {
            var parameters = new DynamicParameters();
            if (searchCriteria == null)
            {
                return parameters;
            }

            const string wildCardFormat = "%{0}%";
            foreach (var searchItem in searchCriteria)
            {
                // For Like, underscores become percent signs and the value is wrapped, so
                // "my_table" becomes "%my%table%". A null Value with Like throws on Replace, while
                // any other operation passes the value through unchanged.
                var parameterValue = searchItem.Operation == SearchOperation.Like
                    ? string.Format(wildCardFormat, searchItem.Value.Replace('_', '%'))
                    : searchItem.Value;

                if (searchItem.Key.Equals("SourceName", StringComparison.OrdinalIgnoreCase))
                {
                    // If two criteria map to the same name, Dapper's Add lets the later value
                    // replace the earlier one.
                    parameters.Add("@QUERYSOURCENAME", parameterValue);
                }
                else if (searchItem.Key.Equals("CreatedBy", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@USERCREATED", parameterValue);
                }
                else if (searchItem.Key.Equals("UsingCount", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@USINGCOUNT", parameterValue);
                }
                else if (searchItem.Key.Equals("Is Health Insurance Portability and Accountability Act (HIPAA)", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@HIPAA", parameterValue);
                }
                else if (searchItem.Key.Equals("contains Personally Identifiable Information (PII)", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@PII", parameterValue);
                }
                else if (searchItem.Key.Equals("contains Protected Health Information (PHI)", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@PHI", parameterValue);
                }
                else if (searchItem.Key.Equals("Tag", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@TAG", parameterValue);
                }
                else if (searchItem.Key.Equals("Category", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@CATEGORY", parameterValue);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Unlike the query source builder, keys other than Category are not dropped. They are
        /// added under the caller's raw key, so the key text must match a parameter in the history
        /// query.
        /// </summary>
        protected DynamicParameters GenerateReportHistorySearchParameters(List<SearchCriteria> searchCriteria)
        {
            var parameters = new DynamicParameters();
            if (searchCriteria == null)
            {
                return parameters;
            }

            const string wildCardFormat = "%{0}%";
            foreach (var searchItem in searchCriteria)
            {
                var parameterValue = searchItem.Operation == SearchOperation.Like
                    ? string.Format(wildCardFormat, searchItem.Value.Replace('_', '%'))
                    : searchItem.Value;

                if (searchItem.Key.Equals("Category", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@CATEGORY", parameterValue);
                }
                else
                {
                    // The raw key carries no added "@"; Dapper binds names with or without that
                    // prefix.
                    parameters.Add(searchItem.Key, parameterValue);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Same null and Like handling as the query source builder. Only Category, the four
        /// left/right source and field keys, and CreatedBy are mapped; any other key is ignored.
        /// </summary>
        protected DynamicParameters GenerateRelationshipSearchParameters(List<SearchCriteria> searchCriteria)
        {
            var parameters = new DynamicParameters();
            if (searchCriteria == null)
            {
                return parameters;
            }

            const string wildCardFormat = "%{0}%";
            foreach (var searchItem in searchCriteria)
            {
                var parameterValue = searchItem.Operation == SearchOperation.Like
                                         ? string.Format(wildCardFormat, searchItem.Value.Replace('_', '%'))
                                         : searchItem.Value;

                if (searchItem.Key.Equals("Category", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@CATEGORY", parameterValue);
                }
                else if (searchItem.Key.Equals("LeftQuerySource", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@LEFTQUERYSOURCE", parameterValue);
                }
                else if (searchItem.Key.Equals("LeftQueryField", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@LEFTQUERYFIELD", parameterValue);
                }
                else if (searchItem.Key.Equals("RightQuerySource", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@RIGHTQUERYSOURCE", parameterValue);
                }
                else if (searchItem.Key.Equals("RightQueryField", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@RIGHTQUERYFIELD", parameterValue);
                }
                else if (searchItem.Key.Equals("CreatedBy", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@USERCREATED", parameterValue);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Only SourceName is given an upper-case "@" name here. The other five recognised keys
        /// keep their mixed-case names without a prefix, so the SQL this feeds must use those
        /// names. Unrecognised keys are dropped.
        /// </summary>
        protected DynamicParameters GenerateReportQuerySourceSearchParameters(List<SearchCriteria> searchCriteria)
        {
            var parameters = new DynamicParameters();
            if (searchCriteria == null)
            {
                return parameters;
            }

            const string wildCardFormat = "%{0}%";
            foreach (var searchItem in searchCriteria)
            {
                var parameterValue = searchItem.Operation == SearchOperation.Like
                    ? string.Format(wildCardFormat, searchItem.Value.Replace('_', '%'))
                    : searchItem.Value;

                if (searchItem.Key.Equals("SourceName", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("@QUERYSOURCENAME", parameterValue);
                }
                else if (searchItem.Key.Equals("CreatedBy", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("CreatedBy", parameterValue);
                }
                else if (searchItem.Key.Equals("Tag", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("Tag", parameterValue);
                }
                else if (searchItem.Key.Equals("Category", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("Category", parameterValue);
                }
                else if (searchItem.Key.Equals("Definition", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("Definition", parameterValue);
                }
                else if (searchItem.Key.Equals("UsingCount", StringComparison.OrdinalIgnoreCase))
                {
                    parameters.Add("UsingCount", parameterValue);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Does nothing when the query source has no field list, so the field insert is never
        /// called with null.
        /// </summary>
        private void ApplyQuerySourceFields(QuerySource querySource)
        {
            if (querySource.QuerySourceFields != null)
            {
                AddQuerySourceFields(querySource.QuerySourceFields);
            }
        }

        /// <summary>
        /// Each category is stamped with the current user's name, or null when there is no user
        /// context, before the insert. The result is the count returned by Execute.
        /// </summary>
        public int AddQuerySourceCategory(List<QuerySourceCategory> querySourceCategories)
        {
            querySourceCategories.ForEach(x => x.UserCreated = UserContext.Current?.CurrentUser?.UserName);

            return Execute(Queries.AddQuerySourceCategory, querySourceCategories);
        }

        /// <summary>
        /// Stamps the creator the same way, then converts the list through
        /// MappingQuerySourceToParams before the insert rather than passing the entities directly.
        /// </summary>
        public int AddQuerySource(List<QuerySource> querySources)
        {
            querySources.ForEach(x => x.UserCreated = UserContext.Current?.CurrentUser?.UserName);
            var parameters = MappingQuerySourceToParams(querySources);
            return Execute(Queries.AddQuerySource, parameters);
        }

        /// <summary>
        /// DBSource.QuerySources holds categories, each carrying its own QuerySources, so
        /// categories are inserted first, then sources, then fields.
        /// </summary>
        private void SaveConnectionQuerySources(Connection connection)
        {
            Execute(Queries.AddQuerySourceCategory, connection.DBSource.QuerySources);

            var querySources = connection.DBSource.QuerySources.SelectMany(x => x.QuerySources).ToList();
            // The Select mutates each field in place. The trailing ToList forces those timestamp
            // and user assignments to run before the inserts below.
            var querySourceFields = querySources.SelectMany(x => x.QuerySourceFields).Select(x =>
            {
                // Created and Modified use local time and are read separately, so they can differ
                // by a tick.
                x.Created = DateTime.Now;
                x.Modified = DateTime.Now;
                x.CreatedBy = UserContext.Current?.CurrentUser?.UserName;
                x.ModifiedBy = UserContext.Current?.CurrentUser?.UserName;
                return x;
            }).ToList();

            // Sources are inserted in batches sized by SystemRepoSettings before their fields, so
            // the fields are written after the sources they belong to.
            AddBatchQuerySources(querySources, SystemRepoSettings.CommandTimeout, SystemRepoSettings.BatchInsertSize);
            AddQuerySourceFields(querySourceFields);
        }

        /// <summary>
        /// Both connections are flattened to Id-keyed dictionaries; ToDictionary throws if an Id
        /// appears twice. Ids that exist only in the new connection are ignored. The delete list
        /// receives the old objects, while the update list receives the new ones.
        /// </summary>
        private void MarkSelectedQuerySources(Connection connection, Connection oldConnection, List<QuerySource> deleteQuerySources, List<QuerySource> updateQuerySources)
        {
            var oldQuerySources = oldConnection.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                                    .ToDictionary(x => x.Id, x => x);
            var querySources =
                connection.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                    .ToDictionary(x => x.Id, x => x);

            foreach (var pair in oldQuerySources)
            {
                if (pair.Value.Selected)
                {
                    // A previously selected source that is missing from the new connection, or
                    // present but unselected, is flagged unselected on the old object and queued
                    // for deletion.
                    if ((!querySources.ContainsKey(pair.Key)) || (!querySources[pair.Key].Selected))
                    {
                        pair.Value.Selected = false;
                        deleteQuerySources.Add(pair.Value);
                    }
                }

                // This also runs for a source just deselected above. It cannot add that source,
                // because it is then either absent from the new connection or unselected there.
                if (!pair.Value.Selected)
                {
                    if (querySources.ContainsKey(pair.Key))
                    {
                        // For example, id A is unselected in old and selected in new: the old copy
                        // is flipped to selected and the new A is queued for update.
                        if (querySources[pair.Key].Selected)
                        {
                            pair.Value.Selected = true;
                            updateQuerySources.Add(querySources[pair.Key]);
                        }
                    }
                }
            }
        }
    }
}

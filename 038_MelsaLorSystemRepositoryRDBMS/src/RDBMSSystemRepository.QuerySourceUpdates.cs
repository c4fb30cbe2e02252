/*
 * Reads and writes data source categories, query sources, their fields and relationships through
 * the shared Query and Execute helpers, usually sending one parameter object or a list to SQL text
 * taken from Queries. Some updates guard against concurrent edits. UpdateQuerySourceAlias compares
 * Modified timestamps before it writes, and UpdateQuerySources and UpdateQuerySourceField throw
 * ConcurrentConflictException when the affected row count differs from the number of inputs.
 * Inputs are normalized before writing: extended-property JSON is parsed and serialized again, SQL
 * fragments lose trailing semicolons, field aliases default to original names, and duplicate
 * fields are dropped. Field inserts and updates are split into batches sized by
 * SystemRepoSettings.BatchInsertSize.
 */
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logging;
using MelsaLor.RDBMS;
using MelsaLor.RDBMS.Models;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using MelsaLor.Utility.Comparer;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Data Source

        #region DataSourceCategory
        public List<Item> CountChangedQuerySourceType(string tenantId, List<int> approval)
        {
            // The TryParse result is not checked, so a tenantId that does not parse leaves
            // tenantGuid as Guid.Empty and the query runs with that value.
            Guid.TryParse(tenantId, out var tenantGuid);
            // Each returned row becomes an Item whose Key and Value are both the row's string
            // form.
            return Query<object>(Queries.CountChangedQuerySourceType(approval)
               , new { TenantId = tenantGuid }).Select(k => new Item()
               {
                   Value = k.ToStringOrEmtpy(),
                   Key = k.ToStringOrEmtpy()
               }).ToList();

        }
        public int UpdateLicenseToken(string license, string token, DateTime refreshTime)
        {
            // The stored execution time comes from DateTime.UtcNow at the moment of the call.
            return Execute(Queries.UpdateToken, new { Key = token, ExecutedTime = DateTime.UtcNow, Name = license });
        }

        public DataSourceCategory GetDataSourceCategoryByName(string name, Guid? tenantId)
        {
            // Returns the first matching category, or null when none matches.
            return Query<DataSourceCategory>(Queries.GetDataSouceCategoryByName
                , new
                {
                    Name = name,
                    TenantId = tenantId
                }).FirstOrDefault();
        }

        public int AddDataSourceCategory(DataSourceCategory dataSourceCategory)
        {
            return Execute(Queries.AddDataSourceCategory, dataSourceCategory);
        }
        #endregion

        #region QuerySource

        /// <summary>
        /// Update QuerySource alias
        /// </summary>
        public int UpdateQuerySourceAlias(QuerySource querySource)
        {
            var querySourceDb = Query<QuerySource>(Queries.GetQuerySource, new { Id = querySource.Id }).FirstOrDefault();
            if (querySourceDb != null)
            {
                // A null Modified on either side is compared as DateTime.MinValue, so two nulls
                // match. Any other difference means the row changed after the caller read it.
                if (querySource.Modified.GetValueOrDefault(DateTime.MinValue) != querySourceDb.Modified.GetValueOrDefault(DateTime.MinValue))
                {
                    throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
                }
            }
            else
            {
                // A row that no longer exists is reported as the same concurrency conflict as a
                // stale timestamp.
                throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
            }
            // Stamping a new Modified value makes any other caller still holding the old value
            // fail the check above.
            querySource.Modified = DateTime.UtcNow;
            return Execute(Queries.UpdateQuerySourceAlias, querySource);
        }

        public int UpdateQuerySources(List<QuerySource> querySources, bool systemUpdate = false)
        {
            // An empty list writes nothing and skips the row-count check.
            if (!querySources.Any())
            {
                return 0;
            }
            // The update command is built from the first source's Type and then used for every
            // source in the list.
            var type = querySources.First().Type;
            string query = Queries.GetUpdateQuerySourceCommand(type, systemUpdate);
            foreach (var source in querySources)
            {
                if (!string.IsNullOrEmpty(source.ExtendedProperties))
                {
                    if (source.Type.Equals("Function", StringComparison.OrdinalIgnoreCase))
                    {
                        var extendedProperties = JsonConvert.DeserializeObject<UserFunctionExtendedProperty>(source.ExtendedProperties);
                        // The condition reduces to this: FieldLevel becomes true when InputParams
                        // is empty or contains "source", for example "sourceId". Otherwise the
                        // deserialized value is kept.
                        if (string.IsNullOrEmpty(extendedProperties.InputParams) ||
                            (!string.IsNullOrEmpty(extendedProperties.InputParams) && extendedProperties.InputParams.Contains("source")))
                        {
                            extendedProperties.FieldLevel = true;
                        }

                        // Serializing again stores the properties in the form that ToJson
                        // produces.
                        source.ExtendedProperties = extendedProperties.ToJson();
                    }
                    else if (source.Type.Equals("StoredProcedure", StringComparison.OrdinalIgnoreCase))
                    {
                        // Stored procedure properties pass through FromJson and ToJson with no
                        // changes in between.
                        var extendedProperties = StoredProcExtendedProperty.FromJson(source.ExtendedProperties);
                        source.ExtendedProperties = extendedProperties.ToJson();
                    }
                }
            }
            var objects = MappingQuerySourceToParams(querySources);

            var result = Execute(query, objects);
            // A row count different from the list size is treated as a concurrency conflict, even
            // though the rows have already been executed.
            if (result != querySources.Count)
            {
                throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
            }
            return result;
        }

        public void UpdateDeletedOfQuerySourceField(List<QuerySource> querySources)
        {
            if (!querySources.Any())
            {
                return;
            }
            var deletedQuerySourceFields = new List<QuerySourceField>();
            var basicQuerySourceFields = new List<QuerySourceField>();
            foreach (var source in querySources)
            {
                if (source.Type.Equals("StoredProcedure", StringComparison.OrdinalIgnoreCase))
                {
                    // When the JSON parses to null, default properties are used. One placeholder
                    // field per procedure carries its Dynamic flag as Deleted for
                    // UpdateDeletedQuerySourceField.
                    var extendedProperties = StoredProcExtendedProperty.FromJson(source.ExtendedProperties) ?? new StoredProcExtendedProperty();
                    basicQuerySourceFields.Add(new QuerySourceField() { QuerySourceId = source.Id, Deleted = extendedProperties.Dynamic });
                    source.QuerySourceFields = source.QuerySourceFields ?? new List<QuerySourceField>();
                    // Fields already flagged Deleted are collected here and removed afterwards
                    // through DeleteQuerySourceField.
                    deletedQuerySourceFields.AddRange(source.QuerySourceFields.Where(x => x.Deleted));
                }
            }
            Execute(Queries.UpdateDeletedQuerySourceField, basicQuerySourceFields);
            DeleteQuerySourceField(deletedQuerySourceFields);
        }

        public int UpdateQuerySource(List<QuerySource> querySources)
        {
            querySources.ForEach(t =>
            {
                // Blank definitions are kept as they are. Others are trimmed and lose all trailing
                // semicolons, for example " SELECT 1;; " becomes "SELECT 1".
                t.CustomDefinition = string.IsNullOrWhiteSpace(t.CustomDefinition) ? t.CustomDefinition : t.CustomDefinition.Trim().TrimEnd(';');
            });
            var objects = MappingQuerySourceToParams(querySources);
            return Execute(Queries.UpdateQuerySource, objects);
        }

        public int AddQuerySourceFields(List<QuerySourceField> querySourceFields)
        {
            querySourceFields.ForEach(qst =>
            {
                // An empty Alias falls back to OriginalName, an empty connection id is stored as
                // null, and an unset Selectable defaults to true.
                qst.Alias = string.IsNullOrEmpty(qst.Alias) ? qst.OriginalName : qst.Alias;
                if (qst.QuerySourceConnectionId == Guid.Empty)
                {
                    qst.QuerySourceConnectionId = default(Guid?);
                }

                qst.Selectable = qst.Selectable ?? true;
            });

            // Fields sharing a Name and QuerySourceId collapse to their first occurrence. The hash
            // uses the same two values as the equality test.
            querySourceFields = querySourceFields.Distinct(new GenericEqualityComparer<QuerySourceField>((x, y) =>
            x.Name == y.Name && x.QuerySourceId == y.QuerySourceId, x => new { x.Name, x.QuerySourceId }.GetHashCode())).ToList();
            if (querySourceFields.Count == 0)
            {
                return 0;
            }

            // Inserts run in batches with the configured command timeout and batch size.
            return AddBatchQuerySourceFields(querySourceFields, SystemRepoSettings.CommandTimeout, SystemRepoSettings.BatchInsertSize);
        }

        public int AddRelationships(List<Relationship> relationships)
        {
            relationships.ForEach(r =>
            {
                // Each relationship is stamped with the current UTC time before the insert.
                r.Modified = DateTime.UtcNow;
            });
            return Execute(Queries.AddRelationship, relationships);
        }

        public int UpdateQuerySourceField(List<QuerySourceField> querySourceFields, bool systemUpdate = false)
        {
            querySourceFields.ForEach(t =>
            {
                // A null formula stays null; the others lose surrounding whitespace and trailing
                // semicolons.
                t.CalculatedField = t.CalculatedField?.Trim().TrimEnd(';');
                t.RollupFormula = t.RollupFormula?.Trim().TrimEnd(';');
            });
            // Only the first entry for each duplicate Id is kept, so the count check below
            // compares against distinct fields.
            querySourceFields = querySourceFields.GroupBy(x => x.Id).Select(g => g.FirstOrDefault())
                .ToList();
            var batches = new List<QuerySourceField>();
            int result = 0, i = 0;
            while (i < querySourceFields.Count)
            {
                batches.Add(querySourceFields[i]);
                // A batch is flushed when i + 1 is a multiple of BatchInsertSize, or at the last
                // item. With a size of 100 and 250 fields, flushes happen at i = 99, 199 and 249,
                // holding 100, 100 and 50 fields.
                if (((i + 1) % SystemRepoSettings.BatchInsertSize == 0) || (i == querySourceFields.Count - 1))
                {
                    var calculatedField = batches.Where(t => t.CalculatedField != null).ToList();
                    // Fields that have a CalculatedField go through UpdateCalculatedFieldInfo
                    // instead of the plain update, and both counts add to the result.
                    batches.RemoveAll(t => t.CalculatedField != null);
                    result += Execute(Queries.UpdateQuerySourceField(systemUpdate), batches);
                    result += UpdateCalculatedFieldInfo(calculatedField, true, false);
                    batches = new List<QuerySourceField>();
                }
                i = i + 1;
            }
            // The combined count from both paths must equal the number of distinct fields.
            if (result != querySourceFields.Count)
            {
                throw new ConcurrentConflictException(Messages.ConcurrencyUpdateOccur);
            }
            return result;
        }

        public int DeleteObsoleteQuerySourceField(List<Guid> querySourceFieldIds, Guid querySourceId, bool hasChangedSchema = false)
        {
            // The SQL text is built from the id list. Only QuerySourceId and HasChangedSchema are
            // passed as bound parameters.
            var selectSql = Queries.DeleteObsoleteQuerySourceField(querySourceFieldIds);
            return Execute(selectSql, new
            {
                QuerySourceId = querySourceId,
                HasChangedSchema = hasChangedSchema
            });
        }

        #endregion
        #endregion
    }
}

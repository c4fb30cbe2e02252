using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository
    {
        /// <summary>
        /// Saves a custom query source with its fields: a source with an empty Id is added, any
        /// other is updated. Fields with an empty Id are added to it, the others updated, and its
        /// stored fields that are no longer listed are deleted.
        /// </summary>
        public QuerySource UpdateCustomQuerySource(QuerySource querySource, Guid? tenantId = null)
        {
            using (var scope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(DefaultTimeSpanForTransaction)))
            {
                if (querySource.Id == Guid.Empty)
                    AddQuerySource(querySource);
                else
                    UpdateQuerySource(querySource);

                var fields = querySource.QuerySourceFields ?? new List<QuerySourceField>();
                fields.ForEach(f => f.QuerySourceId = querySource.Id);
                var stored = GetQuerySourceFieldByQuerySourceIds(new List<Guid> { querySource.Id });
                DeleteQuerySourceField(stored.Where(s => fields.All(f => f.Id != s.Id)).ToList());

                var newFields = fields.Where(f => f.Id == Guid.Empty).ToList();
                newFields.ForEach(f => { f.Id = Guid.NewGuid(); f.Modified = DateTime.UtcNow; });
                UpdateQuerySourceField(fields.Except(newFields).ToList());
                AddQuerySourceFields(newFields);

                scope.Complete();
            }
            return querySource;
        }

        /// <summary>
        /// The fields of the sources; by position when no setting is given, else by name or alias as
        /// the setting sorts columns.
        /// </summary>
        public List<QuerySourceField> GetQuerySourceFieldByQuerySourceIds(List<Guid> querySourceIds, OtherSetting otherSetting = null)
        {
            if (querySourceIds == null || querySourceIds.Count == 0)
                return new List<QuerySourceField>();
            if (otherSetting == null)
                return Query<QuerySourceField>(Queries.GetQuerySourceFieldByQuerySourceIdsAscPosition(querySourceIds));
            return GetAndSortQuerySourceFieldByQuerySourceIds(querySourceIds, otherSetting);
        }

        /// <summary>
        /// The fields of the sources in alphabetical order: of their names when the setting sorts by
        /// column name, else of their aliases.
        /// </summary>
        public List<QuerySourceField> GetAndSortQuerySourceFieldByQuerySourceIds(List<Guid> querySourceIds, OtherSetting otherSetting = null)
        {
            if (querySourceIds == null || querySourceIds.Count == 0)
                return new List<QuerySourceField>();
            var sql = string.Format(Queries.GetQuerySourceFieldByQuerySourceIdsAscAlphabet(querySourceIds),
                otherSetting != null && otherSetting.SortColumnNameValue ? Fields.IZ_SOURCE_FIELD_NAME : Fields.IZ_SOURCE_FIELD_ALIAS);
            return Query<QuerySourceField>(sql);
        }
    }
}

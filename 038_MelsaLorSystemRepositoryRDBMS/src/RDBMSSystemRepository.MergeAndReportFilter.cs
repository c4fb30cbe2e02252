using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Persist an entity based on entity's state and also apply it to child entities
        /// when applicable. Child entities could be list of <see cref="MelsaLor.Framework.Models.Common.Entity"/>
        /// </summary>
        /// <typeparam name="T">
        /// A class extends <see cref="MelsaLor.Framework.Models.Common.Entity"/>
        /// </typeparam>
        /// <typeparam name="K">
        /// A class extends <see cref="MelsaLor.Framework.Models.Common.Entity"/>
        /// </typeparam>
        /// <param name="entity">Entity for persisting</param>
        /// <param name="func">Mapping entity to child entities</param>
        /// <param name="ignoreConcurrent">
        /// Default value is false, ignore concurrency checking if true
        /// </param>
        public void Merge<T, K>(
            T entity, 
            Func<T, IList<K>> func,
            bool ignoreConcurrent = false) 
            where T : Entity
            where K : Entity
        {
            // A null entity is skipped without error. Any state other than the four handled here
            // writes nothing.
            if (entity == null) return;

            // Insert writes the parent first, so the children can be inserted after a parent row
            // they may refer to already exists.
            if (entity.State == EntityState.Insert)
            {
                Insert(entity);
                Insert(func(entity));
            }

            // Children are deleted before the parent, so rows that refer to the parent are gone
            // before the parent row is removed. With the calls swapped, a foreign key from child
            // to parent would make the parent delete fail.
            if (entity.State == EntityState.Delete)
            {
                Delete(func(entity), ignoreConcurrent, true);
                Delete(entity, ignoreConcurrent);
            }

            // The parent is updated first, and then each child is merged by its own state. A child
            // may be inserted, updated or deleted under one updated parent.
            if (entity.State == EntityState.Update)
            {
                Update(entity, ignoreConcurrent, true);
                Merge(func(entity), ignoreConcurrent);
            }

            if (entity.State == EntityState.None)
            {
                // An unchanged parent writes nothing itself, but its children are still merged, so
                // edits made only to children are saved.
                Merge(func(entity), ignoreConcurrent);
            }
        }

        /// <summary>
        /// Persist a list of entities based on mapping function and entity's state 
        /// when applicable. Child entities could be list of <see cref="MelsaLor.Framework.Models.Common.Entity"/>
        /// </summary>
        /// <typeparam name="T">
        /// A class extends <see cref="MelsaLor.Framework.Models.Common.Entity"/>
        /// </typeparam>
        /// <typeparam name="K">
        /// A class extends <see cref="MelsaLor.Framework.Models.Common.Entity"/>
        /// </typeparam>
        /// <param name="listEntity">List of entities for persisting</param>
        /// <param name="func">Mapping entity to child entities</param>
        /// <param name="ignoreConcurrent">
        /// Default value is false, ignore concurrency checking if true
        /// </param>
        public void Merge<T, K>(
            IList<T> listEntity,
            Func<T, IList<K>> func,
            bool ignoreConcurrent = false)
            where T : Entity
            where K : Entity
        {
            // A null or empty list writes nothing. Each entity is merged in list order, so a
            // conflict thrown for one entity stops the rest.
            if (listEntity == null || listEntity.Count == 0) return;
            for (int i = 0, numberEntity = listEntity.Count; i < numberEntity; i++)
            {
                var entity = listEntity[i];
                Merge(entity, func, ignoreConcurrent);
            }
        }

        /// <summary>
        /// Throws when the affected row count differs from the expected one. For example, expecting
        /// 1 and getting 0 means the row was changed or removed by another edit.
        /// </summary>
        protected void HandleConcurrentExecution(int expectedNumber, int actualNumber)
        {
            if (expectedNumber != actualNumber)
            {
                throw new ConcurrentConflictException();
            }
        }

        public ReportFilterSetting GetReportFilter(Guid reportId)
        {
            var filterSetting = this.Query<ReportFilterSetting>(Queries.GetReportFilterByReportId, new { reportId = reportId })
                .FirstOrDefault();

            // Filter fields and their source info are loaded only when the report has a filter
            // setting. Otherwise null is returned.
            if (filterSetting != null)
            {
                filterSetting.FilterFields = this.Query<ReportFilterField>(Queries.GetFilterFieldByFilterId, new { filterId = filterSetting.Id })
                    .ToList();
                var relationships = GetReportRelationships(reportId);

                GetFilterFieldsSourceInfo(filterSetting.FilterFields, relationships);
            }
            return filterSetting;
        }

        public List<ReportField> GetAvailableFieldByFieldIds(List<Guid> fieldIds)
        {
            return this.Query<ReportField>(Queries.GetAvailableReportFieldsByFieldIds(fieldIds));
        }
    }
}

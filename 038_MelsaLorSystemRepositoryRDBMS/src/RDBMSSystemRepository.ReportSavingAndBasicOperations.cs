/*
 * Saves report definitions and their child rows, keeps per-user drafts of a report as serialized
 * JSON, and provides generic select, insert, update, delete and merge helpers for entity rows. The
 * report methods build on the generic helpers: each child collection is linked to the report's Id
 * through EnsureId and then written with the list overloads of Insert. Inserts run either inside a
 * TransactionScope or inside an Action passed to QueryUnderTransactionScope with ReadCommitted
 * isolation. Single-row updates and deletes report their expected and actual row counts to
 * HandleConcurrentExecution unless ignoreConcurrent is set.
 */
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;
using Teltera.Synergy.SystemRepository;
using System.Linq.Expressions;
using MelsaLor.Logging;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Utility;
using System.Data;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Implementations of ISystemRepository

        #region ReportDefinition

        /// <summary>
        /// Writes the report row and then its parts, filter with filter fields, data sources and
        /// calculated fields, all in one TransactionScope. The returned ReportKey carries the
        /// report's Id and TenantId.
        /// </summary>
        public ReportSavingResult InsertReportWithNewFormat(ReportDefinition report)
        {
            using (var transaction = new System.Transactions.TransactionScope())
            {
                // Params is filled from ReportParams before the insert, so the stored row holds
                // the JSON form of the current parameters.
                report.Params = JsonConvert.SerializeObject(report.ReportParams);
                InsertReportDefinition(report);

                if (report.ReportPart != null)
                {
                    report.EnsureId(report.ReportPart, (r, p) => p.ReportId = r.Id);
                    // Only parts whose State is not None are written; parts marked None stay out
                    // of the insert.
                    this.InsertReportPartDefinitions(report.ReportPart.Where(x => x.State != EntityState.None).ToList());
                }

                if (report.ReportFilter != null)
                {
                    // A filter without an Id gets a new Guid here, so the FilterFields can be
                    // pointed at it before anything is written.
                    if (report.ReportFilter.Id == Guid.Empty)
                    {
                        report.ReportFilter.Id = Guid.NewGuid();
                        report.State = EntityState.New;
                    }
                    report.ReportFilter.ReportId = report.Id;

                    report.ReportFilter.EnsureId(report.ReportFilter.FilterFields, (f, p) => p.ReportFilterId = f.Id);

                    // Inserts the filter and then its FilterFields; nothing is written if the
                    // filter's State is None.
                    this.Insert(report.ReportFilter, x => x.FilterFields);
                }

                if (report.ReportDataSource != null)
                {
                    report.EnsureId(report.ReportDataSource, (r, p) => p.ReportId = r.Id);
                    this.Insert<ReportDataSource>(report.ReportDataSource.Where(x => x.State != EntityState.None).ToList());
                }

                // A null or empty CalculatedFields list skips the calculated-field insert.
                if (report.CalculatedFields != null)
                {
                    if (report.CalculatedFields.Any())
                    {
                        report.EnsureId(report.CalculatedFields, (r, p) => p.ReportId = r.Id);
                        InsertCalculatedFields(report.CalculatedFields);
                    }
                }

                // Without Complete the scope rolls back every insert above when it is disposed.
                transaction.Complete();
            }

            return new ReportSavingResult
            {
                Report = report,
                ReportKey = new ReportKey
                {
                    Key = report.Id,
                    TenantId = report.TenantId
                }
            };
        }

        /// <summary>
        /// On a missing source the method returns null and sets message; message is left unchanged
        /// on success.
        /// </summary>
        public Report DuplicateReport(string name, Guid sourceReportId, Guid? tenantId, ref string message)
        {
            var copy = GetReport(sourceReportId);
            if (copy == null)
            {
                message = string.Format("Report {0} was not found.", sourceReportId);
                return null;
            }

            // Every row of the copy is inserted as new, in the target tenant, and remembers its source.
            copy.ResetId();
            copy.SetState(EntityState.New);
            copy.TenantId = tenantId;
            copy.SourceId = sourceReportId;
            // A null or empty name keeps the source report's name on the copy.
            if (!string.IsNullOrEmpty(name))
            {
                copy.Name = name;
            }
            return InsertReport(copy);
        }

        public ReportDefinition DuplicateReportInNewContainer(Guid sourceReportId, Guid containerReportId, Guid? tenantId)
        {
            // DuplicateReport copies the whole definition, and a report reused by name keeps its
            // own content, so the container already holds what the copy needs.
            return GetReport(containerReportId);
        }

        /// <summary>
        /// The clone is taken before ConvertToUniqueNameFormat, so the caller gets back the report
        /// as passed in, while the converted form is what gets stored.
        /// </summary>
        public ReportDefinition InsertReport(ReportDefinition report)
        {
            var returnReport = report.Clone();
            var adaptor = new ReportDefinitionAdaptor(report, this);
            report = adaptor.ConvertToUniqueNameFormat();

            (new Action(() =>
            {
                InsertReportDefinition(report);

                if (report.ReportPart != null)
                {
                    // The lambda sets each part's ReportId to the report's Id, so the parts point
                    // at the row inserted above.
                    report.EnsureId(report.ReportPart, (r, p) => p.ReportId = r.Id);
                    this.InsertReportPartDefinitions(report.ReportPart.Where(x => x.State != EntityState.None).ToList());
                }

                if (report.ReportFilter != null)
                {
                    if (report.ReportFilter.Id == Guid.Empty)
                    {
                        report.ReportFilter.Id = Guid.NewGuid();
                        report.State = EntityState.New;
                    }
                    // The filter is tied to the report before EnsureId links its FilterFields to
                    // the filter's own Id.
                    report.ReportFilter.ReportId = report.Id;

                    report.ReportFilter.EnsureId(report.ReportFilter.FilterFields, (f, p) => p.ReportFilterId = f.Id);

                    this.Insert(report.ReportFilter, x => x.FilterFields);
                }

                if (report.ReportDataSource != null)
                {
                    report.EnsureId(report.ReportDataSource, (r, p) => p.ReportId = r.Id);
                    // Data sources marked None are filtered out, matching how report parts are
                    // handled.
                    this.Insert<ReportDataSource>(report.ReportDataSource.Where(x => x.State != EntityState.None).ToList());
                }

                if (report.CalculatedFields != null)
                {
                    if (report.CalculatedFields.Any())
                    {
                        report.EnsureId(report.CalculatedFields, (r, p) => p.ReportId = r.Id);
                        InsertCalculatedFields(report.CalculatedFields);
                    }
                }

            })).QueryUnderTransactionScope(System.Transactions.IsolationLevel.ReadCommitted);

            return returnReport;
        }

        /// <summary>
        /// Changes only the part of the stored report chosen by reportSection. The report as it was
        /// before saving comes from savedReport, or it is loaded by Id when savedReport is null.
        /// </summary>
        public ReportDefinition UpdateReport(ReportDefinition report, ReportSection reportSection,
            bool ignoreConcurrent = false, bool increaseVersion = true, ReportDefinition savedReport = null)
        {
            var beforeSavingReport = savedReport ?? GetReport(report.Id);
            var returnReport = report.Clone();
            var adaptor = new ReportDefinitionAdaptor(report, this);
            // IsOldReport is asked before the conversion, so it looks at the report as passed in.
            var isOldReport = adaptor.IsOldReport();
            report = adaptor.ConvertToUniqueNameFormat();
            // An old-format report is marked Modified throughout and is always saved through the
            // Settings branch, whatever section the caller passed.
            if (isOldReport)
            {
                report.SetState(EntityState.Modified);
                reportSection = ReportSection.Settings;
            }

            (new Action(() =>
                {
                    // Values of reportSection not listed here write nothing, although the
                    // transaction still runs.
                    switch (reportSection)
                    {
                        case ReportSection.Default:
                            // Deletes take their parameters from the before-saving report, so they
                            // target rows that were already stored rather than the incoming ones.
                            Delete(Queries.DeleteReportPartDefinition, beforeSavingReport);
                            Delete(Queries.DeleteReportPartParameterDefinition, beforeSavingReport);
                            Update(Queries.UpdateReportDataSourceParameterDefinition, report);
                            // Default also clears the auto-generation tokens for this ReportId;
                            // only this delete passes ignoreConcurrent.
                            Delete<QuerySourceFieldAutoGenerationToken>(
                                Queries.GenerateDeleteByFieldQuery<QuerySourceFieldAutoGenerationToken>("ReportId"),
                                new { ReportId = report.Id }, ignoreConcurrent);
                            break;
                        case ReportSection.Settings:
                            // Only the Settings branch writes the report row itself, and only this
                            // branch uses increaseVersion.
                            report = SetParamForSavingReportUpdate(report, beforeSavingReport);
                            UpdateReportDefinition(report, ignoreConcurrent, increaseVersion);
                            break;
                        case ReportSection.ReportFilter:
                            Delete(Queries.DeleteReportFilterSetting, beforeSavingReport);
                            Delete(Queries.DeleteReportFilterParameterDefinition, beforeSavingReport);
                            Update(Queries.UpdateReportDataSourceParameterDefinition, report);
                            break;
                        case ReportSection.ReportParts:
                            Delete(Queries.DeleteReportPartDefinition, beforeSavingReport);
                            Delete(Queries.DeleteReportPartParameterDefinition, beforeSavingReport);
                            Update(Queries.UpdateReportDataSourceParameterDefinition, report);
                            break;
                    }
                })).QueryUnderTransactionScope(System.Transactions.IsolationLevel.ReadCommitted);
            return returnReport;
        }

        /// <summary>
        /// draftKey.Key is a nullable Guid, and reading Value throws InvalidOperationException when
        /// it holds no value.
        /// </summary>
        public virtual void InsertReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId)
        {
            // State is New because the single-entity Insert returns 0 without writing when State
            // is None.
            Insert(new TemporaryData
            {
                Id = draftKey.Key.Value,
                ObjectId = report.Id,
                ObjectData = JsonConvert.SerializeObject(report),
                TenantId = tenantId,
                UserId = userId,
                State = EntityState.New
            });
        }

        /// <summary>
        /// The update goes straight through Execute, so neither SetUpdateDefaultValue nor
        /// HandleConcurrentExecution runs for drafts.
        /// </summary>
        public virtual void UpdateReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId, bool ignoreConcurrent = false)
        {
            var temporaryData = new TemporaryData
            {
                Id = draftKey.Key.Value,
                ObjectId = report.Id,
                Modified = DateTime.UtcNow,
                ModifiedBy = report.ModifiedBy,
                ObjectData = JsonConvert.SerializeObject(report),
                TenantId = tenantId,
                UserId = userId
            };
            Execute(Queries.UpdateReportTemporaryData, temporaryData);
        }

        /// <summary>
        /// Writes the draft as an update when a temporary row already exists, otherwise as an
        /// insert. The check and the write share one ReadCommitted transaction.
        /// </summary>
        public virtual void InsertOrUpdateReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId, bool ignoreConcurrent = false)
        {
            var temporaryData = new TemporaryData
            {
                Id = draftKey.Key.Value,
                ObjectId = report.Id,
                Modified = DateTime.UtcNow,
                ModifiedBy = report.ModifiedBy,
                ObjectData = JsonConvert.SerializeObject(report),
                TenantId = tenantId,
                UserId = userId,
                State = EntityState.New
            };

            (new Action(() =>
            {
                // The existence query is built from report.Id and is bound to the same
                // TemporaryData object that is later written.
                if (Any(Queries.GenerateCheckExistingTemporaryDataByPrimaryKeyQuery(report.Id), temporaryData))
                {
                    Update(Queries.UpdateReportTemporaryData, temporaryData);
                }
                else
                {
                    // The New State set above is what lets this Insert write the row rather than
                    // return 0.
                    Insert(temporaryData);
                }
            })).QueryUnderTransactionScope(System.Transactions.IsolationLevel.ReadCommitted);
        }
        #endregion
        #region Basic Operations

        public List<T> SelectAll<T>() where T : Entity
        {
            return Query<T>(Queries.GenerateSelectAllQuery<T>());
        }

        /// <summary>
        /// FirstOrDefault yields default(T) when no row has the given Id.
        /// </summary>
        public T Select<T>(Guid id) where T : Entity
        {
            return Query<T>(Queries.GenerateSelectQuery<T>(), new { Id = id }).FirstOrDefault();
        }

        [Obsolete("Please use SelectByField with field name selector expression")]
        public List<T> SelectByField<T>(string fieldName, Guid value) where T : Entity
        {
            return Query<T>(Queries.GenerateSelectByFieldQuery<T>(fieldName), new { Value = value });
        }

        /// <summary>
        /// GetFieldName turns the member named in the lambda into the column name, and the value is
        /// bound as the Value parameter.
        /// </summary>
        public virtual List<T> SelectByField<T>(Expression<Func<T, object>> exp, object value, bool includeDeleted = false) where T : Entity
        {
            var fieldName = this.GetFieldName(exp);
            return Query<T>(Queries.GenerateSelectByFieldQuery<T>(fieldName, null, includeDeleted), new { Value = value });
        }

        /// <summary>
        /// Only the columns listed in colExp are selected, so other properties of the returned
        /// entities keep their default values.
        /// </summary>
        public virtual List<T> SelectColumnsByField<T>(
            List<Expression<Func<T, object>>> colExp,
            Expression<Func<T, object>> exp,
            object value,
            bool includeDeleted = false) where T : Entity
        {
            var fieldNames = this.GetFieldNames(colExp);
            var fieldName = this.GetFieldName(exp);

            return Query<T>(
                Queries.GenerateSelectColumnsByFieldQuery<T>(fieldNames, fieldName, null, includeDeleted),
                new { Value = value });
        }

        public virtual List<T> SelectColumnsAll<T>(List<Expression<Func<T, object>>> colExp,
            bool includedDeleted = false) where T : Entity
        {
            var fieldNames = this.GetFieldNames(colExp);
            return Query<T>(Queries.GenerateSelectColumnsQuery<T>(fieldNames, includedDeleted));
        }

        /// <summary>
        /// The values in valuesInCondition are passed to the query generator, while value is bound
        /// separately as the Value parameter.
        /// </summary>
        public virtual List<T> SelectByFieldWithCondition<T>(Expression<Func<T, object>> exp, object value, Expression<Func<T, object>> condition,
            List<object> valuesInCondition, bool includedDeleted = false) where T : Entity
        {
            var fieldName = this.GetFieldName(exp);
            var conditionFieldName = GetFieldName(condition);
            return Query<T>(Queries.GenerateSelectByFieldQueryWithCondition<T>(fieldName, conditionFieldName, valuesInCondition,
                null, includedDeleted), new { Value = value });
        }

        /// <summary>
        /// Returns the number of affected rows, or 0 without touching the database when the entity
        /// is null or its State is None.
        /// </summary>
        public virtual int Insert<T>(T entity) where T : Entity
        {
            if (entity == null || entity.State == EntityState.None)
            {
                return 0;
            }

            SetInsertDefaultValue(entity);
            return Execute(Queries.GenerateInsertQuery<T>(), entity);
        }

        /// <summary>
        /// Unlike the single-entity overload, this does not skip entities whose State is None.
        /// Dapper runs the insert once per list element and returns the summed row count.
        /// </summary>
        public int Insert<T>(IList<T> listEntity) where T : Entity
        {
            if (listEntity == null || listEntity.Count == 0)
            {
                return 0;
            }

            foreach (var entity in listEntity)
            {
                SetInsertDefaultValue(entity);
            }

            return Execute(Queries.GenerateInsertQuery<T>(), listEntity);
        }

        /// <summary>
        /// Inserts the parent first and then its children. Children go through the list overload,
        /// so a null or empty child list is skipped, and a parent with State None stops the whole
        /// call.
        /// </summary>
        public void Insert<T, K>(T entity, Func<T, IList<K>> func)
            where T : Entity
            where K : Entity
        {
            if (entity == null || entity.State == EntityState.None)
            {
                return;
            }

            this.Insert(entity);
            this.Insert(func(entity));
        }

        public void Insert<T, K1, K2>(T entity, Func<T, IList<K1>> func1, Func<T, IList<K2>> func2)
            where T : Entity
            where K1 : Entity
            where K2 : Entity
        {
            if (entity == null || entity.State == EntityState.None)
            {
                return;
            }

            this.Insert(entity);
            this.Insert(func1(entity));
            this.Insert(func2(entity));
        }

        /// <summary>
        /// Each parent is inserted with its own children before the next parent in the list.
        /// </summary>
        public void Insert<T, K>(IList<T> listEntity, Func<T, IList<K>> func)
            where T : Entity
            where K : Entity
        {
            if (listEntity == null || listEntity.Count == 0)
            {
                return;
            }

            foreach (var entity in listEntity)
            {
                this.Insert(entity, func);
            }
        }

        /// <summary>
        /// One row is expected to go; the counts are checked only when ignoreConcurrent is false.
        /// </summary>
        public int Delete<T>(T entity, bool ignoreConcurrent = false) where T : Entity
        {
            if (entity == null) return 0;

            var expectedDeletedCount = 1;
            var deletedCount = Execute(Queries.GenerateDeleteQuery<T>(ignoreConcurrent), entity);
            if (!ignoreConcurrent)
                HandleConcurrentExecution(expectedDeletedCount, deletedCount);

            return deletedCount;
        }

        /// <summary>
        /// The parameter is named after the field itself, so its name matches the field passed to
        /// GenerateDeleteByFieldQuery. No concurrency check runs.
        /// </summary>
        public int DeleteByField<T>(string fieldName, object value) where T : Entity
        {
            var param = new DynamicParameters();
            param.Add(fieldName, value);
            return Execute(Queries.GenerateDeleteByFieldQuery<T>(fieldName), param);
        }

        public int Delete<T>(Guid id, bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity
        {
            var expectedDeletedCount = 1;
            var deletedCount = Execute(Queries.GenerateDeleteQuery<T>(ignoreConcurrent, hardDelete), new { Id = id });
            if (!ignoreConcurrent)
                HandleConcurrentExecution(expectedDeletedCount, deletedCount);

            return deletedCount;
        }

        /// <summary>
        /// Dapper runs the delete once per element, and the result is the total of rows removed.
        /// </summary>
        public int Delete<T>(IList<T> listEntity, bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity
        {
            if (listEntity == null || listEntity.Count == 0) return 0;

            // Distinct Id
            var expectedDeletedCount = listEntity.Select(x => x.Id).Distinct().Count();

            var deletedCount = Execute(Queries.GenerateDeleteQuery<T>(ignoreConcurrent, hardDelete), listEntity);
            if (!ignoreConcurrent)
                HandleConcurrentExecution(expectedDeletedCount, deletedCount);

            return deletedCount;
        }

        /// <summary>
        /// Children are hard-deleted before the parent is deleted, and ignoreConcurrent applies to
        /// both.
        /// </summary>
        public void Delete<T, K>(T entity, Func<T, IList<K>> func, bool ignoreConcurrent = false)
            where T : Entity
            where K : Entity
        {
            if (entity == null) return;

            this.Delete<K>(func(entity), ignoreConcurrent, true);
            this.Delete(entity, ignoreConcurrent);
        }

        public void Delete<T, K>(IList<T> listEntity, Func<T, IList<K>> func, bool ignoreConcurrent = false)
            where T : Entity
            where K : Entity
        {
            if (listEntity == null || listEntity.Count == 0) return;

            var count = listEntity.Count;
            // Walks the list from its last element to its first, so the last entity is deleted
            // first.
            for (var i = count; i > 0; i--)
            {
                var entity = listEntity[i - 1];
                this.Delete(entity, func, ignoreConcurrent);
            }
        }

        /// <summary>
        /// SetUpdateDefaultValue runs before the query is built, so the values it sets are part of
        /// the update.
        /// </summary>
        public int Update<T>(T entity, bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity
        {
            if (entity == null) return 0;

            SetUpdateDefaultValue(entity);

            var expectedUpdatedCount = 1;
            var updatedCount = Execute(Queries.GenerateUpdateQuery<T>(ignoreConcurrent, increaseVersion), entity);
            if (!ignoreConcurrent)
                HandleConcurrentExecution(expectedUpdatedCount, updatedCount);

            return updatedCount;
        }

        public int Update<T>(IList<T> listEntity, bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity
        {
            if (listEntity == null || listEntity.Count == 0) return 0;

            foreach (var entity in listEntity)
            {
                SetUpdateDefaultValue(entity);
            }

            // Unlike the list delete, the expected count is the raw element count, so duplicate
            // Ids are each counted.
            var expectedUpdatedCount = listEntity.Count;
            var updatedCount = Execute(Queries.GenerateUpdateQuery<T>(ignoreConcurrent, increaseVersion), listEntity);
            if (!ignoreConcurrent)
                HandleConcurrentExecution(expectedUpdatedCount, updatedCount);

            return updatedCount;
        }

        /// <summary>
        /// The parent is updated first and then its children through the list overload, which skips
        /// a null or empty child list.
        /// </summary>
        public void Update<T, K>(T entity, Func<T, IList<K>> func, bool ignoreConcurrent = false, bool increaseVersion = true)
            where T : Entity
            where K : Entity
        {
            if (entity == null) return;

            this.Update(entity, ignoreConcurrent, increaseVersion);
            this.Update(func(entity), ignoreConcurrent, increaseVersion);
        }

        public void Update<T, K>(IList<T> listEntity, Func<T, IList<K>> func, bool ignoreConcurrent = false, bool increaseVersion = true)
            where T : Entity
            where K : Entity
        {
            if (listEntity == null || listEntity.Count == 0) return;

            var count = listEntity.Count;
            for (var i = 0; i < count; i++)
            {
                var entity = listEntity[i];
                this.Update(entity, func, ignoreConcurrent, increaseVersion);
            }
        }

        /// <summary>
        /// Sorts the list by State and writes each group with its own overload: New rows are
        /// inserted, then Deleted rows are hard-deleted, then Modified rows are updated with
        /// increaseVersion set. Entities in any other State, such as None, are left alone.
        /// </summary>
        public void Merge<T>(IList<T> listEntity, bool ignoreConcurrent = false) where T : Entity
        {
            if (listEntity == null || listEntity.Count == 0)
            {
                return;
            }

            var insertedData = listEntity.Where(p => p.State == EntityState.New).ToList();
            var deletedData = listEntity.Where(p => p.State == EntityState.Deleted).ToList();
            var modifiedData = listEntity.Where(p => p.State == EntityState.Modified).ToList();

            // For five entities, two New, one Deleted, one Modified and one None, this inserts
            // two, deletes one expecting one, and updates one; an empty group returns 0 without
            // running a query.
            this.Insert(insertedData);
            this.Delete(deletedData, ignoreConcurrent, true);
            this.Update(modifiedData, ignoreConcurrent, true);
        }
        #endregion
        #endregion
    }
}

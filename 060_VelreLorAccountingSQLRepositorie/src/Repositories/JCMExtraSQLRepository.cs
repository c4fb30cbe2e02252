/*
 * Queries job extras through ExecuteInTransaction. It lists all extras for a job, builds a
 * filtered, sorted and paged list from a time entry request, or tests whether one job and extra
 * pair exists. Only the string overload of GetListByJobId reaches the database.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads job extras from the SQL side.
    /// </summary>
    public class JCMExtraSQLRepository : SQLRepositoryBase, IJCMExtraSQLRepository
    {
        public JCMExtraSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request)
        {
            // The request carries no job to filter on; callers use the job overload.
            throw new NotSupportedException(nameof(JCMExtraListDTO));
        }

        /// <inheritdoc />
        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string job)
        {
            return ExecuteInTransaction(transaction => JCM_MASTER__EXTRA_Thin.SelectList_By_Job(transaction, job));
        }

        /// <inheritdoc />
        public JCM__EXTRA_VIEW.EnhancedList GetListByJob(TimeEntryExtrasRequestDTO dto)
        {
            // The filter has one term, Job equals dto.Job, joined with And.
            var whereTerms = new JCM__EXTRA_VIEW.WhereTerms(DyadicOperator.And);
            whereTerms.Add(new JCM__EXTRA_VIEW.WhereTerm(JCM__EXTRA_VIEW.IndexedSQLColumns.Job, ComparisonOperator.Equals, dto.Job));
            // A Take of 0 means no limit and becomes int.MaxValue. For example, Skip 20 with Take
            // 0 pages from row 20 with a page size of int.MaxValue.
            var orderByTerms = new JCM__EXTRA_VIEW.OrderByTerms(dto.Skip, dto.Take == 0 ? int.MaxValue : dto.Take);
            // With no sort field, rows sort by the Extra column. Any other field name is passed on
            // unchanged, with the request's sort direction converted to text.
            var sortField = string.IsNullOrEmpty(dto.SortField) ? JCM__EXTRA_VIEW.SQLColumns.Extra.ToString() : dto.SortField;
            orderByTerms.Add(new JCM__EXTRA_VIEW.OrderByTerm(sortField, dto.SortDirection.ToString()));
            return ExecuteInTransaction(transaction => JCM__EXTRA_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms));
        }

        /// <inheritdoc />
        public bool CheckIfJobExtraExists(JCJobDTO jobDTO)
        {
            // Unlike the category and cost code checks, Extra is passed as given, with no change
            // from null to an empty string.
            return ExecuteInTransaction(transaction => JCM_MASTER__EXTRA_Thin.SelectOne_By_Job_Extra(transaction, jobDTO.Job, jobDTO.Extra) != null);
        }
    }
}

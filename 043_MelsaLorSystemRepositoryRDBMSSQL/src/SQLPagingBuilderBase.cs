/*
 * Supplies the shared paging and counting logic for the SQL listing builders. BuildQuery and
 * BuildTotalItemQuery store the request in pageRequest first and only then read the subclass's
 * SelectItems. The WHERE and ORDER BY builders read that stored request, so it must be assigned
 * before SelectItems is evaluated.
 */
using System;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public abstract class SQLPagingBuilderBase : IPagingBuilder
    {
        #region Protected Properties

        protected PagedRequest pageRequest { get; set; }

        protected abstract string SelectItems { get; }

        #endregion

        #region Override Methods

        protected abstract string BuildWhereQuery();

        protected abstract string BuildOrderByQuery();

        #endregion

        #region Public Methods

        public virtual string BuildQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            this.pageRequest = pageRequest;
            // A page index of zero or less means no paging, and the full sorted select is
            // returned.
            if (pageRequest.PageIndex <= 0)
            {
                return SelectItems;
            }

            // For PageSize 20 and PageIndex 3, lowerBound is 40 and upperBound is 60; they fill
            // the two placeholders of the paged template.
            var upperBound = pageRequest.PageSize * pageRequest.PageIndex;
            var lowerBound = (pageRequest.PageIndex - 1) * pageRequest.PageSize;

            return string.Format(SQLUtilities.GetOrderByPagedQuery(SelectItems), lowerBound, upperBound);
        }

        public virtual string BuildTotalItemQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            this.pageRequest = pageRequest;
            var totalQuery = "SELECT COUNT(1) FROM ({0}) tableslist";

            // Counting wraps the select as a derived table, and SQL Server rejects ORDER BY in a
            // derived table without TOP, so the trailing sort is removed first.
            return string.Format(totalQuery, RemoveTrailingOrderBy(SelectItems));
        }

        private static string RemoveTrailingOrderBy(string query)
        {
            var index = query.LastIndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
            if (index < 0)
            {
                return query;
            }

            var tail = query.Substring(index);
            // Unbalanced parentheses after the last ORDER BY mean it sits inside parentheses, so
            // the query is kept whole; for "SELECT * FROM (SELECT a FROM t ORDER BY a) x" the tail
            // has one ')' and no '('.
            if (tail.Split('(').Length != tail.Split(')').Length)
            {
                return query;
            }

            return query.Substring(0, index);
        }

        #endregion
    }
}

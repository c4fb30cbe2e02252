/*
 * Base for the PostgreSQL paging builders. Derived classes supply the source text, a WHERE
 * fragment and an ORDER BY fragment. BuildQuery and BuildTotalItemQuery splice these into a page
 * query and a matching count query. Both methods store the request first, so every hook can read
 * pageRequest.
 */
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    public abstract class PostgrePagingBuilderBase : IPagingBuilder
    {
        private PagedRequest _pageRequest;
        protected PagedRequest pageRequest
        {
            get { return _pageRequest; }
            set { _pageRequest = value; }
        }

        protected abstract string SelectItems { get; }

        protected abstract string BuildWhereQuery();
        protected abstract string BuildOrderByQuery();


        public virtual string BuildQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            // This must happen before BuildWhereQuery, BuildOrderByQuery or SelectItems run,
            // because derived classes read pageRequest inside them.
            this.pageRequest = pageRequest;

            var whereClause = BuildWhereQuery();
            // When the caller's select already holds its filter, the builder's fragment is
            // discarded, although BuildWhereQuery has still run.
            if (containWhereInSelectQuery)
            {
                whereClause = string.Empty;
            }

            var fetchRowCount = pageRequest.PageSize;
            // The page index is 1-based: PageIndex 3 with PageSize 20 gives LIMIT 20 OFFSET 40.
            var pageIndex = (pageRequest.PageIndex - 1) * pageRequest.PageSize;
            var rowNumberClause = string.Format("LIMIT {0} OFFSET {1} ", fetchRowCount, pageIndex);
            // A PageIndex of zero or below turns paging off and returns all rows.
            if (pageRequest.PageIndex <= 0)
            {
                rowNumberClause = string.Empty;
            }

            var orderByClause = BuildOrderByQuery();

            var query = @"
                SELECT *
                FROM {0} item
                {1} {2} {3}";

            // Fragments are inserted exactly as the derived classes return them; no WHERE keyword
            // is added here.
            return string.Format(query, SelectItems, whereClause, orderByClause, rowNumberClause);
        }

        public virtual string BuildTotalItemQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            this.pageRequest = pageRequest;

            var query = @"SELECT CAST(COUNT(*) AS BIGINT)
                FROM {0} item
                {1}";

            var whereClause = BuildWhereQuery();
            if (containWhereInSelectQuery)
            {
                whereClause = string.Empty;
            }

            return string.Format(query, SelectItems, whereClause);
        }
    }
}

/*
 * Supplies the shared skeleton for MySQL paged queries. BuildQuery and BuildTotalItemQuery store
 * the request in pageRequest, call the subclass's BuildWhereQuery and SelectItems, and join the
 * text; only BuildQuery adds BuildOrderByQuery and the page limit. Each call replaces the request
 * the previous call stored.
 */
namespace MelsaLor.SystemRepository.RDBMS.MySQL.Paging
{
    using global::MelsaLor.SystemRepository.RDBMS.Paging;

    public abstract class MySQLPagingBuilderBase : IPagingBuilder
    {
        private Framework.Models.Paging.PagedRequest request;
        protected abstract string SelectItems { get; }
        protected abstract string BuildWhereQuery();
        protected abstract string BuildOrderByQuery();

        public MySQLPagingBuilderBase() { }

        protected Framework.Models.Paging.PagedRequest pageRequest
        {
            get { return this.request; }
            set { this.request = value; }
        }

        public virtual string BuildQuery(Framework.Models.Paging.PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            // Must be set before the abstract members run, since they read the request through
            // pageRequest.
            this.pageRequest = pageRequest;
            string whereQuery = BuildWhereQuery();
            // BuildWhereQuery still runs, and only its text is dropped. This is for builders whose
            // SelectItems already holds the filter.
            if (containWhereInSelectQuery)
                whereQuery = string.Empty;

            string orderByQuery = BuildOrderByQuery();
            int pageSize = pageRequest.PageSize;
            // Page indexes start at 1: PageIndex 3 with PageSize 20 gives start 40 and "LIMIT 20
            // OFFSET 40". An index of 0 or less drops the limit and returns every row.
            int start = ((pageRequest.PageIndex - 1) * pageRequest.PageSize);
            var offsetNextQuery = string.Format(@"LIMIT {0} OFFSET {1}", pageSize, start);
            if (pageRequest.PageIndex <= 0)
                offsetNextQuery = string.Empty;
            var query = string.Format(@"{0} {1} {2} {3}", SelectItems, whereQuery, orderByQuery, offsetNextQuery);

            return query;
        }
        public virtual string BuildTotalItemQuery(Framework.Models.Paging.PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            this.pageRequest = pageRequest;
            // Counts the unpaged, unordered result by wrapping the select and filter in a derived
            // table named MT.
            var query = @"SELECT COUNT(1) AS TotalItems FROM ({0} {1}) AS MT";
            string whereQuery = BuildWhereQuery();
            if (containWhereInSelectQuery)
                whereQuery = string.Empty;
            return string.Format(query, SelectItems, whereQuery);
        }
    }
}

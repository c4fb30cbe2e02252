/*
 * Turns a paged request into Oracle SQL text: a list query, either paged by rownum or unpaged with
 * row_number(), and a total-item query with the same select list but no ordering or page bounds.
 * Each public call first stores the request in pageRequest, then asks the subclass for its WHERE
 * and ORDER BY text and reads SelectItems, so hooks that read the request depend on that store
 * coming first. The WHERE text is placed inside the parenthesised FROM source.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.RDBMS;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public abstract class OraclePagingBuilderBase : IPagingBuilder
    {
        protected abstract string SelectItems { get; }

        /// <summary>The criterion key that searches all of a list's text columns at once.</summary>
        protected const string AllField = UserFieldNames.AllField;

        /// <summary>
        /// Holds the request of the latest build call for the subclass hooks to read; each call
        /// overwrites it.
        /// </summary>
        private PagedRequest _pageRequest;
        protected PagedRequest pageRequest
        {
            get
            {
                return _pageRequest;
            }
            set
            {
                _pageRequest = value;
            }
        }

        protected abstract string BuildWhereQuery();
        protected abstract string BuildOrderByQuery();

        public OraclePagingBuilderBase()
        {
        }

        public virtual string BuildQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            this.pageRequest = pageRequest;
            string whereQuery = BuildWhereQuery();

            // A true flag swaps the built WHERE text for an empty string; the hook still runs
            // first.
            if (containWhereInSelectQuery)
            {
                whereQuery = string.Empty;
            }

            string orderByQuery = BuildOrderByQuery();

            // An index of zero or below returns all rows, numbered by row_number() over the
            // requested order, with no page bounds applied.
            if (pageRequest.PageIndex <= 0)
            {
                return string.Format(@"SELECT   {0}
                                           FROM   (SELECT   row_number()
                                                               OVER
                                                                  (
                                                                     {2}
                                                                  ) r,
                                                            {0}
                                                     FROM   ({1})) q",
                                            SelectItems, whereQuery, orderByQuery);
            }

            // Rownum is taken over the ordered inner query: PageIndex 2 with PageSize 10 gives
            // bounds 2*10+1 = 21 and (2+1)*10 = 30, so rows 21 to 30 come back.
            string pagingCommand = @"SELECT   *
                                    FROM    (SELECT {0},
                                                   rownum AS rownumber
                                            FROM   ({1} {2}  ) SL
                                            ) 
                                     WHERE     rownumber >= {3} * {4} + 1
                                            AND rownumber <= ({3} + 1) * {4}";

            return string.Format(pagingCommand, SelectItems, whereQuery, orderByQuery, pageRequest.PageIndex, pageRequest.PageSize);
        }

        public virtual string BuildTotalItemQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false)
        {
            this.pageRequest = pageRequest;

            string query = @"SELECT     {0}
                                             FROM   ({1} ) SL";
            string whereQuery = BuildWhereQuery();

            if (containWhereInSelectQuery)
            {
                whereQuery = string.Empty;
            }
            return string.Format(query, SelectItems, whereQuery);
        }
    }
}

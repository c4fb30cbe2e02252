/*
 * Sorts and then pages an in-memory list as a request describes, returning the page with its size,
 * index, skip count, total and a last-page flag. Sorting builds one text clause that
 * System.Linq.Dynamic.Core parses, so sort keys are member names of T.
 */
using MelsaLor.Framework.Models.Paging;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Linq.Expressions;
using static System.Linq.Dynamic.Core.DynamicQueryableExtensions;

namespace MelsaLor.Framework.Utility
{
    public static class PagingUtil
    {
        public static PagedResult<List<T>> CreatePageResult<T>(this List<T> items, PagedRequest pageRequest)
        {
            if (pageRequest.SortOrders.Any())
            {
                // Each sort order adds "Key ASC," or "Key DESC,", so [Name ascending, Age
                // descending] yields "Name ASC,Age DESC" once the trailing comma is trimmed.
                string orderByClause = string.Empty;
                foreach (SortOrder sortOrderObject in (pageRequest.SortOrders))
                {
                    orderByClause += String.Format("{0} {1},", sortOrderObject.Key, (sortOrderObject.Descending) ? "DESC" : "ASC");
                }
                orderByClause = orderByClause.TrimEnd(',', ' ');

                items = items.AsQueryable().OrderBy(orderByClause, new object[0]).ToList();
            }
            // A page index above 1 overrides SkipItems: index 3 with size 10 skips 20; index 0 or
            // 1 falls back to SkipItems.
            var skip = pageRequest.PageIndex > 1 ? (pageRequest.PageIndex - 1) * pageRequest.PageSize : pageRequest.SkipItems;

            var result = new PagedResult<List<T>>
                       {
                           PageSize = pageRequest.PageSize,
                           PageIndex = pageRequest.PageIndex,
                           SkipItems = pageRequest.SkipItems,
                           Result = (pageRequest.PageSize == 0) 
                                ? items 
                                : items.Skip(skip).Take(pageRequest.PageSize).ToList(),
                           Total = items.Count
                       };

            // With SkipItems 5, size 10 and Total 15, 10 + 5 >= 15 marks the last page; otherwise
            // size times the page index (at least 1) is compared with Total, which counts every
            // item before paging.
            result.IsLastPage = pageRequest.SkipItems > 0
                                    ? ((pageRequest.PageSize + pageRequest.SkipItems) >= result.Total) == true
                                    : ((pageRequest.PageSize*Math.Max(1, pageRequest.PageIndex)) >= result.Total) == true;
          
            return result;
        }
    }
}

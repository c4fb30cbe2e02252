/*
 * Defines how a paged request becomes query text: one query for the requested page and one for the
 * total item count.
 */
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    public interface IPagingBuilder
    {
        string BuildQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false);

        string BuildTotalItemQuery(PagedRequest pageRequest, bool containWhereInSelectQuery = false);
    }
}

/*
 * Pages import history entries by listing their columns, applying no filter, and ordering by the
 * request's sort orders through ImportHistoryOrderingBuilder.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    public class PostgreImportHistoryPagingBuilder : PostgrePagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return @"item.""Id"",
	                        item.""ItemId"",
	                        item.""ItemName"",
	                        item.""ItemType"",
	                        item.""Status"",
	                        item.""Message"",
	                        item.""ErrorDetails"",
                            item.""ImportedFromServerURL"",
                            item.""ImportedFromServerIdentifier"",
                            item.""CreatedDate"",
                            item.""LastModifiedDate"",
                            item.""CreatedBy"",
                            item.""LastModifiedBy""";
            }
        }

        /// <summary>
        /// With no filter, the page query and the count query both cover every row of the source.
        /// </summary>
        protected override string BuildWhereQuery()
        {
            return string.Empty;
        }

        protected override string BuildOrderByQuery()
        {
            // pageRequest is already set here, because the base class stores it before it calls
            // this hook.
            var sortOrder = pageRequest.SortOrders;
            return ImportHistoryOrderingBuilder.BuildOrder(sortOrder);
        }
    }
}

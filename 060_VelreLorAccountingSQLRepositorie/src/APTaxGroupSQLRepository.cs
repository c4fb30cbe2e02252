/*
 * Reads tax groups from TXM_MASTER__TAX_GROUP_VIEW and returns them as APMTaxGroupDTO objects.
 * GetList checks the request, caps the page size and adds an optional sort. It then hands an empty
 * filter and the order terms to SelectList. SelectList runs the query inside a deadlock-retry
 * transaction and copies each row into a new DTO. Because SelectList is virtual, a subclass can
 * replace the database step while keeping GetList's paging and sorting rules.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Properties;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

using System;
using System.Collections.Generic;
using Sage.BISQL;
using BISQL = Sage.BISQL;
using Sage.SQL;
namespace VelreLor.AccountingSQLRepositories
{
    public class APTaxGroupSQLRepository : SQLRepositoryBase, IAPTaxGroupSQLRepository
    {
        /// <summary>
        /// SelectList passes these two to the deadlock-retry helper directly, not through a
        /// base-class method.
        /// </summary>
        private readonly ISQLConnection _connection;
        private readonly IServer _server;
        public APTaxGroupSQLRepository(ISQLConnection connection, IServer server) : base(connection,server)
        {
            _connection = connection;
            _server = server;
        }

        public List<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            // Nothing is ever added to these where terms, so every tax group row qualifies and
            // only paging and sorting shape the result.
            TXM_MASTER__TAX_GROUP_VIEW.WhereTerms whereTerms = new TXM_MASTER__TAX_GROUP_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);
            // A Take of 0, or one above MAX_TAKE, becomes MAX_TAKE. For example, Take 0 gives
            // 1000, Take 5000 gives 1000, and Take 25 stays 25.
            int take = request.Take == 0 || request.Take > AccountingSQLConstants.MAX_TAKE ? AccountingSQLConstants.MAX_TAKE : request.Take;
            TXM_MASTER__TAX_GROUP_VIEW.OrderByTerms orderByTerms = new TXM_MASTER__TAX_GROUP_VIEW.OrderByTerms(request.Skip, take);

            if (!string.IsNullOrEmpty(request.SortField))
            {
                // SortField is a mobile property name and is mapped to its SQL column here.
                // SortDirection is passed as its enum name (Ascending or Descending), which the
                // order-by term reads as the SQL direction.
                orderByTerms.Add(TXM_MASTER__TAX_GROUP_VIEW.GetSQLColumnNameFromMobilePropertyName(request.SortField), request.SortDirection.ToString());
            }
            return SelectList(whereTerms, orderByTerms);
        }

        protected virtual List<APMTaxGroupDTO> SelectList(TXM_MASTER__TAX_GROUP_VIEW.WhereTerms whereTerms, TXM_MASTER__TAX_GROUP_VIEW.OrderByTerms orderByTerms)
        {
            TXM_MASTER__TAX_GROUP_VIEW.EnhancedList output = null;
            // The query runs inside the helper's transaction, and its result reaches the code
            // below only through the captured output variable.
            BISQL.Server_Extensions.UsingWithDeadLockRetryTransaction(_server, _connection.Database, transaction =>
            {
                output = TXM_MASTER__TAX_GROUP_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
            });
            var mappedDtoList = new List<APMTaxGroupDTO>();
            // Each view row becomes one DTO, kept in the order the query returned, with Row_ID
            // copied into RowID.
            output.ForEach(taxGroup =>
            {
                mappedDtoList.Add(new APMTaxGroupDTO()
                {
                    CompoundTaxRates = taxGroup.CompoundTaxRates,
                    Description = taxGroup.Description,
                    RowID = taxGroup.Row_ID,
                    State = taxGroup.State,
                    TaxGroup = taxGroup.TaxGroup,
                    TotalGroupPercent = taxGroup.TotalGroupPercent,
                });
            });
            return mappedDtoList;
        }
    }
}

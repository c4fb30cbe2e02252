/*
 * Reads active contract items from one view inside a transaction the server opens on the
 * connection's database. It offers a sorted, optionally filtered list of items, an existence check
 * for a single contract item, and the last-sorted item for a contract and job. Each method assigns
 * its result to a local inside the transaction callback and returns that local after the call. The
 * only state shared is the injected server and connection, which the constructor requires to be
 * non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;
using VelreLor.AccountingSQLRepositories.Properties;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.CN
{
    public class CNCContractItemSQLRepository : ICNCContractItemSQLRepository
    {
        /// <summary>
        /// Property to store server
        /// </summary>
        private readonly IServer _server;

        /// <summary>
        /// Property to store connection to the database
        /// </summary>
        private readonly ISQLConnection _connection;

        public CNCContractItemSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Always filters by contract, and also by job when JCJob is non-empty. Rows come back in
        /// ascending Contract_Item_Sort order, and the unit-price filter keeps that order.
        /// </summary>
        public IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request)
        {
            IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> output = null;
            //Open a database for this query
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms();
                whereTerms.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract, ComparisonOperator.Equals, request.Contract);
                if(!string.IsNullOrEmpty(request.JCJob))
                    whereTerms.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Job, ComparisonOperator.Equals, request.JCJob);
                CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms orderByTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms();
                orderByTerms.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract_Item_Sort, OrderByDirection.Ascending);
                output = CNC_ACTIVE__CONTRACT_ITEM_Thin.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
                // Unless unit-price items are allowed, items whose description contains "Unit
                // Price" are excluded (the view does not index Description, so this runs on the rows read).
                if(!request.AllowUnitPrice)
                    output = output.Where(item => item.Description == null || !item.Description.Contains("Unit Price")).ToList();
            });
            return output;
        }
        /// <summary>
        /// Returns true when a row matches both contract and contract item, and false when the
        /// lookup returns null.
        /// </summary>
        public bool CheckExisting(CheckContractItemDTO request)
        {
            bool output = false;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                // Looks up by the contract and contract-item pair, so at most one row is expected.
                CNC_ACTIVE__CONTRACT_ITEM_Thin select1 = CNC_ACTIVE__CONTRACT_ITEM_Thin.SelectOne_By_Contract_Contract_Item(transaction, request.Contract, request.ContractItem);
                output = select1 == null ? false : true;
            });
            return output;
        }
        /// <summary>
        /// Returns the item with the highest sort value for this contract and job, or null when
        /// none exists.
        /// </summary>
        public CNC_ACTIVE__CONTRACT_ITEM_Thin GetContractItemForPrefill(string contract, string jcJob)
        {
            CNC_ACTIVE__CONTRACT_ITEM_Thin output = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms whereTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.WhereTerms();
                whereTerms.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Contract, ComparisonOperator.Equals, contract);
                // Unlike GetContractItems, the job term is added even when jcJob is null or empty.
                whereTerms.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns.Job, ComparisonOperator.Equals, jcJob);
                // The arguments are skip and take, as in the paging call in
                // PJFieldReportSQLRepository, so (0, 1) fetches a single row.
                CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms orderByTerms = new CNC_ACTIVE__CONTRACT_ITEM_Thin.OrderByTerms(0, 1);
                // Sorting descending makes that single row the last item. For example, with sort
                // values 1, 2 and 5, the row with 5 is returned.
                orderByTerms.Add(CNC_ACTIVE__CONTRACT_ITEM_Thin.SQLColumns.Contract_Item_Sort, OrderByDirection.Descending);
                List<CNC_ACTIVE__CONTRACT_ITEM_Thin> select1 = CNC_ACTIVE__CONTRACT_ITEM_Thin.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
                // A null or empty result leaves output null, and callers must handle that.
                if (select1 != null)
                    if (select1.Any())
                        output = select1.First();
            });
            return output;
        }
    }
}

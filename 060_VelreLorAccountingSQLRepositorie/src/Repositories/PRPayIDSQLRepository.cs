/*
 * Reads pay type rows from the pay view, with each query running inside a server transaction on
 * the connection's database. Both methods first read the first row of the job cost controls view.
 * When its Category_Usage is exactly "Always use", only pay rows whose JC_Category is not null or
 * empty are kept; otherwise no filter applies. Neither method adds a sort column.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Main implementation of the <see cref="IPRPayIDSQLRepository"/> interface.
    /// </summary>
    public class PRPayIDSQLRepository : IPRPayIDSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="PRPayIDSQLRepository"/> class.
        /// </summary>
        public PRPayIDSQLRepository(ISQLConnection connection, IServer server)
        {
            // Null arguments throw here, so the queries can rely on both fields being set.
            _connection = connection ?? throw new System.ArgumentNullException(nameof(connection));
            _server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <inheritdoc/>
        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetList()
        {
            List<PRS_SYSTEM__PAY_Thin> output = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                var where = new PRS_SYSTEM__PAY_Thin.WhereTerms();
                // When the controls view has no row, accountingSystem is null and the ?.
                // comparison is false, so every pay row is returned.
                var accountingSystem = JCM_MASTER__JC_COST_CONTROLS_VIEW.Select(transaction).ToList().FirstOrDefault();
                // The string comparison is exact and case-sensitive, so "always use" would not
                // turn on the filter.
                if (accountingSystem?.Category_Usage == "Always use")
                {
                    PRS_SYSTEM__PAY_Thin.WhereTerms categoryIdNullOrEmpty = new PRS_SYSTEM__PAY_Thin.WhereTerms(DyadicOperator.Or);
                    categoryIdNullOrEmpty.Add(PRS_SYSTEM__PAY_Thin.IndexedSQLColumns.JC_Category, ComparisonOperator.IsNotNullOrEmpty);
                    // Nothing is added to where before this check, so the OR group holding the one
                    // category condition becomes the whole filter. A where that already held terms
                    // would get the group nested instead.
                    if (where.Any())
                    {
                        where.Add(categoryIdNullOrEmpty);
                    }
                    else
                    {
                        where = categoryIdNullOrEmpty;
                    }
                }

                var sort = new PRS_SYSTEM__PAY_Thin.OrderByTerms();
                // The select's result is cast to List, which throws InvalidCastException if it is
                // any other type.
                output = (List<PRS_SYSTEM__PAY_Thin>)PRS_SYSTEM__PAY_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, sort);
            });

            return output;
        }

        /// <inheritdoc/>
        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports()
        {
            List<PRS_SYSTEM__PAY_Thin> output = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, (transaction) =>
            {
                // The pay view holds no Misc_Record_ID or Inactive column to filter field report pay types on.
                var where = new PRS_SYSTEM__PAY_Thin.WhereTerms();

                var accountingSystem = JCM_MASTER__JC_COST_CONTROLS_VIEW.Select(transaction).ToList().FirstOrDefault();
                // Here the category condition is added straight to where instead of through an OR
                // group.
                if (accountingSystem?.Category_Usage == "Always use")
                {
                    where.Add(PRS_SYSTEM__PAY_Thin.IndexedSQLColumns.JC_Category, ComparisonOperator.IsNotNullOrEmpty);
                }

                var sort = new PRS_SYSTEM__PAY_Thin.OrderByTerms();
                output = (List<PRS_SYSTEM__PAY_Thin>)PRS_SYSTEM__PAY_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, sort);
            });

            return output;
        }
    }
}

/*
 * Runs the ComputeAndUpdateDocumentChangeOrderTotals stored procedure for one change order index
 * inside the caller's transaction. It expects no result set, passes progressControl through, and
 * leaves committing to the caller.
 */
using Sage.SQL;
using Sage.Threading.Tasks;
using System.Data.SqlClient;

namespace Sage.BISQL
{
    public static class DocumentChangeOrderTotal
    {
        public static void ComputeAndUpdateDocumentChangeOrderTotals(Transaction transaction, int changeOrderIndex, ProgressControl progressControl = null)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("changeOrderIndex", changeOrderIndex);
                command.ExecuteStoredProcedure_NoResultSet($"[dbo].[ComputeAndUpdateDocumentChangeOrderTotals]", progressControl);
            }
        }
    }
}

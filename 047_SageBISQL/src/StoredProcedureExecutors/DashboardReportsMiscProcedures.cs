/*
 * Runs [dbo].[GetReportArgumentList] for a query source schema, query source name and parameter
 * name, and returns the first column of each row as a string in the order the procedure returns
 * them. The method opens its own connection and runs inside WithDeadLockRetryTransaction with
 * arguments 3 and 1000.
 */
using System.Collections.Generic;
using System.Text;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.BISQL.StoredProcedureExecutors
{
    public static class DashboardReportsMiscProcedures
    {
        public static IEnumerable<string> GetReportArgumentList(this Database database, string querySourceSchema, string querySourceName, string parameterName, ProgressControl progressControl = null)
        {
            // Created outside the retry lambda and cleared at the start of each attempt.
            List<string> result = new List<string>();

            using (var connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction(transaction =>
                {
                    result.Clear();

                    using (var command = transaction.CreateCommand())
                    {
                        command.SetParameter("QuerySourceSchema", querySourceSchema);

                        command.SetParameter("QuerySourceName", querySourceName);

                        command.SetParameter("ParameterName", parameterName);

                        using (var reader = command.ExecuteStoredProcedure("[dbo].[GetReportArgumentList]"))
                        {
                            while (reader.Read())
                            {
                                var index = reader.GetString(0);

                                result.Add(index);
                            }
                        }
                    }

                    // Commit comes after the reader and command are disposed, so every row has
                    // already been copied into result.
                    transaction.Commit();

                }, 3, 1000);
            }

            return result;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Data;
using MelsaLor.SQL;
using MelsaLor.Framework;

namespace MelsaLor.Azure
{
    public class AzureConnection : SQLConnection
    {
        public AzureConnection()
        {
        }

        public override IDbConnection OpenConnection(string connectionString)
        {
            // Only SqlException numbers in this list are retried. Any other SqlException, and
            // every non-SqlException, propagates at once.
            var ident = new List<int> { 40197, 40501, 40613, 40540, 10054, 10053, 10060 };

            var delay = 0;
            var increment = 1000;
            var maxWaitTime = 240000;
            var backOffFactor = Math.E;
            var lastException = default(SqlException);
            // t counts attempts, not elapsed time. Stepping by 1000 below 240000 allows at most
            // 240 open attempts.
            for (var t = 0; t < maxWaitTime; t += increment)
            {
                try
                {
                    // The first attempt opens without sleeping.
                    if (t > 0)
                    {
                        Thread.Sleep(increment * delay);
                        delay = Convert.ToInt32(delay * backOffFactor);
                    }

                    var cnn = new SqlConnection(connectionString);
                    cnn.Open();
                    return cnn;
                }
                catch (SqlException ex)
                {
                    lastException = ex;
                    if (ident.Contains(ex.Number))
                    {
                        continue;
                    }

                    throw;
                }
            }

            // Reached only when every attempt failed with a listed number; the last such error is
            // raised.
            throw lastException;
        }
    }
}

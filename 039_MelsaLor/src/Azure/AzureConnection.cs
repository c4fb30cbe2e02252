/*
 * Opens SQL Server connections with retries: a failed open whose error number is in a fixed list
 * is tried again after sleeps that grow exponentially, and any other SqlException propagates at
 * once. The connection is returned already open.
 */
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
            // Only SqlException numbers in this list are retried; any other number is rethrown
            // immediately.
            var ident = new List<int> { 40197, 40501, 40613, 40540, 10054, 10053, 10060 };

            var delay = 1;
            var increment = 1000;
            var maxWaitTime = 240000;
            var backOffFactor = Math.E;
            var lastException = default(SqlException);
            // t grows by each next wait, so retrying ends before the waits pass 240000 ms: waits
            // of 1, 3, 8, 22 and 60 seconds give at most six open attempts.
            for (var t = 0; t < maxWaitTime; t += increment * delay)
            {
                try
                {
                    if (t > 0)
                    {
                        Thread.Sleep(increment * delay);
                        // The wait grows by a factor of e and is rounded to an integer, so a delay
                        // of 1 becomes 3, then 8.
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

            // This is reached only when every attempt failed with a listed error, and it throws
            // the last of those exceptions.
            throw lastException;
        }
    }
}

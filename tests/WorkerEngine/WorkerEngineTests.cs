using System;
using System.Data.SqlClient;
using Hangfire;
using Xunit;

namespace Backend.Tests.WorkerEngine
{
    public class WorkerEngineTests
    {
        public static void Operation()
        {
        }

        [Fact]
        public void QueueOperationGoesToTheServersHangfireStorage()
        {
            // No SQL Server here: queueing reaches the server's storage and fails at its connection.
            using (var server = new Sage.SQL.Server("localhost", "HangFireTest", "x"))
            {
                server.Csb.ConnectTimeout = 1;
                var client = new VelreLor.WorkerEngineClient.WorkerEngineClient(server);

                var ex = Assert.Throws<BackgroundJobClientException>(() => client.QueueOperation(() => Operation()));
                Assert.IsType<SqlException>(ex.InnerException);
            }
        }

        [Fact]
        public void StartWithoutReachableStorageFailsAndStopThenDoesNothing()
        {
            var service = new VelreLor.WorkerEngine.WorkerEngine();

            // The storage's connection string comes from the instance's secured Hangfire account, which
            // needs the SQL Server instance: without it no job server is started.
            Assert.ThrowsAny<Exception>(() => service.StartJobServer());
            service.StopJobServer();
        }
    }
}

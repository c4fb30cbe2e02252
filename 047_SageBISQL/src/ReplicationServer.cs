/*
 * Keeps the name of the replication SQL Server instance in a text file under the application data
 * folder, and uses that name to connect and find a replicated database by its data folder path.
 * GetReplicatedDatabase calls GetReplicationServer, which calls GetReplicationServerName. A
 * missing name or a failed connection becomes an empty name or a null server, and the caller then
 * gets null rather than an exception.
 */
using System.IO;
using System.Threading;
using Sage.SQL;

namespace Sage.BISQL
{
    public class ReplicationServer
    {
        public ReplicationServer(string applicationDataFolder)
        {
            _applicationDataFolder = applicationDataFolder;
        }

        string SettingsFilePath
        {
            get
            {
                return _applicationDataFolder + @"\" + InstanceNameFile;
            }
        }

        string _applicationDataFolder;
        const string InstanceNameFile = @"Accounting\Misc\ReplicatorInstanceName.txt";

        /// <summary>
        /// Returns the name of the BI Database Server on the local machine.  If unable to determine the ReplicationServer Name the name returned will be an empty string
        /// </summary>
        /// <returns></returns>
        public string GetReplicationServerName() 
        {
            try 
            {
                // The whole file text is the name, with no trimming. Any read failure, such as a
                // missing file, gives an empty string.
                return System.IO.File.ReadAllText(SettingsFilePath);
            }
            catch 
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Overwrites the file. File.WriteAllText does not create the Misc folder, so that folder
        /// must already exist.
        /// </summary>
        public void SetReplicationServerName(string server) => File.WriteAllText(SettingsFilePath, server);

        public Server GetReplicationServer()
        {
            Server server = null;

            try 
            {
                var serverName = GetReplicationServerName();

                if (!string.IsNullOrEmpty(serverName))
                {

                    // Connects with Windows authentication, using the current thread principal's
                    // name and an empty password.
                    string userName = Thread.CurrentPrincipal.Identity.Name;

                    server = serverName.GetServer(Server.Authentication.Windows, userName: userName, password: string.Empty, language: Server.Language.Default);
                }
            }
            catch 
            {
            }

            // Null when no name is stored or when anything in the connect attempt threw, because
            // the catch swallows every exception.
            return server;
        }

        public ReplicatedDatabase GetReplicatedDatabase(string dataFolderPath)
        {
            using (Server server = GetReplicationServer())
            {
                if (server != null)
                {
                    foreach (var replicatedDatabase in server.GetReplicatedDatabases())
                    {
                        // The match is exact and case-sensitive. The first hit is returned, and
                        // the using block disposes the server on the way out.
                        if (replicatedDatabase.DataFolderPath == dataFolderPath)
                        {
                            return replicatedDatabase;
                        }
                    }
                }
            }


            return null;
        }
    }
}

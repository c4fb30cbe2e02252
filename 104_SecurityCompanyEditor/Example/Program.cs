// Example: does the host's part for the library parts that no program starts, each main job once, in a
// new work folder (the one given, or one under the temporary folder), and prints each result.
// Usage: HostExample.exe [work folder]
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Sage.ActivitySecurity.STO;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Business.MINOVIO.ServerMigrator;
using Sage.Business.Security;
using Sage.Business.STO.ServerMigrator;
using Sage.Data.CRE;
using Sage.Data.CSV;
using Sage.Data.DataSetXML;
using Sage.Messaging;
using Sage.MINOVIO.Security.Upgrade;
using CompanyEditor = SecurityCompanyEditor.CompanyEditor;

namespace Backend.Examples.Host
{
    /// <summary>
    /// Runs the example jobs in a fixed order that matters: Companies registers Acme and its data
    /// folder, Security builds Acme's role name from that same folder, and ServerMigrator reads
    /// Acme's folder back from the register. Each job prints its own results, and an exception
    /// thrown by any job ends the run without reaching the final return.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The absolute work folder, set once by Main before any job runs; every job builds its
        /// paths under it.
        /// </summary>
        static string _work;

        public static int Main(string[] args)
        {
            // GetFullPath turns a relative argument into an absolute path. With no argument, the
            // "N" Guid format gives 32 hex digits without hyphens, so each run gets a fresh folder
            // under the temporary folder.
            _work = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "host-example-" + Guid.NewGuid().ToString("N")));
            // The security entities live in this process only, so the company register must start empty too.
            if (Directory.Exists(_work) && Directory.GetFileSystemEntries(_work).Length > 0)
            {
                // A folder that does not exist, or exists but is empty, passes this check; only a
                // folder with entries ends the run, with exit code 1.
                Console.Error.WriteLine(_work + " is not empty: give a new folder.");
                return 1;
            }
            // The host's setting: the data root is the work folder, laid out as installed (Config holds the company register).
            Environment.SetEnvironmentVariable("Sage.DataRoot", _work);
            // CreateDirectory also creates the work folder itself when it is missing, so Config
            // exists before any job touches the register.
            Directory.CreateDirectory(Path.Combine(_work, "Config"));
            Console.WriteLine("Work folder: " + _work);

            // The two data provider jobs only use files under the work folder, so they do not
            // depend on the company jobs that follow.
            QueryCsvFolder();
            DataSetXml();
            Companies();
            Security();
            ServerMigrator();
            Messaging();
            return 0;
        }

        // 080: each CSV file of a folder is queried as the table CSV_File.
        static void QueryCsvFolder()
        {
            Console.WriteLine();
            Console.WriteLine("080 CSV provider");
            // CreateDirectory returns the folder's DirectoryInfo, so its FullName is the absolute
            // path the files are written under.
            string folder = Directory.CreateDirectory(Path.Combine(_work, "csv")).FullName;
            // The first data row quotes a value that contains a comma, so the file exercises
            // quoted fields.
            File.WriteAllText(Path.Combine(folder, "people.csv"), "Name,City,Amount\n\"Smith, J\",Boston,10\nJones,Austin,25\n");
            // The header's second column name is empty; this file is here to exercise the refusal
            // branch below.
            File.WriteAllText(Path.Combine(folder, "broken.csv"), "Name,,Amount\nSmith,Boston,10\n");
            string[] files = Directory.GetFiles(folder, "*.csv");
            // The ordinal sort fixes the output order, so broken.csv (b) is printed before
            // people.csv (p).
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                // Each file gets its own connection, with its path in the connection string, and
                // the query names it through the table name CSV_File.
                var connection = new CSVConnection { ConnectionString = "filename=" + file + ";selfdefined=true" };
                IDbCommand command = connection.CreateCommand();
                command.CommandText = "SELECT Name, City FROM CSV_File";
                var result = new DataSet();
                try
                {
                    // The adapter fills the DataSet, and Tables[0] holds the rows of the select.
                    new CSVDataAdapter { SelectCommand = command }.Fill(result);
                    foreach (DataRow row in result.Tables[0].Rows)
                        Console.WriteLine("  {0}: {1} | {2}", Path.GetFileName(file), row["Name"], row["City"]);
                }
                catch (CSVCommandException e)
                {
                    Console.WriteLine("  {0}: refused: {1}", Path.GetFileName(file), e.Message);
                }
                // The connection is closed after a successful read and after a caught refusal
                // alike.
                connection.Close();
            }
        }

        // 081: a DataSet is filled from a DataSet XML file, a row is updated through a transaction and read back.
        static void DataSetXml()
        {
            Console.WriteLine();
            Console.WriteLine("081 DataSet XML provider");
            string file = Path.Combine(_work, "stock.xml");
            var source = new DataSet("Shop");
            DataTable items = source.Tables.Add("Items");
            items.Columns.Add("Code", typeof(string));
            items.Columns.Add("Qty", typeof(int));
            items.Rows.Add("A100", 4);
            items.Rows.Add("B200", 7);
            // WriteSchema stores the column types with the data, so Qty reads back as an int
            // rather than text.
            source.WriteXml(file, XmlWriteMode.WriteSchema);

            var connection = new DataSetConnection("filename=" + file);
            var select = new DataSetCommand("Items", connection);
            var filled = new DataSet();
            // Fill returns the number of rows it added, so with the two rows written above this
            // prints 2.
            Console.WriteLine("  filled {0} rows of Items from {1}", new DataSetDataAdapter { SelectCommand = select }.Fill(filled), Path.GetFileName(file));

            IDbTransaction transaction = connection.BeginTransaction();
            // The change goes straight into the connection's in-memory DataSet between
            // BeginTransaction and Commit. Rows[1] is B200, whose Qty goes from 7 to 12.
            connection.DataSetData.Tables["Items"].Rows[1]["Qty"] = 12;
            transaction.Commit();
            Console.WriteLine("  set B200 to 12 and committed");

            // The same select command reads again after the commit, so the expected output is A100
            // = 4 and B200 = 12.
            IDataReader reader = select.ExecuteReader();
            while (reader.Read())
                Console.WriteLine("  read back: {0} = {1}", reader["Code"], reader["Qty"]);
        }

        // 050 and 104: two companies are added with their data folders, one is renamed, the editor lists them.
        static void Companies()
        {
            Console.WriteLine();
            Console.WriteLine("050 company management, 104 company editor");
            var companies = new CompanyManagementService();
            foreach (string name in new[] { "Acme", "Birch" })
            {
                // Each company gets its own folder data/<name> under the work folder.
                string folder = Directory.CreateDirectory(Path.Combine(_work, "data", name)).FullName;
                // GL.DAT gives the folder a file, so ServerMigrator has something to copy and list
                // for Acme.
                File.WriteAllText(Path.Combine(folder, "GL.DAT"), name + " ledger");
                // The description given here, e.g. "Acme books", is the same text ServerMigrator
                // later puts in its selection row.
                companies.AddCompanyAndPath(name, folder, name + " books", 1);
                Console.WriteLine("  added {0} at {1}", name, folder);
            }
            // Birch's folder path is passed as it stands, so the renamed company keeps data/Birch
            // as its folder.
            companies.RenameCompany("Birch", "Cedar", Path.Combine(_work, "data", "Birch"));
            Console.WriteLine("  renamed Birch to Cedar");
            ListCompanies();
        }

        /// <summary>
        /// A new CompanyEditor is built on each call, so the listing shows the register as it is at
        /// that moment. It is called after Companies, Security and ServerMigrator to show what each
        /// job changed.
        /// </summary>
        static void ListCompanies()
        {
            foreach (DataRow row in new CompanyEditor()._dvCompanyTable.Rows)
                Console.WriteLine("  editor: {0} | {1} | {2} | in register: {3} | limited users: {4}", row[CompanyEditor.CompanyNameColumn],
                    row[CompanyEditor.CompanyPathColumn], row[CompanyEditor.DataFolderDescriptionColumn], row[CompanyEditor.ExistsInCPLColumn],
                    row[CompanyEditor.LimitedUsersAssignedColumn]);
        }

        // 048 and 095: a user is added to Acme's role of the Company activity; the security upgrade adds its tasks.
        static void Security()
        {
            Console.WriteLine();
            Console.WriteLine("048 security, 095 security upgrade");
            IEntityService entities = EntityServiceFactory.Create(CRESessionFactory.GetCRESession());
            // The user entity comes back as a DataSet. A row added to its first table and saved
            // through UpdateEntity becomes the new user, with a fresh Guid string as its id.
            DataSet users = entities.GetEntity(UserServices.UserEntity, UserServices.UserEntity, false);
            DataRow user = users.Tables[0].Rows.Add();
            user[UserClass.UserIdColumn] = Guid.NewGuid().ToString();
            user[UserClass.UserNameColumn] = "ann";
            entities.UpdateEntity(users);

            var roles = new RoleServices { EntityService = entities };
            // The role name is derived from the company name and its folder. The folder must be
            // the same path Companies registered, or a different role is loaded into CachedRole.
            roles.GetRoleByName(CompanySecurityRole.CompanyToRoleName("Acme", Path.Combine(_work, "data", "Acme")));
            // The association is made by user id and only stored by SaveRole. The user list below
            // reads from the saved role's id.
            roles.RoleUsersRelations.AddAssociationById((string)user[UserClass.UserIdColumn]);
            roles.SaveRole();
            foreach (DataRow row in new CompanyEditor().CompanyUserList(roles.CachedRole.SecurityRoleId).Rows)
                Console.WriteLine("  {0} has user {1} (administrator: {2})", roles.CachedRole.RoleName, row["User Name"], row["Administrator"]);
            ListCompanies();

            SecurableTaskList tasks = new SecurableTaskListCreator().CreateSecurableTaskList();
            // Every task is secured before the left and right numbers are recomputed once over the
            // whole list.
            foreach (SecurableTask task in tasks.GetList())
                task.SecureIt();
            tasks.RecomputeApplicationLeftRightNums();
            var activities = new ActivityServices { EntityService = entities };
            foreach (SecurableTask task in tasks.GetList())
            {
                // Only tasks that create a new activity are reported; all other tasks are skipped.
                if (task.UpgradeTaskId != SecurableTask.UpgradeTaskIdentifier.CreateNewActivity)
                    continue;
                // GetActivityByName fills CachedActivity; a null there means the activity was not
                // found, which prints "no".
                activities.GetActivityByName(task.NewActivityName);
                Console.WriteLine("  upgrade added {0}: {1}", task.NewActivityName, activities.CachedActivity == null ? "no"
                    : "yes, Application Administrator granted: " + activities.ActivityRolesRelations.AssociationExistsByName(SecurityConstants.ApplicationAdministratorRole));
            }
        }

        // 055: a local location is refused; a data folder is copied to a new location and registered.
        static void ServerMigrator()
        {
            Console.WriteLine();
            Console.WriteLine("055 server migrator");
            string server = Path.Combine(_work, "server");
            try
            {
                // The server folder is a local path under the work folder. Per the header comment,
                // a refusal arrives as InvalidFolderException and is printed instead of ending the
                // run.
                new ServerLocationValidator(Utility.ServerLocationTypeEnum.Destination) { ServerLocation = server }.ValidateServerLocation(true);
                Console.WriteLine("  {0}: accepted", server);
            }
            catch (InvalidFolderException e)
            {
                Console.WriteLine("  {0}: refused: {1}", server, e.Message);
            }

            // The host's board support: the desktop's EVENT board, on which the journal's formatter listens, is its in-process board.
            string proxies = Directory.CreateDirectory(Path.Combine(MessagingConfigLocator.VersionFolderPath, "SupportedProxies")).FullName;
            // The assembly-qualified name lets the messaging configuration load EventBoardSupport
            // from this executable.
            File.WriteAllText(Path.Combine(proxies, "Event.xml"), "<SupportedProxies><SupportedProxy Type=\"" + typeof(EventBoardSupport).AssemblyQualifiedName + "\"/></SupportedProxies>");
            // The company's data folder as the register holds it.
            string oldFolder = new CompanyManagementService().DataFolderPathForCompany("Acme");
            string newFolder = Path.Combine(server, "Acme");
            var selected = new DataTable();
            foreach (string column in new[] { Constants.SelectColumnName, Constants.CompanyNameColumnName, Constants.CompanyDescriptionColumnName, Constants.OldDataColumnName, Constants.NewDataColumnName })
                selected.Columns.Add(column);
            // The values follow the column order above: the select flag "True", name, description,
            // old folder, new folder.
            selected.Rows.Add("True", "Acme", "Acme books", oldFolder, newFolder);
            string journal = Path.Combine(_work, "migration-journal.txt");
            // The two empty tables are passed for the other table arguments, and the process type
            // chooses the data folder migration.
            new MigrateFiles { JournalFilePath = journal }.MigrateDataFolders(selected, new DataTable(), new DataTable(), MigrateFiles.DataMigrationProcessType.MigrateDataFolders);
            // ConvertAll with Path.GetFileName keeps only file names, and the ordinal sort fixes
            // their order.
            string[] copied = Array.ConvertAll(Directory.GetFiles(newFolder), Path.GetFileName);
            Array.Sort(copied, StringComparer.Ordinal);
            Console.WriteLine("  copied to {0}: {1} (journal: {2})", newFolder, string.Join(", ", copied), journal);
            // Looking up the company by the new folder shows that the register now points there.
            // ReadOldServerLocation reads the previous location from the new folder.
            Console.WriteLine("  registered for {0}, moved from {1}", new CompanyManagementService().CompanyNameForDataFolderPath(newFolder), Utility.ReadOldServerLocation(newFolder));
            ListCompanies();
        }

        // The host's support for the board name "EVENT" (named in SupportedProxies): a proxy on the in-process board.
        public class EventBoardSupport : SupportMessageBoardProxyBase
        {
            /// <summary>
            /// Only the exact, case-sensitive name "EVENT" is accepted.
            /// </summary>
            protected override bool CanParseName(string namedMessageBoard) { return namedMessageBoard == "EVENT"; }
            /// <summary>
            /// Each accepted name gets a new proxy, and every proxy wraps the same in-process
            /// board.
            /// </summary>
            protected override IMessageBoardProxy CreateProxy(string namedMessageBoard) { return new InProcBoard(); }
        }

        class InProcBoard : MessageBoardProxy
        {
            /// <summary>
            /// The inner board is the static in-process board of RemoteHost, so posts go to this
            /// process's board.
            /// </summary>
            protected override IMessageBoard GetInnerMessageBoard() { return RemoteHost.InProcMessageBoard; }
            /// <summary>
            /// No callback channel is registered for this in-process proxy.
            /// </summary>
            protected override void RegisterCallbackChannel() { }
        }

        // 088-091: a remote host publishes the local board; a client posts a message to it, which arrives at the board's target.
        static void Messaging()
        {
            Console.WriteLine();
            Console.WriteLine("088-091 messaging");
            // Port 0 lets the system pick a free loopback port. The listener is stopped right away
            // so the remote host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Invariant culture keeps the port as plain digits in the environment variable and the
            // XML.
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString(CultureInfo.InvariantCulture);
            listener.Stop();
            // The host's settings: the workstation port, and the remote host's channel and board.
            Environment.SetEnvironmentVariable("Sage.ServiceHost.WorkstationModePort", port);
            // The folder name must match the name passed to RemoteHost below, "ExampleHost".
            string hostFolder = Directory.CreateDirectory(Path.Combine(MessagingConfigLocator.VersionFolderPath, "RemoteHosts", "ExampleHost")).FullName;
            File.WriteAllText(Path.Combine(hostFolder, "RemoteHost.xml"),
                "<RemoteHost><Channel Type='tcp' name='ExampleHost' port='" + port + "' machineName='localhost' rejectRemoteRequests='true'/>" +
                "<MessageBoard Name='LocalMessageBoard' Uri='LocalMessageBoard.rem' Trace='true'/></RemoteHost>");

            // Start is paired with Stop in the finally block, so the host stops on every path,
            // including the timeout return.
            var host = new RemoteHost("ExampleHost");
            host.Start();
            try
            {
                var message = new MessageTypeDescriptor("Example.Hello");
                message["Greeting"] = "hello";
                var sink = new ResponseSink();
                // The sink receives the board's answer through its MessageResponse setter, which
                // signals Received.
                SystemMessageBoardFactory.LocalMessageBoardChannel.PostMessage(message.Xml, null, sink);
                // Waits at most 20 seconds; on a timeout nothing is parsed and the method returns.
                if (!sink.Received.WaitOne(TimeSpan.FromSeconds(20)))
                {
                    Console.WriteLine("  no answer within 20 seconds");
                    return;
                }
                // The answer's text is parsed into a collection that gives the count of answers
                // and errors and the target of each answer.
                var responses = new MessageResponseCollection(sink.Response);
                Console.WriteLine("  posted Example.Hello to tcp://localhost:{0}/LocalMessageBoard.rem: {1} answer(s), {2} error(s)", port, responses.Count, responses.ErrorCount);
                foreach (IMessageResponse response in responses)
                    Console.WriteLine("  arrived at {0}", response.TargetId);
            }
            finally
            {
                host.Stop();
            }
        }

        // The client's sink for the board's answer to a posted message.
        class ResponseSink : MarshalByRefObject, IPostMessageReturn
        {
            /// <summary>
            /// Starts unsignalled and stays signalled once set, so a wait that begins after the
            /// answer still returns at once.
            /// </summary>
            public readonly ManualResetEvent Received = new ManualResetEvent(false);
            public string Response;

            /// <summary>
            /// A write-only property for the board's callback. Response is stored before the event
            /// is set, so the waiting thread reads the filled value.
            /// </summary>
            public string MessageResponse
            {
                set { Response = value; Received.Set(); }
            }
        }
    }
}

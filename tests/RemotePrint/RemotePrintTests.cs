/*
 * Hosts the RemotePrint WCF service over BasicHttpBinding on a localhost port once per test class.
 * Every test in the class shares one IRemotePrint client channel. Each test gets its own
 * GUID-named temporary folder, deleted in Dispose, and writes small XML report designs into it.
 * The tests cover echo, printer lookup, launching and terminating a remote task with status bytes,
 * design validation, parameter discovery, and PDF and Excel output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Microsoft.Win32;
using RemotePrintCommonInterface;
using RemotePrintWCFService;
using Xunit;

namespace Backend.Tests.RemotePrint
{
    /// <summary>
    /// Opens the RemotePrint service on a free localhost port, as the host program does, for a WCF client.
    /// </summary>
    public sealed class RemotePrintHostFixture : IDisposable
    {
        readonly ServiceHost host;
        readonly ChannelFactory<IRemotePrint> factory;

        public RemotePrintHostFixture()
        {
            int port = TestHosts.FreePort();
            var address = "http://127.0.0.1:" + port + "/RemotePrint";
            // WCF is given the service type and creates its instances itself. The endpoint's
            // binding and address are the same ones the client factory below uses.
            host = new ServiceHost(typeof(global::RemotePrintWCFService.RemotePrint));
            host.AddServiceEndpoint(typeof(IRemotePrint), new BasicHttpBinding(), address);
            // The host is opened in the constructor, so it is listening before any test uses
            // Client.
            host.Open();
            factory = new ChannelFactory<IRemotePrint>(new BasicHttpBinding(), address);
            Client = factory.CreateChannel();
        }

        public IRemotePrint Client { get; }

        /// <summary>
        /// The client factory is closed before the host that serves it.
        /// </summary>
        public void Dispose()
        {
            factory.Close();
            host.Close();
        }
    }

    public class RemotePrintTests : IClassFixture<RemotePrintHostFixture>, IDisposable
    {
        /// <summary>
        /// Design shared by several tests: a prompted Job string, a Period date range, an Old
        /// parameter marked not in use and optional, a JCM table, and an AskFile for .JCM files.
        /// The Line shows the Job value through {?Job}.
        /// </summary>
        const string Design =
            "<Report Title='Job list'>" +
            "<Parameter Name='Job' Prompt='Which job' ValueType='String' />" +
            "<Parameter Name='Period' ValueType='Date' Range='true' />" +
            "<Parameter Name='Old' InUse='false' Optional='true' />" +
            "<Table Name='JCM_MASTER__JOB' FileType='JCM' />" +
            "<AskFile FileType='JCM' Extensions='.JCM' />" +
            "<Line>Job {?Job}</Line>" +
            "</Report>";

        readonly IRemotePrint client;
        readonly string dir;

        public RemotePrintTests(RemotePrintHostFixture fixture)
        {
            client = fixture.Client;
            dir = Path.Combine(Path.GetTempPath(), "remoteprint-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each design gets a fresh GUID file name, so designs in the same folder never overwrite
        /// one another.
        /// </summary>
        string WriteDesign(string xml)
        {
            var path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".rpt");
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Values for the SQL generators. The AskName entry JCM carries "dbo", which the PDF test
        /// expects to appear as "JCM_MASTER__JOB: dbo.JCM". Range dates use the MM-dd-yyyy form.
        /// </summary>
        List<ReportParameterDTO> SqlParameters()
        {
            return new List<ReportParameterDTO>
            {
                new ReportParameterDTO { Name = "JCM", ParameterType = "AskName", Value = "dbo" },
                new ReportParameterDTO { Name = "Job", ParameterType = "discrete", ValueType = "string", Value = "J-100" },
                new ReportParameterDTO { Name = "Period", ParameterType = "range", ValueType = "date", RangeStartValue = "01-01-2024", RangeEndValue = "01-31-2024" }
            };
        }

        [Fact]
        public void EchoAnswers()
        {
            Assert.Equal("You entered: ping", client.Echo("ping"));
        }

        [Fact]
        public void IsPrinterValidReadsThePersistedPrinters()
        {
            // XDG_DATA_HOME is process-wide, so the test points it at its own folder and restores
            // the old value in finally.
            var oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            try
            {
                var printers = new RPInstalledPrinters();
                printers.InstalledPrinters.Add(new RPInstalledPrinter { PrinterName = "Office Laser" });
                Assert.True(new RemotePrinters().PersistInstalledPrinters(printers));

                // The lookup is expected to ignore case: "office laser" matches the persisted
                // "Office Laser".
                Assert.True(client.IsPrinterValid("office laser"));
                Assert.False(client.IsPrinterValid("Plotter"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            }
        }

        [Fact]
        public void RemoteTaskRunsReportsStatusAndTerminates()
        {
            var script = Path.Combine(dir, "report.sh");
            // The script writes its arguments and its own process id into its working directory.
            // exec then replaces the shell with sleep, so that same pid stays alive until
            // Terminate.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > args.txt\necho $$ > pid.txt\nexec sleep 20\n");
            // The script needs execute permission for the service to start it directly.
            Process.Start("chmod", "+x " + script).WaitForExit();
            // Points the Shared Directory registry value at the test folder. The finally block
            // deletes the whole Timberline key, and passing false tolerates a key that is already
            // gone.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Timberline\General"))
            {
                key.SetValue("Shared Directory", dir);
            }
            try
            {
                // A script that cannot be found gives a reply starting with FAIL, not an
                // exception.
                Assert.StartsWith("FAIL", client.Execute("missing.sh", dir, "M", "u", "p"));

                // A successful Execute returns an id that parses as a Guid; the later status calls
                // use it.
                var appId = client.Execute("report.sh", dir, "PRINT 1", "user", "secret");
                Assert.True(Guid.TryParse(appId, out _), appId);
                var pidFile = Path.Combine(dir, "pid.txt");
                // Waits up to 10 s (100 tries of 100 ms) for pid.txt, then another 100 ms for the
                // writes to finish.
                for (int i = 0; i < 100 && !File.Exists(pidFile); i++) Thread.Sleep(100);
                Thread.Sleep(100);
                // The script sees "remote" first, then the command words, the user and the
                // password.
                Assert.Equal("remote PRINT 1 user secret", File.ReadAllText(Path.Combine(dir, "args.txt")).Trim());
                int pid = int.Parse(File.ReadAllText(pidFile).Trim());

                // No status exists until one is pushed. The bytes are pushed under the process id
                // and read back under the application id, so the service links the two.
                Assert.Null(client.GetStatus(appId));
                client.UpdateStatus(pid, new byte[] { 1, 2, 3 });
                Assert.Equal(new byte[] { 1, 2, 3 }, client.GetStatus(appId));

                client.Terminate(appId);
                // After Terminate, the next ten reads return null. The eleventh returns a status
                // whose first byte is 0x21, and the read after that is null again.
                for (int i = 0; i < 10; i++) Assert.Null(client.GetStatus(appId));
                var normalTermination = client.GetStatus(appId);
                Assert.Equal(0x21, normalTermination[0]);
                Assert.Null(client.GetStatus(appId));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Timberline", false);
            }
        }

        [Fact]
        public void ValidateReportAcceptsADesignAndRefusesOtherFiles()
        {
            // A file that is not a design is refused with false rather than with an exception.
            Assert.True(client.ValidateReport(WriteDesign(Design)));
            Assert.False(client.ValidateReport(WriteDesign("not a design")));
        }

        [Fact]
        public void RetrieveReportParametersListsAskedFilesAndParameters()
        {
            // Two .JCM files, written in reverse name order, and one .APM file. The expected list
            // holds only JCM1 and JCM2, in that order.
            var data = Path.Combine(dir, "data");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "JCM2.JCM"), "");
            File.WriteAllText(Path.Combine(data, "JCM1.JCM"), "");
            File.WriteAllText(Path.Combine(data, "APM.APM"), "");

            var parameters = client.RetrieveReportParameters(data, WriteDesign(Design));

            // The AskFile entry comes first, then the parameters in design order, including Old,
            // which is not in use.
            Assert.Equal(new[] { "JCM", "Job", "Period", "Old" }, parameters.Select(p => p.Name));
            Assert.Equal("AskName", parameters[0].ParameterType);
            Assert.Equal("JCM_MASTER__JOB", parameters[0].Value);
            // The file names are listed without their extension.
            Assert.Equal(new[] { "JCM1", "JCM2" }, parameters[0].List);
            Assert.Equal("Which job", parameters[1].Prompt);
            Assert.True(parameters[1].Required);
            Assert.Equal("range", parameters[2].ParameterType);
            // The range start defaults to today's date in MM-dd-yyyy form.
            Assert.Equal(DateTime.Now.ToString("MM-dd-yyyy"), parameters[2].RangeStartValue);
            // Old, marked InUse='false' and Optional='true', comes back hidden and not required.
            Assert.True(parameters[3].Hidden);
            Assert.False(parameters[3].Required);
        }

        [Fact]
        public void RetrieveReportParametersTakesTheCurrentValueOfABooleanWithoutChoices()
        {
            var design = WriteDesign("<Report Title='Jobs'><Parameter Name='Closed' ValueType='Boolean' Current='True' /></Report>");

            var closed = client.RetrieveReportParameters(dir, design).Single();

            // Current='True' is reported as lower-case "true", and no choice list is given.
            Assert.Equal("true", closed.Value);
            Assert.Null(closed.List);
        }

        [Fact]
        public void GenerateSQLReportAsPdfFillsInParametersAndTables()
        {
            var pdf = Path.Combine(dir, "out.pdf");
            client.GenerateSQLReportAsPdf(dir, WriteDesign(Design), pdf, SqlParameters());

            // The PDF is read as plain text so the header and the filled-in lines can be found
            // directly.
            var text = File.ReadAllText(pdf);
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("Job J-100", text);
            Assert.Contains("JCM_MASTER__JOB: dbo.JCM", text);
        }

        [Fact]
        public void GenerateSQLReportAsExcelWritesAWorkbook()
        {
            var xlsx = Path.Combine(dir, "out.xlsx");
            client.GenerateSQLReportAsExcel(dir, WriteDesign(Design), xlsx, SqlParameters());

            // An .xlsx file is a zip archive. Single requires exactly one entry under
            // xl/worksheets/ and throws on zero or more.
            using (var zip = ZipFile.OpenRead(xlsx))
            using (var reader = new StreamReader(zip.Entries.Single(e => e.FullName.StartsWith("xl/worksheets/")).Open()))
            {
                Assert.Contains("Job J-100", reader.ReadToEnd());
            }
        }

        [Fact]
        public void GeneratePdfSetsTheEntityParameter()
        {
            var pdf = Path.Combine(dir, "entity.pdf");
            var design = WriteDesign("<Report Title='Job'><Parameter Name='EntityId' /><Line>Entity {?EntityId}</Line></Report>");

            // The entity argument "ENT-7" fills the design's EntityId parameter.
            client.GeneratePdf(dir, "user", "secret", "ENT-7", design, pdf);

            Assert.Contains("Entity ENT-7", File.ReadAllText(pdf));
        }

        [Fact]
        public void InvalidRequestsAreRefused()
        {
            var design = WriteDesign(Design);
            var pdf = Path.Combine(dir, "refused.pdf");

            // An empty data folder is refused with a FaultException on the client side.
            Assert.Throws<FaultException>(() => client.GenerateSQLReportAsPdf("", design, pdf, SqlParameters()));
            var badJob = SqlParameters();
            // A parameter name that the design does not declare is refused as well.
            badJob.Add(new ReportParameterDTO { Name = "NoSuchParameter", ParameterType = "discrete", ValueType = "string", Value = "x" });
            Assert.Throws<FaultException>(() => client.GenerateSQLReportAsPdf(dir, design, pdf, badJob));
            // Neither refused call leaves a PDF behind.
            Assert.False(File.Exists(pdf));
        }
    }
}

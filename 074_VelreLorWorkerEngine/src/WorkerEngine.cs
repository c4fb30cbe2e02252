/*
 * Hosts a Hangfire background job server inside a Windows service. The constructor installs
 * process-wide logging and retry filters when the instance is built. OnStart and OnStop go through
 * StartJobServer and StopJobServer, which share the _jobServer field. Starting first stops any
 * running server, then loads a schedule from the configured file, points Hangfire at SQL Server
 * storage, and creates the server with the configured worker count.
 */
using Hangfire;
using Hangfire.Logging.LogProviders;
using Sage.BISQL;
using VelreLor.WorkerEngine.Helpers;
using System;
using System.Configuration;
using System.ServiceProcess;
using Hangfire.SqlServer;

namespace VelreLor.WorkerEngine
{
    public class WorkerEngine : System.ServiceProcess.ServiceBase
    {
        private readonly object _jobServerLock = new object();
        private  BackgroundJobServer _jobServer;
        private System.ComponentModel.IContainer components;

        public WorkerEngine()
        {
            InitializeComponent();
            Hangfire.Logging.LogProvider.SetCurrentLogProvider(new Hangfire.Logging.LogProviders.Log4NetLogProvider());
            GlobalJobFilters.Filters.Add(new LogEverythingAttribute());
            int attempts;
            // TryParse leaves attempts at 0 when RetryAttempts is missing or non-numeric, so this
            // fallback sets 3 retries instead.
            if (!int.TryParse(ConfigurationManager.AppSettings["RetryAttempts"], out attempts))
            {
                attempts = 3;
            }

            // ---- HangFire filters
            GlobalJobFilters.Filters.Add(new AutomaticRetryAttribute { Attempts = attempts });           
        }

        protected override void OnStart(string[] args)
        {
            StartJobServer();          
        }

        protected override void OnStop()
        {
            StopJobServer();
        }

        public void StartJobServer()
        {
            // A repeated start therefore disposes the previous server and clears its schedule
            // before a new one is built.
            StopJobServer();

            ScheduleCSVHelper.LoadSchedule(ConfigurationManager.AppSettings["ScheduledFile"], ConfigurationManager.AppSettings["InstanceName"]);

            // ---- HangFire settings
            int pollInterval;
            // PollInterval is in seconds; a missing or non-numeric setting gives 15, so queues are
            // polled every 15 seconds.
            if (!int.TryParse(ConfigurationManager.AppSettings["PollInterval"], out pollInterval))
            {
                pollInterval = 15;
            }

            var storageOptions = new Hangfire.SqlServer.SqlServerStorageOptions
            {
                SchemaName = "SageHangFire",
                QueuePollInterval = TimeSpan.FromSeconds(pollInterval)

            };

            // Storage is set on the global configuration before the BackgroundJobServer below is
            // created, because the server picks up the current global storage.
            var globalConfigConnectionString = HangFire.GetConnectionStringForIxvafenGlobalConfigurationDatabase();
            GlobalConfiguration.Configuration.UseSqlServerStorage(globalConfigConnectionString, storageOptions);

            // ---- Log4Net configuration
            log4net.Config.XmlConfigurator.Configure();

            int numWorkers;
            // NumberOfWorkers defaults to 2 when it is absent or not an integer.
            if (!int.TryParse(ConfigurationManager.AppSettings["NumberOfWorkers"], out numWorkers))
            {
                numWorkers = 2;
            }
            var options = new BackgroundJobServerOptions { WorkerCount = numWorkers};
            _jobServer = new BackgroundJobServer(options);
        }

        public void StopJobServer()
        {
            // The schedule is cleared and the server disposed only if one was started. Setting the
            // field to null afterwards makes a second stop do nothing.
            if (_jobServer != null)
            {
                ScheduleCSVHelper.ClearSchedule(ConfigurationManager.AppSettings["ScheduledFile"], ConfigurationManager.AppSettings["InstanceName"]);
                _jobServer.Dispose();
                _jobServer = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "VelreLor.WorkerEngine";
        }
    }
}

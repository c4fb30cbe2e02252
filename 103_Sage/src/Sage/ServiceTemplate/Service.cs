using Sage.Diagnostics;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using _ = Sage.ExtensionMethods;

namespace Sage.ServiceTemplate
{
    /// <summary>
    /// Wraps <see cref="System.ServiceProcess.ServiceBase"/> into something more suited to creating and testing services.
    /// </summary>
    public static class Service
    {
        /// <summary>
        /// Call this method from within the static method MAIN of your class Program (or whatever you choose to call it).
        /// </summary>
        /// <param name="serviceName">The name that the service is registered under should the user install as a service.</param>
        /// <param name="serviceDisplayName">The display name that the service is registered under should the user install as a service.</param>
        /// <param name="serviceDescription">The description that the service is registered under should the user install as a service.</param>
        /// <param name="usage">The help message should the args be incorrect.</param>
        /// <param name="args">Command line arguments.</param>
        /// <param name="action">Called with WindowsService either in Start of OnStart.</param>
        /// <param name="forceUserInteractive">A value of true indicates execution of code in interactive mode.</param>
        /// <returns>0 means Success.</returns>
        public static int ServiceMain(string serviceName, string serviceDisplayName, string serviceDescription, string usage, string[] args, Action<WindowsService> action, bool forceUserInteractive = false)
        {
            // Everything below runs inside this logging scope, so the scope covers command-line
            // handling, the install steps and, when not interactive, the whole life of the service
            // host.
            using (new ScopeLogger("Trace"))
            {
                // Starts at -1 so that any path that leaves the result unset reports an
                // undetermined error.
                var result = -1;

                try
                {
                    Log.SetCurrentThreadName("Main");
                    Log.Information($"Command line: “{Environment.CommandLine}”");
                    Log.Information(String.Format("{0}\nPID: {1}\nVersion: {2}\nCreation Time: {3}\nModification Time: {4}", ExecutableFileName, Process.GetCurrentProcess().Id, Version, ExecutableCreationTime, ExecutableModificationTime));

                    // The log file is opened only after the command line and the executable
                    // details are logged, so those first entries come before it.
                    Log.OpenLogFile();

                    try
                    {
                        // The handlers are attached before any branch runs and removed in the
                        // finally block, so they stay in force only while this method runs.
                        System.Windows.Forms.Application.ThreadException += Application_ThreadException;
                        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                        // CatchException sends Windows Forms thread exceptions to
                        // Application_ThreadException instead of the default dialog, which a
                        // service cannot show.
                        System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException, true);

                        // The interactive branch runs when a user starts the program from a
                        // console, or when a test forces it. The service control manager takes the
                        // other branch.
                        if (Environment.UserInteractive || forceUserInteractive)
                        {
                            //
                            //  INTERACTIVE MANAGEMENT OF SERVICE
                            //
                            if (args.Length == 0)
                            {
                                Console.WriteLine(usage);
                                Log.Information(usage);

                                // -2 is the "invalid argument count" code listed in the usage
                                // text.
                                result = -2;
                            }
                            else
                            {
                                switch (args[0].ToLowerInvariant()) // (install | uninstall) ‴{{Directory}}‴ {{FileLongevity}}…
                                {
                                    case "install":
                                        // Install needs the verb plus at least one directory and
                                        // longevity pair, so fewer than three arguments only
                                        // prints usage.
                                        if (args.Length < 3)
                                        {
                                            Console.WriteLine(usage);
                                            Log.Information(usage);
                                            result = -1;
                                        }
                                        else
                                        {
                                            Log.Information("Installing service: “{0}”...", serviceName);

                                            // Stopping and deleting any earlier registration first
                                            // lets install be re-run with new parameters. Failures
                                            // from these two calls are logged but ignored, since
                                            // the service may not exist yet.
                                            StopService(serviceName);
                                            UninstallService(serviceName);

                                            // The service starts only when sc.exe create succeeds.
                                            // The result is then the start exit code, so a created
                                            // service that fails to start still returns nonzero.
                                            if (InstallService(serviceName, serviceDisplayName, serviceDescription, FormatParameters(args)) == 0)
                                            {
                                                result = StartService(serviceName);
                                                if (result == 0)
                                                {
                                                    Log.Information("   Successfully installed service: “{0}”.", serviceName);
                                                }
                                                else
                                                {
                                                    Log.Error("   Failed to installed service: “{0}”.", serviceName);
                                                }
                                            }
                                        }
                                        break;

                                    case "uninstall":
                                        StopService(serviceName);
                                        // The exit code of the stop is ignored. Only the delete
                                        // result is reported.
                                        result = UninstallService(serviceName);
                                        break;

                                    default:
                                        // Any other first argument runs the service in-process,
                                        // but only under a debugger or when forced. Otherwise
                                        // control falls through to the usage message.
                                        if (System.Diagnostics.Debugger.IsAttached || forceUserInteractive)
                                        {
                                            //
                                            //  ATTACHED DEBUGGER OR FORCED: Standard service in interactive debug mode.
                                            //
                                            using (var service = new WindowsService(args, action))
                                            {
                                                // This is published so that tests can drive the
                                                // running instance through StartNow, PauseNow and
                                                // the other methods.
                                                WindowsServiceForInteractiveControl = service;
                                                service.Start(args);
                                                // This keeps the process alive indefinitely while
                                                // the service body runs on its task. In practice the
                                                // usage lines after it are reached only once roughly
                                                // 24.8 days have passed.
                                                Thread.Sleep(int.MaxValue);
                                            }
                                        }

                                        //
                                        //  Display usage.
                                        //
                                        Console.WriteLine(usage);
                                        Log.Information(usage);

                                        result = -1;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            //
                            //  NOT INTERACTIVE
                            //
                            ServiceBase.Run(new ServiceBase[] { new WindowsService(args, action) });
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Exception(ex);
                        result = -1;
                    }
                    finally
                    {
                        AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
                        System.Windows.Forms.Application.ThreadException -= Application_ThreadException;
                    }
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                    result = -1;
                }

                return result;
            }
        }

        public static WindowsService WindowsServiceForInteractiveControl { get; set; }

        /// <summary>
        /// This turns "verb dir1 age1 dir2 age2" into [\"dir1\", age1, \"dir2\", age2], which is
        /// the argument list written into the sc.exe binPath. Each directory is wrapped in escaped
        /// quotes so it survives inside the quoted binPath value. Index 0, the verb, is skipped.
        /// </summary>
        private static string[] FormatParameters(string[] args)
        {
            using (new ScopeLogger())
            {
                var result = new List<string>();

                // The loop assumes the arguments after the verb come in pairs. An odd count makes
                // args[i + 1] throw IndexOutOfRangeException.
                for (var i = 1; i < args.Length; i += 2)
                {
                    result.Add(String.Format("\\\"{0}\\\"", args[i]));
                    result.Add(args[i + 1]);
                }

                return result.ToArray();
            }
        }

        /// <summary>
        /// Hook for an unhandled exception event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments to the event.</param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            using (new ScopeLogger())
            {
                // ExceptionObject can be a non-Exception object. That case is neither logged nor
                // acted on.
                if (e?.ExceptionObject != null)
                {
                    if (e.ExceptionObject is Exception exception)
                    {
                        Log.Exception(exception);

                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Hook for an unhandled exception event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments to the event.</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            using (new ScopeLogger())
            {
                if (e?.Exception != null)
                {
                    Log.Exception(e.Exception);

                    System.Windows.Forms.Application.Exit();
                }
            }
        }

        /// <summary>
        /// Installs the ??? service.
        /// </summary>
        /// <returns>Exit code from sc.exe.</returns>
        private static int InstallService(string ServiceName, string ServiceDisplayName, string ServiceDescription, string[] parameters)
        {
            using (new ScopeLogger())
            {
                var exitCode = -1;

                var scInfo = new System.Diagnostics.ProcessStartInfo("sc.exe");
                // The ‴ placeholders become plain quotes after formatting, so this yields: create
                // "Name" binPath= "\"exe\" \"dir\" 60" DisplayName= "Name" start= auto. sc.exe
                // requires the space after each "key=".
                scInfo.Arguments = String.Format("create ‴{0}‴ binPath= ‴\\‴{1}\\‴ {2}‴ DisplayName= ‴{3}‴ start= auto", ServiceName, ExecutableFileName, String.Join(" ", parameters), ServiceDisplayName).Replace("‴", "\"");
                scInfo.CreateNoWindow = true;
                scInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Both streams are redirected so that GetOutput can include sc.exe's text in the
                // failure logs.
                scInfo.RedirectStandardError = true;
                scInfo.RedirectStandardOutput = true;
                scInfo.UseShellExecute = false;

                Log.Information("Creating service “{0}” using sc.exe {1}", ServiceName, scInfo.Arguments);

                // Each call runs synchronously and waits for sc.exe to exit before its exit code
                // is read.
                using (var sc = Process.Start(scInfo))
                {
                    sc.WaitForExit();

                    var output = GetOutput(sc);
                    exitCode = sc.ExitCode;

                    if (exitCode == 0)
                    {
                        Log.Information("   Successfully created service “{0}”.", ServiceName);
                    }
                    else
                    {
                        Log.Error("   Failed to create service “{0}”.\r\nExit Code: {1}\r\nOutput: {2}\r\nError: {3}", ServiceName, exitCode, output.Item1, output.Item2);
                    }
                }

                // The description and recovery settings are applied only after a successful
                // create. If they fail, only a warning is logged and the create exit code is still
                // returned.
                if (exitCode == 0)
                {
                    scInfo.Arguments = String.Format("description \"{0}\" \"{1}\"", ServiceName, ServiceDescription);
                    Log.Information("Setting service description for “{0}” using sc.exe {1}", ServiceName, scInfo.Arguments);

                    using (var sc = Process.Start(scInfo))
                    {
                        sc.WaitForExit();

                        var output = GetOutput(sc);
                        var thisExitCode = sc.ExitCode;

                        if (thisExitCode == 0)
                        {
                            Log.Information("   Successfully set service description for “{0}”.", ServiceName);
                        }
                        else
                        {
                            Log.Warning("   Failed to set service description for “{0}”.\r\nExit Code: {1}.\r\nOutput: {2}\r\nError: {3}", ServiceName, thisExitCode, output.Item1, output.Item2);
                        }
                    }
                }

                if (exitCode == 0)
                {
                    // On failure the service restarts after 60000 ms, which is one minute. reset=
                    // INFINITE means the failure count is never reset.
                    scInfo.Arguments = String.Format("failure \"{0}\" reset= INFINITE actions= restart/60000", ServiceName);
                    Log.Information("Setting service recovery options for “{0}” using sc.exe {1}", ServiceName, scInfo.Arguments);

                    using (var sc = Process.Start(scInfo))
                    {
                        sc.WaitForExit();

                        var output = GetOutput(sc);
                        var thisExitCode = sc.ExitCode;

                        if (thisExitCode == 0)
                        {
                            Log.Information("   Successfully set service recovery options for “{0}”.", ServiceName);
                        }
                        else
                        {
                            Log.Warning("   Failed to set service recovery options for “{0}”.\r\nExit Code: {1}.\r\nOutput: {2}\r\nError: {3}", ServiceName, thisExitCode, output.Item1, output.Item2);
                        }
                    }
                }

                // Only the create exit code decides the install result.
                return exitCode;
            }
        }

        /// <summary>
        /// Uninstalls the ??? service.
        /// </summary>
        /// <returns>Exit code from sc.exe.</returns>
        private static int UninstallService(string ServiceName)
        {
            using (new ScopeLogger())
            {
                var scInfo = new System.Diagnostics.ProcessStartInfo("sc.exe");
                scInfo.Arguments = String.Format("delete \"{0}\"", ServiceName);
                scInfo.CreateNoWindow = true;
                scInfo.WindowStyle = ProcessWindowStyle.Hidden;
                scInfo.RedirectStandardError = true;
                scInfo.RedirectStandardOutput = true;
                scInfo.UseShellExecute = false;

                Log.Information("Deleting service “{0}” using sc.exe {1}", ServiceName, scInfo.Arguments);

                using (var sc = Process.Start(scInfo))
                {
                    sc.WaitForExit();

                    var output = GetOutput(sc);

                    var exitCode = sc.ExitCode;

                    if (exitCode == 0)
                    {
                        Log.Information("   Successfully deleted service “{0}”.", ServiceName);
                    }
                    else
                    {
                        Log.Error("   Failed to delete service “{0}”.\r\nExit Code: {1}.\r\nOutput: {2}\r\nError: {3}", ServiceName, exitCode, output.Item1, output.Item2);
                    }

                    return sc.ExitCode;
                }
            }
        }

        /// <summary>
        /// Stops the ??? service.
        /// </summary>
        /// <returns>Exit code from sc.exe.</returns>
        private static int StopService(string ServiceName)
        {
            using (new ScopeLogger())
            {
                var scInfo = new System.Diagnostics.ProcessStartInfo("sc.exe");
                scInfo.Arguments = String.Format("stop \"{0}\"", ServiceName);
                scInfo.CreateNoWindow = true;
                scInfo.WindowStyle = ProcessWindowStyle.Hidden;
                scInfo.RedirectStandardError = true;
                scInfo.RedirectStandardOutput = true;
                scInfo.UseShellExecute = false;

                Log.Information("Stopping service “{0}” using sc.exe {1}", ServiceName, scInfo.Arguments);

                using (var sc = Process.Start(scInfo))
                {
                    sc.WaitForExit();

                    var output = GetOutput(sc);

                    var exitCode = sc.ExitCode;

                    if (exitCode == 0)
                    {
                        Log.Information("   Successfully stopped service “{0}”.", ServiceName);
                    }
                    else
                    {
                        Log.Error("   Failed to stop service “{0}”.\r\nExit Code: {1}\r\nOutput: {2}\r\nError: {3}", ServiceName, exitCode, output.Item1, output.Item2);
                    }

                    return sc.ExitCode;
                }
            }
        }

        /// <summary>
        /// Starts the ??? service.
        /// </summary>
        /// <returns>Exit code from sc.exe.</returns>
        private static int StartService(string ServiceName)
        {
            using (new ScopeLogger())
            {
                var scInfo = new System.Diagnostics.ProcessStartInfo("sc.exe");
                scInfo.Arguments = String.Format("start \"{0}\"", ServiceName);
                scInfo.CreateNoWindow = true;
                scInfo.WindowStyle = ProcessWindowStyle.Hidden;
                scInfo.RedirectStandardError = true;
                scInfo.RedirectStandardOutput = true;
                scInfo.UseShellExecute = false;

                Log.Information("Starting service “{0}” with sc.exe {1}", ServiceName, scInfo.Arguments);

                using (var sc = Process.Start(scInfo))
                {
                    sc.WaitForExit();

                    var output = GetOutput(sc);

                    var exitCode = sc.ExitCode;

                    if (exitCode == 0)
                    {
                        Log.Information("   Successfully started service “{0}”.", ServiceName);
                    }
                    else
                    {
                        Log.Error("   Failed to start service “{0}”.\r\nExit Code: {1}\r\nOutput: {2}\r\nError: {3}", ServiceName, exitCode, output.Item1, output.Item2);
                    }

                    return sc.ExitCode;
                }
            }
        }

        /// <summary>
        /// Returns a tuple of (stdout, stderr). It reads stderr to the end and then stdout. Large
        /// output on stdout could fill its pipe, but WaitForExit has already returned by the time
        /// this runs.
        /// </summary>
        private static Tuple<string, string> GetOutput(Process sc)
        {
            using (new ScopeLogger())
            {
                var stderr = String.Empty;

                using (var sr = sc.StandardError)
                {
                    stderr = sr.ReadToEnd();
                }

                var stdout = String.Empty;

                using (var sr = sc.StandardOutput)
                {
                    stdout = sr.ReadToEnd();
                }

                return new Tuple<string, string>(stdout, stderr);
            }
        }

        /// <summary>
        /// This uses the main module path of the running process, which is the path registered in
        /// binPath.
        /// </summary>
        public static string ExecutableFileName = Process.GetCurrentProcess().MainModule.FileName;
        private static readonly string Version = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        private static readonly DateTime ExecutableCreationTime = File.GetCreationTime(Assembly.GetExecutingAssembly().Location);
        private static readonly DateTime ExecutableModificationTime = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);

        public class WindowsService : ServiceBase
        {
            /// <summary>
            /// Called with WindowsService either in Start of OnStart.
            /// </summary>
            private Action<WindowsService> action = null;

            /// <summary>
            /// Arguments from the command line.
            /// </summary>
            private string[] Arguments;

            /// <summary>
            /// Designer container.
            /// </summary>
            private System.ComponentModel.IContainer components;

            /// <summary>
            /// Signals the main service thread to exit.
            /// </summary>
            private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

            /// <summary>
            /// Standard container for pausing and continuing using event handles.
            /// </summary>
            private System.Threading.AutoResetEvent pauseResume = new System.Threading.AutoResetEvent(false);

            /// <summary>
            /// Service constructor.
            /// </summary>
            public WindowsService(string[] args, Action<WindowsService> action)
            {
                using (new ScopeLogger())
                {
                    this.InitializeComponent();

                    // These flags make the service control manager deliver pause, continue,
                    // shutdown, power and stop requests to the overrides below.
                    this.CanPauseAndContinue = true;
                    this.CanShutdown = true;
                    this.CanHandlePowerEvent = true;
                    this.CanStop = true;

                    Arguments = args;
                    this.action = action;
                }
            }

            /// <summary>
            /// Method to give tests for control over when to start the service.
            /// </summary>
            public void StartNow()
            {
                using (new ScopeLogger())
                {
                    this.OnStart(Arguments);
                }
            }

            /// <summary>
            /// Method to give tests for control over when to stop the service.
            /// </summary>
            public void StopNow()
            {
                using (new ScopeLogger())
                {
                    this.OnStop();
                }
            }

            /// <summary>
            /// Method to give tests for control over when to pause the service.
            /// </summary>
            public void PauseNow()
            {
                using (new ScopeLogger())
                {
                    this.OnPause();
                }
            }

            /// <summary>
            /// Method to give tests for control over when to continue the service.
            /// </summary>
            public void ContinueNow()
            {
                using (new ScopeLogger())
                {
                    this.OnContinue();
                }
            }

            /// <summary>
            /// Method to give tests for control over when to shutdown the service.
            /// </summary>
            public void ShutdownNow()
            {
                using (new ScopeLogger())
                {
                    this.OnShutdown();
                }
            }

            /// <summary>
            /// Method to give tests for control over when to send a power event to the service.
            /// </summary>
            public void PowerEventNow(PowerBroadcastStatus powerStatus)
            {
                using (new ScopeLogger())
                {
                    this.OnPowerEvent(powerStatus);
                }
            }

            /// <inheritdoc />
            protected override void OnStart(string[] args)
            {
                using (new ScopeLogger())
                {
                    Log.SetCurrentThreadName("Service control");
                    Log.Information("Service start requested.");

                    // The stored constructor arguments are passed on, not the arguments given by
                    // the service control manager.
                    this.Start(Arguments);
                }
            }

            /// <inheritdoc />
            protected override void OnStop()
            {
                using (new ScopeLogger())
                {
                    Log.SetCurrentThreadName("Service control");
                    Log.Information("Service stop requested.");

                    // Cancel comes before Resume so that a paused worker, on waking, sees
                    // cancellation at once in Cancelled().
                    this.cancellationTokenSource.Cancel();
                    this.Resume();
                }
            }

            /// <inheritdoc />
            protected override void OnPause()
            {
                using (new ScopeLogger())
                {
                    Log.SetCurrentThreadName("Service control");
                    Log.Information("Service pause requested.");

                    // Pause only resets the event. The worker blocks at its next Cancelled() call,
                    // not immediately.
                    this.Pause();
                    base.OnPause();
                }
            }

            /// <inheritdoc />
            protected override void OnContinue()
            {
                using (new ScopeLogger())
                {
                    Log.SetCurrentThreadName("Service control");
                    Log.Information("Service continue requested.");

                    this.Resume();
                    base.OnContinue();
                }
            }

            /// <inheritdoc />
            protected override void OnShutdown()
            {
                using (new ScopeLogger())
                {
                    Log.SetCurrentThreadName("Service control");
                    Log.Information("Service shutdown requested.");

                    this.cancellationTokenSource.Cancel();
                    this.Resume();
                    base.OnShutdown();
                }
            }

            /// <inheritdoc />
            protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
            {
                using (new ScopeLogger())
                {
                    Log.SetCurrentThreadName("Service control");
                    Log.Information("Service power event “{0}” received.", powerStatus);

                    switch (powerStatus)
                    {
                        case PowerBroadcastStatus.QuerySuspend:
                        case PowerBroadcastStatus.Suspend:
                        case PowerBroadcastStatus.BatteryLow:
                            // Suspend and low battery pause work, and the resume events re-open
                            // it. Status-change and OEM events leave the state unchanged.
                            this.Pause();
                            break;

                        case PowerBroadcastStatus.QuerySuspendFailed:
                        case PowerBroadcastStatus.ResumeCritical:
                        case PowerBroadcastStatus.ResumeSuspend:
                        case PowerBroadcastStatus.ResumeAutomatic:
                            this.Resume();
                            break;

                        case PowerBroadcastStatus.PowerStatusChange:
                            break;

                        case PowerBroadcastStatus.OemEvent:
                            break;
                    }

                    return base.OnPowerEvent(powerStatus);
                }
            }

            /// <summary>
            /// A common entry point for any kind of run regardless of the mechanism used to execute the service.
            /// </summary>
            /// <param name="args">Command-line parameters as per sc.exe command.</param>
            internal void Start(string[] args)
            {
                using (new ScopeLogger())
                {
                    // The event is set before the task starts so the first Cancelled() call does
                    // not block.
                    this.pauseResume.Set();

                    // The token only prevents the task starting if cancellation already happened.
                    // Once it runs, the action must poll Cancelled() to exit.
                    Task.Run(() =>
                    {
                        Log.SetCurrentThreadName("Main Service Thread");

                        try
                        {
                            this.action(this);
                        }
                        catch (Exception ex)
                        {
                            Log.Exception(ex);
                            this.Stop();
                        }
                    }, this.cancellationTokenSource.Token);
                }
            }

            /// <summary>
            /// Implementation of a test to determine via IsCancellationRequested whether our thread should exit.
            /// Wraps much of the complexity of IsCancellationRequested, simply asking “should I exit?”.
            /// Must occasionally be called just to check whether or not the service is paused.
            /// </summary>
            /// <returns><c>true</c> if Cancelled.</returns>
            public bool Cancelled()
            {
                using (new ScopeLogger())
                {
                    // This blocks while paused. The AutoResetEvent clears itself on release, so
                    // Set puts it back to signalled for the next check and for other waiters.
                    this.pauseResume.WaitOne();
                    this.pauseResume.Set();

                    return this.IsCancellationRequested;
                }
            }

            /// <summary>
            /// Implementation of a test to determine via IsCancellationRequested whether our thread should exit.
            /// Wraps much of the complexity of IsCancellationRequested, simply asking “should I exit?”.
            /// Must occasionally be called just to check whether or not the service is paused.
            /// </summary>
            public bool IsCancellationRequested
            {
                get { return this.cancellationTokenSource.Token.IsCancellationRequested; }
            }

            /// <summary>
            /// Operates like Thread.Sleep, but wakes up when the service is stopped.
            /// </summary>
            /// <param name="milliseconds">Number of milliseconds to pause, or -1 to wait forever.</param>
            public void Sleep(int milliseconds)
            {
                // Returns early as soon as the token is cancelled, which lets stop interrupt a
                // long wait between scans.
                this.cancellationTokenSource.Token.WaitHandle.WaitOne(milliseconds);
            }

            /// <summary>
            /// Operates like Thread.Sleep, but wakes up when the service is stopped.
            /// </summary>
            public void WaitForTermination()
            {
                this.Sleep(Timeout.Infinite);
            }

            /// <summary>
            /// Blocks the Windows process until a resume signal is received from Windows.
            /// </summary>
            private void Pause()
            {
                using (new ScopeLogger())
                {
                    this.pauseResume.Reset();
                    Log.Information("Service paused.");
                }
            }

            /// <summary>
            /// Allows the Windows process to continue running.
            /// </summary>
            private void Resume()
            {
                using (new ScopeLogger())
                {
                    this.pauseResume.Set();
                    Log.Information("Service resumed.");
                }
            }

            /// <summary>
            /// Cleans up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                using (new ScopeLogger())
                {
                    // These are disposed whether or not disposing is true. Any later Cancelled(),
                    // Sleep or OnStop call then throws ObjectDisposedException.
                    this.cancellationTokenSource.Dispose();
                    this.pauseResume.Dispose();

                    if (disposing)
                    {
                        this.components?.Dispose();
                    }

                    base.Dispose(disposing);
                }
            }

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                using (new ScopeLogger())
                {
                    this.components = new System.ComponentModel.Container();
                    this.ServiceName = "Service1"; //  NOT the name of the Windows Service; it's the name of this service class.
                }
            }
        }
    }
}

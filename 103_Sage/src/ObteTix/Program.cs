/*
 * Runs a Windows service that keeps deleting files older than a longevity set for each directory.
 * Main passes the arguments to Service.ServiceMain, which either installs or uninstalls the
 * service, or runs the delegate given here on a background task. That delegate reads the arguments
 * as directory and longevity pairs, picks a polling interval from the shortest longevity, and
 * loops until the service is cancelled. Each pass rescans the top-level files of every directory,
 * deletes expired ones, and logs each deletion and failure.
 */
using Sage.Diagnostics;
using System;
using System.Linq;
using System.ServiceProcess;
using System.IO;
using Sage.ExtensionMethods;
using Sage.ServiceTemplate;
using System.Reflection;
using System.Diagnostics;

namespace ObteTix
{
    public static class Program
    {
        /// <summary>
        /// These zone names are read once, when the type is first used, and only label the local
        /// time in deletion log lines.
        /// </summary>
        static string dstName = TimeZone.CurrentTimeZone.DaylightName;
        static string stdName = TimeZone.CurrentTimeZone.StandardName;

        /// <summary>
        /// When true, ServiceMain takes its interactive path even when not run from a console.
        /// </summary>
        public static bool ForceUserInteractive { get; set; } = false;

        private static readonly string Version = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        private static readonly string ExecutableFileName = Assembly.GetExecutingAssembly().Location;
        private static readonly DateTime ExecutableCreationTime = File.GetCreationTime(Assembly.GetExecutingAssembly().Location);
        private static readonly DateTime ExecutableModificationTime = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);

        private static readonly string ServiceName = "ObteTix";
        private static readonly string ServiceDisplayName = "ObteTix";
        private static readonly string ServiceDescription = "Enforces file expiration policy.";
        private static readonly string Usage = @"Usage:
    {0}.exe [install | uninstall] ‴Directory‴ FileLongevity [‴Directory‴ FileLongevityInSeconds]...

Example 1:
    {0}.exe install ‴C:\users\Public\Documents\JalroBex\Logs‴ 14.00:00:00

    Installs and starts the service deleting files older than 14 days in the specified directory.
    

Example 2:
    {0}.exe uninstall
    
    Stops and uninstalls the service.

Note that all of the double-quotation marks in the command syntax are ASCII 34 (‴). None are turned quotation marks (Unicode 0x201C “ or Unicode 0x201D ”).
Be careful when copying from Microsoft Word or Outlook (both of which will automatically change double-quotation marks into turned quotation marks).

Result Codes:
     0  = Success.
    -1  = An undetermined error.
    -2  = Invalid argument count: usage message displayed.
".F(ServiceName);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Install and uninstall are handled inside ServiceMain and never reach this delegate.
            // In service or debug runs, the arguments begin with a directory.
            var result = Service.ServiceMain(
                ServiceName, ServiceDisplayName, ServiceDescription,
                Usage, args,
                service =>
            {
                Log.Information("File Expiration Service started.");

                // Starts at the largest value, so the first parsed longevity always replaces it.
                TimeSpan shortestDuration = TimeSpan.MaxValue;

                // Even indexes hold directories and odd indexes hold their longevities.
                for (int i = 0; i < args.Length; i += 2)
                {
                    TimeSpan age = GetSeconds(args[i + 1]);

                    Log.Information("Scanning directory “{0}” with file longevity of “{1}”.", args[i], age);

                    if (age < shortestDuration)
                    {
                        shortestDuration = age;
                    }
                }

                // This is a tenth of the shortest longevity, with a floor of 1000 ms. For example,
                // 14 days gives 120,960,000 ms, while 5 seconds gives 1000. The division comes
                // before the cast to int, so longevities up to about 248 days fit.
                int waitTime = Math.Max(1000, (int)(shortestDuration.TotalMilliseconds / 10)); //  Perform a check at least once per second but not faster
                                                                                              //  than every tenth of the requested file longevity.

                Log.Information("Wait Time: {0:N0} ms.", waitTime);

                // Cancelled also blocks while the service is paused, so a pause holds the loop
                // here.
                while (!service.Cancelled())
                {
                    try
                    {
                        // Worked out once per pass from the current time, and used to label every
                        // deletion logged in that pass.
                        var isDaylightSavingTime = TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now);

                        for (int i = 0; i < args.Length; i += 2)
                        {
                            // Checking between directories lets a stop or pause take effect in the
                            // middle of a pass.
                            if (service.Cancelled())
                            {
                                break;
                            }

                            var directory = args[i];
                            // The longevity is parsed again on every pass instead of being kept
                            // from startup.
                            TimeSpan age = GetSeconds(args[i + 1]);

                            var exists = Directory.Exists(directory);

                            if (exists && !service.Cancelled())
                            {
                                try
                                {
                                    // Only top-level files are listed, so files in subdirectories
                                    // are never deleted.
                                    var files = Directory.GetFiles(directory, "*.*");
                                    foreach (var file in files)
                                    {
                                        // Checked again for each file, because a large folder can
                                        // take a long time.
                                        if (service.Cancelled())
                                        {
                                            break;
                                        }

                                        // Each file has its own try, so one bad file is logged and
                                        // the rest are still processed.
                                        try
                                        {
                                            var createdDate = File.GetCreationTimeUtc(file);
                                            // Both times are UTC, so daylight-saving changes do
                                            // not move the cutoff. For example, a file created at
                                            // midnight on day 1 with a 14-day longevity expires
                                            // after midnight on day 15.
                                            var expired = DateTime.UtcNow > createdDate.Add(age);

                                            if (expired)
                                            {
                                                try
                                                {
                                                    // Clearing the read-only attribute first stops
                                                    // File.Delete from failing on read-only files.
                                                    File.SetAttributes(file, FileAttributes.Normal);
                                                    File.Delete(file);
                                                    Log.Information("Deleted file “{0}”.\r\nCreated:\r\n{1} (UTC)\r\n{2} ({3})", file, createdDate, createdDate.ToLocalTime(), (isDaylightSavingTime ? dstName : stdName));
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log.Exception(ex);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Exception(ex);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Exception(ex);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Exception(ex);
                    }

                    // Returns early when the service is cancelled, so a stop does not wait out the
                    // whole interval.
                    service.Sleep(waitTime);  //  Perform a check at least once per second but not faster
                                              //  than every tenth of the requested file longevity.
                }

                Log.Information("File Expiration Service stopped.");

                return;
            }
                , ForceUserInteractive);
            // Becomes the process exit code: 0 for success, -1 for an error, -2 when usage was
            // shown for missing arguments.
            return result;
        }

        /// <summary>
        /// A plain integer is read as seconds. Anything else is parsed as a TimeSpan, and
        /// unparsable text gives one minute. For example, "90" gives 00:01:30, "14.00:00:00" gives
        /// 14 days, and "abc" gives 00:01:00.
        /// </summary>
        private static TimeSpan GetSeconds(string timespan)
        {
            TimeSpan fileLongevity = new TimeSpan(0, 1, 0);

            int seconds = 60;

            if (Int32.TryParse(timespan, out seconds))
            {
                fileLongevity = new TimeSpan(0, 0, seconds);
            }
            else if (!TimeSpan.TryParse(timespan, out fileLongevity))
            {
                // A failed TimeSpan.TryParse leaves fileLongevity at zero, so the one-minute
                // default has to be set again here.
                fileLongevity = new TimeSpan(0, 1, 0); //  Default to “1 Minute”.
            }

            return fileLongevity;
        }
    }
}

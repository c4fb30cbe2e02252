/*
 * Supplies the service name, the executable file name and strings derived from the version.
 * Version strings use only major.minor of the executing assembly, so the display name and
 * ready-mutex name change with each minor release. The executable path is resolved under
 * LibraryManager.SharedLibrariesLocation through LibraryConstants' unversioned common files
 * folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Sage.Configuration;

namespace Sage.LinkedSourceCodeFiles.LS1.ServiceHost
{
    internal static class ServiceConstants
    {
        public const string ServiceName = "Sage.LS1.ServiceHost";
        public const string ServiceFilename = "Sage.LS1.ServiceHost.exe";

        public static string ServiceVersion
        {
            get
            {
                var version = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
            }
        }

        public static string ServiceDisplayName
        {
            get
            {
                var version = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format(CultureInfo.InvariantCulture, "Sage Service Host (v{0}.{1})", version.Major,
                                     version.Minor);
            }
        }

        /// <summary>
        /// The "Global\" prefix puts the mutex in the global kernel namespace, visible across
        /// sessions; with version 2.3 the name ends in "ServiceHost.2.3_READY".
        /// </summary>
        public static string ServiceHostReadyMutexName
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, @"Global\__Sage.LS1.ServiceHost.{0}_READY",
                                     ServiceVersion);
            }
        }

        public static string ServiceExeFilePath
        {
            get
            {
                return Path.Combine(
                    LibraryConstants.LibraryCommonFilesFolder(LibraryManager.SharedLibrariesLocation), ServiceFilename);
            }
        }
    }
}

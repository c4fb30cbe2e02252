/*
 * Builds the fixed names and paths for the LS1 ServiceHost library: folders under caller-supplied
 * roots, a registry key path and a strong assembly name. Set, name and version are joined once in
 * VersionSpecificLibraryRelativePath. The application data folder and registry key use that
 * versioned path, while the common files folder leaves the version out.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Sage.LinkedSourceCodeFiles.LS1.ServiceHost
{
    internal static class LibraryConstants
    {
        public static string LibrarySetId
        {
            get { return "LS1"; }
        }

        public static string LibraryName
        {
            get { return "ServiceHost"; }
        }

        public static string LibraryVersion
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// For a root of "C:\Data" this returns "C:\Data\LS1\ServiceHost\1.0".
        /// </summary>
        public static string LibraryApplicationDataFolder(string sharedConfigLocation)
        {
            return Path.Combine(sharedConfigLocation, VersionSpecificLibraryRelativePath);
        }

        public static string LibraryRegistryKeyName
        {
            get { return @"SOFTWARE\Sage\" + VersionSpecificLibraryRelativePath; }
        }

        public static string LibraryAssemblyFullName(string assemblyDisplayName)
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;

            return string.Format(CultureInfo.InvariantCulture,
                                 "{0},Version={1},Culture=neutral,PublicKeyToken=3e78b2cabf12f868",
                                 assemblyDisplayName, version);
        }

        /// <summary>
        /// The version is left out, so every version shares the same "LS1\ServiceHost" folder under
        /// the given root.
        /// </summary>
        public static string LibraryCommonFilesFolder(string sharedLibrariesLocation)
        {
            return Path.Combine(sharedLibrariesLocation,
                                string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", LibrarySetId, LibraryName));
        }

        /// <summary>
        /// Joins the parts with literal backslashes rather than Path.Combine, so the result is a
        /// Windows-style path.
        /// </summary>
        private static string VersionSpecificLibraryRelativePath
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}\\{1}\\{2}", LibrarySetId, LibraryName,
                                     LibraryVersion);
            }
        }
    }
}

/*
 * Reads the running assembly's version in three forms. ApplicationVersion gives the file version
 * without its last part, and it caches the full file version after the first read. ProductVersion
 * gives the full file version on every call, or falls back to Version when the assembly has no
 * location. Version formats all four parts of the assembly name's version.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace VelreLor.DppApi
{
    public static class ApplicationVersionHelper
    {
        /// <summary>
        /// Holds the full file version string once ApplicationVersion has read it. It stays null
        /// until then, so later reads skip the file lookup.
        /// </summary>
        private static string _appVersion;

        public static string ApplicationVersion
        {
            get
            {
                if (_appVersion is null)
                {
                    System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                    if (executingAssembly.Location is null)
                    {
                        // when no assembly location, fall back to setting in csproj
                        Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                        _appVersion = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", v.Major, v.Minor, v.Build);
                    }

                    // define version numbers in AssemblyInfo.cs file, that wont change
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(executingAssembly.Location);
                    _appVersion = fvi.FileVersion;
                }

                return _appVersion.Substring(0, _appVersion.LastIndexOf('.'));
            }
        }

        public static string ProductVersion
        {
            get
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();

                if (assembly.Location is null)
                {
                    return Version;
                }
                else
                { 
                    var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    var version = fileVersionInfo.FileVersion;

                    return version;
                }                
            }
        }

        public static string Version
        {
            get
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            }
        }
    }
}

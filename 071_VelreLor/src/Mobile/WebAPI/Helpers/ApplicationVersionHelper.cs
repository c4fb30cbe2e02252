/*
 * Reports version strings for the executing assembly, read from its file version resource or from
 * the assembly identity version. ApplicationVersion caches the file version in a static field on
 * its first read and trims the last dotted component on every read. ProductVersion and Version are
 * recomputed on each call.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// Helper class that provides the WebApi version
    public static class ApplicationVersionHelper
    {
        /// <summary>
        /// Cached full file version, filled on the first ApplicationVersion read and reused
        /// afterwards.
        /// </summary>
        private static string _appVersion;
        /// Returns the MobileProjects version without the build version
        public static string ApplicationVersion
        {
            get
            {
                if (_appVersion == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();

                    if (assembly.Location == null)
                    {
                        var version = Assembly.GetExecutingAssembly().GetName().Version;
                        _appVersion =
                            FormattableString.Invariant($"{version.Major}.{version.Minor}.{version.Build}");
                    }

                    // get the fileversion 
                    _appVersion = FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
                }

                //remove the build version
                return _appVersion.Substring(0, _appVersion.LastIndexOf('.'));
            }
        }

        /// Returns the MobileProjects ProductVersion
        public static string ProductVersion
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();

                // Without an assembly location this falls back to Version, which includes the
                // revision, for example 4.2.10.37.
                if (assembly.Location == null)
                {
                    return Version;
                }

                // Returns the full file version with all components, unlike ApplicationVersion.
                return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
            }
        }

        /// Returns the MobileProjects assembly version
        public static string Version { 
            get{
                // Built from the assembly identity version and formatted with the invariant
                // culture, including the revision as a fourth component.
                var v  = Assembly.GetExecutingAssembly().GetName().Version;
                return  FormattableString.Invariant($"{v.Major}.{v.Minor}.{v.Build}.{v.Revision}");
              } 
            }

    }
}

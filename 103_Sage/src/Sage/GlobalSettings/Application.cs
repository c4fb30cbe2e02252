using System;
using System.Diagnostics;
using System.IO;

namespace Sage.GlobalSettings
{
    /// <summary>
    /// Application settings, each held as a file of its own in the application's settings folder.
    /// </summary>
    public class Application
    {
        private static object pathLock = new object();
        private static string path = String.Empty;

        public Application()
        {
        }

        /// <summary>
        /// Sets a flag setting by creating its file.
        /// </summary>
        /// <returns>The path of the setting file, or empty on failure.</returns>
        public static string SetSetting(string name)
        {
            try
            {
                return CreateSettingFile(name);
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Sets a setting by writing its value to its file.
        /// </summary>
        /// <returns>The path of the setting file, or empty on failure.</returns>
        public static string SetSetting(string name, string value)
        {
            try
            {
                var fileName = CreateSettingFile(name);
                File.WriteAllText(fileName, value);
                return fileName;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads a setting.
        /// </summary>
        /// <returns>The value, or empty when not set.</returns>
        public static string GetSetting(string name)
        {
            try
            {
                var fileName = GetFileName(name);
                if (!File.Exists(fileName))
                {
                    return String.Empty;
                }

                return File.ReadAllText(fileName);
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads a numeric setting.
        /// </summary>
        /// <returns>The value, or <paramref name="defaultValue"/> when not set or not a number.</returns>
        public static int GetSetting(string name, int defaultValue)
        {
            int value = 0;
            var text = GetSetting(name);

            if (String.IsNullOrEmpty(text) || !Int32.TryParse(text, out value))
            {
                value = defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Reads a setting.
        /// </summary>
        /// <returns>The value, or <paramref name="defaultValue"/> when not set.</returns>
        public static string GetSetting(string name, string defaultValue)
        {
            try
            {
                var fileName = GetFileName(name);
                if (!File.Exists(fileName))
                {
                    return defaultValue;
                }

                return File.ReadAllText(fileName);
            }
            catch
            {
                // A read failure returns empty here, not defaultValue.
                return String.Empty;
            }
        }

        /// <summary>
        /// Determines whether a setting file exists.
        /// </summary>
        public static bool IsSet(string name)
        {
            try
            {
                return File.Exists(GetFileName(name));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Toggles a flag setting.
        /// </summary>
        /// <returns><c>true</c> if the setting is now set.</returns>
        public static bool FlipSetting(string name)
        {
            try
            {
                // There is no lock. Concurrent flips of the same name can race between the
                // existence check and the create or delete.
                var set = !IsSet(name);

                if (set)
                {
                    CreateSettingFile(name);
                }
                else
                {
                    DeleteSettingsFile(name);
                }

                return set;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes a setting.
        /// </summary>
        public static void ClearSetting(string name)
        {
            try
            {
                if (IsSet(name))
                {
                    DeleteSettingsFile(name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the folder holding the settings of this application.
        /// </summary>
        public static string GetPath()
        {
            try
            {
                lock (pathLock)
                {
                    // The folder is resolved once and cached under the lock. A failed resolution
                    // leaves the path empty, so it is retried on the next call.
                    if (path == String.Empty)
                    {
                        var processName = Process.GetCurrentProcess().ProcessName;
                        var applicationName = Path.GetFileNameWithoutExtension(processName);

                        // A name starting with ⍺ and longer than 33 characters loses its first 33
                        // characters. That leaves the application name used for the folder.
                        if (applicationName.StartsWith("⍺") && applicationName.Length > 33)
                        {
                            applicationName = applicationName.Substring(33);
                        }

                        path = Common.GetPath(Path.Combine(Path.GetDirectoryName(processName), applicationName));
                    }
                }

                return path;
            }
            catch
            {
                return String.Empty;
            }
        }

        private static string GetFileName(string name)
        {
            return Path.Combine(GetPath(), Common.SettingName(name));
        }

        private static string CreateSettingFile(string name)
        {
            var fileName = GetFileName(name);

            if (!File.Exists(fileName))
            {
                // Dispose closes the handle straight away, so later writes and deletes of the file
                // are not blocked.
                File.Create(fileName).Dispose();
            }

            return fileName;
        }

        private static void DeleteSettingsFile(string name)
        {
            var fileName = GetFileName(name);

            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }
    }
}

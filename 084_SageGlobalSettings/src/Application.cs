using System;
using System.Diagnostics;
using System.IO;

namespace Sage.GlobalSettings
{
    /// <summary>
    /// Global settings that apply to applications.
    /// This is a good place to save application preferences that relate to
    /// the way the application looks or behaves, but are not dependent on a
    /// specific user.
    /// </summary>
    /// <remarks>
    /// This setting category is not thread safe.
    /// </remarks>
    public class Application
    {
        #region Interface
        /// <summary>
        /// Sets an application setting and gets the setting's file path.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <returns>Path to setting file, or an empty string on failure.</returns>
        public static string SetSetting(string name)
        {
            // Any failure, including a null name, is caught here and turns into an empty string.
            // An existing file keeps its contents, so this only marks the setting as on.
            try
            {
                string file = CreateSettingFile(name);
                return file;
            }
            catch
            {
                // file not found or access denied, ignore failure
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets an application setting and gets the setting's file path.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <param name="value">Setting's value.  Can be null.</param>
        /// <returns>Path to setting file, or an empty string on failure.</returns>
        public static string SetSetting(string name, string value)
        {
            try
            {
                // The file must exist with its handle released before the write. A null value
                // leaves it empty, and IsSet still reports an empty file as on.
                string file = CreateSettingFile(name);
                File.WriteAllText(file, value);
                return file;
            }
            catch
            {
                // file not found or access denied, ignore failure
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the contents of a setting.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <returns>Contents of file, or an empty string if it does not exist or could not be read.</returns>
        public static string GetSetting(string name)
        {
            try
            {
                string file = GetFileName(name);
                if (!File.Exists(file))
                {
                    return string.Empty;
                }
                return File.ReadAllText(file);
            }
            catch
            {
                // file not found or access denied, ignore failure
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a setting as an int.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <param name="defaultValue">Value to use if setting does not exist.</param>
        /// <returns>Integer value of setting, or default value.</returns>
        public static int GetSetting(string name, int defaultValue)
        {
            int setting = 0;

            string s = GetSetting(name);
            // TryParse uses the current culture and tolerates surrounding whitespace. "42" gives
            // 42, while "abc", an empty file or "9999999999" (overflows int) give defaultValue.
            if (string.IsNullOrEmpty(s) || !int.TryParse(s, out setting))
            {
                setting = defaultValue;
            }

            return setting;
        }

        /// <summary>
        /// Gets the contents of a setting.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <param name="defaultValue">Value to use if setting does not exist.</param>
        /// <returns>Contents of file, the default value if it does not exist, or an empty string if it could not be read.</returns>
        public static string GetSetting(string name, string defaultValue)
        {
            // Unlike the one-argument overload, a missing file yields defaultValue. A read failure
            // still yields an empty string, not defaultValue.
            try
            {
                string file = GetFileName(name);
                if (!File.Exists(file))
                {
                    return defaultValue;
                }
                return File.ReadAllText(file);
            }
            catch
            {
                // file not found or access denied, ignore failure
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns whether a setting is on.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <returns>True if the setting is on.</returns>
        public static bool IsSet(string name)
        {
            try
            {
                // A setting is on when its file exists; the file's contents play no part.
                return File.Exists(GetFileName(name));
            }
            catch
            {
                // directory not found or access denied, ignore failure
                return false;
            }
        }

        /// <summary>
        /// Flips a setting's value and returns it.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <returns>True if the setting is on.</returns>
        public static bool FlipSetting(string name)
        {
            try
            {
                // IsSet swallows its own errors, so an unreadable directory reads as off and the
                // flip then tries to create the file. The return value is the new state, and any
                // failure returns false whatever the file now holds.
                bool enabled = IsSet(name);
                enabled = !enabled;
                if (enabled)
                {
                    // !enabled is true, set it to true
                    CreateSettingFile(name);
                }
                else
                {
                    // !enabled is false. set it to false
                    DeleteSettingsFile(name);
                }

                return enabled;
            }
            catch
            {
                // file not found or access denied, ignore failure
                return false;
            }
        }

        /// <summary>
        /// Clears a setting.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        public static void ClearSetting(string name)
        {
            try
            {
                // Clearing an absent setting does nothing.
                bool enabled = IsSet(name);
                if (enabled)
                {
                    DeleteSettingsFile(name);
                }
            }
            catch
            {
                // file not found or access denied, ignore failure
            }
        }

        /// <summary>
        /// Gets an Application settings path.
        /// </summary>
        /// <returns>Full path of directory, or an empty string on failure.</returns>
        public static string GetPath()
        {
            try
            {
                // The lock only guards the one-time computation of the cached path; the file
                // operations themselves are not serialized.
                lock (pathLock)
                {
                    // Once set, the path is reused for the life of the process and the directory
                    // is not checked again. A failure leaves it empty, so the next call retries.
                    if (path == string.Empty)
                    {
                        string file = Process.GetCurrentProcess().ProcessName;

                        // get file name without extension, strip session if present
                        string fileWithoutExtension = Path.GetFileNameWithoutExtension(file);
                        // A 40-character name starting with "⍺" keeps only its last 7 characters.
                        // A name of 33 characters or fewer is left whole.
                        if (fileWithoutExtension.StartsWith("⍺") && fileWithoutExtension.Length > 33)
                        {
                            fileWithoutExtension = fileWithoutExtension.Substring(33);
                        }

                        // get the filename and path, put the path w/o the file extension
                        file = Path.Combine(Path.GetDirectoryName(file), fileWithoutExtension);

                        // Each process name gets its own subdirectory under GlobalSettings, shared
                        // by every user who runs it.
                        path = Common.GetPath(file);
                    }
                }
                return path;
            }
            catch
            {
                // directory not found or access denied, ignore failure
                return string.Empty;
            }
        }
        #endregion

        #region Implementation
        private static object pathLock = new object();
        private static string path = string.Empty;

        /// <summary>
        /// Gets the path and file name for the application setting with the specified name.
        /// </summary>
        /// <param name="name">Setting's Name.</param>
        /// <returns>Path to the setting's file.</returns>
        private static string GetFileName(string name)
        {
            return Path.Combine(GetPath(), Common.SettingName(name));
        }

        /// <summary>
        /// Creates a setting file and returns its file path.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <returns>Path to setting file.</returns>
        private static string CreateSettingFile(string name)
        {
            string file = GetFileName(name);
            if (!File.Exists(file))
            {
                // Dispose releases the handle at once so a following WriteAllText or Delete can
                // open the file.
                File.Create(file).Dispose();
            }
            return file;
        }

        /// <summary>
        /// Deletes a setting file.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        private static void DeleteSettingsFile(string name)
        {
            string file = GetFileName(name);
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
        #endregion
    }
}

using System;
using System.IO;

namespace Sage.GlobalSettings
{
    /// <summary>
    /// Global settings that apply to settings for a specific user.
    /// This is a good place to save user preferences that relate to
    /// the way the environment the user is logged into looks or
    /// behaves, but are not dependent on a specific application.
    /// </summary>
    /// <remarks>
    /// This setting category is not thread safe.
    /// </remarks>
    /// <seealso cref="Application"/>
    /// <seealso cref="Shared"/>
    public class User
    {
        #region Interface
        /// <summary>
        /// Sets a user setting and gets the setting's file path.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <param name="value">Setting's value.  Can be null.</param>
        /// <returns>Path to setting file, or an empty string on failure.</returns>
        public static string SetSetting(string name, string value)
        {
            // Creating first guarantees the file exists with no open handle before WriteAllText. A
            // null value leaves an empty file that IsSet still reports as on.
            try
            {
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
        /// Sets a user setting and gets the setting's file path.
        /// </summary>
        /// <param name="name">Setting's name.</param>
        /// <returns>Path to setting file, or an empty string on failure.</returns>
        public static string SetSetting(string name)
        {
            try
            {
                // An existing file is left untouched, so its previous value survives.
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
                // Missing and unreadable settings both return an empty string.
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
                // Existence alone decides the on state; an empty file counts as on.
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
                // Returns the state after the flip. If IsSet fails it reports off, so the flip
                // tries to create the file. Any failure returns false regardless of the file.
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
                // A setting that is already absent is left alone.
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
        #endregion

        #region Implementation
        private static object pathLock = new object();
        private static string path = string.Empty;

        /// <summary>
        /// Gets the path and file name for the user setting with the specified name.
        /// </summary>
        /// <param name="name">Setting's Name.</param>
        /// <returns>Path to the setting's file.</returns>
        private static string GetFileName(string name)
        {
            return Path.Combine(GetPath(), Common.SettingName(name));
        }

        /// <summary>
        /// Gets a User path.
        /// </summary>
        /// <returns>Full path of directory.</returns>
        private static string GetPath()
        {
            // The lock guards only the first computation of the cached path. Later calls reuse it
            // and do not check that the directory still exists.
            lock (pathLock)
            {
                if (path == string.Empty)
                {
                    // The broken bar keeps domain and user in one directory level, where a
                    // backslash would nest the user under a domain directory. For example, domain
                    // DOMAIN and user USER give GlobalSettings\DOMAIN¦USER.
                    path = Common.GetPath(string.Format("{0}¦{1}", Environment.UserDomainName, Environment.UserName));
                }
            }

            return path;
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
                // Dispose closes the new file at once so a following write or delete can open it.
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

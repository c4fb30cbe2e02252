using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace Sage.GlobalSettings
{
    /// <summary>
    /// Common settings and utilities.
    /// These settings are common for all applications.
    /// </summary>
    public static class Common
    {
        #region Getters

        /// <summary>
        /// Milliseconds to show a message per character for notification bubbles.
        /// </summary>
        internal const int MillisecondsPerCharacter = 25;

        /// <summary>
        /// Minumum milliseconds to show a message for notification bubbles.
        /// </summary>
        internal const int MinimumMessageTime = 2000;

        /// <summary>
        /// Maximum milliseconds to show a message for notification bubbles.
        /// </summary>
        internal const int MaximumMessageTime = 10000;

        /// <summary>
        /// Gets a settings directory path.
        /// </summary>
        /// <param name="type">Name of the settings subdirectory below GlobalSettings in the common documents folder.</param>
        /// <returns>Returns settings directory path.  If it does not exist, it is created with full access.</returns>
        public static string GetPath(string type)
        {
            // Settings live under the all-users Documents folder, so one location serves every
            // account on the machine.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "GlobalSettings", type);
            if (!Directory.Exists(path))
            {
                WellKnownSidType worldSidType = WellKnownSidType.WorldSid;
                SecurityIdentifier worldSid = new SecurityIdentifier(worldSidType, null);

                WellKnownSidType localAdminSidType = WellKnownSidType.BuiltinAdministratorsSid;
                SecurityIdentifier localAdminSid = new SecurityIdentifier(localAdminSidType, null);

                WellKnownSidType systemSidType = WellKnownSidType.LocalSystemSid;
                SecurityIdentifier systemSid = new SecurityIdentifier(systemSidType, null);

                WellKnownSidType authUsersSidType = WellKnownSidType.AuthenticatedUserSid;
                SecurityIdentifier authUsersSid = new SecurityIdentifier(authUsersSidType, null);

                // Each rule grants full control and is inherited by files and subdirectories, so
                // any account can read, rewrite or delete setting files created later by another.
                // The rules apply only when this call creates the directory; an existing directory
                // keeps its own permissions.
                DirectorySecurity directorySecurity = new DirectorySecurity();
                directorySecurity.AddAccessRule(new FileSystemAccessRule(authUsersSid, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                directorySecurity.AddAccessRule(new FileSystemAccessRule(worldSid, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                directorySecurity.AddAccessRule(new FileSystemAccessRule(localAdminSid, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                directorySecurity.AddAccessRule(new FileSystemAccessRule(systemSid, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                try
                {
                    // A failure here is swallowed and the path is still returned. The file
                    // operation that follows then fails and is caught by the calling settings
                    // class.
                    Directory.CreateDirectory(path, directorySecurity);
                }
                catch
                {
                    // ignore exceptions when creating a directory, it shouldn't happen but we don't want crashes
                }
            }

            return path;
        }

        /// <summary>
        /// Gets a setting name.
        /// </summary>
        /// <param name="name">Name of setting.  May contain any characters.</param>
        /// <returns>Valid name for a setting.</returns>
        public static string SettingName(string name)
        {
            // Distinct names can map to the same file: "a/b" and "a:b" both become "a¦b". A null
            // name throws here, and the callers' catch blocks absorb it.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                string s = c.ToString();
                name = name.Replace(s, "¦");    // ¦ broken bar hex 00A6, decimal 166
            }
            return name;
        }

        /// <summary>
        /// Gets a mutex name.
        /// </summary>
        /// <param name="name">Name of mutex.  May contain any characters.</param>
        /// <returns>Valid name for a mutex.</returns>
        public static string MutexName(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // Only the backslash is replaced because Windows reserves it in kernel object names to
            // separate a namespace prefix. For example, "Global\x" becomes "Global¦x".
            return name.Replace("\\", "¦"); // ¦ broken bar hex 00A6, decimal 166
        }
        #endregion

        #region Notification and Message Bubbles
        /// <summary>
        /// Formats a standard display message that notifies a user that a setting changed.
        /// </summary>
        /// <param name="setting">Name of the setting that changed.</param>
        /// <param name="value">Value of the setting that changed.</param>
        /// <param name="description">Additional information that should accompany a setting notification.  If null or empty, it is not the part of the message.</param>
        /// <returns>Display message.</returns>
        public static string FormatMessage(string setting, string value, string description)
        {
            // Formatting uses the current culture. Neither setting nor value is escaped, so
            // embedded quotes appear as given.
            string message = string.Format(CultureInfo.CurrentCulture, "\"{0}\" is now \"{1}\".", setting, value);
            if (!string.IsNullOrEmpty(description))
            {
                // A blank line separates the description from the first line.
                message += Environment.NewLine + Environment.NewLine + description;
            }

            return message;
        }

        /// <summary>
        /// Displays a balloon notification bubble using the exclamation system icon.
        /// </summary>
        /// <param name="message">Message to display.  Keep it short.</param>
        public static void ShowMessage(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            using (NotifyIcon notify = new NotifyIcon())
            {
                notify.Icon = SystemIcons.Exclamation;
                notify.Visible = true;
                notify.BalloonTipText = message;
                // Display time is 25 ms per character, clamped to 2 to 10 seconds. For example, 40
                // characters give 2000, 200 give 5000 and 500 give 10000.
                int time = Math.Max(Math.Min(message.Length * MillisecondsPerCharacter, MaximumMessageTime), MinimumMessageTime);
                notify.ShowBalloonTip(time);
                // The calling thread blocks for the whole display time, because leaving the using
                // block earlier would dispose the icon along with its balloon.
                Thread.Sleep(time);
                // Hiding the icon before disposal keeps it from lingering in the notification
                // area.
                notify.Visible = false;
            }
        }
        #endregion
    }
}

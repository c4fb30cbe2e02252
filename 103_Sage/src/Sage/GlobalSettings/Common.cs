using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Sage.GlobalSettings
   {
   #region Common

   /// <summary>
   /// A class representing common functions and constants needed to use the class libraries.
   /// </summary>
   public static class Common
      {
      #region Constants

      internal const int MillisecondsPerCharacter = 25;
      internal const int MinimumMessageTime = 2000;
      internal const int MaximumMessageTime = 10000;

      #endregion

      #region Functions

      /// <summary>
      /// Returns the full path name for a storage location
      /// </summary>
      /// <param name="type">The type/category of settings stored</param>
      /// <returns>The path</returns>
      /// <remarks>
      /// <para>
      /// This function creates and returns the path to a folder that can be used to store settings. Settings are stored as files
      /// in the common documents folder that are read or written to by typed classes and their methods. While the files and the
      /// contents are consumer defined The files use Unicode encoding and the folders are typed as being "Shared". The purposed 
      /// for this folder is to allow for backgrownd services to work and for consumers to grant others access to the folder.
      /// </para>
      /// </remarks>
      public static string GetPath(string type)
         {
         #region Code

         // Build the path
         var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "GlobalSettings", type);

         // Rights are set only when the folder is first created. An existing folder keeps whatever
         // rights it has.
         if (Directory.Exists(path) == false)
            {
            // Give full control to everyone, even if they are not local. They still need
            // rights to the shared folder

            var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var admin = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
            var system = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
            var user = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);

            var sec = new DirectorySecurity();
            // Container and object inheritance pass Full Control on to every setting file and
            // subfolder created later.
            sec.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                               PropagationFlags.None, AccessControlType.Allow));
            sec.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                               PropagationFlags.None, AccessControlType.Allow));                       
            sec.AddAccessRule(new FileSystemAccessRule(admin, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                               PropagationFlags.None, AccessControlType.Allow));
            sec.AddAccessRule(new FileSystemAccessRule(system, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                               PropagationFlags.None, AccessControlType.Allow));
            // Creation failures are swallowed and the path is returned anyway. Callers then fail
            // at file access, which Shared catches.
            try
               {
               Directory.CreateDirectory(path, sec);
               }
               catch
               {
               
               }
            }

         return path;

         #endregion
         }

      /// <summary>
      /// Sanitizes a setting name 
      /// </summary>
      /// <param name="name">The setting name</param>
      /// <returns>The new name</returns>
      /// <remarks>
      /// <para>
      /// Since setting names are often used with file names the inability to use certain characters makes it difficult
      /// to replicate setting names from elsewhere. This method replaced the characters that are normally not allowed in
      /// file names form being replaced with a specific character.
      /// </para>
      /// </remarks>
      public static string SettingName(string name)
         {
         #region Code

         // Different names can collide, e.g. "a/b" and "a:b" both become "a¦b". A null name
         // throws.
         foreach (var c in Path.GetInvalidFileNameChars())
            name = name.Replace(c.ToString(), "¦");

         return name;

         #endregion
         }

      /// <summary>
      /// Sanitizes a setting name to make it suitable for use as mutex name
      /// </summary>
      /// <param name="name">The setting name</param>
      /// <returns>The new name</returns>
      /// <remarks>
      /// <para>
      /// Mutex names are quite limited in what characters are allowed. In particular they usually cannot have path name separators.
      /// </para>
      /// </remarks>
      public static string MutexName(string name)
         {
         #region Code

         if (name == null)
            throw new ArgumentNullException(nameof(name));

         // Only backslashes change, so "Global\Foo" becomes "Global¦Foo" and is no longer read as
         // a kernel namespace prefix.
         return name.Replace("\\", "¦");

         #endregion
         }

      /// <summary>
      /// Returns a formatted setting message.
      /// </summary>
      /// <param name="setting">The setting name</param>
      /// <param name="value">The new value of the setting</param>
      /// <param name="description">A description of the setting</param>
      /// <returns>The message to display to the consumer.</returns>
      public static string FormatMessage(string setting, string value, string description)
         {
         #region Code

         var message = string.Format(CultureInfo.CurrentCulture, "\"{0}\" is now \"{1}\".", setting, value);

         // The description follows after one blank line.
         if (!string.IsNullOrEmpty(description))
            {
            message += Environment.NewLine + Environment.NewLine + description;
            }

         return message;
         #endregion
         }

      #endregion
      }

   #endregion
   }

using System.IO;

namespace Sage.GlobalSettings
   {
   #region Shared

   /// <summary>
   /// A class to store and retrieve global settings that are shared among multiple conumers.
   /// </summary>
   /// <remarks>
   /// <para>
   /// Shared settings are settings that are access by more than one consumer. For example this would be
   /// a service setting or a setting of a given product that is accessed by background services.
   /// </para>
   /// <para>
   /// Since this class is different than the regular settings in that consumers may not have rights to
   /// normal settings folders and services will not have a user folder as such owners of this settings
   /// file needs to ensure that the setting is available and accessible by the consumer.
   /// </para>
   /// <para>
   /// The way this class works is that any setting is represented by a file in a folder named <c>Shared</c>
   /// under the <c>GlobalSettings</c> folder that is stored in the common <c>Documents</c> folder of the
   /// machine. Unlike other settings the settings will be in this location for all users! If the folder does not exist
   /// it is created along with standard rights for Authenticated Users, Administrators, LocalSystem, and Everyone to give full access
   /// to the new folder if the consumer has rights to. It is the consumer's responsibility to ensure that folders
   /// that exist but aren't propertly toted up are corrected either on their own of via programatic calls.
   /// </para>
   /// </remarks>
   public class Shared
      {
      #region Functions

      /// <summary>
      /// Sets a setting to be used a boolean to a given value.
      /// </summary>
      /// <param name="name">The name of the setting (<see cref="Sage.GlobalSettings.Common.SettingName">The rules for creating a setting name</see>)</param>
      /// <param name="value">The value to save</param>
      /// <returns>The name of the file created to store the setting. If the setting already existed the value will be overwritten.</returns>
      public static string SetSetting(string name, string value)
         {
         #region Code

         // Every failure returns an empty string instead of throwing, so an empty result is how
         // callers detect failure.
         try
            {
            var file = CreateSettingFile(name);

             // The whole file is replaced, written as UTF-8 by File.WriteAllText's default.
             File.WriteAllText(file, value);

             return file;
            }
         catch
            {
            return string.Empty;
            }

         #endregion
         }

      /// <summary>
      /// Sets a setting to be used a boolean to <c>"True"</c>
      /// </summary>
      /// <param name="name">The name of the setting (<see cref="Sage.GlobalSettings.Common.SettingName">The rules for creating a setting name</see>)</param>
      /// <returns>The name of the file created to store the setting. If the setting already existed the value will be overwritten.</returns>
      public static string SetSetting(string name)
         {
         #region Code

         try
            {
             // This creates an empty file only if none exists. A value already stored under this
             // name is kept.
             return CreateSettingFile(name);
            }
         catch
            {
            return string.Empty;
            }

         #endregion
         }

      /// <summary>
      /// Gets a setting as a string. While a setting value can be anything that is a string is recommended that all values be stored
      /// in some canonical form that is conducive to being used as a string.
      /// </summary>
      /// <param name="name">The name of the setting (<see cref="Sage.GlobalSettings.Common.SettingName">The rules for creating a setting name</see>)</param>
      public static string GetSetting(string name)
         {
         #region Code

         try
            {
            var file = GetFileName(name);
            
            // A missing file and an empty value both return empty. Use IsSet to tell them apart.
            if (File.Exists(file) == false)
               return string.Empty;

            return File.ReadAllText(file);
            }
         catch
            {
            return string.Empty;
            }

         #endregion
         }

      /// <summary>
      /// Determines if a given setting has been set.
      /// </summary>
      /// <param name="name">The name of the setting (<see cref="Sage.GlobalSettings.Common.SettingName">The rules for creating a setting name</see>)</param>
      /// <returns>True is the setting is set (it exists as a file), false if the setting is not there.</returns>
      /// <remarks>
      /// <para>
      /// When working with boolean settings the IsSet method can be used to determine if the system has been configured
      /// as a given setting.
      /// </para>
      /// </remarks>
      /// <example>
      /// The following example sets a system style setting using the method and displays a pop-up message to users.
      /// <code>
      /// if (Shared.IsSet("Disable Live Help"))
      ///    MessageBox.Show("Sorry, live chat help is disabled.");
      /// </code>
      /// </example>
      public static bool IsSet(string name)
         {
         #region Code

         try
            {
            var file = GetFileName(name);

            return File.Exists(file);
            }
         catch
            {
            return false;
            }

         #endregion
         }

      /// <summary>
      /// Flip a setting. If a setting is set that it is cleared and if it is cleared then it becomes set.
      /// </summary>
      /// <param name="name">The name of the setting (<see cref="Sage.GlobalSettings.Common.SettingName">The rules for creating a setting name</see>)</param>
      /// <returns>true is the setting is now set, false if the setting is now cleared.</returns>
      public static bool FlipSetting(string name)
         {
         #region Code

         try
            {
            // The new state is the opposite of what IsSet reports right now.
            var set = !IsSet(name);

            if (set)
               CreateSettingFile(name);
            else
               DeleteSettingsFile(name);

            return set;
            }
         catch
            {
            // Failure returns false, which looks the same as "now cleared".
            return false;
            }

         #endregion
         }

      /// <summary>
      /// Clears a setting
      /// </summary>
      /// <param name="name">The name of the setting (<see cref="Sage.GlobalSettings.Common.SettingName">The rules for creating a setting name</see>)</param>
      public static void ClearSetting(string name)
         {
         #region Code

         // Errors are swallowed, so a setting that cannot be deleted stays set without notice.
         try
            {
            if (IsSet(name))
               DeleteSettingsFile(name);
            }
         catch
            {
            }

         #endregion
         }

      #endregion

      #region Implementation

      #region Constructor

       /// <summary>
       /// Private, so the class is used only through its static members.
       /// </summary>
       private Shared()
         {
         #region Code

         #endregion
         }

      #endregion

      #region Methods

      private static string GetFileName(string name)
         {
         #region Code

         // The name is sanitized so it always resolves to a file directly in the Shared folder.
         // Distinct names can share one file.
         return Path.Combine(GetPath(), Common.SettingName(name));

         #endregion
         }

      private static string GetPath()
         {
         #region Code

         // This allows us to make this class thread safe if needed

          lock (pathLock)
             {
             // Common.GetPath never returns empty, so the folder is resolved and created once per
             // process. The lock keeps concurrent first calls from both doing it.
             if (string.IsNullOrEmpty(path))
                 path = Common.GetPath("Shared");
             }

         return path;

         #endregion
         }

      private static string CreateSettingFile(string name)
         {
         #region Code

         // Get the file name

         var file = GetFileName(name);

         // Create the file. We don't need to write anything to it, just create it.

         if (!File.Exists(file))
            File.Create(file).Dispose(); // Need to dispose of the file to release the lock 

         // An existing file is left untouched, so its contents survive.
         return file;

         #endregion
         }

      private static void DeleteSettingsFile(string name)
         {
         #region Code

         var file = GetFileName(name);

         if (File.Exists(file))
             File.Delete(file);

         #endregion
         }

      #endregion

      #region Fields

      private static object pathLock = new object();
       private static string path = string.Empty;

      #endregion

      #endregion
      }

   #endregion
   }

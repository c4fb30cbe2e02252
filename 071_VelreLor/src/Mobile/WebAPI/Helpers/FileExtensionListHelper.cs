using System.Collections.Generic;
using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This is a helper class, which returns a list of file extensions
    /// </summary>
    public sealed class FileExtensionListHelper
    {
        private FileExtensionListHelper() { }

        /// <summary>
        /// Returns a list of file extensions
        /// </summary>
        /// <returns></returns>
        public static List<SageFileExtensionsConfigInstanceElement> FileExtensionList()
        {
            List<SageFileExtensionsConfigInstanceElement> list = new List<SageFileExtensionsConfigInstanceElement>();
            // Throws if the "fileExtensionList" section is not declared, since the cast result is
            // dereferenced without a check.
            SageFileExtensionsConfigurationSection section =
                  (SageFileExtensionsConfigurationSection)
                  ConfigurationManager.GetSection("fileExtensionList");
            // Elements come back in configuration order.
            foreach (SageFileExtensionsConfigInstanceElement element in section.Instances)
            {
                list.Add(element);
            }
            return list;
        }

        /// <summary>
        /// Returns a list of file extenstion for the specified key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static SageFileExtensionsConfigInstanceElement Item(string key)
        {
            SageFileExtensionsConfigurationSection section =
                  (SageFileExtensionsConfigurationSection)
                  ConfigurationManager.GetSection("fileExtensionList");
            // Null when the key is not configured.
            return section.Instances[key];
        }
    }
}

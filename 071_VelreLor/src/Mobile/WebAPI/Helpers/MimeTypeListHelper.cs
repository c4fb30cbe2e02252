using System.Collections.Generic;
using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Manages the mime type list from configurations
    /// </summary>
    public class MimeTypeListHelper
    {
        /// <summary>
        /// Gets the typed list of mime types from the configuration section
        /// </summary>
        /// <returns>The mime type list</returns>
        public static List<SageMimeTypeConfigInstanceElement> MimeTypeList()
        {
            var result = new List<SageMimeTypeConfigInstanceElement>();
            // Reads the "mimeTypeList" section; if it is not configured, the cast gives null and
            // the loop throws.
            var section = (SageMimeTypeConfigurationSection)ConfigurationManager.GetSection("mimeTypeList");

            foreach (SageMimeTypeConfigInstanceElement instance in section.Instances)
            {
                result.Add(instance);
            }
            return result;
        }

        /// <summary>
        /// Gets an instance in the mime type collection by key (the mime type).
        /// </summary>
        /// <param name="key">The mime type</param>
        /// <returns>A mime type item</returns>
        public static SageMimeTypeConfigInstanceElement Item(string key)
        {
            // Lookup is by the mime type string; a missing key yields null, which Detect treats as
            // blacklisted.
            var instance = ((SageMimeTypeConfigurationSection)ConfigurationManager.GetSection("mimeTypeList")).Instances[key];

            return instance;
        }
    }
}

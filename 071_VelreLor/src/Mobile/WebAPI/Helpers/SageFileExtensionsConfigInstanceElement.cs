using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This class is a  configuration element fields
    /// </summary>
    public class SageFileExtensionsConfigInstanceElement : ConfigurationElement
    {
        /// <summary>
        /// Key of the collection, and it must be present on every element.
        /// </summary>
        [ConfigurationProperty("fileextension", IsKey = true, IsRequired = true)]
        public string FileExtension
        {
            get
            {
                return (string)this["fileextension"];
            }
            set
            {
                this["fileextension"] = value;
            }

        }

        /// <summary>
        /// Get a value if its blacklisted or not
        /// </summary>
        [ConfigurationProperty("blacklist", IsRequired = true)]
        public bool IsBlackListed
        {
            get
            {
                return (bool)this["blacklist"];
            }
            set
            {
                this["blacklist"] = value;
            }

        }
    }
}

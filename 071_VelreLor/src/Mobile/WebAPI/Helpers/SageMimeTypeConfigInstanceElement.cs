/*
 * Configuration element with two required attributes: mimetype, which is the element's key, and a
 * boolean blacklist flag.
 */
using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This class is a  configuration element fields
    /// </summary>
    public class SageMimeTypeConfigInstanceElement : ConfigurationElement
    {
        /// <summary>
        /// This value serves as the key in GetElementKey and as the match value in the collection's
        /// indexer.
        /// </summary>
        [ConfigurationProperty("mimetype", IsKey = true, IsRequired = true)]
        public string MimeType
        {
            get
            {
                return (string)this["mimetype"];
            }
            set
            {
                this["mimetype"] = value;
            }
        }

        /// <summary>
        /// The configuration system parses the attribute into a bool, so the cast in the getter
        /// relies on that parsing.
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

using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This class wraps a list of file extensions, if present
    /// </summary>
    public class SageFileExtensionsConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The empty name makes the child elements the section's default collection, so no wrapper
        /// element is needed.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true, IsRequired = true)]
        public SageFileExtensionsConfigInstanceCollection Instances
        {
            get { return (SageFileExtensionsConfigInstanceCollection)this[string.Empty]; }
            set { this[string.Empty] = value; }
        }
    }

}

using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This class wraps a list of mime types, if present.
    /// </summary>
    public class SageMimeTypeConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Child elements sit directly under the section as its default collection.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true, IsRequired = true)]
        public SageMimeTypeConfigInstanceCollection Instances
        {
            get { return (SageMimeTypeConfigInstanceCollection)this[string.Empty]; }
            set { this[string.Empty] = value; }
        }
    }
}

/*
 * Configuration collection of file extension elements, keyed by their fileextension attribute. The
 * configuration system calls CreateNewElement for each child entry and GetElementKey to key it.
 * The string indexer finds an element by its FileExtension value.
 */
using System.Configuration;
using System.Linq;
namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This class wraps a config instance of a file extension helper
    /// </summary>
    public class SageFileExtensionsConfigInstanceCollection : ConfigurationElementCollection
    {
        public SageFileExtensionsConfigInstanceElement this[string elementName]
        {
            get
            {
                // The match uses string ==, which is ordinal and case-sensitive, so "PDF" does not
                // find "pdf". When no element matches, the result is null.
                return this.OfType<SageFileExtensionsConfigInstanceElement>()?.FirstOrDefault(item => item.FileExtension == elementName);
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new SageFileExtensionsConfigInstanceElement();
        }


        /// <summary>
        /// Keys come from the required fileextension attribute.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((SageFileExtensionsConfigInstanceElement)element).FileExtension;
        }
    }
}

/*
 * Configuration collection of MIME type elements, keyed by their mimetype attribute. The
 * configuration system creates each child through CreateNewElement and keys it with GetElementKey.
 * The indexer looks up an element by its MimeType value.
 */
using System.Configuration;
using System.Linq;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This class wraps a config instance of a mime type helper
    /// </summary>
    public class SageMimeTypeConfigInstanceCollection : ConfigurationElementCollection
    {
        public SageMimeTypeConfigInstanceElement this[string elementName]
        {
            get
            {
                // The comparison is ordinal and case-sensitive, and the result is null when no
                // MimeType matches.
                return this.OfType<SageMimeTypeConfigInstanceElement>()?.FirstOrDefault(item => item.MimeType == elementName);
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new SageMimeTypeConfigInstanceElement();
        }


        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((SageMimeTypeConfigInstanceElement)element).MimeType;
        }
    }
}

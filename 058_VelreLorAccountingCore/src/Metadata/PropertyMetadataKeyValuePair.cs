using System.Collections.Generic;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// PropertyMetadata in a key value pair with key as a string and value as PropertyMetadata  
    /// </summary>
    public class PropertyMetadataKeyValuePair
    {
        /// <summary>
        /// The pair is a struct held in a field, so its key and metadata reference are fixed once
        /// the object is built.
        /// </summary>
        private KeyValuePair<string, PropertyMetadata> p;

        /// <summary>
        /// Initializes a new instance of <see cref="PropertyMetadataKeyValuePair"/>.
        /// </summary>
        /// <param name="key">The key as property name.</param>
        /// <param name="value">The PropertyMetadata.</param>
        public PropertyMetadataKeyValuePair(string key, PropertyMetadata value)
        {
            p = new KeyValuePair<string, PropertyMetadata>(key, value);
        }

        /// <summary>
        /// Gets the Key
        /// </summary>
        public string Key => p.Key;

        /// <summary>
        /// Gets the Metadata
        /// </summary>
        public PropertyMetadata Metadata => p.Value;
    }
}

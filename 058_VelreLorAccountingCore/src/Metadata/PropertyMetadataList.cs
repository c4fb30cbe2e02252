using System.Collections.Generic;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// Class to hold metadata list. 
    /// </summary>
    public class PropertyMetadataList
    {
        /// <summary>
        /// holds the ClassName as key and MetadataList as value. 
        /// </summary>
        private KeyValuePair<string, List<PropertyMetadataKeyValuePair>> p;

        /// <summary>
        /// Initializes a new instance of <see cref="PropertyMetadataList"/>.
        /// </summary>
        /// <param name="key">The ClassName as key.</param>
        /// <param name="value">The MetadataList as value.</param>
        public PropertyMetadataList(string key, List<PropertyMetadataKeyValuePair> value)
        {
            // The pair is a struct kept in a field, so the key and list cannot be replaced after
            // construction, though the list itself can still be changed.
            p = new KeyValuePair<string, List< PropertyMetadataKeyValuePair>>(key, value);
        }

        /// <summary>
        /// Gets the ClassName
        /// </summary>
        public string ClassName => p.Key;

        /// <summary>
        /// Gets the MetadataList
        /// </summary>
        public List<PropertyMetadataKeyValuePair> MetadataList => p.Value;
    }
}

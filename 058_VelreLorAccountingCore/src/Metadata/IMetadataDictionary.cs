using System.Reflection;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// The metadata of entity properties, looked up by the property; validators and logging services
    /// read field lengths, labels and kinds from it.
    /// </summary>
    public interface IMetadataDictionary
    {
        /// <summary>
        /// The metadata of the property.
        /// </summary>
        PropertyMetadata this[PropertyInfo propertyInfo] { get; }

        /// <summary>
        /// Whether metadata is held for the property.
        /// </summary>
        bool ContainsKey(PropertyInfo propertyInfo);
    }
}

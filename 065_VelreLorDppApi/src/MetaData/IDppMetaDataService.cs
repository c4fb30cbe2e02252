using VelreLor.AccountingCore.Metadata;
using System.Collections.Generic;

namespace VelreLor.DppApi.MetaData
{
    /// <summary>
    /// Dpp meta data service provider interface.
    /// </summary>
    public interface IDppMetaDataService
    {
        /// <summary>
        /// Returns property metadata for each requested alias name.
        /// </summary>
        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames);
    }
}

/*
 * Looks up property metadata lists by typed aliases from MetaDataMappings or by alias names given
 * as strings.
 */
using VelreLor.AccountingCore.Metadata;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.MetaData.Interfaces
{
    public interface IMasterSQLMetaDataService
    {
        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<MetaDataMappings.MetaDataAlias> metadataAliases);

        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames);
    }
}

/*
 * Declares a lookup of property metadata for a set of table names.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingServices.MetaData.Interfaces
{
    public interface IMetadataService
    {
        IEnumerable<PropertyMetadata> GetMetadata(IEnumerable<string> tableNames);
    }
}

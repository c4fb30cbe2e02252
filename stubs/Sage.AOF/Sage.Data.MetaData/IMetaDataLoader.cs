// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IMetaDataLoader: finds a table's metadata by name.
namespace Sage.Data.MetaData
{
    public interface IMetaDataLoader
    {
        IMetaDataTable GetMetaData(string tableName);
    }
}

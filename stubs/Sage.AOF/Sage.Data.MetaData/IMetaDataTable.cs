// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IMetaDataTable: a table's file and its fields by name.
namespace Sage.Data.MetaData
{
    public interface IMetaDataTable
    {
        string FileName { get; }
        IDataField this[string fieldName] { get; }
    }
}

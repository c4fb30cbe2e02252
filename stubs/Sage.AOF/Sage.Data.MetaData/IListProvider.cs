// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IListProvider.
namespace Sage.Data.MetaData
{
    /// <summary>
    /// Supplies the list of values a field may take.
    /// </summary>
    public interface IListProvider
    {
    }
}

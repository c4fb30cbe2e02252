namespace Sage.Data.MetaData
{
    /// <summary>
    /// Supplies the list of values a field may take.
    /// </summary>
    public interface IListProvider
    {
    }
}

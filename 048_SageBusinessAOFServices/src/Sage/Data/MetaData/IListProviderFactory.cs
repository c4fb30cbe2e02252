namespace Sage.Data.MetaData
{
    /// <summary>
    /// Builds a list provider for a view and section.
    /// </summary>
    public interface IListProviderFactory
    {
        IListProvider Create(IListProviderFactoryParams factoryParams);
    }
}

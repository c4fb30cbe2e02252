namespace Sage.Data.MetaData
{
    /// <summary>
    /// What a list provider factory is given: the view the list is for.
    /// </summary>
    public interface IListProviderFactoryParams
    {
        string ViewName { get; }
    }
}

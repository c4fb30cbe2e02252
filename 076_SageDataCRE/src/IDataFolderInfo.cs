namespace Sage.Data.CRE
{
    /// <summary>
    /// One registered data folder as a DataFolderList hands it out.
    /// </summary>
    public interface IDataFolderInfo
    {
        string Path { get; }
    }
}

namespace Teltera.Synergy.StorageProvider
{
    /// <summary>
    /// Where imported and exported files are kept, addressed by file id.
    /// </summary>
    public interface IStorageProvider
    {
        bool IsExisting(string fileId);
    }
}

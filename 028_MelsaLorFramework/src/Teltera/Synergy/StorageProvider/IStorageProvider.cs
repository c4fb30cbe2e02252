namespace Teltera.Synergy.StorageProvider
{
    /// <summary>
    /// Where imported and exported files are kept, addressed by file id.
    /// </summary>
    public interface IStorageProvider : System.IDisposable
    {
        bool IsExisting(string fileId);
        /// <summary>Keeps the object under a new file id and returns that id.</summary>
        string Save(object content);
        T Get<T>(string fileId) where T : class;
        void Delete(string fileId);
        bool Erase(string fileId);
    }
}

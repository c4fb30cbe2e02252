using System;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Common subset of methods for centralizing abstraction of Pervasive files
    /// </summary>
    public interface IPervasiveConnect : IDisposable
    {
        /// <summary>
        /// Property to get/set CRE Pervasive Data folder
        /// </summary>
        string dataFolder { get; set; }

        /// <summary>
        /// Gets the Pervasive filenum for the given fileName.  Optionally, pass fileCode, too, some implementations need it
        /// or ignore it.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileCode"></param>
        /// <returns></returns>
        int GetFileNum(string fileName, int fileCode = 0);

        /// <summary>
        /// Gets the Pervasive filenum for the given fileName.  Optionally, pass fileCode, too, some implementations need it
        /// or ignore it.
        /// </summary>
        /// <param name="createIfNotFound"></param>
        /// <param name="fileName"></param>
        /// <param name="fileCode"></param>
        /// <returns></returns>
        int GetFileNum(bool createIfNotFound, string fileName, int fileCode = 0);

        /// <summary>
        /// Manually set Pervasive file number.  Optionally, pass fileCode, too, some implementations need it
        /// or ignore it.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileNumber"></param>
        /// <param name="fileCode"></param>
        void SetFileNum(string fileName, int fileNumber, int fileCode = 0);

        /// <summary>
        /// Close connections
        /// </summary>
        void CloseFiles();
    }
}

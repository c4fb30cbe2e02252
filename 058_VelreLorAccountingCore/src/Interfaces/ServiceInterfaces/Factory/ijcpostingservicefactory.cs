/*
 * Factory contract that produces a JC posting service. SetFileNames takes the new and current file
 * names.
 */
namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory
{
    public interface IJCPostingServiceFactory
    {
        void SetFileNames(string newFileName, string currentFileName);

        /// <summary>
        /// returns the IJCPostingService
        /// </summary>
        /// <returns></returns>
        IJCPostingService GetService();
    }
}

using System.Linq;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// Interface for reading global settings values.
    /// </summary>
    public interface IGlobalSettingsRepository
    {
        /// <summary>
        /// Retrieve the data folder from the WIN environment
        /// </summary>
        string GetDataFolder();

        /// <summary>
        /// Retrieve the value on the TSWIN.DAT file in the provided section and key.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetTSWinValue(string section, string key);

        /// <summary>
        /// Retrieve the value on the TS.DAT file in the provided section and key.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetTSValue(string section, string key);

        /// <summary>
        /// Retrieve the value on the provided file (full path, including the filename specified in the company's TOC)
        /// in the provided section and key.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetValue(string section, string key);
    }
}

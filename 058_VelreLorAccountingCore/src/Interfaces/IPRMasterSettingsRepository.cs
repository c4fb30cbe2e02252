using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PRMasterSettings repository
    /// </summary>
    public interface IPRMasterSettingsRepository
    {
        /// <summary>
        /// Gets the master settings
        /// </summary>
        /// <returns>The master PRMasterSettings object reference</returns>
        PRMasterSettings GetSettings();

        /// <summary>
        /// Gets all the Coverage Codes from the list of states in the MasterState Table
        /// </summary>
        /// <returns>A list of string coverage codes from the Master State table (no duplicates)</returns>
        List<string> GetMasterACACoverageCodes();

        /// <summary>
        /// Gets all the Safe Harbor Codes from the list of states in the MasterState Table
        /// </summary>
        /// <returns>A list of string safe harbor codes from the Master State table (no duplicates)</returns>
        List<string> GetMasterACASafeHarborCodes();

        /// <summary>
        /// Gets all the ACA Status List from the list of states in the MasterState Table
        /// </summary>
        /// <returns>A list of string ACA Status code from the Master State table (no duplicates)</returns>
        List<string> GetMasterACAStatusList();


    }
}

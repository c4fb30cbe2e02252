using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Single settings record; reading it can throw an IsamExceptionWrapper when the index and data
    /// files are out of step.
    /// </summary>
    public interface IARMSettingsRepository : IRepository
    {
        /// <summary>
        /// Function to retrieve the ARM settings in the System
        /// Will throw an IsamExceptionWrapper if SortIndexFile and DataFile 
        /// are out of synch
        /// </summary>
        /// <returns>ARMSettings</returns>        
        ARMSettings GetSettings();
    }
}

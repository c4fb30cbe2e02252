using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Each call raises the stored ART last-run counter by one and returns the new value.
    /// </summary>
    public interface IARTGeneralSettingsRepository
    {
        /// <summary>
        /// Takes the ART Last Run field from ARTGeneralSettings, increments it by one, then returns it
        /// </summary>
        /// <returns>Last Run</returns>
        uint IncrementAndReturnLastRun();
    }
}

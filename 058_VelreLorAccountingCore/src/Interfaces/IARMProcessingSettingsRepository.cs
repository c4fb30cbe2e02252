using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Because the batch number is increments and returned in one call, each call advances the
    /// stored ARM batch number.
    /// </summary>
    public interface IARMProcessingSettingsRepository
    {
        /// <summary>
        /// Takes the ARM Batch Number from Processing Settings, increments it, then returns it
        /// </summary>
        /// <returns>Last Batch</returns>
        string IncrementAndReturnLastBatch();
    }
}

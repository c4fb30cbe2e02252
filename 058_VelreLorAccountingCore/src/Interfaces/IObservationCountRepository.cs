namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Base contract for the equipment, extra, event and journal entry count repositories; each one
    /// gives an int count per field report id.
    /// </summary>
    public interface IObservationCountRepository
    {
        /// <summary>
        /// Gets the observation count from a field. This is a 'special' repository class because all 4 observation counts,
        /// FR Equipment, Field Extras, Events and Journal Entries Count are typically used together.
        /// </summary>
        int GetObservationCount(double frid);
    }
}

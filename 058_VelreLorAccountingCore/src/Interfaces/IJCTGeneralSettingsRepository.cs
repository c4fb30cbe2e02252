namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCTGeneralSettingsRepository is for use with JCTGeneralSettings entity
    /// </summary>
    /// <remarks>
    /// JCTGeneralSettingsRepository has been given a helper method instead of the typical 
    /// pattern of an update method. 
    /// 
    /// This helper method is:
    ///    uint IncrementAndReturnLastRun();
    ///
    /// This decision was made for a few reasons:
    ///   1) Given the nature of the updates done to JCTGeneralSettings, there isn't anything meaningful
    ///      to be gained from specifying the previous value.  The reasoning is that the procedure running in the DB
    ///      is already holding the lock on the correct row in the table and we are simply incrementing this value.
    ///      The calling code would really have no need for the previous value in this scenario anyway and 
    ///      simply knowing success (or failure) is sufficient.
    ///   2) The JCTGeneralSettings is a single row table, so a method like `Get(string key)` isn't useful.
    ///
    /// Note:
    ///   Instead of using JCTGeneralSettings the methods of this interface return uint when needed.
    /// </remarks>
    public interface IJCTGeneralSettingsRepository
    {
        /// <summary>
        /// Increments by 1 the "Last Run" field of the JCTGeneralSettings setting.
        /// </summary>
        /// <returns>uint - The next Batch ID number in sequence</returns>
        uint IncrementAndReturnLastRun();
    }
}

using SQL = Sage.SQL;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the GL settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IGLSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Gets the computed FLDSFS settings.
        /// </summary>
        /// <returns></returns>
        SQL.GuidRecord GetDerviedFLDSFSSettings();

        /// <summary>
        /// Gets the ledger settings.
        /// </summary>
        /// <returns></returns>
        SQL.GuidRecord GetLedgerSettings();

        /// <summary>
        /// Gets the account format settings.
        /// </summary>
        /// <returns></returns>
        SQL.GuidRecord GetAccountFormatSettings();
    }
}

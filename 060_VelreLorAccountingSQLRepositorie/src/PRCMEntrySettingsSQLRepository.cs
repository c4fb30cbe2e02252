/*
 * Reads the CM settings header from its SQL view inside ExecuteInTransaction from the repository
 * base, and returns it as a GuidRecord to callers of either settings interface.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PRCMEntrySettingsSQLRepository : SQLRepositoryBase, IPRCMEntrySettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PRCMEntrySettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      // The header select uses the transaction that ExecuteInTransaction passes to this delegate.
      return ExecuteInTransaction<PRS_SYSTEM__CM_SETTINGS_VIEW>(delegate (Transaction transaction)
      {
        return PRS_SYSTEM__CM_SETTINGS_VIEW.SelectHeader(transaction);
      });
    }
  }
}

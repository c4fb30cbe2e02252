/*
 * Supplies the JC entry settings by selecting the header row of its SQL view inside a transaction
 * from the repository base, and returns it as a GuidRecord.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PRJCEntrySettingsSQLRepository : SQLRepositoryBase, IPRJCEntrySettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PRJCEntrySettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      // ExecuteInTransaction gives this delegate its transaction, and the header select runs with
      // it.
      return ExecuteInTransaction<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>(delegate (Transaction transaction)
      {
        return PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SelectHeader(transaction);
      });
    }
  }
}

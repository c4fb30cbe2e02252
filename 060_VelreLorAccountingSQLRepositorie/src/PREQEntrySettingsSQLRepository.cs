/*
 * Loads the EQ entry settings header from its SQL view. The repository base supplies the
 * transaction that the select runs in, and the record comes back as a GuidRecord.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PREQEntrySettingsSQLRepository : SQLRepositoryBase, IPREQEntrySettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PREQEntrySettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      return ExecuteInTransaction<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>(delegate (Transaction transaction)
      {
        // The header is selected through the delegate's transaction argument.
        return PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SelectHeader(transaction);
      });
    }
  }
}

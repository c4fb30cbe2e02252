/*
 * Reads the auto-overtime settings header from its SQL view and returns it as a GuidRecord,
 * running the query inside ExecuteInTransaction from the repository base.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PRAutoOvertimeSettingsSQLRepository : SQLRepositoryBase, IPRAutoOvertimeSettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PRAutoOvertimeSettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      // The delegate is given the transaction, so the header select runs inside it.
      return ExecuteInTransaction<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>(delegate (Transaction transaction)
      {
        return PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.SelectHeader(transaction);
      });
    }
  }
}

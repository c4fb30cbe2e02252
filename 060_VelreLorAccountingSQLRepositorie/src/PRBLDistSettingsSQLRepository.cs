/*
 * Fetches the BL distribution controls by listing their SQL view inside ExecuteInTransaction from
 * the repository base, and returns the first row as the settings record.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PRBLDistSettingsSQLRepository : SQLRepositoryBase, IPRBLDistSettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PRBLDistSettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      return ExecuteInTransaction<PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW>(delegate (Transaction transaction)
      {
        // Only element 0 of the listed rows is returned, and an empty result has no such row.
        return PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW.SelectList(transaction, 0, int.MaxValue)[0];
      });
    }
  }
}

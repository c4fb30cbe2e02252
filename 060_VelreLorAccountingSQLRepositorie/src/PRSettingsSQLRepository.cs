/*
 * Reads the payroll controls by listing the master SQL view inside a transaction from the
 * repository base, and returns the first row as the settings record.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PRSettingsSQLRepository : SQLRepositoryBase, IPRSettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PRSettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      return ExecuteInTransaction<PRM_MASTER__PAYROLL_CONTROLS_VIEW>(delegate (Transaction transaction)
      {
        // Only element 0 of the listed rows is returned, and an empty result has no first row to
        // give.
        return PRM_MASTER__PAYROLL_CONTROLS_VIEW.SelectList(transaction, 0, int.MaxValue)[0];
      });
    }
  }
}

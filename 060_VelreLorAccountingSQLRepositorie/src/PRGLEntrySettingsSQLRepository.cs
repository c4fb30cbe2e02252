/*
 * Supplies the GL entry settings by selecting the header of its SQL view inside a transaction run
 * by the repository base.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
  public class PRGLEntrySettingsSQLRepository : SQLRepositoryBase, IPRGLEntrySettingsSQLRepository, IApplicationSettingsSQLRepository
  {
    public PRGLEntrySettingsSQLRepository(ISQLConnection connection, IServer server)
      : base(connection, server)
    {
    }

    public GuidRecord GetSettings()
    {
      // The generic argument names the view type that the delegate returns, and GetSettings hands
      // it back as its GuidRecord.
      return ExecuteInTransaction<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>(delegate (Transaction transaction)
      {
        return PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.SelectHeader(transaction);
      });
    }
  }
}

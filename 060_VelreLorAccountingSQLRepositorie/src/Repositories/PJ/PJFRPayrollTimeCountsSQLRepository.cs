using System;
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories.Repositories.PJ
{
  /// <summary>
  /// Provides PJ Field Report Payroll Time Count Repository on SQL database.
  /// </summary>
  public class PJFRPayrollTimeCountsSQLRepository : IPJFRPayrollTimeCountsSQLRepository
  {
    private readonly ISQLConnection _connection;
    private readonly IServer _server;
    /// <summary>
    /// Initializes an instance of the PJFRPayrollTimeCountsSQLRepository.
    /// </summary>
    /// <exception cref="ArgumentNullException">connection or server is null.</exception>
    public PJFRPayrollTimeCountsSQLRepository(ISQLConnection connection, IServer server)
    {
      _connection = connection ?? throw new ArgumentNullException(nameof(connection));

      _server = server ?? throw new ArgumentNullException(nameof(server));
    }

    /// <summary>
    /// Get the count of time observations for a field report.
    /// </summary>
    /// <param name="frid">Field report index.</param>
    /// <returns>Returns the counts of the payroll time observations for a field report.</returns>
    public PJFPayrollTimeObservationCountDTO GetCounts(int frid)
    {
      PJFPayrollTimeObservationCountDTO output = null;

      // The field report index goes to the query unchecked; an index with no report returns
      // whatever the query yields for no rows.
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        output = PJFPayrollTimeObservationCount.GetPayrollTimeObservationCountByFieldReportIndex(transaction, frid);
      });

      return output;
    }
  }
}

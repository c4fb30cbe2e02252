using System;
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories.Repositories.PJ
{
  /// <summary>
  /// Provides PJ Field Report Observation Count Repository on SQL database.
  /// </summary>
  public class PJFieldReportObservationCountsSQLRepository : IPJFieldReportObservationCountsSQLRepository
  {
    private readonly ISQLConnection _connection;
    private readonly IServer _server;
    /// <summary>
    /// Initializes an instance of the PJFieldReportObservationCountsSQLRepository.
    /// </summary>
    /// <exception cref="ArgumentNullException">connection or server is null.</exception>
    public PJFieldReportObservationCountsSQLRepository(ISQLConnection connection, IServer server)
    {
      _connection = connection ?? throw new ArgumentNullException(nameof(connection));

      _server = server ?? throw new ArgumentNullException(nameof(server));
    }

    /// <summary>
    /// Get the counts of observations for a field report.
    /// </summary>
    /// <param name="frid">Field report index.</param>
    /// <returns>Returns the counts of the observations for a field report.</returns>
    public PJFFieldReportsObservationCountsDTO GetCounts(int frid)
    {
      PJFFieldReportsObservationCountsDTO output = null;

      // The count query runs inside a deadlock-retry transaction, so a retry replaces output
      // rather than adding to it.
      _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
      {
        output = PJFFieldReportsObservationCounts.GetObservationCountsByFieldReportIndex(transaction, frid);
      });

      return output;
    }
  }
}

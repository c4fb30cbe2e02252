/*
 * Fetches a page of weather and site-condition list rows from a generated Sage.ALLAREL.dbo view. A
 * callback passed to Server_Extensions.UsingWithDeadLockRetryTransaction, run on the injected
 * server and the connection's database, builds the where and order-by terms from the DTO and runs
 * the select.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFRWeatherSQLRepository : IPJFRWeatherSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        public PJFRWeatherSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// dto must not be null; all of its paging, sort and filter members are read inside the
        /// callback.
        /// </summary>
        public PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.WhereTerms(DyadicOperator.And);

                    // A FRID of 0 or below leaves the where terms empty, so rows are not limited
                    // to one report.
                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }

                    // A Take of 0 is widened to int.MaxValue. For example, Skip 30 and Take 0
                    // return every row after the thirtieth.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.OrderByTerms(dto.Skip, take);
                    // SortField is mapped to its SQL column, and SortDirection is added as its
                    // enum name text.
                    orderByTerms.Add(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.SelectEnhancedList_WithCriteriaOrderBy
                    (
                        transaction,
                        where,
                        orderByTerms
                    );
                }
            );

            return resultList;
        }
    }
}

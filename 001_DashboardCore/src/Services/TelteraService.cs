/*
 * Sends a database connection string to the reporting engine's database setup endpoint, and turns
 * any reply other than OK into a logged error followed by an exception.
 */
using Dashboard.Core.Helpers;
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Dashboard.Core.Properties;

namespace Dashboard.Core.Services
{
    /// <summary>
    /// Sends database setup requests to the reporting engine through an TelteraAPI built once per
    /// service instance from the given HttpClient and the connection's base URL.
    /// </summary>
    public class TelteraService : ITelteraService
    {
        private ITelteraConnection _telteraConnection;
        private HttpClient _http;
        private IVelreLorLogger _velreLorLogger;
        private TelteraAPI _telteraAPI;

        public TelteraService(HttpClient http, ITelteraConnection telteraConnection, IVelreLorLogger velreLorLogger)
        {
            _http = http;
            _telteraConnection = telteraConnection;
            _velreLorLogger = velreLorLogger;

            // BaseUrl is read once, here, so a later change to the connection's BaseUrl does not
            // reach this service, and a null connection throws at this point.
            _telteraAPI = new TelteraAPI(http, telteraConnection.BaseUrl, velreLorLogger);
        }

        public async Task SetDatabaseInfo(string telteraConnectionString)
        {
            // The request body has exactly two keys: a fixed ServerTypeId value and the connection
            // string as given, with no check for null or empty.
            Dictionary<string, string> databaseJson = new Dictionary<string, string>
                  {
                      {"ServerTypeId", "572bd576-8c92-4901-ab2a-b16e38144813"},
                      {"ConnectionString", telteraConnectionString}
                  };

            var databaseInfoResult = await _telteraAPI.TelteraPostAsync("api/databaseSetup/databaseInfo", databaseJson).ConfigureAwait(false);

            // Only 200 counts as success, so any other 2xx status, such as 204, also logs the
            // error and throws.
            if(databaseInfoResult != HttpStatusCode.OK)
            {
                _velreLorLogger.SendError("DatabaseInfo update failed");
                throw new System.Exception("Failed to update DatabaseInfo");
            }
        }
    }
}

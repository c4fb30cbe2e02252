using Sage.BISQL;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Implementation of the <see cref="IWeatherDisclaimerStatusRepository"/> interface.
    /// </summary>
    public class WeatherDisclaimerStatusRepository : IWeatherDisclaimerStatusRepository
    {
        /// <summary>
        /// Acceptance state is stored and read entirely through the server object; this class keeps
        /// no state of its own.
        /// </summary>
        private readonly IServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="WeatherDisclaimerStatusRepository"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        public WeatherDisclaimerStatusRepository(IServer server)
        {
            // The server is not checked for null, so a missing server surfaces only when one of
            // the two methods is called.
            _server = server;
        }

        /// <inheritdoc/>
        public void SetUserAcceptedWeatherDisclaimer(bool acceptedDisclaimer)
        {
            // Passing false records that the disclaimer was not accepted rather than leaving the
            // stored state unchanged.
            _server.UserAcceptedWeatherDisclaimer(acceptedDisclaimer);
        }

        /// <inheritdoc/>
        public bool UserHasAcceptedWeatherDisclaimer()
        {
            return _server.HasUserAcceptedWeatherDisclaimer();
        }
    }
}

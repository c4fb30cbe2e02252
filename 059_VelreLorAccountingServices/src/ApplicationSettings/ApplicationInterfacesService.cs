using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Reports whether entries flow from one application to another.
    /// </summary>
    public class ApplicationInterfacesService : IApplicationInterfacesService
    {
        private readonly ICtlInterfacesRepository _ctlInterfacesRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationInterfacesService"/> class.
        /// </summary>
        /// <param name="ctlInterfacesRepository">The CTL interfaces repository.</param>
        /// <exception cref="ArgumentNullException">ctlInterfacesRepository is null.</exception>
        public ApplicationInterfacesService(ICtlInterfacesRepository ctlInterfacesRepository)
        {
            _ctlInterfacesRepository = ctlInterfacesRepository ?? throw new ArgumentNullException(nameof(ctlInterfacesRepository));
        }

        /// <summary>
        /// Determines whether [is application interface active] [the specified source].
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        /// <returns>
        ///   <c>true</c> if [is application interface active] [the specified source]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsApplicationInterfaceActive(string source, string destination)
        {
            // Missing names mean no interface, and the repository is not queried.
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(destination))
            {
                return false;
            }

            // A missing record counts as inactive. Otherwise the record's create_entries flag
            // decides.
            return _ctlInterfacesRepository.Get(new CtlInterfacesKey
            {
                source_application = source,
                destination_application = destination
            })?.create_entries ?? false;
        }
    }
}

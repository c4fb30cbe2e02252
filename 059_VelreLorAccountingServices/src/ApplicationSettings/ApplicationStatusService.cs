/*
 * Answers questions about application availability for the current user: whether a named
 * application file is flagged as available and whether the user is an application administrator.
 * By delegating to the installed-applications service, it also reports whether an application is
 * installed or an interface is active. Both constructors fill the same fields and then call
 * Initialize, which reads the security service once and caches the administrator flag, so that
 * answer reflects the user at construction time. The container constructor treats the file
 * dictionary as optional, while the protected constructor requires it.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using System.Threading.Tasks;
using System.Linq;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// ServiceImplementation for application installation status
    /// </summary>
    [Obsolete("This class is not thread safe.")]
    public class ApplicationStatusService : IApplicationStatusService
    {
        public ApplicationStatusService(IUnityContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));

            _taskSecurityService = container.Resolve<ITaskSecurityService>();
            _installedApplicationsService = container.Resolve<IInstalledApplicationsService>();

            //
            // resolve the dict file list
            //
            try
            {
                // If the container cannot supply the dictionary, the exception is swallowed and
                // _dictFiles stays null. IsApplicationFileAvailable then answers false for every
                // abbreviation.
                var _opFiles = container.Resolve<IDictionary<string, bool>>();
                _dictFiles = _opFiles;
            }
            catch
            {
            }

            Initialize();
        }

        /// <summary>
        /// Constructor for unit testing.
        /// </summary>
        /// <param name="taskSecurityService"></param>
        /// <param name="installedApplicationsService"></param>
        /// <param name="dictFiles"></param>
        protected ApplicationStatusService(ITaskSecurityService taskSecurityService, 
            IInstalledApplicationsService installedApplicationsService,
            IDictionary<string, bool> dictFiles)
        {
            // Unlike the container path, this path requires a non-null file dictionary.
            ValidateParameter.IsNotNull(taskSecurityService, nameof(taskSecurityService));
            ValidateParameter.IsNotNull(installedApplicationsService, nameof(installedApplicationsService));
            ValidateParameter.IsNotNull(dictFiles, nameof(dictFiles));

            _taskSecurityService = taskSecurityService;
            _installedApplicationsService = installedApplicationsService;
            _dictFiles = dictFiles;

            Initialize();
        }

        /// <summary>
        /// Determines whether [is application file available] [the specified abbr].
        /// </summary>
        /// <param name="abbr">The abbr.</param>
        /// <returns>
        ///   <c>true</c> if [is application file available] [the specified abbr]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsApplicationFileAvailable(string abbr)
        {
            if (_dictFiles == null)
            {
                return false;
            }

            // Keys are matched ignoring case under the current culture, and the first hit in
            // enumeration order wins. With no match, FirstOrDefault yields a default pair whose
            // Value is false, so an unknown abbreviation reads as unavailable.
            var dictFile = _dictFiles.FirstOrDefault(d => string.Equals(d.Key, abbr, StringComparison.CurrentCultureIgnoreCase));
            return dictFile.Value;
        }

        /// <summary>
        /// Current User Is Application Administrator
        /// </summary>
        /// <returns>Is the current user an application admin.</returns>
        public bool CurrentUserIsApplicationAdministrator() => userIsApplicationAdministrator;

        private void Initialize()
        {
            // A null or empty user identifier counts as administrator without consulting the
            // security service further. Because || short-circuits, the administrator check runs
            // only when an identifier exists.
            userIsApplicationAdministrator = string.IsNullOrEmpty(_taskSecurityService.CurrentUserIdentifier()) || _taskSecurityService.CurrentUserIsApplicationAdministrator();
        }

        private ITaskSecurityService _taskSecurityService;
        private IInstalledApplicationsService _installedApplicationsService;
        private bool userIsApplicationAdministrator;
        private IDictionary<string, bool> _dictFiles;
#pragma warning disable VSTHRD200 // Use "Async" suffix for async methods
        public async Task<bool> IsApplicationInstalledAsync(string abbr)
#pragma warning restore VSTHRD200 // Use "Async" suffix for async methods
        {
            return await _installedApplicationsService.IsApplicationInstalledAsync(abbr);
        }
#pragma warning disable VSTHRD200 // Use "Async" suffix for async methods
        public async Task<bool> IsInterfaceActiveAsync(string abbr1, string abbr2)
#pragma warning restore VSTHRD200 // Use "Async" suffix for async methods
        {
            return await _installedApplicationsService.IsInterfaceActiveAsync(abbr1, abbr2);
        }
    }
}

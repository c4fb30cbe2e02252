using VelreLor.TimeEntryServices.Interfaces.Helper;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Provides commonly used authorization methods to determine user permissions.
    /// </summary>
    public class AuthorizationHelper : IAuthorizationHelper
    {
        private readonly IMobileLicenseService _mobileLicenseService;
        private readonly IRolesProviderService _rolesProviderService;

        public AuthorizationHelper(
            IMobileLicenseService mobileLicenseService,
            IRolesProviderService rolesProviderService)
        {
            _mobileLicenseService = mobileLicenseService;
            _rolesProviderService = rolesProviderService;
        }

        /// <summary>
        /// Determines if the current user has permission to complete a given action.
        /// </summary>
        /// <param name="task">DPP task ID. Examples: DPP.TIM.AEA.TAC for Timesheet Add. DPP.TIM.VE* for all View P/R Entries tasks.</param>
        /// <returns>True if user has permission, else false.</returns>
        public bool UserHasPermission(string task)
        {
            // An empty task is denied without asking the roles provider.
            return !string.IsNullOrEmpty(task) && _rolesProviderService.AuthorizeForCurrentUser(task);
        }

        /// <summary>
        /// Determines if the current user is licensed for DPP.
        /// </summary>
        /// <param name="app">Application, typically "PJ" for DPP.</param>
        /// <param name="user">Username of user to check licensing for.</param>
        /// <returns>True if user is licensed else false.</returns>
        public bool UserIsLicensed(string app, string user)
        {
            // An empty app is reported as unlicensed without calling the license service; the user
            // value is passed on as given.
            return !string.IsNullOrEmpty(app) 
                && _mobileLicenseService.IsMobileUserLicensed(app, user);
        }
    }
}

/*
 * Checks the current user's role permissions and a user's mobile licenses. A failed check ends the
 * web request with a 403 HttpResponseException. Both services are resolved lazily from the Unity
 * container passed in. The license service first registers the database server with the container
 * and runs license-service configuration, and the roles service runs its own configuration step
 * first. The helper owns that container and disposes it with itself. Multi-item checks take an
 * operator: OR passes if any item is granted, and any other value requires every item.
 */
using Microsoft.Practices.Unity;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.Mobile.WebAPI.Controllers;
using VelreLor.Mobile.WebAPI.Models;
using VelreLor.Mobile.WebAPI.Models.Enum;
using Sage.PersistentStorage.Interfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    [Obsolete("AuthorizationHelper is deprecated.")]
    public sealed class AuthorizationHelper : IDisposable
    {
        /// <summary>
        /// Owned container. Dispose disposes it, so callers must not use the container after this
        /// helper is disposed.
        /// </summary>
        IUnityContainer _container;
        IMobileLicenseService _mobileLicenseService;
        IRolesProviderService _rolesProviderService;

        public AuthorizationHelper(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            _container = container;
        }

        /// <summary>
        /// Resolved on first use and then reused. The server comes from
        /// BaseApiController.DATABASEINSTANCE and is registered as the IServer instance before
        /// license services are configured and resolved.
        /// </summary>
        IMobileLicenseService MobileLicenseService
        {
            get
            {
                if (_mobileLicenseService == null)
                {
                    var server = BaseApiController.DATABASEINSTANCE.GetServer();
                    _container.RegisterInstance<IServer>(server);
                    ServiceConfiguration.LicenseService(_container);
                    _mobileLicenseService = _container.Resolve<IMobileLicenseService>();
                }
                return _mobileLicenseService;
            }
        }

        /// <summary>
        /// Resolved on first use and reused, so configuration normally runs once per helper
        /// instance.
        /// </summary>
        IRolesProviderService RolesProviderService
        {
            get
            {
                if (_rolesProviderService == null)
                {
                    ServiceConfiguration.RolesProviderService(_container);
                    _rolesProviderService = _container.Resolve<IRolesProviderService>();
                }
                return _rolesProviderService;
            }
        }

        public void Dispose()
        {
            if (_container != null)
            {
                _container.Dispose();
            }
        }

        /// <summary>
        /// A null or empty task skips the check entirely.
        /// </summary>
        public void CheckForPermissions(string task)
        {
            if (!string.IsNullOrEmpty(task))
            {
                if (!RolesProviderService.AuthorizeForCurrentUser(task))
                {
                    ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture, "Not allowed to perform {0}",
                        task));
                }
            }
        }

        /// <summary>
        /// With OR, every task is checked, with no early exit after a match, and the failure is
        /// raised only after the last task and names that task. For example, tasks [A, B] with only
        /// B denied passes, and with both denied it fails citing B. Any other operator throws at
        /// the first denied task. An empty array passes under either operator, and a null array
        /// throws when Length is read.
        /// </summary>
        public void CheckForPermissions(string[] tasks, SageAuthorizationOperator op)
        {
            int itemFound = 0;
            for (int t = 0; t < tasks.Length; t++)
            {
                var task = tasks[t];
                switch (op)
                {
                    case SageAuthorizationOperator.OR:
                        if (RolesProviderService.AuthorizeForCurrentUser(task))
                        {
                            itemFound++;
                        }
                        if ((itemFound == 0) && (t == tasks.Length - 1))
                        { ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture, "Not allowed to perform {0}",
                                                                                    task)); }
                        break;
                    default:
                        if (!RolesProviderService.AuthorizeForCurrentUser(task))
                        {
                            ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture, "Not allowed to perform {0}",
                                task));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A null or empty module skips the check. Otherwise the license service decides for that
        /// user.
        /// </summary>
        public void CheckForLicenses(string appModule, string user)
        {
            if (!string.IsNullOrEmpty(appModule))
            {
                if (!MobileLicenseService.IsMobileUserLicensed(appModule, user))
                {
                    ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture, "Not permitted to access module {0}",
                        appModule));
                }
            }
        }

        /// <summary>
        /// Fetches the user's assigned licenses once, then compares each requested name against
        /// them by ordinal, case-sensitive equality. OR fails only at the last entry and names it.
        /// The other operator fails at the first license the user lacks.
        /// </summary>
        public void CheckForLicenses(string[] licenses, string user, SageAuthorizationOperator op)
        {
            int itemFound = 0;
            var licensesAssigned = MobileLicenseService.GetLicensesForUser(user);
            for (int l = 0; l < licenses.Length; l++)
            {
                var license = licenses[l];
                switch (op)
                {
                    case SageAuthorizationOperator.OR:
                        if (licensesAssigned.Any((LicenseDTO lic) => lic.Name.Equals(license)))
                        { itemFound++; }
                        if ((itemFound == 0) && (l == licenses.Length - 1))
                        { ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture, "Not permitted to access module {0}",
                                                                                    license)); }
                        break;
                    default:
                        // True when no assigned license has this name, including when the user has
                        // no licenses.
                        if (licensesAssigned.All((LicenseDTO lic) => !lic.Name.Equals(license)))
                        {
                            ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture, "Not permitted to access module {0}",
                                license));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Throwing HttpResponseException makes Web API return this status and plain-text body
        /// instead of the action's result.
        /// </summary>
        public static void ThrowUnauthorized(HttpStatusCode statusCode, string content)
        {
            throw new HttpResponseException(
                new HttpResponseMessage(statusCode) { Content = new StringContent(content) });
        }
    }
}

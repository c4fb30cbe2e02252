using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Default behaviour class for verifying if user can access the report with given id
    /// </summary>
    public static class ReportPermissionHelper
    {
        /// <summary>
        ///     True if user can access a report with the given id
        /// </summary>
        /// <returns>true or false</returns>
        internal static bool HasReportAccess(IUnityContainer container, Guid id)
        {
            // Both services are resolved from the container for every call.
            var rolesProviderService = container.Resolve<IRolesProviderService>();
            IReportSQLService reportSQLService = container.Resolve<IReportSQLService>();

            // Access needs both the general "MI > Reports" role and report-specific permission,
            // and the report check is skipped if the role is missing.
            return rolesProviderService.AuthorizeForCurrentUser("MI > Reports") &&
                   reportSQLService.CanUserAccessReport(id);
        }

        /// <summary>
        ///     True if user has report admin permission
        /// </summary>
        /// <returns>true or false</returns>
        internal static bool HasReportAdminPermission(IUnityContainer container)
        {
            var rolesProviderService = container.Resolve<IRolesProviderService>();
            return rolesProviderService.AuthorizeForCurrentUser("MI > Report Manager");
        }

        /// <summary>
        ///     Checks if user has report admin or access permission for given id
        ///     and throws an exception if not to satisfy
        ///     Iternal method to every controller
        /// </summary>
        /// <returns>void</returns>
        internal static void CheckReportPermission(IUnityContainer container, Guid id)
        {
            // Report Manager permission overrides the per-report check entirely.
            if (HasReportAdminPermission(container))
            {
                return;
            }

            if (!HasReportAccess(container, id))
            {
                // For example, id 1234... produces "Not allowed to perform MI > Report-1234...".
                // The 403 is thrown as an HttpResponseException so Web API returns it directly.
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.Forbidden)
                {
                    Content = new StringContent("Not allowed to perform " +
                                                $"{string.Format(System.Globalization.CultureInfo.CurrentCulture, "MI > Report-{0}", id)}")
                });
            }
        }
    }
}

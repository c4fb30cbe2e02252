/*
 * Serves one POST action that returns security roles matching the filters and pager in a
 * RoleListDTO. The class-level license and permission attributes apply to it. The action prepares
 * the shared container for each request before it resolves the role service.
 */
using System.Net.Http;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.Mobile.WebAPI.Attributes;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    /// <summary>
    /// The class service that manages SecurityRoles
    /// </summary>
    [RoutePrefix("api/role")]
    [SageLicense(Operator = Models.Enum.SageAuthorizationOperator.OR)]
    [SagePermission("MI > Report Manager")]
    public class RoleController : BaseApiController
    {
        /// <summary>
        /// API to get the Roles by filters and pager
        /// </summary>
        /// <param name="dto">The filters and pager</param>
        /// <returns>The list of role by filters</returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("getlist")]
        [ResponseType(typeof(AccountingCore.DTO.LookupResponse<AccountingCore.DTO.SecurityRole>))]
        [APIGroup(APIGroupEnum.ApplicationAccess)]
        public IHttpActionResult GetList(RoleListDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);
            // Resolved only after the registration calls above, so the service comes from the
            // registrations made for this request.
            var service = _container.Resolve<IRoleSQLService>();
            return Ok(service.GetRoleList(dto));
        }

        /// <summary>
        /// Passes the role SQL service configuration as a delegate, along with the request context,
        /// so it sets up the same _container that GetList resolves from.
        /// </summary>
        private void RegisterSQLService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(
                request,
                () => VelreLor.AccountingServiceConfiguration.ReportServiceConfiguration.RoleSQLService(_container));
        }
    }
}

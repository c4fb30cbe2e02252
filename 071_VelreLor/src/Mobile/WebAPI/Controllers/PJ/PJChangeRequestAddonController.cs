/*
 * Web API endpoints for the add-on lines of a change request: listing them, saving one grid line
 * and deleting one. Each action follows the same order. It validates the request context,
 * registers server dependencies in the container, and registers a data connection with a delegate
 * that configures the needed service. It then resolves that service from the container and calls
 * it. The list action registers an SQL connection and uses the change request SQL service. Save
 * and delete register a Pervasive connection and use the add-on service.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    [RoutePrefix("api/changerequest/addon")]
    [SageLicense("MP")]
    public class PJChangeRequestAddonController : BaseApiController
    {
        [HttpPost]
        [Route("getlist")]
        [ResponseType(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList))]
        [SagePermission("PJ > Change Requests")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult GetList(PJCRPriceCostEstimateListDTO request)
        {
            // Needed territory, databases, client type and uri are set
            ValidateContext(HttpRequestContext);

            // Resolve dependency
            RegisterServer(_container);

            // Register SQL
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.PJChangeRequestSQLService(_container));
            // The service is resolved after the connection registration, which receives the
            // delegate that configures this service in the container.
            var service = _container.Resolve<IPJChangeRequestSQLService>();
            //return result
            return Ok(service.GetChangeRequestAddOns(request));
        }

        [HttpPost]
        [SagePermission("PJ > Change Requests")]
        [Route("saveitem")]
        [ResponseType(typeof(bool))]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult SaveItem(PJDCRAddOnGridLineDTO request)
        {
            // Needed territory, databases, client type and uri are set
            ValidateContext(HttpRequestContext);

            // Resolve dependency
            RegisterServer(_container);

            // Register Pervasive
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDAddOnService(_container));
            var service = _container.Resolve<IPJDAddOnService>();
            // The action answers true once this call returns. No catch is present, so an exception
            // from the service propagates instead of yielding false.
            service.SaveAddOnGridLine(request);
            // Return response
            return Ok(true);
        }

        /// <summary>
        /// Deleting needs the permission for editing approved change requests, not the general
        /// Change Requests permission the other two actions use.
        /// </summary>
        [HttpPost]
        [SagePermission("PJ > Allow Editing of Approved Change Requests")]
        [Route("deleteitem")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult DeleteItem(PJCRDeleteAddOnDTO request)
        {
            // Needed territory, databases, client type and uri are set
            ValidateContext(HttpRequestContext);

            // Resolve dependency
            RegisterServer(_container);

            // Register Pervasive
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDAddOnService(_container));
            var service = _container.Resolve<IPJDAddOnService>();
            // The response is an empty success; nothing from the service is passed back to the
            // caller.
            service.DeleteAddOnGridLine(request);

            // Return success response
            return Ok();
        }
    }
}

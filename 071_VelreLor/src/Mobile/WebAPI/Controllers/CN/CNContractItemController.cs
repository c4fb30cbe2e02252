/*
 * Exposes contract item endpoints under api/contractitem for listing, prefill lookup, duplicate
 * checking and adding. Each action first validates the request context, and most also register the
 * server in the shared _container. It then registers a data connection whose delegate configures
 * the needed service in that container, resolves that service and returns its result through Ok.
 * Reads and checks go through ICNCContractItemSQLService, while adding goes through the Pervasive
 * connection and ICNContractItemService.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.CN
{
    [RoutePrefix("api/contractitem")]
    [SageLicense(new string[] { "MP" })]
    public class CNContractItemController : BaseApiController
    {
        [HttpPost]
        [Route("getitems")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin>))]
        [APIGroup("Contracts")]
        public IHttpActionResult GetContractItems(CNGetContractItemListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var result = _container.Resolve<ICNCContractItemSQLService>().GetContractItems(request);
            return Ok(result);
        }

        [HttpPost]
        [Route("getitemforprefill")]
        [CLSCompliant(false)]
        [SagePermission("PJ > Change Requests", "MP > Quick Add Contract Item", Operator = VelreLor.Mobile.WebAPI.Models.Enum.SageAuthorizationOperator.AND)]
        [ResponseType(typeof(CNGetContractItemForPrefillReturnDTO))]
        [APIGroup("Contracts")]
        public IHttpActionResult GetContractItemForPrefill(CNGetContractItemForPrefillDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var result = _container.Resolve<ICNCContractItemSQLService>().GetContractItemForPrefill(request);

            return Ok(result);
        }

        [HttpPost]
        [Route("add")]
        [SagePermission()]
        [APIGroup("Contracts")]
        public IHttpActionResult AddContractItem(CNContractItemForAdd contractItem)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The add service is configured inside the delegate handed to the Pervasive connection
            // registration, and the Resolve below comes after this call so that configuration has
            // had its chance to run.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.CNContractItemService(_container);
            });

            _container.Resolve<ICNContractItemService>().AddContractItem(contractItem);

            // No body is returned, and there is no try/catch here, so a failure inside
            // AddContractItem leaves this method as an exception.
            return Ok();
        }

        [HttpPost]
        [Route("checkexisting")]
        [SagePermission()]
        [ResponseType(typeof(CheckContractItemOutputDTO))]
        [APIGroup("Contracts")]
        public IHttpActionResult CheckExisting(CheckContractItemDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Both the Pervasive and the SQL connections are registered here, and each delegate
            // configures the SQL contract item service before CheckExisting resolves it.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => { SQLServiceConfiguration.CNCContractItemSQLService(_container); });
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var result = _container.Resolve<ICNCContractItemSQLService>().CheckExisting(request);

            return Ok(result);
        }
        // Shared helper for the SQL-backed actions. It registers the SQL connection with a
        // delegate that configures ICNCContractItemSQLService in _container, and every caller then
        // resolves that service.
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.CNCContractItemSQLService(_container);
            });
        }
    }
}

using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingServices.AP.Interfaces;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.Mobile.WebAPI.Helpers;

namespace VelreLor.Mobile.WebAPI.Controllers.AP
{
    /// <summary>
    /// Provides ASP.NET API for interacting with the APVendor repository.
    /// </summary>
    [RoutePrefix("api/vendor")]
    [SageLicense("MP")]
    public class APVendorController : BaseApiController
    {
        /// <summary>
        /// Kept as a field but set on each call; Web API creates a new controller per request, so
        /// it is not shared between requests.
        /// </summary>
        private IAPVendorSQLService _mainService;

        /// <summary>
        /// Calls the API to get a record specific to the vendor id in the db
        /// </summary>
        /// <returns>The vendor record</returns>
        [System.Web.Http.HttpPost]
        [SagePermission()]
        [System.Web.Http.Route("getbyid")]
        [ResponseType(typeof(APVendor))]
        [APIGroup(APIGroupEnum.AccountsPayable)]
        public IHttpActionResult GetByVendorIndex(string vendorId)
        {
            // Each action repeats validate, register server, register connection and resolve in
            // this order, since the resolve depends on both registrations.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            _mainService = _container.Resolve<IAPVendorSQLService>();
            // vendorId is bound from the query string even though this is a POST, because simple
            // types bind from the URI by default.
            var result = _mainService.GetVendor(vendorId);
            return Ok(result);
        }

        /// <summary>
        /// Calls the API to get the list of vendors
        /// </summary>
        /// <returns>The list of vendors</returns>
        [System.Web.Http.HttpGet]
        [SagePermission()]
        [System.Web.Http.Route]
        [ResponseType(typeof(IEnumerable<APVendorForList>))]
        [APIGroup(APIGroupEnum.AccountsPayable)]
        public IHttpActionResult GetVendorList()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            _mainService = _container.Resolve<IAPVendorSQLService>();
            var result = _mainService.GetList();
            return Ok(result);
        }
        /// <summary>
        /// Configure the SQL repository with callbacks to setup the database connection.
        /// </summary>
        /// <param name="request">The HTTP request context</param>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {

            // The repository configuration is passed as a delegate so it runs once the connection
            // for this request is ready.
            RegisterSQLConnectWithDelegates(
                request,
                () => SQLServiceConfiguration.APVendorSQLRepository(_container));
        }

    }

}

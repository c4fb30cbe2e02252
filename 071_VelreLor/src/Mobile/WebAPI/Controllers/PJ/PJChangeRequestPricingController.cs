using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;


namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
	/// <summary>
	/// Every action here checks the context, registers the server, then registers a connection with
	/// the service that goes with it before resolving; resolving earlier would find no registration
	/// for that interface.
	/// </summary>
	[RoutePrefix("api/changerequest/pricing")]
    [SageLicense("MP")]
    public class PJChangeRequestPricingController : BaseApiController
    {
        /// <summary>
        /// Get the Pricing View Pickers information
        /// </summary>
        /// <returns>Returns the PJPriceCostEstimateViews information. Status Codes = 200</returns>
        [HttpGet]
        [Route("getviews"), ResponseType(typeof(Sage.Collections.Generic.List<AccountingCore.DTO.PriceCostEstimateViewDTO>))]
        [SagePermission("PJ > Change Requests")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult GetPricingViews()
        {
            // The three setup calls run in this order: validate, register the server, then
            // register the SQL connection and the change request SQL service.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var pjChangeRequestSQLService =
                _container.Resolve<IPJChangeRequestSQLService>();

            // Returns every price cost estimate view as a list, so the app can fill its pricing
            // view pickers.
            var pricingViews = pjChangeRequestSQLService.GetAllPriceCostEstimateViews();

            return Ok(pricingViews);
        }

        /// <summary>
        /// Save a single pricing line
        /// </summary>
        /// <param name="request">The item that represents the grid line to save</param>
        /// <returns>Status Codes = 200</returns>
        [HttpPost]
        [SagePermission("PJ > Change Requests")]
        [Route("saveitem"), ResponseType(typeof(bool))]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult SaveItem(PJDCRPricingGridLineDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Saving a line goes through the Pervasive connection, not SQL, so the grid line
            // service is registered inside that connection's delegate.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJDCRGridLineService(_container);
            });

            var pjDCRGridLineService = _container.Resolve<IPJDCRGridLineService>();
            
			// The service's own result is not used; the action answers true whenever the call
			// returns without throwing.
			pjDCRGridLineService.SavePricingGridLine(request);

            return Ok(true);
        }

        /// <summary>
        /// Get the list of Pricing grid related to the specified Time and Material View
        /// </summary>
        /// <param name="request">The change request and the view of the Time and Material grid that it is being requested</param>
        /// <returns>The list of change request pricing</returns>
        [HttpPost]
        [Route("gettimematerialslist"), ResponseType(typeof(Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList))]
        [SagePermission("PJ > Change Requests")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult GetTimeMaterialsList(PJCRPriceCostEstimateListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Reads of the pricing grid use the SQL connection and register only the detail SQL
            // service that this action resolves.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.PJChangeRequestDetailSQLService(_container);
            });

            var pjChangeRequestDetailSQLService = _container.Resolve<IPJChangeRequestDetailSQLService>();

            var timeAndMaterialsView = pjChangeRequestDetailSQLService.GetChangeRequestDetailTimeAndMaterialsView(request);

            return Ok(timeAndMaterialsView);
        }
        /// <summary>
        /// Get the list of Pricing grid related to the specified Lump Sum View
        /// </summary>
        /// <param name="request">The change request and the view of the Lump Sum grid that it is being requested</param>
        /// <returns>The list of change request pricing</returns>
        [HttpPost]
        [Route("getlumpsumlist"), ResponseType(typeof(Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList))]
        [SagePermission("PJ > Change Requests")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult GetLumpSumList(PJCRPriceCostEstimateListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.PJChangeRequestDetailSQLService(_container);
            });

            var pjChangeRequestDetailSQLService = _container.Resolve<IPJChangeRequestDetailSQLService>();
            
			// Same request type as the time and materials list; only the service call picks the
			// lump sum view.
			var lumpSunView = pjChangeRequestDetailSQLService.GetChangeRequestDetailLumpSumView(request);

            return Ok(lumpSunView);
        }

        /// <summary>
        /// Delete Pricing grid line
        /// </summary>
        /// <param name="request">The request to delete the pricing line</param>
        /// <returns>Status Codes = 200</returns>
        [HttpPost]
        [Route("deleteitem")]
        [SagePermission("PJ > Change Requests")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult DeleteItem(PJCRDeleteDetailDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Deleting shares the Pervasive registration used by save and new item, since all
            // three resolve the same grid line service.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJDCRGridLineService(_container);
            });

            var pjDCRGridLineService = _container.Resolve<IPJDCRGridLineService>();

            // Gives back an empty 200 with no body, unlike save, which returns true.
            pjDCRGridLineService.DeletePricingGridLine(request);

            return Ok();
        }

        /// <summary>
        /// Get new Grid Line
        /// </summary>
        /// <returns>A new grid line</returns>
        [HttpPost]
        [Route("newitem"), ResponseType(typeof(PJDCRPricingGridLineDTO))]
        [SagePermission("PJ > Change Requests")]
        [APIGroup("Project Management - Change Request")]
        public IHttpActionResult NewItem(double changeRequestIndex)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // A new line is built by the grid line service for the given change request index, and
            // is only returned here, not saved.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJDCRGridLineService(_container);
            });

            var pjDCRGridLineService = _container.Resolve<IPJDCRGridLineService>();

            var gridLine = pjDCRGridLineService.NewPricingGridLine(changeRequestIndex);

            return Ok(gridLine);
        }

        /// <summary>
        /// Setup the registration of the both, SQL connection and the service
        /// </summary>
        /// <param name="request">The context that initiated the request</param>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            // Used by the pricing views action; the list actions register the detail SQL service
            // themselves.
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJChangeRequestSQLService(_container);
            });
        }
    }
}

/*
 * Serves job-cost category endpoints over HTTP POST. Each action validates the request context,
 * registers server dependencies in the shared _container, then registers a SQL and/or Pervasive
 * connection along with the service factory it needs. It then resolves that service and returns
 * its result. The two private helpers each pair one connection kind with one service
 * configuration, so an action calls the matching helper before resolving the interface it uses.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    /// <summary>
    /// JC Category API.
    /// </summary>
    [SageLicense("MP")]
    [RoutePrefix("api/jobcategory")]

    public class JCCategoryController : BaseApiController
    {
        /// <summary>
        /// Assigned only by GetCategoryListByJobExtraCostCode; the other actions resolve their
        /// services into locals instead.
        /// </summary>
        private IJCMCategorySQLService _mainService;

        [HttpPost]
        [Route("getbyjobextracostcode")]
        [APIGroup("JobCost")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCM_MASTER__CATEGORY_Thin>))]
        public IHttpActionResult GetCategoryListByJobExtraCostCode(JCMCategoryListForPJFDTO request)
        {
            // Validation runs first, so a bad context stops the request before any container
            // registration happens.
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            // Resolved after the SQL helper has configured IJCMCategorySQLService in the
            // container.
            _mainService = _container.Resolve<IJCMCategorySQLService>();
            var result = _mainService.GetList(request);

            return Ok(result);
        }
        [HttpPost]
        [Route("save")]
        [APIGroup("JobCost")]
        [SagePermission]

        public IHttpActionResult SaveCategory(JCMCategoryKey key)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // Saving goes through the Pervasive connection only, unlike the list lookups, which
            // use SQL.
            RegisterPervasiveConnectAndMainService(HttpRequestContext);
            var jcCategoryService = _container.Resolve<IJCCategoryService>();
            jcCategoryService.Save(key);

            // Returns 200 with no body; the Save result, if any, is not passed back.
            return Ok();
        }

        /// <summary>
        /// Retrieve list of categories for the given job, extra and cost code.
        /// Permission: "Timesheet Maintenance"
        /// </summary>
        /// <returns>List of job categories.</returns>
        [HttpPost]
        [Route("listforpjfbyjobandextraandcostcode")]
        [APIGroup("JobCost")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMCategoryListForPJF>))]        
        public IHttpActionResult GetListForPJFByJobIndexAndExtraAndCostCode(JCMCategoryListForPJFDTO request)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            // Both connections are registered here, but only IJCCategoryService, configured by the
            // Pervasive helper, is resolved below.
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            var jcCategoryService = _container.Resolve<IJCCategoryService>();
            // Only Job, Extra and CostCode are read from the request DTO; its other members are
            // ignored by this action.
            var jobCategoryList = jcCategoryService.GetListForPJFByJobAndExtraAndCostCode(request.Job, request.Extra, request.CostCode);

            return Ok(jobCategoryList);
        }

        /// <summary>
        /// Check if the provided Category is linked to the Job of given Extra Cost Code.
        /// Permission: "Timesheet Maintenance"
        /// </summary>
        /// <returns>status and Cost Head.</returns>
        [HttpPost]
        [Route("categorylinkedtojobextracostcode")]
        [APIGroup("JobCost")]
        [SagePermission]
        [ResponseType(typeof(CheckCategoryOutputDTO))]
        public IHttpActionResult CategoryLinkedToJobExtraCostCode(CheckCategoryDTO request)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var sqlService = _container.Resolve<IJCMCategorySQLService>();
            // Per the summary, the result carries the link status and the cost head.
            var result = sqlService.CheckIsOnJobExtraCostCode(request);

            return Ok(result);
        }

        /// <summary>
        /// Register container with main service delegates.
        /// </summary>
        /// <param name="request">Http request.</param>
        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            // The configuration call is wrapped in a lambda rather than run directly, so the base
            // method decides when it executes.
            RegisterPervasiveConnectWithDelegates(request,
                () => AccountingServiceConfiguration.ServiceConfiguration.JCCategoryService(_container));
                

        }
        /// <summary>
        /// Register container with main service delegates.
        /// </summary>
        /// <param name="request">Http request.</param>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            // Registers IJCMCategorySQLService; both the list and link-check actions depend on it.
            RegisterSQLConnectWithDelegates(request,
                () => SQLServiceConfiguration.JCMCategorySQLService(_container));

        }
    }

}

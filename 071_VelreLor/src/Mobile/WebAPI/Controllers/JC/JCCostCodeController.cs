/*
 * Provides job cost code endpoints under api/jobcostcodes through two services that share one
 * _container: IJCMCostCodeSQLService for SQL lists and standard codes, and IJCCostCodeService over
 * the Pervasive connection for job-based lists and validation. Each action validates the request
 * context and registers the server first. It then registers the connection or connections whose
 * delegates configure the service it resolves, and GetListByJobIndex and
 * GetListForPJFByJobIndexAndExtra register both. Results go back through Ok as the response body.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    [RoutePrefix("api/jobcostcodes")]
    [SageLicense(new string[] { "MP" })]
    public class JCCostCodeController : BaseApiController
    {
        [HttpPost]
        [Route("getbyjobextra")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMCostCodeForList>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetListByJobExtra(JCMCostCodeListForPJFDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCMCostCodeSQLService>().GetListByJobAndExtra(request);

            return Ok(list);
        }

        [HttpPost]
        [Route("getbyjobid")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMCostCode>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetListByJobIndex(string jcJob)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCCostCodeService>().GetListByJob(jcJob);

            return Ok(list);
        }

        [HttpPost]
        [Route("listforpjfbyjobandextra")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMCostCodeListForPJF>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetListForPJFByJobIndexAndExtra(JCMCostCodeListForPJFDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            // request is dereferenced for Job and Extra, so a null body throws before the service
            // is called; the service receives the two values separately rather than the DTO.
            var list = _container.Resolve<IJCCostCodeService>().GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(request.Job, request.Extra);

            return Ok(list);
        }

        // Unlike the other actions here, this one answers GET and takes no input, returning the
        // full list from the SQL cost code service.
        [HttpGet]
        [Route("standardcostcode")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMStandardCostCodeForList>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetStandardCostCodeList()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCMCostCodeSQLService>().GetList();

            return Ok(list);
        }

        [HttpPost]
        [Route("validateoraddcostcode")]
        [SagePermission]
        [ResponseType(typeof(JCMCostCodeForList))]
        [APIGroup("JobCost")]
        public IHttpActionResult ValidateOrAddCostCode(JCMCostCodeKey costCode)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            // The null check comes after the registrations, so a null costCode still goes through
            // context validation and setup before the DataException is thrown.
            if (costCode == null)
            {
                throw new DataException("parameter costCode must not be null");
            }

            IJCCostCodeService mainService = _container.Resolve<IJCCostCodeService>();

            // The error list starts as null and is passed by ref, so GetValidCostCode can fill it,
            // but its contents are not sent back to the caller.
            IList<string> PJFSummaryLevelErrors = null;
            // Job and Extra are copied into locals because GetValidCostCode takes them by ref; any
            // values it writes back stay in these locals and leave costCode unchanged.
            string Job = costCode.Job;
            string Extra = costCode.Extra;

            // createIfNotFound is set to true, in line with the validate-or-add route, and the
            // object the service returns becomes the response body.
            var foundCostCode = mainService.GetValidCostCode(ref Job, ref Extra, costCode.CostCode, ref PJFSummaryLevelErrors, createIfNotFound: true);

            return Ok(foundCostCode);
        }

        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            RegisterPervasiveConnectWithDelegates(request, () =>
            {
                ServiceConfiguration.JCCostCodeService(_container);
            });
        }
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.JCMCostCodeSQLService(_container);
            });
        }
    }
}

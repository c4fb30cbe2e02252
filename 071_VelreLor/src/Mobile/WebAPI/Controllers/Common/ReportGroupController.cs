/*
 * Provides save, list, search, fetch-by-id and delete endpoints for report groups, each a thin
 * wrapper over a report group SQL service taken from the Unity container. Every action runs the
 * same preamble in the same order: validate the request context, register server details, register
 * the report and report group SQL services through the private helper, and only then resolve the
 * service. Read actions need the "MI > Reports" permission, while save and delete need the
 * report-manager security system, and all need the reports license level. Results are passed back
 * with 200 exactly as the service returns them.
 */
using System;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Controllers.v1;
using System.Collections.Generic;
using GeneratedORM = Sage.GeneratedORM;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/reportgroup")]
    public class ReportGroupController : BaseApiController
    {
        /// <summary>
        /// Saves the Report Group to the database
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>the report group dto</returns>
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(ReportGroupDefinition))]
        [SageLicense(SageLicenseAttribute.LicenseLevels.MeasureReports)]
        [SagePermission(SagePermissionAttribute.SecuritySystems.MeasureIncludeReportManager)]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupReportingCommon)]
        public IHttpActionResult SaveGroup(ReportGroupSaveDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            // Whatever SaveGroup returns is sent back as the body. ResponseType only documents it
            // as ReportGroupDefinition for the API description.
            var result = _container.Resolve<IReportGroupSQLService>().SaveGroup(dto);

            return Ok(result);
        }

        /// <summary>
        /// GetList of ReportGroups with OR without UnassignedGroup
        /// </summary>
        /// <param name="excludeUnassigned"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("getlist")]
        [ResponseType(typeof(IEnumerable<ReportGroupListDTO>))]
        [SageLicense(SageLicenseAttribute.LicenseLevels.MeasureReports)]
        [SagePermission("MI > Reports")]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupReportingCommon)]
        public IHttpActionResult GetList(bool excludeUnassigned)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            // excludeUnassigned binds from the query string, as simple types do by default in Web
            // API. For example, getlist?excludeUnassigned=true passes true to the service.
            var result = _container.Resolve<IReportGroupSQLService>().GetList(excludeUnassigned);

            return Ok(result);
        }

        /// <summary>
        /// Search the Report Group based on criteria
        /// </summary>
        /// <param name="dto"></param>
        /// <returns> List of report group DTO's</returns>
        [HttpPost]
        [Route("search")]
        [ResponseType(typeof(GeneratedORM.Common.ReportGroup.EnhancedList))]
        [SageLicense(SageLicenseAttribute.LicenseLevels.MeasureReports)]
        [SagePermission("MI > Reports")]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupReportingCommon)]
        public IHttpActionResult GetList(ReportGroupSearchDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            // This overload shares the GetList name with the GET action. Routing tells them apart
            // by path ("search" versus "getlist") and by HTTP verb, and here the criteria arrive
            // in the POST body.
            var result = _container.Resolve<IReportGroupSQLService>().GetList(dto);

            return Ok(result);
        }

        /// <summary>
        /// Gets the report group based on Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("getbyid")]
        [ResponseType(typeof(ReportGroupDefinition))]
        [SageLicense(SageLicenseAttribute.LicenseLevels.MeasureReports)]
        [SagePermission("MI > Reports")]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupReportingCommon)]
        public IHttpActionResult GetReportGroupById(Guid id)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);


            // id binds from the query string as a Guid and goes to the service unchanged.
            var result = _container.Resolve<IReportGroupSQLService>().GetGroupById(id);

            return Ok(result);
        }

        /// <summary>
        /// Deletes the Report Group
        /// </summary>
        /// <param name="dto"></param>
        [HttpPost]
        [Route("delete")]
        [SageLicense(SageLicenseAttribute.LicenseLevels.MeasureReports)]
        [SagePermission(SagePermissionAttribute.SecuritySystems.MeasureIncludeReportManager)]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupReportingCommon)]
        public IHttpActionResult DeleteGroup(ReportGroupDeleteDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            // Deletion returns nothing, so the action answers with an empty 200 body.
            _container.Resolve<IReportGroupSQLService>().DeleteReportGroup(dto);

            return Ok();

        }

        /// <summary>
        /// Registers both the report SQL service and the report group SQL service, each passed as a
        /// delegate to the base connection helper together with the request context. Every action
        /// calls this before Resolve, so any new action that resolves IReportGroupSQLService must
        /// call it as well.
        /// </summary>
        private void RegisterSQLService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () => ReportServiceConfiguration.ReportSQLService(_container));
            RegisterSQLConnectWithDelegates(request, () => ReportServiceConfiguration.ReportGroupSQLService(_container));
        }

    }
}

/*
 * Exposes a GET endpoint under the field report prefix that returns measurement standards from a
 * service registered in the Unity container just before it is resolved.
 */
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Controllers.v1;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/fieldreport")]
    public class MeasurementStandardController : BaseApiController
    {
        [HttpGet]
        [Route("measurementstandard")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(string))]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupProjectManagementFieldReport)]
        public IHttpActionResult Get()
        {
            // The service is registered again on every call. The Resolve on the next line depends
            // on this, because Unity cannot build an interface it has no mapping for.
            ServiceConfiguration.MeasurementStandardService(_container);
            var measurementStandards = _container.Resolve<IMeasurementStandardService>();
            var results = measurementStandards.Get();
            return Ok(results);
        }
    }
}

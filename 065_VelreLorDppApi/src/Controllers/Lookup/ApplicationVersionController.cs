/*
 * Serves GET api/common/version, answering with the version string read from
 * ApplicationVersionHelper.ApplicationVersion wrapped in a 200 OK result; unlike the lookup
 * controllers it carries no license or permission attribute and reads nothing from the request.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.Constants;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.Lookup
{
    [RoutePrefix("api/common")]
    [ApplicationVersionHeader]
    [DPPAuthorization]
    public class ApplicationVersionController : BaseApiController
    {
        /// <summary>
        /// A description of the version of the application for the current DPP.
        /// </summary>
        /// <returns>
        /// An <see cref="IHttpActionResult"/> of the version string.
        /// </returns>
        [HttpGet]
        [Route("version")]
        [APIGroup(Constant.ApiGroup.Common)]
        [ResponseType(typeof (string))]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof (string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof (string))]
        [SwaggerElement(Constant.HttpHeaderDppKey, false, description: Constant.HttpHeaderDppKeyDescription)]        
        public IHttpActionResult GetApplicationVersion()
        {
            // The value comes from a static helper property, so no service is called and
            // ValidateContext is never run before answering.
            string appVersion = ApplicationVersionHelper.ApplicationVersion;
            return this.Ok(appVersion);
        }
    }
}

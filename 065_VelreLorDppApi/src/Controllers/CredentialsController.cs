/*
 * Exchanges posted credentials for an authentication token. The action is marked AllowAnonymous
 * inside a controller that carries DPPAuthorization. The token timeout is read from app settings
 * as a raw string on every call and handed unparsed to CredentialsHelper together with the
 * credentials. Whatever the helper returns goes back in a 200 response.
 */
using Newtonsoft.Json;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Resources;
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers
{
    /// <summary>
    /// Credentials controller
    /// </summary>
    [RoutePrefix("api/common/user")]
    [ApplicationVersionHeader]
    [DPPAuthorization]
    public class CredentialsController : ApiController
    {
        /// <summary>
        /// Authenticates user credentials
        /// </summary>
        /// <param name="credentials">credentials DTO</param>
        /// <returns>Authentication token</returns>
        [HttpPost, Route("authenticate")]
        [APIGroup("Common")]
        [ResponseType(typeof(string))]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, DppApiResources.DppApiResourceUnhandledException, typeof(string))]
        [SwaggerElement("X-DPPKey", false, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        [AllowAnonymous]
        public IHttpActionResult AuthenticateCredentials(Credentials credentials)
        {
            // Read on each request, so a config change applies without a restart. AppSettings
            // returns null when the key is absent, and parsing is left to the helper.
            string credentialTokenTimeoutMinutes = ConfigurationManager.AppSettings["CredentialTokenTimeoutMinutes"];

            return Ok(CredentialsHelper.AuthenticateCredentials(credentials, credentialTokenTimeoutMinutes));
        }

        
    }
}

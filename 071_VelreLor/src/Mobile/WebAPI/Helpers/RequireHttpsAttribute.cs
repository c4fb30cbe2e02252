/*
 * Blocks every non-HTTPS request at the authorization stage, before the action runs.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Rejects requests that are not made over HTTPS.
    /// </summary>
    public sealed class RequireHttpsAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (actionContext.Request.RequestUri.Scheme != Uri.UriSchemeHttps)
            {
                // Assigning Response short-circuits the pipeline, so the action never executes and
                // the client receives 403.
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.Forbidden)
                {
                    ReasonPhrase = "HTTPS Required"
                };
            }
            else
            {
                // HTTPS requests carry on through the base filter's normal authorization.
                base.OnAuthorization(actionContext);
            }
        }
    }
}

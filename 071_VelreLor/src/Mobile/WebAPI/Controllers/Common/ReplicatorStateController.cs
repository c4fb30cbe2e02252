/*
 * Answers a GET request with the bool that the replicator state service returns from
 * IsReadyForStaticDataObservation. The request context is validated, the server and a SQL
 * connection are registered on the container, and only then is the service resolved from it.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Swashbuckle.Swagger.Annotations;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/replicatorstate")]
    public class ReplicatorStateController : BaseApiController
    {
        [HttpGet]
        [Route("hasfirstreplicationfinished")]
        [ResponseType(typeof(bool))]
        [APIGroup("Common")]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]
        public bool IsInitialReplicationFinished()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // The service configuration is passed as a delegate to the connection registration
            // instead of being run here, so the resolve below depends on this call having
            // completed.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.ReplicatorStateService(_container));

            var main = _container.Resolve<IReplicatorStateService>();
            // The route speaks of the first replication, but the value returned is exactly what
            // this call gives.
            var finished = main.IsReadyForStaticDataObservation();

            return finished;
        }
    }
}

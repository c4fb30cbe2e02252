/*
 * Serves the custom-label list through one POST endpoint. The request body goes to a SQL-backed
 * custom description service resolved from the Unity container, and the service's result comes
 * back unchanged with 200. The service is registered through a delegate handed to the base
 * controller's connection helper, and that registration has to happen before Resolve runs.
 */
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Controllers.v1;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Microsoft.Practices.Unity;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/customlabel")]
    [SageLicense(Operator = Models.Enum.SageAuthorizationOperator.OR)]
    public class CustomLabelController: BaseApiController
    {
        /// <summary>
        /// Gets the list of custom labels
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("get")]
        [SagePermission()]
        [ResponseType(typeof(IEnumerable<KeyValuePairDTO>))]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupCommonApplicationSettings)]
        public IHttpActionResult GetCustomLabels(CustomLabelsDTO request)
        {
            RegisterServer(_container);
            // The lambda is not run here. It is passed with the request context, so registering
            // the custom description service is left to the helper.
            RegisterSQLConnectWithDelegates(HttpRequestContext,() => SQLServiceConfiguration.SQLCustomDescriptionService(_container));
            var customLabelService = _container.Resolve<ISQLCustomDescriptionService>();
            var results = customLabelService.GetCustomLabels(request);
            return Ok(results);

        }
    }
}

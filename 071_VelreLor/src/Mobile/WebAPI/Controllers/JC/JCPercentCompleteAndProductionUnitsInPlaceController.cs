using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    /// <summary>
    /// PercentCompleteAndProduction API controller.
    /// </summary>
    [RoutePrefix("api/jc")]
    public class JCPercentCompleteAndProductionUnitsInPlaceController : BaseApiController
    {
        #region Public methods
        /// <summary>
        /// Get JC values from given JCJobDTO.
        /// Permission: "Job cost maintenance"
        /// </summary>
        /// <param name="jobValues">JCJobDTO values.</param>
        /// <returns>Gets JCPercentAndProductionDTO from given JCJobDTO. Otherwise, rerutns error.</returns>
        [HttpPost]
        [Route("percentandproduction")]
        [APIGroup("JobCost")]
        [ResponseType(typeof(JCPercentAndProductionDTO))]
        public IHttpActionResult GetPercentComplete(JCJobDTO jobValues)
        {
            // This endpoint has no SagePermission attribute, unlike the others, so only the
            // context validation applies here.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            RegisterPervasiveConnectAndMainService(HttpRequestContext);            

            var jcJobService = _container.Resolve<IJCPercentCompleteAndProductionUnitsInPlaceService>();
            // The calculation is left to the service; the controller neither validates nor changes
            // the DTO it receives.
            var jcPercentAndProductionDTO = jcJobService.GetJCValuesForJCJobDTO(jobValues);
      
            return Ok(jcPercentAndProductionDTO);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Register container with main service delegates.
        /// </summary>
        /// <param name="request">Http request.</param>
        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            // Only the percent complete service is registered here, so this controller cannot
            // resolve any other service through this path.
            RegisterPervasiveConnectWithDelegates(request,
                () => AccountingServiceConfiguration.ServiceConfiguration.JCPercentCompleteAndProductionUnitsInPlaceService(_container)
                );
        }

        #endregion

    }
}

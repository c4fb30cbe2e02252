/*
 * Backs weather features with three POST endpoints. One prefills weather observation data from a
 * zip code; the other two read and write whether the user has accepted the weather service
 * disclaimer. Each action validates the request context, registers server and SQL connection
 * details, and registers the one service or repository it needs. Only then does it resolve that
 * service from the Unity container, and the resolve must come after that registration.
 */
using Microsoft.Practices.Unity;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using VelreLor.AccountingCore.Metadata;
using System;
using System.Web.Http;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Controllers.v1;
using System.Web.Http.Description;
using VelreLor.WeatherService.Entities.DTOs;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/weatherservice")]
    [SageLicense(SageLicenseAttribute.LicenseLevels.ProjectManagement)]
    public class WeatherController : BaseApiController
    {
        /// <summary>
        /// Pre-fills a PJFRWeatherObservationPrefillWeatherDataDTO based on a zipcode
        /// </summary>
        /// <param name="dto">PJFRWeatherObservationPrefillWeatherDataDTO</param>
        /// <returns>PJFRWeatherObservationPrefillWeatherDataDTO</returns>
        [HttpPost]
        [ResponseType(typeof(PJFRWeatherObservationPrefillWeatherDataDTO))]
        [SagePermission()]
        [Route("getbyzipcode")]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupCommon)]
        [CLSCompliant(false)]
        public IHttpActionResult GetByZipcode(WeatherRequestByZipDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnect(HttpRequestContext);
            SQLServiceConfiguration.PJFRWeatherObservationWeatherDataService(_container);

            var pjfrWeatherObservationPrefillWeatherDataService = _container.Resolve<IPJFRWeatherObservationWeatherDataService>();

            // The zip code request travels in the POST body, and the service fills a prefill DTO
            // from it. CLSCompliant(false) on the method keeps CLS compliance checks from flagging
            // its signature.
            var results = pjfrWeatherObservationPrefillWeatherDataService.GetPrefillWeatherDataByZipCode(dto);

            return Ok(results);
        }

        /// <summary>
        /// Gets whether the user has accepted the Weather Service Disclaimer.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ResponseType(typeof(bool))]
        [SagePermission()]
        [Route("getuserhasaccepteddisclaimer")]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupCommon)]        
        public IHttpActionResult GetUserHasAcceptedWeatherServiceDisclaimer()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnect(HttpRequestContext);
            SQLServiceConfiguration.WeatherDisclaimerStatusRepository(_container);
            var repo = _container.Resolve<IWeatherDisclaimerStatusRepository>();

            // Although this only reads a flag, it is exposed as POST. The boolean is returned
            // directly as the response body.
            return Ok(repo.UserHasAcceptedWeatherDisclaimer());
        }

        /// <summary>
        /// Sets whether the user has accepted the Weather Service Disclaimer.
        /// </summary>
        /// <param name="userHasAcceptedDisclaimer"></param>
        [HttpPost]
        [ResponseType(typeof(void))]
        [SagePermission()]
        [Route("setuserhasaccepteddisclaimer")]
        [APIGroup(v1_0.ApiGroupKeys.ApiGroupCommon)]
        public IHttpActionResult SetUserHasAcceptedWeatherServiceDisclaimer(bool userHasAcceptedDisclaimer)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnect(HttpRequestContext);
            SQLServiceConfiguration.WeatherDisclaimerStatusRepository(_container);
            var repo = _container.Resolve<IWeatherDisclaimerStatusRepository>();
            // userHasAcceptedDisclaimer is a simple type, so Web API binds it from the query
            // string, e.g. ?userHasAcceptedDisclaimer=true, not from the body. A false value is
            // passed to the repository as-is.
            repo.SetUserAcceptedWeatherDisclaimer(userHasAcceptedDisclaimer);
            // Returns an empty 200. ResponseType(void) tells the API description that there is no
            // body.
            return Ok();
        }
    }
}

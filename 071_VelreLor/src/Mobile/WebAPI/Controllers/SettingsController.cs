using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingServices.ApplicationSettings;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Swashbuckle.Swagger.Annotations;
using Microsoft.Practices.Unity;
using System.Net;

namespace VelreLor.Mobile.WebAPI.Controllers
{
    /// <summary>
    /// Each action in this controller rebuilds the connection and settings-service registrations on
    /// every request before resolving ISettingsService.
    /// </summary>
    [RoutePrefix("api/usersettings")]
    public class SettingsController : BaseApiController
    {

        /// <summary>
        ///  List user settings from database
        /// </summary>
        [Route("get")]
        [ResponseType(typeof(List<Setting>))]
        [SagePermission]
        [HttpPost]
        [APIGroup("Common")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]

        public IHttpActionResult ListSettings(SettingsDTO settings)
        {
            // Register the QsContext, SQS, connection and optional load balancing proxy services.
            RegisterGlobalSQLConnect(_container);
            SQLServiceConfiguration.SettingsService(_container);
            RegisterServer(_container);

            // Get an instance of the Settings Service  
            var service = _container.Resolve<ISettingsService>();

            // Parameter is null.
            if (settings == null) return Content(HttpStatusCode.BadRequest, "Parameter is null.");

            // Call list settings in the the Settings Service and return the results.
            return Ok(service.ListSettingsSingleSetting(settings.MachineName, settings.ProductName, settings.SettingName));
        }

        /// <summary>
        /// The array is bound from the request body; each element is a Setting to store.
        /// </summary>
        [Route("add")]
        [SagePermission]
        [HttpPost]
        [APIGroup("Common")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]

        public IHttpActionResult AddSetting(Setting[] settingsArray)
        {
            // Register the QsContext, SQS, connection and optional load balancing proxy services.
            RegisterGlobalSQLConnect(_container);
            RegisterServer(_container);
            SQLServiceConfiguration.SettingsService(_container);

            // Get an instance of the Settings Service  
            var service = _container.Resolve<ISettingsService>();

            String response;

            // The string returned by CreateUserSettings is passed back unchanged in a 200
            // response.
            response = service.CreateUserSettings(settingsArray);

            return Ok(response);
        }

        [Route("delete")]
        [SagePermission]
        [HttpPost]
        [APIGroup("Common")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]

        public IHttpActionResult DeleteSetting(string settingName, string userName, string productName, string machineName)
        {
            // Register the QsContext, SQS, connection and optional load balancing proxy services.
            RegisterGlobalSQLConnect(_container);
            RegisterServer(_container);
            SQLServiceConfiguration.SettingsService(_container);

            // Get an instance of the Settings Service.
            var service = _container.Resolve<ISettingsService>();

            // Arguments are bound by name from the query string, so their order here follows the
            // service call, not the action signature.
            service.DeleteSetting(userName, machineName, productName, settingName);
         
            // The fixed message is returned whenever DeleteSetting does not throw; nothing here
            // reports whether a matching setting existed.
            return Ok("Setting deleted");
        }


    }
}

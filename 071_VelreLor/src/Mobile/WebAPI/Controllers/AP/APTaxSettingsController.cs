using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;

namespace VelreLor.Mobile.WebAPI.Controllers.AP
{
    /// <summary>
    /// Provides ASP.NET API for THE AP Application Settings.
    /// </summary>
    [RoutePrefix("api/aptaxsettings")]
    [SageLicense("MP")]
    public class APTaxSettingsController : BaseApiController
    {
        /// <summary>
        /// Calls the API to get the AP settings
        /// </summary>
        /// <returns>The HTTP response resulting from the call to the API</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route]
        [SagePermission()]
        [ResponseType(typeof(APTaxUsage))]
        [APIGroup(APIGroupEnum.AccountsPayable)]
        public IHttpActionResult RetrieveSettings()
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(
                HttpRequestContext,
                () => SQLServiceConfiguration.APApplicationSettingsSQLService(_container));

            // The settings service is resolved by the name "APApplicationSettingsSQLService" and
            // cast with as; if the registration is not the AP type the cast gives null and
            // GetSettings throws.
            var apSettings =
                    (_container.Resolve<IApplicationSettingsSQLService>(
                        "APApplicationSettingsSQLService") as IAPApplicationSettingsSQLService).GetSettings();

            return Ok(apSettings);

        }

    }
}

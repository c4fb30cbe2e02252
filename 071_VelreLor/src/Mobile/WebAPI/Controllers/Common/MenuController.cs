/*
 * Returns the application menu as raw JSON read from a file in App_Data. An app setting chooses
 * between the full menu file and one without the inbox and intelligence entries.
 */
using VelreLor.Mobile.WebAPI.Attributes;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/menu")]
    [SageLicense(Operator = Models.Enum.SageAuthorizationOperator.OR)]
    public class MenuController : BaseApiController
    {
        [HttpGet]
        [SagePermission]
        [Route("get")]
        [APIGroup("Common - Application Settings")]
        public HttpResponseMessage Get()
        {
            // The file text is sent unparsed, with UTF-8 and application/json, so invalid JSON in
            // the file reaches the client as is.
            string json = File.ReadAllText(this.GetMenuDataPath());
            return new HttpResponseMessage
            { 
                Content = new StringContent(json, Encoding.UTF8, "application/json"), 
                StatusCode = HttpStatusCode.OK 
            };
        }

        private string GetMenuDataPath()
        {
            // Convert.ToBoolean returns false for a missing setting, so the full menu is the
            // default. A value other than true or false throws FormatException.
            if (System.Convert.ToBoolean(ConfigurationManager.AppSettings["ExcludeInboxAndIntelligenceInMenu"],CultureInfo.CurrentCulture))
            {
                return HttpContext.Current.Server.MapPath("~/App_Data/menu_data_no_inbox_and_intelligence.json");
            }

            return HttpContext.Current.Server.MapPath("~/App_Data/menu_data.json");
        }
    }
}

using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;
using VelreLor.AccountingCore.Models;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;

namespace VelreLor.DppApi.Attributes
{
    /// <summary>
    /// Partner (DPP) access: a route naming an ApiId answers only a request carrying an X-DPPKey licence key, and
    /// only while the licence server holds a valid licence for that API. Without an ApiId the key is optional.
    /// </summary>
    public sealed class DPPAuthorizationAttribute : AuthorizeAttribute
    {
        public string ApiId { get; set; }

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            if (string.IsNullOrEmpty(ApiId))
            {
                return true;
            }

            var key = actionContext.Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-DPPKey").Value?.FirstOrDefault();
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new AuthorizationException(Strings.InvalidAPILicenseKey);
            }

            using (var licenseProxyService = new LicenseProxyService())
            {
                if (!new LicenseAdminService(licenseProxyService).CanUse(ApiId))
                {
                    throw new AuthorizationException(Strings.InvalidAPILicenseKey);
                }
            }

            return true;
        }
    }
}

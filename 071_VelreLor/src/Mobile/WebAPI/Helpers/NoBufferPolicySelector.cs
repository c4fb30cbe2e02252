using System;
using System.Web;
using System.Web.Http;
using System.Web.Http.WebHost;

/// <summary>
/// Custom policy selector to fix a problem related to Microsoft bug http://support.microsoft.com/kb/2822522
/// 
/// The KB article is Resolves an issue in which Web API consumes memory until the W3WP process is reaching the slow max memory limit.
/// It is required to use a custom buffer policy selector which returns false for the UseBufferedInputStream method on attachments
/// upload api controller action.
/// </summary>
namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Registered in place of the default selector so that upload requests stream their body
    /// instead of buffering it in memory.
    /// </summary>
    public class NoBufferPolicySelector : WebHostBufferPolicySelector
    {
        const string Action = "api/attachments/upload";

        public override bool UseBufferedInputStream(object hostContext)
        {
            HttpContextBase context = hostContext as HttpContextBase;
            // The match is a lower-cased substring test on path and query, so any URL containing
            // the upload route, query string included, is unbuffered.
            if (context != null &&
                context.Request.Url.PathAndQuery.ToLowerInvariant().Contains(Action))
            {
                return false;
            }
            // All other requests keep buffered input.
            return true;
        }

        public override bool UseBufferedOutputStream(System.Net.Http.HttpResponseMessage response)
        {
            return base.UseBufferedOutputStream(response);
        }
    }
}

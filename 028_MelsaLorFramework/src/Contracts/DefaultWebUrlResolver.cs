/*
 * Builds site URLs from a base URL and an action kind: view pages for a report, dashboard or
 * report part, scheduler views of a report or dashboard, an export root, and a web API area path.
 * Trailing slashes are trimmed first, so each added path joins with a single slash.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Contracts
{
    public class DefaultWebUrlResolver : IWebUrlResolver
    {
        /// <summary>
        /// Being virtual, it can be overridden to change individual routes while keeping the rest.
        /// </summary>
        public virtual string ResolveUrl(string baseUrl, WebUrlActionLink action, Guid? id = null, Dictionary<string, object> parameters = null, WebApiArea? actionArea = null)
        {
            // Null and empty are both rejected before any case is chosen, so even BaseUrl needs a
            // non-empty value.
            if (String.IsNullOrEmpty(baseUrl))
                throw new ArgumentNullException("baseUrl", "This URL is required.");

            var trimmedUrl = baseUrl.TrimEnd(new [] { '/' } );
            switch (action)
            {
                case WebUrlActionLink.BaseUrl:
                    // Returned untrimmed, so any trailing slash in the input is kept.
                    return baseUrl;
                case WebUrlActionLink.ViewReport:
                    return $"{trimmedUrl}/report/{id}/view";
                case WebUrlActionLink.ViewDashboard:
                    return $"{trimmedUrl}/dashboard/{id}/view";
                case WebUrlActionLink.ViewReportPart:
                    return $"{trimmedUrl}/reportpart/{id}/view";
                case WebUrlActionLink.DisplayReportByReportScheduler:
                    return $"{trimmedUrl}/report/{id}/view?scheduler=true";
                case WebUrlActionLink.DisplayDashboardByReportScheduler:
                    return $"{trimmedUrl}/dashboard/{id}/view?scheduler=true";
                case WebUrlActionLink.ExportAction:
                    // The site root that an export's relative image links are resolved against.
                    return trimmedUrl + "/";
                case WebUrlActionLink.WebApi:
                    // The web API's area, e.g. "x/api/image/".
                    return $"{trimmedUrl}/api/{actionArea?.ToString().ToLowerInvariant()}/";
                default:
                    // Any enum value without a case ends up here, including a number cast to the
                    // enum that names no member.
                    throw new ArgumentOutOfRangeException("action", action, "Invalid action.");
            }
        }
    }
}

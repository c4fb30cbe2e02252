/*
 * Carries the values a page header shows: role flags, access and first-visit state, a token, the
 * user's identity and the selected company.
 */
using System.Collections.Generic;
using System.Web;
using Dashboard.Core.Helpers;

namespace Dashboard.Core.Models
{
    public class HeaderModel
    {
        public bool IsCompanySelectorDisabled { get; set; }
        public bool AccessDenied { get; set; }
        public bool AppAdmin { get; set; }
        public bool DashboardDesigner { get; set; }
        public bool DashboardUser { get; set; }
        public bool TelteraAdmin { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Created empty in the constructor and read-only from outside, so callers fill this list
        /// rather than replace it.
        /// </summary>
        public List<IDictionary<string, string>> CompanyList { get; private set; }
        public bool FirstTime { get; set; }
        public string UserId { get; set; }
        public string UserDisplayName { get; set; }
        public string SelectedCompanyName { get; set; }

        public HeaderModel()
        {
            CompanyList = new List<IDictionary<string, string>>();
        }
    }
}

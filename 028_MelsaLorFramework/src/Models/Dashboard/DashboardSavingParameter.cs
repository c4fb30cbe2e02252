using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MelsaLor.Framework.Models.Dashboard
{
    /// <summary>
    /// The parameter used for requesting to save a dashboard from web service.
    /// </summary>
    public class DashboardSavingParameter
    {
        /// <summary>
        /// A flag indicating whether the current user wants to save this dashboard as a new one
        /// </summary>
        public bool SaveAs { get; set; }

        /// <summary>
        /// The data of a dashboard to save
        /// </summary>
        public DashboardDefinition Dashboard { get; set; }
    }
}

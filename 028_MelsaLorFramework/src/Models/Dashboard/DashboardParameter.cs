using System;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.Dashboard
{
    /// <summary>
    /// The parameter used for requesting to load a dashboard from web service.
    /// </summary>
    public class DashboardParameter
    {
        /// <summary>
        /// All of the data of a dashboard
        /// </summary>
        public DashboardDefinition Dashboard { get; set; }

        /// <summary>
        /// The id of the requested dashboard
        /// </summary>
        public Guid? DashboardId { get; set; }

        /// <summary>
        /// The current section of the report development user interface for which the dashboard is being loaded
        /// </summary>
        public DashboardSection Section { get; set; }
    }
}

/*
 * Reports whether full exception details may be sent to clients, based on the customErrors mode in
 * the root web configuration.
 */
using System.Web.Configuration;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    public class WebConfigurationUtility
    {
        /// <summary>
        /// True when custom errors are switched off in the web configuration.
        /// </summary>
        public static bool ShouldSupplyFullException
        {
            get
            {
                bool showFullErrors = false;
                try
                {
                    // Each read of the property opens the site-root configuration at path "/"
                    // again.
                    CustomErrorsSection section = (CustomErrorsSection)WebConfigurationManager.OpenWebConfiguration("/").GetSection("system.web/customErrors");
                    // A missing section, any mode other than Off (such as On or RemoteOnly), or
                    // any failure while opening the configuration all yield false.
                    if (section != null)
                    {
                        if (section.Mode == CustomErrorsMode.Off)
                        {
                            showFullErrors = true;
                        }
                    }
                }
                catch
                {
                    showFullErrors = false;
                }
                return showFullErrors;
            }
        }
    }
}

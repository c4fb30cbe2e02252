using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MobileDashboard
{
    /// <summary>
    /// The mobile dashboard web app (Global.asax): its routes, its log, and the settings its controllers read.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        /// <summary>The SQL Server instance of the company and global configuration databases (appSetting "InstanceName").</summary>
        public static string InstanceName => ConfigurationManager.AppSettings["InstanceName"];

        /// <summary>The reporting engine user the app calls the engine as: its access token (appSetting "AdminUser").</summary>
        public static string AdminUser => ConfigurationManager.AppSettings["AdminUser"];

        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Dashboards", id = UrlParameter.Optional });
        }
    }
}

/*
 * OWIN entry point: Configuration runs the auth setup, which is empty, and then initializes the
 * mobile account through SqlAccountInitializationHelper.
 */
using Microsoft.Owin;
using Owin;
using VelreLor.Mobile.WebAPI.Helpers;

[assembly: OwinStartup(typeof(VelreLor.Mobile.WebAPI.Startup))]
namespace VelreLor.Mobile.WebAPI
{
    public class Startup
    {
        public void ConfigureAuth(IAppBuilder app)
        {
        }

        public void Configuration(IAppBuilder app)
        {
            ConfigureAuth(app);
            //Initialize the mobile account
            SqlAccountInitializationHelper.InitializeMobileAccount();
        }
    }
}

/*
 * OWIN startup class whose two configuration hooks do nothing.
 */
using Owin;

namespace VelreLor.DppApi
{
    public class Startup
    {
        public void ConfigureAuth(IAppBuilder app)
        {
        }

        public void Configuration(IAppBuilder app)
        {
        }
    }
}

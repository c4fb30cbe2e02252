/*
 * Nancy module that reads and stores per-module style settings through IStyleLogic, passing
 * "style" to the TelteraModule base. The constructor registers two routes keyed by moduleKey: GET
 * returns the stored style string for that key, and POST binds a ModuleStyle from the request and
 * hands it to the logic. Both handlers run inside ExecuteInMornitoringContext with false as the
 * first argument; GET passes the route parameters as the second argument and POST passes null.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Style;
using MelsaLor.Logic.Tenant;
using Nancy.ModelBinding;

namespace MelsaLor.API.Styling
{
    public class StyleModule : TelteraModule
    {
        private readonly IStyleLogic styleLogic;

        public StyleModule(
            IStyleLogic styleLogic,
            IAuthorizationLogic authenticationLogic, 
            IUserLogic userLogic, 
            ITenantLogic tenantLogic,
            IExtensibilityFactory extensibility)
            : base(extensibility, authenticationLogic, userLogic, tenantLogic, "style")
        {
            this.styleLogic = styleLogic;
            SetupRoutes();
        }

        private void SetupRoutes()
        {
            Get["/{moduleKey}"] = parameters =>
                ExecuteInMornitoringContext(false, (object)parameters, () =>
                    GetStyleOfModule(parameters.moduleKey));

            Post["/{moduleKey}"] = parameters =>
                ExecuteInMornitoringContext(false, null, () =>
                    SetStyleForModule(parameters));
        }

        private string GetStyleOfModule(string moduleKey)
        {
            var result = styleLogic.GetStyleOfModule(moduleKey);
            return result;
        }

        private void SetStyleForModule(dynamic parameters)
        {
            var bind = this.Bind<ModuleStyle>();
            styleLogic.SetStyleForModule(bind);
        }
    }
}

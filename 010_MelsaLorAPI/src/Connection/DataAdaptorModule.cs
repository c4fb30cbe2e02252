/*
 * Serves one GET route at the module root that asks the injected IConnectionLogic for its
 * supported adaptors and returns them as JSON. The lookup runs inside the base module's
 * ExecuteInMornitoringContext with no parameter object.
 */
using MelsaLor.API.Helper;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;

namespace MelsaLor.API.Connection
{
    public class DataAdaptorModule : TelteraModule
    {
        /// <summary>
        /// Assigned in the constructor and read by the root route handler each time that route is
        /// requested.
        /// </summary>
        private readonly IConnectionLogic connectionLogic;

        public DataAdaptorModule(IConnectionLogic connectionLogic,
                                        IAuthorizationLogic authenticationLogic,
                                        IUserLogic userLogic,
                                        ITenantLogic tenantLogic,
                                        IExtensibilityFactory extensibility)
                    : base(extensibility, authenticationLogic, userLogic, tenantLogic, "dataadaptor")
        {
            this.connectionLogic = connectionLogic;
            
            Get["/"] = parameters => ExecuteInMornitoringContext(false, null, () =>
            {
                var connections = this.connectionLogic.GetSupportedAdaptors();
                return Response.AsJson(connections);
            });
        }
    }
}

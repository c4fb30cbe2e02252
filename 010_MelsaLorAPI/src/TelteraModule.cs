using System;
using System.Linq;
using System.Threading;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using Nancy;

namespace MelsaLor.API
{
    /// <summary>
    /// The base of the API's modules: the module's path, and the monitored run of a route, which
    /// sets the caller's user context (from the access_token and current_tenant headers, or from a
    /// token the route read itself) on the request's thread for the time of the action.
    /// </summary>
    public abstract class TelteraModule : NancyModule
    {
        protected const string accessTokenKey = "access_token";
        protected const string currentTenantKey = "current_tenant";

        protected IAuthorizationLogic authorizationLogic;
        protected IUserLogic userLogic;
        protected ITenantLogic tenantLogic;

        protected TelteraModule()
        {
        }

        protected TelteraModule(string modulePath)
            : base(modulePath)
        {
        }

        protected TelteraModule(IExtensibilityFactory extensibility, IAuthorizationLogic authorizationLogic,
            IUserLogic userLogic, ITenantLogic tenantLogic, string modulePath)
            : base(modulePath)
        {
            this.authorizationLogic = authorizationLogic;
            this.userLogic = userLogic;
            this.tenantLogic = tenantLogic;
        }

        /// <summary>
        /// Runs the action; with isInvokeBefore, first loads the user context of the request's
        /// access token (a request without one runs as no user); a given access token (a form
        /// post's) is used instead. The user action names what the caller does.
        /// </summary>
        protected T ExecuteInMornitoringContext<T>(bool isInvokeBefore, object parameters, Func<T> action, bool requiresSecured = false,
            string userAction = null, string accessToken = null, string currentTenant = null)
        {
            if (!string.IsNullOrEmpty(accessToken))
            {
                return RunInUserContext(accessToken, currentTenant, action);
            }

            return isInvokeBefore
                ? RunInUserContext(Request.Headers[accessTokenKey].FirstOrDefault(), Request.Headers[currentTenantKey].FirstOrDefault(), action)
                : action();
        }

        /// <summary>
        /// Runs the action in the user context of the access token the route read itself (a form
        /// post, where no header can be set), else as the other form does.
        /// </summary>
        protected T ExecuteInMornitoringContext<T>(bool requiresSecured, object parameters, Func<T> action,
            bool isInvokeBefore, string accessToken, string currentTenant)
        {
            return ExecuteInMornitoringContext(isInvokeBefore, parameters, action, requiresSecured, null, accessToken, currentTenant);
        }

        /// <summary>The validated token of the request's access_token header.</summary>
        protected AccessTokenInfo GetCurrentUserAccessTokenInfo()
        {
            return userLogic.ValidateAccessToken(Request.Headers[accessTokenKey].FirstOrDefault(), ParseTenant(Request.Headers[currentTenantKey].FirstOrDefault()));
        }

        /// <summary>
        /// The tenant the caller has selected: the given one, else the current_tenant header's,
        /// else the tenant of the request's access token (none without a token).
        /// </summary>
        protected Guid? GetSelectedTenantAccessInfo(string currentTenant = "")
        {
            var selectedTenant = ParseTenant(string.IsNullOrEmpty(currentTenant) ? Request.Headers[currentTenantKey].FirstOrDefault() : currentTenant);
            return selectedTenant ?? (string.IsNullOrEmpty(Request.Headers[accessTokenKey].FirstOrDefault()) ? null : GetCurrentUserAccessTokenInfo().TenantId);
        }

        private T RunInUserContext<T>(string accessToken, string currentTenant, Func<T> action)
        {
            if (string.IsNullOrEmpty(accessToken) || userLogic == null || authorizationLogic == null)
            {
                return action();
            }

            var selectedTenantId = ParseTenant(currentTenant);
            var token = userLogic.ValidateAccessToken(accessToken, selectedTenantId);
            var principal = Thread.CurrentPrincipal;
            Thread.CurrentPrincipal = authorizationLogic.LoadContext(token.UserName, token.TenantId, selectedTenantId ?? token.TenantId);
            try
            {
                return action();
            }
            finally
            {
                Thread.CurrentPrincipal = principal;
            }
        }

        private static Guid? ParseTenant(string tenant)
        {
            return string.IsNullOrEmpty(tenant) ? null : Guid.Parse(tenant);
        }
    }
}

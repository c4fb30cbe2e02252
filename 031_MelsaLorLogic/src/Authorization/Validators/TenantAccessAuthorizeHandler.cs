using System;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.Authorization.Validators
{
    /// <summary>
    /// Enclosed the current info of a tenant
    /// </summary>
    public class TenantAccessHandlerContext
    {
        #region Properties

        private Guid? _tenantId;
        private ISystemRepository _systemRepository;

        /// <summary>
        /// Nullable, so a context can be built with no tenant set; any consumer has to handle the
        /// null case.
        /// </summary>
        public Guid? TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        /// <summary>
        /// The repository travels with the context, so the handler uses whatever instance the
        /// caller supplied.
        /// </summary>
        public ISystemRepository Repository
        {
            get { return _systemRepository; }
            set { _systemRepository = value; }
        }

        #endregion
    }

    /// <summary>
    /// Determines the access rights of a tenant
    /// </summary>
    public class TenantAccessAuthorizeHandler : IAuthorizationValidatorHandler<TenantAccessHandlerContext>
    {
        /// <summary>
        /// A system admin may work in any tenant; anyone else only in the tenant of the signed-in
        /// user (no tenant means the system level), and only while that tenant exists and is active.
        /// </summary>
        public void Execute(TenantAccessHandlerContext context)
        {
            if (AuthorizationService.IsSystemAdmin())
            {
                return;
            }

            var user = UserContext.Current?.CurrentUser;
            if (user == null || context.TenantId != user.TenantId)
            {
                throw new UnAuthorizeException();
            }

            if (context.TenantId.HasValue && context.Repository != null)
            {
                var tenant = context.Repository.GetTenantById(context.TenantId);
                if (tenant == null || !tenant.Active)
                {
                    throw new UnAuthorizeException();
                }
            }
        }
    }
}

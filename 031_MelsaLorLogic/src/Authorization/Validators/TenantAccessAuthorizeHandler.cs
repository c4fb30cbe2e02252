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
    }
}

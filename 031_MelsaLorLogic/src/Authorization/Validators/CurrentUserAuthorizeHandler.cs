using System;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Logic.Authorization.AuthorizeHandler;

namespace MelsaLor.Logic.Authorization.Validators
{
    /// <summary>
    /// Enclosed the current info of a user
    /// </summary>
    public class CurrentUserHandlerContext
    {
        #region Properties

        private Guid _userId;

        /// <summary>
        /// Not nullable: a context left unset carries Guid.Empty.
        /// </summary>
        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        #endregion
    }

    /// <summary>
    /// Determines the access rights of a user
    /// </summary>
    public class CurrentUserAuthorizeHandler : IAuthorizationValidatorHandler<CurrentUserHandlerContext>
    {
    }
}

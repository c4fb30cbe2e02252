using System;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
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
        /// <summary>
        /// Only the signed-in user may act on his own account.
        /// </summary>
        public void Execute(CurrentUserHandlerContext context)
        {
            var user = UserContext.Current?.CurrentUser;
            if (user == null || user.Id != context.UserId)
            {
                throw new UnAuthorizeException();
            }
        }
    }
}

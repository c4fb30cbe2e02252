using VelreLor.Mobile.WebAPI.Controllers;
using System;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Calls into SecuredAccountManager so that its types are loaded before Unity has to resolve ISecuredAccount.
    /// This has to be called somewhere at system startup.
    /// </summary>
    public static class SqlAccountInitializationHelper
    {
        /// <summary>
        /// Calls the operation in SecuredAccountManager to prompt its registration in the Unity Container
        /// </summary>
        public static void InitializeMobileAccount()
        {
            // The result is discarded. The call is made only for its side effect of loading
            // SecuredAccountManager's types before Unity resolves ISecuredAccount.
            Sage.BISQL.SecuredAccounts.SecuredAccountManager.GetServerForMobile(BaseApiController.DATABASEINSTANCE, default(Guid));
        }

        /// <summary>
        /// Calls the operation in SecuredAccountManager to prompt its registration in the Unity Container
        /// </summary>
        public static void InitializeCRE300APIAccount()
        {
            // The result is discarded. The call is made for the same type-loading side effect as
            // InitializeMobileAccount.
            Sage.BISQL.SecuredAccounts.SecuredAccountManager.GetServerForCRE300API(BaseApiController.DATABASEINSTANCE, default(Guid));
        }
    }
}

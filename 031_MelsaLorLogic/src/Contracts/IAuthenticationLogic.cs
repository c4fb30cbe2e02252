using System;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;

namespace MelsaLor.Logic.Contracts
{
    /// <summary>
    /// Login takes a callback that receives the granted token and user and returns the token handed
    /// back to the caller.
    /// </summary>
    public interface IAuthenticationLogic
    {
        /// <summary>
        /// Log In
        /// </summary>
        /// <param name="userCredential">Username and password</param>
        AccessToken Login(Credential userCredential, Func<AccessToken, User, AccessToken> func);

        /// <summary>
        /// Logout
        /// </summary>
        /// <param name="userName">Username</param>
        /// <returns>Is successfully Logged out</returns>
        bool Logout(string userName, Guid? tenantId);

        /// <summary>
        /// Check Whether Access Token Is Valid
        /// </summary>
        /// <param name="accessToken">Access Token Key</param>
        AccessTokenInfo ValidateAccessToken(string accessToken, Guid? selectedTenantId);

        /// <summary>
        /// get auto created access token
        /// </summary>
        /// <param name="userName">username</param>
        AccessToken GetAutoAccessToken(string userName, Guid? tenantId, string tenantDisplayId = "");
    }
}

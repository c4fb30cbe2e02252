/*
 * Contract for credential checks, access token granting, token encryption and decryption, password
 * hashing and salted hash computing.
 */
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;

namespace MelsaLor.Logic.Contracts
{
    public interface IAuthenticationService
    {
        bool Authenticate(Credential userCredential, User user);
        /// <summary>
        /// autoToken defaults to false when callers leave it out.
        /// </summary>
        AccessToken GrantAccessToken(User user, bool autoToken = false);
        void HashPassword(UserDetail user);

        string EncryptAccessToken(AccessTokenInfo tokenInfo);

        AccessTokenInfo DecryptAccessToken(string accessToken);

        string ComputeHash(string data, string salt);
    }
}

/*
 * Checks passwords by hashing them with the user's stored salt and comparing the result with the
 * stored hash, and turns access token data into a token string and back. A token is the token data
 * serialized to JSON and encrypted with the system pass phrase; decryption reverses this and
 * treats any failure as no token. Token issue times are set in UTC, which ValidateAccessToken in
 * the stand-alone logic compares with the current UTC time.
 */
using System;
using MelsaLor.Framework;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using Newtonsoft.Json;

namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Checks passwords against the salted hashes the system repository stores, and seals access
    /// tokens (the token payload as JSON) with the system pass phrase.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly CryptographyService _cryptographyService = new CryptographyService();

        public bool Authenticate(Credential userCredential, User user)
        {
            // A missing user, password, hash or salt always fails instead of being hashed.
            if (user == null || string.IsNullOrEmpty(userCredential?.Password)
                || string.IsNullOrEmpty(user.PasswordHash) || string.IsNullOrEmpty(user.PasswordSalt))
            {
                return false;
            }
            // The same password and salt must give exactly the stored hash string.
            return ComputeHash(userCredential.Password, user.PasswordSalt) == user.PasswordHash;
        }

        public AccessToken GrantAccessToken(User user, bool autoToken = false)
        {
            // IssueDate is the UTC time the token is granted, which the token timeout is measured
            // from.
            var tokenInfo = new AccessTokenInfo
            {
                UserName = user.UserName,
                TenantId = user.TenantId,
                TenantUniqueName = user.TenantDisplayId,
                IssueDate = DateTime.UtcNow,
                AutoToken = autoToken
            };
            return new AccessToken
            {
                Token = EncryptAccessToken(tokenInfo),
                Tenant = user.TenantId,
                CultureName = user.CultureName,
                DateFormat = user.DateFormat,
                SystemAdmin = user.SystemAdmin
            };
        }

        public void HashPassword(UserDetail user)
        {
            string hash, salt;
            // A null password is hashed as an empty string; the hash and salt are written back to
            // the user.
            _cryptographyService.CreateHash(user.Password ?? string.Empty, out hash, out salt);
            user.PasswordHash = hash;
            user.PasswordSalt = salt;
        }

        public string EncryptAccessToken(AccessTokenInfo tokenInfo)
        {
            // The whole token payload is serialized to JSON and then encrypted with the system
            // pass phrase.
            return JsonConvert.SerializeObject(tokenInfo).Encrypt(SystemConfiguration.PassPhrase);
        }

        public AccessTokenInfo DecryptAccessToken(string accessToken)
        {
            if (string.IsNullOrEmpty(accessToken)) return null;
            try
            {
                // Any decryption or deserialization error makes DecryptAccessToken return null
                // instead of throwing.
                return JsonConvert.DeserializeObject<AccessTokenInfo>(accessToken.Decrypt(SystemConfiguration.PassPhrase));
            }
            catch (Exception)
            {
                // A token that was not sealed with this pass phrase is no token.
                return null;
            }
        }

        public string ComputeHash(string data, string salt)
        {
            return _cryptographyService.ComputeHash(data, salt);
        }
    }
}

/*
 * Checks sign-in and access tokens against users kept in the system repository. Login resolves the
 * tenant, finds the user and checks the password and account state before the authentication
 * service grants a token. ValidateAccessToken decrypts a token and applies the global token
 * timeout. GetAutoAccessToken grants a token for a known user with no password check. All three
 * paths use the same tenant and user lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Sign-in when both back end and front end stand alone: users and their password hashes are
    /// kept in the system repository, and tokens are issued by the authentication service.
    /// </summary>
    public class AllStandAloneAuthenticationLogic : IAuthenticationLogic
    {
        private readonly ISystemRepository _repository;
        private readonly IAuthenticationService _authenticationService;

        public AllStandAloneAuthenticationLogic(ISystemRepository repository, IAuthenticationService authenticationService)
        {
            _repository = repository;
            _authenticationService = authenticationService;
        }

        public AccessToken Login(Credential userCredential, Func<AccessToken, User, AccessToken> func)
        {
            // The tenant display ID, when given, wins over the tenant name.
            var tenantId = GetTenantId(userCredential.TenantName, userCredential.TenantDisplayID);
            var user = FindUser(userCredential.UserName, tenantId);
            // An unknown user and a wrong password raise the same message, and they are checked
            // before the active and locked states.
            if (user == null || !_authenticationService.Authenticate(userCredential, user))
            {
                throw new UnAuthorizeException(Messages.UserManagementInvalidPassword);
            }
            if (!user.Active)
            {
                throw new UnAuthorizeException(Messages.UserInActive);
            }
            // Locked is compared with true, so a null Locked lets the sign-in go on.
            if (user.Locked == true)
            {
                throw new UnAuthorizeException(Messages.UserFailedLoginAttempts);
            }

            var token = _authenticationService.GrantAccessToken(user);
            // The caller may pass a function that builds the returned token from the granted token
            // and the user; without one the granted token is returned.
            return func != null ? func(token, user) : token;
        }

        public bool Logout(string userName, Guid? tenantId)
        {
            // Tokens carry their own issue time and are not stored, so there is nothing to revoke here.
            return !string.IsNullOrEmpty(userName);
        }

        public AccessTokenInfo ValidateAccessToken(string accessToken, Guid? selectedTenantId)
        {
            var tokenInfo = _authenticationService.DecryptAccessToken(accessToken);
            if (tokenInfo == null || string.IsNullOrEmpty(tokenInfo.UserName))
            {
                throw new UnAuthorizeException(Messages.UserManagementAccessTokenIsNotValid);
            }

            // A missing global setting or a timeout of zero or less means tokens never expire.
            var timeout = _repository.GetGlobalSetting()?.TokenTimeout ?? 0;
            // With a timeout of 30, a token issued at 10:00 UTC is refused from just after 10:30
            // UTC.
            if (timeout > 0 && tokenInfo.IssueDate.AddMinutes(timeout) < DateTime.UtcNow)
            {
                throw new UnAuthorizeException(Messages.UserManagementAccessTokenIsNotValid);
            }
            return tokenInfo;
        }

        public AccessToken GetAutoAccessToken(string userName, Guid? tenantId, string tenantDisplayId = "")
        {
            // A display ID replaces any tenantId passed in, even when it resolves to no tenant.
            if (!string.IsNullOrEmpty(tenantDisplayId))
            {
                tenantId = GetTenantId(null, tenantDisplayId);
            }
            var user = FindUser(userName, tenantId);
            // No user gives null instead of an exception, and the token is marked as an auto
            // token.
            return user == null ? null : _authenticationService.GrantAccessToken(user, true);
        }

        private Guid? GetTenantId(string tenantName, string tenantDisplayId)
        {
            // The display ID is trimmed and the first matching tenant is used; no match gives
            // null.
            if (!string.IsNullOrWhiteSpace(tenantDisplayId))
            {
                return _repository.GetTenantsByTenantDisplayIds(new List<string> { tenantDisplayId.Trim() }).FirstOrDefault()?.Id;
            }
            if (!string.IsNullOrWhiteSpace(tenantName))
            {
                return _repository.GetTenantByName(tenantName.Trim())?.Id;
            }
            return null;
        }

        private User FindUser(string userName, Guid? tenantId)
        {
            if (string.IsNullOrEmpty(userName)) return null;
            // The global AllowDuplicateUser setting is read once and handed to the lookup as a
            // function; with no setting it is false.
            var allowDuplicateUser = _repository.GetGlobalSetting()?.AllowDuplicateUser ?? false;
            return _repository.GetUserByUserNameAndTenantId(new UserDetail { UserName = userName, TenantId = tenantId }, () => allowDuplicateUser, false);
        }
    }
}

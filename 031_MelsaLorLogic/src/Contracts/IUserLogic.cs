using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.UserManagement;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    /// <summary>
    /// User logic interface
    /// </summary>
    public interface IUserLogic
    {
        /// <summary>
        /// Gets the users by tenant.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <returns></returns>
        List<UserDetail> GetUsersByTenant(Guid? tenantId);

        /// <summary>
        /// Gets the users by tenant.
        /// </summary>
        /// <param name="pagedRequest">The paged request.</param>
        /// <returns></returns>
        PagedResult<List<UserDetail>> LoadUsersByTenant(PagedRequest pagedRequest);

        /// <summary>
        /// Paged user listing driven by a user-specific request type, unlike LoadUsersByTenant
        /// which takes a plain PagedRequest; the request carries any filters beyond tenant.
        /// </summary>
        PagedResult<List<UserDetail>> LoadUsers(UserPagedRequest userPagedRequest);

        /// <summary>
        /// Logins the specified user credential.
        /// </summary>
        /// <param name="userCredential">The user credential.</param>
        /// <returns></returns>
        AccessToken Login(Credential userCredential);

        /// <summary>
        /// Log out the user
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="tenantId"></param>
        /// <param name="tenantName"></param>
        /// <returns></returns>
        bool Logout(string userName, Guid? tenantId, string tenantName = "");

        /// <summary>
        /// Gets the automatic access token.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="tenantDisplayId">The tenant display id.</param>
        /// <returns></returns>
        AccessToken GetAutoAccessToken(string userName, Guid? tenantId, string tenantDisplayId = "");

        /// <summary>
        /// Adds or updates the user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="setDefaultStatus"> Set default user's status or not</param>
        /// <returns></returns>
        User AddOrUpdateUser(UserDetail user, bool setDefaultStatus = true);

        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        bool DeleteUser(Guid userId);

        /// <summary>
        /// Validate AccessToken
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="selectedTenantId"></param>
        /// <returns></returns>
        AccessTokenInfo ValidateAccessToken(string accessToken, Guid? selectedTenantId);

        /// <summary>
        /// Encrypt user infomation
        /// Description:
        /// User infomation will be encrypt with user's username and tenant id 
        /// The encrypted string is generated from async method
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        string EncryptUserInfo(UserDetail user);

        /// <summary>
        /// Send link password to user
        /// </summary>
        /// <param name="passwordOption"></param>
        /// <returns></returns>
        bool SendLinkPassword(PasswordOption passwordOption);

        /// <summary>
        /// Update user activation status.
        /// </summary>
        /// <param name="user"></param>
        /// <returns>User</returns>
        UserDetail UpdateUserActivationStatus(UserDetail user);

        /// <summary>
        /// Saves the security question.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        UserDetail SaveSecurityQuestion(UserDetail user);

        /// <summary>
        /// Overload of ResetPassword taking the base User and returning only success; the
        /// UserDetail overload instead returns an AccessToken so the caller can sign in straight
        /// after the reset. Overload resolution picks by the argument's static type, so a
        /// UserDetail passed as User reaches this one.
        /// </summary>
        bool ResetPassword(User user);

        /// <summary>
        /// Verify a password link.
        /// </summary>
        /// <param name="userVerification">The user verification</param>
        /// <returns>UserVerification</returns>
        UserVerification VerifyPasswordLink(UserVerification userVerification);

        /// <summary>
        /// Resets the password.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        AccessToken ResetPassword(UserDetail user);

        /// <summary>
        /// Save password profile
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        AccessToken SavePasswordProfile(UserDetail user);

        /// <summary>
        /// Save password and security question
        /// The tow method are often used together, that is why It is merged to one method
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns>The Access Token</returns>
        AccessToken SavePasswordAndSecurityQuestion(UserDetail user);

        /// <summary>
        /// Get list of security question for forgot password page. 
        /// It will contain all question for guest and security question that current user chooses to support localization
        /// </summary>
        /// <param name="userDetail">The selected user</param>
        /// <returns>List of UserSecurityQuestion</returns>
        List<UserSecurityQuestion> GetSecurityQuestionForgotPassword(UserDetail userDetail);

        /// <summary>
        /// Validate password link expiration
        /// </summary>
        /// <param name="userVerification">The user verification</param>
        /// <returns></returns>
        ValidateExpiration ValidateExpirationPasswordLink(UserDetail userVerification);

        /// <summary>
        /// Reset authentication logic
        /// </summary>
        void ResetAuthenticationLogic();

        /// <summary>
        /// Validates the security question.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="securityPolicy">The security policy</param>
        /// <returns></returns>
        bool ValidateSecurityQuestion(UserDetail user, SecurityPolicy securityPolicy = null);

        /// <summary>
        /// External User Added Or Updated
        /// </summary>
        /// <param name="user">User</param>
        /// <returns>User</returns>
        User ExternalUserAddedOrUpdated(UserDetail user);

        /// <summary>
        /// Check existing user
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        User CheckExistingUser(User user);

        /// <summary>
        /// Get current User info
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <returns>User</returns>
        User GetCurrentUser(Guid? userId = null);

        /// <summary>
        /// Get Allowed Sharing Users For Access
        /// </summary>
        /// <param name="param">The sharing parameter</param>
        /// <returns>List of User</returns>
        List<UserDetail> GetAllowedSharingUsersForAccess(SharingRoleUserParameter param);

        /// <summary>
        /// Paged form of GetAllowedSharingUsersForAccess; takes the same parameter, so paging
        /// details must travel inside SharingRoleUserParameter.
        /// </summary>
        PagedResult<List<UserDetail>> GetAllowedSharingUsersForAccessWithPaging(SharingRoleUserParameter param);

        /// <summary>
        /// Get localized user question
        /// </summary>
        /// <param name="userSecurityQuestions"></param>
        void GetUserQuestionCulture(List<UserSecurityQuestion> userSecurityQuestions);

        /// <summary>
        /// Checks a proposed change to a user's roles before it is saved, given the role ids being
        /// removed and added for that user; a false result means the change should not be applied.
        /// </summary>
        bool ValidateUserRoleAssociationInfo(List<Guid> removedRoleIds, List<Guid> addedRoleIds, Guid userId);

        /// <summary>
        /// Update user profile
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        User UpdateUserProfile(UserDetail user);

        /// <summary>
        /// Takes no arguments, so it checks the system as a whole; callers use it before removing
        /// or demoting a system administrator so that at least one remains.
        /// </summary>
        bool ValidateLastSystemAdmin();

        /// <summary>
        /// Gets the users by tenant without permission.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="includeSystemAdmin">Include SystemAdmin users</param>
        /// <returns></returns>
        List<UserDetail> GetUsersByTenantWithoutPermission(Guid? tenantId, bool includeSystemAdmin = false);

        /// <summary>
        /// Gets the authentication logic.
        /// </summary>
        /// <value>
        /// The authentication logic.
        /// </value>
        IAuthenticationLogic AuthenticationLogic { get; }
    }
}

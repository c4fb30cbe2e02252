/*
 * Exposes user-management operations over HTTP as a Nancy module. The constructor registers every
 * route, and each handler takes its input from the request body via Bind or from route segments,
 * runs its work inside ExecuteInMornitoringContext, and returns JSON built by
 * JsonUtcResult.CreateResponse with status OK. All user work goes to the injected IUserLogic, and
 * the module keeps no other state. Some routes wrap the logic's result in an OperationResult with
 * Success and Data, while others return the logic's value directly, so clients must expect both
 * response shapes.
 */
using System;
using System.Collections.Generic;
using Nancy;
using Nancy.ModelBinding;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.API.Connection
{
    public class UserModule : TelteraModule
    {
        /// <summary>
        /// Routes exist only once this constructor has run. Handlers use either the captured
        /// userLogic parameter or the this.userLogic field, and both refer to the same instance.
        /// </summary>
        public UserModule(IUserLogic userLogic)
        {
            // This assignment comes before any route is defined. Handlers that read the field,
            // such as the tenant and paging routes, rely on it being set.
            this.userLogic = userLogic;
            Get["api/user/current"] = parameters =>
            {
                var user = ExecuteInMornitoringContext(true, null, () =>
                {
                    // No request data is read here. Whatever GetCurrentUser returns is sent as
                    // Data with Success forced to true.
                    var result = userLogic.GetCurrentUser();
                    return JsonUtcResult.CreateResponse(new OperationResult() { Data = result, Success = true }, HttpStatusCode.OK);
                });

                return user;
            };

            Get["api/users/all/{tenantId?}"] = parameters =>
            {
                // The tenant segment is optional, so a request to api/users/all without it yields
                // an empty or null id. This conversion runs outside the monitoring context, while
                // the parsing below runs inside it.
                var id = Convert.ToString((object)parameters.tenantId);

                // The raw id string, not the parsed Guid, is handed to ExecuteInMornitoringContext
                // as its second argument. This route passes false as the first argument, as do the
                // userdetails and both sharingrole routes, where the other routes pass true.
                var result = ExecuteInMornitoringContext(false, id, () =>
                {
                    Guid? tenantId = null;
                    // An empty id leaves tenantId null, and that null reaches GetUsersByTenant. A
                    // non-empty id that is not a valid Guid makes Guid.Parse throw FormatException
                    // inside the delegate, and ExecuteInMornitoringContext then decides what
                    // response follows.
                    if (!string.IsNullOrEmpty(id))
                    {
                        tenantId = Guid.Parse(id);
                    }

                    var users = this.userLogic.GetUsersByTenant(tenantId);
                    return JsonUtcResult.CreateResponse(users, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users"] = parameters =>
            {
                // Binding happens before ExecuteInMornitoringContext is entered, so a body that
                // Nancy cannot bind fails outside that wrapper. This holds on every route that
                // calls Bind.
                var pagedRequest = this.Bind<PagedRequest>();
                var result = ExecuteInMornitoringContext(true, pagedRequest, () =>
                {
                    // The paged result is returned raw, not wrapped in an OperationResult.
                    var users = this.userLogic.LoadUsersByTenant(pagedRequest);
                    return JsonUtcResult.CreateResponse(users, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/userdetails"] = parameters =>
            {
                var pageRequest = this.Bind<UserPagedRequest>();
                var result = ExecuteInMornitoringContext(false, pageRequest, () =>
                   {
                       var users = userLogic.LoadUsers(pageRequest);
                       return JsonUtcResult.CreateResponse(users, HttpStatusCode.OK);
                   });

                return result;
            };

            Post["api/users/login"] = parameters =>
            {
                var credential = this.Bind<Credential>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    var accessToken = userLogic.Login(credential);

                    var operationResult = new OperationResult { Success = true, Data = accessToken };

                    // An expired password still counts as a successful login. The token is
                    // returned as Data with Success true, and one message with an empty Key
                    // carries the PasswordExpired text, so clients must check Messages or
                    // IsExpired rather than Success.
                    if (accessToken.IsExpired)
                    {
                        operationResult.Messages = new List<ModelError>();
                        operationResult.Messages.Add(new ModelError() { Key = string.Empty, Detail = MelsaLor.Resource.Messages.PasswordExpired });
                        return JsonUtcResult.CreateResponse(operationResult, HttpStatusCode.OK);
                    }

                   // This path and the expired path differ only in the Messages list; both answer
                   // with status OK.
                   return JsonUtcResult.CreateResponse(operationResult, HttpStatusCode.OK);
                }, requiresSecured: true);

                return result;
            };

            Get["api/users/logout"] = parameters =>
            {
                var result = ExecuteInMornitoringContext(true, null, () =>
                {

                    // The user name and tenant come from the current caller's access-token info,
                    // never from the request body. Logout's result is returned raw.
                    var accessToken = GetCurrentUserAccessTokenInfo();
                    var loggedOut = userLogic.Logout(accessToken.UserName, accessToken.TenantId);
                    return JsonUtcResult.CreateResponse(loggedOut, HttpStatusCode.OK);
                });

                return result;
            };

            Post["api/users/save-default/login"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // Whatever SavePasswordAndSecurityQuestion returns is sent back as Data under
                    // Success true; this route, like the login route, passes requiresSecured:
                    // true.
                    var accessToken = userLogic.SavePasswordAndSecurityQuestion(user);

                    return JsonUtcResult.CreateResponse(new OperationResult() { Data = accessToken, Success = true }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Post["api/users/securityquestion/forgot"] = parameters =>
            {
                // These values come from the bound request, as on the neighbouring routes.
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // Whatever GetSecurityQuestionForgotPassword returns is placed in Data with
                    // Success set to true, whatever that content is.
                    var datas = userLogic.GetSecurityQuestionForgotPassword(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = datas }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Post["api/users/save"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // The bound user goes to AddOrUpdateUser with a fixed second argument of true.
                    // The returned user is placed in Data.
                    var addedUser = userLogic.AddOrUpdateUser(user, true);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = addedUser }, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/user/profile/save"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // Profile, security-question and password saves below all follow one pattern:
                    // bind a UserDetail, call one logic method, and return its result as Data with
                    // Success true.
                    var addedUser = userLogic.UpdateUserProfile(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = addedUser }, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/user/profile/securityquestion/save"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    var addedUser = userLogic.SaveSecurityQuestion(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = addedUser }, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/securityquestion/reset"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // ResetPassword is one of the flows run with requiresSecured: true, together
                    // with login, the forgot-password routes and link verification.
                    var accessToken = userLogic.ResetPassword(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = accessToken }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Post["api/users/password/save"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    var accessToken = userLogic.SavePasswordProfile(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = accessToken }, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/password/verify/userid/service"] = parameters =>
            {
                var userVerification = this.Bind<UserVerification>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // The verification model from VerifyPasswordLink is returned as Data with
                    // Success set to true.
                    var verifyModel = userLogic.VerifyPasswordLink(userVerification);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = verifyModel }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Post["api/users/verify/securityquestion/forgot"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // The second argument is always null on this route. Here Success itself
                    // carries the validation outcome and Data is left unset; for example, a failed
                    // check yields Success false with status OK.
                    var validated = userLogic.ValidateSecurityQuestion(user, null);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = validated }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Delete["api/users/{id}"] = parameters =>
            {
                var result = ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    // The id is read inside the delegate, so conversion happens within the
                    // monitoring context. TryParse's return value is ignored; on a malformed id
                    // userId keeps the default Guid value, and that value is what DeleteUser
                    // receives.
                    var id = Convert.ToString((object)parameters.id);
                    Guid userId;
                    Guid.TryParse(id, out userId);
                    var deleted = userLogic.DeleteUser(userId);
                    // The delete result is returned raw, without an OperationResult.
                    return JsonUtcResult.CreateResponse(deleted, HttpStatusCode.OK);
                });
                return result;
            };

            Post["/api/users/active"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                // Active is overwritten after binding, so whatever the body sent for Active is
                // discarded. This lets the active and inactive routes share
                // UpdateUserActivationStatus and differ only in this flag.
                user.Active = true;
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    return JsonUtcResult.CreateResponse(userLogic.UpdateUserActivationStatus(user), HttpStatusCode.OK);
                });
                return result;
            };

            Post["/api/users/inactive"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                // Same as the active route, but forces Active to false before the logic call.
                user.Active = false;
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    return JsonUtcResult.CreateResponse(userLogic.UpdateUserActivationStatus(user), HttpStatusCode.OK);
                });
                return result;
            };

            Post["/api/users/infors/encrypt"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // The text returned by EncryptUserInfo is sent as Data under Success true.
                    var encryptedText = userLogic.EncryptUserInfo(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = encryptedText }, HttpStatusCode.OK);
                });
                return result;
            };

            Post["/api/users/verify-if-existed"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // Success is always true here; the outcome of the existence check travels in
                    // Data.
                    var verifyResult = userLogic.CheckExistingUser(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = verifyResult }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Post["/api/users/validate-expiration-password-link"] = parameters =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // As with the existence check, Success stays true and the expiration check
                    // result is in Data.
                    var validateExpiration = userLogic.ValidateExpirationPasswordLink(user);
                    return JsonUtcResult.CreateResponse(new OperationResult() { Success = true, Data = validateExpiration }, HttpStatusCode.OK);
                }, requiresSecured: true);
                return result;
            };

            Post["/api/users/{id}/send-link-password"] = parameter =>
            {
                var sendMailInfo = this.Bind<PasswordOption>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // All mail details come from the bound PasswordOption body. The boolean result
                    // is returned raw, not inside an OperationResult.
                    var isSuccess = userLogic.SendLinkPassword(sendMailInfo);
                    return JsonUtcResult.CreateResponse(isSuccess, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/sharingrole/sharingusers"] = parameters =>
            {
                var param = this.Bind<SharingRoleUserParameter>();
                var result = ExecuteInMornitoringContext(false, null, () =>
                {
                    // The plain and paging variants bind the same SharingRoleUserParameter and
                    // differ only in which logic method they call; both return raw results.
                    var allowedUsers = this.userLogic.GetAllowedSharingUsersForAccess(param);
                    return JsonUtcResult.CreateResponse(allowedUsers, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/sharingrole/sharingusers/paging"] = parameters =>
            {
                var param = this.Bind<SharingRoleUserParameter>();
                var result = ExecuteInMornitoringContext(false, null, () =>
                {
                    var allowedUsersWithPaging = this.userLogic.GetAllowedSharingUsersForAccessWithPaging(param);
                    return JsonUtcResult.CreateResponse(allowedUsersWithPaging, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/validate-user-role-association-info"] = parameter =>
            {
                var param = this.Bind<ValidateUserRoleAssociationParam>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // A request without UserId is treated as a new user and answered with true at
                    // once, so ValidateUserRoleAssociationInfo is never called for it.
                    if (!param.UserId.HasValue) // this is a new user
                    {
                        return JsonUtcResult.CreateResponse(true, HttpStatusCode.OK);
                    }

                    // For an existing user the removed and added role id lists are passed as
                    // bound, together with the user id. The boolean result is returned raw.
                    var isSuccessed = userLogic.ValidateUserRoleAssociationInfo(param.RemovedRoleIds, param.AddedRoleIds, param.UserId.Value);
                    return JsonUtcResult.CreateResponse(isSuccessed, HttpStatusCode.OK);
                });
                return result;
            };

            Post["api/users/{id}/validate-last-system-admin"] = parameters =>
            {
                var isValid = ExecuteInMornitoringContext(true, null, () =>
                {
                    var id = Convert.ToString((object)parameters.id);
                    Guid uid;
                    Guid.TryParse(id, out uid);
                    // ValidateLastSystemAdmin takes no arguments. Its result is returned in Data
                    // while Success is always true.
                    var isSuccessed = userLogic.ValidateLastSystemAdmin();
                    return JsonUtcResult.CreateResponse(new OperationResult { Success = true, Data = isSuccessed }, HttpStatusCode.OK);
                });

                return isValid;
            };

            Post["/api/users/external_user/added-or-update"] = parameter =>
            {
                var user = this.Bind<UserDetail>();
                var result = ExecuteInMornitoringContext(true, null, () =>
                {
                    // The return value of ExternalUserAddedOrUpdated, if any, is not used. The
                    // response is the literal true once the call completes without throwing.
                    userLogic.ExternalUserAddedOrUpdated(user);
                    return JsonUtcResult.CreateResponse(true, HttpStatusCode.OK);
                });

                return result;
            };
        }
    }
}

/*
 * Web API endpoints under api/user report the caller's task permissions, check one securable,
 * return identity details from the credentials token and query license entitlements. Each action
 * registers the server with the Unity container, then registers the service it needs before
 * resolving it. The two permission actions go through Initialize, which wires the roles provider
 * through a Pervasive connection setup; the entitlement actions register the license service
 * directly. The user identity comes from CredentialsHelper.GetDetails on AuthorizationToken,
 * except in getforuser, which takes the user name from the request. The info action is marked
 * AllowAnonymous, and getforuser carries no SagePermission attribute.
 */
using Microsoft.Practices.Unity;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Models;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.LicenseAdmin.Core.Interfaces;

namespace VelreLor.Mobile.WebAPI.Controllers
{
    /// <summary>
    /// Controller for operations on user context. Access to this API requires the user to be authorized for it by configuration in CRE.
    /// </summary>
    [RoutePrefix("api/user")]
    public class UserContextController : BaseApiController
    {       
        /// <summary>
        /// Initializes services for this controller.
        /// </summary>
        public void Initialize()
        {
            RegisterServer(_container);
            // The roles provider registration is handed over as a callback together with the
            // request context, rather than made directly, and IRolesProviderService is resolved by
            // the callers of Initialize only after this returns.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.RolesProviderService(_container);
            });
        }

        /// <summary>
        /// Lists all permissions for a user.
        /// </summary>
        [Route("permission")]
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [SagePermission]
        [ResponseType(typeof(List<string>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult PermissionsForUser(string category = "")
        {
            Initialize();
            RegisterServer(_container);
            var rolesProviderService = _container.Resolve<IRolesProviderService>();
            // If the resolved roles provider is null, the action returns a bare 400 before any
            // permission lookup.
            if (rolesProviderService == null)
            {
                return BadRequest();
            }
            // A null, empty or omitted category returns every mobile task for the current user;
            // any other value narrows the result to that category. For example, category "" calls
            // GetAllMobileTasksForCurrentUser, while "Payroll" calls
            // GetTasksByCategoryForCurrentUser("Payroll").
            var permissions = string.IsNullOrEmpty(category) ? rolesProviderService.GetAllMobileTasksForCurrentUser() : rolesProviderService.GetTasksByCategoryForCurrentUser(category);
            return Ok(permissions);
        }

        /// <summary>
        /// Authorizes for current user.
        /// </summary>
        /// <param name="securable">The securable.</param>
        [Route("isauthorized")]
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [SagePermission]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult IsAuthorized(string securable)
        {
            Initialize();
            RegisterServer(_container);
            var rolesProviderService = _container.Resolve<IRolesProviderService>();
            // A false result from AuthorizeForCurrentUser maps to 403 Forbidden, and a true result
            // maps to an empty 200, so callers read the answer from the status code alone.
            if (!rolesProviderService.AuthorizeForCurrentUser(securable))
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok();
        }

        /// <summary>
        /// Obtains information about user.
        /// </summary>
        /// <returns>The user information</returns>
        [Route("info")]
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [AllowAnonymous]
        [ResponseType(typeof(UserInfo))]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult UserInfo()
        {
            RegisterServer(_container);
            var accessInfo = CredentialsHelper.GetDetails(AuthorizationToken);
            var user = new UserInfo();
            user.IxvafenCREUser = accessInfo.IxvafenCREUser;
            user.Username = accessInfo.IxvafenCREUser;
            // Name falls back to the user name only when the description is null. For example, a
            // null description with user "user1" gives Name "user1", while an empty description
            // keeps Name as "".
            user.Name = (accessInfo.IxvafenCREDescription ?? user.Username);
            user.CREVersion = ApplicationVersionHelper.ProductVersion;
            // DisplayName uses Name unless it is null or empty, and otherwise uses IxvafenCREUser.
            // With an empty description, both Name and the fallback lead to DisplayName "user1".
            user.DisplayName = (!string.IsNullOrEmpty(user.Name)) ? user.Name : user.IxvafenCREUser;
            return Ok(user);
        }

        /// <summary>
        /// Get all entitlements for the current user.
        /// </summary>
        /// <returns>IHttpActionResult representing the HTTP response containing a list of licenses</returns>
        [Route("entitlements/get")]
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [SagePermission]
        [ResponseType(typeof(List<LicenseDTO>))]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult GetUserLicenses()
        {
            RegisterServer(_container);
            var accessInfo = CredentialsHelper.GetDetails(AuthorizationToken);

            ServiceConfiguration.LicenseService(_container);
            var licenseService = _container.Resolve<IMobileLicenseService>();

            // Entitlements are looked up for the CRE user read from the token, not for a name
            // supplied by the caller.
            return Ok(
                licenseService.GetLicensesForUser(accessInfo.IxvafenCREUser)
                );
        }
        
        /// <summary>
        /// Get all entitlements for a user.
        /// </summary>
        /// <param name="user">The user whose entitlements are retrieved</param>
        /// <returns>IHttpActionResult representing the HTTP response containing a list of licenses</returns>
        [Route("entitlements/getforuser")]
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [ResponseType(typeof(List<LicenseDTO>))]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult GetUserLicensesForUser(string user)
        {
            // Unlike the other entitlement actions, this one reads no token; the licenses returned
            // belong to whatever user name the request passes in.
            RegisterServer(_container);

            ServiceConfiguration.LicenseService(_container);
            var licenseService = _container.Resolve<IMobileLicenseService>();

            return Ok(
                licenseService.GetLicensesForUser(user)
                );
        }

        /// <summary>
        /// Checks whether the current user holds an entitlement.
        /// </summary>
        /// <param name="licenseName">The name of the license to check</param>
        /// <returns>IHttpActionResult representing the HTTP response containing whether the user is licensed</returns>
        [Route("entitlements/hasentitlement")]
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [SagePermission]
        [ResponseType(typeof(bool))]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult GetLicense(string licenseName)
        {
            RegisterServer(_container);
            var accessInfo = CredentialsHelper.GetDetails(AuthorizationToken);

            ServiceConfiguration.LicenseService(_container);
            var licenseService = _container.Resolve<IMobileLicenseService>();

            // The response body is the bool from IsMobileUserLicensed, called with licenseName
            // first and the token's CRE user second.
            return Ok(
                licenseService.IsMobileUserLicensed(licenseName, accessInfo.IxvafenCREUser)
                );
        }
        /// <summary>
        /// Converts a claim into a NameValue whose Name is the claim type after its last slash. For
        /// example, type "a/b/role" becomes Name "role", with Value copied from the claim. A null
        /// claim yields a NameValue with nothing set.
        /// </summary>
        private NameValue ParseClaim(System.Security.Claims.Claim c)
        {
            NameValue nv = new NameValue();
            if (c != null)
            {
                nv.Name = c.Type;
                int lastSlash = nv.Name.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                // A type with no slash is kept whole; a type ending in a slash produces an empty
                // Name, because Substring starts past the last character.
                if (lastSlash >= 0)
                {
                    nv.Name = nv.Name.Substring(lastSlash + 1);
                }
                nv.Value = c.Value;
            }
            return nv;
        }
    }
}

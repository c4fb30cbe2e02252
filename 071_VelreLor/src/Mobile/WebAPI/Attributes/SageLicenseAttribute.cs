/*
 * Web API authorization filter that admits a request only when the X-Credentials header
 * authenticates and the user holds the required licenses. IsAuthorized resolves the user through
 * CredentialsHelper, then CheckForLicenses asks the license admin services for that user's
 * assigned licenses and compares their names with the configured list, combining them with OR or,
 * for any other Operator value, AND. Failure never returns false: ThrowUnauthorized raises an
 * HttpResponseException carrying 401 for bad credentials or 403 naming the missing licenses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using VelreLor.LicenseAdmin.Core;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Properties;
using VelreLor.Mobile.WebAPI.Models.Enum;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;
using System.Globalization;
namespace VelreLor.Mobile.WebAPI.Attributes
{
    public sealed class SageLicenseAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Required license names; the parameterless constructor takes the mobile license ids from
        /// CommonDefs, the other copies its arguments into a list.
        /// </summary>
        readonly IEnumerable<string> _licenses;

        /// <summary>
        /// OR admits a user holding any listed license; every other value requires all of them.
        /// </summary>
        public SageAuthorizationOperator Operator { get; set; }

        public SageLicenseAttribute()
        {
            _licenses = CommonDefs.MobileLicenseIds;
        }

        public SageLicenseAttribute(params string[] licenses)
        {
            this._licenses = licenses.ToList();
        }

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            var credentials = actionContext
                .Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-Credentials").Value?.FirstOrDefault();
            var data = CredentialsHelper.AuthenticateAndGetDetails(credentials);
            if (data == null)
            {
                // ThrowUnauthorized always throws, so data is not null past this point.
                ThrowUnauthorized(HttpStatusCode.Unauthorized, Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }

            //Check for licesnes
            this.CheckForLicenses(data.IxvafenCREUser);

            return true;
        }


        private void CheckForLicenses(string user)
        {
            var permissionCheckMessage = string.Empty;
            using (var licenseProxyService = new LicenseProxyService())
            {
                var assignedLicenses = new MobileLicenseService(new LicenseAdminService(licenseProxyService)).GetLicensesForUser(user);

                foreach (var license in this._licenses)
                {
                    // OR: one match clears the message and stops the loop; each miss is appended,
                    // e.g. MR and PJ both missing gives "MR or PJ".
                    if (this.Operator == SageAuthorizationOperator.OR)
                    {
                        if (assignedLicenses.Any(l => l.Name.Equals(license)))
                        {
                            permissionCheckMessage = string.Empty;
                            break;
                        }
                        else
                        {
                            permissionCheckMessage = string.IsNullOrEmpty(permissionCheckMessage)
                                ? license
                                : string.Join(" or ", permissionCheckMessage, license);
                        }
                    }
                    else
                    {
                        // Same as an Any match: a held license is skipped, so only missing ones
                        // are joined with " and ", e.g. holding MR of MR and PJ leaves "PJ".
                        if (!assignedLicenses.All(l => !l.Name.Equals(license)))
                            continue;

                        permissionCheckMessage = string.IsNullOrEmpty(permissionCheckMessage)
                        ? license
                        : string.Join(" and ", permissionCheckMessage, license);
                    }
                }
            }

            // A non-empty message means the check failed; an empty license list leaves it empty
            // and admits the user.
            if (!string.IsNullOrEmpty(permissionCheckMessage))
            {
                ThrowUnauthorized(HttpStatusCode.Forbidden, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Unauthorized_AccessDeniedToModule, permissionCheckMessage));
            }
        }

        private static void ThrowUnauthorized(HttpStatusCode statusCode, string content)
        {
            throw new HttpResponseException(new HttpResponseMessage(statusCode)
            {
                Content = new StringContent(content)
            });
        }

        /// <summary>
        /// Licence ids by the product name they stand for (CommonDefs' licence descriptors).
        /// </summary>
        public static class LicenseLevels
        {
            public const string MeasureReports = "MR";
            public const string ProjectManagement = "PJ";
        }
    }
}

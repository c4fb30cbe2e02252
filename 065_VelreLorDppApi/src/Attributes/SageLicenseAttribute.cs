/*
 * Admits a Web API request only when the caller's credentials token authenticates and the user
 * holds the required licenses. IsAuthorized reads the token from the X-Credentials header and
 * resolves it through CredentialsHelper. CheckForLicenses then fetches the user's licenses through
 * a license proxy service and compares them with the attribute's list. Every failure is reported
 * by throwing AuthorizationException, so IsAuthorized itself only ever returns true.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.DppApi.Authentication;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace VelreLor.DppApi.Attributes
{
    public sealed class SageLicenseAttribute : AuthorizeAttribute
    {
        readonly IEnumerable<string> _licenses;

        public SageAuthorizationOperator Operator { get; set; }

        public SageLicenseAttribute()
        {
            // With no arguments, the required set is the mobile license ids.
            _licenses = LicenseAdmin.Core.CommonDefs.MobileLicenseIds;
        }

        public SageLicenseAttribute(params string[] licenses)
        {
            _licenses = licenses.ToList();
        }

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            // A missing header yields a default pair whose Value is null, so the token becomes
            // null and is still passed to CredentialsHelper.
            var token = actionContext.Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-Credentials").Value?.FirstOrDefault();
            var details = CredentialsHelper.AuthenticateAndGetDetails(token);
            if (details == null)
            {
                throw new AuthorizationException(Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }
            CheckForLicenses(details.IxvafenCREUser);
            return true;
        }

        private void CheckForLicenses(string user)
        {
            var message = string.Empty;
            using (LicenseProxyService licenseProxyfactory = new LicenseProxyService())
            {
                ILicenseAdminService licenseAdminService = new LicenseAdminService(licenseProxyfactory);
                MobileLicenseService mobileLicenseService = new MobileLicenseService(licenseAdminService);
                var licenses = mobileLicenseService.GetLicensesForUser(user);
                foreach (var license in _licenses)
                {
                    // An unset Operator is 0, which is neither AND nor OR, so it falls to the else
                    // branch and behaves as AND.
                    if (Operator == SageAuthorizationOperator.OR)
                    {
                        // For OR, the first held license clears the message and stops the loop.
                        // For example, with A and B required and only B held, the message becomes
                        // "A" and is then cleared at B.
                        if (licenses.Any(l => l.Name.Equals(license)))
                        {
                            message = string.Empty;
                            break;
                        }
                        else
                        {
                            message = string.IsNullOrEmpty(message) ? license : string.Join(" or ", new string[] { message, license });
                        }
                    }
                    else if (licenses.All(l => !l.Name.Equals(license)))
                    {
                        // For AND, each missing license is appended. For example, with A, B and C
                        // required and only B held, the message is "A and C".
                        message = string.IsNullOrEmpty(message) ? license : string.Join(" and ", new string[] { message, license });
                    }
                }
            }
            // An empty required list leaves the message empty, so the request passes.
            if (!string.IsNullOrEmpty(message))
            {
                throw new AuthorizationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Strings.Unauthorized_AccessDeniedToModule, message));
            }
        }
    }
}

/*
 * Web API authorization filter that authenticates the X-Credentials header and then checks
 * security task permissions against the company master repository. IsAuthorized opens a data
 * connection with the user's name and password token, builds a QXMMasterRepository on it, and runs
 * two checks in order: for DPP calls, that the database named in X-DatabaseName exists and the
 * user may open it, then that the user is an administrator or is allowed the configured tasks.
 * Tasks combine with OR or, for any other Operator value, AND. Failures throw rather than return
 * false, and IsDppApi picks between HTTP responses and AuthorizationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Web.Http;
using System.Web.Http.Controllers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Company;
using VelreLor.DatabaseConnection;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Models.Enum;
using VelreLor.Mobile.WebAPI.Properties;
using Sage.MINOVIO.DataConnectionProvider;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AccountingCore.BusinessEntity;
using System.Globalization;

namespace VelreLor.Mobile.WebAPI.Attributes
{
    public sealed class SagePermissionAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Task names checked through AccessAllowed, copied from the constructor arguments.
        /// </summary>
        private readonly List<string> _permissions;
        /// <summary>
        /// OR admits a user allowed any listed task; every other value requires each one.
        /// </summary>
        public SageAuthorizationOperator Operator { get; set; }
        /// <summary>
        /// When set, failures throw AuthorizationException instead of HTTP responses, and the
        /// X-DatabaseName company check runs.
        /// </summary>
        public bool IsDppApi { get; set; }

        public SagePermissionAttribute(params string[] permissions)
        {
            this._permissions = permissions.ToList();
        }

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            // A missing context, request or header collection is reported as ArgumentNullException
            // rather than as an unauthorized response.
            if (actionContext == null)
                throw new ArgumentNullException(nameof(actionContext));
            if (actionContext.Request == null)
                throw new ArgumentNullException("Request");
            if (actionContext.Request.Headers == null)
                throw new ArgumentNullException("Headers");
            
            var credentials = actionContext
                .Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-Credentials").Value?.FirstOrDefault();
            var data = CredentialsHelper.AuthenticateAndGetDetails(credentials);

            if (data == null)
            {
                // Throws in both modes, so data is not null afterwards.
                this.ThrowUnauthorized(HttpStatusCode.Unauthorized, Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }

            // First X-DatabaseName value, or null when the header is absent; only the company
            // check reads it.
            var token = actionContext
                .Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-DatabaseName").Value?.FirstOrDefault();

            {
                CredentialsHelper.ConvertStringToGuid(credentials);

                // The password token is copied character by character into a SecureString, the
                // form DataConnectionProvider takes.
                System.Security.SecureString secureString = new SecureString();
                var passwordToken = data.IxvafenCREPasswordToken;

                for (int x = 0; x < passwordToken.Length; x++)
                {
                    char c = passwordToken[x];
                    secureString.AppendChar(c);
                }

                // Provider, Pervasive connection and repository are nested so all three are
                // disposed after both checks, innermost first.
                using (var provider = new DataConnectionProvider(data.IxvafenCREUser, secureString, null))
                {
                    using (var pervConn = new PervasiveConnect(new NamedFileDictionary(), null, provider))
                    {

                        using (var qxmMasterRepository = new QXMMasterRepository(pervConn))
                        {
                            // The company check runs first, so a missing or inaccessible database
                            // is reported before any task denial.
                            this.CheckDatabaseExistsAndHavePermissions(token, qxmMasterRepository, data.IxvafenCREUser);
                            this.CheckForPermissions(data.IxvafenCREUser, qxmMasterRepository);
                        }
                    }
                }
            }

            return true;
        }

        private void CheckDatabaseExistsAndHavePermissions(string dataFolder, IQXMMasterRepository qxmMasterRepository,
            string userName)
        {
            // Non-DPP calls skip this check entirely, so their database header is never looked up.
            if (!this.IsDppApi)
                return;
            // The open repository is captured in a local and wrapped in Lazy so CompanyService
            // works on the same connection.
            var tmpQXMMasterRepository = qxmMasterRepository;
            var companyService = new CompanyService(new Lazy<IQXMMasterRepository>(() => tmpQXMMasterRepository),
                    new CurrentUserProvider()
                    {
                        CurrentUser = userName
                    });
            var database =
                companyService.GetDatabaseByDatabaseName(dataFolder);
            // A null result gives a validation error naming the requested database; an existing
            // database the user may not open gives an authorization error naming the company.
            if(database == null)
            {
                throw new VelreLor.AccountingCore.Models.ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CompanyDBDoesNotExist, dataFolder));
            }
            else if (!database.UserHasPermissionToAccessCompany)
            {
                throw new VelreLor.AccountingCore.Models.AuthorizationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CompanyAccess, database.CompanyName));
            }       
        }

        private void CheckForPermissions(string userName, IQXMMasterRepository qxmMasterRepository)
        {
            // Administrators pass without any per-task lookup.
            if (qxmMasterRepository.IsUserAnAdministrator(userName))
            {
                return;
            }

            var permissionCheckMessage = string.Empty;
            foreach (var permission in this._permissions)
            {
                // OR: the first allowed task clears the message and stops; each denied one is
                // appended, e.g. A and B both denied gives "A or B".
                if (this.Operator == SageAuthorizationOperator.OR)
                {
                    if (qxmMasterRepository.AccessAllowed(userName, permission))
                    {
                        permissionCheckMessage = string.Empty;
                        break;
                    }

                    permissionCheckMessage = string.IsNullOrEmpty(permissionCheckMessage)
                        ? permission
                        : string.Join(" or ", permissionCheckMessage, permission);
                    continue;
                }

                // Any other operator: allowed tasks are skipped and only denied ones are joined
                // with " and ", e.g. A allowed, B denied leaves "B".
                if (qxmMasterRepository.AccessAllowed(userName, permission))
                {
                    continue;
                }

                permissionCheckMessage = string.IsNullOrEmpty(permissionCheckMessage)
                    ? permission
                    : string.Join(" and ", permissionCheckMessage, permission);
            }

            // Success, or an empty task list, leaves the message empty and returns normally.
            if (!string.IsNullOrEmpty(permissionCheckMessage))
            {
                // Keeps only the text after the last '>' of the whole joined message: "X > Y"
                // yields "Y", and for "A > B and C > D" only "D" remains.
                permissionCheckMessage = permissionCheckMessage.Split('>').Last().Trim();
                // Always an AuthorizationException here, whatever IsDppApi is, unlike
                // ThrowUnauthorized.
                throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Unauthorized_NotAllowedToPerformTask, permissionCheckMessage));
            }
        }

        private void ThrowUnauthorized(HttpStatusCode statusCode, string content)
        {
            // DPP calls get an AuthorizationException carrying the message; others get an HTTP
            // response with the given status code and plain text content.
            if (this.IsDppApi)
            {
                throw new AuthorizationException(content);
            }
            throw new HttpResponseException(new HttpResponseMessage(statusCode)
            {
                Content = new StringContent(content)
            });
        }

        /// <summary>
        /// Security task names by system.
        /// </summary>
        public static class SecuritySystems
        {
            public const string MeasureIncludeReportManager = VelreLor.AccountingCore.Constants.AuthorizationConstants.Task.ReportManager;
        }
    }
}

/*
 * Admits a Web API request only after three checks: the credentials token authenticates, any named
 * company database is usable, and the user holds the listed permissions. A single data connection
 * is opened with the user's name and password token, and one repository built on it serves both
 * later checks inside the using block. The repository, connection and provider are disposed when
 * the checks end. Administrators skip the permission check. Every failure throws an exception, so
 * IsAuthorized itself only ever returns true.
 */
using VelreLor.AccountingCore.Models;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.DatabaseConnection;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.DppApi.Authentication;
using Sage.MINOVIO.DataConnectionProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace VelreLor.DppApi.Attributes
{
    public sealed class SagePermissionAttribute : AuthorizeAttribute
    {
        readonly List<string> _permissions;

        public SageAuthorizationOperator Operator { get; set; }

        public SagePermissionAttribute(params string[] permissions)
        {
            _permissions = permissions.ToList();
        }

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            // These guards throw before any header is read.
            if (actionContext == null)
            {
                throw new ArgumentNullException(nameof(actionContext));
            }
            if (actionContext.Request == null)
            {
                throw new ArgumentNullException("Request");
            }
            if (actionContext.Request.Headers == null)
            {
                throw new ArgumentNullException(nameof(actionContext.Request.Headers));
            }

            // A missing header leaves the token null, and it is still passed on.
            var token = actionContext.Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-Credentials").Value?.FirstOrDefault();

            var details = CredentialsHelper.AuthenticateAndGetDetails(token);
            if (details == null)
            {
                throw new AuthorizationException(Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }

            // This header is optional; when it is absent, the database check is skipped and only
            // the permission check runs.
            var databaseName = actionContext.Request.Headers.FirstOrDefault(kvp => kvp.Key == "X-DatabaseName").Value?.FirstOrDefault();

            var guid = CredentialsHelper.ConvertStringToGuid(token);

            // The password token is copied one character at a time into a SecureString, which the
            // connection provider takes.
            SecureString pwd = new SecureString();
            string password = details.IxvafenCREPasswordToken;
            for (int i = 0; (i < password.Length); i++)
            {
                pwd.AppendChar(password[i]);
            }

            // The repository depends on the connection, which depends on the provider, so the
            // nested usings dispose them in reverse order of creation.
            using (Sage.MINOVIO.DataConnectionProvider.DataConnectionProvider dataConnectionProvider = new Sage.MINOVIO.DataConnectionProvider.DataConnectionProvider(details.IxvafenCREUser, pwd, null))
            using (PervasiveConnect dataConn = new PervasiveConnect(new NamedFileDictionary(), null, dataConnectionProvider))
            using (var qmxMasterRepository = new QXMMasterRepository(dataConn))
            {
                if (databaseName != null)
                {
                    CheckDatabaseExistsAndHavePermissions(databaseName, qmxMasterRepository, details.IxvafenCREUser);
                }
                // This runs after the database check, so a bad company folder fails before any
                // permission is looked at.
                CheckForPermissions(details.IxvafenCREUser, qmxMasterRepository);
            }
            return true;
        }

        /// <summary>
        /// Runs three checks in order, each throwing on failure. A missing company raises
        /// ValidationException. A user without company access raises AuthorizationException. A
        /// company whose data folder is absent from this server's file system also raises
        /// AuthorizationException.
        /// </summary>
        private void CheckDatabaseExistsAndHavePermissions(string dataFolder, AccountingCore.Interfaces.IQXMMasterRepository qxmMasterRepository, string userName)
        {
            // The Lazy factory only returns the repository already passed in, so the company
            // service reuses the open connection.
            var companyService = new AccountingServices.Company.CompanyService(new Lazy<AccountingCore.Interfaces.IQXMMasterRepository>(() => qxmMasterRepository), new AccountingCore.BusinessEntity.CurrentUserProvider { CurrentUser = userName });
            var database = companyService.GetDatabaseByDatabaseName(dataFolder);
            if (database == null)
            {
                var message = string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.CompanyDBDoesNotExist, dataFolder);
                throw new ValidationException(message);
            }
            if (!database.UserHasPermissionToAccessCompany)
            {
                var message = string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.CompanyAccess, database.CompanyName);
                throw new AuthorizationException(message);
            }
            if (!System.IO.Directory.Exists(database.PervasiveDataFolder))
            {
                var message = string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.CompanyFolderNotFound, database.CompanyName);
                throw new AuthorizationException(message);
            }
        }

        private void CheckForPermissions(string userName, AccountingCore.Interfaces.IQXMMasterRepository qxmMasterRepository)
        {
            // For an administrator the method returns here, and the permission list is never
            // consulted.
            if (qxmMasterRepository.IsUserAnAdministrator(userName))
                return;

            var message = string.Empty;
            foreach (var permission in _permissions)
            {
                // The OR and AND handling mirrors the license check, and an unset Operator (0)
                // behaves as AND.
                if (Operator == SageAuthorizationOperator.OR)
                {
                    if (qxmMasterRepository.AccessAllowed(userName, permission))
                    {
                        message = string.Empty;
                        break;
                    }
                    else
                    {
                        message = string.IsNullOrEmpty(message) ? permission : string.Join(" or ", new string[] { message, permission });
                    }
                }
                else if (!qxmMasterRepository.AccessAllowed(userName, permission))
                {
                    message = string.IsNullOrEmpty(message) ? permission : string.Join(" and ", new string[] { message, permission });
                }
            }
            // An empty permission list never enters the loop, so the message stays empty and the
            // request passes.
            if (!string.IsNullOrEmpty(message))
            {
                // Only the text after the last '>' is kept. For example, "A > B or C > D" splits
                // into "A ", " B or C " and " D", so the reported text is "D".
                message = message.Split('>').Last().Trim();
                throw new AuthorizationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Strings.Unauthorized_NotAllowedToPerformTask, message));
            }
        }
    }
}

/*
 * Exposes the database setup HTTP endpoints under the databaseSetup module path. Each route hands
 * its work to IDatabaseSettingLogic and returns the result as JSON. Every handler body runs inside
 * ExecuteInMornitoringContext from the base module, and request models are bound with Nancy's Bind
 * or BindAnonymous before they reach the logic layer. Saving the setup and testing a connection go
 * through two private helpers that turn the logic layer's ConnectDBStatus into flag-style result
 * objects with ModelError messages for the client.
 */
using MelsaLor.API.Helper;
using MelsaLor.API.Results;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;
using Nancy.ModelBinding;
using MelsaLor.Logic.Tenant;
using MelsaLor.Logging;
using MelsaLor.Framework.Constants;
using System.Collections.Generic;
using MelsaLor.Core.Factories;

namespace MelsaLor.API.DatabaseSetup
{
    /// <summary>
    /// Module for setup database
    /// </summary>
    public class DatabaseSetupModule : TelteraModule
    {
        /// <summary>
        /// Kept as a field so that the private helpers, which run outside the constructor's route
        /// lambdas, can reach the same logic instance.
        /// </summary>
        private readonly IDatabaseSettingLogic databaseSettingLogic;

        public DatabaseSetupModule(IDatabaseSettingLogic databaseSettingLogic, IAuthorizationLogic authenticationLogic,
            IUserLogic userLogic, ITenantLogic tenantLogic, IExtensibilityFactory extensibility)
            : base(extensibility, authenticationLogic, userLogic, tenantLogic, "databaseSetup")
        {
            this.databaseSettingLogic = databaseSettingLogic;

            #region GET

            // Routes that read or test the setup pass false as the first argument to
            // ExecuteInMornitoringContext, while the provisioning, static data and save paths pass
            // true.
            Get["/supportedDatabaseType"] = _ => ExecuteInMornitoringContext(false, null, () =>
                                                                                   {
                                                                                       var result =
                                                                                           databaseSettingLogic.
                                                                                               GetSupportedRepositoryType
                                                                                               ();
                                                                                       return this.Response.
                                                                                           AsJson
                                                                                           <
                                                                                               IList
                                                                                               <DatabaseType>>
                                                                                           (result);
                                                                                   }, false, "", "", "");

            Get["/databaseInfo"] =
                _ =>
                {
                    return ExecuteInMornitoringContext(false, null, () =>
                    {
                        var menuItems = this.databaseSettingLogic.GetDBSettingInfo();
                        return this.Response.AsJson(menuItems);
                    }, false, "", "", "");
                };

            #endregion

            #region POST

            // Binding runs before and outside any monitoring context, and
            // ProcessSaveDatabaseSetupInfo wraps only the save itself.
            Post["/databaseInfo"] = _ =>
             {
                 var dbSetupInfo = this.Bind<DBSetupInfo>();
                 return this.Response.AsJson(ProcessSaveDatabaseSetupInfo(dbSetupInfo));
             };

            Post["/testConnection"] = _ =>
                {
                    var dbSetupInfo = this.Bind<DBSetupInfo>();
                    return ExecuteInMornitoringContext(false, null, () =>
                    {
                        var verifyResult = TestConnection(dbSetupInfo);

                        return this.Response.AsJson(verifyResult);
                    }, false, "", "", "");
                };

            // This route calls ProvisionStaticData, while the GET route below only calls
            // GetProvisionStaticDataStatus.
            Post["/provisionStaticData"] = _ =>
                ExecuteInMornitoringContext(true, null, () =>
                {
                    var status = this.databaseSettingLogic.ProvisionStaticData();
                    return this.Response.AsJson(status);
                }, false, "", "", "");

            Get["/provisionStaticDataStatus"] = _ =>
                ExecuteInMornitoringContext(true, null, () =>
                {
                    var status = this.databaseSettingLogic.GetProvisionStaticDataStatus();
                    return this.Response.AsJson(status);
                }, false, "", "", "");

            Post["/staticData/city"] = _ =>
                ExecuteInMornitoringContext(true, null, () =>
                {
                    // Binds the body to an anonymous shape with two string lists, Criterias and
                    // Values, which are passed unchanged to the city lookup.
                    var data = this.BindAnonymous(new { Criterias = default(List<string>), Values = default(List<string>) });
                    var result = this.databaseSettingLogic.GetCitiesInfo(data.Criterias, data.Values);
                    return this.Response.AsJson(result);
                }, false, "", "", "");

            Post["/staticData/postalCode"] = _ =>
                ExecuteInMornitoringContext(true, null, () =>
                {
                    var data = this.BindAnonymous(new { Criterias = default(List<string>), Values = default(List<string>) });
                    var result = this.databaseSettingLogic.GetPostalCodeInfo(data.Criterias, data.Values);
                    return this.Response.AsJson(result);
                }, false, "", "", "");

            Get["/staticData/countryCodes"] = _ =>
                ExecuteInMornitoringContext(true, null, () =>
                {
                    return this.Response.AsJson(databaseSettingLogic.GetCountryCodes());
                }, false, "", "", "");
            #endregion
        }

        /// <summary>
        /// Calls SetUpSystemDatabase and then resets the user logic's authentication state whatever
        /// the outcome. It then maps the status to an OperationResult, which succeeds only when the
        /// status is ConnectDBStatus.Success. On any other status, Messages holds exactly one
        /// ModelError with an empty key, carrying the error text when there is any. For example, a
        /// failed setup with no ErrorMessage still yields one ModelError, with an empty Messages
        /// list.
        /// </summary>
        private OperationResult ProcessSaveDatabaseSetupInfo(DBSetupInfo dbSetupInfo)
        {
            return ExecuteInMornitoringContext(true, null, () =>
                                {
                                    var result = new OperationResult();
                                    var setupStatus = databaseSettingLogic.SetUpSystemDatabase(dbSetupInfo.ServerTypeId, dbSetupInfo.ConnectionString);
                                    userLogic.ResetAuthenticationLogic();
                                    result.Success = setupStatus.Status == ConnectDBStatus.Success;
                                    result.Messages = result.Success
                                        ? null
                                        : new List<ModelError>
                                        {
                                            new ModelError
                                            {
                                                Key = string.Empty,
                                                Messages = !string.IsNullOrEmpty(setupStatus.ErrorMessage)
                                                    ? new List<string> {setupStatus.ErrorMessage}
                                                    : new List<string>()
                                            }
                                        };

                                    return result;
                                }, false, "", "", "");
        }

        /// <summary>
        /// Verifies the connection and reports the outcome as separate booleans, each set by
        /// comparing the single returned status with a different ConnectDBStatus value. This helper
        /// does not enter the monitoring context itself, because the testConnection route already
        /// wraps it.
        /// </summary>
        private ConnectionVerificationResult TestConnection(DBSetupInfo dbSetupInfo)
        {
            var result = new ConnectionVerificationResult();
            var verificationResult = databaseSettingLogic.VerifyConnection(dbSetupInfo.ServerTypeId,
                dbSetupInfo.ConnectionString);

            result.Success = verificationResult.Status == ConnectDBStatus.Success;
            result.DatabaseNotValid = verificationResult.Status == ConnectDBStatus.DatabaseNotValid;
            // DifferentDatabase comes from a second logic call rather than from the verification
            // status, so it is set whether verification succeeds or fails.
            result.DifferentDatabase = databaseSettingLogic.CheckDifferentSetupDatabase(dbSetupInfo.ServerTypeId, dbSetupInfo.ConnectionString);
            result.LoginFail = verificationResult.Status == ConnectDBStatus.UserAccessNotValid;
            result.ServerNotValid = verificationResult.Status == ConnectDBStatus.ServerNotValid;

            // Success gives null. Unlike the save path, a failure without error text gives an
            // empty list rather than one empty ModelError. For example, status ServerNotValid with
            // a non-empty message yields ServerNotValid true, Success false and one ModelError
            // holding that message.
            result.Messages = result.Success
                ? null
                : !string.IsNullOrEmpty(verificationResult.ErrorMessage)
                    ? new List<ModelError>()
                    {
                        new ModelError
                        {
                            Key = string.Empty,
                            Messages = !string.IsNullOrEmpty(verificationResult.ErrorMessage)
                                ? new List<string> {verificationResult.ErrorMessage}
                                : new List<string>()
                        }
                    } : new List<ModelError>();

            // The license flag is copied whatever the status, so a client can read it next to a
            // failure.
            result.HasValidLicense = verificationResult.HasValidLicense;
            return result;
        }
    }
}

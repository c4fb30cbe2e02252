/*
 * Nancy module exposing license endpoints, each answering through JsonUtcResult. POST validate
 * clears the cached global setting, then checks a license key and a token key. POST requesttoken
 * obtains a token for a license key, GET status reports the license status, and GET currenttoken
 * returns the stored token. The first three delegate to helpers that wrap the logic call in
 * ExecuteInMornitoringContext with true, while currenttoken wraps at the route with false.
 * Current-token output depends on whether the caller is a system admin: others see only modules,
 * the enable flag, the product version and expiry.
 */
using System;
using System.Collections.Generic;
using MelsaLor.API.Helper;
using MelsaLor.API.Results;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.License;
using MelsaLor.Logic.Tenant;
using MelsaLor.Resource;
using Nancy.ModelBinding;

namespace MelsaLor.API.System
{
    public class LicenseModule : TelteraModule
    {
        private readonly ILicenseLogic licenseLogic;

        public LicenseModule(
            ILicenseLogic licenseLogic,
            IAuthorizationLogic authenticationLogic,
            IUserLogic userLogic,
            ITenantLogic tenantLogic,
            IExtensibilityFactory extensibility)
            : base(extensibility, authenticationLogic, userLogic, tenantLogic, "License")
        {
            this.licenseLogic = licenseLogic;
            SetupRoutes();
        }

        private void SetupRoutes()
        {
            Post["/validate"] = _ =>
            {
                // The cached global setting is removed before the body is bound or validated, so
                // it is cleared even if binding or validation later throws.
                AppCache.Instance.RemoveGlobalSetting();
                var request_ = this.Bind<TokenRequest>();
                var licenseKey = request_.LicenseKey;
                var tokenKey = request_.TokenKey;
                var result = ProcessValidateToken(licenseKey, tokenKey);
                return JsonUtcResult.CreateResponse(result);
            };

            Post["/requesttoken"] = _ =>
            {
                var request = this.Bind<TokenRequest>();
                var licenseKey = request.LicenseKey;
                var result = ProcessRequestToken(licenseKey);
                return JsonUtcResult.CreateResponse(result);
            };

            Get["/status"] = _ =>
            {
                var result = GetLicenseStatus();
                return JsonUtcResult.CreateResponse(result);
            };

            Get["/currenttoken"] = _ =>
                ExecuteInMornitoringContext(false, null, () =>
                {
                    var result = ProcessGetCurrentToken();
                    return JsonUtcResult.CreateResponse(result);
                });
        }

        /// <summary>
        /// The token, the product version and the admin check are all fetched before the null
        /// check. A null token yields Success false with every other member at its default.
        /// Otherwise both branches build the result field by field, and the non-admin branch blanks
        /// the keys and nulls the dates, the company and the previous-period data.
        /// </summary>
        private ValidateTokenResult ProcessGetCurrentToken()
        {
            var token = licenseLogic.GetCurrentToken();
            var productVersion = licenseLogic.GetProductVersion();
            bool isSystemAdmin = AuthorizationService.IsSystemAdmin(null);
            if (token == null)
            {
                return new ValidateTokenResult()
                {
                    Success = false
                };
            }

            ValidateTokenResult result;

            if(isSystemAdmin)
            {
                // The admin view takes LicenseKey and EndDate from the token itself. Expired
                // compares LicenseEndDate with today's UTC date at midnight: an end date of today
                // 00:00 counts as expired and today 15:00 does not, while a null LicenseEndDate
                // compares false, so Expired is false.
                result = new ValidateTokenResult()
                {
                    Success = token.LicenseEnable,
                    TokenKey = token.TokenKey,
                    LicenseKey = token.LicenseKey,
                    StartDate = token.StartDate,
                    EndDate = token.EndDate,
                    LicenseEndDate = token.LicenseEndDate,
                    Modules = token.Modules,
                    CompanyId = token.CompanyId,
                    PreviousStartDate = token.PreviousStartDate,
                    PreviousEndDate = token.PreviousEndDate,
                    PreviousModules = token.PreviousModules,
                    LicenseOnlineMode = token.LicenseOnlineMode,
                    LicenseTrial = token.LicenseTrial,
                    LicenseEnable = token.LicenseEnable,
                    NumberOfDayToValid = token.NumberOfDayToValid,
                    ProductVersion = productVersion,
                    Expired = (token.LicenseEndDate <= DateTime.UtcNow.Date)
                };
            }
            else
            {
                // Expired is still computed from the real LicenseEndDate, so non-admins learn
                // whether the license has lapsed without seeing its dates.
                result = new ValidateTokenResult()
                {
                    Success = token.LicenseEnable,
                    TokenKey = string.Empty,
                    LicenseKey = string.Empty,
                    StartDate = null,
                    EndDate = null,
                    LicenseEndDate = null,
                    Modules = token.Modules,
                    CompanyId = null,
                    PreviousStartDate = null,
                    PreviousEndDate = null,
                    PreviousModules = null,
                    LicenseOnlineMode = null,
                    LicenseTrial = null,
                    LicenseEnable = token.LicenseEnable,
                    NumberOfDayToValid = null,
                    ProductVersion = productVersion,
                    Expired = (token.LicenseEndDate <= DateTime.UtcNow.Date)
                };
            }

            return result;
        }

        /// <summary>
        /// Success starts true and turns false only when the logic returns a null status. In that
        /// case one ModelError is added, with an empty key and the CannotLoadLicenseInfo resource
        /// message.
        /// </summary>
        private LicenseStatusResult GetLicenseStatus()
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var result = new LicenseStatusResult();

                var licenseStatus = licenseLogic.GetLicenseStatus();
                result.Success = true;
                result.LicenseStatus = licenseStatus;
                if (licenseStatus == null)
                {
                    result.Success = false;
                    result.Messages = new List<ModelError>
                    {
                        new ModelError
                        {
                            Key = string.Empty,
                            Messages = new List<string>{Messages.CannotLoadLicenseInfo}
                        }
                    };
                }
                return result;
            }, true);
        }

        /// <summary>
        /// Building a RequestTokenResult means EndDate reports the token's own EndDate rather than
        /// LicenseEndDate, as it does on the validate path. The license key in the result is the
        /// one requested.
        /// </summary>
        private ValidateTokenResult ProcessRequestToken(string licenseKey)
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var result = new ValidateTokenResult();
                var token = licenseLogic.RequestToken(licenseKey);
                result = new RequestTokenResult(licenseKey, token);
                return result;
            });
        }

        /// <summary>
        /// Success follows the token's LicenseEnable flag, and LicenseKey echoes the caller's key
        /// rather than one read from the token.
        /// </summary>
        private ValidateTokenResult ProcessValidateToken(string licenseKey, string tokenKey)
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var result = new ValidateTokenResult();
                var token = licenseLogic.Validate(licenseKey, tokenKey);
                result = new ValidateTokenResult(licenseKey, token);
                return result;
            });
        }
    }
}

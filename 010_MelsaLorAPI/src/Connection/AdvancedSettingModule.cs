/*
 * Exposes HTTP routes for reading and saving tenant-scoped advanced settings, data source
 * categories, a default image URL and a default theme, passing each request to
 * IAdvancedSettingLogic. Every route runs its work through the base-class
 * ExecuteInMornitoringContext, with a boolean and a parameter object. Read routes turn an optional
 * tenant id into a nullable Guid, where a missing or empty id becomes null. Save routes bind the
 * request body to a model, either inline or through ProcessSaveAdvancedSetting, which picks the
 * model type and logic call from a setting-type string.
 */
using MelsaLor.API.Helper;
using MelsaLor.Core.Factories;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Setting;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.Collections.Generic;

namespace MelsaLor.API.Connection
{
    public class AdvancedSettingModule : TelteraModule
    {
        private readonly IAdvancedSettingLogic advancedSettingLogic;

        /// <summary>
        /// All routes are registered here. Inside the lambdas, advancedSettingLogic means the
        /// constructor parameter, while the private helpers use the field set on the next line.
        /// </summary>
        public AdvancedSettingModule(IAdvancedSettingLogic advancedSettingLogic,
            IAuthorizationLogic authenticationLogic, IUserLogic userLogic, ITenantLogic tenantLogic, IExtensibilityFactory extensibility) : base(extensibility, authenticationLogic, userLogic, tenantLogic, "advancedSetting")
        {
            this.advancedSettingLogic = advancedSettingLogic;

            Get["/performance/{tenantId?}"] = parameters =>
            {
                var id = (string)parameters.tenantId;

                return ExecuteInMornitoringContext(false, id, () =>
                {
                    // A non-empty id that is not a valid GUID makes new Guid throw a
                    // FormatException inside the wrapped call. NullOrGuid, used by the
                    // defaultTheme route, returns null in that case instead.
                    Guid? tenantGuid = (!string.IsNullOrEmpty(id)) ? new Guid(id) : null;
                    var setting = advancedSettingLogic.GetPerformanceSettings(tenantGuid);
                    return JsonUtcResult.CreateResponse(setting);
                });
            };

            Get["/miscSetting/{tenantId?}"] = parameters =>
            {
                var id = (string)parameters.tenantId;

                return ExecuteInMornitoringContext(false, id, () =>
                {
                    Guid? tenantGuid = (!string.IsNullOrEmpty(id)) ? new Guid(id) : null;
                    var setting = advancedSettingLogic.GetOtherSettings(tenantGuid);
                    return JsonUtcResult.CreateResponse(setting);
                });
            };

            Post["/performance"] = parameters =>
            {
                // Performance and Security saves wrap the result with JsonUtcResult, while
                // miscSetting below uses Response.AsJson.
                return JsonUtcResult.CreateResponse(ProcessSaveAdvancedSetting("performance"));
            };

            Post["/miscSetting"] = parameters =>
            {
                // The route is named miscSetting, but the type string passed is "others", which
                // selects the OtherSetting branch.
                return Response.AsJson(ProcessSaveAdvancedSetting("others"));
            };
            Get["/category/{tenantId?}"] = parameters =>
            {
                // Here the raw route parameters are passed to the wrapper, and the tenant id is
                // parsed inside the lambda rather than before it.
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var tenantIdStr = (string)parameters.tenantId;
                    Guid? tenantId = (string.IsNullOrEmpty(tenantIdStr)) ? null : new Guid(tenantIdStr);
                    var categories = advancedSettingLogic.GetDataSourceCategories(tenantId);
                    return JsonUtcResult.CreateResponse(categories);
                });
            };

            Post["/category"] = parameters =>
            {
                return JsonUtcResult.CreateResponse(ProcessSaveCategorySetting());
            };

            Delete["/category/{categoryId}"] = parameters =>
            {
                return ExecuteInMornitoringContext(true, (object)parameters, () =>
                {
                    var idStr = parameters.categoryId;
                    Guid id;
                    // The TryParse result is ignored. An unparsable categoryId leaves id at
                    // default(Guid), and the delete call still runs.
                    Guid.TryParse(idStr, out id);
                    // The tenant for the delete comes from the base-class helper, not from the
                    // route.
                    var curTenantId = GetSelectedTenantAccessInfo("");
                    var result = advancedSettingLogic.DeleteDataSourceCategory(id, curTenantId);
                    return JsonUtcResult.CreateResponse(new OperationResult { Success = result });
                });
            };
            Get["/Security/{tenantId?}"] = parameters =>
            {
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var tenantIdStr = (string)parameters.tenantId;
                    Guid? tenantId = (string.IsNullOrEmpty(tenantIdStr)) ? null : new Guid(tenantIdStr);
                    var settings = advancedSettingLogic.GetSecuritySettings(tenantId);
                    return JsonUtcResult.CreateResponse(settings);
                });
            };
            #region New Customization part
            Post["/defaultImageUrl"] = parameters =>
            {
                // Binding happens before the wrapper is entered, so a body that fails to bind
                // fails outside ExecuteInMornitoringContext.
                var advancedSetting = this.Bind<AdvancedSetting>();
                return ExecuteInMornitoringContext(false, advancedSetting, () => {
                    return advancedSettingLogic.SaveDefaultImageUrl(advancedSetting);
                });
            };

            Get["/defaultImageUrl"] = parameters =>
            {
                // The body is bound on a GET, but the bound object only goes to the wrapper; the
                // tenant is read from the query string.
                var dataValue = this.Bind<AdvancedSetting>();
                string tenantStr = this.Request.Query.tenantId;
                // Guid.Parse throws on a malformed tenantId, while an absent or empty value gives
                // null.
                Guid? tenant = string.IsNullOrEmpty(tenantStr) ? null : Guid.Parse(tenantStr);
                return ExecuteInMornitoringContext(false, dataValue, () =>
                {
                    // The setting name is passed as a literal string here, while defaultTheme uses
                    // a TelteraKey constant.
                    return advancedSettingLogic.GetDefaultImageUrl(tenant, "DefaultImageUrl");
                });
            };
            
            Get["/defaultTheme/{tenantId?}"] = parameters =>
            {
                return ExecuteInMornitoringContext(false, (object)parameters, () =>
                {
                    var tenantIdStr = (string)parameters.tenantId;
                    Guid? tenantId = NullOrGuid(tenantIdStr);

                    // The third argument is passed as an empty string, and the returned setting
                    // goes back without a JsonUtcResult wrapper.
                    var defaultExportSetting = advancedSettingLogic.GetSpecificSetting(tenantId, TelteraKey.DefaultTheme, "");

                    return defaultExportSetting;
                });
            };

            Post["/defaultTheme"] = parameters =>
            {
                var dataValue = this.Bind<AdvancedSetting>();
                return ExecuteInMornitoringContext(false, dataValue, () =>
                {
                    // Only Id, Value and TenantId are taken from the request. Name and Type are
                    // fixed here, and Modified is stamped with the current UTC time, so any other
                    // bound fields are dropped.
                    var setting = new AdvancedSetting
                    {
                        Id = dataValue.Id,
                        Name = TelteraKey.DefaultTheme,
                        Type = "Others",
                        Modified = DateTime.UtcNow,
                        Value = dataValue.Value,
                        TenantId = dataValue.TenantId
                    };

                    return advancedSettingLogic.SaveSpecificSetting(setting);
                });
            };
            #endregion
            Post["/Security"] = parameters =>
            {
                return JsonUtcResult.CreateResponse(ProcessSaveAdvancedSetting("security"));
            };
        }

        #region Private methods

        /// <summary>
        /// The type is compared ignoring case. Any value other than "performance" or "others" falls
        /// through to the security branch. For example, "Performance" saves a PerformanceSetting,
        /// while "security" or an unknown string saves a SecuritySetting.
        /// </summary>
        private OperationResult ProcessSaveAdvancedSetting(string settingType)
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var result = new OperationResult();

                if (settingType.Equals("performance", StringComparison.OrdinalIgnoreCase))
                {
                    // Each branch binds the body inside the wrapper, because the model type
                    // depends on settingType.
                    var performanceSetting = this.Bind<PerformanceSetting>();
                    result.Success = advancedSettingLogic.SavePerformanceSettings(performanceSetting);
                }
                else if (settingType.Equals("others", StringComparison.OrdinalIgnoreCase))
                {
                    var otherSetting = this.Bind<OtherSetting>();
                    result.Success = advancedSettingLogic.SaveOtherSettings(otherSetting);
                }
                else
                {
                    var securitySetting = this.Bind<SecuritySetting>();
                    result.Success = advancedSettingLogic.SaveSecuritySettings(securitySetting);
                }

                return result;
            });
        }

        /// <summary>
        /// Binds the whole body as a list of categories before entering the wrapper and passes the
        /// full list to UpdateDataSourceCategory in one call.
        /// </summary>
        private OperationResult ProcessSaveCategorySetting()
        {
            var categories = new List<DataSourceCategory>();
            // This bind replaces the empty list created on the line above.
            categories = this.Bind<List<DataSourceCategory>>();
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var result = new OperationResult();
                result.Success = advancedSettingLogic.UpdateDataSourceCategory(categories);
                return result;
            });
        }

        #endregion
        #region private functions
        /// <summary>
        /// Returns null rather than throwing for input that is not a GUID. For example, null, ""
        /// and "abc" all give null, while a well-formed GUID string gives its parsed value.
        /// </summary>
        private Guid? NullOrGuid(string strGuid)
        {
            Guid? ret = null;
            Guid guid;
            if (!string.IsNullOrEmpty(strGuid) && Guid.TryParse(strGuid, out guid))
            {
                ret = guid;
            }
            return ret;
        }
        #endregion
    }
}

/*
 * Registers the system-setting HTTP routes of a Nancy module, passing "systemSetting" to the base
 * constructor. Each route handler reads route values, query values or a bound request body, then
 * usually runs its work through the inherited ExecuteInMornitoringContext with the same trailing
 * arguments. The work delegates to ISystemSettingLogic, IDatabaseSettingLogic or
 * ISystemNotification and returns JSON through Response.AsJson or JsonUtcResult.CreateResponse.
 * The three logic fields are assigned before any route is registered, and handlers only read them
 * at request time. GET /reportSetting goes through GetReportSetting and HasIncludeSetting, which
 * return either the whole report setting or only the parts picked by a bitmask.
 */
using MelsaLor.API.Helper;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Logic.Contracts;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace MelsaLor.API.SystemSetting
{
    /// <summary>
    /// All behaviour is wired up in the constructor as route lambdas; the class itself keeps no
    /// per-request state.
    /// </summary>
    public class SystemSettingModule : TelteraModule
    {
        /// <summary>
        /// Only assigned in the constructor; the supportedDataSourceTypes route reads the
        /// constructor parameter of the same name, which is the same instance.
        /// </summary>
        private readonly IDatabaseSettingLogic databaseSettingLogic;
        /// <summary>
        /// Many lambdas use the captured constructor parameter and others use this field, but both
        /// point to the same object, so either form reaches the same logic.
        /// </summary>
        private readonly ISystemSettingLogic systemSettingLogic;
        private readonly ISystemNotification systemNotification;

        /// <summary>
        /// Assigns dependencies first and then fills the route table. Handlers are only stored here
        /// and run later, per request.
        /// </summary>
        public SystemSettingModule(IExtensibilityFactory extensibility, IDatabaseSettingLogic databaseSettingLogic, ISystemNotification systemNotification, IAuthorizationLogic authenticationLogic, ISystemSettingLogic systemSettingLogic,
            Logic.Tenant.ITenantLogic tenantLogic, IUserLogic userLogic)
            : base(extensibility, authenticationLogic, userLogic, tenantLogic, "systemSetting")
        {
            this.systemSettingLogic = systemSettingLogic;
            this.databaseSettingLogic = databaseSettingLogic;
            this.systemNotification = systemNotification;

            //System Mode
            Get["/systemMode"] = parameters => ExecuteInMornitoringContext(false, null,
                () =>
                    {
                        // Only SystemMode is copied into the anonymous result, so no other global
                        // setting field reaches the caller of this route.
                        var data = systemSettingLogic.GetGlobalSetting();
                        var result = new { SystemMode = data.SystemMode };

                        return Response.AsJson(result, HttpStatusCode.OK);
                    }, true, "", "", "");

            //Status
            Get["/status"] = parameters => ExecuteInMornitoringContext(false, null, () =>
            {
                // The body is just the server's current UTC time, so a successful reply shows the
                // service is answering.
                var result = DateTime.UtcNow;

                return Response.AsJson(result, HttpStatusCode.OK);
            }, true, "", "", "");

            //Reset
            Get["/reset"] = (parameters) => this.ExecuteInMornitoringContext(false, null, () =>
                                           {
                                               // The cached global setting is cleared first and
                                               // SystemConfiguration is reset after it. The handler
                                               // then returns the plain string "Done" rather than a
                                               // JSON object.
                                               AppCache.Instance.RemoveGlobalSetting();
                                               SystemConfiguration.Reset();

                                               return "Done";
                                           }, false, "", "", "");

            //System Variables
            Get["/systemVariables"] = parameters => ExecuteInMornitoringContext(false, null, () =>
            {
                // A fixed list of three placeholder names built inline, not loaded through any
                // logic class.
                List<string> result = new List<string> { "@Tenant ID", "@User ID", "@Role ID" };

                return Response.AsJson(result, HttpStatusCode.OK);
            }, false, "", "", "");

            //Database
            Get["/databaseSetup"] = parameters =>
            {
                // True when a global setting can be loaded. Unlike the other routes, this handler
                // is not wrapped in ExecuteInMornitoringContext.
                bool result = systemSettingLogic.GetGlobalSetting() != null;

                return Response.AsJson(result, HttpStatusCode.OK);
            };

            Get["/supportedDataSourceTypes"] = (parameters) => ExecuteInMornitoringContext(false, null,
                () =>
                    {
                        var result = databaseSettingLogic.GetSupportedDataSourceTypes();
                        return Response.AsJson(result, HttpStatusCode.OK);
                    }, false, "", "", "");

            //System Indicator
            Get["/systemIndicator/{tenantId?}"] = parameters =>
            {
                // The optional route segment is cast to string and used both as the wrapper
                // payload and as the argument to GetSystemIndicator.
                var tenantId = (string)parameters.tenantId;

                return ExecuteInMornitoringContext(false, tenantId,
                    () =>
                    {
                        var systemIndicatorData = this.systemNotification.GetSystemIndicator(tenantId);

                        return Response.AsJson(systemIndicatorData, HttpStatusCode.OK);
                    }, false, "", "", "");
            };

            //Email
            Post["/loadEmailVariables"] = parameters =>
            {
                // The paged request is bound from the body before the wrapper runs, so the same
                // object is both the payload and the query for LoadEmailVariables.
                var pagedRequest = this.Bind<Framework.Models.Paging.SystemVariablePagedRequest>();

                return ExecuteInMornitoringContext(false, pagedRequest,
                    () =>
                        {
                            var result = systemSettingLogic.LoadEmailVariables(pagedRequest);
                            return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                        }, false, "", "", "");
            };

            //Security
            Get["/securityQuestions/{userName}/{tenantDisplayId?}"] = parameters =>
            {
                // Both values come from the route; tenantDisplayId is an optional segment and is
                // passed through to GetAllSecurityQuestions as read.
                string userName = (string)parameters.userName;
                string tenantDisplayId = (string)parameters.tenantDisplayId;

                return ExecuteInMornitoringContext(true, null, () =>
                {
                    var availableSecurityQuestions = this.systemSettingLogic.GetAllSecurityQuestions(userName, tenantDisplayId);

                    return Response.AsJson(availableSecurityQuestions, HttpStatusCode.OK);
                }, true, "", "", "");
            };

            Post["/securityPolicy"] = parameters =>
            {
                // The bound policy is the wrapper payload, and whatever SaveOrUpdateSecurityPolicy
                // returns is sent back unchanged.
                var securityPolicy = this.Bind<SecurityPolicy>();

                return ExecuteInMornitoringContext(true, securityPolicy, () =>
                {
                    var result = this.systemSettingLogic.SaveOrUpdateSecurityPolicy(securityPolicy);

                    return Response.AsJson(result, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            Get["/securityPolicy"] = parameters =>
                ExecuteInMornitoringContext(true, null, () =>
                {
                    var result = this.systemSettingLogic.GetSecurityPolicy();

                    return Response.AsJson(result, HttpStatusCode.OK);
                }, true, "", "", "");

            //SCHEDULE
            Post["/loadSchedules"] = parameters =>
            {
                // Bound before the wrapper so it can serve as the payload, then passed whole to
                // LoadSystemSchedules.
                var pagedRequest = this.Bind<Framework.Models.Paging.SystemSchedulingPagedRequest>();

                return ExecuteInMornitoringContext(false, pagedRequest, () =>
                {
                    var systemSchedules = this.systemSettingLogic.LoadSystemSchedules(pagedRequest);

                    return JsonUtcResult.CreateResponse(systemSchedules, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            // The raw route parameters object is the payload. reportingType is a required segment
            // and tenantId is optional.
            Get["/schedules/reportDashboardName/{reportingType}/{tenantId?}/"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                var tenantIdValue = parameters.tenantId;
                // The segment is converted to int and then to the enum. For example,
                // "/schedules/reportDashboardName/2/" yields ReportingType value 2 with no tenant.
                var reportingType = (ReportingType)(int)parameters.reportingType;
                // An absent or empty tenant segment becomes a null Guid?, and any other text goes
                // through Guid.Parse, which throws FormatException for a non-GUID string. The
                // outer cast fixes the static type, because the conditional is dynamic.
                var tenantId = (Guid?)(string.IsNullOrEmpty(tenantIdValue) ? null : Guid.Parse(tenantIdValue));

                var creators = systemSettingLogic.GetReportDashboardName(tenantId, reportingType);

                return Response.AsJson(creators, HttpStatusCode.OK);
            }, false, "", "", "");

            Get["/schedules/recipients/{tenantId?}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                var tenantIdValue = parameters.tenantId;
                // Uses the same tenant parsing as the dashboard-name route, so omitting the
                // segment asks GetScheduleRecipients with a null tenant.
                var tenantId = (Guid?)(string.IsNullOrEmpty(tenantIdValue) ? null : Guid.Parse(tenantIdValue));
                var recipients = systemSettingLogic.GetScheduleRecipients(tenantId);

                return Response.AsJson(recipients, HttpStatusCode.OK);
            }, false, "", "", "");

            Get["/schedules/creators/{tenantId?}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                var tenantIdValue = parameters.tenantId;
                // Uses the same null-or-parse rule; a malformed GUID fails before
                // GetScheduleCreators is called.
                var tenantId = (Guid?)(string.IsNullOrEmpty(tenantIdValue) ? null : Guid.Parse(tenantIdValue));
                var creators = systemSettingLogic.GetScheduleCreators(tenantId);

                return Response.AsJson(creators, HttpStatusCode.OK);
            }, false, "", "", "");

            Post["/deleteSchedules"] = parameters =>
            {
                // The body must be a JSON array of GUIDs. Tenant access info is read from the
                // request before the wrapper and passed with the ids to DeleteSchedulesByIds.
                var scheduleIds = this.Bind<List<Guid>>();
                var tenantId = this.GetSelectedTenantAccessInfo("");

                return ExecuteInMornitoringContext(true, scheduleIds, () =>
                {
                    // Only the value returned by DeleteSchedulesByIds is returned, wrapped as
                    // IsSuccess.
                    var result = new { IsSuccess = systemSettingLogic.DeleteSchedulesByIds(scheduleIds, tenantId) };

                    return Response.AsJson(result, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            Get["categorySetting"] = paramters => ExecuteInMornitoringContext(true, null, () =>
            {
                // Returns the category setting exactly as the logic layer supplies it, with no
                // parameters.
                var result = systemSettingLogic.GetCategorySetting();

                return Response.AsJson(result, HttpStatusCode.OK);
            }, false, "", "", "");

            Get["/email/{tenantId?}"] = parameters => ExecuteInMornitoringContext(true, (object)parameters, () =>
            {
                var tenantIdValue = parameters.tenantId;
                // Same tenant rule as the schedule routes: no segment means a null tenant for
                // GetEmailSetting.
                var tenantId = (Guid?)(string.IsNullOrEmpty(tenantIdValue) ? null : Guid.Parse(tenantIdValue));
                var result = systemSettingLogic.GetEmailSetting(tenantId);

                return Response.AsJson(result, HttpStatusCode.OK);
            }, false, "", "", "");

            Post["/email"] = parameters =>
            {
                // The bound setting is not passed as the wrapper payload; null is passed instead.
                var emailSetting = this.Bind<EmailSetting>();

                return ExecuteInMornitoringContext(true, null, () =>
                {
                    // IsSuccess is a constant true; the saved result travels in Item.
                    var result = new
                    {
                        IsSuccess = true,
                        Item = systemSettingLogic.SaveEmailSetting(emailSetting)
                    };

                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            Get["/email/status/{tenantId?}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                var tenantIdValue = parameters.tenantId;
                // Follows the same null-or-parse tenant rule, here feeding GetEmailSettingStatus.
                var tenantId = (Guid?)(string.IsNullOrEmpty(tenantIdValue) ? null : Guid.Parse(tenantIdValue));
                var result = systemSettingLogic.GetEmailSettingStatus(tenantId);

                return Response.AsJson(result, HttpStatusCode.OK);
            }, false, "", "", "");


            Get["/language"] = parameters => ExecuteInMornitoringContext(false, null,
                () =>
                    {
                        var result = systemSettingLogic.GetAllLanguage();

                        return Response.AsJson(result, HttpStatusCode.OK);
                    },
                true, "", "", "");

            Get["/dateFormat"] = parameters => ExecuteInMornitoringContext(false, null,
                () =>
                    {
                        var result = systemSettingLogic.GetAllDateTimeFormat();

                        return Response.AsJson(result, HttpStatusCode.OK);
                    },
                true, "", "", "");

            //System Mode Settings
            Get["/systemModeSettings"] = parameters => ExecuteInMornitoringContext(true, null, () =>
            {
                // Only SystemMode and AllowDuplicateUser are projected; the POST to the same path
                // accepts exactly these two fields.
                var data = systemSettingLogic.GetGlobalSetting();
                var result = new
                {
                    data.SystemMode,
                    data.AllowDuplicateUser,
                };

                return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
            }, true, "", "", "");

            //Deployment mode setting
            Get["/deploymentMode"] = parameters => ExecuteInMornitoringContext(true, null, () =>
            {
                // Only DeploymentMode is sent back from the global setting.
                var globalSetting = systemSettingLogic.GetGlobalSetting();
                var result = new
                {
                    DeploymentMode = globalSetting.DeploymentMode
                };

                return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
            }, true, "", "", "");

            Post["/systemModeSettings"] = parameters =>
            {
                // The anonymous template fixes the shape the body is read through: an int
                // SystemMode and a bool AllowDuplicateUser, with 0 and false as the template
                // values.
                var param = NancyModuleHelper.BindAnonymous(this, new { SystemMode = 0, AllowDuplicateUser = false });

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // A new GlobalSetting is built with only these two properties set; its other
                    // properties keep their defaults, and what SaveGlobalSetting does with them
                    // depends on that method.
                    bool saveResult = this.systemSettingLogic.SaveGlobalSetting(new GlobalSetting
                    {
                        SystemMode = param.SystemMode,
                        AllowDuplicateUser = param.AllowDuplicateUser
                    });

                    var result = new { IsSuccess = saveResult };

                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            Get["/reportSetting"] = (parameters) =>
            {
                return ExecuteInMornitoringContext(true, null, () =>
                {
                    // The "settings" query value is read as a nullable int. When it is absent,
                    // GetValueOrDefault turns it into 0, which returns the full report setting.
                    var settings = (int?)this.Request.Query.settings;

                    return GetReportSetting(settings.GetValueOrDefault());
                }, false, "", "", "");
            };

            Post["/reportSetting"] = (parameters) =>
            {
                // The bound setting is both the payload and the argument to SaveReportSetting.
                var reportSetting = this.Bind<ReportSetting>();

                return this.ExecuteInMornitoringContext(true, reportSetting, () =>
                {
                    // As with the email POST, IsSuccess is always true, and Item carries the
                    // return value of SaveReportSetting.
                    var result = new
                    {
                        IsSuccess = true,
                        Item = systemSettingLogic.SaveReportSetting(reportSetting),
                    };

                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            Get["/helpSystemUrl"] = (parameters) =>
            {
                return ExecuteInMornitoringContext(true, null, () =>
                {
                    // The full global setting is loaded, but only HelpSystemUrl is serialized
                    // back.
                    var result = systemSettingLogic.GetGlobalSetting();

                    return JsonUtcResult.CreateResponse(result.HelpSystemUrl, HttpStatusCode.OK);
                }, false, "", "", "");
            };

            Get["/themes"] = (parameters) =>
            {
                return ExecuteInMornitoringContext(true, null, () =>
                {
                    var result = systemSettingLogic.GetThemes();

                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                }, false, "", "", "");
            };
        }

        /// <summary>
        /// Loads the full report setting once, then either returns it whole or copies only the
        /// properties whose key bits are set in settings. For example, a mask equal to
        /// (int)EnforceVersionHistory | (int)IsScheduled yields an object with just those two
        /// properties. Bits that match no key are ignored, so a nonzero mask that matches no key
        /// gives an empty object.
        /// </summary>
        private object GetReportSetting(int settings)
        {
            var reportSetting = systemSettingLogic.GetReportSetting();

            // Zero means no filtering, and is also what a missing query value becomes.
            if (settings == 0)
            {
                return JsonUtcResult.CreateResponse(reportSetting, HttpStatusCode.OK);
            }

            // An ExpandoObject lets each property exist only when it is added below, so the
            // response lists only the requested settings. Each check below is independent, so
            // their order only sets the order in which properties are added.
            dynamic returnSetting = new ExpandoObject();

            if (HasIncludeSetting(settings, ReportSettingKey.NumOfArchivedVersionToKeepDefault))
            {
                returnSetting.NumOfArchivedVersionToKeepDefault = reportSetting.NumOfArchivedVersionToKeepDefault;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.EnforceVersionHistory))
            {
                returnSetting.EnforceVersionHistory = reportSetting.EnforceVersionHistory;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.NumOfArchivedVersionToKeep))
            {
                returnSetting.NumOfArchivedVersionToKeep = reportSetting.NumOfArchivedVersionToKeep;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.RemoveArchivedVersions))
            {
                returnSetting.RemoveArchivedVersions = reportSetting.RemoveArchivedVersions;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.IsScheduled))
            {
                returnSetting.IsScheduled = reportSetting.IsScheduled;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.LocalCategoryName))
            {
                returnSetting.LocalCategoryName = reportSetting.LocalCategoryName;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.GlobalCategoryName))
            {
                returnSetting.GlobalCategoryName = reportSetting.GlobalCategoryName;
            }

            if (HasIncludeSetting(settings, ReportSettingKey.RecurrentReportSetting))
            {
                returnSetting.RecurrentReportSetting = reportSetting.RecurrentReportSetting;
            }

            return JsonUtcResult.CreateResponse(returnSetting, HttpStatusCode.OK);
        }

        /// <summary>
        /// A key is included when its bits overlap the mask. For example, with settings 6, a key of
        /// value 2 gives 6 &amp; 2 = 2, so it is included, and a key of value 1 gives 0, so it is
        /// left out. A key of value 0 could never be included.
        /// </summary>
        private bool HasIncludeSetting(int settings, ReportSettingKey key) => (settings & (int)key) > 0;
    }
}

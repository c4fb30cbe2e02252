/*
 * Business logic for system-wide settings: security questions and the security policy, SMTP email
 * settings, report and category settings, scheduled report instances, themes, languages and the
 * global setting. Most public methods check authorization first (tenant access plus the
 * ScheduledInstances permission, system-admin rights, or no tenant in the current context), then
 * validate, then read or write through Repository. Save methods choose between insert and update
 * by whether an Id, or a stored record, already exists. Email settings are only saved after
 * TestSMTPServer has talked to the server, and report and global saves clear their AppCache entry
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Setting
{
    public partial class SystemSettingLogic : BusinessLogicBase, ISystemSettingLogic
    {
        private const int MinimumPort = 0;
        private const int MaximumPort = 999999;

        /// <summary>
        /// Only forwards the extensibility factory to BusinessLogicBase.
        /// </summary>
        public SystemSettingLogic(IExtensibilityFactory extensibility)
            : base(extensibility)
        {
        }

        public List<SecurityQuestion> GetAllSecurityQuestions(string userName, string tenantDisplayId)
        {
            // Check if username and tenant id exist.
            var user = Repository.GetUserByUserNameAndTenantDisplayId(
                new User
                {
                    UserName = userName,
                    TenantDisplayId = tenantDisplayId
                }, () => {
                               // The flag is handed over as a delegate, so its value is read when
                               // the repository invokes it, not when this call is built.
                               return GlobalSetting.AllowDuplicateUser;
                           });

            if (user == null)
            {
                // An unknown user name and an unknown tenant display id give the same
                // invalid-credential message, so the caller is not told which part was wrong.
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            // Get all questions.
            var questions = Repository.SelectAll<SecurityQuestion>()
                .OrderBy(x => x.OrderNumber)
                .ToList();
            

            // Setup user culture.
            CultureUtil.SetupCulture(user.CultureName);

            var securityPolicy = Repository.GetSecurityPolicy();
            // A null or zero NumberOfQuestionProfile means the policy asks for no security
            // questions, so an empty list is returned even though the stored questions were
            // already loaded.
            if (securityPolicy.NumberOfQuestionProfile != null && securityPolicy.NumberOfQuestionProfile.Value > 0)
            {
                // Runs after SetupCulture so the resource lookup uses the user's culture; the
                // Question keys of the loaded list are replaced in place.
                GetCultureQuestion(questions);                
                return questions;
            }

            return new List<SecurityQuestion>();
        }

        /// <summary>
        /// Get system variables.
        /// </summary>
        /// <param name="variablePagedRequest"></param>
        /// <returns></returns>
        public PagedResult<List<SystemVariable>> LoadEmailVariables(SystemVariablePagedRequest variablePagedRequest)
        {
            // The request is normalised with RemoveEmptyCriteria before the repository query; this
            // method makes no authorization check.
            variablePagedRequest.RemoveEmptyCriteria();

            return Repository.LoadEmailVariables(variablePagedRequest);
        }

        /// <summary>
        /// Load system schedules
        /// </summary>
        /// <param name="systemSchedulingPagedRequest"></param>
        public PagedResult<List<SystemSchedulingPagedResult>> LoadSystemSchedules(SystemSchedulingPagedRequest systemSchedulingPagedRequest)
        {
            // Same guard as the other schedule methods: tenant access for the requested tenant
            // first, then the ScheduledInstances permission.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = systemSchedulingPagedRequest.TenantId
                });

            AuthorizationService.RequirePermission(p =>
                p.SystemConfiguration.ScheduledInstances.Value);

            // A tenant-scoped request may not ask for system-level schedules. Example: TenantId
            // set and SystemLevel true throws UnAuthorizeException, while TenantId null with
            // SystemLevel true goes on.
            if (systemSchedulingPagedRequest.TenantId != null)
            {
                if (systemSchedulingPagedRequest.SystemLevel)
                {
                    throw new UnAuthorizeException();
                }
            }

            systemSchedulingPagedRequest.RemoveEmptyCriteria();

            return Repository.LoadSystemSchedules(systemSchedulingPagedRequest);
        }

        /// <summary>
        /// Gets report names 
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="reportingType"></param>
        /// <returns></returns>
        public List<string> GetReportDashboardName(Guid? tenantId, ReportingType reportingType = ReportingType.None)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = tenantId
                });

            AuthorizationService.RequirePermission(p => p.SystemConfiguration.ScheduledInstances.Value);

            // reportingType defaults to None when the caller leaves it out; the value is passed to
            // the repository unchanged.
            return Repository.GetReportDashboardNames(tenantId, reportingType);
        }

        /// <summary>
        /// Get schedule recipients
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public List<string> GetScheduleRecipients(Guid? tenantId)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = tenantId
                });

            AuthorizationService.RequirePermission(p => p.SystemConfiguration.ScheduledInstances.Value);

            var recipients = new List<string>();
            var emails = Repository.GetScheduleRecipients(tenantId);
            // A stored recipient value can hold several addresses separated by semicolons. The
            // values are joined, split again, emptied entries dropped and the rest sorted.
            // Example: ["b@x;a@x", "c@x;"] becomes "b@x;a@x;c@x;" and then [a@x, b@x, c@x].
            // Duplicates are kept.
            recipients.AddRange(string.Join(StringHelper.Semicolon, emails).Split(new[] { StringHelper.Semicolon }, StringSplitOptions.RemoveEmptyEntries).OrderBy(x => x).ToList());
            // Role names are appended after the sorted addresses, in the order the repository
            // returns them.
            recipients.AddRange(Repository.GetRoleNames(tenantId));
            return recipients;
        }

        /// <summary>
        /// Get schedule creator
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public List<string> GetScheduleCreators(Guid? tenantId)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = tenantId
                });

            AuthorizationService.RequirePermission(p => p.SystemConfiguration.ScheduledInstances.Value);

            // Guarded like the other schedule lookups; the creator list comes straight from the
            // repository.
            return Repository.GetScheduleCreators(tenantId);
        }

        /// <summary>
        /// Delete system schedules by ids
        /// </summary>
        /// <param name="scheduleIds"></param>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public bool DeleteSchedulesByIds(List<Guid> scheduleIds, Guid? tenantId)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = tenantId
                });

            AuthorizationService.RequirePermission(p => p.SystemConfiguration.ScheduledInstances.Value);
            
            // The ids must be non-empty, and every id must belong to a schedule visible for this
            // tenant, or at system level when tenantId is null. One unknown id rejects the whole
            // request before anything is deleted.
            if (!IsValidScheduleIdsList(tenantId, scheduleIds)){
                var errors = new ModelErrors();
                errors.AddError(string.Empty, Messages.SystemScheduleDoesNotExist);
                throw new TelteraModelException(errors);
            }                

            return Repository.DeleteSchedulesByIds(scheduleIds);
        }

        /// <summary>
        /// Save or update security policy
        /// </summary>
        /// <param name="securityPolicy"></param>
        /// <returns></returns>
        /// <summary>
        /// A policy is required. Each minimum (SecurityPolicyValidate with IsMinValue) must stay
        /// below the maximum that carries the same key, or equal it where AllowEqual says so, and
        /// a password reset may not ask more questions than a profile holds.
        /// </summary>
        private static void ValidateSecurityPolicy(SecurityPolicy securityPolicy)
        {
            if (securityPolicy == null)
            {
                throw new TelteraException(Messages.SecurityPolicyRequired);
            }

            var errors = new ModelErrors();
            // Reflection collects every SecurityPolicy property tagged with
            // SecurityPolicyValidateAttribute and groups them by the attribute Key, so a minimum
            // and its matching maximum fall into the same group.
            var bounds = typeof(SecurityPolicy).GetProperties()
                .SelectMany(p => p.GetCustomAttributes(typeof(Framework.CustomAttributes.SecurityPolicyValidateAttribute), false)
                    .Cast<Framework.CustomAttributes.SecurityPolicyValidateAttribute>()
                    .Select(a => new { Property = p, Attribute = a }))
                .GroupBy(x => x.Attribute.Key);
            foreach (var bound in bounds)
            {
                // Within a group the first IsMinValue entry is the lower bound and the first other
                // entry the upper bound. A missing side leaves min or max null.
                var min = bound.FirstOrDefault(x => x.Attribute.IsMinValue);
                var max = bound.FirstOrDefault(x => !x.Attribute.IsMinValue);
                // Tagged properties are unboxed as int?. A group with a missing side or a null
                // value has no HasValue on both sides and is skipped.
                var minValue = (int?)min?.Property.GetValue(securityPolicy);
                var maxValue = (int?)max?.Property.GetValue(securityPolicy);
                // Example: min 8, max 6 is an error. Min 8, max 8 is an error only when neither
                // attribute sets AllowEqual. Min 6, max 8 passes.
                if (minValue.HasValue && maxValue.HasValue
                    && (minValue > maxValue || (minValue == maxValue && !min.Attribute.AllowEqual && !max.Attribute.AllowEqual)))
                {
                    // Two keys have their own message; any other key falls back to the generic
                    // length message.
                    var message = bound.Key == Key.MinNumberOfPasswordLenght ? Messages.MinPasswordLenghtInvalid
                        : bound.Key == Key.MinNumberOfPasswordAge ? Messages.PasswordMinAgeInvalid
                        : Messages.NumberOfLenghtPasswordInvalid;
                    // The error is attached to the minimum property's name, not the maximum's.
                    errors.AddError(min.Property.Name, message);
                }
            }

            // Both values are compared as nullable ints, so a null on either side makes the
            // comparison false and adds no error. Example: reset 3 with profile 2 is rejected.
            if (securityPolicy.NumberOfQuestionResetPassword > securityPolicy.NumberOfQuestionProfile)
            {
                errors.AddError(nameof(SecurityPolicy.NumberOfQuestionResetPassword), Messages.NumberSecurityQuestionResetPasswordInvalid);
            }

            // All failed checks are gathered first and then thrown together in one model
            // exception.
            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// Requires system-admin rights and validates before any write. The caller's Id alone
        /// decides: Guid.Empty gets a new Guid and an insert, and any other Id is updated without
        /// checking that it exists.
        /// </summary>
        public SecurityPolicy SaveOrUpdateSecurityPolicy(SecurityPolicy securityPolicy)
        {
            AuthorizationService.RequireSystemAdminPermission();

            ValidateSecurityPolicy(securityPolicy);

            if (securityPolicy.Id != Guid.Empty)
            {
                Repository.Update(securityPolicy);
            }
            else
            {
                securityPolicy.Id = Guid.NewGuid();
                Repository.Insert(securityPolicy);
            }

            return securityPolicy;
        }

        /// <summary>
        /// Get security policy
        /// </summary>
        /// <returns></returns>
        public SecurityPolicy GetSecurityPolicy()
        {
            // No authorization check here; GetAllSecurityQuestions reads the same policy through
            // the repository for unauthenticated lookups.
            return Repository.GetSecurityPolicy();
        }

        /// <summary>
        /// Get email setting
        /// </summary>
        /// <returns></returns>
        public EmailSetting GetEmailSetting(Guid? tenantId)
        {
            // Callers get a new empty EmailSetting instead of null when nothing is stored for the
            // tenant.
            AuthorizationService.RequireSystemAdminPermission();

            var emailSetting = Repository.GetEmailSetting(tenantId);

            return emailSetting ?? (new EmailSetting());
        }

        /// <summary>
        /// Save email setting
        /// </summary>
        public EmailSetting SaveEmailSetting(EmailSetting emailSetting)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // The SMTP probe runs before any field is changed. A failure throws a model error, so
            // nothing is saved.
            TestSMTPServer(emailSetting);

            // A tenant that uses the system configuration keeps no SMTP details of its own. Its
            // fields are blanked and Port reset to 25, so the stored row only records that choice.
            if (emailSetting.UseSystemConfiguration && emailSetting.TenantId != null)
            {
                emailSetting.DisplayName = string.Empty;
                emailSetting.EmailFromAddress = string.Empty;
                emailSetting.Login = string.Empty;
                emailSetting.Password = string.Empty;
                emailSetting.Port = 25;
                emailSetting.SecureConnection = false;
                emailSetting.Server = string.Empty;
            }
            else
            {
                // The password is encrypted with the configured pass phrase before it is stored,
                // and the returned object carries the encrypted value.
                emailSetting.Password = emailSetting.Password.Encrypt(Framework.SystemConfiguration.PassPhrase);
            }

            var user = UserContext.Current?.CurrentUser;
            // "System" is recorded when there is no current user context.
            emailSetting.ModifiedBy = (user == null) ? "System" : user.FullName;

            emailSetting.Deleted = false;
            // A stored row for the same tenant overrides any Id sent by the caller, so the tenant
            // keeps one email setting row.
            var existedEmailSetting = Repository.GetEmailSetting(emailSetting.TenantId);
            if (existedEmailSetting != null)
            {
                emailSetting.Id = existedEmailSetting.Id;
            }

            // CreatedBy is only stamped on insert; an update keeps the stored creator.
            if (emailSetting.Id == Guid.Empty)
            {
                emailSetting.Id = Guid.NewGuid();
                emailSetting.CreatedBy = (user == null) ? "System" : user.FullName;
                Repository.Insert(emailSetting);
            }
            else
            {
                Repository.Update(emailSetting);
            }

            return emailSetting;
        }

        /// <summary>
        /// Get email setting status
        /// </summary>
        /// <returns></returns>
        public bool GetEmailSettingStatus(Guid? tenantId)
        {
            // True when any row exists for the tenant, including one that only says to use the
            // system configuration. No permission check is made.
            var emailSetting = Repository.GetEmailSetting(tenantId);
            return emailSetting != null;
        }

        /// <summary>
        /// Get all system languages
        /// </summary>
        /// <returns></returns>
        public List<TelteraLanguage> GetAllLanguage()
        {
            return Repository.SelectAll<TelteraLanguage>();
        }

        /// <summary>
        /// Get question string from resource
        /// </summary>
        /// <param name="questions"></param>
        public void GetCultureQuestion(List<SecurityQuestion> questions)
        {
            // ResourceManager.GetString looks each stored key up in the current UI culture and
            // returns null for a key it cannot find, so such a question ends up with a null text.
            questions.ForEach(q => q.Question = QuestionCulture.ResourceManager.GetString(q.Question));
        }

        /// <summary>
        /// Get all datetime formats
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllDateTimeFormat()
        {
            // Fixed .NET date format strings, returned in this order.
            return new List<string> { "dd/MM/yyyy", "MM/dd/yyyy", "yyyy-MM-dd" };
        }

        public ReportSetting GetReportSetting()
        {
            // Report settings are system-level only: any tenant in the current context is refused.
            // A missing UserContext passes.
            if (UserContext.Current?.CurrentTenant != null)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
            return Repository.GetReportSetting();
        }

        /// <summary>
        /// A report setting is required, keeps no negative number of archived versions, and a
        /// recurrent cleanup may not start on a day already past (UTC).
        /// </summary>
        private static void ValidateReportSettingRequest(ReportSetting reportSetting)
        {
            if (reportSetting == null || reportSetting.NumOfArchivedVersionToKeep < 0)
            {
                throw new TelteraException(Messages.InvalidReportSetting);
            }

            var startDate = reportSetting.RecurrentReportSetting?.StartDate;
            // Only the date parts are compared. Example: with today the 10th in UTC, a start on
            // the 10th passes and one on the 9th is rejected.
            if (startDate.HasValue && startDate.Value.Date < DateTime.UtcNow.Date)
            {
                throw new TelteraException(Messages.ReportSettingStartDateInPast);
            }
        }

        public ReportSetting SaveReportSetting(ReportSetting reportSetting)
        {
            // Same tenant guard as GetReportSetting, applied before validation.
            if (UserContext.Current?.CurrentTenant != null)
            {
                throw new TelteraException(Messages.Unauthorized);
            }

            ValidateReportSettingRequest(reportSetting);
            var user = UserContext.Current?.CurrentUser;
            reportSetting.ModifiedBy = (user == null) ? "System" : user.FullName;
            reportSetting.Deleted = false;
            // Created and Modified are both reset to now on every save, updates included, and
            // IsScheduled is cleared each time.
            reportSetting.Modified = DateTime.UtcNow;
            reportSetting.Created = DateTime.UtcNow;
            reportSetting.IsScheduled = false;
            // The stored setting is read again through GetReportSetting, whose tenant check passes
            // because it was already checked above.
            var existedReportSetting = GetReportSetting();
            // No stored setting, or one with an empty Id, leads to an insert with a fresh Id.
            if (existedReportSetting == null || existedReportSetting.Id == Guid.Empty)
            {
                reportSetting.Id = Guid.NewGuid();
                reportSetting.CreatedBy = (user == null) ? "System" : user.FullName;
                reportSetting.State = EntityState.Inserted;
                reportSetting.Inserted = false;
                Repository.Insert(reportSetting);
            }
            else
            {
                // The stored Id is reused, so there is only one report setting row and the
                // caller's Id is ignored.
                reportSetting.Id = existedReportSetting.Id;
                reportSetting.State = EntityState.Modified;
                reportSetting.Inserted = false;
                Repository.Update(reportSetting);
            }

            // Archived report versions are deleted based on the setting that was just saved, after
            // the insert or update.
            Repository.DeleteArchivedVersionsOfReport(reportSetting);

            // The cached report setting is dropped so the next cached read sees the new values.
            RemoveReportSettingCache();
            return reportSetting;
        }

        public List<object> GetCategorySetting()
        {
            // A missing setting is replaced by a blank ReportSetting, so both entries fall back to
            // the default names.
            var settingFromDB = Repository.GetReportSetting() ?? new ReportSetting();

            // The global category comes first and the local one second. Each anonymous item
            // carries the key as text, a display name that falls back to the default when empty,
            // and the matching category value from the setting.
            return new List<object>
            {
                new {Value = TelteraKey.GlobalCategoryKey.ToString(), Text = string.IsNullOrEmpty(settingFromDB.GlobalCategoryName) ? TelteraKey.DefaultGlobalName : settingFromDB.GlobalCategoryName, settingFromDB.GlobalCategory},
                new {Value = TelteraKey.LocalCategoryKey.ToString(), Text = string.IsNullOrEmpty(settingFromDB.LocalCategoryName) ? TelteraKey.DefaultLocalName : settingFromDB.LocalCategoryName, settingFromDB.LocalCategory }
            };
        }

        public List<Theme> GetThemes()
        {
            // Any authenticated user may read the themes; no further permission is required.
            if (!AuthorizationService.IsAuthenticatedUser())
            {
                throw new TelteraException(Messages.Unauthorized);
            }

            return ThemeManagement.Instance.Themes;
        }

        public GlobalSetting GetGlobalSetting()
        {
            // Returns the inherited GlobalSetting without any authorization check.
            return GlobalSetting;
        }

        public bool SaveGlobalSetting(GlobalSetting setting)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // The caller sends only the system mode and the duplicate-user flag; the rest stays as stored.
            var current = Repository.GetGlobalSetting();
            current.SystemMode = setting.SystemMode;
            current.AllowDuplicateUser = setting.AllowDuplicateUser;
            // The save counts as successful when the update reports at least one affected row.
            var result = Repository.UpdateGlobalSetting(current) > 0;
            // The cached global setting is removed whether or not a row changed.
            AppCache.Instance.RemoveGlobalSetting();
            return result;
        }

        #region Private function

        /// <summary>
        /// Runs a short SMTP exchange: connect, expect a 220 greeting, send EHLO and read the
        /// reply, optionally STARTTLS plus a TLS handshake, then EHLO again and expect a 250 reply.
        /// Login and Password are not used, so only reachability and the handshake are tested. Any
        /// exception or a final line that does not start with 250 becomes a model error on
        /// "Server".
        /// </summary>
        private void TestSMTPServer(EmailSetting emailSetting)
        {
            // Testing connecting to the SMTP server for errors / responses

            // If use system config, we don't need to test SMTP because this is already done on the system config level
            if (emailSetting.UseSystemConfiguration && emailSetting.TenantId != null)
                return;

            var serverName = emailSetting.Server;
            var port = emailSetting.Port;
            var secure = emailSetting.SecureConnection;
            var responseLine = string.Empty;
            var errorMessage = string.Empty;

            try
            {
                // The TcpClient constructor resolves the host and connects. A refused or unknown
                // host throws here and is caught below.
                using (var tcpClient = new TcpClient(serverName, port))
                using (var networkStream = tcpClient.GetStream())
                using (var reader = new System.IO.StreamReader(networkStream))
                using (var writer = new System.IO.StreamWriter(networkStream) { AutoFlush = true })
                {
                    var greetingLine = reader.ReadLine();
                    // SMTP servers open with a 220 service-ready line; anything else is treated as
                    // a failure.
                    if (!greetingLine.StartsWith("220"))
                    {
                        throw new Exception(greetingLine);
                    }

                    // The whole EHLO reply is read; continuation lines of a multi-line 250 reply
                    // start with "250-" and are skipped up to the final line.
                    writer.WriteLine("EHLO  " + Dns.GetHostName());

                    var helloLine = reader.ReadLine();
                    // Example: "250-host", "250-SIZE", "250 HELP" skips the first two lines and
                    // stops at "250 HELP", which passes the check below.
                    while (helloLine != null && helloLine.StartsWith("250-"))
                    {
                        helloLine = reader.ReadLine();
                    }
                    if (!helloLine.StartsWith("250"))
                    {
                        throw new Exception(helloLine);
                    }

                    if (secure)
                    {
                        // SslStream wraps the same network stream. STARTTLS is still sent and
                        // answered over the plain reader and writer before the handshake switches
                        // to the secure ones.
                        using (var sslStream = new SslStream(networkStream))
                        using (var secureReader = new System.IO.StreamReader(sslStream))
                        using (var secureWriter = new System.IO.StreamWriter(sslStream) { AutoFlush = true })
                        {
                            writer.WriteLine("STARTTLS");
                            var startTlsLine = reader.ReadLine();
                            if (!startTlsLine.StartsWith("220"))
                            {
                                throw new Exception(startTlsLine);
                            }

                            // The handshake is made against the configured server name, so the
                            // server certificate is checked for that host by the default
                            // validation.
                            sslStream.AuthenticateAsClient(serverName);
                            // EHLO is sent again over the encrypted channel, as SMTP expects after
                            // STARTTLS; only the first reply line is read.
                            secureWriter.WriteLine($"EHLO {serverName}");
                            responseLine = secureReader.ReadLine();
                        }
                    }
                    else
                    {
                        writer.WriteLine($"EHLO {serverName}");
                        // Only the first line of the second EHLO reply is read. A multi-line reply
                        // starts with "250-", which still passes the StartsWith("250") check.
                        responseLine = reader.ReadLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // responseLine is only set at the very end of the exchange, so after any exception
                // it is still empty and the check below fails with this message.
                errorMessage = ex.Message;
            }

            if (responseLine == null || !responseLine.StartsWith("250"))
            {
                var errors = new ModelErrors();
                // The exception text is preferred; otherwise the server's own reply line is shown.
                errors.AddError("Server", string.Format(Messages.EmailSettingCannotConnectServer, string.IsNullOrEmpty(errorMessage) ? responseLine : errorMessage));
                throw new TelteraModelException(errors);
            }

        }

        /// <summary>
        /// Only applies when archived versions are to be removed. A one-off (Once) or recurring
        /// schedule then needs both StartDate and StartTime. Once is checked before Recurrence, so
        /// when both are set only the Once branch runs. Missing fields are collected and thrown
        /// together.
        /// </summary>
        private void ValidateReportSetting(ReportSetting reportSetting)
        {
            var errors = new ModelErrors();
            if (reportSetting.RemoveArchivedVersions)
            {
                if (reportSetting.RecurrentReportSetting.Once)
                {
                    if (reportSetting.RecurrentReportSetting.StartDate == null)
                    {
                        errors.AddError(() => reportSetting.RecurrentReportSetting.StartDate, string.Format(Messages.RequiredField, "StartDate"));
                    }
                    if (reportSetting.RecurrentReportSetting.StartTime == null)
                    {
                        errors.AddError(() => reportSetting.RecurrentReportSetting.StartTime, string.Format(Messages.RequiredField, "StartTime"));
                    }
                }
                else if(reportSetting.RecurrentReportSetting.Recurrence)
                {
                    if (reportSetting.RecurrentReportSetting.StartDate == null)
                    {
                        errors.AddError(() => reportSetting.RecurrentReportSetting.StartDate, string.Format(Messages.RequiredField, "StartDate"));
                    }
                    if (reportSetting.RecurrentReportSetting.StartTime == null)
                    {
                        errors.AddError(() => reportSetting.RecurrentReportSetting.StartTime, string.Format(Messages.RequiredField, "StartTime"));
                    }
				} 
                 
            }

            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// Wraps the AppCache call used after a report setting save.
        /// </summary>
        private void RemoveReportSettingCache()
        {
            AppCache.Instance.RemoveReportSetting();
        }

        private bool IsValidScheduleIdsList(Guid? tenantId, List<Guid> scheduleIds)
        {
            // A null or empty id list counts as invalid, so DeleteSchedulesByIds rejects it.
            if (scheduleIds == null || scheduleIds.Count == 0)
            {
                return false;
            }

            // Loads page 0 of the schedules visible to the caller, asking for system-level
            // schedules exactly when tenantId is null.
            var allSchedules = Repository.LoadSystemSchedules(new SystemSchedulingPagedRequest
            {
                PageIndex = 0,
                TenantId = tenantId,
                SystemLevel = tenantId == null
            }).Result;

            // Each page result holds its own Result collection, which is flattened here into one
            // sequence of schedule ids.
            var allIds = allSchedules.SelectMany(x => x.Result).Select(x => x.Id);

            // Example: requested [A, B] against known [A, C] leaves B, so the list is invalid.
            // Except is set-based, so a repeated requested id does not matter.
            var isNotValid = scheduleIds.Except(allIds).Any();

            return !isNotValid;
        }
        #endregion
    }
}

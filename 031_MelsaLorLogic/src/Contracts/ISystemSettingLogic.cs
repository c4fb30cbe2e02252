using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    /// <summary>
    /// System setting logic interface
    /// </summary>
    public interface ISystemSettingLogic
    {
        /// <summary>
        /// Load email variables.
        /// </summary>
        /// <param name="variablePagedRequest"></param>
        PagedResult<List<SystemVariable>> LoadEmailVariables(SystemVariablePagedRequest variablePagedRequest);

        /// <summary>
        /// Load system schedules.
        /// </summary>
        /// <param name="systemSchedulingPagedRequest"></param>
        PagedResult<List<SystemSchedulingPagedResult>> LoadSystemSchedules(SystemSchedulingPagedRequest systemSchedulingPagedRequest);

        /// <summary>
        /// Gets all security questions.
        /// </summary>
        /// <returns>List of Security question.</returns>
        List<SecurityQuestion> GetAllSecurityQuestions(string userName, string tenantDisplayId);

        /// <summary>
        /// Gets the report dashboard names with associated tenant.
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        List<string> GetReportDashboardName(Guid? tenantId, ReportingType reportingType = ReportingType.None);

        /// <summary>
        /// Gets the recipients recorded on the schedule.
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        List<string> GetScheduleRecipients(Guid? tenantId);

        /// <summary>
        /// Gets the creators recorded on the schedule.
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        List<string> GetScheduleCreators(Guid? tenantId);

        /// <summary>
        /// Deletes schedule schedules with IDs within the provided list of IDs.
        /// </summary>
        /// <param name="scheduleIds"></param>
        /// <param name="tenantId"></param>
        /// <returns>TRUE if successful</returns>
        bool DeleteSchedulesByIds(List<Guid> scheduleIds, Guid? tenantId);

        /// <summary>
        /// Saves or updates the security policy.
        /// </summary>
        /// <param name="securityPolicy">Security policy.</param>
        /// <returns></returns>
        SecurityPolicy SaveOrUpdateSecurityPolicy(SecurityPolicy securityPolicy);

        /// <summary>
        /// Gets the security policy.
        /// </summary>
        /// <returns></returns>
        SecurityPolicy GetSecurityPolicy();

        /// <summary>
        /// Gets the email setting.
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        EmailSetting GetEmailSetting(Guid? tenantId);

        /// <summary>
        /// Saves the email setting.
        /// </summary>
        /// <param name="emailSetting"></param>
        /// <returns></returns>
        EmailSetting SaveEmailSetting(EmailSetting emailSetting);

        /// <summary>
        /// Gets the email setting status.
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        bool GetEmailSettingStatus(Guid? tenantId);

        /// <summary>
        /// Gets all language.
        /// </summary>
        /// <returns></returns>
        List<TelteraLanguage> GetAllLanguage();

        /// <summary>
        /// Gets the culture question.
        /// </summary>
        /// <param name="questions">Existing questions.</param>
        void GetCultureQuestion(List<SecurityQuestion> questions);

        /// <summary>
        /// Gets all date time format.
        /// </summary>
        /// <returns></returns>
        List<string> GetAllDateTimeFormat();

        /// <summary>
        /// Gets the global setting.
        /// </summary>
        /// <returns></returns>
        GlobalSetting GetGlobalSetting();

        /// <summary>
        /// Saves the global setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        /// <returns></returns>
        bool SaveGlobalSetting(GlobalSetting setting);

        /// <summary>
        /// Gets the report settings.
        /// </summary>
        /// <returns></returns>
        Framework.Models.Setting.ReportVersion.ReportSetting GetReportSetting();

        /// <summary>
        /// Saves the report settings.
        /// </summary>
        /// <param name="reportSetting">The report setting.</param>
        /// <returns></returns>
        Framework.Models.Setting.ReportVersion.ReportSetting SaveReportSetting(Framework.Models.Setting.ReportVersion.ReportSetting reportSetting);

        /// <summary>
        /// Returns untyped objects, so callers must know the concrete element type to use the
        /// entries; the contract alone does not fix it.
        /// </summary>
        List<object> GetCategorySetting();

        /// <summary>
        /// Lists the themes available to the system; takes no tenant, so the same list is returned
        /// regardless of caller's tenant.
        /// </summary>
        List<Theme> GetThemes();
    }
}

/*
 * Contract for per-tenant advanced settings: performance, other and security settings, data source
 * categories, default image URL, theme and single keyed settings. Getters take a nullable tenant
 * id. The save, update, sync and delete methods return a bool, while the two AdvancedSetting
 * savers return the setting.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Setting;

namespace MelsaLor.Logic.Contracts
{
    public interface IAdvancedSettingLogic
    {
        PerformanceSetting GetPerformanceSettings(Guid? tenantId);
        OtherSetting GetOtherSettings(Guid? tenantId);
        bool SavePerformanceSettings(PerformanceSetting performanceSetting);
        bool SaveOtherSettings(OtherSetting otherSetting);
        List<DataSourceCategory> GetDataSourceCategories(Guid? tenantId);
        bool UpdateDataSourceCategory(List<DataSourceCategory> dataSourceCategories);
        bool DeleteDataSourceCategory(Guid categoryId, Guid? tenantId);
        SecuritySetting GetSecuritySettings(Guid? tenantId);
        bool SaveSecuritySettings(SecuritySetting securitySetting);
        bool SyncSecuritySettings(SecuritySetting securitySetting);
        AdvancedSetting SaveDefaultImageUrl(AdvancedSetting advancedSetting);
        AdvancedSetting GetDefaultImageUrl(Guid? tenantId, string name);
        /// <summary>
        /// defaultValue is optional and stays null unless the caller passes one.
        /// </summary>
        AdvancedSetting GetSpecificSetting(Guid? tenantId, string settingKey, string defaultValue = null);
        AdvancedSetting GetDefaultTheme(Guid? tenantId, string settingKey);
        AdvancedSetting SaveSpecificSetting(AdvancedSetting advancedSetting);
        /// <summary>
        /// Answers whether a query source has tenant fields for the given tenant.
        /// </summary>
        bool CheckQuerySourceHasTenantFields(QuerySource querySource, Guid? tenantId);
    }
}

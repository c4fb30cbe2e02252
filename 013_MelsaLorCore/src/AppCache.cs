/*
 * Caches tenant- and user-scoped application data (report lists, settings, user contexts,
 * functions, connections, export flags) in an ICacheProvider. Keys are built with string.Format
 * from CommonConstants templates. Each GetOrAdd method builds a key, picks a lifetime and hands
 * the caller's fetcher to one of the provider's Ensure methods, which decides when to run it. Each
 * Remove method rebuilds its key from the same template, so it must be given the same argument
 * values as the matching GetOrAdd call. One shared instance is created by Init and read through
 * Instance, and Init must run before Instance is used.
 */
using System;
using System.Collections.Generic;
using MelsaLor.CacheProvider;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.ReportCaching;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Logging;
using MelsaLor.Utility;

namespace MelsaLor.Core
{
    /// <summary>
    /// Can be built directly with its constructor or used as the process-wide instance that Init
    /// stores.
    /// </summary>
    public class AppCache
    {
        /// <summary>
        /// Every read, write and removal goes through this provider. Expiry and pattern matching
        /// are the provider's own behaviour.
        /// </summary>
        private readonly ICacheProvider _cache;
        /// <summary>
        /// May be null; Log checks for that before writing anything.
        /// </summary>
        private readonly ILogManager _logger;
        /// <summary>
        /// Volatile, so a thread reading Instance after Init has run sees the newly assigned
        /// object.
        /// </summary>
        private static volatile AppCache _instance;

        /// <summary>
        /// Read by the short-term getters on every call rather than captured once, so a change
        /// through the property applies to later calls.
        /// </summary>
        private double _shortTermCacheInSecond = ConstantsDefault.ShortTermCacheInSecond;

        /// <summary>
        /// Stores both dependencies without checks; a null cache only fails on the first member
        /// call made through it.
        /// </summary>
        public AppCache(ICacheProvider cache, ILogManager logger)
        {
            _cache = cache;
            _logger = logger;
        }

        public double ShortTermCacheInSecond
        {
            get { return _shortTermCacheInSecond; }
            set { _shortTermCacheInSecond = value; }
        }

        /// <summary>
        /// Each call replaces the shared instance, while code already holding the earlier object
        /// keeps using it.
        /// </summary>
        public static void Init(ICacheProvider cache, ILogManager logger)
        {
            _instance = new AppCache(cache, logger);
        }

        /// <summary>
        /// Null until Init has been called.
        /// </summary>
        public static AppCache Instance => _instance;

        /// <summary>
        /// The template takes tenant, type and user in that order. A null Guid formats as an empty
        /// string, so null and missing ids share one key. The entry gets an exact short-term
        /// lifetime.
        /// </summary>
        public List<Category> GetOrAddUserReportList(Guid? tenantId, Guid? userId, CategoryType type, Func<List<Category>> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.UserReportListCacheKey, tenantId, type, userId);
            // Logging is switched by a constant, not per instance.
            bool logEnable = ConstantsDefault.LogCache;
            List<Category> result = _cache.EnsureWithExactLifetime(cacheKey, TimeSpan.FromSeconds(ShortTermCacheInSecond), dataFetcher);
            if (logEnable)
            {
                Log(string.Format("GetOrAddUserReportList enable cache key {0}.", cacheKey));
            }
            return result;
        }

        /// <summary>
        /// Unlike the other getters, the provider's result goes through ObjectCloner.Clone before
        /// it is returned. The entry uses an exact NormalCacheInMinute lifetime.
        /// </summary>
        public List<ReportDataSourceCategory> GetOrAddDataSourceCategories(Guid? tenantId, Func<List<ReportDataSourceCategory>> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.ReportDesignerDataSourceCategoriesCacheKey, tenantId);
            bool logEnable = ConstantsDefault.LogCache;
            List<ReportDataSourceCategory> result = _cache.EnsureWithExactLifetime(cacheKey, TimeSpan.FromMinutes(ConstantsDefault.NormalCacheInMinute), dataFetcher);
            if (logEnable)
            {
                Log(string.Format("GetOrAddUserReportList enable cache key {0}.", cacheKey));
            }
            return ObjectCloner.Clone(result);
        }

        /// <summary>
        /// Removes by pattern rather than exact key, so whatever the provider matches against this
        /// tenant's formatted key goes.
        /// </summary>
        public void RemoveDataSourceCategoriesCache(Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.ReportDesignerDataSourceCategoriesCacheKey, tenantId);
            _cache.RemoveKeyWithPattern(cacheKey);
        }
        
        /// <summary>
        /// Must receive the same tenant, user and type values as GetOrAddUserReportList to hit the
        /// same key.
        /// </summary>
        public void RemoveUserReportList(Guid? tenantId, Guid? userId, CategoryType type)
        {
            string cacheKey = string.Format(CommonConstants.UserReportListCacheKey, tenantId, type, userId);
            _cache.Remove(cacheKey);
        }

        public ReportSetting GetOrAddReportSetting(Func<ReportSetting> dataFetcher)
        {
            return _cache.EnsureWithExactLifetime(CommonConstants.ReportSettingCacheKey,
                TimeSpan.FromSeconds(ShortTermCacheInSecond), dataFetcher);
        }

        /// <summary>
        /// Takes no fetcher, so only UpdateGlobalAccessibleFields fills this entry; otherwise the
        /// provider's Get result for a missing key is returned.
        /// </summary>
        public List<AccessibleQuerySourceField> GetGlobalAccessibleFields(Guid? tenantId, Guid? userId)
        {
            var cacheKey = string.Format(CommonConstants.GlobalAccessibleFieldsCacheKey, tenantId, userId);
            return _cache.Get<List<AccessibleQuerySourceField>>(cacheKey);
        }

        /// <summary>
        /// The list is wrapped in a lambda because the provider's update takes a factory. The entry
        /// gets a sliding long-term lifetime.
        /// </summary>
        public void UpdateGlobalAccessibleFields(Guid? tenantId, Guid? userId,
            List<AccessibleQuerySourceField> querySourceFields)
        {
            var cacheKey = string.Format(CommonConstants.GlobalAccessibleFieldsCacheKey, tenantId, userId);
            var result = _cache.UpdateWithSlidingLifetime(cacheKey, TimeSpan.FromSeconds(ConstantsDefault.LongTermCacheInSecond),
                () => querySourceFields);
        }

        public List<string> GetOrAddUserAccessibleFields(Guid? tenantId, Guid? userId, Func<List<string>> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.UserAccessibleFieldsCacheKey, tenantId, userId);
            return _cache.EnsureWithExactLifetime(cacheKey, TimeSpan.FromSeconds(ConstantsDefault.LongTermCacheInSecond), dataFetcher);
        }

        /// <summary>
        /// The key is nested: the inner EntityByDomainAndUserNameKey is built from the user's own
        /// tenant and name, then placed with the selected tenant into UserContextCacheKey.
        /// RemoveAllUserContext and RemoveAllTenantUserContexts use that inner string as their
        /// pattern.
        /// </summary>
        public UserContext GetOrAddUserContext(string userName, Guid? userTenantId, Guid? selectedTenantId,
            Func<UserContext> dataFetcher)
        {
            string cacheKey = string.Format(CommonConstants.UserContextCacheKey, string.Format(CommonConstants.EntityByDomainAndUserNameKey, userTenantId, userName),
                selectedTenantId);
            return _cache.EnsureWithSlidingLifetime(cacheKey, TimeSpan.FromMinutes(ConstantsDefault.NormalCacheInMinute), dataFetcher);
        }

        /// <summary>
        /// Uses a sliding long-term lifetime, while the user report list uses an exact short-term
        /// one.
        /// </summary>
        public List<Category> GetOrAddUserDashboardList(Guid? tenantId, Guid? userId, Func<List<Category>> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.UserDashboardListCacheKey, tenantId, userId);
            return _cache.EnsureWithSlidingLifetime(cacheKey, TimeSpan.FromSeconds(ConstantsDefault.LongTermCacheInSecond),
                dataFetcher);
        }

        /// <summary>
        /// Stores a flag per file session with an exact NormalCacheInSecond lifetime;
        /// GetExportStatus reads it back through the same template.
        /// </summary>
        public void AddExportStatus(string fileSession, bool value)
        {
            var cacheKey = string.Format(CommonConstants.ReportExportStatusCacheKey, fileSession);
            _cache.AddWithExactLifetime(cacheKey, value, TimeSpan.FromSeconds(ConstantsDefault.NormalCacheInSecond));
        }

        public bool GetExportStatus(string fileSession)
        {
            var cacheKey = string.Format(CommonConstants.ReportExportStatusCacheKey, fileSession);
            return _cache.Get<bool>(cacheKey);
        }


        /// <summary>
        /// Takes a non-nullable tenant id and calls Ensure with no lifetime argument, so expiry is
        /// left to the provider.
        /// </summary>
        public HashcodeReportTenantCacheInfo GetOrAddHashcodeReport(Guid tenantId, Func<HashcodeReportTenantCacheInfo> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.ReportHashCodeCachingKey, tenantId);
            return _cache.Ensure(cacheKey, dataFetcher);
        }

        /// <summary>
        /// Sliding lifetime of NormalCacheInMinute, read through the same key that
        /// UpdateOtherSettings writes.
        /// </summary>
        public OtherSetting GetOrAddOtherSettings(Guid? tenantId, Func<OtherSetting> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.OtherSettingCacheKey, tenantId);
            return _cache.EnsureWithSlidingLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.NormalCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// Connections per tenant follow ShortTermCacheInSecond, so changing that property changes
        /// their lifetime on later calls.
        /// </summary>
        public List<Connection> GetOrAddConnectionsByTenant(Guid? tenantId, Func<List<Connection>> dataFetch)
        {
            string cacheKey = string.Format(CommonConstants.ConnectionCacheKey, tenantId);
            List<Connection> result = _cache.EnsureWithExactLifetime(cacheKey, TimeSpan.FromSeconds(ShortTermCacheInSecond), dataFetch);
            return result;
        }

        /// <summary>
        /// Writes with a sliding ShortTermCacheInMinute lifetime, while GetOrAddOtherSettings
        /// passes NormalCacheInMinute for the same key.
        /// </summary>
        public void UpdateOtherSettings(Guid? tenantId, Func<OtherSetting> dataFetcher)
        {
            var cacheKey = string.Format(CommonConstants.OtherSettingCacheKey, tenantId);
            _cache.UpdateWithSlidingLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// A single key with no tenant part, shared by every tenant.
        /// </summary>
        public GlobalSetting GetOrAddGlobalSetting(Func<GlobalSetting> dataFetcher)
        {
            string cacheKey = CommonConstants.GlobalSettingCacheKey;
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// Caches only the path string the fetcher returns, under one key shared by every tenant.
        /// </summary>
        public string GetOrAddCustomFunctionFilePath(Func<string> dataFetcher)
        {
            string cacheKey = CommonConstants.CustomFunctionKey;
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// Keyed by tenant only, with an exact ShortTermCacheInMinute lifetime.
        /// </summary>
        public List<FunctionFieldProperty> GetOrAddFunctionsForFieldProperty(Guid? tenantId, Func<List<FunctionFieldProperty>> dataFetcher)
        {
            string cacheKey = string.Format(CommonConstants.FunctionForFieldPropertyCacheKey, tenantId);
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// The key combines function mode and tenant, so RemoveFunctionsByAllDataTypes must be
        /// given both to clear the same entry.
        /// </summary>
        public Dictionary<string, List<ReportFunction>> GetOrAddFunctionsByAllDataTypes(ReportFunctionMode functionMode, Guid? tenantId, Func<Dictionary<string, List<ReportFunction>>> dataFetcher)
        {
            string cacheKey = string.Format(CommonConstants.ReportDesignerFunctionCacheKey, functionMode, tenantId);
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        public void RemoveFunctionsByAllDataTypes(ReportFunctionMode functionMode, Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.ReportDesignerFunctionCacheKey, functionMode, tenantId);
            _cache.Remove(cacheKey);
        }

        /// <summary>
        /// Per-tenant list with an exact short-term lifetime; RemoveAdvancedSetting clears it with
        /// the same template.
        /// </summary>
        public List<AdvancedSetting> GetOrAddAdvancedSetting(Guid? tenantId, Func<List<AdvancedSetting>> dataFetcher)
        {
            string cacheKey = string.Format(CommonConstants.AdvancedSettingCacheKey, tenantId);
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// Held under one key shared by every tenant; RemoveAllRolesPermission clears it.
        /// </summary>
        public List<RoleDetail> GetOrAddAllRolesPermission(Func<List<RoleDetail>> dataFetcher)
        {
            string cacheKey = CommonConstants.AllRolesCacheKey;
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        public List<ExportMarginTypeSetting> GetOrAddDefaultExportMarginSetting(Func<List<ExportMarginTypeSetting>> dataFetcher)
        {
            string cacheKey = CommonConstants.DefaultExportMarginSettingCacheKey;
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        /// <summary>
        /// Keyed by tenant; RemoveDataModelAccessConnectionDetails rebuilds the same key to clear
        /// it.
        /// </summary>
        public List<DataSourceItem> GetOrAddDataModelAccessConnectionDetails(Guid? tenantId, Func<List<DataSourceItem>> dataFetcher)
        {
            string cacheKey = string.Format(CommonConstants.DataModelAccessConnectionDetailsCacheKey, tenantId);
            return _cache.EnsureWithExactLifetime(
                cacheKey,
                TimeSpan.FromMinutes(ConstantsDefault.ShortTermCacheInMinute),
                dataFetcher);
        }

        public void RemoveAdvancedSetting(Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.AdvancedSettingCacheKey, tenantId);
            _cache.Remove(cacheKey);
        }

        /// <summary>
        /// Formats the key from GetValueOrDefault, a non-nullable Guid, the same kind of value
        /// GetOrAddHashcodeReport uses to build its key.
        /// </summary>
        public void RemoveReportHashCode(Guid? tenantId)
        {
            var cacheKey = string.Format(CommonConstants.ReportHashCodeCachingKey, tenantId.GetValueOrDefault());
            _cache.Remove(cacheKey);
        }

        public void RemoveUserDashboardList(Guid? tenantId, Guid? userId)
        {
            var cacheKey = string.Format(CommonConstants.UserDashboardListCacheKey, tenantId, userId);
            _cache.Remove(cacheKey);
        }

        public void RemoveAllRolesPermission()
        {
            _cache.Remove(CommonConstants.AllRolesCacheKey);
        }

        /// <summary>
        /// Uses only the inner user part of the context key as a pattern, aiming at that user's
        /// contexts for every selected tenant.
        /// </summary>
        public void RemoveAllUserContext(string userName, Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.EntityByDomainAndUserNameKey, tenantId, userName);
            _cache.RemoveKeyWithPattern(cacheKey);
        }

        /// <summary>
        /// An empty user name leaves only the tenant portion of the inner key, so the pattern
        /// reaches the contexts of every user of that tenant.
        /// </summary>
        public void RemoveAllTenantUserContexts(Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.EntityByDomainAndUserNameKey, tenantId, string.Empty);
            _cache.RemoveKeyWithPattern(cacheKey);
        }

        /// <summary>
        /// This template takes user name first and tenant second, the reverse of most other keys
        /// here.
        /// </summary>
        public void RemoveLoggedUser(string userName, Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.LoginByIdCacheKey, userName, tenantId);
            _cache.Remove(cacheKey);
        }

        public void RemoveReportSetting()
        {
            _cache.Remove(CommonConstants.ReportSettingCacheKey);
        }

        /// <summary>
        /// Uses the text before the first '/' of the template as the pattern: for a template
        /// "A/{0}/{1}/{2}" that is "A". If the template has no '/', Split returns the whole
        /// template, placeholders included.
        /// </summary>
        public void RemoveReportList()
        {
            _cache.RemoveKeyWithPattern(CommonConstants.UserReportListCacheKey.Split('/')[0]);
        }

        public void RemoveGlobalSetting()
        {
            _cache.Remove(CommonConstants.GlobalSettingCacheKey);
        }

        /// <summary>
        /// Passes the pattern straight to the provider for keys this class has no named method for.
        /// </summary>
        public void RemoveKeyWithPattern(string pattern)
        {
            _cache.RemoveKeyWithPattern(pattern);
        }

        public void RemoveDataModelAccessConnectionDetails(Guid? tenantId)
        {
            string cacheKey = string.Format(CommonConstants.DataModelAccessConnectionDetailsCacheKey, tenantId);
            _cache.Remove(cacheKey);
        }

        /// <summary>
        /// Quietly does nothing when no logger was given, and the null-conditional call skips a
        /// null logger from GetLogger.
        /// </summary>
        private void Log(string str)
        {
            if (_logger == null)
            {
                return;
            }

            // GetType() picks the logger by the runtime type, which can be a subclass of AppCache.
            _logger.GetLogger(GetType())?.Info(str);
        }
    }
}

/*
 * Reads and writes tenant-scoped settings in three groups (Performance, Others, Security) and
 * manages data source categories, running the tenant-access authorizer before most repository
 * calls. Reads go through GetAdvancedSettings, which loads rows of one type through AppCache and
 * keeps only system rows (null tenant) and the requested tenant's rows. The typed getters then
 * resolve each value tenant-first, then system, then a default from the instance fields. Writes
 * turn each value into an invariant-culture string with NewSetting and pass the rows to
 * SetDatabaseSecuritySettings, which splits them into inserts and updates and then calls
 * RemoveAdvancedSetting for the tenant. The default fields are shared instance state, reset by
 * InitializeDefaults in the constructor and at the start of each settings getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic
{
    public partial class AdvancedSettingLogic : BusinessLogicBase, IAdvancedSettingLogic
    {
        #region Constants

        #region Setting Name

        /// <summary>
        /// Names under which each value is stored and looked up. A getter and its matching save
        /// method must use the same constant, or a saved value is never read back.
        /// </summary>
        private const string QueryTimeoutName = "QueryTimeout";
        private const string UseNoLockName = "UseNoLock";
        private const string DataSourceLimitName = "DataSourceLimit";
        private const string QueryLimitName = "QueryLimit";
        private const string PivotColumnLimitName = "PivotColumnLimit";
        private const string FieldLimitName = "FieldLimit";
        private const string FilterLimitName = "FilterLimit";
        private const string SortColumnName = "SortColumnName";
        private const string TrimTimeInJoinsName = "TrimTimeInJoins";
        private const string TimezoneOffsetName = "TimezoneOffset";
        private const string TimezoneForDataOffsetName = "TimezoneForDataOffset";
        private const string TimezoneForTimestampOffsetName = "TimezoneForTimestampOffset";
        private const string ConvertNullToEmptyStringName = "ConvertNullToEmptyString";
        private const string ShowSchemaNameName = "ShowSchemaName";
        private const string ShowIntroductionTextName = "ShowIntroductionText";
        private const string IntroductionTextName = "IntroductionText";
        private const string SendToDiskPathName = "SendToDiskPath";
        private const string CommonFilterSettingName = "CommonFilterSetting";
        private const string MultipleSortOnGridHeaderName = "MultipleSortOnGridHeader";
        private const string ShowPreviewName = "ShowPreview";
        private const string HideReportHeaderAndFooterName = "HideReportHeaderAndFooter";
        private const string TenantFieldName = "TenantField";
        private const string ShowTenantFieldName = "ShowTenantField";
        private const string SetAdditiveFieldAutoVisibleName = "SetAdditiveFieldAutoVisible";
        private const string SetAdditiveFieldAutoFilterableName = "SetAdditiveFieldAutoFilterable";

        #endregion

        #region Setting Type

        /// <summary>
        /// Type tags. SetDatabaseSecuritySettings writes them on new rows, and GetAdvancedSettings
        /// passes them to the repository to load one group.
        /// </summary>
        private const string Performance = "Performance";
        private const string Security = "Security";
        private const string Others = "Others";

        #endregion

        #region Splitter Character

        /// <summary>
        /// SemicolonSeparator is used as a Regex pattern. A semicolon has no special meaning in a
        /// regular expression, so it splits on literal semicolons. The whitespace pattern matches
        /// runs of whitespace so they can be collapsed to one EmptySpace.
        /// </summary>
        private const string SemicolonSeparator = ";";
        private const string EmptySpace = " ";
        private const string WhitespaceRegexString = @"\s+";

        #endregion

        #region Validation Values

        /// <summary>
        /// Validation bounds. Performance limits must lie in 0..int.MaxValue, and the two timezone
        /// offsets in EnsureOtherSetting must lie in -23..23.
        /// </summary>
        private const int MinUInt32 = 0;
        private const int MaxInt32 = int.MaxValue;
        private const int MinInt32 = -23;
        private const int MaxInt32Negative = 23;

        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// Default values reported by the getters, both as the fallback for a missing or unparsable
        /// row and as the *DefaultValue property. The initializers on the query and filter limits
        /// are replaced when the constructor calls InitializeDefaults.
        /// </summary>
        private int _queryTimeoutValue;
        private int _dataSourceLimitValue;
        private bool _useNoLockValue;
        private int _queryLimitValue = 1000;
        private int _pivotColumnLimitValue;
        private int _fieldLimitValue;
        private int _filterLimitValue = 100;
        private bool _trimTimeInJoinsValue;
        private bool _convertNullToEmptyStringValue;
        private double _timezoneForDataOffsetValue;
        private double _timezoneForTimestampOffsetValue;
        private bool _showSchemaNameValue;
        private bool _showIntroductionTextValue;
        /// <summary>
        /// Kept apart from _showIntroductionTextValue. GetOtherSettings falls back to the first
        /// field and reports this one as the default.
        /// </summary>
        private bool _showIntroductionTextDefaultValue;
        private string _introductionTextValue;
        private string _sendToDiskPathValue;
        private int _commonFilterSettingValue;
        private bool _multipleSortOnGridHeaderValue;
        private bool _showPreviewValue;
        private bool _hideReportHeaderAndFooterValue;
        private bool _showTenantFieldDefaultValue;
        private bool _setAdditiveFieldAutoVisibleDefaultValue;
        private bool _setAdditiveFieldAutoFilterableDefaultValue;
        private string _tenantFieldDefaultValue;

        #endregion

        #region Public Methods

        /// <summary>
        /// Defaults are filled here so the fields hold values before any getter runs.
        /// </summary>
        public AdvancedSettingLogic(IExtensibilityFactory extensibility) : base(extensibility)
        {
            InitializeDefaults();
        }

        /// <summary>
        /// The tenant id goes to the authorizer and the repository unchanged, so null requests the
        /// categories kept under no tenant.
        /// </summary>
        public List<DataSourceCategory> GetDataSourceCategories(Guid? tenant)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = tenant });
            return Repository.GetDataSourceCategories(tenant);
        }

        /// <summary>
        /// Checks permission, turns empty tenant ids into null, and rejects duplicates, which also
        /// authorizes every incoming tenant. Each named category is then inserted or queued for one
        /// batch update. Categories with an empty name are skipped. It returns true when the
        /// inserts and updates together report a positive count.
        /// </summary>
        public bool UpdateDataSourceCategory(List<DataSourceCategory> dataSourceCategories)
        {
            //PermissionForAdvancedSettings
            AuthorizationService.RequirePermission(p => p.DataSetup.AdvancedSettings.Category);

            EnsureCategoryHasNullOrNonExistTenantValue(dataSourceCategories);
            EnsureNoDuplicateCategoryInSameTenant(dataSourceCategories);

            var dataSourceCategoryToUpdate = new List<DataSourceCategory>();
            int result = 0;
            foreach (var category in dataSourceCategories)
            {
                if (!string.IsNullOrEmpty(category.Name))
                {
                    // Found by the Id the caller sent. An Id the store does not know creates a new
                    // row with a fresh Guid, so the caller's Id is not kept.
                    var currentCategory = Repository.GetDataSourceCategoryById(category.Id);
                    if (currentCategory == null)
                    {
                        currentCategory = new DataSourceCategory
                        {
                            Id = Guid.NewGuid(),
                            Name = category.Name,
                            TenantId = category.TenantId,
                            Modified = DateTime.UtcNow,
                            Deleted = false
                        };
                        result += Repository.AddDataSourceCategory(currentCategory);
                    }
                    else
                    {
                        // This checks the tenant stored on the existing row. Together with the
                        // earlier check on the incoming tenant, the caller needs access to both
                        // the old and the new owner.
                        AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                            Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = currentCategory.TenantId });
                        // The incoming object is queued, not the stored one, so its name and
                        // tenant are what the update writes.
                        dataSourceCategoryToUpdate.Add(category);
                    }
                    // Runs for every named category, new or existing, using the incoming tenant
                    // id.
                    AppCache.Instance.RemoveDataSourceCategoriesCache(category.TenantId);
                }
            }
            // The batch update runs even when nothing was queued. Example: one insert returning 1
            // plus an empty update returning 0 gives 1, so the method returns true.
            result += Repository.UpdateDataSourceCategory(dataSourceCategoryToUpdate);
            return result > 0;
        }

        /// <summary>
        /// Checks permission and tenant access, then confirms the category is in that tenant's list
        /// and throws a fatal model error when it is not. UpdateUncategorizedQuerySource runs
        /// before the delete, and the two repository counts are summed for the result.
        /// </summary>
        public bool DeleteDataSourceCategory(Guid categoryId, Guid? tenantId)
        {
            //PermissionForAdvancedSettings
            AuthorizationService.RequirePermission(p => p.DataSetup.AdvancedSettings.Category);
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = tenantId });
            // This runs before the existence check, so it runs even when the method then throws.
            AppCache.Instance.RemoveDataSourceCategoriesCache(tenantId);
            // Only the list returned for this tenant id is searched, so an id held under another
            // tenant counts as missing.
            var cat = Repository.GetDataSourceCategories(tenantId).Exists(c => c.Id.Equals(categoryId));
            if (!cat)
            {
                var modelerrors = new ModelErrors();
                modelerrors.AddError(() => categoryId, Messages.CategoryDoesNotExist, "", ModelError.ErrorType.Fatal);
                throw new TelteraModelException(modelerrors);
            }
            var result = Repository.UpdateUncategorizedQuerySource(categoryId);
            result += Repository.DeleteDataSourceCategory(categoryId);
            return result > 0;
        }

        /// <summary>
        /// Authorizes, resets the defaults and loads the system settings (null tenant). Without a
        /// tenant, the system settings are returned with AllowShowTenant set to true. For a tenant,
        /// its own settings are returned with a field list that has the system fields first,
        /// followed by the tenant's own. AllowShowTenant then takes the system's
        /// ShowTenantFieldValue.
        /// </summary>
        public SecuritySetting GetSecuritySettings(Guid? tenant)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = tenant
                });
            InitializeDefaults();

            SecuritySetting systemSetting = GetDatabaseSecuritySettings(null);
            var securitySetting = new SecuritySetting();
            if (!tenant.HasValue)
            {
                systemSetting.AllowShowTenant = true;
                return systemSetting;
            }
            securitySetting = GetDatabaseSecuritySettings(tenant);
            // The system list object is extended in place. Its entries were parsed with IsSystem
            // true and the tenant's with false, so the merged list keeps track of which side each
            // field came from.
            var tenantFields = systemSetting.TenantFields;
            foreach (var tenantField in securitySetting.TenantFields)
            {
                tenantFields.Add(tenantField);
            }
            securitySetting.TenantFields = tenantFields;
            securitySetting.AllowShowTenant = systemSetting.ShowTenantFieldValue;
            return securitySetting;
        }

        /// <summary>
        /// Only a system admin may save; anyone else gets a TelteraException before anything is
        /// written.
        /// </summary>
        public bool SaveSecuritySettings(SecuritySetting securitySetting)
        {
            bool isSystemAdmin = AuthorizationService.IsSystemAdmin();
            if (!isSystemAdmin)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
            return SyncSecuritySettings(securitySetting);
        }

        /// <summary>
        /// Returns true when the source has no fields or no tenant field is configured. Otherwise
        /// it returns true only if some configured tenant field matches this source, and false if
        /// none does.
        /// </summary>
        public bool CheckQuerySourceHasTenantFields(QuerySource querySource, Guid? tenantId)
        {
            // A null source or field list is replaced by an empty one, so such input returns true.
            // A null field list on the passed object is replaced on that object itself.
            querySource = querySource ?? new QuerySource();
            querySource.QuerySourceFields = querySource.QuerySourceFields ?? new List<QuerySourceField>();
            if (querySource.QuerySourceFields.Count == 0)
            {
                return true;
            }
            var securitySetting = GetSecuritySettings(tenantId);
            // Parses the raw TenantFieldValue string of the resolved settings, with whitespace
            // collapsed. The merged TenantFields list is not used here.
            var tFields = ParseAllTenantFields(securitySetting.TenantFieldValue);
            if (tFields.Count == 0)
            {
                return true;
            }
            foreach (var item in tFields)
            {
                // Each entry splits into application, category, query source and field name parts.
                // An empty part acts as a wildcard, and all comparisons ignore case. Example: with
                // only the query source part "Orders" and the field part "TenantId" set, a source
                // named "orders" that has a field "tenantid" matches.
                var parsedField = Framework.Components.ExpressionEvaluations.ExpressionParser.ParseField(item.Name);
                string fieldName = parsedField.fieldName;
                // Entries whose parsed field name is empty can never match and are skipped.
                if (!string.IsNullOrEmpty(fieldName))
                {
                    if ((string.IsNullOrEmpty(parsedField.applicationName) ||
                         string.Equals(querySource.ConnectionName, parsedField.applicationName, StringComparison.OrdinalIgnoreCase)) &&
                        (string.IsNullOrEmpty(parsedField.categoryName) ||
                         string.Equals(querySource.QuerySourceCategoryName, parsedField.categoryName, StringComparison.OrdinalIgnoreCase)) &&
                        (string.IsNullOrEmpty(parsedField.querySourceName) ||
                         string.Equals(querySource.Name, parsedField.querySourceName, StringComparison.OrdinalIgnoreCase)) &&
                        querySource.QuerySourceFields.Any(f => f.Name.Equals(fieldName, StringComparison.OrdinalIgnoreCase)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The name is forced to the default image key whatever the caller sent. The passed object
        /// comes back with only that change made.
        /// </summary>
        public AdvancedSetting SaveDefaultImageUrl(AdvancedSetting advancedSetting)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext, 
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { 
                    Repository = Repository, 
                    TenantId = advancedSetting.TenantId 
                });
            // The caller's Name is overwritten, so this method can only save the default image
            // URL.
            advancedSetting.Name = Framework.Constants.TelteraKey.DefaultImageUrl;
            bool rs = Repository.SaveSpecificSetting(advancedSetting);
            return advancedSetting;
        }

        public AdvancedSetting GetDefaultImageUrl(Guid? tenantId, string name)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext, 
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { 
                    Repository = Repository, 
                    TenantId = tenantId
                });
            // The repository result is returned as it is; no default is built here, unlike
            // GetSpecificSetting.
            return Repository.GetSpecificSetting(tenantId, name);
        }

        /// <summary>
        /// When nothing is stored, an unsaved AdvancedSetting is built from the key, the given
        /// default and the tenant, with its Id left unset.
        /// </summary>
        public AdvancedSetting GetSpecificSetting(Guid? tenantId, string settingKey, string defaultValue = null)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext, 
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { 
                    Repository = Repository, 
                    TenantId = tenantId
                });
            var setting = Repository.GetSpecificSetting(tenantId, settingKey);
            if (setting != null)
            {
                return setting;
            }
            return new AdvancedSetting { Name = settingKey, Value = defaultValue, TenantId = tenantId };
        }

        public AdvancedSetting GetDefaultTheme(Guid? tenantId, string settingKey)
        {
            // Reads the named setting straight from the repository, without the tenant
            // authorization the neighbouring getters run.
            return Repository.GetSpecificSetting(tenantId, settingKey);
        }

        /// <summary>
        /// With an empty Id the setting is treated as new. If a row with the same tenant and name
        /// already exists, that stored row is returned and nothing is written, which keeps a second
        /// row with that name from being created.
        /// </summary>
        public AdvancedSetting SaveSpecificSetting(AdvancedSetting advancedSetting)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext, 
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { 
                    Repository = Repository, 
                    TenantId = advancedSetting.TenantId
                });
            if (advancedSetting.Id.Equals(Guid.Empty))
            {
                var rt = Repository.GetSpecificSetting(advancedSetting.TenantId, advancedSetting.Name);
                if(rt != null)
                {
                    return rt;
                }
            }
            bool rs = Repository.SaveSpecificSetting(advancedSetting);
            return advancedSetting;
        }

        /// <summary>
        /// The repository is checked for null, and in that case an empty list is returned. The
        /// type-specific loader is given to AppCache along with the tenant id.
        /// </summary>
        public List<AdvancedSetting> GetAdvancedSettings(Guid? tenantId, string type)
        {
            var repository = Repository;
            var result = new List<AdvancedSetting>();
            if (repository == null)
            {
                return result;
            }
            Func<List<AdvancedSetting>> fn = () => { return repository.GetAdvancedSettingByType(type); };
            var data = AppCache.Instance.GetOrAddAdvancedSetting(tenantId, fn);
            // Only rows of the system (null tenant) and of the requested tenant are kept. Example:
            // rows for null, A and B, requested for A, keep null and A; requested for null, only
            // the null rows are kept.
            result.AddRange(data.Where(s => s.TenantId == null || s.TenantId.Equals(tenantId)).ToList());
            return result;
        }

        /// <summary>
        /// Each value resolves to the tenant's row, then the system row, then the instance default.
        /// Example: a tenant "500" and a system "300" for QueryLimit give 500; no row, or a
        /// non-numeric one, gives 1000.
        /// </summary>
        public PerformanceSetting GetPerformanceSettings(Guid? tenantId)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = tenantId });
            InitializeDefaults();
            var settings = GetAdvancedSettings(tenantId, Performance);
            return new PerformanceSetting
            {
                QueryTimeoutValue = IntSetting(settings, tenantId, QueryTimeoutName, _queryTimeoutValue),
                QueryTimeoutDefaultValue = _queryTimeoutValue,
                UseNoLockValue = BoolSetting(settings, tenantId, UseNoLockName, _useNoLockValue),
                UseNoLockDefaultValue = _useNoLockValue,
                DataSourceLimitValue = IntSetting(settings, tenantId, DataSourceLimitName, _dataSourceLimitValue),
                DataSourceLimitDefaultValue = _dataSourceLimitValue,
                QueryLimitValue = IntSetting(settings, tenantId, QueryLimitName, _queryLimitValue),
                QueryLimitDefaultValue = _queryLimitValue,
                PivotColumnLimitValue = IntSetting(settings, tenantId, PivotColumnLimitName, _pivotColumnLimitValue),
                PivotColumnLimitDefaultValue = _pivotColumnLimitValue,
                FieldLimitValue = IntSetting(settings, tenantId, FieldLimitName, _fieldLimitValue),
                FieldLimitDefaultValue = _fieldLimitValue,
                FilterLimitValue = IntSetting(settings, tenantId, FilterLimitName, _filterLimitValue),
                FilterLimitDefaultValue = _filterLimitValue,
                TenantId = tenantId,
                Modified = settings.Select(s => s.Modified).Max()
            };
        }

        /// <summary>
        /// Resolved the same way as the performance group. The two string settings use ?? only, so
        /// a stored empty string is kept rather than replaced by the default.
        /// </summary>
        public OtherSetting GetOtherSettings(Guid? tenantId)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = tenantId });
            InitializeDefaults();
            var settings = GetAdvancedSettings(tenantId, Others);
            return new OtherSetting
            {
                SortColumnNameValue = BoolSetting(settings, tenantId, SortColumnName, false),
                TrimTimeInJoinsValue = BoolSetting(settings, tenantId, TrimTimeInJoinsName, _trimTimeInJoinsValue),
                TrimTimeInJoinsDefaultValue = _trimTimeInJoinsValue,
                TimezoneForDataOffsetValue = DoubleSetting(settings, tenantId, TimezoneForDataOffsetName, _timezoneForDataOffsetValue),
                TimezoneForDataOffsetDefaultValue = _timezoneForDataOffsetValue,
                TimezoneForTimestampOffsetValue = DoubleSetting(settings, tenantId, TimezoneForTimestampOffsetName, _timezoneForTimestampOffsetValue),
                TimezoneForTimestampOffsetDefaultValue = _timezoneForTimestampOffsetValue,
                ConvertNullToEmptyStringValue = BoolSetting(settings, tenantId, ConvertNullToEmptyStringName, _convertNullToEmptyStringValue),
                ConvertNullToEmptyStringDefaultValue = _convertNullToEmptyStringValue,
                ShowSchemaNameValue = BoolSetting(settings, tenantId, ShowSchemaNameName, _showSchemaNameValue),
                ShowSchemaNameDefaultValue = _showSchemaNameValue,
                ShowIntroductionTextValue = BoolSetting(settings, tenantId, ShowIntroductionTextName, _showIntroductionTextValue),
                ShowIntroductionTextDefaultValue = _showIntroductionTextDefaultValue,
                IntroductionTextValue = SettingValue(settings, tenantId, IntroductionTextName) ?? _introductionTextValue,
                IntroductionTextDefaultValue = _introductionTextValue,
                SendToDiskPathValue = SettingValue(settings, tenantId, SendToDiskPathName) ?? _sendToDiskPathValue,
                SendToDiskPathDefaultValue = _sendToDiskPathValue,
                CommonFilterSettingValue = IntSetting(settings, tenantId, CommonFilterSettingName, _commonFilterSettingValue),
                CommonFilterSettingDefaultValue = _commonFilterSettingValue,
                MultipleSortOnGridHeaderValue = BoolSetting(settings, tenantId, MultipleSortOnGridHeaderName, _multipleSortOnGridHeaderValue),
                MultipleSortOnGridHeaderDefaultValue = _multipleSortOnGridHeaderValue,
                ShowPreviewValue = BoolSetting(settings, tenantId, ShowPreviewName, _showPreviewValue),
                ShowPreviewDefaultValue = _showPreviewValue,
                HideReportHeaderAndFooterValue = BoolSetting(settings, tenantId, HideReportHeaderAndFooterName, _hideReportHeaderAndFooterValue),
                HideReportHeaderAndFooterDefaultValue = _hideReportHeaderAndFooterValue,
                TenantId = tenantId,
                Modified = settings.Select(s => s.Modified).Max()
            };
        }

        /// <summary>
        /// EnsurePerformanceSetting authorizes and validates every limit, throwing before any row
        /// is built or written. It returns true when the writes report a positive count.
        /// </summary>
        public bool SavePerformanceSettings(PerformanceSetting performanceSetting)
        {
            EnsurePerformanceSetting(performanceSetting);
            var tenantId = performanceSetting.TenantId;
            var settings = new List<AdvancedSetting>
            {
                NewSetting(QueryTimeoutName, performanceSetting.QueryTimeoutValue, performanceSetting.QueryTimeoutDefaultValue, tenantId),
                NewSetting(UseNoLockName, performanceSetting.UseNoLockValue, performanceSetting.UseNoLockDefaultValue, tenantId),
                NewSetting(DataSourceLimitName, performanceSetting.DataSourceLimitValue, performanceSetting.DataSourceLimitDefaultValue, tenantId),
                NewSetting(QueryLimitName, performanceSetting.QueryLimitValue, performanceSetting.QueryLimitDefaultValue, tenantId),
                NewSetting(PivotColumnLimitName, performanceSetting.PivotColumnLimitValue, performanceSetting.PivotColumnLimitDefaultValue, tenantId),
                NewSetting(FieldLimitName, performanceSetting.FieldLimitValue, performanceSetting.FieldLimitDefaultValue, tenantId),
                NewSetting(FilterLimitName, performanceSetting.FilterLimitValue, performanceSetting.FilterLimitDefaultValue, tenantId)
            };
            return SetDatabaseSecuritySettings(settings, Performance, tenantId) > 0;
        }

        /// <summary>
        /// Checks permission first, then validates the two timezone offsets, then writes the
        /// thirteen rows under type Others.
        /// </summary>
        public bool SaveOtherSettings(OtherSetting otherSetting)
        {
            AuthorizationService.RequirePermission(p => p.DataSetup.AdvancedSettings.Others);
            EnsureOtherSetting(otherSetting);
            var tenantId = otherSetting.TenantId;
            var settings = new List<AdvancedSetting>
            {
                NewSetting(SortColumnName, otherSetting.SortColumnNameValue, otherSetting.SortColumnNameDefaultValue, tenantId),
                NewSetting(TrimTimeInJoinsName, otherSetting.TrimTimeInJoinsValue, otherSetting.TrimTimeInJoinsDefaultValue, tenantId),
                NewSetting(TimezoneForDataOffsetName, otherSetting.TimezoneForDataOffsetValue, otherSetting.TimezoneForDataOffsetDefaultValue, tenantId),
                NewSetting(TimezoneForTimestampOffsetName, otherSetting.TimezoneForTimestampOffsetValue, otherSetting.TimezoneForTimestampOffsetDefaultValue, tenantId),
                NewSetting(ConvertNullToEmptyStringName, otherSetting.ConvertNullToEmptyStringValue, otherSetting.ConvertNullToEmptyStringDefaultValue, tenantId),
                NewSetting(ShowSchemaNameName, otherSetting.ShowSchemaNameValue, otherSetting.ShowSchemaNameDefaultValue, tenantId),
                NewSetting(ShowIntroductionTextName, otherSetting.ShowIntroductionTextValue, otherSetting.ShowIntroductionTextDefaultValue, tenantId),
                NewSetting(IntroductionTextName, otherSetting.IntroductionTextValue, otherSetting.IntroductionTextDefaultValue, tenantId),
                NewSetting(SendToDiskPathName, otherSetting.SendToDiskPathValue, otherSetting.SendToDiskPathDefaultValue, tenantId),
                NewSetting(CommonFilterSettingName, otherSetting.CommonFilterSettingValue, otherSetting.CommonFilterSettingDefaultValue, tenantId),
                NewSetting(MultipleSortOnGridHeaderName, otherSetting.MultipleSortOnGridHeaderValue, otherSetting.MultipleSortOnGridHeaderDefaultValue, tenantId),
                NewSetting(ShowPreviewName, otherSetting.ShowPreviewValue, otherSetting.ShowPreviewDefaultValue, tenantId),
                NewSetting(HideReportHeaderAndFooterName, otherSetting.HideReportHeaderAndFooterValue, otherSetting.HideReportHeaderAndFooterDefaultValue, tenantId)
            };
            return SetDatabaseSecuritySettings(settings, Others, tenantId) > 0;
        }

        /// <summary>
        /// Writes the four security rows and then pushes the tenant field names to the repository.
        /// The caller's TenantFields is replaced by a parse of TenantFieldValue, so any list it
        /// carried is discarded. Both counts are summed for the result.
        /// </summary>
        public bool SyncSecuritySettings(SecuritySetting securitySetting)
        {
            var tenantId = securitySetting.TenantId;
            var settings = new List<AdvancedSetting>
            {
                NewSetting(TenantFieldName, securitySetting.TenantFieldValue, securitySetting.TenantFieldDefaultValue, tenantId),
                NewSetting(ShowTenantFieldName, securitySetting.ShowTenantFieldValue, securitySetting.ShowTenantFieldDefaultValue, tenantId),
                NewSetting(SetAdditiveFieldAutoVisibleName, securitySetting.SetAdditiveFieldAutoVisibleValue, securitySetting.SetAdditiveFieldAutoVisibleDefaultValue, tenantId),
                NewSetting(SetAdditiveFieldAutoFilterableName, securitySetting.SetAdditiveFieldAutoFilterableValue, securitySetting.SetAdditiveFieldAutoFilterableDefaultValue, tenantId)
            };
            securitySetting.TenantFields = ParseAllTenantFields(securitySetting.TenantFieldValue);
            var result = SetDatabaseSecuritySettings(settings, Security, tenantId);
            result += UpdateTenantFieldForSecurity(securitySetting);
            return result > 0;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs from the constructor and at the start of each settings getter, so every read starts
        /// from these values. The filter limit is read again from
        /// TelteraSynchronized.QueryFiterLimit on each call.
        /// </summary>
        private void InitializeDefaults()
        {
            _queryTimeoutValue = 0;
            _dataSourceLimitValue = 0;
            _useNoLockValue = false;
            _queryLimitValue = 1000;
            _pivotColumnLimitValue = 0;
            _fieldLimitValue = 0;
            _filterLimitValue = TelteraSynchronized.QueryFiterLimit;
            _trimTimeInJoinsValue = false;
            _convertNullToEmptyStringValue = false;
            _timezoneForDataOffsetValue = 0;
            _timezoneForTimestampOffsetValue = 0;
            _showSchemaNameValue = false;
            _showIntroductionTextValue = false;
            _showIntroductionTextDefaultValue = false;
            _introductionTextValue = string.Empty;
            _sendToDiskPathValue = string.Empty;
            _commonFilterSettingValue = 0;
            _multipleSortOnGridHeaderValue = false;
            _showPreviewValue = true;
            _hideReportHeaderAndFooterValue = false;
            _showTenantFieldDefaultValue = false;
            _setAdditiveFieldAutoVisibleDefaultValue = false;
            _setAdditiveFieldAutoFilterableDefaultValue = false;
            _tenantFieldDefaultValue = string.Empty;
        }

        /// <summary>The tenant's own value of a setting where it has one, else the system's.</summary>
        private static string SettingValue(List<AdvancedSetting> settings, Guid? tenantId, string name)
        {
            // OrderBy is a stable sort. Rows whose tenant equals tenantId sort first, and the rest
            // keep their order. With a null tenantId, null-tenant rows count as matching. Example:
            // rows system "300" and tenant A "500" for A give "500". A name with no row gives
            // null.
            var setting = settings.Where(s => s.Name == name).OrderBy(s => s.TenantId.Equals(tenantId) ? 0 : 1).FirstOrDefault();
            return setting?.Value;
        }

        private static int IntSetting(List<AdvancedSetting> settings, Guid? tenantId, string name, int defaultValue)
        {
            // int.TryParse fails on null or non-numeric text, so both fall back to the default.
            return int.TryParse(SettingValue(settings, tenantId, name), out var value) ? value : defaultValue;
        }

        private static double DoubleSetting(List<AdvancedSetting> settings, Guid? tenantId, string name, double defaultValue)
        {
            // Parsed with the invariant culture and Float style, which has no thousands separator.
            // "5.5" gives 5.5, while "5,5" fails and falls back to the default.
            return double.TryParse(SettingValue(settings, tenantId, name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
        }

        private static bool BoolSetting(List<AdvancedSetting> settings, Guid? tenantId, string name, bool defaultValue)
        {
            var value = SettingValue(settings, tenantId, name);
            // Only a missing row takes the default. Any stored text, even an empty one, goes to
            // the converter.
            return value == null ? defaultValue : BoolUtility.ConvertStringToBool(value);
        }

        private static AdvancedSetting NewSetting(string name, object value, object defaultValue, Guid? tenantId)
        {
            // Values become invariant-culture strings; true becomes "True" and 5.5 becomes "5.5".
            // Convert.ToString turns null into an empty string. Id and Type are left unset for
            // SetDatabaseSecuritySettings to supply.
            return new AdvancedSetting
            {
                Name = name,
                Value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
                DefaultValue = Convert.ToString(defaultValue, System.Globalization.CultureInfo.InvariantCulture),
                TenantId = tenantId,
                Modified = DateTime.UtcNow
            };
        }

        /// <summary>
        /// A category sent with an empty tenant id belongs to no tenant: its tenant becomes null
        /// before the tenant checks and the duplicate check group categories by tenant.
        /// </summary>
        private void EnsureCategoryHasNullOrNonExistTenantValue(List<DataSourceCategory> categories)
        {
            categories.ForEach(c => c.TenantId = MelsaLor.Framework.Utility.GuidExtension.EmptyToNull(c.TenantId));
        }

        /// <summary>
        /// Authorizes each incoming tenant, then flags names repeated within the batch under one
        /// tenant, and names already stored under that tenant with a different Id. All errors are
        /// collected and thrown together.
        /// </summary>
        private void EnsureNoDuplicateCategoryInSameTenant(List<DataSourceCategory> categories)
        {
            foreach (var category in categories)
            {
                AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                    Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = category.TenantId });
            }
            var modelerrors = new ModelErrors();
            // Example: two "Sales" entries under the same tenant form one group of two, so "Sales"
            // is listed.
            var duplicatedCategoryNames =
                categories.GroupBy(c => new { c.TenantId, c.Name })
                    .Where(g => g.Count() > 1)
                    .Select(g => g.Key.Name)
                    .ToList();
            for (int i = 0; i < categories.Count; i++)
            {
                bool isDuplicate = false;
                var category = categories[i];
                if (duplicatedCategoryNames.Contains(category.Name))
                {
                    isDuplicate = true;
                }
                else
                {
                    // Only names not already flagged reach the store. A stored match with the same
                    // Id is the category itself, so keeping its own name is not a duplicate.
                    var dataSourceCategoryByName = Repository.GetDataSourceCategoryByName(category.Name, category.TenantId);
                    if (dataSourceCategoryByName != null && !dataSourceCategoryByName.Id.Equals(category.Id))
                    {
                        isDuplicate = true;
                    }
                }
                if (isDuplicate)
                {
                    string select = string.Format(Messages.ExistingCategory, category.Name);
                    // The batch index is attached as the error key so the caller can link each
                    // message to its row; two clashing entries at 0 and 1 get "0" and "1".
                    modelerrors.AddError(() => category.Name, select, string.Format("{0}", i), ModelError.ErrorType.Fatal);
                }
            }
            if (modelerrors.HasError())
            {
                throw new TelteraModelException(modelerrors);
            }
        }

        /// <summary>
        /// Each row is looked up by name and the tenantId parameter. Missing rows are copied into
        /// new rows with a fresh Id and the type tag. Existing ones take the stored Id and are sent
        /// as they are. Inserts run first, then updates, then the tenant's cache removal. Example:
        /// seven performance rows, two already stored, give five inserts and two updates, and their
        /// counts are summed.
        /// </summary>
        private int SetDatabaseSecuritySettings(List<AdvancedSetting> settingList, string type, Guid? tenantId)
        {
            int result = 0;
            var advancedSettingToUpdate = new List<AdvancedSetting>();
            var advancedSettingToAdd = new List<AdvancedSetting>();
            foreach (var setting in settingList)
            {
                var currentSetting = Repository.GetAdvancedSettingByNameAndTenant(setting.Name, tenantId);
                if (currentSetting == null)
                {
                    var advancedSetting = new AdvancedSetting
                    {
                        Id = Guid.NewGuid(),
                        Name = setting.Name,
                        Value = setting.Value,
                        DefaultValue = setting.DefaultValue,
                        Type = type,
                        TenantId = setting.TenantId
                    };
                    advancedSettingToAdd.Add(advancedSetting);
                }
                else
                {
                    setting.Id = currentSetting.Id;
                    advancedSettingToUpdate.Add(setting);
                }
            }
            result += Repository.AddAdvancedSetting(advancedSettingToAdd);
            result += Repository.UpdateAdvancedSetting(advancedSettingToUpdate);
            AppCache.Instance.RemoveAdvancedSetting(tenantId);
            return result;
        }

        /// <summary>
        /// Regex.Split keeps every piece, including empty ones and surrounding spaces. "a;b;" gives
        /// "a", "b" and "", and "a; b" gives "a" and " b".
        /// </summary>
        private List<TenantField> ParseAllTenantFields(string tenantFieldValue, bool isSystem)
        {
            var result = new List<TenantField>();
            if (string.IsNullOrEmpty(tenantFieldValue))
            {
                return result;
            }
            var tenants = Regex.Split(tenantFieldValue, SemicolonSeparator);
            foreach (var tenant in tenants)
            {
                result.Add(new TenantField { Name = tenant, IsSystem = isSystem });
            }
            return result;
        }

        /// <summary>
        /// Whitespace runs collapse to one space and the ends are trimmed before splitting, and the
        /// fields are marked as non-system. Example: "  a;\t b " becomes "a; b", then "a" and " b".
        /// Null or blank input gives an empty list.
        /// </summary>
        private List<TenantField> ParseAllTenantFields(string tenantFieldValue)
        {
            var result = new List<TenantField>();
            var tValue = string.IsNullOrEmpty(tenantFieldValue)
                ? string.Empty
                : Regex.Replace(tenantFieldValue, WhitespaceRegexString, EmptySpace).Trim();
            if (!string.IsNullOrEmpty(tValue))
            {
                var normalTenantFields = ParseAllTenantFields(tValue, false);
                result.AddRange(normalTenantFields);
            }
            return result;
        }

        /// <summary>
        /// Loads the Security rows for the tenant, which include system rows. When any exist, each
        /// of the four values is the first row found with that name. Fields are parsed with
        /// IsSystem true only when no tenant is given.
        /// </summary>
        private SecuritySetting GetDatabaseSecuritySettings(Guid? tenantId)
        {
            var advancedSettings = GetAdvancedSettings(tenantId, Security);
            bool isSystem = tenantId.HasValue ? false : true;
            //if retrieve from database
            if (advancedSettings.Count > 0)
            {
                var tenantFieldValue = advancedSettings.Where(ast => ast.Name.Equals(TenantFieldName)).Select(ast => ast.Value).FirstOrDefault();
                var showTenantFieldValue = advancedSettings.Where(ast => ast.Name.Equals(ShowTenantFieldName)).Select(ast => ast.Value).FirstOrDefault();
                var setAdditiveFieldAutoVisibleValue = advancedSettings.Where(ast => ast.Name.Equals(SetAdditiveFieldAutoVisibleName)).Select(ast => ast.Value).FirstOrDefault();
                var setAdditiveFieldAutoFilterableValue = advancedSettings.Where(ast => ast.Name.Equals(SetAdditiveFieldAutoFilterableName)).Select(ast => ast.Value).FirstOrDefault();
                var tenantFieldList = ParseAllTenantFields(tenantFieldValue, isSystem);
                // Modified is the latest non-null timestamp, or the current UTC time when no row
                // has one.
                var lastModified = advancedSettings.Select(x => x.Modified).Where(x => x != null);
                DateTime? modified = DateTime.UtcNow;
                if (lastModified.Any())
                {
                    modified = lastModified.Max();
                }
                return new SecuritySetting
                {
                    TenantFieldValue = tenantFieldValue,
                    TenantFieldDefaultValue = _tenantFieldDefaultValue,
                    ShowTenantFieldValue = BoolUtility.ConvertStringToBool(showTenantFieldValue),
                    ShowTenantFieldDefaultValue = _showTenantFieldDefaultValue,
                    SetAdditiveFieldAutoVisibleValue = BoolUtility.ConvertStringToBool(setAdditiveFieldAutoVisibleValue),
                    SetAdditiveFieldAutoVisibleDefaultValue = _setAdditiveFieldAutoVisibleDefaultValue,
                    SetAdditiveFieldAutoFilterableValue = BoolUtility.ConvertStringToBool(setAdditiveFieldAutoFilterableValue),
                    SetAdditiveFieldAutoFilterableDefaultValue = _setAdditiveFieldAutoFilterableDefaultValue,
                    TenantId = tenantId,
                    TenantFields = tenantFieldList,
                    Modified = modified
                };
            }

            //if DB empty, set default settings
            return new SecuritySetting
            {
                TenantFieldValue = _tenantFieldDefaultValue,
                TenantFieldDefaultValue = _tenantFieldDefaultValue,
                ShowTenantFieldValue = _showTenantFieldDefaultValue,
                ShowTenantFieldDefaultValue = _showTenantFieldDefaultValue,
                SetAdditiveFieldAutoVisibleValue = _setAdditiveFieldAutoVisibleDefaultValue,
                SetAdditiveFieldAutoVisibleDefaultValue = _setAdditiveFieldAutoVisibleDefaultValue,
                SetAdditiveFieldAutoFilterableValue = _setAdditiveFieldAutoFilterableDefaultValue,
                SetAdditiveFieldAutoFilterableDefaultValue = _setAdditiveFieldAutoFilterableDefaultValue,
                TenantId = tenantId,
                TenantFields = new List<TenantField>()
            };
        }

        /// <summary>
        /// Each tenant field name becomes a QuerySourceField flagged MatchedTenant. The list goes
        /// to the repository with the tenant and the show flag, and the repository's count is
        /// returned.
        /// </summary>
        private int UpdateTenantFieldForSecurity(SecuritySetting securitySetting)
        {
            var tenantFields = new List<QuerySourceField>();
            foreach (var tenantField in securitySetting.TenantFields)
            {
                var qsf = new QuerySourceField { Name = tenantField.Name, MatchedTenant = true };
                tenantFields.Add(qsf);
            }
            var result = Repository.UpdateTenantFieldForSecurity(tenantFields, securitySetting.TenantId, securitySetting.ShowTenantFieldValue);
            return result;
        }

        /// <summary>
        /// Authorizes against the setting's tenant, then checks all six limits before throwing, so
        /// one exception reports every bad value. Example: QueryLimit -1 and FieldLimit -5 give two
        /// errors in a single TelteraModelException.
        /// </summary>
        private void EnsurePerformanceSetting(PerformanceSetting advSetting)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = advSetting.TenantId});
            var modelerrors = new ModelErrors();

            if (advSetting.QueryTimeoutValue < MinUInt32 || advSetting.QueryTimeoutValue > MaxInt32)
            {
                var description = string.Format(Messages.OutOfRangeNumber, QueryTimeoutName, MinUInt32, MaxInt32);
                modelerrors.AddError(() => advSetting.QueryTimeoutValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (advSetting.DataSourceLimitValue < MinUInt32 || advSetting.DataSourceLimitValue > MaxInt32)
            {
                var description = string.Format(Messages.OutOfRangeNumber, DataSourceLimitName, MinUInt32, MaxInt32);
                modelerrors.AddError(() => advSetting.DataSourceLimitValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (advSetting.QueryLimitValue < MinUInt32 || advSetting.QueryLimitValue > MaxInt32)
            {
                var description = string.Format(Messages.OutOfRangeNumber, QueryLimitName, MinUInt32, MaxInt32);
                modelerrors.AddError(() => advSetting.QueryLimitValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (advSetting.PivotColumnLimitValue < MinUInt32 || advSetting.PivotColumnLimitValue > MaxInt32)
            {
                var description = string.Format(Messages.OutOfRangeNumber, PivotColumnLimitName, MinUInt32, MaxInt32);
                modelerrors.AddError(() => advSetting.PivotColumnLimitValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (advSetting.FieldLimitValue < MinUInt32 || advSetting.FieldLimitValue > MaxInt32)
            {
                var description = string.Format(Messages.OutOfRangeNumber, FieldLimitName, MinUInt32, MaxInt32);
                modelerrors.AddError(() => advSetting.FieldLimitValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (advSetting.FilterLimitValue < MinUInt32 || advSetting.FilterLimitValue > MaxInt32)
            {
                var description = string.Format(Messages.OutOfRangeNumber, FilterLimitName, MinUInt32, MaxInt32);
                modelerrors.AddError(() => advSetting.FilterLimitValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (modelerrors.HasError())
            {
                throw new TelteraModelException(modelerrors);
            }
        }

        /// <summary>
        /// Offsets are doubles checked against -23..23 inclusive, so 5.5 and -23 pass and 24 fails.
        /// Both errors are collected before one exception is thrown.
        /// </summary>
        private void EnsureOtherSetting(OtherSetting advSetting)
        {
            AuthorizationService.Authorize<Authorization.Validators.TenantAccessHandlerContext,
                Authorization.Validators.TenantAccessAuthorizeHandler>(new Authorization.Validators.TenantAccessHandlerContext { Repository = Repository, TenantId = advSetting.TenantId });
            var modelerrors = new ModelErrors();
            if (advSetting.TimezoneForDataOffsetValue < MinInt32 || advSetting.TimezoneForDataOffsetValue > MaxInt32Negative)
            {
                var description = string.Format(Messages.InvalidTimezoneOffset, TimezoneForDataOffsetName);
                modelerrors.AddError(() => advSetting.TimezoneForDataOffsetValue, description, "", ModelError.ErrorType.Fatal);
            }

            if (advSetting.TimezoneForTimestampOffsetValue < MinInt32 || advSetting.TimezoneForTimestampOffsetValue > MaxInt32Negative)
            {
                var description = string.Format(Messages.InvalidTimezoneOffset, TimezoneForDataOffsetName);
                modelerrors.AddError(() => advSetting.TimezoneForTimestampOffsetValue, description, "", ModelError.ErrorType.Fatal);
            }
            if (modelerrors.HasError())
            {
                throw new TelteraModelException(modelerrors);
            }
        }

        #endregion
    }
}

/*
 * Supplies the shared plumbing that business-logic classes inherit: a repository that is rebuilt
 * when the configured database server type changes, cache and logging access through the injected
 * extensibility factory, and helpers that act for the user held in UserContext.Current. Permission
 * helpers read and rewrite role permissions through the repository and PermissionUtil. They then
 * drop the affected cached user contexts or role permissions from AppCache, so later reads pick up
 * the change. Other helpers validate field text, choose e-mail template folders by permission and
 * culture, shift attributed date properties by a timestamp offset, flatten category trees and rank
 * the current user's access to a report or dashboard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MelsaLor.CacheProvider;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Each instance keeps its own repository; subclasses share one only when they share an
    /// instance.
    /// </summary>
    public class BusinessLogicBase
    {
        /// <summary>
        /// Guards the replacement of _systemRepository and _serverTypeId, so concurrent callers of
        /// Repository do not both build a repository for the same server type.
        /// </summary>
        private readonly object _locker = new object();

        /// <summary>
        /// The server type the cached repository was built for; when SystemConfiguration reports a
        /// different value, Repository builds a new one.
        /// </summary>
        private Guid _serverTypeId;

        /// <summary>
        /// Created lazily by Repository and null until its first read.
        /// </summary>
        private ISystemRepository _systemRepository;

        /// <summary>
        /// Exposed injected Extensibility Factory
        /// </summary>
        protected IExtensibilityFactory extensibility;

        /// <summary>
        /// Injected Extensibility Factory
        /// </summary>
        /// <param name="extensibility"></param>
        public BusinessLogicBase(IExtensibilityFactory extensibility)
        {
            // Cache, Repository and the logging helpers call this factory each time they are used,
            // so a null factory fails at those calls rather than here.
            this.extensibility = extensibility;
        }

        /// <summary>
        /// Return current cache provider
        /// </summary>
        protected ICacheProvider Cache
        {
            // The factory is asked on every read and the result is not kept, so a change of
            // default provider shows up on the next call.
            get { return extensibility.GetDefaultCacheProvider(); }
        }

        /// <summary>
        /// The signed-in user of the current request; null when no user context is set.
        /// </summary>
        protected User CurrentUser => UserContext.Current?.CurrentUser;

        /// <summary>
        /// Return current Repository
        /// </summary>
        protected ISystemRepository Repository
        {
            get
            {
                // Double-checked test. The outer check skips the lock on the common path. The
                // inner one stops a thread that waited on the lock from rebuilding a repository
                // another thread has just replaced. Example: the server type changes from A to B;
                // the first caller records B and asks the factory for a new repository, and later
                // callers see B match and reuse it.
                if (_systemRepository == null ||
                    _serverTypeId != SystemConfiguration.Instance.DatabaseSetupInfo.ServerTypeId)
                {
                    lock (_locker)
                    {
                        if (_systemRepository == null ||
                            _serverTypeId != SystemConfiguration.Instance.DatabaseSetupInfo.ServerTypeId)
                        {
                            // Records which server type the new repository belongs to, so the next
                            // check compares against it.
                            _serverTypeId = SystemConfiguration.Instance.DatabaseSetupInfo.ServerTypeId;
                            _systemRepository = extensibility.GetSystemRepository();
                        }
                    }
                }

                return _systemRepository;
            }
        }

        /// <summary>
        /// Return current Global setting
        /// </summary>
        protected GlobalSetting GlobalSetting
        {
            get
            {
                // GetGlobalSettingFromRepository is passed as the loader. It reads through
                // Repository, so loading the setting can also build or rebuild the repository.
                return AppCache.Instance.GetOrAddGlobalSetting(GetGlobalSettingFromRepository);
            }
        }

        /// <summary>
        /// Check whether a specific Teltera DataType supports Distinct function or not.
        /// </summary>
        /// <param name="telteraDataType"></param>
        /// <returns></returns>
        public bool GetAllowDistinctForTelteraType(string telteraDataType)
        {
            // False for "Document" and "Text", true for every other type. Throws if the type is
            // null.
            return !telteraDataType.Equals("Document")
                   && !telteraDataType.Equals("Text");
        }

        /// <summary>
        /// Log custom info
        /// </summary>
        /// <param name="logText"></param>
        protected void LogMessage(string logText)
        {
            // Looked up on every call. Besides a null manager, a null logger for this runtime type
            // also drops the message. GetType() names the concrete subclass, so entries are filed
            // under the derived logic class.
            var logManager = extensibility.GetDefaultLogManager();

            //Log info only if logManager is not null
            logManager?.GetLogger(GetType())?.Info(logText);
        }

        /// <summary>
        /// Log exceptions when occur
        /// </summary>
        /// <param name="exception"></param>
        protected void LogException(Exception exception)
        {
            // Writes at the Info level, with the exception message as the text and the exception
            // itself attached.
            var logManager = extensibility.GetDefaultLogManager();

            //Log exception only if logManager is not null
            logManager?.GetLogger(GetType())?.Info(exception.Message, exception);
        }

        /// <summary>
        /// Guarantee that a category is added to its reporting import/export list
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        protected bool AddReportingCategory(Category category)
        {
            // The tenant check comes first, before any role, permission or cache change below.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = category.TenantId
            });

            // The lines after this dereference UserContext.Current.CurrentUser without null
            // checks, so a signed-in user is a precondition of this method.
            category.CreatedById = UserContext.Current?.CurrentUser?.Id;

            var user = UserContext.Current.CurrentUser;
            // Only the current user's roles in the category's tenant receive the category; roles
            // whose Permission is null are skipped.
            var allRoles = Repository.GetRoleDetailsByUserIdAndTenantId(user.Id, category.TenantId);

            allRoles.ForEach(r =>
            {
                if (r.Permission != null)
                    r.Permission = PermissionUtil.AddSavableReportingCategories(r.Permission, category, false);
            });

            // The permissions held in this request's context are updated as well, so code later in
            // the same request that reads UserContext.Current.Permissions sees the new category.
            UserContext.Current.Permissions = PermissionUtil.AddSavableReportingCategories(UserContext.Current.Permissions, category, false);

            // Drops the cached contexts for this user in the user's own tenant, so other requests
            // rebuild them from the updated roles instead of keeping the old permissions.
            AppCache.Instance.RemoveAllUserContext(UserContext.Current.CurrentUser.UserName, UserContext.Current.CurrentUser.TenantId);

            // The category and the changed roles go to the repository in one call, and its boolean
            // result is returned unchanged.
            return Repository.AddCategory(category, allRoles);
        }

        /// <summary>
        /// Marks the report and dashboard category that the current user has permission to edit
        /// </summary>
        /// <param name="categories"></param>
        /// <param name="includeGlobal">True to include global categories, false otherwise</param>
        protected void UpdateEditableCategoriesFlags(List<Category> categories, bool includeGlobal = false)
        {
            // Null or empty input returns without any repository call.
            if (categories == null || categories.Count == 0)
            {
                return;
            }

            var allCategoryIds = new List<Guid>();
            // Without a signed-in user the id list stays empty, so only the empty-Id rule below
            // can mark anything editable.
            var userId = UserContext.Current?.CurrentUser?.Id;

            if (userId != null)
            {
                // Ids of the categories and subcategories the repository links to this user; any
                // visited item whose Id is in this set becomes editable.
                allCategoryIds.AddRange(Repository.GetCategoriesAndSubCategoriesUsedByUsers(new List<Guid> { userId.Value })
                                            .Select(x => x.Id));
            }

            // Without includeGlobal the checked set is the second level plus the top-level
            // categories themselves. With includeGlobal it is the third and second levels, and the
            // top level is left untouched. Example: with includeGlobal false, one category with
            // two subcategories yields those two plus the category. A null SubCategories on a
            // visited item throws here.
            var subCategories = !includeGlobal
                                    ? categories.SelectMany(x => x.SubCategories).ToList()
                                    : categories.SelectMany(x => x.SubCategories.SelectMany(s => s.SubCategories)).ToList();
            if (!includeGlobal)
            {
                subCategories.AddRange(categories);
            }
            else
            {
                subCategories.AddRange(categories.SelectMany(x => x.SubCategories));
            }

            foreach (var subCategory in subCategories)
            {
                // C# binds && before ||. An item becomes editable when it has an empty Id, is not
                // global and the user has FullReportAndDashboardAccess, or when its Id is in
                // allCategoryIds. Items that fail both tests keep their current Editable value;
                // nothing is set to false.
                if (subCategory.Id.Equals(Guid.Empty)
                    && (AuthorizationService.HasPermission<Permission>(per => per.FullReportAndDashboardAccess) && !subCategory.IsGlobal)
                    || allCategoryIds.Contains(subCategory.Id))
                {
                    subCategory.Editable = true;
                }
            }
        }

        /// <summary>
        /// Collects one FieldError for each entry whose value contains any character from
        /// SpecialCharacter.InvalidFieldCharacters, then throws them together in one
        /// TelteraModelException. Null or empty values are not checked. The message is used as a
        /// format string, and its {0} receives all invalid characters joined without separators.
        /// </summary>
        protected void ValidateFieldContainsInvalidCharacter(Dictionary<string, string> stringFields, string errorMessage = "")
        {
            var modelErrors = new ModelErrors();

            // An empty argument is treated like a missing one and replaced by the resource text.
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = MelsaLor.Resource.Messages.ContainSpecialCharacter;
            }

            foreach (var stringField in stringFields)
            {
                var key = stringField.Key.ToString();
                var value = stringField.Value;

                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                if (value.Any(c => SpecialCharacter.InvalidFieldCharacters.Contains(c)))
                {
                    // The error lists the whole invalid set, not only the characters found in this
                    // value.
                    var invalidCharacters = string.Join("", SpecialCharacter.InvalidFieldCharacters);
                    modelErrors.AddError(key, string.Format(errorMessage, invalidCharacters),
                        ModelErrorType.FieldError);
                }
            }

            // Throwing after the loop reports every offending field at once instead of stopping at
            // the first.
            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Gets all User id from Role tree
        /// </summary>
        /// <param name="roles"></param>
        /// <returns></returns>
        protected List<Guid> GetUserIdsFromRoleTree(List<RoleDetail> roles)
        {
            // Only each listed role's own Users are gathered. Duplicates are removed by Id,
            // keeping the first occurrence, and ids come out in the order each first appears. A
            // role with a null Users list throws.
            var users = new List<UserDetail>();

            // Null or empty input gives a new empty list.
            if (roles == null || roles.Count == 0)
            {
                return new List<Guid>();
            }

            //Get all UserDetail from Role tree
            roles.ForEach(role => users.AddRange(role.Users));

            //Remove duplicated User
            users =
                users
                .GroupBy(userReferences => userReferences.Id)
                .Select(userReferences => userReferences.First())
                .ToList();

            //Return all user Id
            return users.Select(user => user.Id).ToList();
        }

        /// <summary>
        /// RoleDetail the email templates
        /// </summary>
        /// <param name="type">ReportingType</param>
        /// <param name="templateTyle"></param>
        /// <returns></returns>
        protected List<KeyValuePair<string, string>> GetEmailTemplates(ReportingType type, TemplateType templateTyle)
        {
            // Falls back to en-US when the user has no culture name. CurrentUser is dereferenced
            // without a null check, so a signed-in user is required.
            var language = string.IsNullOrWhiteSpace(UserContext.Current.CurrentUser.CultureName) ? "en-US" : UserContext.Current.CurrentUser.CultureName;
            // Subscription items read from SubscriptionTemplates; every other ReportingType reads
            // from ScheduleTemplates.
            var folderName = type == ReportingType.Subscription
                                  ? "SubscriptionTemplates"
                                  : "ScheduleTemplates";
            var rootFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MelsaLor");
            // The subfolder is chosen by templateTyle and a permission check, and folderName stays
            // at the base folder when the check fails. Subscribe checks the Email actions and
            // picks SendReport. Schedule checks the Subscribe actions and picks Subscription. Any
            // other value checks the Schedule actions.
            if (templateTyle == TemplateType.Subscribe)
            {
                if (AuthorizationService.HasPermission<Permission>(
                         x =>
                         (x.Reports.Actions.Email || x.Dashboards.Actions.Email)))
                {
                    folderName = Path.Combine(folderName, "SendReport");
                }
            }
            else if (templateTyle == TemplateType.Schedule)
            {
                                if (AuthorizationService.HasPermission<Permission>(x => (x.Reports.Actions.Subscribe || x.Dashboards.Actions.Subscribe)))
                {
                    folderName = Path.Combine(folderName,
                                              "Subscription");
                }
            }
            else
            {
                                if (AuthorizationService.HasPermission<Permission>(
                         x => x.Reports.Actions.Schedule || x.Dashboards.Actions.Schedule))
                {
                    // Within the schedule branch, the scheduling scope decides whether the
                    // external-user folder or the restricted one is used.
                    if (AuthorizationService.HasPermission<Permission>(x => x.Scheduling.SchedulingScope.ExternalUsers))
                    {
                        folderName = Path.Combine(folderName,
                                                  "Schedule");
                    }
                    else
                    {
                        folderName = Path.Combine(folderName,
                                                  "Schedule_NotExternalUser");
                    }
                }
            }

            var emailTemplates = new List<KeyValuePair<string, string>>();
            // The path is joined with literal backslashes, not Path.Combine. Example: culture
            // fr-FR, ReportingType.Subscription, TemplateType.Subscribe and the Email right give
            // rootFolder\theme\fr-FR\SubscriptionTemplates\SendReport. If that folder does not
            // exist, the same path under en-US is used instead.
            var pathTemplate = String.Format(@"{0}\theme\{1}\{2}", rootFolder, language, folderName);
            if (!Directory.Exists(pathTemplate))
            {
                pathTemplate = String.Format(@"{0}\theme\{1}\{2}", rootFolder, "en-US", folderName);
            }

            // If neither the culture folder nor the en-US folder exists, the list is empty. Each
            // file yields its name without extension as the key and its subject as the value. A
            // file that is not well-formed XML makes XElement.Load throw out of this method.
            if (Directory.Exists(pathTemplate))
            {
                var files = Directory.GetFiles(pathTemplate);
                foreach (var file in files)
                {
                    emailTemplates.Add(new KeyValuePair<string, string>(Path.GetFileNameWithoutExtension(file), GetEmailTemplateSubject(file)));
                }
            }

            return emailTemplates;
        }

        /// <summary>
        /// Resolves the id first as a report, then as a dashboard, and returns the Priority entry
        /// for the current user's access right on it. An id matching neither is ranked as a report
        /// with no access. The dashboard path has no visibility filter before its owner check.
        /// </summary>
        protected int GetReportingAccessPriority(Guid reportingId)
        {
            var report = Repository.Select<ReportDefinition>(reportingId);
            if (report != null)
            {
                var accessRight = ReportAccessRight.NoAccess;

                // The filter decides visibility. An empty result means the user cannot see the
                // report, which ranks NoAccess before ownership is considered.
                var filteredReports = ReportPermissionFilter.FilterReport(new List<ReportDefinition> { report },
                    Repository, extensibility, null, true, false);

                if (filteredReports.Count == 0)
                {
                    accessRight = ReportAccessRight.NoAccess;
                }
                else if (ReportPermissionFilter.IsReportOwner(report))
                {
                    accessRight = ReportAccessRight.FullAccess;
                }
                else
                {
                    // Accesses are attached to the report before GetReportAccessRight receives it;
                    // owners skip this query.
                    report.Accesses = Repository.SelectByField<UserPermission>(
                           x => x.ReportId, report.Id);

                    accessRight = ReportPermissionFilter.GetReportAccessRight(report);
                }

                return ReportAccessRight.Priority[accessRight];
            }

            var dashboard = Repository.Select<DashboardDefinition>(reportingId);
            if (dashboard != null)
            {
                var accessRight = DashboardAccessRight.NoAccess;

                if (DashboardPermissionFilter.IsDashboardOwner(dashboard))
                {
                    accessRight = DashboardAccessRight.FullAccess;
                }
                else
                {
                    dashboard.Accesses = Repository.SelectByField<UserPermission>(
                        x => x.DashboardId, dashboard.Id, true);

                    accessRight = DashboardPermissionFilter.GetDashboardAccessRight(dashboard);
                }

                return DashboardAccessRight.Priority[accessRight];
            }

            // Ids that match no report or dashboard share the report NoAccess priority.
            return ReportAccessRight.Priority[ReportAccessRight.NoAccess];
        }

        /// <summary>
        /// Filter UserDefinedFunction By UserRoles
        /// </summary>
        protected void FilterUserDefinedFunctionsByUserRoles(List<ReportFunction> functions)
        {
            // System administrators keep the full list. A null list is left as it is.
            if (AuthorizationService.IsSystemAdmin() || functions == null)
            {
                return;
            }

            // Without a user context the role list is empty, so the accessible set is computed
            // from no roles.
            var accessibleQuerySources = PermissionUtil.GetAccessibleQuerySources(UserContext.Current?.Roles ?? new List<Role>());

            // The list is changed in place. A function stays only if at least one of its
            // AccessibleQuerySourceIds is accessible, so a function with an empty id list is
            // always removed.
            functions.RemoveAll(function => !function.AccessibleQuerySourceIds.Any(id => accessibleQuerySources.Contains(id)));
        }

        /// <summary>
        /// Get timstamp offset from current tenant
        /// </summary>
        protected decimal GetTimestampOffset(IAdvancedSettingLogic advancedSettingLogic = null)
		{
			// Without advanced settings the user's own offset is used, or 0 when there is no user
			// or no offset.
			if (advancedSettingLogic == null)
			{
			    return UserContext.Current?.CurrentUser?.TimestampOffset ?? 0;
			}

		    // The other settings are fetched even when the user has an offset. The tenant value is
		    // converted only when it serves as the fallback. Example: a user offset of 5.5 returns
		    // 5.5; a null user offset with a tenant value of -3 returns -3.
		    var otherSettings = advancedSettingLogic.GetOtherSettings(UserContext.Current?.CurrentTenant?.Id);
		    return UserContext.Current?.CurrentUser?.TimestampOffset ?? Convert.ToDecimal(otherSettings.TimezoneForTimestampOffsetValue);
        }

        /// <summary>
        /// Find all datetime properties in object in each IList then apply timestampOffset
        /// </summary>
        protected void ApplyTimestampOffset<T>(IList<T> objects, decimal timestampOffset)
        {
            // Reflection over T runs once for the whole list. Only public properties of the static
            // type T that carry ApplayTimestampOffsetAttribute are adjusted, so members declared
            // only on a derived runtime type are not seen.
            var type = typeof(T);

            var props = type.GetProperties();
            var propsHavingAttr = props.Where(x => x.GetCustomAttributes(typeof(ApplayTimestampOffsetAttribute), true).Any()).ToList();

            foreach (T obj in objects)
            {
                ApplyTimestampOffset(obj, timestampOffset, propsHavingAttr);
            }
        }

        /// <summary>
        /// Find all datetime properties in object and apply timestampOffset
        /// </summary>
        protected void ApplyTimestampOffset<T>(T obj, decimal timestampOffset)
        {
            // The property scan is repeated on every call; the list overload scans once for many
            // objects.
            var type = typeof(T);
            var propsHavingAttr = type.GetProperties().Where(x => x.GetCustomAttributes(typeof(ApplayTimestampOffsetAttribute), true).Any()).ToList();
            ApplyTimestampOffset(obj, timestampOffset, propsHavingAttr);
        }

        /// <summary>
        /// Turns the repository's custom functions for the given path into ReportFunction entries
        /// whose ExpressionSyntax is the function name. An empty path or a null result gives an
        /// empty list. An exception is logged as an error when a log manager exists, and it ends
        /// the conversion.
        /// </summary>
        protected List<ReportFunction> GetUserCustomFuntions(string customFunctionFilePath)
        {
            var userReportFunctions = new List<ReportFunction>();

            if (!string.IsNullOrEmpty(customFunctionFilePath))
            {
                try
                {
                    var userCustomFunctions = Repository.GetUserCustomFuntions(customFunctionFilePath) ?? new List<MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction>();
                    userReportFunctions.AddRange(userCustomFunctions.Select(x => new ReportFunction
                    {
                        Name = x.Name,
                        Syntax = x.Syntax,
                        ExpressionSyntax = x.Name
                    }));
                }
                catch (Exception ex)
                {
                    var logManager = extensibility.GetDefaultLogManager();
                    if (logManager != null)
                    {
                        var logger = logManager.GetLogger(GetType());
                        logger.Error("Error! Could not get user custom function list.", ex);
                    }
                }

            }

            return userReportFunctions;
        }

        /// <summary>
        /// The accesses a new report or dashboard starts with: the access defaults of the current
        /// user's permissions, each with its report or dashboard access right. Entries shared with
        /// tenants apply to global items only.
        /// </summary>
        protected List<UserPermission> LoadAccessDefaults(AccessRightType accessRightType, bool isGlobal = false)
        {
            // A missing context, missing permissions or missing defaults all give an empty list.
            var defaults = UserContext.Current?.Permissions?.Access?.AccessDefaults?.Value ?? new List<UserPermission>();
            // Create is treated as a dashboard and takes the dashboard right; every other type
            // takes the report right.
            var isDashboard = accessRightType == AccessRightType.Dashboard || accessRightType == AccessRightType.Create;
            // Each entry is a new object with copied accessor lists, so editing the result leaves
            // the defaults stored in the user context unchanged. Entries whose chosen right is
            // null are dropped after the copy. Example: a default with ReportAccessRightId set and
            // DashboardAccessRightId null is kept for a report and dropped for a dashboard.
            return defaults
                .Where(d => isGlobal || d.AssignedType != AssignedType.Tenant)
                .Select(d => new UserPermission
                {
                    AssignedType = d.AssignedType,
                    Accessors = new List<Guid>(d.Accessors ?? new List<Guid>()),
                    AccessorNames = d.AccessorNames == null ? null : new List<string>(d.AccessorNames),
                    AccessRightId = isDashboard ? d.DashboardAccessRightId : d.ReportAccessRightId,
                    ReportAccessRightId = d.ReportAccessRightId,
                    DashboardAccessRightId = d.DashboardAccessRightId
                })
                .Where(p => p.AccessRightId.HasValue)
                .ToList();
        }

        /// <summary>
        /// Expands each tenant access into that tenant's roles. Its Accessors and AccessorNames are
        /// replaced by the ids and names of all roles whose TenantId equals the access's
        /// PrincipalId. A tenant without roles leaves the access marked SoftDeleted. Other access
        /// types are left as they are, and the list is changed in place.
        /// </summary>
        protected void RemoveTenantRolesFromAccessRights(List<UserPermission> accesses)
        {
            if (accesses == null || accesses.Count == 0)
            {
                return;
            }

            var tenantAccesses = accesses.Where(x => x.AssignedType == AssignedType.Tenant).ToList();

            var allRoles = new List<RoleDetail>();
            // The repository is queried only when a tenant access exists, and then only once for
            // all of them.
            if (tenantAccesses.Count > 0)
            {
                allRoles = Repository.GetAllRolesWithoutPermission();
            }
            
            foreach (var access in tenantAccesses)
            {
                access.AccessorNames = access.AccessorNames ?? new List<string>();
                access.Accessors = access.Accessors ?? new List<Guid>();

                var tenantRoles = allRoles.Where(x => x.TenantId == access.PrincipalId).ToList();
                access.AccessorNames = tenantRoles.Select(x => x.Name).ToList();
                access.Accessors = tenantRoles.Select(x => x.Id).ToList();

                if (access.Accessors.Count == 0)
                {
                    access.State = EntityState.SoftDeleted;
                }
            }
        }

        /// <summary>
        /// Reset info of entity: CreatedBy, Created, Modified and ModifiedBy
        /// </summary>
        /// <param name="entity"></param>
        protected void ResetDataInfoOfEntity(Entity entity)
        {
            // Without a user both names become null. Created and Modified come from two separate
            // UtcNow reads and can differ by a few ticks.
            var currentUserFullName = UserContext.Current?.CurrentUser?.FullName;
            entity.ModifiedBy = currentUserFullName;
            entity.CreatedBy = currentUserFullName;
            entity.Created = DateTime.UtcNow;
            entity.Modified = DateTime.UtcNow;
        }

        /// <summary>
        /// Find all DateTime properties in a single object then apply timestampOffset
        /// </summary>
        private void ApplyTimestampOffset<T0>(T0 obj, decimal timestampOffset, List<System.Reflection.PropertyInfo> propsHavingAttr)
		{
		    // A null property list does nothing. Each value is turned into text and parsed back as
		    // a DateTime. Any property whose text parses as a date is shifted and written back as
		    // a DateTime, and other values are left alone. The text round trip drops fractions of
		    // a second. Example: a value of 10:00 with an offset of -2.5 becomes 07:30.
		    propsHavingAttr?.ForEach(prop =>
		    {
		        var propValue = prop.GetValue(obj, null);
		        var dateTime = DateTime.MinValue;
		        if (propValue != null)
		        {
		            if (DateTime.TryParse(Convert.ToString(propValue), out dateTime))
		            {
		                prop.SetValue(obj, dateTime.AddHours(Convert.ToDouble(timestampOffset)), null);
		            }
		        }
		    });
		}

        /// <summary>
        /// Flattens the category tree into one entry per category, read through dynamic by name:
        /// a category is listed under CategoryName with an empty SubCategoryName, a subcategory
        /// under its parent's name as CategoryName and its own as SubCategoryName.
        /// </summary>
        protected List<object> FlattenListCategory(List<Category> categories)
        {
            var flattenList = new List<object>();
            // Top-level entries take their reports and dashboards from the subcategory with an
            // empty Id, and get empty lists when there is none.
            var catDetails =
                categories.Select(
                    category =>
                    new
                    {
                        Name = category.Name ?? string.Empty,
                        Description = string.Empty,
                        Id = category.Id,
                        ParentId = Guid.Empty,
                        CategoryName = category.Name ?? string.Empty,
                        SubCategoryName = string.Empty,
                        Reports =
                            category.SubCategories.FirstOrDefault(sub => sub.Id == Guid.Empty)?.Reports ??
                            new List<Report>(),
                        Dashboards =
                            category.SubCategories.FirstOrDefault(sub => sub.Id == Guid.Empty)?.Dashboards ??
                            new List<Framework.Models.DBStructure.Dashboard>(),
                        IsGlobal = category.IsGlobal,
                        CategoryType = category.Type
                    }).ToList();
            flattenList.AddRange(catDetails);
            // Children are found by scanning the same input list by ParentId, not through each
            // category's SubCategories. Only categories present in that list appear under a
            // parent, and a listed category with a ParentId appears both as a top-level entry and
            // as a child.
            catDetails.ForEach(
                c => FlattenSubCategories(categories, c.Id, c.Name, flattenList));

            return flattenList;
        }

        /// <summary>
        /// Depth-first: each match is added before its own children, so a child follows its parent
        /// in the output. Items with an empty Id or no ParentId are never children. ParentId links
        /// that loop back would recurse until the stack overflows.
        /// </summary>
        private void FlattenSubCategories<T>(List<Category> categories, System.Guid parentId, string parentName,
            List<T> flattenList)
        {
            foreach (var item in categories)
            {
                if (item.Id.Equals(System.Guid.Empty) || !item.ParentId.HasValue)
                    continue;
                if (item.ParentId == parentId)
                {
                    // The anonymous object is cast to T through object, which succeeds for T =
                    // object as FlattenListCategory uses it.
                    flattenList.Add((T)(object)new
                    {
                        Name = item.Name ?? string.Empty,
                        Description = string.Empty,
                        Id = item.Id,
                        ParentId = parentId,
                        CategoryName = parentName,
                        SubCategoryName = item.Name ?? string.Empty,
                        Dashboards = item.Dashboards ?? new List<Framework.Models.DBStructure.Dashboard>(),
                        Reports = item.Reports ?? new List<Report>(),
                        IsGlobal = item.IsGlobal,
                        CategoryType = item.Type
                    });

                    FlattenSubCategories(categories, item.Id, item.Name ?? string.Empty, flattenList);
                }
            }
        }

        protected void ClearDataModelAccessConnectionDetailsCache(Guid? tenantId)
        {
            // Only the cache entry is removed; nothing is reloaded here.
            AppCache.Instance.RemoveDataModelAccessConnectionDetails(tenantId);
        }

        /// <summary>
        /// The subject is the text content of the element that contains the file's first XML
        /// comment, not the comment itself. Every " Subject:" and every asterisk are removed, and
        /// the result is trimmed. A file without comments gives an empty subject.
        /// </summary>
        private string GetEmailTemplateSubject(string filePath)
        {
            var xDoc = XElement.Load(filePath);
            var subject = xDoc.DescendantNodes().Where(x => x.NodeType == System.Xml.XmlNodeType.Comment).FirstOrDefault();
            if (subject == null)
            {
                return string.Empty;
            }
            return subject.Parent.Value.Replace(" Subject:", string.Empty).Replace("*", string.Empty).Trim();
        }

        /// <summary>
        /// Gives the roles a report or dashboard is shared with (role and tenant accesses) the
        /// reporting rights on its category and subcategory, so they can reach the shared item.
        /// </summary>
        protected void UpdateSharingCategoriesPermission(List<UserPermission> accesses, Guid? categoryId, Guid? subCategoryId, CategoryType type, Guid? tenantId, bool isGlobal)
        {
            // Role and tenant accesses both contribute their Accessors as role ids; tenant
            // accesses hold role ids once RemoveTenantRolesFromAccessRights has expanded them.
            // Soft-deleted accesses and duplicate ids are skipped.
            var roleIds = (accesses ?? new List<UserPermission>())
                .Where(a => a.State != EntityState.SoftDeleted && (a.AssignedType == AssignedType.Role || a.AssignedType == AssignedType.Tenant))
                .SelectMany(a => a.Accessors ?? new List<Guid>())
                .Distinct()
                .ToList();
            if (roleIds.Count == 0)
            {
                return;
            }

            // Roles that already have both categories are not saved. The database write and the
            // role-permission cache clear happen only when some role changed.
            var roles = Repository.GetRolePermissionByRoleIds(roleIds);
            var updatedRoles = CheckTenantRolesMatchReportingCatgoriesPermission(roles, categoryId, subCategoryId, isGlobal, type, tenantId, false);
            if (updatedRoles.Count > 0)
            {
                Repository.UpdateRolePermission(updatedRoles);
                AppCache.Instance.RemoveAllRolesPermission();
            }
        }

        /// <summary>
        /// Builds a parent category and a child category from the ids, with a missing id becoming
        /// Guid.Empty. Each is added to a role's permission wherever PermissionUtil reports it as
        /// missing. The roles passed in are changed in place, and only the changed ones are
        /// returned.
        /// </summary>
        private List<RoleDetail> CheckTenantRolesMatchReportingCatgoriesPermission(List<RoleDetail> roleReferences, Guid? reportParentId, Guid? reportingId, bool isDefaultItem, CategoryType reportingType, Guid? tenantId, bool isCategory)
        {
            var updatedRoles = new List<RoleDetail>();
            if (roleReferences == null || roleReferences.Count == 0)
            {
                return updatedRoles;
            }

            var reportingParentCategory = new Category
            {
                Id = !reportParentId.HasValue ? Guid.Empty : reportParentId.Value,
                Type = reportingType,
                TenantId = tenantId,
                IsGlobal = isDefaultItem
            };

            var reportingCategory = new Category
            {
                Id = !reportingId.HasValue ? Guid.Empty : reportingId.Value,
                Type = reportingType,
                TenantId = tenantId,
                IsGlobal = isDefaultItem,
                ParentId = reportParentId
            };

            foreach (var role in roleReferences)
            {
                var needUpdate = false;

                // A role without a permission starts from a new empty Permission, so it receives
                // whichever categories are missing.
                var permission = role.Permission ?? new Permission();
                
                if (PermissionUtil.CheckNeedUpdateReportingCategories(permission, reportingParentCategory, isCategory))
                {
                    permission = PermissionUtil.AddSavableReportingCategories(permission, reportingParentCategory, isCategory);
                    needUpdate = true;
                }
                
                // The child check runs against the permission already updated for the parent.
                if (PermissionUtil.CheckNeedUpdateReportingCategories(permission, reportingCategory, isCategory))
                {
                    permission = PermissionUtil.AddSavableReportingCategories(permission, reportingCategory, isCategory);
                    needUpdate = true;
                }

                if (needUpdate)
                {
                    role.Permission = permission;
                    updatedRoles.Add(role);
                }
            }

            return updatedRoles;
        }

        /// <summary>
        /// The loader that the GlobalSetting property hands to AppCache.
        /// </summary>
        private MelsaLor.Framework.Models.Setting.GlobalSetting GetGlobalSettingFromRepository()
        {
            return Repository.GetGlobalSetting();
        }
    }
}

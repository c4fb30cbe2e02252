/*
 * Builds the command text for licence, advanced and system settings, per-user drafts, data model
 * sources and categories, user security and passwords, report filters and relationships, imports
 * and view counts. Most members are read-only properties whose text carries named parameters for
 * the caller to fill. The members that take a list of ids add a CustomizeFilterInCondition clause
 * built from that list. Several statements are built from shared column arrays, so editing one
 * array changes every statement that uses it, and each member is virtual so a subclass can replace
 * a single statement.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.UserManagement;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Command text of the licence, advanced and system settings, temporary data and data model look-up members, written from their callers' Dapper parameters and the columns of the models they map to.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Licence and advanced settings

        /// <summary>
        /// AddLicenseSetting takes both its column list and its value list from this array. A name
        /// added here therefore also becomes a value each insert must supply.
        /// </summary>
        private static readonly string[] LicenseSettingColumns = { "Id", "LicenseKey", "Token", "Online", "LastRefresh", "IsCurrentServer" };

        /// <summary>
        /// This array is shared by the insert and by four of the selects below. Adding a name
        /// widens all of them at once, and the insert then needs a value of that name.
        /// </summary>
        private static readonly string[] AdvancedSettingColumns = { "Id", "Name", "Value", "DefaultValue", "Type", "TenantId", "Deleted", "Modified" };

        public virtual string DeleteAllLicenseSetting
        {
            get { return string.Format("DELETE FROM {0}", T("TelteraLicenseSetting")); }
        }

        public virtual string GetAllLicenseSetting
        {
            // This select does not use LicenseSettingColumns: it leaves out IsCurrentServer and
            // adds Deleted. Rows come newest refresh first, so the first row has the latest
            // LastRefresh.
            get { return string.Format("SELECT {0}, {1} FROM {2} ORDER BY {3} DESC", Columns("Id", "LicenseKey", "Token", "Online", "LastRefresh"), Q("Deleted"), T("TelteraLicenseSetting"), Q("LastRefresh")); }
        }

        public virtual string AddLicenseSetting
        {
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraLicenseSetting"), Columns(LicenseSettingColumns), Params(LicenseSettingColumns)); }
        }

        /// <summary>
        /// The stored key, read the way the dialects that override it read theirs.
        /// </summary>
        public virtual string GetLicenseKey
        {
            // Only rows flagged as the current server are read. Nothing in the statement limits
            // the result to one row.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("LicenseKey"), T("TelteraLicenseSetting"), Q("IsCurrentServer"), BooleanLiteral(true)); }
        }

        public virtual string UpdateToken
        {
            // The parameter names differ from the columns: Key fills Token, ExecutedTime fills
            // LastRefresh, and Name selects the row by LicenseKey.
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T("TelteraLicenseSetting"), Q("Token"), FormatParam("Key"), Q("LastRefresh"), FormatParam("ExecutedTime"), Q("LicenseKey"), FormatParam("Name")); }
        }

        public virtual string GetAdvancedSettings
        {
            get
            {
                // The type filter is optional: when the type parameter is null, the test "type IS
                // NULL OR Type = type" holds for every row, so all non-deleted settings of the
                // tenant are returned. When it is given, only that type is returned.
                return string.Format("SELECT {0} FROM {1} WHERE {2} AND ({3} IS NULL OR {4} = {3}) AND {5} = {6}", Columns(AdvancedSettingColumns), T("TelteraAdvancedSetting"),
                    NullableEquals(Q("TenantId"), "tenantId"), FormatParam("type"), Q("Type"), Q("Deleted"), BooleanLiteral(false));
            }
        }

        public virtual string UpdateAdvancedSetting
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraAdvancedSetting"), Q("Value"), FormatParam("Value"), Q("Deleted"), FormatParam("Deleted"), Q("Modified"), FormatParam("Modified"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GetAdvancedSettingByNameAndTenant
        {
            // This statement matches on name and tenant only, so rows marked deleted are returned
            // too, unlike GetAdvancedSettings.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4}", Columns(AdvancedSettingColumns), T("TelteraAdvancedSetting"), Q("Name"), FormatParam("name"), NullableEquals(Q("TenantId"), "tenantId")); }
        }

        public virtual string GetSpecificSetting
        {
            // The text is the same as GetAdvancedSettingByNameAndTenant except that the tenant
            // comes from a parameter named tenant_ID. The caller must supply that exact name.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4}", Columns(AdvancedSettingColumns), T("TelteraAdvancedSetting"), Q("Name"), FormatParam("name"), NullableEquals(Q("TenantId"), "tenant_ID")); }
        }

        public virtual string AddAdvancedSetting
        {
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraAdvancedSetting"), Columns(AdvancedSettingColumns), Params(AdvancedSettingColumns)); }
        }

        public virtual string GetAdvancedSettingByType
        {
            // This statement filters by type alone, with no tenant or Deleted condition, so it
            // returns the matching rows of every tenant.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Columns(AdvancedSettingColumns), T("TelteraAdvancedSetting"), Q("Type"), FormatParam("type")); }
        }

        public virtual string UpdateSystemSetting
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraSystemSetting"), Q("Value"), FormatParam("Value"), Q("Name"), FormatParam("Name")); }
        }

        public virtual string GetSystemSettingIdByKey
        {
            // The key parameter is compared with the Name column; the same column selects the row
            // in UpdateSystemSetting.
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Q("Id"), T("TelteraSystemSetting"), Q("Name"), FormatParam("key")); }
        }

        #endregion

        #region Temporary data

        public virtual string GetTemporaryData
        {
            get
            {
                // The parameter named Id is compared with ObjectId, not with the row's own Id
                // column. A draft is therefore found by the object it belongs to, together with
                // tenant and user.
                return string.Format("{0} WHERE {1} = {2} AND {3} = {4} AND {5} = {6}", GenerateSelectAllQuery<TemporaryData>(),
                    Q("ObjectId"), FormatParam("Id"), Q("TenantId"), FormatParam("TenantId"), Q("UserId"), FormatParam("UserId"));
            }
        }

        public virtual string DeleteTemporaryData
        {
            get
            {
                // This uses the same three-part key as GetTemporaryData, so it removes exactly the
                // drafts that query returns.
                return string.Format("DELETE FROM {0} WHERE {1} = {2} AND {3} = {4} AND {5} = {6}", T("TelteraTemporaryData"),
                    Q("ObjectId"), FormatParam("Id"), Q("TenantId"), FormatParam("TenantId"), Q("UserId"), FormatParam("UserId"));
            }
        }

        public virtual string AddReportTemporaryData
        {
            get { return GenerateInsertQuery<TemporaryData>(); }
        }

        /// <summary>
        /// The draft of one object for one user in one tenant.
        /// </summary>
        public virtual string UpdateReportTemporaryData
        {
            get
            {
                // Only the data and modification fields change. The row is picked by ObjectId,
                // tenant and user, and here the object parameter is named ObjectId rather than Id.
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8} AND {9} = {10} AND {11} = {12}", T("TelteraTemporaryData"),
                    Q("ObjectData"), FormatParam("ObjectData"), Q("Modified"), FormatParam("Modified"), Q("ModifiedBy"), FormatParam("ModifiedBy"),
                    Q("ObjectId"), FormatParam("ObjectId"), Q("TenantId"), FormatParam("TenantId"), Q("UserId"), FormatParam("UserId"));
            }
        }

        public virtual string DeleteOldTemporaryData
        {
            // Rows whose Modified is strictly earlier than the Time parameter are removed. A row
            // modified exactly at Time stays.
            get { return string.Format("DELETE FROM {0} WHERE {1} < {2}", T("TelteraTemporaryData"), Q("Modified"), FormatParam("Time")); }
        }

        public virtual string DeleteTemporaryDataByIds(List<Guid> ids)
        {
            // Unlike the deletes above, this one matches the rows' own Id column, not ObjectId.
            return string.Format("DELETE FROM {0} WHERE {1}", T("TelteraTemporaryData"), CustomizeFilterInCondition(Q("Id"), ids));
        }

        /// <summary>
        /// Rows of the object's draft; the tenant and user come from the temporary data.
        /// </summary>
        public virtual string GenerateCheckExistingTemporaryDataByPrimaryKeyQuery(Guid id)
        {
            // The object id is written into the text, while tenant and user stay parameters. An
            // empty result means the user has no draft of that object in the tenant.
            return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {6} = {7}", Q("Id"), T("TelteraTemporaryData"),
                Q("ObjectId"), Literal(id), Q("TenantId"), FormatParam("TenantId"), Q("UserId"), FormatParam("UserId"));
        }

        #endregion

        #region Data model look-ups and updates

        public virtual string UpdateDataSourceCategory
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraDataSourceCategory"), Q("Name"), FormatParam("Name"), Q("Modified"), FormatParam("Modified"), Q("ModifiedBy"), FormatParam("ModifiedBy"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteDataSourceCategory
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraDataSourceCategory"), Q("Id"), FormatParam("id")); }
        }

        /// <summary>
        /// Sources of a data source category that goes away fall back to none.
        /// </summary>
        public virtual string UpdateUncategorizedQuerySource
        {
            // The category column appears both as the target and in the filter, so only sources of
            // the given category are set to NULL. Other sources keep their category.
            get { return string.Format("UPDATE {0} SET {1} = NULL WHERE {1} = {2}", T("TelteraQuerySource"), Q("DataSourceCategoryId"), FormatParam("dataSourceCategoryId")); }
        }

        public virtual string UpdateConnectionColor
        {
            get
            {
                // The row is updated only when its Modified still equals concurrencyInfo or is
                // null, and Modified then takes lastModifiedDate. If a caller read Modified at
                // 10:00 and another write set it to 10:05, no row matches, so zero affected rows
                // means the connection changed since it was read.
                return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6} AND ({3} = {7} OR {3} IS NULL)", T("TelteraConnection"),
                    Q("Color"), FormatParam("color"), Q("Modified"), FormatParam("lastModifiedDate"), Q("Id"), FormatParam("id"), FormatParam("concurrencyInfo"));
            }
        }

        public virtual string GetQuerySourceCategoryById
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Columns(QuerySourceCategoryColumns), T("TelteraQuerySourceCategory"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string GetQuerySourceCategoryByIds(List<Guid> categoryIds)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2}", Columns(QuerySourceCategoryColumns), T("TelteraQuerySourceCategory"), CustomizeFilterInCondition(Q("Id"), categoryIds));
        }

        public virtual string GetQuerySourceCategoryByConnection
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} ORDER BY {4}", Columns(QuerySourceCategoryColumns), T("TelteraQuerySourceCategory"), Q("ConnectionId"), FormatParam("connectionId"), Q("Name")); }
        }

        public virtual string GetQuerySourceByConnection
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3} ORDER BY {4}", Columns(QuerySourceColumns), T("TelteraQuerySource"), Q("ConnectionId"), FormatParam("connectionId"), Q("Name")); }
        }

        public virtual string GetQuerySourcesByCategoryIds(List<Guid> categoryIds)
        {
            return string.Format("SELECT {0} FROM {1} WHERE {2}", Columns(QuerySourceColumns), T("TelteraQuerySource"), CustomizeFilterInCondition(Q("CategoryId"), categoryIds));
        }

        public virtual string GetQuerySource
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Columns(QuerySourceColumns), T("TelteraQuerySource"), Q("Id"), FormatParam("querySourceId")); }
        }

        /// <summary>
        /// A source with its category's name (QuerySourceInfo.Category).
        /// </summary>
        public virtual string GetQuerySourceById
        {
            get
            {
                // The category is joined with LEFT JOIN, so a source with no category is still
                // returned with a null Category. Name is reused for the category's name under the
                // alias Category.
                return string.Format("SELECT s.{0}, s.{1}, s.{2}, s.{3}, s.{4}, c.{1} AS {5} FROM {6} s LEFT JOIN {7} c ON c.{0} = s.{8} WHERE s.{0} = {9}",
                    Q("Id"), Q("Name"), Q("Type"), Q("Alias"), Q("ConnectionId"), Q("Category"), T("TelteraQuerySource"), T("TelteraQuerySourceCategory"), Q("CategoryId"), FormatParam("querySourceId"));
            }
        }

        public virtual string UpdateQuerySource
        {
            get
            {
                // Every name in QuerySourceColumns except Id and UserCreated is set from the
                // parameter of the same name. Id selects the row and UserCreated is never changed.
                // A name added to that array is updated here too and needs a matching parameter.
                return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraQuerySource"),
                    string.Join(", ", QuerySourceColumns.Where(c => c != "Id" && c != "UserCreated").Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))), Q("Id"), FormatParam("Id"));
            }
        }

        public virtual string UpdateQuerySourceAlias
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T("TelteraQuerySource"), Q("Alias"), FormatParam("Alias"), Q("Modified"), FormatParam("Modified"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteQuerySource
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySource"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteQuerySourceById
        {
            // This yields the same text as DeleteQuerySource.
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySource"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteQuerySourceFieldByQuerySourceId
        {
            // The parameter named Id holds the source's id and is matched against QuerySourceId,
            // so all fields of that source go. DeleteAllQuerySourceField does the same with a
            // parameter named QuerySourceId.
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySourceField"), Q("QuerySourceId"), FormatParam("Id")); }
        }

        public virtual string DeleteQuerySourceCategory
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySourceCategory"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteQuerySourceCategoryById(List<Guid> ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1}", T("TelteraQuerySourceCategory"), CustomizeFilterInCondition(Q("Id"), ids));
        }

        public virtual string DeleteQuerySourceField
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySourceField"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteQuerySourceFieldById
        {
            // This yields the same text as DeleteQuerySourceField.
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySourceField"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteAllQuerySourceField
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraQuerySourceField"), Q("QuerySourceId"), FormatParam("QuerySourceId")); }
        }

        public virtual string GetQuerySourceFieldById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<QuerySourceField>(), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// A field with the names of its source and the source's category.
        /// </summary>
        public virtual string GetQuerySourceFieldInfoById
        {
            get
            {
                // The source is joined with an inner JOIN, so a field whose source row is missing
                // returns nothing. The category is joined with LEFT JOIN, so a source without a
                // category gives a null CategoryName.
                return string.Format("SELECT f.{0}, f.{1}, f.{2}, f.{3}, s.{1} AS {4}, c.{1} AS {5} FROM {6} f JOIN {7} s ON s.{0} = f.{3} LEFT JOIN {8} c ON c.{0} = s.{9} WHERE f.{0} = {10}",
                    Q("Id"), Q("Name"), Q("DataType"), Q("QuerySourceId"), Q("QuerySourceName"), Q("CategoryName"),
                    T("TelteraQuerySourceField"), T("TelteraQuerySource"), T("TelteraQuerySourceCategory"), Q("CategoryId"), FormatParam("querySourceFieldId"));
            }
        }

        public virtual string GetQuerySourceFieldByIds(List<Guid> ids, bool includeDeleted = false)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<QuerySourceField>(includeDeleted), CustomizeFilterInCondition(Q("Id"), ids));
        }

        public virtual string GetCategoryByIds(List<Guid> categoryIds)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Category>(), CustomizeFilterInCondition(Q("Id"), categoryIds));
        }

        public virtual string GetConnectionByConnectionIds(List<Guid> connectionIds)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<Connection>(), CustomizeFilterInCondition(Q("Id"), connectionIds));
        }

        public virtual string GetDataSourceCategoryByIds(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<DataSourceCategory>(), CustomizeFilterInCondition(Q("Id"), ids));
        }

        #endregion

        #region Security settings and passwords

        public virtual string GetEmailSetting
        {
            // Rows with no tenant are matched as well as the tenant's own rows, so the result can
            // hold more than one setting.
            get { return string.Format("{0} WHERE {1} = {2} OR {1} IS NULL", GenerateSelectAllQuery<EmailSetting>(), Q("TenantId"), FormatParam("TenantId")); }
        }

        public virtual string GetSecurityPolicyByTenant
        {
            get { return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<SecurityPolicy>(), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string GetSecurityQuestion
        {
            get { return string.Format("{0} WHERE {1} = {2} AND {3}", GenerateSelectAllQuery<SecurityQuestion>(), Q("Question"), FormatParam("Question"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string GetSecurityQuestionByUserId
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<UserSecurityQuestion>(), Q("UserId"), FormatParam("UserId")); }
        }

        public virtual string ResetSecurityQuestion
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraUserSecurityQuestion"), Q("UserId"), FormatParam("UserId")); }
        }

        /// <summary>
        /// The user must set a new password at the next sign-in.
        /// </summary>
        public virtual string ResetPassword
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraUser"), Q("InitPassword"), BooleanLiteral(true), Q("Id"), FormatParam("Id")); }
        }

        public virtual string SavePassword
        {
            get
            {
                // Each of the six columns is set from the parameter of the same name, and Id picks
                // the user.
                return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraUser"),
                    string.Join(", ", new[] { "PasswordHash", "PasswordSalt", "InitPassword", "PasswordLastChanged", "Modified", "ModifiedBy" }.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))),
                    Q("Id"), FormatParam("Id"));
            }
        }

        public virtual string ResetLastTimeAccessed
        {
            // The user is found by user name and tenant, not by Id, so the same name in another
            // tenant is not touched.
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4} AND {5}", T("TelteraUser"), Q("LastTimeAccessed"), FormatParam("LastTimeAccessed"), Q("UserName"), FormatParam("UserName"), NullableEquals(Q("TenantId"), "TenantId")); }
        }

        public virtual string UnlockUserWhenActivating
        {
            // Activation clears the lock flag and lock date and sets both failure counters back to
            // zero in one statement.
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = NULL, {4} = 0, {5} = 0 WHERE {6} = {7}", T("TelteraUser"), Q("Locked"), BooleanLiteral(false), Q("LockedDate"), Q("RetryLoginTime"), Q("NumberOfFailedSecurityQuestion"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string UpdateLastEditedSecurityQuestion
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraUser"), Q("SecurityQuestionLastChanged"), FormatParam("SecurityQuestionLastChanged"), Q("Id"), FormatParam("Id")); }
        }

        #endregion

        #region Filters, relationships and report children

        public virtual string GetFilterOperator
        {
            // Operators come grouped by OperatorGroupId and sorted by name within each group.
            get { return string.Format("{0} ORDER BY {1}, {2}", GenerateSelectAllQuery<FilterOperator>(), Q("OperatorGroupId"), Q("Name")); }
        }

        public virtual string GetFilterOperatorRules
        {
            get { return GenerateSelectAllQuery<FilterOperatorRule>(); }
        }

        public virtual string GetReportFilterByReportId
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraReportFilter"), Q("ReportId"), FormatParam("reportId")); }
        }

        public virtual string GetFilterFieldByFilterId
        {
            get { return string.Format("{0} WHERE {1} = {2} ORDER BY {3}", GenerateSelectAllQuery<FilterField>(), Q("FilterId"), FormatParam("filterId"), Q("Position")); }
        }

        public virtual string GetFilterFieldById
        {
            get { return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<FilterField>(), Q("Id"), FormatParam("fieldId")); }
        }

        public virtual string GetFilterFieldByIds(List<Guid> ids)
        {
            return string.Format("{0} WHERE {1}", GenerateSelectAllQuery<FilterField>(), CustomizeFilterInCondition(Q("Id"), ids));
        }

        public virtual string GetReportRelationshipById
        {
            get { return string.Format("{0} WHERE {1} = {2} ORDER BY {3}", GenerateSelectAllQuery<Relationship>(), Q("ReportId"), FormatParam("Id"), Q("RelationshipPosition")); }
        }

        public virtual string GetReportDataSourceById
        {
            get { return string.Format("SELECT * FROM {0} WHERE {1} = {2}", T("TelteraReportDataSource"), Q("ReportId"), FormatParam("Id")); }
        }

        public virtual string GetRelationshipKeyJoinByReportID
        {
            // The key joins are reached through their relationship's ReportId. They are ordered by
            // the key join's own Position across the whole report, not grouped by relationship.
            get { return string.Format("SELECT k.* FROM {0} k JOIN {1} r ON r.{2} = k.{3} WHERE r.{4} = {5} ORDER BY k.{6}", T("TelteraRelationshipKeyJoin"), T("TelteraRelationship"), Q("Id"), Q("RelationshipId"), Q("ReportId"), FormatParam("Id"), Q("Position")); }
        }

        public virtual string GetRelationshipKeyJoinByIds(List<Guid> ids)
        {
            // The list holds relationship ids, matched against RelationshipId, not key join ids.
            return string.Format("SELECT * FROM {0} WHERE {1} ORDER BY {2}", T("TelteraRelationshipKeyJoin"), CustomizeFilterInCondition(Q("RelationshipId"), ids), Q("Position"));
        }

        public virtual string UpdateRelationship
        {
            get { return GenerateUpdateQuery<Relationship>(); }
        }

        public virtual string DeleteRelationship
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraRelationship"), Q("Id"), FormatParam("relationshipId")); }
        }

        public virtual string DeleteRelationshipByIds(List<Guid> ids)
        {
            return string.Format("DELETE FROM {0} WHERE {1}", T("TelteraRelationship"), CustomizeFilterInCondition(Q("Id"), ids));
        }

        /// <summary>
        /// The data model's relationships (no report) whose joined or foreign source belongs to
        /// the connection.
        /// </summary>
        public virtual string GetRelationshipsOfConnection
        {
            get
            {
                // ReportId IS NULL keeps only relationships that belong to no report. A
                // relationship matches when either its join source or its foreign source has the
                // matching connection, so the caller may pass the same id in both parameters.
                return string.Format("SELECT r.* FROM {0} r WHERE r.{1} IS NULL AND (r.{2} IN (SELECT {3} FROM {4} WHERE {5} = {6}) OR r.{7} IN (SELECT {3} FROM {4} WHERE {5} = {8}))",
                    T("TelteraRelationship"), Q("ReportId"), Q("JoinQuerySourceId"), Q("Id"), T("TelteraQuerySource"), Q("ConnectionId"), FormatParam("joinConnectionId"), Q("ForeignQuerySourceId"), FormatParam("foreignConnectionId"));
            }
        }

        #endregion

        #region Imports, mappings, view statistics and report settings

        public virtual string InsertImport
        {
            get { return GenerateInsertQuery<Import>(); }
        }

        public virtual string UpdateImportStatus
        {
            get
            {
                // Each of the six status columns is set from the parameter of the same name, and
                // Id picks the import.
                return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraImport"),
                    string.Join(", ", new[] { "Status", "StatusName", "ErrorCode", "ErrorMessage", "Modified", "ModifiedBy" }.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))), Q("Id"), FormatParam("Id"));
            }
        }

        public virtual string UpdateImportStatusByIds(List<Guid> ids)
        {
            // A row among the ids changes only while its Status still equals oldStatus. For
            // example, with ids a and b, a Pending, b Done and oldStatus Pending, only a moves to
            // newStatus.
            return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} AND {1} = {4}", T("TelteraImport"), Q("Status"), FormatParam("newStatus"), CustomizeFilterInCondition(Q("Id"), ids), FormatParam("oldStatus"));
        }

        public virtual string UpdateImportDestinationId
        {
            get { return string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", T("TelteraImport"), Q("DestinationObjectId"), FormatParam("DestinationObjectId"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string DeleteImportHistory
        {
            get { return string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraImport"), Q("Id"), FormatParam("id")); }
        }

        public virtual string GetGlobalDatabaseMapping
        {
            get { return GenerateSelectAllQuery<GlobalDatabaseMapping>(); }
        }

        public virtual string UpdateReportRenderTimeAndNumberOfView
        {
            // NumberOfView is set to the parameter's value rather than incremented, so the caller
            // passes the new count.
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraReport"), Q("RenderingTime"), FormatParam("RenderingTime"), Q("NumberOfView"), FormatParam("NumberOfView"), Q("LastViewed"), FormatParam("LastViewed"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string UpdateDasboardRenderTimeAndNumberOfView
        {
            // This is the same statement on the dashboard table, with the same parameter names.
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4}, {5} = {6} WHERE {7} = {8}", T("TelteraDashboard"), Q("RenderingTime"), FormatParam("RenderingTime"), Q("NumberOfView"), FormatParam("NumberOfView"), Q("LastViewed"), FormatParam("LastViewed"), Q("Id"), FormatParam("Id")); }
        }

        public virtual string UpdateStatusOfReportSetting
        {
            // The scheduled flag and Modified are set on one report setting, picked by Id.
            get { return string.Format("UPDATE {0} SET {1} = {2}, {3} = {4} WHERE {5} = {6}", T("TelteraReportSetting"), Q("IsScheduled"), FormatParam("IsScheduled"), Q("Modified"), FormatParam("Modified"), Q("Id"), FormatParam("Id")); }
        }

        /// <summary>
        /// Clears the scheduled flag of every report setting.
        /// </summary>
        public virtual string UpdateReportSettingScheduledStatus
        {
            get { return string.Format("UPDATE {0} SET {1} = {2}", T("TelteraReportSetting"), Q("IsScheduled"), BooleanLiteral(false)); }
        }

        #endregion
    }
}

-- System database of the reporting engine (PostgreSQL): one table per stored model, named as this dialect's queries name them.

CREATE TABLE "AccessRight" (
    "Name" text,
    "Type" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "CommonFilterField" (
    "Name" text,
    "DisplayName" text,
    "Value" text,
    "OperatorId" uuid,
    "OperatorSetting" text,
    "DataType" text,
    "DashboardId" uuid,
    "Position" integer,
    "FilterFieldContent" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Connection" (
    "Name" text,
    "ConnectionString" text,
    "ServerTypeId" uuid,
    "TenantId" uuid,
    "Visible" boolean,
    "Color" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Dashboard" (
    "Name" text,
    "Description" text,
    "CategoryId" uuid,
    "SubCategoryId" uuid,
    "TenantId" uuid,
    "ImageUrl" text,
    "StretchImage" boolean,
    "BackgroundColor" text,
    "ShowFilterDescription" boolean,
    "LastViewed" timestamp,
    "Owner" text,
    "OwnerId" uuid,
    "CreatedById" uuid,
    "ModifiedById" uuid,
    "NumberOfView" bigint,
    "RenderingTime" double precision,
    "SourceId" uuid,
    "IsGlobal" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "DashboardPart" (
    "DashboardId" uuid,
    "Type" text,
    "Title" text,
    "ReportId" uuid,
    "ReportPartId" uuid,
    "Content" text,
    "FilterDescription" text,
    "NumberOfRecord" integer,
    "PositionX" integer,
    "PositionY" integer,
    "Width" integer,
    "Height" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "DashboardPartFilterField" (
    "FilterFieldId" uuid,
    "Value" text,
    "OperatorId" uuid,
    "OperatorSetting" text,
    "DashboardPartId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "DataSourceCategory" (
    "Name" text,
    "TenantId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "EmailSetting" (
    "DisplayName" text,
    "EmailFromAddress" text,
    "UseSystemConfiguration" boolean,
    "Server" text,
    "Port" integer,
    "SecureConnection" boolean,
    "Login" text,
    "Password" text,
    "TenantId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "FilterField" (
    "FilterId" uuid,
    "ReportFieldAlias" text,
    "ReportPartTitle" text,
    "QuerySourceFieldId" uuid,
    "QuerySourceType" text,
    "QuerySourceId" uuid,
    "RelationshipId" uuid,
    "Alias" text,
    "Position" integer,
    "Visible" boolean,
    "Required" boolean,
    "Cascading" boolean,
    "OperatorId" uuid,
    "OperatorSetting" text,
    "Value" text,
    "DataFormatId" uuid,
    "SortType" text,
    "FontFamily" text,
    "FontSize" integer,
    "TextColor" text,
    "BackgroundColor" text,
    "FontBold" boolean,
    "FontItalic" boolean,
    "FontUnderline" boolean,
    "QuerySourceUniqueName" text,
    "QuerySourceFieldName" text,
    "ComparisonFieldUniqueName" text,
    "IsNegative" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "FilterOperator" (
    "Name" text,
    "OperatorGroupId" uuid,
    "Label" text,
    "AllowParameter" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "FilterOperatorGroup" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "FilterOperatorRule" (
    "OperatorId" uuid,
    "AllowNull" boolean,
    "IsPairedValues" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "GlobalDatabaseMapping" (
    "FromServer" text,
    "ToServer" text,
    "FromDatabaseName" text,
    "Type" integer,
    "FromObject" text,
    "ToDatabaseName" text,
    "ToObject" text,
    "SelectAllTenants" boolean,
    "TenantIds" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Import" (
    "ObjectName" text,
    "FileKey" text,
    "Status" integer,
    "StatusName" text,
    "ErrorCode" integer,
    "ErrorMessage" text,
    "Type" integer,
    "TypeName" text,
    "CategoryId" uuid,
    "CategoryName" text,
    "SubCategoryId" uuid,
    "SubCategoryName" text,
    "IsGlobal" boolean,
    "SaveInto" text,
    "SourceId" uuid,
    "ObjectId" uuid,
    "FileName" text,
    "TenantId" uuid,
    "DestinationObjectId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Language" (
    "Language" text,
    "CultureName" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "PasswordHistory" (
    "UserId" uuid,
    "PasswordHash" text,
    "PasswordSalt" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "PerformanceStatsTrend" (
    "NumberOfCore" integer,
    "NumberOfServer" integer,
    "NumberOfReport" bigint,
    "NumberOfReportCreator" bigint,
    "NumberOfDashboard" bigint,
    "NumberOfDashboardCreator" bigint,
    "NumberOfReportView" bigint,
    "NumberOfDashboardView" bigint,
    "NumberOfActiveTenant" bigint,
    "NumberOfInactiveTenant" bigint,
    "NumberOfActiveUser" bigint,
    "NumberOfInactiveUser" bigint,
    "NumberOfCreateReportUser" bigint,
    "NumberOfCreateDashboardUser" bigint,
    "TelteraVersion" text,
    "TelteraConfigurationDatabase" text,
    "DatabaseTypesInUse" text,
    "ClientLicenseKey" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "QuerySource" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "Name" text,
    "Type" text,
    "ParentQuerySourceId" uuid,
    "CategoryId" uuid,
    "Selected" boolean,
    "Deleted" boolean,
    "ConnectionId" uuid,
    "DataSourceCategoryId" uuid,
    "Alias" text,
    "OriginalAlias" text,
    "OriginalQuerySourceId" uuid,
    "ExtendedProperties" text,
    "PhysicalChange" integer,
    "Approval" integer,
    "CustomDefinition" text,
    "IsCustomQuerySource" boolean,
    "Disabled" boolean,
    "Modified" timestamp,
    "UserCreated" text
);

CREATE TABLE "QuerySourceCategory" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "Name" text,
    "ParentCategoryId" uuid,
    "ConnectionId" uuid,
    "PhysicalChange" integer,
    "Deleted" boolean,
    "UserCreated" text
);

CREATE TABLE "QuerySourceFields" (
    "Name" text,
    "Alias" text,
    "DataType" text,
    "TelteraDataType" text,
    "AllowDistinct" boolean,
    "Visible" boolean,
    "Filterable" boolean,
    "QuerySourceId" uuid,
    "ParentId" uuid,
    "FilteredValue" text,
    "Type" integer,
    "GroupPosition" integer,
    "Position" integer,
    "ExtendedProperties" text,
    "PhysicalChange" integer,
    "Approval" integer,
    "MatchedTenant" boolean,
    "FunctionName" text,
    "Expression" text,
    "IsRunningField" boolean,
    "SupportDefaultTotal" boolean,
    "ReportId" uuid,
    "IsCalculated" boolean,
    "Index" integer,
    "Deleted" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Relationship" (
    "Alias" text,
    "SystemRelationship" boolean,
    "JoinType" text,
    "ParentRelationshipId" uuid,
    "RelationshipPosition" integer,
    "ReportId" uuid,
    "ForeignAlias" text,
    "JoinQuerySourceId" uuid,
    "JoinFieldId" uuid,
    "ForeignQuerySourceId" uuid,
    "ForeignFieldId" uuid,
    "ComparisonOperator" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "RelationshipKeyJoin" (
    "RelationshipId" uuid,
    "Operator" text,
    "JoinSourceAlias" text,
    "ForeignSourceAlias" text,
    "Position" integer,
    "JoinQuerySourceUniqueName" text,
    "JoinFieldUniqueName" text,
    "ForgeinQuerySourceUniqueName" text,
    "ForgeinFieldUniqueName" text,
    "ComparisonValue" text,
    "JoinQuerySourceId" uuid,
    "JoinFieldId" uuid,
    "ForeignQuerySourceId" uuid,
    "ForeignFieldId" uuid,
    "ComparisonOperator" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Report" (
    "Name" text,
    "Type" integer,
    "PreviewRecord" integer,
    "AdvancedMode" boolean,
    "AllowNulls" boolean,
    "IsDistinct" boolean,
    "CategoryId" uuid,
    "SubCategoryId" uuid,
    "TenantId" uuid,
    "Description" text,
    "Title" text,
    "LastViewed" timestamp,
    "Owner" text,
    "OwnerId" uuid,
    "HeaderContent" text,
    "FooterContent" text,
    "ExcludedRelationships" text,
    "NumberOfView" bigint,
    "RenderingTime" double precision,
    "CreatedById" uuid,
    "ModifiedById" uuid,
    "SnapToGrid" boolean,
    "UsingFields" text,
    "UsingFieldNames" text,
    "TitleDescriptionContent" text,
    "ExportFormatSettingData" text,
    "SourceId" uuid,
    "Params" text,
    "Relationships" text,
    "IsGlobal" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ReportCategory" (
    "Type" integer,
    "ParentId" uuid,
    "TenantId" uuid,
    "IsGlobal" boolean,
    "CreatedById" uuid,
    "Name" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ReportDataSource" (
    "ReportId" uuid,
    "QuerySourceId" uuid,
    "QuerySourceUniqueName" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ReportFilter" (
    "Logic" text,
    "Visible" boolean,
    "ReportId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ReportHistory" (
    "ReportId" uuid,
    "ReportName" text,
    "Description" text,
    "Definition" text,
    "Version" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ReportPart" (
    "Title" text,
    "PositionX" integer,
    "PositionY" integer,
    "Width" integer,
    "Height" integer,
    "ReportId" uuid,
    "NumberOfRecord" integer,
    "Content" text,
    "SourceId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ReportSetting" (
    "EnforceVersionHistory" boolean,
    "NumOfArchivedVersionToKeep" integer,
    "RemoveArchivedVersions" boolean,
    "IsScheduled" boolean,
    "LocalCategoryName" text,
    "GlobalCategoryName" text,
    "RecurrentReportSettingData" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Role" (
    "Name" text,
    "TenantId" uuid,
    "Active" boolean,
    "ShowCheckedQuerySource" boolean,
    "PermissionData" text,
    "QuerySources" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "SecurityPolicy" (
    "MinNumberOfPasswordLenght" integer,
    "MaxNumberOfPasswordLenght" integer,
    "MinNumberOfSpecialCharacter" integer,
    "MaxNumberOfSpecialCharacter" integer,
    "MinNumberOfUppercaseCharacter" integer,
    "MaxNumberOfUppercaseCharacter" integer,
    "MinNumberOfLowercaseCharacter" integer,
    "MaxNumberOfLowercaseCharacter" integer,
    "MinNumberOfNumericCharacter" integer,
    "MaxNumberOfNumericCharacter" integer,
    "MaxNumberOfRepeatSequential" integer,
    "MinNumberOfPasswordAge" integer,
    "MaxNumberOfPasswordAge" integer,
    "NotifyUseDuring" integer,
    "NumberOfPasswordToKeep" integer,
    "PasswordLinkValidity" integer,
    "NumberOfQuestionProfile" integer,
    "NumberOfQuestionResetPassword" integer,
    "NumberOfFailedLogonAllowed" integer,
    "NumberOfFailedAnswerAllowed" integer,
    "TenantId" uuid,
    "LockoutPeriod" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "SecurityQuestion" (
    "TenantId" uuid,
    "Question" text,
    "OrderNumber" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Server" (
    "ServerName" text,
    "ServerCore" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ServerTypeMapping" (
    "ServerTypeId" uuid,
    "DataType" text,
    "UnitDataType" text,
    "NetFrameworkType" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "SubsCommonFilterField" (
    "CommonFilterFieldId" uuid,
    "Value" text,
    "OperatorId" uuid,
    "OperatorSetting" text,
    "SubscriptionId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Subscription" (
    "Name" text,
    "Schedule" text,
    "Type" text,
    "TimeZoneName" text,
    "TimeZoneValue" text,
    "StartDate" timestamp,
    "StartDateUtc" timestamp,
    "StartTime" timestamp,
    "RecurrenceType" integer,
    "RecurrencePattern" integer,
    "RecurrencePatternValue" text,
    "IsEndless" boolean,
    "IsScheduled" boolean,
    "Occurrence" integer,
    "EndDate" timestamp,
    "EndDateUtc" timestamp,
    "DeliveryType" text,
    "DeliveryMethod" text,
    "ExportFileType" text,
    "ExportAttachmentType" text,
    "EmailSubject" text,
    "EmailBody" text,
    "ReportId" uuid,
    "DashboardId" uuid,
    "FilterValueSelection" text,
    "Recipients" text,
    "LastSuccessfulRun" text,
    "NextScheduledRun" text,
    "NextScheduledRunDate" timestamp,
    "IsSubscription" boolean,
    "CreatedById" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "SubscriptionFilterField" (
    "FilterFieldId" uuid,
    "Value" text,
    "OperatorId" uuid,
    "OperatorSetting" text,
    "SubscriptionId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "SystemSetting" (
    "Name" text,
    "Value" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "TemporaryData" (
    "ObjectId" uuid,
    "ObjectData" text,
    "TenantId" uuid,
    "UserId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "Tenant" (
    "TenantID" text,
    "Name" text,
    "Description" text,
    "Active" boolean,
    "Modules" text,
    "PermissionData" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text,
    "Status" integer NOT NULL DEFAULT 1,
    "CreatedDate" timestamp NOT NULL DEFAULT now(),
    "LastModifiedDate" timestamp NOT NULL DEFAULT now(),
    "LastModifiedBy" text
);

CREATE TABLE "User" (
    "UserName" text,
    "EmailAddress" text,
    "FirstName" text,
    "LastName" text,
    "PasswordHash" text,
    "PasswordSalt" text,
    "CurrentTokenHash" text,
    "TenantId" uuid,
    "DataOffset" numeric(18,4),
    "TimestampOffset" numeric(18,4),
    "InitPassword" boolean,
    "Active" boolean,
    "RetryLoginTime" smallint,
    "LastTimeAccessed" timestamp,
    "PasswordLastChanged" timestamp,
    "Locked" boolean,
    "LockedDate" timestamp,
    "CultureName" text,
    "SecurityQuestionLastChanged" timestamp,
    "DateFormat" text,
    "SystemAdmin" boolean,
    "NumberOfFailedSecurityQuestion" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "UserPermission" (
    "ReportId" uuid,
    "DashboardId" uuid,
    "AssignedTo" text,
    "AssignedToNames" text,
    "AssignedType" integer,
    "AccessRightId" uuid,
    "Position" integer,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "UserRole" (
    "UserId" uuid,
    "RoleId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "UserSecurityQuestion" (
    "UserId" uuid,
    "SecurityQuestionId" uuid,
    "Answer" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "LicenseSetting" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "LicenseKey" text,
    "Token" text,
    "Online" boolean,
    "Deleted" boolean NOT NULL DEFAULT FALSE,
    "LastRefresh" timestamp,
    "IsCurrentServer" boolean
);

CREATE TABLE "AdvancedSetting" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "Name" text,
    "Value" text,
    "DefaultValue" text,
    "Type" text,
    "TenantId" uuid,
    "Deleted" boolean NOT NULL DEFAULT FALSE,
    "Modified" timestamp
);

-- Report and dashboard category procedures (GetReportDashboardCategory, GetReportCategoryByNameAndParent).
-- Npgsql calls them with named arguments ("TenantId" := ...), so the parameters keep the callers' names.
CREATE FUNCTION GetReportCategoryStructure("TenantId" uuid, "Type" integer, "IsGlobal" boolean)
RETURNS TABLE("Id" uuid, "Name" text, "Type" integer, "ParentId" uuid, "TenantId" uuid, "IsGlobal" boolean, "CreatedById" uuid,
    "Created" timestamp, "CreatedBy" text, "Modified" timestamp, "ModifiedBy" text, "NumOfChilds" integer)
AS $$
    SELECT c."Id", c."Name", c."Type", c."ParentId", c."TenantId", c."IsGlobal", c."CreatedById", c."Created", c."CreatedBy", c."Modified", c."ModifiedBy",
        (SELECT COUNT(*) FROM "ReportCategory" s WHERE s."ParentId" = c."Id")::integer
    FROM "ReportCategory" c
    WHERE c."Type" = $2 AND c."TenantId" IS NOT DISTINCT FROM $1 AND COALESCE(c."IsGlobal", FALSE) = COALESCE($3, FALSE)
    ORDER BY c."Name";
$$ LANGUAGE sql STABLE;

-- The categories whose name holds the text, with their parents and sub-categories.
CREATE FUNCTION FilterReportCategoryStructure("TenantId" uuid, "Type" integer, "IsGlobal" boolean, "Name" text)
RETURNS TABLE("Id" uuid, "Name" text, "Type" integer, "ParentId" uuid, "TenantId" uuid, "IsGlobal" boolean, "CreatedById" uuid,
    "Created" timestamp, "CreatedBy" text, "Modified" timestamp, "ModifiedBy" text, "NumOfChilds" integer)
AS $$
    SELECT c."Id", c."Name", c."Type", c."ParentId", c."TenantId", c."IsGlobal", c."CreatedById", c."Created", c."CreatedBy", c."Modified", c."ModifiedBy",
        (SELECT COUNT(*) FROM "ReportCategory" s WHERE s."ParentId" = c."Id")::integer
    FROM "ReportCategory" c
    WHERE c."Type" = $2 AND c."TenantId" IS NOT DISTINCT FROM $1 AND COALESCE(c."IsGlobal", FALSE) = COALESCE($3, FALSE)
        AND (c."Name" ILIKE '%' || $4 || '%'
            OR EXISTS (SELECT 1 FROM "ReportCategory" p WHERE p."Id" = c."ParentId" AND p."Name" ILIKE '%' || $4 || '%')
            OR EXISTS (SELECT 1 FROM "ReportCategory" s WHERE s."ParentId" = c."Id" AND s."Name" ILIKE '%' || $4 || '%'))
    ORDER BY c."Name";
$$ LANGUAGE sql STABLE;

-- The category of that name (any case) under the same parent, type and tenant.
CREATE FUNCTION GetReportCategoryByNameAndParent("Name" text, "Type" integer, "ParentId" uuid, "TenantId" uuid)
RETURNS SETOF "ReportCategory"
AS $$
    SELECT c.* FROM "ReportCategory" c
    WHERE LOWER(c."Name") = LOWER($1) AND c."Type" = $2 AND c."ParentId" IS NOT DISTINCT FROM $3 AND c."TenantId" IS NOT DISTINCT FROM $4;
$$ LANGUAGE sql STABLE;

-- Subscriptions the subscription job still has to schedule: not scheduled yet and not past their end.
CREATE FUNCTION GetAllActiveSubscriptions("CurrentUTCTime" timestamp)
RETURNS SETOF "Subscription"
AS $$
    SELECT s.* FROM "Subscription" s
    WHERE COALESCE(s."IsScheduled", FALSE) = FALSE
        AND (COALESCE(s."IsEndless", FALSE) = TRUE OR s."EndDateUtc" IS NULL OR s."EndDateUtc" > $1);
$$ LANGUAGE sql STABLE;

-- Subscriptions whose end has passed; the job drops their delivery jobs.
CREATE FUNCTION GetAllExpiredSubscriptions("CurrentUTCTime" timestamp)
RETURNS SETOF "Subscription"
AS $$
    SELECT s.* FROM "Subscription" s
    WHERE COALESCE(s."IsEndless", FALSE) = FALSE AND s."EndDateUtc" IS NOT NULL AND s."EndDateUtc" <= $1;
$$ LANGUAGE sql STABLE;

-- Workspaces (copy management): the stored members of Workspace, WorkspaceTenant, WorkspaceMapping and WorkspaceMappingTenant.
CREATE TABLE "Workspace" (
    "Name" text,
    "Description" text,
    "TenantId" uuid,
    "OwnerId" uuid,
    "CopyRoles" boolean,
    "CopyRolePermission" boolean,
    "CopyAdvancedSettings" boolean,
    "CopyDataModel" boolean,
    "CopyReport" boolean,
    "CopyDashboard" boolean,
    "CopyTenantPermissions" boolean,
    "SourceId" uuid,
    "SelectAllTenants" boolean,
    "SourceDataModel" text,
    "SourceReportModel" text,
    "SourceTemplateModel" text,
    "SourceDashboardModel" text,
    "SourceHashCode" text,
    "CopiedRolesData" text,
    "CopiedRolePermissionData" text,
    "TotalHashCode" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "WorkspaceTenant" (
    "WorkspaceId" uuid,
    "TenantId" uuid,
    "Status" integer,
    "PhysicalDataModel" text,
    "SourceDataModel" text,
    "DestinationHashCode" text,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "WorkspaceMapping" (
    "WorkspaceId" uuid,
    "FromServer" text,
    "ToServer" text,
    "FromDatabaseName" text,
    "Type" integer,
    "FromObject" text,
    "ToDatabaseName" text,
    "ToObject" text,
    "IsGlobal" boolean,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "WorkspaceMappingTenant" (
    "WorkspaceMappingId" uuid,
    "TenantId" uuid,
    "Id" uuid NOT NULL PRIMARY KEY,
    "Created" timestamp,
    "CreatedBy" text,
    "Modified" timestamp,
    "ModifiedBy" text
);

CREATE TABLE "ExportMarginSetting" (
    "Type" integer,
    "TopValue" real,
    "BottomValue" real,
    "LeftValue" real,
    "RightValue" real,
    "HeaderValue" real,
    "FooterValue" real
);

CREATE TABLE "City" (
    "GeonameId" text,
    "Name" text,
    "AsciiName" text,
    "AlternateNames" text,
    "Latitude" text,
    "Longitude" text,
    "FeatureClasss" text,
    "FeatureCode" text,
    "CountryCode" text,
    "CountryCode3" text,
    "CountryName" text,
    "Cc2" text,
    "Admin1Code" text,
    "Admin2Code" text,
    "Admin3Code" text,
    "Admin4Code" text,
    "Population" text,
    "Elevation" text,
    "Dem" text,
    "Timezone" text,
    "ModificationDate" timestamp
);

CREATE TABLE "PostalCode" (
    "PostalCode" text,
    "PlaceName" text,
    "Province" text,
    "Latitude" text,
    "Longitude" text,
    "CountryCode" text,
    "CountryName" text
);

CREATE TABLE "CountryCode" (
    "Name" text,
    "Code2" text,
    "Code3" text,
    "Continent" text
);

CREATE TABLE "SystemVariable" (
    "Name" text,
    "DataType" text,
    "Description" text,
    "Scope" integer,
    "ReportingType" integer
);

CREATE TABLE "Schedule" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "UserId" uuid,
    "Report_ID" uuid,
    "ReportPart_ID" uuid
);

CREATE TABLE "ScheduleOptionItem" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "Schedule_ID" uuid,
    "Type" integer,
    "Value" text
);

CREATE TABLE "QuerySourceFieldAutoGenerationToken" (
    "Id" uuid NOT NULL PRIMARY KEY,
    "ReportId" uuid
);

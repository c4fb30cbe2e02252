-- System database of the reporting engine (MySQL/MariaDB): one table per stored model, under the IZ_ names of this dialect's queries.

CREATE TABLE `IZ_AccessRight` (
    `Name` LONGTEXT,
    `Type` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_CommonFilterField` (
    `Name` LONGTEXT,
    `DisplayName` LONGTEXT,
    `Value` LONGTEXT,
    `OperatorId` CHAR(36),
    `OperatorSetting` LONGTEXT,
    `DataType` LONGTEXT,
    `DashboardId` CHAR(36),
    `Position` INT,
    `FilterFieldContent` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Connection` (
    `Name` LONGTEXT,
    `ConnectionString` LONGTEXT,
    `ServerTypeId` CHAR(36),
    `TenantId` CHAR(36),
    `Visible` TINYINT(1),
    `Color` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_DashboardDefinition` (
    `Name` LONGTEXT,
    `Description` LONGTEXT,
    `CategoryId` CHAR(36),
    `SubCategoryId` CHAR(36),
    `TenantId` CHAR(36),
    `ImageUrl` LONGTEXT,
    `StretchImage` TINYINT(1),
    `BackgroundColor` LONGTEXT,
    `ShowFilterDescription` TINYINT(1),
    `LastViewed` DATETIME(3),
    `Owner` LONGTEXT,
    `OwnerId` CHAR(36),
    `CreatedById` CHAR(36),
    `ModifiedById` CHAR(36),
    `NumberOfView` BIGINT,
    `RenderingTime` DOUBLE,
    `SourceId` CHAR(36),
    `IsGlobal` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_DashboardPart` (
    `DashboardId` CHAR(36),
    `Type` LONGTEXT,
    `Title` LONGTEXT,
    `ReportId` CHAR(36),
    `ReportPartId` CHAR(36),
    `Content` LONGTEXT,
    `FilterDescription` LONGTEXT,
    `NumberOfRecord` INT,
    `PositionX` INT,
    `PositionY` INT,
    `Width` INT,
    `Height` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_DashboardPartFilterField` (
    `FilterFieldId` CHAR(36),
    `Value` LONGTEXT,
    `OperatorId` CHAR(36),
    `OperatorSetting` LONGTEXT,
    `DashboardPartId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_DataSourceCategory` (
    `Name` LONGTEXT,
    `TenantId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_EmailSetting` (
    `DisplayName` LONGTEXT,
    `EmailFromAddress` LONGTEXT,
    `UseSystemConfiguration` TINYINT(1),
    `Server` LONGTEXT,
    `Port` INT,
    `SecureConnection` TINYINT(1),
    `Login` LONGTEXT,
    `Password` LONGTEXT,
    `TenantId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_FilterField` (
    `FilterId` CHAR(36),
    `ReportFieldAlias` LONGTEXT,
    `ReportPartTitle` LONGTEXT,
    `QuerySourceFieldId` CHAR(36),
    `QuerySourceType` LONGTEXT,
    `QuerySourceId` CHAR(36),
    `RelationshipId` CHAR(36),
    `Alias` LONGTEXT,
    `Position` INT,
    `Visible` TINYINT(1),
    `Required` TINYINT(1),
    `Cascading` TINYINT(1),
    `OperatorId` CHAR(36),
    `OperatorSetting` LONGTEXT,
    `Value` LONGTEXT,
    `DataFormatId` CHAR(36),
    `SortType` LONGTEXT,
    `FontFamily` LONGTEXT,
    `FontSize` INT,
    `TextColor` LONGTEXT,
    `BackgroundColor` LONGTEXT,
    `FontBold` TINYINT(1),
    `FontItalic` TINYINT(1),
    `FontUnderline` TINYINT(1),
    `QuerySourceUniqueName` LONGTEXT,
    `QuerySourceFieldName` LONGTEXT,
    `ComparisonFieldUniqueName` LONGTEXT,
    `IsNegative` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_FilterOperator` (
    `Name` LONGTEXT,
    `OperatorGroupId` CHAR(36),
    `Label` LONGTEXT,
    `AllowParameter` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_FilterOperatorGroup` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_FilterOperatorRule` (
    `OperatorId` CHAR(36),
    `AllowNull` TINYINT(1),
    `IsPairedValues` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_GlobalDatabaseMapping` (
    `FromServer` LONGTEXT,
    `ToServer` LONGTEXT,
    `FromDatabaseName` LONGTEXT,
    `Type` INT,
    `FromObject` LONGTEXT,
    `ToDatabaseName` LONGTEXT,
    `ToObject` LONGTEXT,
    `SelectAllTenants` TINYINT(1),
    `TenantIds` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Import` (
    `ObjectName` LONGTEXT,
    `FileKey` LONGTEXT,
    `Status` INT,
    `StatusName` LONGTEXT,
    `ErrorCode` INT,
    `ErrorMessage` LONGTEXT,
    `Type` INT,
    `TypeName` LONGTEXT,
    `CategoryId` CHAR(36),
    `CategoryName` LONGTEXT,
    `SubCategoryId` CHAR(36),
    `SubCategoryName` LONGTEXT,
    `IsGlobal` TINYINT(1),
    `SaveInto` LONGTEXT,
    `SourceId` CHAR(36),
    `ObjectId` CHAR(36),
    `FileName` LONGTEXT,
    `TenantId` CHAR(36),
    `DestinationObjectId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Language` (
    `Language` LONGTEXT,
    `CultureName` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_PasswordHistory` (
    `UserId` CHAR(36),
    `PasswordHash` LONGTEXT,
    `PasswordSalt` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_PerformanceStatisticsTrend` (
    `NumberOfCore` INT,
    `NumberOfServer` INT,
    `NumberOfReport` BIGINT,
    `NumberOfReportCreator` BIGINT,
    `NumberOfDashboard` BIGINT,
    `NumberOfDashboardCreator` BIGINT,
    `NumberOfReportView` BIGINT,
    `NumberOfDashboardView` BIGINT,
    `NumberOfActiveTenant` BIGINT,
    `NumberOfInactiveTenant` BIGINT,
    `NumberOfActiveUser` BIGINT,
    `NumberOfInactiveUser` BIGINT,
    `NumberOfCreateReportUser` BIGINT,
    `NumberOfCreateDashboardUser` BIGINT,
    `TelteraVersion` LONGTEXT,
    `TelteraConfigurationDatabase` LONGTEXT,
    `DatabaseTypesInUse` LONGTEXT,
    `ClientLicenseKey` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_QuerySource` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Name` LONGTEXT,
    `Type` LONGTEXT,
    `ParentQuerySourceId` CHAR(36),
    `CategoryId` CHAR(36),
    `Selected` TINYINT(1),
    `Deleted` TINYINT(1),
    `ConnectionId` CHAR(36),
    `DataSourceCategoryId` CHAR(36),
    `Alias` LONGTEXT,
    `OriginalAlias` LONGTEXT,
    `OriginalQuerySourceId` CHAR(36),
    `ExtendedProperties` LONGTEXT,
    `PhysicalChange` INT,
    `Approval` INT,
    `CustomDefinition` LONGTEXT,
    `IsCustomQuerySource` TINYINT(1),
    `Disabled` TINYINT(1),
    `Modified` DATETIME(3),
    `UserCreated` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_QuerySourceCategory` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Name` LONGTEXT,
    `ParentCategoryId` CHAR(36),
    `ConnectionId` CHAR(36),
    `PhysicalChange` INT,
    `Deleted` TINYINT(1),
    `UserCreated` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_QuerySourceField` (
    `Name` LONGTEXT,
    `Alias` LONGTEXT,
    `DataType` LONGTEXT,
    `TelteraDataType` LONGTEXT,
    `AllowDistinct` TINYINT(1),
    `Visible` TINYINT(1),
    `Filterable` TINYINT(1),
    `QuerySourceId` CHAR(36),
    `ParentId` CHAR(36),
    `FilteredValue` LONGTEXT,
    `Type` INT,
    `GroupPosition` INT,
    `Position` INT,
    `ExtendedProperties` LONGTEXT,
    `PhysicalChange` INT,
    `Approval` INT,
    `MatchedTenant` TINYINT(1),
    `FunctionName` LONGTEXT,
    `Expression` LONGTEXT,
    `IsRunningField` TINYINT(1),
    `SupportDefaultTotal` TINYINT(1),
    `ReportId` CHAR(36),
    `IsCalculated` TINYINT(1),
    `Index` INT,
    `Deleted` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Relationship` (
    `Alias` LONGTEXT,
    `SystemRelationship` TINYINT(1),
    `JoinType` LONGTEXT,
    `ParentRelationshipId` CHAR(36),
    `RelationshipPosition` INT,
    `ReportId` CHAR(36),
    `ForeignAlias` LONGTEXT,
    `JoinQuerySourceId` CHAR(36),
    `JoinFieldId` CHAR(36),
    `ForeignQuerySourceId` CHAR(36),
    `ForeignFieldId` CHAR(36),
    `ComparisonOperator` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_RelationshipKeyJoin` (
    `RelationshipId` CHAR(36),
    `Operator` LONGTEXT,
    `JoinSourceAlias` LONGTEXT,
    `ForeignSourceAlias` LONGTEXT,
    `Position` INT,
    `JoinQuerySourceUniqueName` LONGTEXT,
    `JoinFieldUniqueName` LONGTEXT,
    `ForgeinQuerySourceUniqueName` LONGTEXT,
    `ForgeinFieldUniqueName` LONGTEXT,
    `ComparisonValue` LONGTEXT,
    `JoinQuerySourceId` CHAR(36),
    `JoinFieldId` CHAR(36),
    `ForeignQuerySourceId` CHAR(36),
    `ForeignFieldId` CHAR(36),
    `ComparisonOperator` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Report` (
    `Name` LONGTEXT,
    `Type` INT,
    `PreviewRecord` INT,
    `AdvancedMode` TINYINT(1),
    `AllowNulls` TINYINT(1),
    `IsDistinct` TINYINT(1),
    `CategoryId` CHAR(36),
    `SubCategoryId` CHAR(36),
    `TenantId` CHAR(36),
    `Description` LONGTEXT,
    `Title` LONGTEXT,
    `LastViewed` DATETIME(3),
    `Owner` LONGTEXT,
    `OwnerId` CHAR(36),
    `HeaderContent` LONGTEXT,
    `FooterContent` LONGTEXT,
    `ExcludedRelationships` LONGTEXT,
    `NumberOfView` BIGINT,
    `RenderingTime` DOUBLE,
    `CreatedById` CHAR(36),
    `ModifiedById` CHAR(36),
    `SnapToGrid` TINYINT(1),
    `UsingFields` LONGTEXT,
    `UsingFieldNames` LONGTEXT,
    `TitleDescriptionContent` LONGTEXT,
    `ExportFormatSettingData` LONGTEXT,
    `SourceId` CHAR(36),
    `Params` LONGTEXT,
    `Relationships` LONGTEXT,
    `IsGlobal` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Category` (
    `Type` INT,
    `ParentId` CHAR(36),
    `TenantId` CHAR(36),
    `IsGlobal` TINYINT(1),
    `CreatedById` CHAR(36),
    `Name` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ReportDataSource` (
    `ReportId` CHAR(36),
    `QuerySourceId` CHAR(36),
    `QuerySourceUniqueName` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ReportFilter` (
    `Logic` LONGTEXT,
    `Visible` TINYINT(1),
    `ReportId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ReportHistory` (
    `ReportId` CHAR(36),
    `ReportName` LONGTEXT,
    `Description` LONGTEXT,
    `Definition` LONGTEXT,
    `Version` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ReportPart` (
    `Title` LONGTEXT,
    `PositionX` INT,
    `PositionY` INT,
    `Width` INT,
    `Height` INT,
    `ReportId` CHAR(36),
    `NumberOfRecord` INT,
    `Content` LONGTEXT,
    `SourceId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ReportSetting` (
    `EnforceVersionHistory` TINYINT(1),
    `NumOfArchivedVersionToKeep` INT,
    `RemoveArchivedVersions` TINYINT(1),
    `IsScheduled` TINYINT(1),
    `LocalCategoryName` LONGTEXT,
    `GlobalCategoryName` LONGTEXT,
    `RecurrentReportSettingData` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Role` (
    `Name` LONGTEXT,
    `TenantId` CHAR(36),
    `Active` TINYINT(1),
    `ShowCheckedQuerySource` TINYINT(1),
    `PermissionData` LONGTEXT,
    `QuerySources` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_SecurityPolicy` (
    `MinNumberOfPasswordLenght` INT,
    `MaxNumberOfPasswordLenght` INT,
    `MinNumberOfSpecialCharacter` INT,
    `MaxNumberOfSpecialCharacter` INT,
    `MinNumberOfUppercaseCharacter` INT,
    `MaxNumberOfUppercaseCharacter` INT,
    `MinNumberOfLowercaseCharacter` INT,
    `MaxNumberOfLowercaseCharacter` INT,
    `MinNumberOfNumericCharacter` INT,
    `MaxNumberOfNumericCharacter` INT,
    `MaxNumberOfRepeatSequential` INT,
    `MinNumberOfPasswordAge` INT,
    `MaxNumberOfPasswordAge` INT,
    `NotifyUseDuring` INT,
    `NumberOfPasswordToKeep` INT,
    `PasswordLinkValidity` INT,
    `NumberOfQuestionProfile` INT,
    `NumberOfQuestionResetPassword` INT,
    `NumberOfFailedLogonAllowed` INT,
    `NumberOfFailedAnswerAllowed` INT,
    `TenantId` CHAR(36),
    `LockoutPeriod` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_SecurityQuestion` (
    `TenantId` CHAR(36),
    `Question` LONGTEXT,
    `OrderNumber` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Server` (
    `ServerName` LONGTEXT,
    `ServerCore` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ServerTypeMapping` (
    `ServerTypeId` CHAR(36),
    `DataType` LONGTEXT,
    `UnitDataType` LONGTEXT,
    `NetFrameworkType` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_SubsCommonFilterField` (
    `CommonFilterFieldId` CHAR(36),
    `Value` LONGTEXT,
    `OperatorId` CHAR(36),
    `OperatorSetting` LONGTEXT,
    `SubscriptionId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Subscription` (
    `Name` LONGTEXT,
    `Schedule` LONGTEXT,
    `Type` LONGTEXT,
    `TimeZoneName` LONGTEXT,
    `TimeZoneValue` LONGTEXT,
    `StartDate` DATETIME(3),
    `StartDateUtc` DATETIME(3),
    `StartTime` DATETIME(3),
    `RecurrenceType` INT,
    `RecurrencePattern` INT,
    `RecurrencePatternValue` LONGTEXT,
    `IsEndless` TINYINT(1),
    `IsScheduled` TINYINT(1),
    `Occurrence` INT,
    `EndDate` DATETIME(3),
    `EndDateUtc` DATETIME(3),
    `DeliveryType` LONGTEXT,
    `DeliveryMethod` LONGTEXT,
    `ExportFileType` LONGTEXT,
    `ExportAttachmentType` LONGTEXT,
    `EmailSubject` LONGTEXT,
    `EmailBody` LONGTEXT,
    `ReportId` CHAR(36),
    `DashboardId` CHAR(36),
    `FilterValueSelection` LONGTEXT,
    `Recipients` LONGTEXT,
    `LastSuccessfulRun` LONGTEXT,
    `NextScheduledRun` LONGTEXT,
    `NextScheduledRunDate` DATETIME(3),
    `IsSubscription` TINYINT(1),
    `CreatedById` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_SubscriptionFilterField` (
    `FilterFieldId` CHAR(36),
    `Value` LONGTEXT,
    `OperatorId` CHAR(36),
    `OperatorSetting` LONGTEXT,
    `SubscriptionId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_SystemSetting` (
    `Name` LONGTEXT,
    `Value` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_TemporaryData` (
    `ObjectId` CHAR(36),
    `ObjectData` LONGTEXT,
    `TenantId` CHAR(36),
    `UserId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Tenant` (
    `TenantID` LONGTEXT,
    `Name` LONGTEXT,
    `Description` LONGTEXT,
    `Active` TINYINT(1),
    `Modules` LONGTEXT,
    `PermissionData` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_User` (
    `UserName` LONGTEXT,
    `EmailAddress` LONGTEXT,
    `FirstName` LONGTEXT,
    `LastName` LONGTEXT,
    `PasswordHash` LONGTEXT,
    `PasswordSalt` LONGTEXT,
    `CurrentTokenHash` LONGTEXT,
    `TenantId` CHAR(36),
    `DataOffset` DECIMAL(18,4),
    `TimestampOffset` DECIMAL(18,4),
    `InitPassword` TINYINT(1),
    `Active` TINYINT(1),
    `RetryLoginTime` SMALLINT,
    `LastTimeAccessed` DATETIME(3),
    `PasswordLastChanged` DATETIME(3),
    `Locked` TINYINT(1),
    `LockedDate` DATETIME(3),
    `CultureName` LONGTEXT,
    `SecurityQuestionLastChanged` DATETIME(3),
    `DateFormat` LONGTEXT,
    `SystemAdmin` TINYINT(1),
    `NumberOfFailedSecurityQuestion` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_UserPermission` (
    `ReportId` CHAR(36),
    `DashboardId` CHAR(36),
    `AssignedTo` LONGTEXT,
    `AssignedToNames` LONGTEXT,
    `AssignedType` INT,
    `AccessRightId` CHAR(36),
    `Position` INT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_UserRole` (
    `UserId` CHAR(36),
    `RoleId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_UserSecurityQuestion` (
    `UserId` CHAR(36),
    `SecurityQuestionId` CHAR(36),
    `Answer` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_LicenseSetting` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `LicenseKey` LONGTEXT,
    `Token` LONGTEXT,
    `Online` TINYINT(1),
    `Deleted` TINYINT(1) NOT NULL DEFAULT 0,
    `LastRefresh` DATETIME(3),
    `IsCurrentServer` TINYINT(1)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_AdvancedSetting` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Name` LONGTEXT,
    `Value` LONGTEXT,
    `DefaultValue` LONGTEXT,
    `Type` LONGTEXT,
    `TenantId` CHAR(36),
    `Deleted` TINYINT(1) NOT NULL DEFAULT 0,
    `Modified` DATETIME(3)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Report and dashboard category procedures (GetReportDashboardCategory, GetReportCategoryByNameAndParent).
-- Each body is one statement, so the script needs no delimiter; columns are always qualified, as
-- MySQL reads a bare name that matches a parameter as the parameter.
CREATE PROCEDURE GetReportCategoryStructure(IN TenantId CHAR(36), IN Type INT, IN IsGlobal TINYINT(1))
    SELECT c.`Id`, c.`Name`, c.`Type`, c.`ParentId`, c.`TenantId`, c.`IsGlobal`, c.`CreatedById`, c.`Created`, c.`CreatedBy`, c.`Modified`, c.`ModifiedBy`,
        (SELECT COUNT(*) FROM `IZ_Category` s WHERE s.`ParentId` = c.`Id`) AS `NumOfChilds`
    FROM `IZ_Category` c
    WHERE c.`Type` = Type AND c.`TenantId` <=> TenantId AND COALESCE(c.`IsGlobal`, 0) = COALESCE(IsGlobal, 0)
    ORDER BY c.`Name`;

-- The categories whose name holds the text, with their parents and sub-categories.
CREATE PROCEDURE FilterReportCategoryStructure(IN TenantId CHAR(36), IN Type INT, IN IsGlobal TINYINT(1), IN Name LONGTEXT)
    SELECT c.`Id`, c.`Name`, c.`Type`, c.`ParentId`, c.`TenantId`, c.`IsGlobal`, c.`CreatedById`, c.`Created`, c.`CreatedBy`, c.`Modified`, c.`ModifiedBy`,
        (SELECT COUNT(*) FROM `IZ_Category` s WHERE s.`ParentId` = c.`Id`) AS `NumOfChilds`
    FROM `IZ_Category` c
    WHERE c.`Type` = Type AND c.`TenantId` <=> TenantId AND COALESCE(c.`IsGlobal`, 0) = COALESCE(IsGlobal, 0)
        AND (c.`Name` LIKE CONCAT('%', Name, '%')
            OR EXISTS (SELECT 1 FROM `IZ_Category` p WHERE p.`Id` = c.`ParentId` AND p.`Name` LIKE CONCAT('%', Name, '%'))
            OR EXISTS (SELECT 1 FROM `IZ_Category` s WHERE s.`ParentId` = c.`Id` AND s.`Name` LIKE CONCAT('%', Name, '%')))
    ORDER BY c.`Name`;

-- The category of that name (any case, as the column's collation compares) under the same parent, type and tenant.
CREATE PROCEDURE GetReportCategoryByNameAndParent(IN Name LONGTEXT, IN Type INT, IN ParentId CHAR(36), IN TenantId CHAR(36))
    SELECT c.* FROM `IZ_Category` c
    WHERE c.`Name` = Name AND c.`Type` = Type AND c.`ParentId` <=> ParentId AND c.`TenantId` <=> TenantId;

-- Subscriptions the subscription job still has to schedule: not scheduled yet and not past their end.
CREATE PROCEDURE GetAllActiveSubscriptions(IN CurrentUTCTime DATETIME(3))
    SELECT s.* FROM `IZ_Subscription` s
    WHERE COALESCE(s.`IsScheduled`, 0) = 0
        AND (COALESCE(s.`IsEndless`, 0) = 1 OR s.`EndDateUtc` IS NULL OR s.`EndDateUtc` > CurrentUTCTime);

-- Subscriptions whose end has passed; the job drops their delivery jobs.
CREATE PROCEDURE GetAllExpiredSubscriptions(IN CurrentUTCTime DATETIME(3))
    SELECT s.* FROM `IZ_Subscription` s
    WHERE COALESCE(s.`IsEndless`, 0) = 0 AND s.`EndDateUtc` IS NOT NULL AND s.`EndDateUtc` <= CurrentUTCTime;

-- Workspaces (copy management): the stored members of Workspace, WorkspaceTenant, WorkspaceMapping and WorkspaceMappingTenant.
CREATE TABLE `IZ_Workspace` (
    `Name` LONGTEXT,
    `Description` LONGTEXT,
    `TenantId` CHAR(36),
    `OwnerId` CHAR(36),
    `CopyRoles` TINYINT(1),
    `CopyRolePermission` TINYINT(1),
    `CopyAdvancedSettings` TINYINT(1),
    `CopyDataModel` TINYINT(1),
    `CopyReport` TINYINT(1),
    `CopyDashboard` TINYINT(1),
    `CopyTenantPermissions` TINYINT(1),
    `SourceId` CHAR(36),
    `SelectAllTenants` TINYINT(1),
    `SourceDataModel` LONGTEXT,
    `SourceReportModel` LONGTEXT,
    `SourceTemplateModel` LONGTEXT,
    `SourceDashboardModel` LONGTEXT,
    `SourceHashCode` LONGTEXT,
    `CopiedRolesData` LONGTEXT,
    `CopiedRolePermissionData` LONGTEXT,
    `TotalHashCode` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_WorkspaceTenant` (
    `WorkspaceId` CHAR(36),
    `TenantId` CHAR(36),
    `Status` INT,
    `PhysicalDataModel` LONGTEXT,
    `SourceDataModel` LONGTEXT,
    `DestinationHashCode` LONGTEXT,
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_WorkspaceMapping` (
    `WorkspaceId` CHAR(36),
    `FromServer` LONGTEXT,
    `ToServer` LONGTEXT,
    `FromDatabaseName` LONGTEXT,
    `Type` INT,
    `FromObject` LONGTEXT,
    `ToDatabaseName` LONGTEXT,
    `ToObject` LONGTEXT,
    `IsGlobal` TINYINT(1),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_WorkspaceMappingTenant` (
    `WorkspaceMappingId` CHAR(36),
    `TenantId` CHAR(36),
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Created` DATETIME(3),
    `CreatedBy` LONGTEXT,
    `Modified` DATETIME(3),
    `ModifiedBy` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ExportMarginSetting` (
    `Type` INT,
    `TopValue` FLOAT,
    `BottomValue` FLOAT,
    `LeftValue` FLOAT,
    `RightValue` FLOAT,
    `HeaderValue` FLOAT,
    `FooterValue` FLOAT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_City` (
    `GeonameId` VARCHAR(255),
    `Name` VARCHAR(255),
    `AsciiName` VARCHAR(255),
    `AlternateNames` VARCHAR(255),
    `Latitude` VARCHAR(255),
    `Longitude` VARCHAR(255),
    `FeatureClasss` VARCHAR(255),
    `FeatureCode` VARCHAR(255),
    `CountryCode` VARCHAR(255),
    `CountryCode3` VARCHAR(255),
    `CountryName` VARCHAR(255),
    `Cc2` VARCHAR(255),
    `Admin1Code` VARCHAR(255),
    `Admin2Code` VARCHAR(255),
    `Admin3Code` VARCHAR(255),
    `Admin4Code` VARCHAR(255),
    `Population` VARCHAR(255),
    `Elevation` VARCHAR(255),
    `Dem` VARCHAR(255),
    `Timezone` VARCHAR(255),
    `ModificationDate` DATETIME(3)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_PostalCode` (
    `PostalCode` VARCHAR(255),
    `PlaceName` VARCHAR(255),
    `Province` VARCHAR(255),
    `Latitude` VARCHAR(255),
    `Longitude` VARCHAR(255),
    `CountryCode` VARCHAR(255),
    `CountryName` VARCHAR(255)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_CountryCode` (
    `Name` VARCHAR(255),
    `Code2` VARCHAR(255),
    `Code3` VARCHAR(255),
    `Continent` VARCHAR(255)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_SystemVariable` (
    `Name` VARCHAR(255),
    `DataType` VARCHAR(255),
    `Description` LONGTEXT,
    `Scope` INT,
    `ReportingType` INT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_Schedule` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `UserId` CHAR(36),
    `Report_ID` CHAR(36),
    `ReportPart_ID` CHAR(36)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_ScheduleOptionItem` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `Schedule_ID` CHAR(36),
    `Type` INT,
    `Value` LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `IZ_QuerySourceFieldAutoGenerationToken` (
    `Id` CHAR(36) NOT NULL PRIMARY KEY,
    `ReportId` CHAR(36)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

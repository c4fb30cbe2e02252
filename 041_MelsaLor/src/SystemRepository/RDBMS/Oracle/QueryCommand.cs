/*
 * Supplies the Oracle form of the repository's SQL: overrides of QueryCommandBase's command text,
 * a new Oracle paging builder for each listing, and shared helpers adapted to Oracle rules. For
 * report loading, the base builds one or more SELECT statements. FormatQueryParameters then wraps
 * them in a PL/SQL block that opens one ref cursor per statement, and replaces the caller's param
 * with the matching outputs. Several update commands stamp the current UTC time into their text as
 * a literal when built, so that text must be fetched anew for each use. Long IN lists are cut into
 * chunks of paramSpace items.
 */
using System;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using MelsaLor.Framework.Enums;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;



namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class QueryCommand : QueryCommandBase
    {
        /// <summary>
        /// Largest item count in one IN list. Oracle rejects IN lists of more than 1000
        /// expressions, so CustomizeFilterInCondition splits longer ones into chunks of this size.
        /// </summary>
        private const int paramSpace = 1000;

        /// <summary>
        /// What separates the statements of a multi-statement command (see the shared commands).
        /// </summary>
        public const string CLEANDATA_SPLIT_POINT = ";";

        /// <summary>
        /// The table that holds the objects' advanced settings.
        /// </summary>
        protected string SettingTableName()
        {
            return TableName("TelteraAdvancedSetting");
        }
        #region QuerySource

        /// <summary>
        /// Each builder getter here and below creates a new builder, so a builder's state is not
        /// carried from one call to the next.
        /// </summary>
        protected override IPagingBuilder QuerySourcePagingBuilderItem
        {
            get
            {
                return new OracleQuerySourcePagingBuilder();
            }
        }

        protected override IPagingBuilder RelationshipPagingBuilderItem
        {
            get
            {
                return new OracleRelationshipPagingBuilder();
            }
        }

        protected override IPagingBuilder ReportDefinitionPagingBuilderItem
        {
            get
            {
                return new OracleReportDefinitionPagingBuilder();
            }
        }

        /// <summary>
        /// Equality test for a CLOB column, given as {0}. Oracle cannot compare CLOBs with =, so
        /// dbms_lob.compare is used with the bound :Parameters cast to CLOB; it returns 0 when both
        /// are equal.
        /// </summary>
        protected override string ComparePartern { get { return @"dbms_lob.compare({0}, cast(:Parameters AS CLOB))"; } }

        protected override string GenerateDateTimeWithTimestampOffset(string table, string column, decimal timestampOffset)
        {
            // Turns a numeric column into a UTC timestamp. The number is divided by 86400 to give
            // days and then by timestampOffset, and the result is added to the Unix epoch. With
            // offset 1, a value of 86400 gives one day after the epoch; with offset 1000, a value
            // of 86400000 gives the same. An offset of 0 makes Oracle fail with division by zero.
            return string.Format("Timestamp '1970-01-01 00:00:00 UTC' + (CAST ({0}.{1} AS NUMBER) / 60 / 60 / 24 / {2})", table, column, timestampOffset);
        }

        public override string AddLicenseSetting
        {
            get
            {
                // LastRead is set from the database clock with current_timestamp; every other
                // column comes from a bind parameter of the same name.
                return @"
                    INSERT INTO License 
                    (
                        LicenseType,
                        UserSeats,
                        PublishedUserSeats,
                        DatabaseIdentifier,
                        InstanceIdentifier,
                        Owner,
                        InstallationId,
                        TenantIds,
                        LicenseKey,
                        LastRead,
                        Server
                    )
                    VALUES
                    ( 
                        :LicenseType,         
                        :UserSeats,         
                        :PublishedUserSeats,         
                        :DatabaseIdentifier,         
                        :InstanceIdentifier,         
                        :Owner,         
                        :InstallationId,         
                        :TenantIds,
                        :LicenseKey,
                        current_timestamp,
                        :Server
                    )";
            }
        }

        public override string UpdateToken
        {
            get
            {
                // Overwrites every listed column of the Token row whose Id matches, so callers
                // must bind all parameters, not only the changed ones.
                return @"
                    UPDATE Token 
                    SET 
                        LicensedReports = :LicensedReports, 
                        LicensedUsers = :LicensedUsers, 
                        LicensedPublishedUsers = :LicensedPublishedUsers, 
                        PredictivesAnalyticsIncludedModeling = :PredictivesAnalyticsIncludedModeling, 
                        PredictivesAnalyticsIncludedScoring = :PredictivesAnalyticsIncludedScoring, 
                        PredictivesAnalyticsIncludedTraining = :PredictivesAnalyticsIncludedTraining, 
                        PredictiveAnalyticsAdditionalUsed = :PredictiveAnalyticsAdditionalUsed, 
                        PredictiveAnalyticsAdditionalPurchasedModeling = :PredictiveAnalyticsAdditionalPurchasedModeling, 
                        PredictiveAnalyticsAdditionalPurchasedScoring = :PredictiveAnalyticsAdditionalPurchasedScoring, 
                        PredictiveAnalyticsAdditionalPurchasedTraining = :PredictiveAnalyticsAdditionalPurchasedTraining, 
                        License = :License, 
                        ExpirationDate = :ExpirationDate, 
                        EnableUserReportLimit = :EnableUserReportLimit, 
                        LogAllUsersOff = :LogAllUsersOff, 
                        LogEnable = :LogEnable, 
                        TimeStamp = :TimeStamp 
                    WHERE 
                        Id = :Id";
            }
        }
        public override string GetDashboardDefinitionByName
        {
            get
            {
                return string.Format(OracleSelectSQLs.SelectDashboardDefinitionByName, 1);
            }
        }

        public override string GetQuerySourceSchema
        {
            get
            {
                return OracleSelectSQLs.SelectQuerySourceSchema;
            }
        }

        public override string GetReportDefinitionByName
        {
            get
            {
                return string.Format(OracleSelectSQLs.SelectReportDefinitionByName,
                     1);
            }
        }
        /// <summary>
        /// This query is used to get id of all reports (not dashboards) that use a field (have used a specific field in the past)
        /// </summary>
        public override string GetReportsByFieldId
        {
            get
            {
                // The six alias names fill the template's placeholders {0} to {5} by position, so
                // their order must match the template in OracleSelectSQLs.
                return string.Format(OracleSelectSQLs.SelectReportsByFieldId, "ReportDefinition_ReportTitle", "ReportDefinition_pk",
                                                                              "ReportDefinition_ReportDefinition", "ReportDefinition_IsExternal",
                                                                              "ReportDefinitionField_FieldId", "ReportDefinitionField_ReportDefinitionID");
            }
        }

        public override string GetRoleDetailByRoleName
        {
            get
            {
                return string.Format(OracleSelectSQLs.SelectRoleDetailByRoleName,
                    0,
                    1);
            }
        }

        public override string GetTenantByName
        {
            get
            {
                return string.Format(OracleSelectSQLs.SelectTenantByName,
                    1);
            }
        }

        /// <summary>
        /// Picks the UPDATE for a query source by two choices. When systemUpdate is true,
        /// LastModified comes from :LastModified; when false, the current UTC time is written into
        /// the text. The source type picks the settings: View or Table add the table settings and
        /// StoredProcedure adds the stored-procedure settings, both plus the common ones, through
        /// AdvancedSetting.UpdateSettingToTable. Any other type writes the whole Settings column.
        /// Type names are compared ignoring case, and a null type throws.
        /// </summary>
        public override string GetUpdateQuerySourceCommand(string querySourceType, bool systemUpdate = false)
        {
            if (systemUpdate)
            {
                if (querySourceType.Equals(DataSourceType.View, StringComparison.OrdinalIgnoreCase) ||
                    querySourceType.Equals(DataSourceType.Table, StringComparison.OrdinalIgnoreCase))
                {
                    return string.Format(@"UPDATE {0}
                                    SET [Schema] = :Schema, OwnerId = :OwnerId, LastAnalyzed = :LastAnalyzed, LastModified = :LastModified, 
                                        Errors = :Errors, PrimaryKeyField = :PrimaryKeyField, CategoryId = :CategoryId," +
                                    AdvancedSetting.UpdateSettingToTable(AdvancedSetting.TableSetting() +
                                                                         AdvancedSetting.AllExceptTenantSplitAndPermissionSetting(),
                                                                         SettingTableName())
                                    + @" WHERE ID = :Id", TableName("TelteraQuerySource"));
                }

                if (querySourceType.Equals(DataSourceType.StoredProcedure, StringComparison.OrdinalIgnoreCase))
                {
                    return string.Format(@"UPDATE {0} 
                                    SET [Schema] = :Schema, OwnerId = :OwnerId, LastAnalyzed = :LastAnalyzed, LastModified = :LastModified, 
                                        Errors = :Errors, PrimaryKeyField = :PrimaryKeyField, CategoryId = :CategoryId," +
                                 AdvancedSetting.UpdateSettingToTable(AdvancedSetting.StoredProcedureSetting() +
                                                                        AdvancedSetting.AllExceptTenantSplitAndPermissionSetting(),
                                                                         SettingTableName())
                                 + @" WHERE ID = :Id", TableName("TelteraQuerySource"));
                }

                // Fallback for any other source type: the settings travel as one :Settings value.
                return string.Format(@"UPDATE {0} SET [Schema] = :Schema, OwnerId = :OwnerId, LastAnalyzed = :LastAnalyzed, LastModified = :LastModified, Errors = :Errors, PrimaryKeyField = :PrimaryKeyField, CategoryId = :CategoryId, Settings = :Settings WHERE ID = :Id", TableName("TelteraQuerySource"));

            }

            // Formatted with OracleSettings.DateFormat and placed inside a TIMESTAMP literal, so
            // that format must produce text Oracle accepts there. The value is fixed at the moment
            // this method runs.
            var createdDate = DateTime.UtcNow.ToString(OracleSettings.DateFormat);
            if (querySourceType.Equals(DataSourceType.View, StringComparison.OrdinalIgnoreCase) ||
                querySourceType.Equals(DataSourceType.Table, StringComparison.OrdinalIgnoreCase))
            {
                return string.Format(@"UPDATE {0}
                                    SET [Schema] = :Schema, OwnerId = :OwnerId, LastAnalyzed = :LastAnalyzed, LastModified = TIMESTAMP '" + createdDate + @"', 
                                        Errors = :Errors, PrimaryKeyField = :PrimaryKeyField, CategoryId = :CategoryId," +
                                     AdvancedSetting.UpdateSettingToTable(AdvancedSetting.TableSetting() +
                                     AdvancedSetting.AllExceptTenantSplitAndPermissionSetting(),
                                     SettingTableName())
                                    + @" WHERE ID = :Id", TableName("TelteraQuerySource"));
            }

            if (querySourceType.Equals(DataSourceType.StoredProcedure, StringComparison.OrdinalIgnoreCase))
            {
                return string.Format(@"UPDATE {0} 
                                    SET [Schema] = :Schema, OwnerId = :OwnerId, LastAnalyzed = :LastAnalyzed, LastModified = TIMESTAMP '" + createdDate + @"', 
                                        Errors = :Errors, PrimaryKeyField = :PrimaryKeyField, CategoryId = :CategoryId," +
                                     AdvancedSetting.UpdateSettingToTable(AdvancedSetting.StoredProcedureSetting() +
                                     AdvancedSetting.AllExceptTenantSplitAndPermissionSetting(),
                                     SettingTableName())
                                    + @" WHERE ID = :Id", TableName("TelteraQuerySource"));
            }
            return string.Format(@"UPDATE {0} SET [Schema] = :Schema, OwnerId = :OwnerId, LastAnalyzed = :LastAnalyzed, LastModified = TIMESTAMP '" + createdDate + "', Errors = :Errors, PrimaryKeyField = :PrimaryKeyField, CategoryId = :CategoryId, Settings = :Settings WHERE ID = :Id",
                              TableName("TelteraQuerySource"));
        }

        /// <summary>
        /// Same split as GetUpdateQuerySourceCommand, applied to fields: systemUpdate true binds
        /// :LastModified and false stamps the current UTC time. Both branches write the field
        /// settings and the common settings through AdvancedSetting.UpdateSettingToTable.
        /// </summary>
        public override string UpdateQuerySourceField(bool systemUpdate = false)
        {
            if (systemUpdate)
            {
                return string.Format(@"UPDATE {0} 
                                            SET 
                                                [Schema] = :Schema, DataType = :DataType, ExpressionString = :ExpressionString, Description = :Description, 
                                                SortOrder = :SortOrder, LastAnalyzed = :LastAnalyzed, LastModified = :LastModified, IsDeleted = :IsDeleted,
                                                IsPrimaryKey = :IsPrimaryKey, IsForeignKey = :IsForeignKey, OwnerId = :OwnerId, CategoryId = :CategoryId," +
                                                    AdvancedSetting.UpdateSettingToTable(AdvancedSetting.FieldSetting() +
                                                                                         AdvancedSetting.AllExceptTenantSplitAndPermissionSetting(),
                                                                                         SettingTableName()) + @"
                                            WHERE ID = :Id",
                                    TableName("TelteraQuerySourceField"));
            }
            var createDate = DateTime.UtcNow.ToString(OracleSettings.DateFormat);
            return string.Format(@"UPDATE {0} 
                                            SET 
                                                [Schema] = :Schema, DataType = :DataType, ExpressionString = :ExpressionString, Description = :Description, 
                                                SortOrder = :SortOrder, LastAnalyzed = :LastAnalyzed, LastModified = TIMESTAMP '" + createDate + @"', IsDeleted = :IsDeleted,
                                                IsPrimaryKey = :IsPrimaryKey, IsForeignKey = :IsForeignKey, OwnerId = :OwnerId, CategoryId = :CategoryId," +
                                                    AdvancedSetting.UpdateSettingToTable(AdvancedSetting.FieldSetting() +
                                                    AdvancedSetting.AllExceptTenantSplitAndPermissionSetting(),
                                                    SettingTableName()) +
                                            "WHERE ID = :Id",
                                 TableName("TelteraQuerySourceField"));
        }

        /// <summary>
        /// MERGE ... USING DUAL upserts one row of the settings table. An existing Id is updated; a
        /// missing one is inserted with IsDeleted 0 and LastAnalyzed set to the build-time UTC
        /// stamp. {0} lists every setting name except the tenant-split and permission ones, plus
        /// CategoryId, each written as "Name = :Name", and Union drops a repeated CategoryId. With
        /// names A and B it reads "A = :A, B = :B, CategoryId = :CategoryId".
        /// </summary>
        public override string UpdateAdvancedSetting
        {
            get
            {
                var createDate = DateTime.UtcNow.ToString(OracleSettings.DateFormat);
                return string.Format(@"
                MERGE INTO {1} USING DUAL ON (ID = :ID)
                WHEN MATCHED THEN UPDATE 
                    SET {0}, LastModified = :LastModified, OwnerId = :OwnerId, CategoryId = :CategoryId 
                WHEN NOT MATCHED THEN INSERT (Id, OwnerId, LastAnalyzed, LastModified,  IsDeleted, {0})
                    VALUES (:Id, :OwnerId, TIMESTAMP '" + createDate + @"', :LastModified, 0, :{0})",
                    string.Join(", ", AdvancedSetting.AllExceptTenantSplitAndPermissionSetting().Union(new[] { "CategoryId" }).Select(s => s + " = :" + s).ToArray()),
                    SettingTableName());
            }
        }

        /// <summary>
        /// Upserts only the category of one settings row, keyed by Id. A match updates CategoryId,
        /// LastModified and OwnerId; otherwise a new row is inserted with IsDeleted 0.
        /// </summary>
        public override string UpdateDataSourceCategory
        {
            get
            {
                var createDate = DateTime.UtcNow.ToString(OracleSettings.DateFormat);
                return string.Format(@"
                    MERGE INTO {0} USING DUAL ON (Id = :Id)
                        WHEN MATCHED THEN UPDATE SET 
                        CategoryId = :CategoryId, 
                        LastModified = :LastModified, 
                        OwnerId = :OwnerId 
                    WHEN NOT MATCHED THEN INSERT(Id, LastAnalyzed, LastModified, OwnerId,  IsDeleted, CategoryId) 
                    VALUES(:Id, TIMESTAMP '" + createDate + @"', :LastAnalyzed, :LastModified, 0, :CategoryId)
                ", SettingTableName());
            }
        }

        public override string GetQuerySourceFieldByFullName
        {
            get
            {
                // NVL treats a source with no DataSourceCategory as 'Default', so binding
                // :Category to 'Default' also finds those sources.
                return OracleSelectSQLs.SelectQuerySourceFieldByFullName + @" AND NVL(qs.DataSourceCategory, 'Default')= :Category ";
            }
        }
        #endregion

        /// <summary>
        /// Lets the base build the property queries, which may be several statements, and returns
        /// them as one PL/SQL block. Afterwards param holds only the ref cursor outputs, one per
        /// statement, in statement order.
        /// </summary>
        public override string GenerateSelectReportQueryByProperty(Guid reportId, ReportProperty reportProperty, ref object param, ReportExtraProperty extraProperty = ReportExtraProperty.None)
        {
            var result = base.GenerateSelectReportQueryByProperty(reportId, reportProperty, ref param, extraProperty);
            var sql = FormatQueryParameters(result, ref param);
            return sql;
        }

        /// <summary>
        /// Puts the simple detail query before the property queries, so its rows come back in the
        /// first cursor, rs0, and the property results in rs1 onward. FormatQueryParameters
        /// separates statements only at ';', so the detail text must end with one for the two to
        /// open separate cursors.
        /// </summary>
        public override string GenerateGetReportById(Guid reportId, ReportProperty reportProperty, ref object param, ReportExtraProperty extraProperty = ReportExtraProperty.None)
        {
            var sqlBuilder = new System.Text.StringBuilder();
            sqlBuilder.AppendFormat(GetSimpleReportDetail(reportId));
            sqlBuilder.AppendFormat(base.GenerateSelectReportQueryByProperty(reportId, reportProperty, ref param, extraProperty));
            var sql = FormatQueryParameters(sqlBuilder.ToString(), ref param);
            return sql;
        }

        public override string CalculatePerformanceStatisticsTrend
        {
            get
            {
                // Fills the three slots of the base trend template with Oracle expressions. The
                // first two give 1 when an earlier log row for the same report and execution type
                // has a DateValue within the last 7 or 30 days of the current UTC date, and 0
                // otherwise; subtracting a number from a DATE counts days. The third subtracts the
                // DAY TO SECOND interval between now and t.CreatedDate from the current UTC time
                // cast to TIMESTAMP(7).
                return string.Format(base.CalculatePerformanceStatisticsTrend,  @"(CASE 
                                WHEN EXISTS(
                                    SELECT 1 FROM PerformanceStatisticsLog PSL5 WHERE PSL5.createddate < t.CreatedDate  AND PSL5.ReportId = t.ReportId AND PSL5.ExecutionType = t.ExecutionType 
                                    AND (PSL5.DateValue > CAST(CURRENT_TIMESTAMP AT TIME ZONE 'UTC' AS DATE) -7) 
                                ) THEN 1 ELSE 0 END)",
                    @"(CASE 
                                WHEN EXISTS(
                            SELECT 1 FROM PerformanceStatisticsLog PSL5 WHERE PSL5.createddate < t.CreatedDate  AND PSL5.ReportId = t.ReportId AND PSL5.ExecutionType = t.ExecutionType
                            AND (PSL5.DateValue > CAST(CURRENT_TIMESTAMP AT TIME ZONE 'UTC' AS DATE) -30)
                                ) THEN 1 ELSE 0 END)",
                "(CAST(CURRENT_TIMESTAMP AT TIME ZONE 'UTC' AS TIMESTAMP(7)) - ((CAST(CURRENT_TIMESTAMP AT TIME ZONE 'UTC' AS TIMESTAMP(7)) - t.CreatedDate) DAY(9) TO SECOND(7)))");
            }
        }

        public override string GetLicenseKey
        {
            get
            {
                return OracleSelectSQLs.GetLicenseKey;
            }
        }

        public override string GetLatestPerformanceStatisticsTrend
        {
            get
            {
                return OracleSelectSQLs.GetLatestStatisticsTrend;
            }
        }

        /// <summary>
        /// Builds an INSERT ... SELECT into the settings table that copies the system columns of
        /// the row with :Id and takes the rest from parameters. updateVisible chooses the category:
        /// true binds :CategoryId, while false keeps the row's own. There is no column list, so the
        /// selected values must line up with the table's column order. systemFields must end with a
        /// comma because the parameter list follows it directly.
        /// </summary>
        public override string UpdateQuerySourceFieldAsTenant(bool updateVisible)
        {
            string systemFields = "";
            if (updateVisible)
            {
                systemFields = @"qsf.Id, qsf.SortOrder, qsf.OwnerId, qsf.LastAnalyzed, qsf.LastModified, qsf.IsDeleted, :CategoryId,";
            }
            else
            {
                systemFields = @"qsf.Id, qsf.SortOrder, qsf.OwnerId, qsf.LastAnalyzed, qsf.LastModified, qsf.IsDeleted, qsf.CategoryId, ";
            }
            return string.Format(@"
                INSERT INTO {0}
                SELECT {1} :Schema, :DataType, :ExpressionString, :Description, :IsPrimaryKey, :IsForeignKey, :TenantIdSetting, :PermissiveTenantIdSetting 
                FROM {0} qsf WHERE qsf.Id = :Id",
                           SettingTableName(), systemFields);
        }

        /// <summary>
        /// Rewrites the two tenant settings of QuerySourceField based on their leading characters.
        /// Rows where both settings are null are left alone, since COALESCE then yields null and
        /// LENGTH(null) &gt; 0 is not true.
        /// </summary>
        public override string ResetTenantFields
        {
            get
            {
                return @"
                    UPDATE QuerySourceField SET TenantIdSetting = 
                        (CASE WHEN SUBSTR(TenantIdSetting ,1, 2) = 'dw' THEN NULL ELSE 'dw' || SUBSTR(TenantIdSetting, 2, LENGTH(TenantIdSetting) - 1) END), 
                    PermissiveTenantIdSetting = (CASE WHEN SUBSTR(PermissiveTenantIdSetting ,1, 2) = 'dw' THEN NULL ELSE 'dw' || SUBSTR(PermissiveTenantIdSetting, 2, LENGTH(PermissiveTenantIdSetting) - 1) END), 
                    TenantIdSetting = (CASE WHEN TenantIdSetting = 'pw' THEN NULL ELSE SUBSTR(TenantIdSetting,2, LENGTH(TenantIdSetting)) END), 
                    PermissiveTenantIdSetting = (CASE WHEN PermissiveTenantIdSetting = 'pw' THEN NULL ELSE SUBSTR(PermissiveTenantIdSetting,2, LENGTH(PermissiveTenantIdSetting)) END) 
                    WHERE LENGTH(COALESCE(PermissiveTenantIdSetting, TenantIdSetting)) > 0
                    ";
            }
        }

        /// <summary>
        /// Removes every workspace-to-tenant mapping row of one workspace, in the table named by
        /// AdvancedSetting.WorkspaceMappingTenantsSettingTable.
        /// </summary>
        public override string DeleteWorkspaceMappingTenantsByWorkspaceId
        {
            get
            {
                return @"" +
                    "DELETE FROM " + AdvancedSetting.WorkspaceMappingTenantsSettingTable() + " WHERE WorkspaceId = :WorkspaceId";
            }
        }

        /// <summary>
        /// Reads the full advanced-settings row for one Id. The Setting_ columns are listed one by
        /// one, so a new setting column must also be added here before it is returned.
        /// </summary>
        public override string GetAdvancedSettings
        {
            get
            {
                return string.Format(@"
                SELECT 
                        t.Id, t.OwnerId, t.LastAnalyzed, t.LastModified, 
                        t.IsDeleted, t.CategoryId, t.Setting_FieldName, t.Setting_AllowDisplayField, 
                        t.Setting_DisplayFormat, t.Setting_AllowNull, 
                        t.Setting_AggregateFunction, t.Setting_AllowSelectionValue, 
                        t.Setting_AllowMultipleSelectionValue, t.Setting_Visible, 
                        t.Setting_RunningTotal, t.Setting_ShowInGroupFooter, 
                        t.Setting_ColumnOrder, t.Setting_DefaultValueForNull, t.Setting_CalculationFormula, 
                        t.Setting_GroupingFunction, t.Setting_ParameterLabel, 
                        t.Setting_AllowParameterMultipleSelectionValue,t.Setting_AllowParameterNullValue, 
                        t.Setting_AllowTextFilterValues, t.Setting_AllowBooleanFilterValues, 
                        t.Setting_OnlySelectFromList, t.Setting_DefaultValue, 
                        t.Setting_ExpandParameterValueToAllAccessibleValues, t.Setting_ShowParameterFromField, 
                        t.Setting_DependentParameterFields, t.Setting_ParameterListValue, 
                        t.Setting_ParameterListText, t.Setting_OrderOfParameter, 
                        t.Setting_TotalFormulaDisplayLocation, t.Setting_AllowChartDescription, 
                        t.Setting_ChartDescriptionText, t.Setting_ChartPosition, 
                        t.Setting_DisableInPlaceEdit, t.Setting_ParameterFieldName, 
                        t.Setting_TableName, t.Setting_DisplayField, t.Setting_InplaceDataSource, 
                        t.Setting_DisableInPlaceAdd, t.Setting_DisableInPlaceEdit, 
                        t.Setting_DisableInPlaceDelete, t.Setting_DisableBindingToDataSource, 
                        t.Setting_InPlaceAddingButtonCaption, t.Setting_InPlaceEditingButtonCaption, 
                        t.Setting_InPlaceDeleteButtonCaption, t.Setting_InPlaceOkButtonCaption, t.Setting_InPlaceCancelButtonCaption, 
                        t.Setting_InPlaceAddingButtonLabel, t.Setting_InPlaceEditingButtonLabel, 
                        t.Setting_InPlaceDeleteButtonLabel, t.Setting_InPlaceOkButtonLabel, 
                        t.Setting_InPlaceCancelButtonLabel, t.Setting_DataSourceDisplayValue, 
                        t.Setting_ValueSortOrder, t.Setting_MaxValue, t.Setting_MinValue, t.Setting_AllowManuallyDefineMaxMin, 
                        t.Setting_ColumnMinWidth, t.Setting_ColumnWidth, t.Setting_DataGridHeight, 
                        t.Setting_DataGridWidth, t.Setting_UseColumnMinWidth, 
                        t.Setting_UseColumnWidth, t.Setting_UseDataGridHeight, 
                        t.Setting_ReturnFloat, t.Setting_ReturnInt32, t.Setting_ReturnDecimal, 
                        t.Setting_SerialExportBehaviorFormattedNumerics, t.Setting_ReturnBoolean, 
                        t.Setting_ImageWidth, t.Setting_ImageHeight, 
                        t.Setting_AllowDrillDown, t.Setting_AllowChildren, t.Setting_ParentRelationKey, 
                        t.Setting_PrimaryRelationKey, t.Setting_ExpandRelationSourceToAllAccessibleValues, 
                        t.Setting_ReturnDateTime, t.Setting_DateTimeFormat, 
                        t.Setting_NumericFormat, t.Setting_FixedLengthString, 
                        t.Setting_SerialExportBehaviorFormattedDate, t.Setting_DataType, 
                        t.Setting_CalculatedField, t.Setting_FieldAlias, t.Setting_FieldDescription, 
                        t.Setting_FirstDistinctField, t.Setting_SecondDistinctField, 
                        t.Setting_ReportColumnSummary, t.Setting_FirstDistinctFieldReportColumnSummary, 
                        t.Setting_SecondDistinctFieldReportColumnSummary, t.Setting_ParameterDisplayOrder, 
                        t.Setting_CreatedBy, t.Setting_DateCreated, t.Setting_LastUpdated, 
                        t.Setting_UpdatedBy, t.Setting_DropdownLabel, t.Setting_DropdownValue, 
                        t.Setting_DefaultValueFrom, t.Setting_ExecuteClientScript, 
                        t.Setting_AttachedScript, t.Setting_ExecutePostProcessingScript, 
                        t.Setting_PostProcessScript, t.Setting_ExecutePreProcessingScript, 
                        t.Setting_PreProcessScript, t.Setting_BreakByOption, t.Setting_ConditionFormattingOption, 
                        t.Setting_ParameterPredefinedChosenOption, t.Setting_ReportParameterType, 
                        t.Setting_ControlType, t.Setting_PredefinedDate, 
                        t.Setting_LimitedDate, t.Setting_LimitedDateType, t.Setting_LimitedDateValue, 
                        t.Setting_LimitedDateToCurrentList, t.Setting_LimitedDateToCurrentValue, t.Setting_ReverseDisplayOrder, 
                        t.Setting_ReportParameterPredefinedChosenOption, t.Setting_Category, 
                        t.Setting_SubCategory, 
                        t.Setting_ControlPosition, t.Setting_ParameterColumnSpecification, 
                        t.Setting_ShowChart, t.Setting_ChartType, t.Setting_FirstSeriesField, 
                        t.Setting_FirstChartCategoryField, t.Setting_SecondChartCategoryField, 
                        t.Setting_MaxRows, t.Setting_ShowHistoryRows, t.Setting_NotSetValue, 
                        t.Setting_ViewMoreInDays, t.Setting_ChartDimensionX, 
                        t.Setting_ChartDimensionY, t.Setting_ChartDimensionZ, t.Setting_ChartMinDimensionZ, 
                        t.Setting_ChartMaxDimensionZ, t.Setting_ChartDimensionRotateX, 
                        t.Setting_ChartDimensionRotateY, t.Setting_ChartDateStep, t.Setting_ChartDateGroup, 
                        t.Setting_ShowPointLabel, t.Setting_PointLabelHasBackground, 
                        t.Setting_ChartOptions, t.Setting_ScriptCode, t.Setting_TabCaption, 
                        t.Setting_FirstSerie, t.Setting_ColorForeground, 
                        t.Setting_ChartColors, t.Setting_RowBanding, t.Setting_ShowGridlines, 
                        t.Setting_ValueColor, t.Setting_IsParameterField, 
                        t.Setting_MaxDisplayLength, t.Setting_WrapDisplayText, 
                        t.Setting_TextColor, t.Setting_TextIsMutipleLine, 
                        t.Setting_MasterId, t.Setting_ParameterString, 
                        t.Setting_SavePath, t.Setting_WhichIsImplemented, 
                        t.Setting_PassDataThroughURL, t.Setting_RecordLimit, 
                        t.Setting_ExposureType, t.Setting_ShowOnMenu, 
                        t.Setting_PathOnMenu, t.Setting_Top, t.Setting_Left, 
                        t.Setting_Width, t.Setting_Height, t.Setting_HyperLinkString, 
                        t.Setting_AppendToQueryString, t.Setting_HyperLinkColor, 
                        t.Setting_UnderlineHyperLink, t.Setting_FormattedScriptCode, 
                        t.Setting_OpenInNewWindow, t.Setting_DateFieldFormat, 
                        t.Setting_PrimaryDateField, t.Setting_ChartType_Json, 
                        t.Setting_AdHocWhereString_Json, t.Setting_ParameterRelationships_Json, 
                        t.Setting_SortOrders_Json, t.Setting_DefaultFilterValues_Json, 
                        t.Setting_SearchCriteria_Json, t.Setting_Sections_Json, 
                        t.Setting_StoragePathHistory_Json, t.Setting_Parameters_Json, 
                        t.Setting_TemplateFields_Json, t.Setting_DefinitionOfSeries_Json, 
                        t.Setting_ScriptCode_Json, t.Setting_ScriptInfo_Json, 
                        t.Setting_DrillDistances_Json, t.Setting_DrillableFields_Json, 
                        t.Setting_TabCaption_Json, t.Setting_ChartPalette_Json, 
                        t.Setting_RelationshipFields_Json, t.Setting_RelationshipJoins_Json, 
                        t.Setting_Relationships_Json, t.Setting_DateOptions_Json, 
                        t.Setting_ChartOptions_Json, t.Setting_PickListDisplayFieldNames_Json, 
                        t.Setting_ColumnCharacterWidths_Json, t.Setting_FillForeColor_Json, 
                        t.Setting_FillColor_Json, t.Setting_LineForeColor_Json, 
                        t.Setting_LineColor_Json, t.Setting_SubReports_Json, 
                        t.Setting_Panels_Json, t.Setting_DelegateFormulas_Json, 
                        t.Setting_Profile_Json, t.Setting_ReportFilterSettings_Json, 
                        t.Setting_ColumnAliasPatterns_Json, t.Setting_RoleViewCriteria_Json, 
                        t.Setting_RoleEditCriteria_Json, t.Setting_RoleDeleteCriteria_Json, 
                        t.Setting_AdhocCriteria_Json, t.Setting_FiscalMonthMappings_Json, 
                        t.Setting_FileNames_Json, t.Setting_LegendText_Json, 
                        t.Setting_TreeViewParameters_Json, t.Setting_OrderByField,
                        t.Setting_QuickFilterField,t.Setting_QuickFilterFieldDisplayFormat, t.Setting_SummaryFields_Json, 
                        t.Setting_WhereConditions_Json, t.Setting_SummaryUnits_Json, 
                        t.Setting_ColumnWidths_Json, t.Setting_ReportLevel,t.Setting_ReportProjectionType
                FROM 
                {0} t WHERE t.Id = :Id",
                SettingTableName());
            }
        }

        /// <summary>
        /// Like the builders above, each listing builder getter here returns a new instance.
        /// </summary>
        protected override IPagingBuilder ReportPagingBuilderItem
        {
            get
            {
                return new OracleReportPagingBuilder();
            }
        }

        protected override IPagingBuilder ReportHistoryPagingBuilderItem
        {
            get
            {
                return new OracleReportHistoryPagingBuilder();
            }
        }

        protected override IPagingBuilder SubscriptionPagingBuilderItem
        {
            get
            {
                return new OracleSubscriptionPagingBuilder();
            }
        }

        protected override IPagingBuilder UserPagingBuilderItem
        {
            get
            {
                return new OracleUserPagingBuilder();
            }
        }

        protected override IPagingBuilder SystemSchedulingPagingBuilderItem
        {
            get
            {
                return new OracleSystemSchedulingPagingBuilder();
            }
        }

        protected override IPagingBuilder UserDetailPagingBuilderItem
        {
            get
            {
                return new OracleUserDetailPagingBuilder();
            }
        }

        protected override IPagingBuilder ImportHistoryPagingBuilderItem
        {
            get
            {
                return new OracleImportHistoryPagingBuilder();
            }
        }

        /// <summary>
        /// Writes value into a TO_DATE call with the 'YYYY-MM-DD HH24:MI:SS' mask, so the text must
        /// follow that layout. Single quotes are doubled so that one cannot end the literal early,
        /// and null becomes an empty literal.
        /// </summary>
        protected override string FormatDate(string value)
        {
            return string.Format("TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')", (value ?? string.Empty).Replace("'", "''"));
        }

        /// <summary>
        /// Oracle bind names take a colon prefix: "Id" becomes ":Id".
        /// </summary>
        protected override string FormatParam(string paramName)
        {
            return string.Format(":{0}", paramName);
        }

        /// <summary>
        /// Adds two alternatives after an existing condition, " OR &lt;key test&gt; OR
        /// &lt;UPPER(key) test&gt;": the key as given and its upper-cased form, both tested against
        /// the same values. The values are not upper-cased here, so the second test matches only
        /// values already in upper case. Both tests go through this class's
        /// CustomizeFilterInCondition, so more than 1000 values are chunked.
        /// </summary>
        protected override string GetCitiesInfoBySearchKey(string searchKey, List<string> searchValues)
        {
            var condition = string.Format(" OR {0}", CustomizeFilterInCondition(searchKey, searchValues, "IN"));
            var normalizedKey = string.Format("UPPER({0})", searchKey);
            condition = string.Concat(condition, string.Format(" OR {0}", CustomizeFilterInCondition(normalizedKey, searchValues, "IN")));
            return condition;
        }

        /// <summary>
        /// Turns ';'-separated SELECT statements into one anonymous PL/SQL block that opens a ref
        /// cursor per statement, and builds the matching output parameters. For example, "SELECT 1
        /// FROM dual;SELECT 2 FROM dual" becomes BEGIN, "OPEN :rs0 FOR SELECT 1 FROM dual;", "OPEN
        /// :rs1 FOR SELECT 2 FROM dual;", END; with RefCursor outputs rs0 and rs1. Every ';' in the
        /// text counts as a separator, wherever it appears.
        /// </summary>
        private string FormatQueryParameters(string sql, ref object param)
        {
            // RemoveEmptyEntries drops the empty piece after a trailing ';', so that piece opens
            // no extra cursor.
            var statements = sql.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            var sqlBuilder = new System.Text.StringBuilder();
            var parameters = new OracleDynamicParameters();
            sqlBuilder.AppendLine("BEGIN");
            for (int i = 0; i < statements.Length; i++)
            {
                sqlBuilder.AppendFormat("OPEN :rs{0} FOR {1};\n", i, statements[i]);
                parameters.Add(string.Format("rs{0}", i), OracleDbType.RefCursor, ParameterDirection.Output);
            }
            sqlBuilder.AppendLine("END;");
            // param is replaced, not extended: afterwards it holds only the cursor outputs.
            param = parameters;
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Up to paramSpace ids go to the base in one piece. Longer lists are cut into chunks of
        /// paramSpace, each turned into its own base condition, then joined and wrapped in
        /// parentheses. For example, 2500 ids give chunks of 1000, 1000 and 500, producing "(c1 OR
        /// c2 OR c3)".
        /// </summary>
        public override string CustomizeFilterInCondition<T>(string filterField, List<T> ids, string operatorName = "IN")
        {
            if (ids.Count <= paramSpace)
            {
                return base.CustomizeFilterInCondition(filterField, ids, operatorName);
            }

            var conditionBuilder = new System.Text.StringBuilder();
            // NOT IN chunks are joined with AND, because a value is outside the whole list only if
            // it is outside every chunk. Any other operator, such as IN, is joined with OR. The
            // check ignores case.
            var separator = string.Equals(operatorName, "NOT IN", StringComparison.OrdinalIgnoreCase) ? " AND " : " OR ";
            int page = 0;
            List<T> chunk;
            // Each pass takes the next chunk, and the loop ends at the first empty one. It always
            // fills at least two chunks, since this path needs more than paramSpace ids.
            while ((chunk = ids.Skip(page * paramSpace).Take(paramSpace).ToList()).Count > 0)
            {
                conditionBuilder.Append(base.CustomizeFilterInCondition(filterField, chunk, operatorName));
                conditionBuilder.Append(separator);
                page++;
            }
            // Drops the separator left after the last chunk.
            conditionBuilder.Remove(conditionBuilder.Length - separator.Length, separator.Length);
            return string.Format("({0})", conditionBuilder.ToString());
        }

        /// <summary>
        /// Routes through the chunking above with NOT IN, so long exclusion lists are split the
        /// same way.
        /// </summary>
        public override string CustomizeFilterNotInCondition<T>(string filterField, List<T> ids)
        {
            return CustomizeFilterInCondition(filterField, ids, "NOT IN");
        }
    }
}

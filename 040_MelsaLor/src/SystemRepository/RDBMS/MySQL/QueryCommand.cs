/*
 * Supplies the MySQL dialect for QueryCommandBase. It provides the paging builders for each list,
 * the backtick quote, physical table names, and MySQL functions for new ids and minute offsets. It
 * also holds fixed SQL text for reading the schema, the license key, the latest performance
 * trends, resetting tenant fields and removing empty categories.
 */
namespace MelsaLor.SystemRepository.RDBMS.MySQL
{
    using global::MelsaLor.SystemRepository.RDBMS.Paging;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MelsaLor.SystemRepository.RDBMS;

    public class QueryCommand : QueryCommandBase
    {
        public QueryCommand() { }

        protected override IPagingBuilder QuerySourcePagingBuilderItem
        {
            // Each builder property returns a new instance on every read, so the request one
            // builder stores in pageRequest is not carried into another query.
            get { return new MySQLQuerySourcePagingBuilder(); }
        }

        protected override IPagingBuilder RelationshipPagingBuilderItem
        {
            get { return new MySQLRelationshipPagingBuilder(); }
        }

        protected override string Quote
        {
            get { return "`"; }
        }

        /// <summary>
        /// MySQL tables carry the IZ_ prefix of this dialect's own queries (IZ_Category,
        /// IZ_DashboardDefinition, IZ_QuerySourceField, IZ_PerformanceStatisticsTrend...).
        /// </summary>
        protected override string TableName(string logicalName)
        {
            switch (logicalName)
            {
                case "TelteraReportCategory": return "IZ_Category";
                case "TelteraDashboard": return "IZ_DashboardDefinition";
                case "TelteraPerformanceStatsTrend": return "IZ_PerformanceStatisticsTrend";
            }

            // Other names get IZ_ after a leading Teltera is stripped: TelteraReportHistory
            // becomes IZ_ReportHistory, and Subscription becomes IZ_Subscription.
            return "IZ_" + (logicalName.StartsWith("Teltera") ? logicalName.Substring("Teltera".Length) : logicalName);
        }

        protected override string NewGuidExpression
        {
            // This is SQL expression text that the server evaluates, not a value generated in
            // .NET.
            get { return "UUID()"; }
        }

        protected override string GenerateDateTimeWithTimestampOffset(string table, string column, decimal timestampOffset)
        {
            // Produces an expression that shifts the column by the offset in minutes. For example,
            // table R, column CreatedDate and offset 120 give "TIMESTAMPADD(MINUTE, 120,
            // R.CreatedDate)".
            return string.Format("TIMESTAMPADD(MINUTE, {2}, {0}.{1})", table, column, timestampOffset);
        }
        #region Properties
        public override string GetQuerySourceSchema
        {
            get
            {
                // Reads every column in information_schema.columns with no schema filter, so
                // tables of all databases visible to the login appear, ordered by table and then
                // column.
                return @"Select  table_name as QuerySourceName
                                ,column_name as ColumnName
                                ,DATA_TYPE as ColumnType
                                ,CHARACTER_SET_NAME as CollationName
                                ,is_nullable as [IsNullable]
                        From information_schema.columns
                        ORDER BY table_name, column_name";
            }
        }

        public override string GetLicenseKey
        {
            get
            {
                return @"SELECT KeyValue AS LicenseKey FROM [IZ_ApplicationConfiguration] WHERE KeyName = 'LicenseKey'";
            }
        }

        public override string GetLatestPerformanceStatisticsTrend
        {
            get
            {
                // Joins each row to the latest DateTime of its report, so every report yields its
                // newest rows. Several rows sharing that latest DateTime all come back, since
                // DISTINCT removes only identical rows.
                return @"SELECT DISTINCT p.ReportDefinitionId, p.DateTime, p.TotalTime, p.HasError, p.*
                        FROM [IZ_PerformanceStatisticsTrend] AS p	
	                        INNER JOIN (
		                        SELECT DISTINCT ReportDefinitionId
			                        , MAX([DateTime]) AS MaxDateTime
		                        FROM [IZ_PerformanceStatisticsTrend]
		                        GROUP BY ReportDefinitionId) AS pMax
	                        ON p.ReportDefinitionId = pMax.ReportDefinitionId
		                        AND p.DateTime = pMax.MaxDateTime";
            }
        }

        public override string ResetTenantFields
        {
            get
            {
                // Only rows with some flag other than 1 are touched. A NULL flag makes its <> test
                // unknown, so a row whose only non-1 flag is NULL is left unchanged.
                return @"UPDATE [IZ_QuerySourceField] SET 
                            Visible = 1,
                            IsSelectable = 1, 
                            WhereEnabled = 1
                        WHERE 
                            IsSelectable <> 1
                            OR Visible <> 1
                            OR WhereEnabled <> 1";
            }
        }

        public override string DeleteEmptyReportCategory
        {
            get
            {
                // The IS NOT NULL filter matters: NOT IN against a list that contains NULL matches
                // no row, which would block every delete. Only categories of the type given by the
                // literal id are removed.
                return @"DELETE FROM [IZ_Category] 
                        WHERE [CategoryId] NOT IN (SELECT DISTINCT [CategoryId] FROM [IZ_ReportTemplateCategory] WHERE [CategoryId] IS NOT NULL)
                            AND [CategoryTypeId] = '2e54432d-78ed-4184-9736-ae702033881d'";
            }
        }

        public override string DeleteEmptyDashboardCategory
        {
            get
            {
                // Same rule as the report version, checking references from IZ_DashboardDefinition
                // under its own category type id.
                return @"DELETE FROM [IZ_Category] 
                        WHERE [CategoryId] NOT IN (SELECT DISTINCT [CategoryId] FROM [IZ_DashboardDefinition] WHERE [CategoryId] IS NOT NULL)
                            AND [CategoryTypeId] = '98bd6776-85ac-4d66-96bf-033ddf06f3b9'";
            }
        }
        public override string UpdateQuerySourceFieldAsTenant(bool updateVisible)
        {
            // updateVisible decides whether At.Visible is among the candidate columns of the
            // COALESCE.
            string commandText = "";
            if (updateVisible)
            {
                commandText = @"At.IsSelectable, At.WhereEnabled, At.Visible";
            }
            else
            {
                commandText = @"At.IsSelectable, At.WhereEnabled";
            }
            // Doubled braces survive string.Format as literal {TenantId} tokens, so the returned
            // text still holds them. The derived table picks BILink data dictionary fields stored
            // with TenantId -1 that have neither a tenant query source nor a tenant field row.
            return string.Format(@"UPDATE N
                                SET (N.[IsSelectable], N.[WhereEnabled], N.[Visible] )
                                = COALESCE(({0}),N.[IsSelectable], N.[WhereEnabled], N.[Visible])
                            FROM (
                                SELECT DISTINCT DD.QuerySourceId, DD.QuerySourceFieldId
                                    , DD.FieldName
                                    , CASE WHEN t.QuerySourceId IS NOT NULL THEN 1 ElSE 0 END AS ContainInSelectedList
                                FROM(
                                    ( VALUES('IZT{{TenantId}}_BILink'))
                                    ) q([Name]) LEFT JOIN [IZT{{TenantId}}_DataDictionary] DD ON q.[Name] = DD.[QuerySourceName]
                                    LEFT JOIN [IZ_Tenant_QuerySource] t ON t.[TenantId] = {{TenantId}} AND DD.[TenantId] = t.[TenantId] AND DD.[QuerySourceId] = t.[QuerySourceId]
                                    LEFT JOIN [IZT{{TenantId}}_tenant_QuerySourceField] TQ ON t.[TenantId] = TQ.[TenantId] AND TQ.[QuerySourceId] = DD.[QuerySourceId] AND DD.[QuerySourceFieldId] = TQ.[QuerySourceFieldId]
                                    WHERE DD.[TenantId] = -1 AND ((t.QuerySourceId IS NULL AND TQ.QuerySourceFieldId IS  NULL))
                            ) As AT
                            WHERE N.QuerySourceId = At.QuerySourceId
                                AND N.[QuerySourceFieldId] = At.[QuerySourceFieldId]",
                            commandText);
        }
        protected override IPagingBuilder ReportPagingBuilderItem
        {
            get { return new MySQLReportPagingBuilder(); }
        }

        protected override IPagingBuilder ReportHistoryPagingBuilderItem
        {
            get { return new MySQLReportHistoryPagingBuilder(); }
        }
        protected override IPagingBuilder SubscriptionPagingBuilderItem
        {
            get { return new MySQLSubscriptionPagingBuilder(); }
        }
        protected override IPagingBuilder ReportDefinitionPagingBuilderItem
        {
            get { return new MySQLReportDefinitionPagingBuilder(); }
        }
        protected override IPagingBuilder UserPagingBuilderItem
        {
            get { return new MySQLUserPagingBuilder(); }
        }
        protected override IPagingBuilder SystemSchedulingPagingBuilderItem
        {
            get { return new MySQLSystemSchedulingPagingBuilder(); }
        }
        protected override IPagingBuilder UserDetailPagingBuilderItem
        {
            get { return new MySQLUserDetailPagingBuilder(); }
        }
        protected override IPagingBuilder ImportHistoryPagingBuilderItem
        {
            get { return new MySQLImportHistoryPagingBuilder(); }
        }
        #endregion

        protected override string GetCitiesInfoBySearchKey(string searchKey, List<string> searchValues)
        {
            // Builds two IN conditions over the same values, one on the bare key and one on the
            // key qualified by IZTQS_City. Each is introduced by AND, and they are concatenated
            // with no separator between them.
            string commandText = string.Format("AND {0}", CustomizeFilterInCondition<string>(searchKey, searchValues, "IN"));
            string cityKey = string.Format("IZTQS_City.{0}", searchKey);
            commandText = String.Concat(commandText, string.Format("AND {0}", CustomizeFilterInCondition<string>(cityKey, searchValues, "IN")));
            return commandText;
        }
    }
}

/*
 * Supplies the PostgreSQL forms of the repository's queries. It overrides QueryCommandBase hooks
 * for table naming, GUID generation and casting, boolean literals and the Unicode string prefix.
 * It returns the PostgreSQL paging builders and supplies complete SQL texts for lookups and
 * updates. Identifiers are quoted so their mixed case survives, because PostgreSQL folds unquoted
 * names to lower case. Single-row lookups end in LIMIT 1.
 */
using System.Collections.Generic;

using MelsaLor.SystemRepository.RDBMS.Paging;
using MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL
{
    public class QueryCommand : QueryCommandBase
    {
        /// <summary>
        /// Every builder property returns a new instance. Builders keep the last request in
        /// pageRequest, so a fresh instance keeps separate calls from sharing it.
        /// </summary>
        protected override IPagingBuilder QuerySourcePagingBuilderItem
        {
            get
            {
                return new PostgreQuerySourcePagingBuilder();
            }
        }

        protected override IPagingBuilder RelationshipPagingBuilderItem
        {
            get
            {
                return new PostgreRelationshipPagingBuilder();
            }
        }

        /// <summary>
        /// PostgreSQL tables are named as this dialect's own queries name them ("Report",
        /// "Dashboard", "Role", "Tenant", "User", "QuerySourceFields"...): the logical name
        /// without its Teltera prefix.
        /// </summary>
        protected override string TableName(string logicalName)
        {
            // Exceptions to the prefix rule are listed here first; TelteraQuerySourceField maps to
            // the plural QuerySourceFields.
            switch (logicalName)
            {
                case "TelteraQuerySourceField": return "QuerySourceFields";
            }

            // For example, TelteraReport becomes Report, while a name without the prefix, such as
            // Tenant, is returned unchanged.
            return logicalName.StartsWith("Teltera") ? logicalName.Substring("Teltera".Length) : logicalName;
        }

        protected override string NewGuidExpression
        {
            // The expression is evaluated by the server, so each inserted row gets its own uuid.
            get { return "gen_random_uuid()"; }
        }

        /// <summary>
        /// Ids bound as text are cast to uuid before they meet a uuid column.
        /// </summary>
        protected override string GuidParam(string name)
        {
            return string.Format("CAST({0} AS uuid)", FormatParam(name));
        }

        protected override string BooleanLiteral(bool value)
        {
            // PostgreSQL boolean columns are compared with TRUE and FALSE rather than 1 and 0.
            return value ? "TRUE" : "FALSE";
        }

        protected override string SqlUnicodeString
        {
            get
            {
                // The prefix is empty because PostgreSQL text literals take no N marker.
                return string.Empty;
            }
        }

        /// <summary>
        /// Matches only rows with status below 2. When several dashboards share a name, the most
        /// recently modified one is returned.
        /// </summary>
        public override string GetDashboardDefinitionByName
        {
            get
            {
                return @"SELECT ""Id"" AS ""Id"",
                                ""Name"",
                                ""UniqueName"",
                                ""DashboardTitle"",
                                ""Description"",
                                ""OwnerId"" AS ""OwnerId"",
                                ""FilterPanelSettings"",
                                ""FilterItems"",
                                ""Identifier"",
                                ""IsFavorite"",
                                ""ShowTitle"",
                                ""DashboardRegions"",
                                ""MaxRows"",
                                ""MaxColumns"",
                                ""ShowScrollbar"",
                                ""CreatedDate"",
                                ""LastModifiedDate"",
                                ""CreatedBy"" AS ""CreatedBy"",
                                ""LastModifiedBy"" AS ""LastModifiedBy"",
                                ""Status"",
                                ""Original"",
                                ""ExportedDate"",
                                ""SourceReportId"",
                                ""Tag"",
                                ""Position"",
                                ""RefreshSchedule""
                        FROM ""Dashboard"" 
                        WHERE ""Name"" = @dashboardName AND ""Status"" < 2
                        ORDER BY ""LastModifiedDate"" DESC
                        LIMIT 1";
            }
        }

        public override string GetQuerySourceSchema
        {
            get
            {
                // A schema matches only when both its Name and its DisplayName equal @searchKey
                // and its Status is not 2; LIMIT 1 keeps a single row if several match.
                return @"SELECT S.""Id"" AS ""SchemaId"" ,
	                            S.""Name"" AS ""Name"", 
	                            S.""Identifier"" AS ""Identifier"" 
                        FROM ""Schemas"" AS S 
                        WHERE S.""Name"" = @searchKey and S.""Status"" <> 2 and S.""DisplayName"" = @searchKey
                        LIMIT 1";
            }
        }

        public override string GetReportDefinitionByName
        {
            get
            {
                // Has the same shape as the dashboard lookup: rows named @reportName with Status
                // below 2, newest LastModifiedDate first, one row.
                return @"SELECT ""Id"" AS ""Id"",
                                ""Name"",
                                ""UniqueName"",
                                ""OwnerId"" AS ""OwnerId"",
                                ""ReportTypeId"" AS ""ReportTypeId"",
                                ""Definition"",
                                ""VisualizationItems"",
                                ""ConditionFormattingItems"",
                                ""Settings"",
                                ""ReportDescription"",
                                ""IsAllowInDrillDown"",
                                ""DashboardParts"",
                                ""Properties"",
                                ""CreatedDate"",
                                ""LastModifiedDate"",
                                ""CreatedBy"" AS ""CreatedBy"",
                                ""LastModifiedBy"" AS ""LastModifiedBy"",
                                ""Identifier"",
                                ""Status"",
                                ""ParameterDefinition"",
                                ""Original"",
                                ""ExportedDate"",
                                ""SourceReportId""
                        FROM ""Report"" 
                        WHERE ""Name"" = @reportName AND ""Status"" < 2
                        ORDER BY ""LastModifiedDate"" DESC
                        LIMIT 1";
            }
        }

        public override string GetReportsByFieldId
        {
            get
            {
                // Returns one row per combination of data item, user link and role link. The LEFT
                // JOINs keep reports with no user or role assignment, leaving nulls in those
                // columns. SCI is the column the report uses, C is its parent, and C's name sorts
                // the output.
                return @"SELECT R.""Id"" AS ""ReportId"",
	                            R.""Name"" AS ""ReportName"",
	                            UR.""UserId"" AS ""UserId"",
	                            U.""Email"" AS ""UserName"",
	                            RR.""RoleId"" AS ""RoleId"",
	                            SCI.""SchemaId"" AS ""SchemaId"",
	                            C.""Name"" AS ""SchemaItemName"",
	                            C.""Id"" AS ""SchemaItemId""
                        FROM ""Report"" AS R
	                        INNER JOIN ""ReportDataItems"" AS RD ON RD.""ReportId"" = R.""Id""
	                        LEFT JOIN ""User_Report"" AS UR ON UR.""ReportId"" = R.""Id""
	                        LEFT JOIN ""User"" AS U ON U.""Id"" = UR.""UserId""
	                        LEFT JOIN ""Role_Report"" AS RR ON RR.""ReportId"" = R.""Id""
	                        INNER JOIN ""SchemaColumns"" AS SCI ON SCI.""Id"" = RD.""SchemaItemId"" 
	                        INNER JOIN ""SchemaColumns"" AS C ON C.""Id"" = SCI.""ParentId""
                        WHERE RD.""SchemaItemId"" = @Id AND R.""Status"" < 2
                        ORDER BY C.""Name"" ASC";
            }
        }

        public override string GetRoleDetailByRoleName
        {
            get
            {
                // The roles CTE picks at most one role named @name with Status not 2, the most
                // recently modified. The permission CTE joins that role through RolePermission,
                // and the outer SELECT returns those rows.
                return @"WITH roles AS (
                            SELECT R.""Id"" AS ""Id"",
                                R.""Name"" AS ""Name"",
                                R.""CreatedDate"" AS ""CreatedDate"",
                                R.""LastModifiedDate"" AS ""LastModifiedDate"",
                                R.""CreatedBy"" AS ""CreatedBy"",
                                R.""LastModifiedBy"" AS ""LastModifiedBy""
                            FROM ""Role"" R
                            WHERE R.""Name"" =  @name
                            AND R.""Status"" <> 2
                            ORDER BY R.""LastModifiedDate"" DESC
                            LIMIT 1
                        ), permission AS  (
                            SELECT R.""Id"" AS ""Id"",
                                R.""RoleId"" AS ""RoleId"",
                                R.""PermissionTypeId"" AS ""PermissionType"",
                                R.""Status"" AS ""Status"",
                                R.""CreatedDate"" AS ""CreatedDate"",
                                R.""LastModifiedDate"" AS ""LastModifiedDate"",
                                R.""CreatedBy"" AS ""CreatedBy"",
                                R.""LastModifiedBy"" AS ""LastModifiedBy""
                            FROM roles as r
                            INNER JOIN ""RolePermission"" as  RP ON RP.""RoleId"" = r.""Id""
                            INNER JOIN ""Role"" as R ON R.""Id"" = RP.""RoleId""
                        ) SELECT *
                            FROM permission ";
            }
        }

        public override string GetTenantByName
        {
            get
            {
                // Only tenants with Status 1 match, and at most one row is returned.
                return @"SELECT  t.""Id"" AS ""Id"",
                                t.""Name"",
                                t.""LastModifiedDate"",
                                t.""CreatedDate"",
                                t.""LastModifiedBy"",
                                t.""CreatedBy""
                        FROM ""Tenant"" AS t
                        WHERE t.""Name"" = @searchKey AND t.""Status"" = 1
                        LIMIT 1";
            }
        }

        /// <summary>
        /// The remaining builder properties follow the same pattern and return a new builder per
        /// call.
        /// </summary>
        protected override IPagingBuilder ReportPagingBuilderItem
        {
            get
            {
                return new PostgreReportPagingBuilder();
            }
        }

        protected override IPagingBuilder ReportHistoryPagingBuilderItem
        {
            get
            {
                return new PostgreReportHistoryPagingBuilder();
            }
        }

        protected override IPagingBuilder SubscriptionPagingBuilderItem
        {
            get
            {
                return new PostgreSubscriptionPagingBuilder();
            }
        }

        protected override IPagingBuilder ReportDefinitionPagingBuilderItem
        {
            get
            {
                return new PostgreReportDefinitionPagingBuilder();
            }
        }

        protected override IPagingBuilder UserPagingBuilderItem
        {
            get
            {
                return new PostgreUserPagingBuilder();
            }
        }

        protected override IPagingBuilder SystemSchedulingPagingBuilderItem
        {
            get
            {
                return new PostgreSystemSchedulingPagingBuilder();
            }
        }

        protected override IPagingBuilder UserDetailPagingBuilderItem
        {
            get
            {
                return new PostgreUserDetailPagingBuilder();
            }
        }

        protected override IPagingBuilder ImportHistoryPagingBuilderItem
        {
            get
            {
                return new PostgreImportHistoryPagingBuilder();
            }
        }

        protected override string GenerateDateTimeWithTimestampOffset(string table, string column, decimal timestampOffset)
        {
            // The series starts and ends at the same shifted timestamp, so it yields exactly one
            // value: the column plus timestampOffset hours. For example, offset 2 adds '2
            // hour'::interval.
            return string.Format(@"GENERATE_SERIES({0}.""{1}"" + '{2} hour'::interval, {0}.""{1}"" + '{2} hour'::interval, '1 day')", table, column, timestampOffset);
        }

        public override string GetLicenseKey
        {
            get
            {
                // Returns the newest license key row whose Status is below 2.
                return @"SELECT ""LicenseKey"",
                                ""CreatedDate"",
                                ""LastModifiedDate"",
                                ""CreatedBy"",
                                ""LastModifiedBy""
                         FROM ""LicenseKey""
                         WHERE ""Status"" < 2
                         ORDER BY ""CreatedDate"" DESC
                         LIMIT 1";
            }
        }

        public override string GetLatestPerformanceStatisticsTrend
        {
            get
            {
                // The subquery finds the latest CreatedDate for each server instance and tag.
                // Joining on all three columns keeps only those latest rows, so two rows sharing
                // that date both come back. Rows flagged IsDeleted are then excluded.
                return @"SELECT CAST(c.""Identifier"" AS text) as ""ClientIdentifier"", CAST(s.""Identifier"" AS text) as ""ServerIdentifier"",
                    thp.""Tag"", 
                    thp.""Percentile1"",
                    thp.""Percentile2"",
                    thp.""Percentile3"",
                    thp.""Percentile4"",
                    thp.""Percentile5"",
                    thp.""CreatedDate"", thp.""LastModifiedDate"", t.""Identifier"" as ""TenantIdentifier""
                FROM ""TrendPerformanceHistory"" thp
                JOIN (SELECT thp.""ServerInstanceId"", thp.""Tag"", MAX(thp.""CreatedDate"") as ""CreatedDate"" FROM ""TrendPerformanceHistory"" thp 
                        GROUP BY thp.""ServerInstanceId"", thp.""Tag"")
                        as ""LatestDataInCustomerByTag"" ON thp.""ServerInstanceId"" = ""LatestDataInCustomerByTag"".""ServerInstanceId"" AND thp.""Tag"" = ""LatestDataInCustomerByTag"".""Tag"" AND thp.""CreatedDate"" = ""LatestDataInCustomerByTag"".""CreatedDate""
                JOIN ""ClientInstance"" c ON thp.""ClientInstanceId"" = c.""Id""
                JOIN ""Tenant"" t ON t.""Id"" = thp.""TenantId""
                JOIN ""ServerInstance"" s ON thp.""ServerInstanceId"" = s.""Id""
                WHERE thp.""IsDeleted"" = FALSE";
            }
        }

        public override string DeleteWorkspaceMappingTenantsByWorkspaceId
        {
            get
            {
                // Removes every mapping row for the workspace; no status column is checked, so the
                // rows are deleted rather than marked.
                return @"DELETE FROM ""ResourceSetMappings""
                            WHERE ""WorkspaceId"" = @WorkspaceId";
            }
        }

        public override string ResetTenantFields
        {
            get
            {
                // Runs as an anonymous DO block. For each TenantFilters entry not marked deleted,
                // in DisplayOrder, it builds an UPDATE with EXECUTE that clears TenantId on the
                // row whose key column equals @primaryKey. It then makes that QuerySourceFields
                // row visible when @tenantAssigned equals the all-zero identifier.
                return @"DO $$
                        DECLARE 
                            tenant_recordname record;
                            table_name varchar(255);
                            column_name varchar(255);

                        BEGIN
                            FOR tenant_recordname IN SELECT ""TableName"", ""PrimaryKeyField"" FROM ""TenantFilters"" WHERE ""IsDeleted"" = false ORDER BY ""DisplayOrder"" LOOP
                                table_name = tenant_recordname.""TableName"";
                                column_name = tenant_recordname.""PrimaryKeyField"";
                                EXECUTE 'UPDATE ""' || table_name || '"" SET ""TenantId"" = NULL WHERE ""' || column_name || '"" = @primaryKey';
                            END LOOP;

                            --For QuerySourceField Table
	                        UPDATE ""QuerySourceFields"" SET ""Visible"" = True WHERE @tenantAssigned = '00000000-0000-0000-0000-000000000000' AND ""Id"" = @primaryKey AND (""Visible"" <> True);
                        END $$;
                        ";
            }
        }

        public override string UpdateQuerySourceFieldAsTenant(bool updateVisible)
        {
            // Holds the optional first statement of the block; it stays empty when updateVisible
            // is false.
            var updatedVisible = "";

            if (updateVisible)
            {
                updatedVisible = @"UPDATE ""QuerySourceFields"" SET ""Visible"" = @querySourceFieldAssignedVisibility WHERE ""Identifier"" = @querySourceFieldIdentifier;";
            }
            else
            {
                updatedVisible = "";
            }

            // Inside one DO block, Visible is set first when requested, and
            // AssignedTenantIdentifier is always set; both target the field matched by
            // @querySourceFieldIdentifier.
            return $@"DO $$
                        BEGIN
                            {updatedVisible}
                            UPDATE ""QuerySourceFields""  SET ""AssignedTenantIdentifier"" = @assignedTenantIdentifier WHERE ""Identifier"" = @querySourceFieldIdentifier;
                        END $$;
                ";
        }

        protected override string GetCitiesInfoBySearchKey(string searchKey, List<string> searchValues)
        {
            // CustomizeFilterInCondition builds the WHERE condition from the key and the values;
            // this first SELECT filters on searchKey.
            var queryResponse = string.Format(@" SELECT 
												  ""City"" as ""City"", 
												  ""State"" as ""State"",
												  ""StateName"" as ""StableName"" 
												FROM ""Cities"" WHERE {0}", CustomizeFilterInCondition(searchKey, searchValues));

            // The format string has no placeholder, so stateNameKey is always the quoted column
            // name "StateName", whatever searchKey holds.
            var stateNameKey = string.Format(@"""StateName""", searchKey);
            // The second SELECT filters on StateName and is appended straight after the first
            // one's text.
            queryResponse += string.Format(@" SELECT 
												  ""City"" as ""City"", 
												  ""State"" as ""State"",
												  ""StateName"" as ""StableName"" 
												FROM ""Cities"" WHERE {0}", CustomizeFilterInCondition(stateNameKey, searchValues));

            return queryResponse;
        }
    }
}

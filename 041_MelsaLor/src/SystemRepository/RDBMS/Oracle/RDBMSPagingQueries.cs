/*
 * Holds the Oracle SQL pieces that paging builders format and join into one WHERE clause over the
 * filtered rows, aliased t. A builder picks a clause for each criterion key, fills in the operator
 * and bind name with string.Format, and appends the result after a base condition. This works
 * because every clause starts with " AND" or belongs to an "AND (" ... ")" group. Values are never
 * written into the text; each one goes under its bind name, so the bind names here must match the
 * parameter names the builders send. The SelectItems_* strings are the column lists over SL, the
 * page of rows.
 */
namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// The text the Oracle paging builders put together. The *Column constants are the criterion
    /// keys a request sends; the plain names (Category, Group, ...) are the bind names the value
    /// goes under. A clause takes the comparison (LikeContainOperator or EqualOperator) as {0}
    /// and the bind name as {1}; LIKE values carry their own wildcards. A category block opens
    /// with "AND (", ORs one test a column and closes with ")". Date clauses take the key as {0},
    /// which is also the bind name. The select items are the columns over the filtered rows (SL).
    /// </summary>
    public static class RDBMSPagingQueries
    {
        /// <summary>
        /// Joins fragments with no line break, so a built statement stays on one line.
        /// </summary>
        public const string NewLine = "";
        public const string Comma = ",";
        public const string EmptyString = "Empty";
        /// <summary>
        /// Used for contains matching. The bound value must already hold its wildcards, because
        /// clauses taking {0} add none.
        /// </summary>
        public const string LikeContainOperator = "LIKE";
        /// <summary>
        /// Used for an exact match. The same clause text serves both operators.
        /// </summary>
        public const string EqualOperator = "=";

        // Criterion keys.
        public const string CategoryColumn = "Category";
        public const string GroupColumn = "Group";
        public const string DatabaseColumn = "Database";
        public const string NameColumn = "Name";
        public const string DefinitionColumn = "Definition";
        public const string ConnectionColumn = "Connection";
        public const string SchemaColumn = "Schema";
        public const string QuerySourceTypeColumn = "QuerySourceType";
        public const string TypeColumn = "Type";
        public const string QuerySourceColumn = "QuerySource";
        public const string StartDateColumn = "StartDate";
        public const string EndDateColumn = "EndDate";
        public const string CreatedColumn = "Created";
        public const string ModifiedColumn = "Modified";
        public const string ReportNameColumn = "ReportName";
        public const string AddedRunningColumn = "AddedRunning";
        public const string AddedHistoryColumn = "AddedHistory";
        public const string ExportedAtColumn = "ExportedAt";
        public const string OutputTypeColumn = "OutputType";
        public const string CreatedByColumn = "CreatedBy";
        public const string AddedInDateColumn = "AddedInDate";
        public const string LeftTableColumn = "LeftTable";
        public const string RightTableColumn = "RightTable";
        public const string LeftColumnColumn = "LeftColumn";
        public const string RightColumnColumn = "RightColumn";
        public const string CreatedBysColumn = "CreatedBys";
        public const string WeekDayColumn = "WeekDay";
        public const string RepeatCountColumn = "RepeatCount";
        public const string RepeatIntervalColumn = "RepeatInterval";
        public const string NextRunningColumn = "NextRunning";
        public const string LastRunningColumn = "LastRunning";
        public const string MonthsColumn = "Months";
        public const string IntervalTypeColumn = "IntervalType";
        public const string UserNameColumn = "UserName";

        // Bind names.
        public const string Category = "Category";
        public const string Group = "GroupName";
        public const string Database = "DatabaseName";
        public const string Name = "Name";
        public const string Definition = "Definition";
        public const string Connection = "ConnectionName";
        public const string Schema = "SchemaName";
        public const string QuerySourceType = "QuerySourceType";
        public const string RelationLeftTable = "LeftTable";
        public const string RelationRightTable = "RightTable";
        public const string RelationLeftColumn = "LeftColumn";
        public const string RelationRightColumn = "RightColumn";

        // Query sources.
        public const string SelectItems_Oracle_QuerySource = "SL.*";
        /// <summary>
        /// The category search ORs a case-insensitive contains test over seven columns. '%' ||
        /// LOWER(:x) || '%' adds the wildcards in SQL, so the bound value stays plain. The first
        /// clause opens the group with "AND (" and CategoryWhereEighthClause closes it. Leaving one
        /// out breaks the parentheses.
        /// </summary>
        public const string CategoryWhereFirstClause = " AND (LOWER(t.\"Name\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereSecondClause = " OR LOWER(t.\"Alias\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereThirdClause = " OR LOWER(t.\"Type\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereFourthClause = " OR LOWER(t.\"GroupName\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereFifthClause = " OR LOWER(t.\"DatabaseName\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereSixthClause = " OR LOWER(t.\"SchemaName\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereSeventhClause = " OR LOWER(t.\"ConnectionName\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string CategoryWhereEighthClause = ")";
        /// <summary>
        /// Example: string.Format(GroupClause, LikeContainOperator, Group) gives " AND
        /// t."GroupName" LIKE :GroupName".
        /// </summary>
        public const string GroupClause = " AND t.\"GroupName\" {0} :{1}";
        public const string DatabaseClause = " AND t.\"DatabaseName\" {0} :{1}";
        public const string NameClause = " AND t.\"Name\" {0} :{1}";
        public const string DefinitionClause = " AND t.\"Definition\" {0} :{1}";
        public const string ConnectionClause = " AND t.\"ConnectionName\" {0} :{1}";
        public const string SchemaClause = " AND t.\"SchemaName\" {0} :{1}";
        public const string QuerySourceTypeClause = " AND t.\"Type\" {0} :{1}";

        // Relationships; {0} of the select items is RelationshipCommandBuilder's clause on r.
        public const string SelectItems_Oracle_Relationship = "SL.*, (SELECT COUNT(*) FROM \"TelteraRelationship\" r WHERE r.\"Id\" = SL.\"Id\" {0}) AS \"Selected\"";
        public const string RelationCategoryWhereFirstClause = " AND (LOWER(t.\"DatabaseName\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string RelationCategoryWhereSecondClause = " OR LOWER(t.\"LeftTable\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string RelationCategoryWhereThirdClause = " OR LOWER(t.\"RightTable\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string RelationCategoryWhereFourthClause = " OR LOWER(t.\"LeftColumn\") LIKE '%' || LOWER(:{0}) || '%'";
        /// <summary>
        /// Closes the group with a test that is always false. This changes no result and keeps the
        /// OR chain closed whichever clauses came before it.
        /// </summary>
        public const string RelationCategoryWhereSixthClause = " OR 1 = 0)";
        public const string RelationDatabaseClause = DatabaseClause;
        public const string RelationLeftTableClause = " AND t.\"LeftTable\" {0} :{1}";
        public const string RelationRightTableClause = " AND t.\"RightTable\" {0} :{1}";
        public const string RelationLeftColumnClause = " AND t.\"LeftColumn\" {0} :{1}";
        public const string RelationRightColumnClause = " AND t.\"RightColumn\" {0} :{1}";

        // Reports; {0} of the select items is ReportCommandBuilder's filter on rr.
        public const string SelectItems_Oracle_Report = "SL.*, (SELECT COUNT(*) FROM (SELECT rr.\"ReportId\" FROM \"TelteraReportDataSource\" rr {0}) x WHERE x.\"ReportId\" = SL.\"Id\") AS \"SelectedSourceCount\"";
        /// <summary>
        /// Reuses the query-source tests on t."Type" and t."DatabaseName", so report rows must have
        /// those columns.
        /// </summary>
        public const string ReportCategoryWhereThirdClause = CategoryWhereThirdClause;
        public const string ReportCategoryWhereFourthClause = CategoryWhereFifthClause;
        public const string ReportCategoryWhereFifthClause = " OR LOWER(t.\"QuerySourceName\") LIKE '%' || LOWER(:{0}) || '%'";
        public const string ReportCategoryWhereSeventhClause = ")";
        public const string ReportGroupClause = GroupClause;
        public const string ReportDatabaseClause = DatabaseClause;
        public const string ReportNameClause = NameClause;
        public const string ReportTypeClause = " AND t.\"Type\" {0} :{1}";
        public const string ReportQuerySourceClause = " AND t.\"QuerySourceName\" {0} :{1}";

        // Report definitions.
        public const string SelectItems_Oracle_ReportDefinition = "SL.*";
        /// <summary>
        /// TRUNC on both sides compares days only. A bound value at any time on a given day matches
        /// every row on that day.
        /// </summary>
        public const string ReportDefStartDateClause = " AND TRUNC(t.\"StartDate\") >= TRUNC(:{0})";
        public const string ReportDefEndDateClause = " AND TRUNC(t.\"EndDate\") <= TRUNC(:{0})";
        public const string ReportDefCreatedDateClause = " AND TRUNC(t.\"Created\") = TRUNC(:{0})";
        public const string ReportDefModifiedDateClause = " AND TRUNC(t.\"Modified\") = TRUNC(:{0})";
        public const string ReportDefNameClause = NameClause;
        public const string ReportDefAddedRunningClause = " AND t.\"AddedRunning\" {0} :{1}";
        public const string ReportDefAddedHistoryClause = " AND t.\"AddedHistory\" {0} :{1}";

        // Report history; a category clause takes the column as {0} and the bind name as {1}.
        public const string SelectItems_Oracle_ReportHistory = "SL.*";
        public const string ReportHistoryCategoryWhereFirstClause = " AND (LOWER(t.\"{0}\") LIKE '%' || LOWER(:{1}) || '%'";
        /// <summary>
        /// TO_CHAR compares a non-text column by its text form. There is no LOWER here, so the test
        /// is case-sensitive.
        /// </summary>
        public const string ReportHistoryCategoryWhereSecondClause = " OR TO_CHAR(t.\"{0}\") LIKE '%' || :{1} || '%'";
        public const string ReportHistoryCategoryWhereThirdClause = " OR LOWER(t.\"{0}\") LIKE '%' || LOWER(:{1}) || '%'";
        public const string ReportHistoryCategoryWhereFourthClause = ReportHistoryCategoryWhereSecondClause;
        public const string ReportHistoryCategoryWhereFifthClause = ")";
        /// <summary>
        /// The export time is matched by its TO_CHAR text form, so a LIKE value has to follow that
        /// text layout.
        /// </summary>
        public const string ReportHistoryExportedAtClause = " AND TO_CHAR(t.\"ExportedAt\") {0} :{1}";
        public const string ReportHistoryOutputTypeClause = " AND t.\"OutputType\" {0} :{1}";
        public const string ReportHistoryCreatedByClause = " AND t.\"CreatedBy\" {0} :{1}";
        public const string ReportHistoryAddedInDateClause = " AND TO_CHAR(t.\"AddedInDate\") {0} :{1}";

        // System scheduling; {0} is the key and bind name, {1} a value's index (bound as {0}{1}).
        public const string SelectItems_Oracle_SystemScheduling = "SL.*";
        public const string SystemSchCreatedClause = " AND t.\"CreatedBy\" = :{0}";
        /// <summary>
        /// Every test ends in "OR ". The last one must be removed before the joined tests go into
        /// SystemSchWeekDayFirstClause's " AND ({0})", or the SQL is left with a dangling OR.
        /// </summary>
        public const string SystemSchWeekDayClause = "INSTR(t.\"WeekDays\", :{0}{1}) > 0 OR ";
        public const string SystemSchWeekDayFirstClause = " AND ({0})";
        /// <summary>
        /// {0} is used as both the column and the bind name, e.g. "RepeatCount" gives AND
        /// t."RepeatCount" = :RepeatCount.
        /// </summary>
        public const string SystemSchRepeatClause = " AND t.\"{0}\" = :{0}";
        public const string SystemSchNextRunningClause = " AND TRUNC(t.\"NextRunning\") = TRUNC(:{0})";
        public const string SystemSchStartDateClause = " AND TRUNC(t.\"StartDate\") = TRUNC(:{0})";
        public const string SystemSchLastRunningClause = " AND TRUNC(t.\"LastRunning\") = TRUNC(:{0})";
        public const string SystemSchModifiedClause = " AND TRUNC(t.\"Modified\") = TRUNC(:{0})";
        /// <summary>
        /// Opens a group that requires the column to be non-null. SystemSchMonthLastClause must
        /// close it with ")".
        /// </summary>
        public const string SystemSchMonthsClause = " AND (t.\"{0}\" IS NOT NULL";
        /// <summary>
        /// Each value gets its own INSTR test. The same trailing-OR rule as for the week-day tests
        /// applies.
        /// </summary>
        public const string SystemSchMonthClause = "INSTR(t.\"Months\", :{0}{1}) > 0 OR ";
        public const string SystemSchMonthFirstClause = SystemSchWeekDayFirstClause;
        public const string SystemSchMonthLastClause = ")";
        public const string SystemSchIntervalTypeClause = " AND t.\"IntervalType\" = :{0}";
        /// <summary>
        /// INSTR is a case-insensitive substring test. Unlike LIKE, a % or _ in the name is matched
        /// literally.
        /// </summary>
        public const string SystemSchReportNameClause = " AND INSTR(LOWER(t.\"ReportName\"), LOWER(:{0})) > 0";

        // Users and imports.
        public const string SelectItems_Oracle_UserDetail = "SL.*";
        /// <summary>
        /// An exact user-name match that ignores case.
        /// </summary>
        public const string UserDetailUserNameClause = " AND LOWER(t.\"UserName\") = LOWER(:{0})";
        public const string SelectItems_Oracle_ImportHistory = "SL.*";
    }
}

/*
 * Maps the [Security].[Role] table to Role objects, and reads, counts, saves and deletes them
 * inside a caller's Transaction. Every database call follows one path. It creates a command from
 * the transaction, binds sub-table names and parameters, and runs a stored procedure or a composed
 * SQL batch. It then passes the reader to one of the Read overloads, which fill Role fields by
 * column position and attach any requested Users and Tasks from the result sets that follow.
 * Filters and sort orders come from the nested WhereTerms and OrderByTerms types: their ToString
 * output is pasted into the SQL text and their BindParameters supplies the values. Saving goes
 * through Upsert, which writes dirty roles and then the link rows for each requested sub-table,
 * while PrimaryKeyContainer stages removed roles so its own Upsert deletes them before saving the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Diagnostics;
using Sage.Threading;
using Sage.Threading.Tasks;
using Sage.SQL;
using Sage.SQL.Security;
namespace Sage.SQL.Security
{
    /// <summary>
    /// A role record keyed by a Guid through GuidRecord. Every property setter stamps _Modified
    /// with the current UTC time, including the setters Read calls while loading a row. The Name
    /// and Source setters reject values outside the column limits, so a stored row that breaks
    /// those limits throws while it is being read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class Role : GuidRecord
    {
        /// <summary>
        /// Starts null, and the Name setter refuses null, so it stays null only until Name is first
        /// assigned.
        /// </summary>
        private string _Name;
        /// <summary>
        /// Defaults to true, so a new Role is enabled unless it is told otherwise.
        /// </summary>
        private bool _Enabled = true;
        /// <summary>
        /// Defaults to System, one of the three values the Source setter accepts, so a new Role
        /// already holds a valid Source without a setter call.
        /// </summary>
        private string _Source = @"System";
        private string _Description;
        private bool _SystemRole;
        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="taskId">The GUID of the Task whose Roles are selected.</param>
        public static  PrimaryKeyContainer SelectByTaskId(Transaction transaction, Guid taskId)
        {
            // Loads the roles of one task with no sub-tables: Read receives an empty params array,
            // so no sub-table names are passed.
            var result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                // BindTables is called here without sub-table names, unlike the Select overloads
                // that take subTables.
                Table.BindTables(command);
                command.SetParameter(@"_TaskId", taskId);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦S¦ForTask]"))
                {
                    // HasRows guards Read, so an empty result leaves the container empty and no
                    // exception is raised.
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            // Cleared after Read so the freshly loaded container does not report unsaved changes.
            // The roles' own dirty state still feeds the _Dirty getter.
            result._Dirty = false;
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="taskId">The GUID of the Task whose Roles are selected.</param>
        public static  List<Role> SelectListByTaskId(Transaction transaction, Guid taskId)
        {
            // Same procedure and parameter as SelectByTaskId, but the rows are kept in the order
            // the procedure returns them, and a List has no dirty flag to reset.
            var result = new List<Role>();
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command);
                command.SetParameter(@"_TaskId", taskId);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦S¦ForTask]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }

        /// <summary>The secure resource, may be a Person ID, a Domain and User ID, a Group or a Role.</summary>
        /// <exception cref="System.ArgumentNullException">Thrown when a null value is assigned and the Name property requires a value.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the value's length is greater than 128 for the Name property.</exception>
        public string Name
        {
            get {  return _Name; }
            set
            {
                // Both checks run before the field changes, so a rejected value leaves the old
                // name and _Modified untouched. A 128-character name is accepted and a
                // 129-character name throws.
                if (value == null)
                    throw new ArgumentNullException("Name", "Sage.SQL.Security.Role.Name cannot be null.");
                if (value.Length > 128)
                    throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Security.Role.Name.Length cannot be greater than 128.");
                _Name = value;
                // Every setter stamps _Modified after it stores the value, even when the new value
                // equals the old one.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>When defined as true (the default), the user, role, etc is operable; when false, it is not.</summary>
        public bool Enabled
        {
            get {  return _Enabled; }
            set
            {
                _Enabled = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Where the role is from: System, Pervasive or SQL.</summary>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the value is not one of System, Pervasive, SQL for the Source property.</exception>
        public string Source
        {
            get {  return _Source; }
            set
            {
                // The comparison is ordinal and case-sensitive, so "sql" or "system" throws. Null
                // also throws, because it equals none of the three values.
                if (!(value == "System" || value == "Pervasive" || value == "SQL"))
                    throw new ArgumentOutOfRangeException("Source", "Sage.SQL.Security.Source must be one of System, Pervasive, SQL");
                _Source = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Gets or sets the description.</summary>
        /// <value>The description.</value>
        public string Description
        {
            get {  return _Description; }
            set
            {
                // No null or length check, unlike Name. Description may be null, and
                // BindParametersForUpsert sends that null as DBNull.
                _Description = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Indicates whether the Role is intended as a system defined role.</summary>
        public bool SystemRole
        {
            get {  return _SystemRole; }
            set
            {
                _SystemRole = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Users is read-only. Its container is created with the Role and is filled or cleared in
        /// place by Read, never replaced.
        /// </summary>
        public User.PrimaryKeyContainer Users { get { return _Users; } }
        private readonly User.PrimaryKeyContainer _Users = new User.PrimaryKeyContainer();

        /// <summary>
        /// Same pattern as Users: one Task container per Role for its whole life, filled by Read
        /// and saved by Upsert when Security.Role.Tasks is requested.
        /// </summary>
        public Task.PrimaryKeyContainer Tasks { get { return _Tasks; } }
        private readonly Task.PrimaryKeyContainer _Tasks = new Task.PrimaryKeyContainer();

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="skip">Number of rows to skip, or 0.</param>
        /// <param name="take">Numbers of rows to return starting at Skip.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            // When deepSelect is false, any names the caller passed are thrown away and replaced
            // by one SubTable with an empty name. Passing sub-table names alone therefore does not
            // load them; deepSelect must be true as well.
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            var result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                // The same subTables array goes to BindTables and later to Read, so the command
                // and the reader agree on which extra result sets follow the role rows.
                Table.BindTables(command, subTables);
                // Skip and take page the result, and the defaults 0 and int.MaxValue ask for every
                // row. For example, skip 20 with take 10 asks for the third page of ten.
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦S]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="skip">Number of rows to skip, or 0.</param>
        /// <param name="take">Numbers of rows to return starting at Skip.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  List<Role> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            // Same as Select, but it returns a List in the procedure's row order.
            var result = new List<Role>();
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦S]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="id">The GUID of the Role record.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  Role SelectOne_By_Id(Transaction transaction, Guid id, bool deepSelect = false, params SubTable[] subTables)
        {
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Id", id);
                // Looks up one role by key. Any further rows in the first result set are ignored.
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦B¦_Id]"))
                {
                    // reader.Read() must succeed first, because Read(reader, item, ...) reads the
                    // current row and does not advance the reader itself.
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new Role();
                        Read(reader, item, subTables);
                        return item;
                    }
                }
            }
            // A missing id yields null, not an exception.
            return null;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="Source">Source value to match.</param>
        /// <param name="skip">Number of rows to skip, or 0.</param>
        /// <param name="take">Numbers of rows to return starting at Skip.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  PrimaryKeyContainer Select_By_Source(Transaction transaction, string Source, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            // The result's flag is not reset in this method; Read clears it after loading the
            // rows.
            var result = new PrimaryKeyContainer();
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            using (var command = transaction.CreateCommand())
            {
                // The match value is bound under the name Source before the paging parameters. The
                // Source setter's check is not applied, so any string can be searched for.
                command.SetParameter(@"Source", Source);
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦B¦Source]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="SystemRole">SystemRole value to match.</param>
        /// <param name="skip">Number of rows to skip, or 0.</param>
        /// <param name="take">Numbers of rows to return starting at Skip.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  PrimaryKeyContainer Select_By_SystemRole(Transaction transaction, bool SystemRole, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            var result = new PrimaryKeyContainer();
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            using (var command = transaction.CreateCommand())
            {
                // SystemRole is bound as a bool to match the bit column.
                command.SetParameter(@"SystemRole", SystemRole);
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦B¦SystemRole]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="Name">The Role name to match.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  Role SelectOne_By_Name(Transaction transaction, string Name, bool deepSelect = false, params SubTable[] subTables)
        {
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            using (var command = transaction.CreateCommand())
            {
                // Bound with skip 0 and take 1, so the procedure is asked for at most one row.
                // That row becomes the result, or null is returned when nothing matches.
                command.SetParameter(@"Name", Name);
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Skip", 0);
                command.SetParameter(@"_Take", 1);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦B¦Name]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new Role();
                        Read(reader, item, subTables);
                        return item;
                    }
                }
            }
            return null;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="Source">Source value to match.</param>
        /// <param name="skip">Number of rows to skip, or 0.</param>
        /// <param name="take">Numbers of rows to return starting at Skip.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  List<Role> SelectList_By_Source(Transaction transaction, string Source, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            var result = new List<Role>();
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter(@"Source", Source);
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦B¦Source]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="SystemRole">SystemRole value to match.</param>
        /// <param name="skip">Number of rows to skip, or 0.</param>
        /// <param name="take">Numbers of rows to return starting at Skip.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  List<Role> SelectList_By_SystemRole(Transaction transaction, bool SystemRole, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            var result = new List<Role>();
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter(@"SystemRole", SystemRole);
                Table.BindTables(command, subTables);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦B¦SystemRole]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            return result;
        }


        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="whereTerms">Collection of WHERE clause terms. If null, all rows are selected.</param>
        /// <param name="orderBy">Collection of ORDER BY terms, and the skip and take numeric values.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            var result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                // A null filter becomes an empty WhereTerms, whose ToString is an empty string, so
                // the query then has no WHERE clause.
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                // A null orderBy becomes _Id ascending with no paging. TotalRowCount is then
                // written to an object the caller never sees.
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                // Paging is on when skip is not 0 or take is not int.MaxValue. A COUNT_BIG query
                // then runs first so that TotalRowCount reports all matching rows, not just the
                // page. With 45 matches, skip 40 and take 10, five roles come back and
                // TotalRowCount is 45.
                var multipleResultSets = ((orderBy.Skip != 0) || (orderBy.Take != int.MaxValue));
                // whereTerms supplies both the parameter values, through BindParameters, and the
                // WHERE text, through ToString. Both walk the same terms and inner groups.
                whereTerms.BindParameters(command);
                var dateNowDeclare = string.Empty;
                // When any term, nested or not, reports that it needs the current date, @Now and
                // @NowDate are declared at the top of the batch.
                if (whereTerms.NeedsDateNow())
                    dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                var countQuery = string.Empty;
                if (multipleResultSets)
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Role] {0};", whereTerms);
                // The batch collects the matching ids, filtered and ordered, into a table variable
                // of type [Security].[Role.Ids¦T], then passes it to [Security].[Role¦B¦_Ids],
                // which returns the role rows and any sub-table sets. With paging off, {3} is
                // empty and the batch produces no count result set.
                var query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [Security].[Role.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[Role] {0} {1};\r\nEXEC [Security].[Role¦B¦_Ids] @_Ids;",
                                          whereTerms,
                                          orderBy,
                                          dateNowDeclare,
                                          countQuery);
                // The finished text goes through AdjustCollation on the connection's Database, and
                // the returned string is what runs.
                query = transaction.Connection.Database.AdjustCollation(query);
                using (var reader = command.ExecuteQuery(query))
                {
                    // The reading branch must mirror how the batch was built. With paging, the
                    // first result set is the single count row and the roles follow after
                    // NextResult; without paging, the roles come first.
                    if (multipleResultSets == true)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result, subTables);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result, subTables);
                        // Without paging every match was read, so the number of roles read is the
                        // total.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="whereTerms">Collection of WHERE clause terms. If null, all rows are selected.</param>
        /// <param name="orderBy">Collection of ORDER BY terms, and the skip and take numeric values.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  List<Role> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            if (deepSelect == false)
                subTables = new SubTable[] { "" };
            // List form of Select_WithCriteriaOrderBy. The batch and the reading steps are the
            // same, but the list Read keeps roles in the order the procedure returns them.
            var result = new List<Role>();
            using (var command = transaction.CreateCommand())
            {
                Table.BindTables(command, subTables);
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                var multipleResultSets = ((orderBy.Skip != 0) || (orderBy.Take != int.MaxValue));
                whereTerms.BindParameters(command);
                var dateNowDeclare = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                var countQuery = string.Empty;
                if (multipleResultSets)
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Role] {0};", whereTerms);
                var query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [Security].[Role.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[Role] {0} {1};\r\nEXEC [Security].[Role¦B¦_Ids] @_Ids;",
                                          whereTerms,
                                          orderBy,
                                          dateNowDeclare,
                                          countQuery);
                query = transaction.Connection.Database.AdjustCollation(query);
                using (var reader = command.ExecuteQuery(query))
                {
                    if (multipleResultSets == true)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result, subTables);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result, subTables);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <param name="transaction">Transaction to be used for statement/procedure.</param>
        /// <param name="whereTerms">Collection of WHERE clause terms. If null, all rows are selected.</param>
        /// <param name="orderBy">Collection of ORDER BY terms, and the skip and take numeric values.</param>
        /// <param name="deepSelect">When true, select methods will include the sub-tables.</param>
        /// <param name="subTables">sub-table names from Security.Role. </param>
        public static  EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            // orderBy is created here rather than left null because SelectList_WithCriteriaOrderBy
            // writes TotalRowCount into the object it is given. If null were passed down, it would
            // be replaced inside, and the count read on the next line would be lost.
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            // The queried list becomes the EnhancedList's own list, not a copy. TotalRowCount is
            // read only after the query has finished and set it.
            var enhancedList = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables))
                               {
                                   TotalRowCount = orderBy.TotalRowCount
                               };
            return enhancedList;
        }

        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params SubTable[] subTables)
        {
            // Splits criteria into terms. A term is either a run of characters that are neither
            // whitespace nor double quotes, or the text between a pair of double quotes. For admin
            // "report manager" the terms are admin and report manager, and a lone quote is
            // skipped. A null criteria makes Matches throw ArgumentNullException.
            var regex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", System.Text.RegularExpressions.RegexOptions.None);
            var terms = (from System.Text.RegularExpressions.Match m in regex.Matches(criteria)
                         where m.Groups["match"].Success
                         select m.Groups["match"].Value).ToList();
            // Columns are joined with OR and the terms within one column with AND, so a role
            // matches when some single column contains every term. With columns Name and Source
            // and terms admin and sql, the filter is (Name contains admin AND Name contains sql)
            // OR (Source contains admin AND Source contains sql).
            var searchGroup = new WhereTerms(DyadicOperator.Or);
            // searchColumns must not be null, or this foreach throws before any query runs.
            foreach (var column in searchColumns)
            {
                var termGroup = new WhereTerms(DyadicOperator.And);
                // Empty terms, such as one produced by "", are skipped. If criteria has no usable
                // terms, each column group stays empty and the search is left out below.
                foreach (var term in terms.Where(x => !string.IsNullOrEmpty(x)))
                    termGroup.Add(column, ComparisonOperator.Contains, term);
                searchGroup.Add(termGroup);
            }
            var clauses = new WhereTerms(DyadicOperator.And);
            // The caller's filter is included only when it renders to non-empty text, so an empty
            // WhereTerms adds no empty group to the AND.
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                clauses.Add(whereTerms);
            // When the caller's filter is also empty or null, clauses stays empty and every role
            // is selected.
            if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
                clauses.Add(searchGroup);
            // The combined filter and the caller's orderBy go through the same paged path, so
            // TotalRowCount on the result counts all matches, not just the page.
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, clauses, orderBy, deepSelect, subTables);
        }

        /// <summary>
        /// Runs a single COUNT_BIG over the filter and returns it. A null or empty filter counts
        /// every role.
        /// </summary>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                // The WHERE text is built first, and the @Now declarations are prefixed only when
                // a term asks for them.
                var countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Role] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                    countQuery = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + countQuery;
                countQuery = transaction.Connection.Database.AdjustCollation(countQuery);
                // COUNT_BIG returns bigint, so the scalar unboxes directly to long.
                return (long)command.ExecuteScalar(countQuery);
            }
        }

        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                // EXISTS stops at the first matching row, and both branches select a bit, so the
                // scalar always unboxes to bool.
                var countQuery = string.Format("IF (EXISTS(SELECT * FROM [Security].[Role] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                    countQuery = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + countQuery;
                countQuery = transaction.Connection.Database.AdjustCollation(countQuery);
                return (bool)command.ExecuteScalar(countQuery);
            }
        }
        public static void Upsert(Transaction transaction, Role item)
        {
            // The cast passes null as the whole sub-table array rather than as one element.
            Upsert(transaction, item, (SubTable[])null);
        }

        public static void Upsert(Transaction transaction, Role item, params SubTable[] subTables)
        {
            // Only a dirty role is written. A clean role skips straight to the sub-tables, which
            // are saved whenever they are requested, dirty or not.
            if (item._Dirty)
            {
                using (var command = transaction.CreateCommand())
                {
                    BindParametersForUpsert(command, item);
                    using (var reader = command.ExecuteStoredProcedure(@"[Security].[Role¦P]"))
                    {
                        // The procedure returns the saved row, and reading it back into the same
                        // item refreshes _Id, _RowVersion and the other fields from that row. The
                        // link rows below then use the stored key.
                        if (reader.HasRows && reader.Read())
                        {
                            var columnIndex = 0;
                            Read(reader, item, ref columnIndex);
                        }
                    }
                }
            }
            if (Table.Contains(@"Security.Role.Users", subTables))
            {
                // Related users are saved first, so each one exists before its link row to this
                // role is written.
                User.Upsert(transaction, item.Users);
                using (var command = transaction.CreateCommand())
                {
                    // One link procedure call per related user, each with this role's _Id and the
                    // user's _Id. The reader each call returns is disposed at once because no rows
                    // are needed.
                    foreach (var relatedItem in item.Users.Values)
                    {
                        command.SetParameter(@"Role_Id", item._Id);
                        command.SetParameter(@"User_Id", relatedItem._Id);
                        command.ExecuteStoredProcedure(@"[Security].[Role↔Users¦P]").Dispose();
                    }
                }
            }
            if (Table.Contains(@"Security.Role.Tasks", subTables))
            {
                // Tasks follow the same order as Users: save the tasks, then write one link row
                // per task.
                Task.Upsert(transaction, item.Tasks);
                using (var command = transaction.CreateCommand())
                {
                    foreach (var relatedItem in item.Tasks.Values)
                    {
                        command.SetParameter(@"Role_Id", item._Id);
                        command.SetParameter(@"Task_Id", relatedItem._Id);
                        command.ExecuteStoredProcedure(@"[Security].[Role↔Tasks¦P]").Dispose();
                    }
                }
            }
        }

        public static void Upsert(Transaction transaction, PrimaryKeyContainer items, params SubTable[] subTables)
        {
            // The container's Upsert deletes the roles staged by Remove or Clear first, then saves
            // the rest. The flag is reset only after both steps return.
            items.Upsert(transaction, subTables);
            items._Dirty = false;
        }

        public static void Upsert(Transaction transaction, List<Role> items, params SubTable[] subTables)
        {
            // A List has no staged deletions, so each role is upserted in list order.
            foreach (var item in items)
                Upsert(transaction, item, subTables);
        }

        public static void Delete(Transaction transaction, Role item)
        {
            using (var command = transaction.CreateCommand())
            {
                // Only the key and row version are sent; the item's other fields play no part in
                // the delete.
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure(@"[Security].[Role¦D]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, PrimaryKeyContainer items)
        {
            using (var command = transaction.CreateCommand())
            {
                // All roles in the container go in one table parameter and one procedure call,
                // rather than one call per role as in the List overload.
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure(@"[Security].[Role¦X]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, List<Role> items)
        {
            foreach (var item in items)
                Delete(transaction, item);
        }

        /// <summary>
        /// The first seven names follow the SQLColumns order, which is also the column order Read
        /// expects. Users and Tasks are appended after them.
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[]{ "_Id", "_RowVersion", "Name", "Enabled", "Source", "Description", "SystemRole", "Users", "Tasks" };
        /// <summary>
        /// Instance access to the same static array, so changing an element through either path
        /// changes both.
        /// </summary>
        public string[] SQLColumnNamesList { get {  return SQLColumnNames; } }
        private static readonly string[] metaDataTaskPermissions = new string[]{ @"Sage.SQL.Security.Role¦UnitTest", @"MI > Report Manager" };

        #region Internal Type-specific Code
        private static void BindParametersForUpsert(Command command, Role item)
        {
            // Parameter names are the column names with an @ prefix. The _RowVersion the item was
            // read with goes back with the save.
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@Name", item.Name);
            command.SetParameter("@Enabled", item.Enabled);
            command.SetParameter("@Source", item.Source);
            // A null description is sent as DBNull.Value, so the column receives SQL NULL.
            if (item.Description == null)
                command.SetParameter("@Description", System.DBNull.Value);
            else
                command.SetParameter("@Description", item.Description);
            command.SetParameter("@SystemRole", item.SystemRole);
            // The item is enrolled in the command's transaction as part of binding, before the
            // procedure runs.
            command.Transaction.EnrollRecord(item);
        }
        private static void BindParametersForDelete(Command command, Role item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
        {
            // Builds an in-memory table with one row per role, holding _Id and _RowVersion, and
            // hands it to the command as the items parameter. An empty container gives an empty
            // table.
            using (var table = new System.Data.DataTable("[Security].[Role¦X]"))
            {
                table.Columns.Add("_Id", typeof(System.Guid));
                table.Columns.Add("_RowVersion", typeof(byte[]));
                foreach (var item in items.Values)
                {
                    table.Rows.Add(item._Id, item._RowVersion);
                }
                command.SetParameter("items", table);
            }
        }
        /// <summary>
        /// Reads the seven columns of the current row from columnIndex onward, in SQLColumns order,
        /// and leaves columnIndex just past them: starting at 0 it ends at 7. Values go through the
        /// property setters, so the Name and Source checks apply to stored data and _Modified is
        /// stamped.
        /// </summary>
        public static void Read(Reader reader, Role item, ref int columnIndex)
        {
            item._Id = (Guid)reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Name = reader.GetString(columnIndex++);
            item.Enabled = reader.GetBoolean(columnIndex++);
            item.Source = reader.GetString(columnIndex++);
            // Description is the one nullable column: DBNull becomes null. The index advances on a
            // separate line, so both branches move it by exactly one.
            if (!reader.IsDBNull(columnIndex))
                item.Description = reader.GetString(columnIndex);
            else
                item.Description = null;
            ++columnIndex;
            item.SystemRole = reader.GetBoolean(columnIndex++);
            // Each loaded role is enrolled in the reader's transaction.
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Expects the reader to be on the role's row already. Each requested sub-table is followed
        /// by two result sets: link pairs, then related rows. One NextResult skips the pairs, and
        /// only the related rows are read into the role's container.
        /// </summary>
        public static void Read(Reader reader, Role item, params Table[] subTables)
        {
            var columnIndex = 0;
            Read(reader, item, ref columnIndex);
            // Users is handled before Tasks, the same order the multi-row Read overloads use, so
            // the result-set positions line up.
            if (Table.Contains(@"Security.Role.Users", subTables))
            {
                reader.NextResult();
                if (reader.NextResult() && reader.HasRows)
                {
                    User.Read(reader, item.Users, subTables);
                }
            }
            if (Table.Contains(@"Security.Role.Tasks", subTables))
            {
                reader.NextResult();
                if (reader.NextResult() && reader.HasRows)
                {
                    Task.Read(reader, item.Tasks, subTables);
                }
            }
        }

        /// <summary>
        /// Loads every row of the current result set as a new Role bound to the reader's Database
        /// and keyed by _Id. A repeated key throws from the dictionary's Add.
        /// </summary>
        public static void Read(Reader reader, PrimaryKeyContainer result, params Table[] subTables)
        {
            while (reader.Read())
            {
                var columnIndex = 0;
                var item = new Role
                {
                    Database = reader.Command.Transaction.Connection.Database,
                };
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            // Reset after the loop because each Add marked the container dirty, and the roles just
            // loaded are not pending changes.
            result._Dirty = false;
            if (Table.Contains(@"Security.Role.Users", subTables))
            {
                // Link pairs of role id and user id come in the next result set. The HashSet drops
                // repeated pairs, so a user is not attached twice to one role.
                var pairs = new HashSet<Tuple<Guid, Guid>>();
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        var l = reader.GetGuid(0);
                        var r = reader.GetGuid(1);
                        pairs.Add(new Tuple<Guid, Guid>(l, r));
                        // Each role that appears in a pair has its Users emptied before any user
                        // is attached, so links from an earlier load are dropped. Roles with no
                        // pairs keep their Users unchanged. A pair whose role id was not loaded
                        // throws KeyNotFoundException.
                        result[l].Users.Clear();
                    }
                }
                if (reader.NextResult())
                {
                    // All related users are read once into a shared container. A user linked to
                    // several roles is therefore the same object in each role's Users.
                    var relatedContainer = new User.PrimaryKeyContainer();
                    User.Read(reader, relatedContainer, subTables);
                    foreach (var pair in pairs)
                    {
                        // Both lookups go by id, so an unknown user id in a pair throws
                        // KeyNotFoundException.
                        result[pair.Item1].Users.Add(relatedContainer[pair.Item2]);
                    }
                }
            }
            // Same steps for tasks. Their link pairs and task rows are the two result sets after
            // the user sets.
            if (Table.Contains(@"Security.Role.Tasks", subTables))
            {
                var pairs = new HashSet<Tuple<Guid, Guid>>();
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        var l = reader.GetGuid(0);
                        var r = reader.GetGuid(1);
                        pairs.Add(new Tuple<Guid, Guid>(l, r));
                        result[l].Tasks.Clear();
                    }
                }
                if (reader.NextResult())
                {
                    var relatedContainer = new Task.PrimaryKeyContainer();
                    Task.Read(reader, relatedContainer, subTables);
                    foreach (var pair in pairs)
                    {
                        result[pair.Item1].Tasks.Add(relatedContainer[pair.Item2]);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the container overload, but each role is also appended to orderedResult in
        /// reader order. The local container only serves the id lookups that attach users and
        /// tasks, and is discarded afterwards.
        /// </summary>
        public static void Read(Reader reader, List<Role> orderedResult, params Table[] subTables)
        {
            var result = new PrimaryKeyContainer();
            while (reader.Read())
            {
                var columnIndex = 0;
                var item = new Role
                {
                    Database = reader.Command.Transaction.Connection.Database,
                };
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
                orderedResult.Add(item);
            }
            if (Table.Contains(@"Security.Role.Users", subTables))
            {
                var pairs = new HashSet<Tuple<Guid, Guid>>();
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        var l = reader.GetGuid(0);
                        var r = reader.GetGuid(1);
                        pairs.Add(new Tuple<Guid, Guid>(l, r));
                        result[l].Users.Clear();
                    }
                }
                if (reader.NextResult())
                {
                    var relatedContainer = new User.PrimaryKeyContainer();
                    User.Read(reader, relatedContainer, subTables);
                    foreach (var pair in pairs)
                    {
                        result[pair.Item1].Users.Add(relatedContainer[pair.Item2]);
                    }
                }
            }
            if (Table.Contains(@"Security.Role.Tasks", subTables))
            {
                var pairs = new HashSet<Tuple<Guid, Guid>>();
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        var l = reader.GetGuid(0);
                        var r = reader.GetGuid(1);
                        pairs.Add(new Tuple<Guid, Guid>(l, r));
                        result[l].Tasks.Clear();
                    }
                }
                if (reader.NextResult())
                {
                    var relatedContainer = new Task.PrimaryKeyContainer();
                    Task.Read(reader, relatedContainer, subTables);
                    foreach (var pair in pairs)
                    {
                        result[pair.Item1].Tasks.Add(relatedContainer[pair.Item2]);
                    }
                }
            }
        }

        /// <summary>
        /// Converts filter values to the CLR type of an indexed column: Name and Source become
        /// strings, SystemRole becomes bool, and _Id passes through unchanged. Convert.ToBoolean on
        /// a string accepts only true or false in any letter case, so "true" gives true while "1"
        /// throws FormatException.
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    // Convert.ToString turns a null value into an empty string.
                    case IndexedSQLColumns.Name: result.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Source: result.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.SystemRole: result.Add(Convert.ToBoolean(value)); break;
                    default: result.Add(value); break;
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same idea for every column. _Id goes through its string form into Guid.Parse, so both a
        /// Guid and its text work, while a null value throws. _RowVersion passes through unchanged.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id: result.Add(Guid.Parse(value.ToString())); break;
                    case SQLColumns.Name: result.Add(Convert.ToString(value)); break;
                    case SQLColumns.Enabled: result.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Source: result.Add(Convert.ToString(value)); break;
                    case SQLColumns.Description: result.Add(Convert.ToString(value)); break;
                    case SQLColumns.SystemRole: result.Add(Convert.ToBoolean(value)); break;
                    default: result.Add(value); break;
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Key type for the container. All three conversions reduce to the role's Guid, so a Guid,
        /// a Role or another key can be used where a PrimaryKey is expected.
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(Role.PrimaryKey other) : base(other) { }
            public PrimaryKey(Role item) : base(item) { }
            public PrimaryKey(System.Guid id) : base(id) { }
            public static implicit operator Role.PrimaryKey(System.Guid id)
            {
                return new Role.PrimaryKey(id);
            }
            public static implicit operator System.Guid(Role.PrimaryKey key)
            {
                return key.Id;
            }
            /// <summary>
            /// Takes the role's _Id at the time of conversion; changing _Id later does not change a
            /// key already built.
            /// </summary>
            public static implicit operator Role.PrimaryKey(Role item)
            {
                return new Role.PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// Roles indexed by key in a SortedDictionary, with dirty tracking and a list of removed
        /// roles waiting to be deleted. Add, Clear and Remove hide the base methods with new, so
        /// calls made through a SortedDictionary or IDictionary reference skip the tracking.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Role>
        {
            public PrimaryKeyContainer() : base() { }

            public List<Role> ToList()
            {
                // Returns a new list of the roles in key order; changing that list does not change
                // the container.
                return this.Values.ToList();
            }
            public int? TotalCount { get; set; }
            private bool _dirty;
            private List<Role> _deleted = new List<Role>();
            /// <summary>
            /// True if the flag is set or any role in the container is dirty. Setting false clears
            /// only the flag, not the roles' own state.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach (var item in Values)
                    {
                        if (item._Dirty)
                            return true;
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            /// <summary>
            /// Enrolls every held role in the given transaction. Roles waiting in _deleted are not
            /// enrolled.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in Values)
                    transaction.EnrollRecord(item);
            }

            public new void Add(PrimaryKey key, Role item)
            {
                // A duplicate key throws from the base Add before the flag is set.
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(Role item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }
            public new void Clear()
            {
                // Every current role is staged for deletion before the dictionary empties, and the
                // next Upsert deletes them.
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }
            public new bool Remove(PrimaryKey key)
            {
                // The role is looked up before removal; a missing key returns false.
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
            /// <summary>
            /// Deletes staged roles before saving current ones, so a role removed and then added
            /// again is deleted and then upserted in the same call. If a delete throws, the staged
            /// list is kept as it was.
            /// </summary>
            public void Upsert(Transaction transaction, params SubTable[] subTables)
            {
                foreach (var item in _deleted)
                    Role.Delete(transaction, item);
                _deleted.Clear();
                foreach (var item in Values)
                    Role.Upsert(transaction, item, subTables);
            }
        }

        /// <summary>
        /// A List&lt;Role&gt; wrapper that carries TotalRowCount, the number of matching rows
        /// before paging, next to the page of roles, and forwards its methods to the inner list. It
        /// implements no collection interface. foreach works through GetEnumerator, but LINQ and
        /// APIs that need IEnumerable&lt;Role&gt; must use the list, reached through the implicit
        /// conversion.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// readonly only prevents replacement after construction; the List&lt;Role&gt;
            /// constructor below assigns the caller's list here.
            /// </summary>
            public readonly List<Role> list = new List<Role>();
        
            public long TotalRowCount { get; set; }
            
            public EnhancedList() {}
            public EnhancedList(int capacity) { list.Capacity = capacity; }
        
            /// <summary>
            /// Keeps the given list itself, not a copy, so later changes through either reference
            /// show in both.
            /// </summary>
            public EnhancedList(List<Role> other) { list = other; }
        
            /// <summary>
            /// Returns the inner list, not a copy.
            /// </summary>
            public static implicit operator List<Role>(Role.EnhancedList eList)
            {
                return eList.list;
            }
        
            public void Add(Role item)
            {
                list.Add(item);
            }
            
            public void AddRange(IEnumerable<Role> items)
            {
                list.AddRange(items);
            }
            
            /// <summary>
            /// BinarySearch needs the list already sorted by the same ordering. The overloads
            /// without a comparer use Comparer&lt;Role&gt;.Default.
            /// </summary>
            public int BinarySearch(Role item)
            {
                return list.BinarySearch(item);
            }
            
            public int BinarySearch(Role item, IComparer<Role> comparer)
            {
                return list.BinarySearch(item, comparer);
            }
            
            public int BinarySearch(int index, int count, Role item, IComparer<Role> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }
            
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            
            public void Clear()
            {
                list.Clear();
            }
            
            public bool Contains(Role item)
            {
                return list.Contains(item);
            }
            
            public void CopyTo(Role[] array)
            {
                list.CopyTo(array);
            }
            
            public void CopyTo(Role[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }
            
            public void CopyTo(int index, Role[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }
            
            public int Count { get { return list.Count; } }
            
            
            public bool Exists(Predicate<Role> match)
            {
                return list.Exists(match);
            }
            
            public Role Find(Predicate<Role> match)
            {
                return list.Find(match);
            }
            
            public List<Role> FindAll(Predicate<Role> match)
            {
                return list.FindAll(match);
            }
            
            public int FindIndex(Predicate<Role> match)
            {
                return list.FindIndex(match);
            }
            
            public int FindIndex(int startIndex, Predicate<Role> match)
            {
                return list.FindIndex(startIndex, match);
            }
            
            public int FindIndex(int startIndex, int count, Predicate<Role> match)
            {
                return list.FindIndex(startIndex, count, match);
            }
            
            public Role FindLast(Predicate<Role> match)
            {
                return list.FindLast(match);
            }
            
            public int FindLastIndex(Predicate<Role> match)
            {
                return list.FindLastIndex(match);
            }
            
            public int FindLastIndex(int startIndex, Predicate<Role> match)
            {
                return list.FindLastIndex(startIndex, match);
            }
            
            public int FindLastIndex(int startIndex, int count, Predicate<Role> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }
            
            public void ForEach(Action<Role> action)
            {
                list.ForEach(action);
            }
            
            /// <summary>
            /// Returning the struct enumerator of List&lt;Role&gt; is what lets foreach run over
            /// this class without any enumerable interface.
            /// </summary>
            public List<Role>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
            
            public List<Role> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }
            
            public int IndexOf(Role item)
            {
                return list.IndexOf(item);
            }
            
            public int IndexOf(Role item, int index)
            {
                return list.IndexOf(item, index);
            }
            
            public int IndexOf(Role item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }
            
            public void Insert(int index, Role item)
            {
                list.Insert(index, item);
            }
            
            public void InsertRange(int index, IEnumerable<Role> collection)
            {
                list.InsertRange(index, collection);
            }
            
            public int LastIndexOf(Role item)
            {
                return list.LastIndexOf(item);
            }
            
            public int LastIndexOf(Role item, int index)
            {
                return list.LastIndexOf(item, index);
            }
            
            public int LastIndexOf(Role item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }
            
            /// <summary>
            /// Removes the first role that is equal by Role's equality, and returns false when none
            /// is found.
            /// </summary>
            public bool Remove(Role item)
            {
                return list.Remove(item);
            }
            
            public int RemoveAll(Predicate<Role> match)
            {
                return list.RemoveAll(match);
            }
            
            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }
            
            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }
            
            public void Reverse()
            {
                list.Reverse();
            }
            
            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }
            
            /// <summary>
            /// Sorts with Comparer&lt;Role&gt;.Default.
            /// </summary>
            public void Sort()
            {
                list.Sort();
            }
            
            public void Sort(Comparison<Role> comparison)
            {
                list.Sort(comparison);
            }
            
            public void Sort(IComparer<Role> comparer)
            {
                list.Sort(comparer);
            }
            
            public void Sort(int index, int count, IComparer<Role> comparer)
            {
                list.Sort(index, count, comparer);
            }
            
            public Role[] ToArray()
            {
                return list.ToArray();
            }
            
            public void TrimExcess()
            {
                list.TrimExcess();
            }
            
            public bool TrueForAll(Predicate<Role> match)
            {
                return list.TrueForAll(match);
            }
            
            
        }

        /// <summary>
        /// Columns that filters accept. WhereTerm and WhereTerms parse column names against this
        /// enum, so Enabled, Description and _RowVersion cannot be filtered by name.
        /// SearchAllColumns walks all four values, _Id and SystemRole included.
        /// </summary>
        public enum IndexedSQLColumns
        {
            _Id,
            Name,
            Source,
            SystemRole,
        }

        /// <summary>
        /// Every stored column, in the order Read consumes them. OrderByTerm parses names against
        /// this enum, so any of these can be sorted on.
        /// </summary>
        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Name,
            Enabled,
            Source,
            Description,
            SystemRole,
        }

        public class ColumnInformation
        {
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                // Enum.Parse throws ArgumentException for a name that is not a SQLColumns member.
                // It also accepts numeric text, so "2" gives Name.
                var value = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return GetFromEnum(value);
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch(column)
                {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.Name: return Name;
                    case SQLColumns.Enabled: return Enabled;
                    case SQLColumns.Source: return Source;
                    case SQLColumns.Description: return Description;
                    case SQLColumns.SystemRole: return SystemRole;
                    // Reached for a value outside the enum, for example when GetFromName parses
                    // numeric text such as "99".
                    default: throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch(column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                    case IndexedSQLColumns.Name: return Name;
                    case IndexedSQLColumns.Source: return Source;
                    case IndexedSQLColumns.SystemRole: return SystemRole;
                    default: throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary);
            /// <summary>
            /// Length bounds 0 to 128 agree with the Name setter's 128-character limit.
            /// </summary>
            public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, 0, 128);
            public static readonly Column Enabled = new Column("Enabled", Datatype.Bit);
            /// <summary>
            /// Bounds 3 to 9 cover the three allowed values: SQL has three characters and Pervasive
            /// has nine.
            /// </summary>
            public static readonly Column Source = new Column("Source", Datatype.NVarchar, false, 3, 9);
            /// <summary>
            /// Description is the only column built with true, and the only one Read checks for
            /// DBNull.
            /// </summary>
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true);
            public static readonly Column SystemRole = new Column("SystemRole", Datatype.Bit);
        }

        public class WhereTerm : global::Sage.SQL.WhereTerm
        {
            /// <summary>
            /// String column names are parsed against IndexedSQLColumns, so a name outside the four
            /// indexed columns throws ArgumentException. The values then go through CastColumn for
            /// that column. The Column overload skips both the parsing and the casting.
            /// </summary>
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values)) { }
            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values) { }
        }

        public class WhereTerms : List<WhereTerm>
        {
            /// <summary>
            /// Operator that joins this group's terms and inner groups. It is And unless a
            /// constructor says otherwise.
            /// </summary>
            private DyadicOperator dyadic = DyadicOperator.And;
            /// <summary>
            /// Nested groups, rendered in brackets after the group's own terms and bound after
            /// them.
            /// </summary>
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            public WhereTerms() : base() { }
            public WhereTerms(string dyadicOperator) { dyadic = (DyadicOperator)dyadicOperator; }
            public WhereTerms(DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }

            public void Add(string columnName, string op, params object[] values)
            {
                // The string forms parse the column name, and the operator where it is a string,
                // then end in the IndexedSQLColumns overload. Case sensitivity is false unless it
                // is given.
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                // Terms added here use the Column constructor, so values are passed as given and
                // not converted by CastColumn.
                var sqlColumn = ColumnInformation.GetFromIndexedEnum(column);
                var term = new WhereTerm(sqlColumn, op, values);
                term.CaseSensitive = caseSensitive;
                Add(term);
            }
            public void Add(WhereTerms inner)
            {
                // Adds a nested group, not a term. It counts toward ToString's emptiness check but
                // not toward Count.
                innerTerms.Add(inner);
            }

            /// <summary>
            /// Adds one OR group with a Contains test per column on the whole criteria string. The
            /// string is not split, unlike in GridSearch, which splits it into terms.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var searchColumns = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    searchColumns.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchColumns);
            }
            /// <summary>
            /// Add parses each column name as IndexedSQLColumns, so an unknown name throws.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var searchColumns = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    searchColumns.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchColumns);
            }
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var searchColumns = new WhereTerms(DyadicOperator.Or);
                foreach (var column in ((IndexedSQLColumns[])(Enum.GetValues(typeof(IndexedSQLColumns)))))
                {
                    searchColumns.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchColumns);
            }

            public override string ToString()
            {
                // Empty only when the group has neither terms nor inner groups. Otherwise the
                // clause gets WHERE and an extra pair of brackets.
                if (Count == 0 && innerTerms.Count == 0)
                    return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                var terms = new List<string>();
                foreach (var item in this)
                    terms.Add(item.ToString());
                foreach (var item in innerTerms)
                    terms.Add(item.CreateClause());
                // Pieces are joined with ") op (", where op is the operator's text, and the whole
                // is wrapped in "((" and "))". Terms t1 and t2 give ((t1) op (t2)), and ToString
                // turns that into WHERE ((((t1) op (t2)))).
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }

            public void BindParameters(Command command)
            {
                // Binds this group's terms and then every inner group's, recursively, following
                // the same walk CreateClause uses for the text.
                foreach (var item in this)
                    item.BindParameters(command);
                foreach (var item in innerTerms)
                    item.BindParameters(command);
            }

            public bool NeedsDateNow()
            {
                foreach (var item in this)
                {
                    if (item.NeedsDateNowDeclaration())
                        return true;
                }
                foreach (var item in innerTerms)
                {
                    if (item.NeedsDateNow())
                        return true;
                }
                return false;
            }
        }

        public class OrderByTerm : global::Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// Column names are parsed against SQLColumns, so an unknown name throws
            /// ArgumentException, and the enum's own spelling is what reaches the base class.
            /// </summary>
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction) { }
        }

        public class OrderByTerms : List<OrderByTerm>
        {
            /// <summary>
            /// Defaults to no paging: skip 0 and take int.MaxValue.
            /// </summary>
            public OrderByTerms() : base() { Skip = 0; Take = int.MaxValue; TotalRowCount = 0; }
            public OrderByTerms(int skip, int take) : base() { Skip = skip; Take = take; }

            public int Skip { get; set; }
            /// <summary>
            /// Take can only be set by a constructor or a subclass, while Skip stays publicly
            /// settable.
            /// </summary>
            public int Take { get; protected set; }
            /// <summary>
            /// Written by the criteria select methods after the query runs: the COUNT_BIG result
            /// when paging is on, otherwise the number of rows read.
            /// </summary>
            public long TotalRowCount { get; set; }
            /// <summary>
            /// A bare column name sorts ascending.
            /// </summary>
            public void Add(string columnName) { Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
            public void Add(string columnName, string direction) { Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, string direction = @"ASC") { Add(new OrderByTerm(column, direction)); }
            public void Add(string columnName, OrderByDirection direction) { Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, OrderByDirection direction) { Add(new OrderByTerm(column, direction)); }

            public override string ToString()
            {
                if (Count == 0)
                    return string.Empty;
                var result = string.Format("ORDER BY {0}", string.Join(", ", this));
                // The OFFSET and FETCH part is added only when paging is on; with Skip 20 and Take
                // 10 the text ends OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY. With no terms the
                // method returns an empty string even when Skip or Take are set, since OFFSET
                // needs an ORDER BY in SQL Server.
                if (Skip != 0 || Take != int.MaxValue)
                    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                return result;
            }
        }

        /// <summary>
        /// Table subtype for naming sub-tables. Its implicit conversion from string lets callers
        /// pass names such as "Security.Role.Users" straight into the params arrays.
        /// </summary>
        public class SubTable : Table
        {
            public SubTable(string name) : base(name) { }
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
        #endregion Internal Type-specific Code
    }
}

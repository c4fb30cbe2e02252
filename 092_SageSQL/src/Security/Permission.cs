using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Sage.SQL.Security
{
    /// <summary>
    ///     Represents a row in the [Security].[Permission] SQL database table.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class Permission : GuidRecord
    {
        // fields
        private string _ObjectName;
        private string _Statement;
        private string _DatabaseName;

        /// <summary>
        ///     Gets or sets the ObjectName property.  ObjectName cannot be null, and must have a maximum Utf8StringLength of 261.
        /// </summary>
        public string ObjectName
        {
            get
            {
                return _ObjectName;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException("ObjectName", "Sage.SQL.Security.Permission.ObjectName cannot be null.");
                // The limit counts UTF-16 chars, so 261 chars is accepted and 262 throws.
                if (value.Length > 261)
                    throw new ArgumentOutOfRangeException("ObjectName", "Sage.SQL.Security.Permission.ObjectName.Length cannot be greater than 261.");

                _ObjectName = value;
                // Every successful set stamps _Modified with the current UTC time, even when the
                // value is unchanged.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        ///     Gets or sets the Statement property.  Statement cannot be null.
        /// </summary>
        public string Statement
        {
            get
            {
                return _Statement;
            }

            set
            {
                // Statement has no length limit, only the null check.
                if (value == null)
                    throw new ArgumentNullException("Statement", "Sage.SQL.Security.Permission.Statement cannot be null.");

                _Statement = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        ///     Gets or sets the DatabaseName property.  DatabaseName can be null, and must have a maximum Utf8StringLength of 128.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return _DatabaseName;
            }

            set
            {
                // Null is allowed. Only non-null values longer than 128 chars are rejected.
                if (value != null && value.Length > 128)
                    throw new ArgumentOutOfRangeException("DatabaseName", "Sage.SQL.Security.Permission.DatabaseName.Length cannot be greater than 128.");

                _DatabaseName = value;
                _Modified = DateTime.UtcNow;
            }
        }

        // select
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Skip and take go to the procedure as parameters. The defaults, 0 and
                // int.MaxValue, return every row.
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦S]"))
                    if (reader.HasRows)
                        Read(reader, result);
            }
            // This clears the flag even when no rows came back and Read was never called.
            result._Dirty = false;
            return result;
        }

        // select list
        public static List<Permission> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<Permission> result = new List<Permission>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦S]"))
                    if (reader.HasRows)
                        Read(reader, result);
            }
            return result;
        }

        // select one
        public static Permission SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦B¦_Id]"))
                {
                    // Only the first row is read. Any further rows are ignored.
                    if (reader.HasRows && reader.Read())
                    {
                        Permission result = new Permission();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            // A null return means no row has that _Id.
            return null;
        }

        // select by
        public static PrimaryKeyContainer Select_By_ObjectName(Transaction transaction, string ObjectName, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // The value is passed as a parameter, never placed into the query text.
                command.SetParameter("ObjectName", ObjectName);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦B¦ObjectName]"))
                    if (reader.HasRows)
                        Read(reader, result);
            }
            return result;
        }

        // select by
        public static PrimaryKeyContainer Select_By_DatabaseName(Transaction transaction, string DatabaseName, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("DatabaseName", DatabaseName);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦B¦DatabaseName]"))
                    if (reader.HasRows)
                        Read(reader, result);
            }
            return result;
        }

        // select list by
        public static List<Permission> SelectList_By_ObjectName(Transaction transaction, string ObjectName, int skip = 0, int take = int.MaxValue)
        {
            List<Permission> result = new List<Permission>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("ObjectName", ObjectName);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦B¦ObjectName]"))
                    if (reader.HasRows)
                        Read(reader, result);
            }
            return result;
        }

        // select list by
        public static List<Permission> SelectList_By_DatabaseName(Transaction transaction, string DatabaseName, int skip = 0, int take = int.MaxValue)
        {
            List<Permission> result = new List<Permission>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("DatabaseName", DatabaseName);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦B¦DatabaseName]"))
                    if (reader.HasRows)
                        Read(reader, result);
            }
            return result;
        }

        // select with criteria
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    // The default ordering by _Id uses Skip 0 and Take int.MaxValue, so no OFFSET
                    // is emitted and no count query runs.
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                // Paging is in effect whenever Skip or Take differs from its default. The same
                // test in OrderByTerms.ToString decides whether OFFSET/FETCH is emitted, so a
                // count result set is produced exactly when the page can be smaller than the full
                // match. For example, Skip 20 with Take 10 adds a leading COUNT_BIG query; Skip 0
                // with Take int.MaxValue does not.
                bool hasTotalRows = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                // Parameters are bound once on the shared command. Both the count query and the id
                // query use the same WHERE text, so they refer to the same parameter names.
                whereTerms.BindParameters(command);
                // DateNowDeclaration only used when match records from [Security].[Permission]
                string DateNowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                    DateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                string totalCount = string.Empty;
                if (hasTotalRows)
                    totalCount = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Permission] {0};", whereTerms);

                // The batch runs in this order: the @Now/@NowDate declarations, the optional total
                // count, then the ordered and paged ids collected into the table variable, then
                // the procedure that returns full rows. The declarations must come first because
                // both the count and the id query can refer to @Now. The count must come before
                // the procedure so that it is the first result set the reader sees.
                string commandText = string.Format(
                    "{2}\r\n{3}\r\n" +
                    "DECLARE @_Ids [Security].[Permission.Ids¦T];\r\n" +
                    "INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[Permission] {0} {1};\r\n" +
                    "EXEC [Security].[Permission¦B¦_Ids] @_Ids;",
                    whereTerms, orderBy, DateNowDeclaration, totalCount);

                // The collation adjustment is applied only after every part of the batch has been
                // assembled, so it covers the WHERE, ORDER BY and count text alike.
                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                using (Reader reader = command.ExecuteQuery(commandText))
                {
                    // With paging, the first result set is the single COUNT_BIG value and the rows
                    // follow after NextResult. Reading them in the other order would treat the
                    // count as a Permission row.
                    if (hasTotalRows)
                    {
                        if (reader.HasRows)
                            if (reader.Read())
                                orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result);
                        // Without paging, every matching row was returned, so the loaded count is
                        // the total. An empty result gives 0.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        // select list with criteria
        public static List<Permission> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<Permission> result = new List<Permission>();
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                // Paging is in effect whenever Skip or Take differs from its default. This matches
                // the OFFSET/FETCH test in OrderByTerms.ToString, so a count result set is
                // produced exactly when paging applies.
                bool hasTotalRows = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                // Binding happens once and serves both the count query and the id query, which
                // share the same WHERE text.
                whereTerms.BindParameters(command);
                // DateNowDeclaration only used when match records from [Security].[Permission]
                string dateNowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                string totalCount = string.Empty;
                if (hasTotalRows)
                    totalCount = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Permission] {0};", whereTerms);

                // The batch runs in this order: date declarations, optional total count, ordered
                // and paged ids into the table variable, then the procedure that returns full
                // rows. The count must be the first result set when paging is on.
                string commandText = string.Format(
                    "{2}\r\n{3}\r\n" +
                    "DECLARE @_Ids [Security].[Permission.Ids¦T];\r\n" +
                    "INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[Permission] {0} {1};\r\n" +
                    "EXEC [Security].[Permission¦B¦_Ids] @_Ids;",
                    whereTerms, orderBy, dateNowDeclaration, totalCount);

                // The collation adjustment is applied only after every part of the batch has been
                // assembled.
                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                using (Reader reader = command.ExecuteQuery(commandText))
                {
                    // With paging, the count is read first and the rows come after NextResult.
                    // Without paging, the number of loaded rows is used as the total.
                    if (hasTotalRows)
                    {
                        if (reader.HasRows)
                            if (reader.Read())
                                orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///     Defaults to List ordered by Id.
        /// </summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            // With no ordering given, a default OrderByTerms with Skip 0 and Take int.MaxValue is
            // used. No count query runs, and TotalRowCount equals the number of rows loaded.
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            // TotalRowCount is copied from orderBy because SelectList_WithCriteriaOrderBy writes
            // the count back into that object.
            result.TotalRowCount = orderBy.TotalRowCount;
            return result;
        }

        /// <summary>
        ///     Allows for a white-space-based search.  Double-quote demarcated text is respected.
        /// </summary>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // break the search criteria up based on whitespace
            var parser = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            // Whitespace separates words, and a double-quoted run is kept as one word without its
            // quotes. For example, `read "my table"` gives the words read and my table. An empty
            // pair of quotes yields an empty word, which is dropped below. Regex.Matches throws
            // ArgumentNullException when criteria is null.
            var words = parser.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            // The column groups are ORed together. Within each group the words are ANDed, so a row
            // matches when a single column contains every word.
            var innerWhereTerms = new WhereTerms(DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns)
            {
                WhereTerms columnWhereTerms = new WhereTerms(DyadicOperator.And);
                foreach (string word in words.Where(x => string.IsNullOrEmpty(x) == false))
                    columnWhereTerms.Add(column, ComparisonOperator.Contains, word);

                innerWhereTerms.Add(columnWhereTerms);
            }

            var outerWhereTerms = new WhereTerms(DyadicOperator.And);
            // Caller terms are ANDed with the search, so the search can only narrow the caller's
            // filter. Empty or null caller terms are left out entirely.
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                outerWhereTerms.Add(whereTerms);
            if (searchColumns.Count > 0 && words.Any(x => string.IsNullOrEmpty(x) == false))
                outerWhereTerms.Add(innerWhereTerms);
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, outerWhereTerms, orderBy);
        }

        // select count with criteria
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string commandText = string.Format(
                    "SELECT COUNT_BIG(*) FROM [Security].[Permission] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                    commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;

                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                // COUNT_BIG returns bigint, which comes back as a long.
                return (long)command.ExecuteScalar(commandText);
            }
        }

        // check if row exists
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string commandText = string.Format(
                    "IF (EXISTS(SELECT * FROM [Security].[Permission] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                    commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;

                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                // The CASE-like IF always yields exactly one bit value, so the cast to bool has a
                // value even when no row exists.
                return (bool)command.ExecuteScalar(commandText);
            }
        }

        /// <summary>
        ///     Uses the [Security].[Permission¦P] WITH <see cref="Record._RowVersion"/> stored procedure or an INSERT INTO command to effectively push the record to the database.
        ///     Sets the <see cref="GuidRecord._Id"/>, <see cref="Record._RowVersion"/>, and <see cref="Record.Created"/> properties.
        /// </summary>
        public static void Upsert(Transaction transaction, Permission item)
        {
            // Clean items are skipped, and no database call is made for them.
            if (item._Dirty)
            {
                using (Command command = transaction.CreateCommand())
                {
                    BindParametersForUpsert(command, item);
                    using (Reader reader = command.ExecuteStoredProcedure("[Security].[Permission¦P]"))
                        if (reader.HasRows)
                            if (reader.Read())
                            {
                                // The procedure returns the stored row in the same column order as
                                // the select procedures. Reading from 0 refreshes _Id and
                                // _RowVersion from the database.
                                int parameterIndex = 0; // re-set readerColumn start position
                                Read(reader, item, ref parameterIndex);
                            }
                }
            }
        }

        /// <summary>
        ///     Uses the [Security].[Permission¦P] WITH UDT stored procedure to effectively push all the database records to match this set.
        /// </summary>
        public static void Upsert(Transaction transaction, PrimaryKeyContainer items)
        {
            // The container deletes its removed items first and then upserts the rest. Clearing
            // the container flag afterwards leaves _Dirty true only if a child is still dirty.
            items.Upsert(transaction);
            items._Dirty = false;
        }

        /// <summary>
        ///     Uses the [Security].[Permission¦P] WITH <see cref="Record._RowVersion"/> stored procedure repeatedly to effectively push the database records to match this set.
        ///     Sets the <see cref="GuidRecord._Id"/>, <see cref="Record._RowVersion"/>, and <see cref="Record.Created"/> properties for each item.
        /// </summary>
        public static void Upsert(Transaction transaction, List<Permission> items)
        {
            // Each item is pushed by its own procedure call, and clean items are skipped.
            foreach (Permission item in items)
                Upsert(transaction, item);
        }

        /// <summary>
        ///     Uses the [Security].[Permission¦D] WITH <see cref="Record._RowVersion"/> stored procedure to remove the record from the database.
        /// </summary>
        public static void Delete(Transaction transaction, Permission item)
        {
            using (Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, item);
                // The reader is disposed at once because the delete procedure returns nothing that
                // is read.
                command.ExecuteStoredProcedure("[Security].[Permission¦D]").Dispose();
            }
        }

        /// <summary>
        ///     Uses the [Security].[Permission¦X] WTIH UDT stored procedure to remove the records from the database.
        /// </summary>
        public static void Delete(Transaction transaction, PrimaryKeyContainer items)
        {
            using (Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure("[Security].[Permission¦X]").Dispose();
            }
        }

        /// <summary>
        ///     Uses the [Security].[Permission¦D] WITH <see cref="Record._RowVersion"/> stored procedure repeatedly to remove the records from the database.
        /// </summary>
        public static void Delete(Transaction transaction, List<Permission> items)
        {
            // Each item is deleted by its own procedure call carrying its own _RowVersion.
            foreach (Permission item in items)
                Delete(transaction, item);
        }

        /// <summary>
        ///     Returns an array of all SQL column names used by the [Security].[Permission¦S] stored procedure
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[]
        {
            "_Id",
            "_RowVersion",
            "ObjectName",
            "Statement",
            "DatabaseName"
        };
        /// <summary>
        ///     Redundant version of the SQLColumnNames field.
        /// </summary>
        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }

        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SQL.Security.Permission¦UnitTest" };

        /// <summary>
        ///     Binds the parameters for the UPDATE, INSERT INTO, AND SELECT stored procedure used by the <see cref="Upsert(Transaction, Permission)"/> method.
        /// </summary>
        private static void BindParametersForUpsert(Command command, Permission item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@ObjectName", item.ObjectName);
            command.SetParameter("@Statement", item.Statement);
            // A null DatabaseName is sent as DBNull so the column is stored as NULL.
            if (item.DatabaseName == null)
                command.SetParameter("@DatabaseName", DBNull.Value);
            else
                command.SetParameter("@DatabaseName", item.DatabaseName);

            // The record is enrolled in the command's transaction after its parameters are bound.
            command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        ///     Binds the parameters for the DELETE stored procedure used by the <see cref="Delete(Transaction, Permission)"/> method.
        /// </summary>
        private static void BindParametersForDelete(Command command, Permission item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        /// <summary>
        ///     Binds the parameters for the DELETE stored procedure for a user defined table type used by the <see cref="Delete(Transaction, PrimaryKeyContainer)"/> method.
        /// </summary>
        private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
        {
            using (DataTable keyTable = new DataTable("[Security].[Permission¦X]"))
            {
                // The column order, _Id then _RowVersion, is the order the rows are added in
                // below.
                keyTable.Columns.Add("_Id", typeof(Guid));
                keyTable.Columns.Add("_RowVersion", typeof(byte[]));
                foreach (Permission item in items.Values)
                    keyTable.Rows.Add(item._Id, item._RowVersion);

                // The whole set is sent as one table-valued parameter, so all rows go to the
                // database in a single call.
                command.SetParameter("items", keyTable);
            }
        }

        /// <summary>
        ///     Reads the <see cref="Permission"/> items from a completed SqlDataReader.
        /// </summary>
        public static void Read(Reader reader, Permission item, ref int columnIndex)
        {
            // The reading order must match SQLColumnNames: _Id, _RowVersion, ObjectName,
            // Statement, DatabaseName. Every select and upsert procedure is read through this
            // method.
            item._Id = reader.GetGuid(columnIndex++); // _Id
            // A row version is 8 bytes long.
            item._RowVersion = reader.GetByteArray(columnIndex++, 8); // _RowVersion

            // The value goes through the property setters, so a stored value that breaks the
            // length or null rules throws here. Each assignment also updates _Modified.
            item.ObjectName = reader.GetString(columnIndex++);
            item.Statement = reader.GetString(columnIndex++);
            // DatabaseName is the only nullable column. A NULL is mapped to a null string instead
            // of calling GetString on it.
            if (!reader.IsDBNull(columnIndex))
                item.DatabaseName = reader.GetString(columnIndex);
            else
                item.DatabaseName = null;
            // The index advances past DatabaseName whether or not it was NULL, so a caller reading
            // more columns after this one stays aligned.
            ++columnIndex;

            // Enroll in the transaction
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        ///     Reads the <see cref="Permission"/> item from a completed SqlDataReader.
        /// </summary>
        public static void Read(Reader reader, Permission item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <summary>
        ///     Reads a SqlDataReader containing <see cref="Permission"/> records.
        /// </summary>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            // Every row starts at column 0. A duplicate _Id makes the SortedDictionary Add throw
            // ArgumentException.
            while (reader.Read())
            {
                int columnIndex = 0;
                Permission new_Permission = new Permission();
                new_Permission.Database = reader.Command.Transaction.Connection.Database; // fill in db

                Read(reader, new_Permission, ref columnIndex);
                result.Add(new_Permission._Id, new_Permission);
            }
            // Add marks the container dirty, so the flag is cleared once loading ends. Rows just
            // read from the database count as unmodified.
            result._Dirty = false;
        }

        /// <summary>
        ///     Reads a SqlDataReader containing <see cref="Permission"/> records.
        /// </summary>
        public static void Read(Reader reader, List<Permission> orderedResult)
        {
            // The rows are kept in the order the reader returns them, which is the ORDER BY order
            // for the criteria queries. Duplicates are allowed.
            while (reader.Read())
            {
                int columnIndex = 0;
                Permission new_Permission = new Permission();
                new_Permission.Database = reader.Command.Transaction.Connection.Database; // fill in db
                Read(reader, new_Permission, ref columnIndex);
                orderedResult.Add(new_Permission);
            }
        }

        /// <summary>
        ///     Attempts to convert each value of the array to the right type for the [Security].[Permission] column.
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.ObjectName:
                        // Values are converted to string, so for example a number 5 becomes "5"
                        // before it is bound.
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.DatabaseName:
                        result.Add(Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }

        /// <summary>
        ///     Attempts to convert each value of the array to the right type for the [Security].[Permission] column.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        // The value is parsed from its text form. Text that is not a Guid throws
                        // FormatException, and a null value throws NullReferenceException.
                        result.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.ObjectName:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Statement:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.DatabaseName:
                        result.Add(Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }
        /// <summary>
        ///     Indexed SQL columns from the [Security].[Permission] table.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>
            /// Only these columns can be used in WhereTerm filters. Statement and _RowVersion are
            /// absent, so filters on them fail in Enum.Parse.
            /// </summary>
            _Id,
            ObjectName,
            DatabaseName
        }
        /// <summary>
        ///     Every SQL column from the [Security].[Permission] table.
        /// </summary>
        public enum SQLColumns
        {
            /// <summary>
            /// The member order matches SQLColumnNames and the order in which Read takes columns.
            /// </summary>
            _Id,
            _RowVersion,
            ObjectName,
            Statement,
            DatabaseName
        }

        // nested classes
        /// <summary>
        ///     <see cref="GuidRecord.PrimaryKey"/> for the <see cref="Permission"/> class.
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="Permission.PrimaryKey"/> class.
            /// </summary>
            public PrimaryKey(Permission.PrimaryKey other)
                : base(other)
            {
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="Permission.PrimaryKey"/> class.
            /// </summary>
            public PrimaryKey(Permission item)
                : base(item)
            {
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="Permission.PrimaryKey"/> class.
            /// </summary>
            public PrimaryKey(Guid id)
                : base(id)
            {
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="Permission.PrimaryKey"/> class.
            /// </summary>
            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }
            /// <summary>
            /// Operator overload to allow using <see cref="Permission.PrimaryKey"/> objects like their enclosed <see cref="Guid"/> type.
            /// </summary>
            public static implicit operator Guid(PrimaryKey key)
            {
                // A null key throws NullReferenceException here.
                return key.Id;
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="Permission.PrimaryKey"/> class.
            /// </summary>
            public static implicit operator PrimaryKey(Permission item)
            {
                // The key is taken from the item's current _Id, so an item whose _Id changes later
                // no longer matches the key it was stored under.
                return new PrimaryKey(item._Id);
            }
        }
        /// <summary>
        ///     Dictionary of <see cref="Permission.PrimaryKey"/> references to <see cref="Permission"/> items.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Permission>
        {
            private bool _dirty;
            private List<Permission> _deleted = new List<Permission>();

            /// <summary>
            ///     Create a standard List from the Values
            /// </summary>
            public List<Permission> ToList()
            {
                return this.Values.ToList();
            }

            /// <summary>
            ///     Can be used to store the total number of rows that exist in the database (significantly greater than the number of rows loaded) for analytical purposes.
            /// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            ///     Indicates that this <see cref="PrimaryKeyContainer"/> was modified outside of the constructor, and was not properly loaded (or stored) within a database.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    // The container reports dirty when any child is dirty, even if its own flag is
                    // false. Setting the flag cannot clear a child's state.
                    foreach (Permission child in Values)
                        if (child._Dirty)
                            return true;

                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            /// <summary>
            ///     Enrolls all the <see cref="Permission"/> members of this <see cref="PrimaryKeyContainer"/> in the given <see cref="Transaction"/>
            ///     if they were loaded from the database with it.  This initializes their <see cref="Record._RowVersion"/> properties.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (Permission item in Values)
                    transaction.EnrollRecord(item);
            }

            /// <summary>
            ///     Adds a <see cref="Permission"/> item to this container using the given key.
            /// </summary>
            public new void Add(PrimaryKey key, Permission item)
            {
                base.Add(key, item);
                // Any add made outside Read leaves the container dirty until it is stored or the
                // flag is reset.
                _dirty = true;
            }

            /// <summary>
            ///     Adds a <see cref="Permission"/> item to this container.
            /// </summary>
            public void Add(Permission item)
            {
                // The key comes from the item's _Id. A second item with the same _Id throws
                // ArgumentException.
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            /// <summary>
            ///     Removes the given <see cref="Permission"/> reference from this container.
            /// </summary>
            public new void Clear()
            {
                // The items are recorded for deletion before the dictionary is emptied. Otherwise
                // Upsert would have nothing left to delete.
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }

            /// <summary>
            ///     Removes the given <see cref="Permission"/> reference from this container.
            /// </summary>
            public new bool Remove(PrimaryKey key)
            {
                // A missing key returns false before anything is recorded. A key that is found is
                // recorded for deletion before it is removed.
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }

            /// <summary>
            ///     Upserts the contained <see cref="Permission"/> items into the database, and sets <see cref="Record._RowVersion"/> for each item.
            /// </summary>
            public void Upsert(Transaction transaction)
            {
                // Deletes run before upserts, so a removed row is gone from the database before
                // the remaining rows are pushed.
                foreach (Permission item in this._deleted)
                    Permission.Delete(transaction, item);
                this._deleted.Clear();

                foreach (Permission item in this.Values)
                    Permission.Upsert(transaction, item);
            }
        }

        /// <summary>
        ///     Wrapper around list of <see cref="Permission"/>.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<Permission> list = new List<Permission>();
            public EnhancedList()
            {
            }
            public EnhancedList(int capacity)
            {
                this.list.Capacity = capacity;
            }
            public EnhancedList(List<Permission> other)
            {
                // The given list is used directly, not copied. Changes through either reference
                // are visible in both.
                this.list = other;
            }
            // methods
            //  PUBLIC

            /// <summary>
            ///     Generic IList
            /// </summary>
            public void Add(Permission item)
            {
                this.list.Add(item);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void AddRange(IEnumerable<Permission> items)
            {
                this.list.AddRange(items);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int BinarySearch(Permission item)
            {
                return this.list.BinarySearch(item);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int BinarySearch(Permission item, IComparer<Permission> comparer)
            {
                return this.list.BinarySearch(item, comparer);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int BinarySearch(int index, int count, Permission item, IComparer<Permission> comparer)
            {
                return this.list.BinarySearch(index, count, item, comparer);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int Capacity
            {
                get
                {
                    return this.list.Capacity;
                }
                set
                {
                    this.list.Capacity = value;
                }
            }
            /// <summary>
            ///     Generic ICollection
            /// </summary>
            public void Clear()
            {
                this.list.Clear();
            }
            /// <summary>
            ///     Generic ICollection
            /// </summary>
            public bool Contains(Permission item)
            {
                return this.list.Contains(item);
            }
            /// <summary>
            ///     Generic ICollection
            /// </summary>
            public void CopyTo(Permission[] array)
            {
                this.list.CopyTo(array);
            }
            /// <summary>
            ///     Generic ICollection
            /// </summary>
            public void CopyTo(Permission[] array, int arrayIndex)
            {
                this.list.CopyTo(array, arrayIndex);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void CopyTo(int index, Permission[] array, int arrayIndex, int count)
            {
                this.list.CopyTo(index, array, arrayIndex, count);
            }
            /// <summary>
            ///     Generic ICollection
            /// </summary>
            public int Count
            {
                get
                {
                    return this.list.Count;
                }
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public bool Exists(Predicate<Permission> match)
            {
                return this.list.Exists(match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public Permission Find(Predicate<Permission> match)
            {
                return this.list.Find(match);
            }

            /// <summary>
            ///     Related to List
            /// </summary>
            public List<Permission> FindAll(Predicate<Permission> match)
            {
                return this.list.FindAll(match);
            }

            /// <summary>
            ///     Related to List
            /// </summary>
            public int FindIndex(Predicate<Permission> match)
            {
                return this.list.FindIndex(match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int FindIndex(int startIndex, Predicate<Permission> match)
            {
                return this.list.FindIndex(startIndex, match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int FindIndex(int startIndex, int count, Predicate<Permission> match)
            {
                return this.list.FindIndex(startIndex, count, match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public Permission FindLast(Predicate<Permission> match)
            {
                return this.list.FindLast(match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int FindLastIndex(Predicate<Permission> match)
            {
                return this.list.FindLastIndex(match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int FindLastIndex(int startIndex, Predicate<Permission> match)
            {
                return this.list.FindLastIndex(startIndex, match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int FindLastIndex(int startIndex, int count, Predicate<Permission> match)
            {
                return this.list.FindLastIndex(startIndex, count, match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void ForEach(Action<Permission> action)
            {
                this.list.ForEach(action);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public List<Permission>.Enumerator GetEnumerator()
            {
                return this.list.GetEnumerator();
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public List<Permission> GetRange(int index, int count)
            {
                return this.list.GetRange(index, count);
            }
            /// <summary>
            ///     Generic IList
            /// </summary>
            public int IndexOf(Permission item)
            {
                return this.list.IndexOf(item);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int IndexOf(Permission item, int index)
            {
                return this.list.IndexOf(item, index);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int IndexOf(Permission item, int index, int count)
            {
                return this.list.IndexOf(item, index, count);
            }
            /// <summary>
            ///     Generic IList
            /// </summary>
            public void Insert(int index, Permission item)
            {
                this.list.Insert(index, item);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void InsertRange(int index, IEnumerable<Permission> collection)
            {
                this.list.InsertRange(index, collection);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int LastIndexOf(Permission item)
            {
                return this.list.LastIndexOf(item);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int LastIndexOf(Permission item, int index)
            {
                return this.list.LastIndexOf(item, index);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int LastIndexOf(Permission item, int index, int count)
            {
                return this.list.LastIndexOf(item, index, count);
            }
            /// <summary>
            ///     Generic ICollection
            /// </summary>
            public bool Remove(Permission item)
            {
                return this.list.Remove(item);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public int RemoveAll(Predicate<Permission> match)
            {
                return this.list.RemoveAll(match);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void RemoveAt(int index)
            {
                this.list.RemoveAt(index);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void RemoveRange(int index, int count)
            {
                this.list.RemoveRange(index, count);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void Reverse()
            {
                this.list.Reverse();
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void Reverse(int index, int count)
            {
                this.list.Reverse(index, count);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void Sort()
            {
                this.list.Sort();
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void Sort(Comparison<Permission> comparison)
            {
                this.list.Sort(comparison);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void Sort(IComparer<Permission> comparer)
            {
                this.list.Sort(comparer);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void Sort(int index, int count, IComparer<Permission> comparer)
            {
                this.list.Sort(index, count, comparer);
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public Permission[] ToArray()
            {
                return this.list.ToArray();
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public void TrimExcess()
            {
                this.list.TrimExcess();
            }
            /// <summary>
            ///     Related to List
            /// </summary>
            public bool TrueForAll(Predicate<Permission> match)
            {
                return this.list.TrueForAll(match);
            }
            /// <summary>
            ///     Allows using a <see cref="EnhancedList"/> as its underlying <see cref="List{T}"/> type.
            /// </summary>
            public static implicit operator List<Permission>(EnhancedList eList)
            {
                // The same inner list is returned, not a copy.
                return eList.list;
            }

            /// <summary>
            /// The total row count indicates the total number of rows in the database that match the given criteria.  This can be used to count more records than maximally allowed in the memory constraint list.
            /// </summary>
            public long TotalRowCount { get; set; }
        }

        public class ColumnInformation
        {
            public static readonly Column _Id = new Column(
                "_Id",
                Datatype.UniqueIdentifier,
                false,      // AllowsNulls
                null,       // MinimumIntegerValue
                null,       // MaximumIntegerValue
                null,       // MinimumUtf8StringLength
                null,       // MaximumUtf8StringLength
                null,   // MinimumFloat
                null);  // MaximumFloat
            public static readonly Column _RowVersion = new Column(
                "_RowVersion",
                Datatype.VarBinary,
                false,      // AllowsNulls
                null,       // MinimumIntegerValue
                null,       // MaximumIntegerValue
                null,       // MinimumUtf8StringLength
                null,       // MaximumUtf8StringLength
                null,   // MinimumFloat
                null);  // MaximumFloat
            /// <summary>
            /// The string length limits for ObjectName, 0 to 261, sit in the integer value slots
            /// and match the ObjectName setter.
            /// </summary>
            public static readonly Column ObjectName = new Column(
                "ObjectName",
                Datatype.NVarchar,
                false,      // AllowsNulls
                0,       // MinimumIntegerValue
                261,       // MaximumIntegerValue
                null,       // MinimumUtf8StringLength
                null,       // MaximumUtf8StringLength
                null,   // MinimumFloat
                null);  // MaximumFloat
            public static readonly Column Statement = new Column(
                "Statement",
                Datatype.NVarchar,
                false,      // AllowsNulls
                null,       // MinimumIntegerValue
                null,       // MaximumIntegerValue
                null,       // MinimumUtf8StringLength
                null,       // MaximumUtf8StringLength
                null,   // MinimumFloat
                null);  // MaximumFloat
            /// <summary>
            /// The string length limits for DatabaseName, 0 to 128, sit in the integer value slots
            /// and match the DatabaseName setter.
            /// </summary>
            public static readonly Column DatabaseName = new Column(
                "DatabaseName",
                Datatype.NVarchar,
                true,      // AllowsNulls
                0,       // MinimumIntegerValue
                128,       // MaximumIntegerValue
                null,       // MinimumUtf8StringLength
                null,       // MaximumUtf8StringLength
                null,   // MinimumFloat
                null);  // MaximumFloat

            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
               // Enum.Parse throws ArgumentException for a name that is not an SQLColumns member.
               // It also accepts numeric text such as "2".
               SQLColumns column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
               return GetFromEnum(column);
            }
            public static Column GetFromEnum(SQLColumns column)
            {
               switch (column)
               {
                  case SQLColumns._Id: return _Id;
                  case SQLColumns._RowVersion: return _RowVersion;
                  case SQLColumns.ObjectName: return ObjectName;
                  case SQLColumns.Statement: return Statement;
                  case SQLColumns.DatabaseName: return DatabaseName;
                  // This is reached only by a cast integer outside the declared members.
                  default: throw new InvalidOperationException("Unknown SQL column Name");
               }
            }
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
               switch (column)
               {
                  case IndexedSQLColumns._Id: return _Id;
                  case IndexedSQLColumns.ObjectName: return ObjectName;
                  case IndexedSQLColumns.DatabaseName: return DatabaseName;
                  // This is reached only by a cast integer outside the declared members.
                  default: throw new InvalidOperationException("Unknown indexed SQL column Name");
               }
            }
        }
        /// <summary>
        ///    A Permission specific <see cref="Sage.SQL.WhereTerm"/> class.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// The column name is parsed twice, once for the text passed to the base class and once
            /// to pick the conversion. Both parses throw on a name that is not an indexed column.
            /// </summary>
            public WhereTerm(string column, string op, params object[] values)
               : base(
                  Enum.Parse(typeof(Permission.IndexedSQLColumns), column).ToString(),
                  op,
                  Permission.CastColumn((Permission.IndexedSQLColumns)Enum.Parse(typeof(Permission.IndexedSQLColumns), column), values))
            { }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
               : base(
                  Enum.Parse(typeof(Permission.IndexedSQLColumns), column).ToString(),
                  op,
                  Permission.CastColumn((Permission.IndexedSQLColumns)Enum.Parse(typeof(Permission.IndexedSQLColumns), column), values))
            { }

            public WhereTerm(Permission.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
               : base(
                  column.ToString(),
                  op,
                  Permission.CastColumn(column, values))
            { }

            /// <summary>
            /// This overload passes the values through without CastColumn. It is the one used by
            /// every WhereTerms.Add.
            /// </summary>
            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
               : base(
                  column,
                  op,
                  values)
            { }
        }
        /// <summary>
        ///     A <see cref="List{T}"/> of <see cref="Permission.WhereTerm"/> items with helper methods.
        /// </summary>
        public class WhereTerms : List<WhereTerm>
        {
            DyadicOperator dyadic = DyadicOperator.And;
            List<WhereTerms> innerTerms = new List<WhereTerms>();

            /// <summary>
            ///     Creates a <see cref="WhereTerms"/> which binds terms by <see cref="DyadicOperator.And"/>.
            /// </summary>
            public WhereTerms()
            {
            }
            /// <summary>
            ///     Creates a <see cref="WhereTerms"/> which binds terms by the given <see cref="DyadicOperator"/>.
            /// </summary>
            public WhereTerms(string dyadicOperator)
            {
                // The string is turned into the operator through an explicit conversion defined on
                // DyadicOperator.
                dyadic = (DyadicOperator)dyadicOperator;
            }
            /// <summary>
            ///     Creates a <see cref="WhereTerms"/> which binds terms by the given <see cref="DyadicOperator"/>.
            /// </summary>
            public WhereTerms(DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/> where the operator is
            ///     <see cref="ComparisonOperator.Equals"/> or <see cref="ComparisonOperator.In"/>.
            /// </summary>
            /// <param name="columnName">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(string columnName, string op, params object[] values)
            {
                // String overloads parse the column name, so only indexed column names are
                // accepted. All overloads default to case-insensitive matching.
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/> where the operator is
            ///     <see cref="ComparisonOperator.Equals"/> or <see cref="ComparisonOperator.In"/>.
            /// </summary>
            /// <param name="columnName">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/> where the operator is comparision operator is a string.
            /// </summary>
            /// <param name="columnName">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/> where the operator is comparision operator is a string.
            /// </summary>
            /// <param name="columnName">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/>.
            /// </summary>
            /// <param name="column">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The string representation of the <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/>.
            /// </summary>
            /// <param name="column">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/> where the comparision operator is a string.
            /// </summary>
            /// <param name="column">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The string representation of the <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }
            /// <summary>
            ///     Adds a <see cref="Permission.WhereTerm"/> to the <see cref="WhereTerms"/> where the comparision operator is a string.
            /// </summary>
            /// <param name="column">
            ///     The <see cref="IndexedSQLColumns"/> which the term should match against.
            /// </param>
            /// <param name="op">
            ///     The <see cref="ComparisonOperator"/> which is to be used.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            /// <param name="values">
            ///     The values which the column should be compared against.
            /// </param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                // The term is built from the schema column, so the values are not converted by
                // CastColumn on this path.
                Column schemaColumn = ColumnInformation.GetFromIndexedEnum(column);
                WhereTerm term = new WhereTerm(schemaColumn, op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }
            /// <summary>
            ///     Adds a parenthized sequence of other <see cref="WhereTerms"/>.
            /// </summary>
            public void Add(WhereTerms inner)
            {
                // Nested groups are stored apart from the plain terms. In the clause they always
                // follow the plain terms, whatever order they were added in.
                this.innerTerms.Add(inner);
            }
            /// <summary>
            ///     Adds a parenthized sequence of <see cref="WhereTerm"/> with <see cref="ComparisonOperator.Contains"/> to the <see cref="WhereTerms"/>.
            /// </summary>
            /// <param name="criteria">
            ///     The value which the columns should be compared against.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            /// <param name="columns">
            ///     The indexed columns to compare.
            /// </param>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms innerWhereTerms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    // Each column is tested with Contains against the same criteria, and the
                    // columns are ORed together.
                    innerWhereTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerWhereTerms);
            }
            /// <summary>
            ///     Adds a parenthized sequence of <see cref="WhereTerm"/> with <see cref="ComparisonOperator.Contains"/> to the <see cref="WhereTerms"/>.
            /// </summary>
            /// <param name="criteria">
            ///     The value which the columns should be compared against.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            /// <param name="columns">
            ///     The indexed columns to compare.
            /// </param>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms innerWhereTerms = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                    innerWhereTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                this.Add(innerWhereTerms);
            }
            /// <summary>
            ///     Adds a parenthized sequence of <see cref="WhereTerm"/> with <see cref="ComparisonOperator.Contains"/> to the <see cref="WhereTerms"/>.
            /// </summary>
            /// <param name="criteria">
            ///     The value which the columns should be compared against.
            /// </param>
            /// <param name="caseSensitive">
            ///     Indicates whether or not to use SQL_Latin1_General_CP1_CS_AS collation.
            /// </param>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms innerWhereTerms = new WhereTerms(DyadicOperator.Or);
                // Every indexed column is included, _Id among them.
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                    innerWhereTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                this.Add(innerWhereTerms);
            }
            /// <summary>
            ///     Transforms this list of terms into a WHERE CLAUSE.
            /// </summary>
            public override string ToString()
            {
                // With no terms and no nested groups, the result is empty text, so the query has
                // no WHERE and matches every row.
                if (Count == 0 && this.innerTerms.Count == 0)
                    return string.Empty;
                else
                    return string.Format("WHERE (({0}))", CreateClause());
            }
            /// <summary>
            ///     Transforms this list of terms into a WHERE CLAUSE.
            /// </summary>
            public string CreateClause()
            {
                List<string> terms = new List<string>();
                foreach (WhereTerm whereTerm in this)
                    terms.Add(whereTerm.ToString());

                foreach (WhereTerms whereTerms in innerTerms)
                    terms.Add(whereTerms.CreateClause());

                // Each part is wrapped in parentheses and joined by the operator's text. For
                // example, terms a and b with Or become "((a) OR (b))", so nested groups keep
                // their own precedence.
                return string.Format("(({0}))", string.Join<string>(string.Format(") {0} (", dyadic), terms));
            }
            /// <summary>
            ///     Binds all the terms in this list for use in a SqlCommand.
            /// </summary>
            /// <param name="command">The <see cref="Command"/> to bind against.</param>
            public void BindParameters(Command command)
            {
                // Parameters are bound in the same traversal order as CreateClause, with plain
                // terms first and then nested groups.
                foreach (WhereTerm whereTerm in this)
                    whereTerm.BindParameters(command);

                foreach (WhereTerms whereTerms in this.innerTerms)
                    whereTerms.BindParameters(command);
            }
            /// <summary>
            ///     Indicates that the SQL Query needs to define DateTime variables <see cref="Command"/>.
            /// </summary>
            public bool NeedsDateNow()
            {
                // Nested groups are searched recursively, so a date term deep inside a search
                // group still gets @Now declared.
                foreach (WhereTerm term in this)
                    if (term.NeedsDateNowDeclaration())
                        return true;

                foreach (WhereTerms terms in this.innerTerms)
                    if (terms.NeedsDateNow())
                        return true;
                return false;
            }
        }
        /// <summary>
        ///     A Permission specific <see cref="Sage.SQL.OrderByTerm"/> class.
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// The column name is parsed against all columns, so Statement and _RowVersion can be
            /// used for ordering. An unknown name throws ArgumentException.
            /// </summary>
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(Permission.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(Permission.SQLColumns column, string direction)
                : base(column.ToString(), direction)
            {
            }
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(Permission.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(Permission.SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            {
            }
        }
        /// <summary>
        ///     A class used to describe an ORDER BY clause for a SQL ward stored procedure.
        /// </summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms()
            {
                // These defaults mean no paging, so OFFSET is not emitted and no count query is
                // run.
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }
            /// <summary>
            /// TotalRowCount starts at 0 here as well. The criteria methods overwrite it after the
            /// query runs.
            /// </summary>
            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }

            /// <summary>
            ///     Gets the number of rows in this subset to skip.
            /// </summary>
            public int Skip { get; set; }
            /// <summary>
            ///     Gets the total number of rows from the subset to return.
            /// </summary>
            public int Take { get; protected set; }
            /// <summary>
            ///     Stores the total number of rows which adhear to the given criteria.  Typically this would be larger than the number of rows retrieved from the database.
            ///     If <see cref="Take"/> is zero, you can use this value to count the number of matching records from the database.
            /// </summary>
            public long TotalRowCount { get; set; }

            /// <summary>
            ///     Adds a <see cref="OrderByTerm"/> to the <see cref="OrderByTerms"/> which uses <see cref="OrderByDirection.Ascending"/>.
            /// </summary>
            public void Add(string columnName)
            {
                base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }
            /// <summary>
            ///     Adds a <see cref="OrderByTerm"/> to the <see cref="OrderByTerms"/>.
            /// </summary>
            public void Add(string columnName, string direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }
            /// <summary>
            ///     Adds a <see cref="OrderByTerm"/> to the <see cref="OrderByTerms"/>.
            /// </summary>
            public void Add(SQLColumns column, string direction = "ASC")
            {
                base.Add(new OrderByTerm(column, direction));
            }
            /// <summary>
            ///     Adds a <see cref="OrderByTerm"/> to the <see cref="OrderByTerms"/>.
            /// </summary>
            public void Add(string columnName, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }
            /// <summary>
            ///     Adds a <see cref="OrderByTerm"/> to the <see cref="OrderByTerms"/>.
            /// </summary>
            public void Add(SQLColumns column, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(column, direction));
            }
            /// <summary>
            ///     Transforms this list of ordering terms into a ORDER BY CLAUSE.
            /// </summary>
            public override string ToString()
            {
                if (this.Count == 0)
                    return string.Empty;
                else
                {
                    // For example, with _Id ascending, Skip 20 and Take 10, the text is "ORDER BY
                    // [_Id] ASC OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY", with the column rendered
                    // by OrderByTerm. With no terms, an empty string is returned even when Skip or
                    // Take is set, so no paging clause is emitted.
                    string result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                    if (Skip != 0 || Take != int.MaxValue)
                        result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

                    return result;
                }
            }
        }
        public class SubTable : Sage.SQL.Table
        {
            /// <summary>
            ///     Initializes a <see cref="Sage.SQL.Table"/> with a fully qualified name.
            /// </summary>
            public SubTable(string name)
                : base(name)
            {
            }
            /// <summary>
            /// This implicit conversion lets a plain table name be used wherever a SubTable is
            /// expected.
            /// </summary>
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
    }
}

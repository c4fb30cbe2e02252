/*
 * Maps rows of the dbo JCM_MASTER__EXTRA_Thin table to objects that carry five length-checked
 * string columns besides the _Id and _RowVersion inherited from GuidRecord. Every static query
 * opens a command on the caller's transaction and runs either a stored procedure or a SQL batch
 * built from WhereTerms and OrderByTerms. It then hands the reader to the Read overloads, which
 * fill records column by column and enroll each record in the reader's transaction. The criteria
 * objects write their own WHERE, ORDER BY and OFFSET text and bind their parameters to the same
 * command before it executes. Results come back in a PrimaryKeyContainer, which is sorted by key
 * and tracks dirtiness and removals, or in a plain list. EnhancedList pairs such a list with the
 * total number of matching rows.
 */
using Sage.SQL;
using Sage.Threading.Tasks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using PersistentStorage = Sage.PersistentStorage;
namespace Sage.ALLAREL.dbo {
    #region Primary Record Object
    /// <summary>
    /// Each instance holds one row of the table. Read fills instances through the property setters,
    /// and every successful set stamps the inherited modified time.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class JCM_MASTER__EXTRA_Thin
        : GuidRecord
        , PersistentStorage.Interfaces.IPOCOCommon
    {
        private static readonly string[] metaDataTaskPermissions
            
            = new string[]
            {
                "Sage.ALLAREL.dbo.JCM_MASTER__EXTRA_Thin¦UnitTest"
                , "MP > Field Reports"
            };

        #region Column Properties
        /// <summary>
        /// In this class the backing fields are written only through the properties, Read included,
        /// so the length limits also apply to values loaded from the database.
        /// </summary>
        private string _Job;
        private string _Extra;
        private string _Description;
        private string _Row_ID;
        private string _Row_Version;

        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                // Null passes this check. A 16-character value throws before the field or the
                // modified stamp changes, so a failed set leaves the object as it was.
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.JCM_MASTER__EXTRA_Thin.Job.Length cannot be greater than 15.");
                }
                _Job = value;
                // The stamp is set on every successful set, even when the value is unchanged, so
                // loading a row through Read updates it as well.
                base._Modified = DateTime.UtcNow;
            }
        }

        public string Extra
        {
            get
            {
                return _Extra;
            }
            set
            {
                // Uses the same 15-character limit as Job, which matches the length in the Extra
                // Column definition.
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.JCM_MASTER__EXTRA_Thin.Extra.Length cannot be greater than 15.");
                }
                _Extra = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // The limit is 35. For example, a 36-character description throws and _Description
                // keeps its old value.
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__EXTRA_Thin.Description.Length cannot be greater than 35.");
                }
                _Description = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        public string Row_ID
        {
            get
            {
                return _Row_ID;
            }
            set
            {
                // The limit is 41, the same length as the Row_ID Column definition below.
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.JCM_MASTER__EXTRA_Thin.Row_ID.Length cannot be greater than 41.");
                }
                _Row_ID = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        public string Row_Version
        {
            get
            {
                return _Row_Version;
            }
            set
            {
                // The limit is 25, the same length as the Row_Version Column definition below.
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.JCM_MASTER__EXTRA_Thin.Row_Version.Length cannot be greater than 25.");
                }
                _Row_Version = value;
                base._Modified = DateTime.UtcNow;
            }
        }
        #endregion

        /// <summary>
        /// Reads a page of all rows through the stored procedure into a container keyed by primary
        /// key. Skip and take go straight to the procedure, and the defaults ask for every row.
        /// </summary>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer entityContainer = new PrimaryKeyContainer(); //ordered container of unique entitys by their primary key (no need for multi as long as all primary keys are unique)
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip); //intentionally no adjusting the collation for this parameter
                command.SetParameter("_Take", take); //intentionally no adjusting the collation for this parameter
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦S]"))
                {
                    // HasRows is checked first, so an empty result leaves the container empty
                    // without entering Read.
                    if (reader.HasRows)
                    {
                        Read(reader, entityContainer);
                    } //end reader has rows
                } //end reader
            } //end command
            entityContainer._Dirty = false; //everything in the container is clean as long as it was just populated by Read() (which intentionally does not dirty the container).
            return entityContainer; //don't accept externally requested primary key container being modified in any way from forced Read(..) and non-explicit reads - dbo.JCM_MASTER__EXTRA_Thin¦S
        }
        
        /// <summary>
        /// Uses the same procedure and paging as Select, but rows stay in the order the reader
        /// returns them. A List also accepts two rows with the same _Id, where the container would
        /// throw.
        /// </summary>
        public static List<JCM_MASTER__EXTRA_Thin> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var resultList = new List<JCM_MASTER__EXTRA_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip); //intentionally no adjusting the collation for this parameter
                command.SetParameter("_Take", take); //intentionally no adjusting the collation for this parameter
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, resultList);
                    } //end reader has rows
                } //end reader
            } //end command
            return resultList; //dbo.JCM_MASTER__EXTRA_Thin¦S - result list not bound to transaction
        }
        
        /// <summary>
        /// Looks up one row by its Guid key. reader.Read() is called here, so the single-record
        /// Read overload maps the current row starting from column 0.
        /// </summary>
        public static JCM_MASTER__EXTRA_Thin SelectOne_By_Id(Transaction transaction, 
            Guid id
        )
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id); //intentionally no adjusting the collation for this parameter
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦B¦_Id]"))
                {
                    // Only the first row is mapped. Returning from inside the using blocks still
                    // disposes the reader and the command.
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new JCM_MASTER__EXTRA_Thin();
                        Read(reader, result);
                        return result;
                    } //end reader has rows
                } //end reader
            } //end command
            return null; //dbo.JCM_MASTER__EXTRA_Thin¦B¦_Id - vertical stored procedure can return at most 1 row - no row found returning null //dbo.JCM_MASTER__EXTRA_Thin¦B¦_Id
        }
        
        /// <summary>
        /// Filters by Job through a stored procedure. The container's dirty flag is left as Read
        /// set it, and Read clears it after its last add.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Job(Transaction transaction, 
            string Job
            , int skip = 0 //parameter needed to force generation of vertical stored procedure
            , int take = int.MaxValue //parameter needed to force generation of vertical stored procedure
        )
        {
            var entityContainer = new PrimaryKeyContainer(); //has unique ordered set of entites by their primary key (no need for multi as long as all primary keys are unique)
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("_Skip", skip); //intentionally no adjusting the collation for this parameter
                command.SetParameter("_Take", take); //intentionally no adjusting the collation for this parameter
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦B¦Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, entityContainer);
                    } //end reader has rows
                } //end reader
            } //end command
            return entityContainer; //don't accept externally requested primary key container being modified in any way from forced Read(..) and non-explicit reads - dbo.JCM_MASTER__EXTRA_Thin¦B¦Job
        }

        /// <summary>
        /// Asks the procedure for at most one row matching Row_ID by passing _Skip 0 and _Take 1.
        /// Returns null when nothing matches.
        /// </summary>
        public static JCM_MASTER__EXTRA_Thin SelectOne_By_Row_ID(Transaction transaction, 
            string Row_ID
        )
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("_Skip", 0); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("_Take", 1); //adjusting collation for this parameter is handled by Database a the point of execution
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new JCM_MASTER__EXTRA_Thin();
                        Read(reader, result);
                        return result;
                    } //end reader has rows
                } //end reader
            } //end command
            return null; //dbo.JCM_MASTER__EXTRA_Thin¦B¦Row_ID - vertical stored procedure can return at most 1 row - no row found returning null //dbo.JCM_MASTER__EXTRA_Thin¦B¦Row_ID
        }
        
        /// <summary>
        /// List form of Select_By_Job that uses the same procedure and parameters and keeps reader
        /// order.
        /// </summary>
        public static List<JCM_MASTER__EXTRA_Thin> SelectList_By_Job(Transaction transaction, 
            string Job
            , int skip = 0 //parameter needed to force generation of vertical stored procedure
            , int take = int.MaxValue //parameter needed to force generation of vertical stored procedure
        )
        {
            var resultList = new List<JCM_MASTER__EXTRA_Thin>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("_Skip", skip); //intentionally no adjusting the collation for this parameter
                command.SetParameter("_Take", take); //intentionally no adjusting the collation for this parameter
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦B¦Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, resultList);
                    } //end reader has rows
                } //end reader
            } //end command
            return resultList; //dbo.JCM_MASTER__EXTRA_Thin¦B¦Job - result list not bound to transaction
        }

        /// <summary>
        /// Looks up by the Job and Extra pair, limited to one row, and returns null when no row
        /// matches.
        /// </summary>
        public static JCM_MASTER__EXTRA_Thin SelectOne_By_Job_Extra(Transaction transaction, 
            string Job, string Extra
        )
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("Extra", Extra); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("_Skip", 0); //adjusting collation for this parameter is handled by Database a the point of execution
                command.SetParameter("_Take", 1); //adjusting collation for this parameter is handled by Database a the point of execution
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__EXTRA_Thin¦B¦Job¦Extra]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new JCM_MASTER__EXTRA_Thin();
                        Read(reader, result);
                        return result;
                    } //end reader has rows
                } //end reader
            } //end command
            return null; //dbo.JCM_MASTER__EXTRA_Thin¦B¦Job¦Extra - vertical stored procedure can return at most 1 row - no row found returning null //dbo.JCM_MASTER__EXTRA_Thin¦B¦Job¦Extra
        }
        
        #region Select With Dynamic Criteria
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var entityContainer = new PrimaryKeyContainer(); //has unique ordered set of entitys by their primary key (no need for multi as long as all primary keys are unique)
            using (Command command = transaction.CreateCommand())
            {
                // Null criteria become an empty WhereTerms, which renders no WHERE clause, so
                // every row of the table matches.
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                // Without a caller order, a local OrderByTerms is used that sorts by _Id and does
                // not page. Because it is local, the caller cannot read its TotalRowCount.
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // Paging is in effect when skip is not 0 or take is not int.MaxValue, and only
                // then does a separate COUNT_BIG run, because a page alone cannot give the total.
                // For example, Skip 20 with Take 10 sets this to true. If orderBy has no terms,
                // its text omits OFFSET, yet the count still runs.
                bool totalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                // Parameters are bound to the same command that will execute the batch, before the
                // batch is formatted and run.
                whereTerms.BindParameters(command);

                string dateNowDeclare = string.Empty;
                // The @Now and @NowDate variables are declared only when some term at any depth
                // asks for them. The declarations come first so that both the count and the id
                // select can use them.
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string totalRowCountClause = string.Empty;
                if (totalRowCount)
                {
                    // The count uses the same WHERE text but no ORDER BY or OFFSET, so it reports
                    // all matches rather than the size of the page.
                    totalRowCountClause = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__EXTRA_Thin] {0};", whereTerms);
                }

                // The placeholders are {0} for the WHERE text, {1} for ORDER BY with optional
                // OFFSET/FETCH, {2} for the date declarations and {3} for the count. For example,
                // Skip 20 and Take 10 over 45 matches gives a count of 45 and fills the id table
                // with rows 21 to 30 in the requested order.
                string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__EXTRA_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__EXTRA_Thin] {0} {1};
EXEC [dbo].[JCM_MASTER__EXTRA_Thin¦B¦_Ids] @_Ids;"
                , whereTerms, orderBy, dateNowDeclare, totalRowCountClause
                );
                sql = transaction.Connection.Database.AdjustCollation(sql); //adjust the collation of all system string parameters
                using (Reader reader = command.ExecuteQuery(sql))
                {
                    // With paging, the first result set is the count and the rows follow in the
                    // next one. These reads must follow the order of the statements in the batch.
                    if (totalRowCount)
                    {
                        if (reader.HasRows && reader.Read()) //could have no rows at all
                        {
                            // If the count set has no row, TotalRowCount keeps its earlier value.
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows) //if the select was two statements like BlockTransactions are
                        {
                            // Entries land in the container's key order, not in the ORDER BY
                            // order.
                            Read(reader, entityContainer);
                        }
                    }
                    else
                    {
                        // Without paging, the number of records read is the total; the container
                        // counts distinct keys.
                        if (reader.HasRows)
                        {
                            Read(reader, entityContainer);
                        }
                        orderBy.TotalRowCount = entityContainer.Count;
                    }
                }
            } //end command
            return entityContainer; //dbo.JCM_MASTER__EXTRA_Thin¦B¦_Ids
        }
        
        /// <summary>
        /// Runs the same batch as Select_WithCriteriaOrderBy, but records are appended to a list,
        /// so the reader's row order is preserved.
        /// </summary>
        public static List<JCM_MASTER__EXTRA_Thin> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var entitys = new List<JCM_MASTER__EXTRA_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                bool totalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                string dateNowDeclare = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string totalRowCountClause = string.Empty;
                if (totalRowCount)
                {
                    totalRowCountClause = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__EXTRA_Thin] {0};", whereTerms);
                }

                string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__EXTRA_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__EXTRA_Thin] {0} {1};
EXEC [dbo].[JCM_MASTER__EXTRA_Thin¦B¦_Ids] @_Ids;"
                , whereTerms, orderBy, dateNowDeclare, totalRowCountClause
                );
                sql = transaction.Connection.Database.AdjustCollation(sql); //adjust the collation of all system string parameters
                using (Reader reader = command.ExecuteQuery(sql))
                {
                    if (totalRowCount)
                    {
                        if (reader.HasRows && reader.Read()) //could have no rows at all
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows) //if the select was two statements like BlockTransactions are
                        {
                            Read(reader, entitys);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read(reader, entitys);
                        }
                        // Without paging, the total equals the rows returned; for example, 7
                        // matches give a TotalRowCount of 7.
                        orderBy.TotalRowCount = entitys.Count;
                    }
                }
            } //end command
            return entitys; //dbo.JCM_MASTER__EXTRA_Thin¦B¦_Ids
        }
        
        /// <summary>
        /// Wraps SelectList_WithCriteriaOrderBy and copies the total into the result. It creates
        /// its own default order when none is given, so the total written by the inner call can be
        /// read back from that same object.
        /// </summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            //there is no way to know the context used to determine the total, take, skip, etc with this general purpose select statement

            if (orderBy == null)
            {
                // The default constructor means Skip 0 and Take int.MaxValue, so no count query
                // runs and the total is the number of rows returned.
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }

            var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);

            // The EnhancedList holds the very list the query returned, not a copy.
            var enhancedList = new EnhancedList(list) { TotalRowCount = orderBy.TotalRowCount };

            return enhancedList;
        }
        
        /// <summary>
        /// Splits the criteria into words and quoted phrases, and requires every term to appear
        /// within one column (AND), with a match in any search column accepted (OR). That search
        /// group is then ANDed with the caller's terms.
        /// </summary>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // Each match is either a run of characters that are neither whitespace nor a double
            // quote, or the text between a pair of quotes. For example, red "big box" yields red
            // and big box, while "" yields an empty match that is dropped later.
            var searchRegex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            // Both alternatives use the same group name, so whichever alternative matched supplies
            // the value kept here.
            var regexCriteria = searchRegex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            var userSearchTerms = new WhereTerms(DyadicOperator.Or);

            // For columns Job and Extra and terms red and big box, this builds (Job contains red
            // AND Job contains big box) OR (Extra contains red AND Extra contains big box).
            foreach (var col in searchColumns)
            {
                var searchTerms = new WhereTerms(DyadicOperator.And);
                // If there are no non-empty terms, each column adds an empty inner group, and
                // the search is left out below.
                foreach (string criterion in regexCriteria.Where(x => !string.IsNullOrEmpty(x)))
                {
                    searchTerms.Add(col, ComparisonOperator.Contains, criterion);
                }
                userSearchTerms.Add(searchTerms);
            }
            var finalSearchTerms = new WhereTerms(DyadicOperator.And);
            // Caller terms are added only when they render a clause, direct terms or inner
            // groups.
            if (whereTerms != null && whereTerms.ToString().Length > 0) //user passed where terms, these will be first in the terms series, in dyadic clause
            {
                // The caller's terms are added as an inner group, so their own dyadic operator
                // stays inside its parentheses.
                finalSearchTerms.Add(whereTerms);
            }
            // The search group is added only when there is a column to search and at least one
            // non-empty term. Otherwise the rows are filtered by the caller's terms alone, or not
            // at all.
            if (searchColumns.Count > 0 && regexCriteria.Any(x => !string.IsNullOrEmpty(x)))
            {
                finalSearchTerms.Add(userSearchTerms);
            }
            // A null orderBy is resolved to _Id ascending inside this call, and the returned list
            // carries the total row count.
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalSearchTerms, orderBy);
        }
        #endregion

        /// <summary>
        /// Runs a parameterized query for the _Id of the row with the given Row_ID and unboxes the
        /// scalar result as a Guid.
        /// </summary>
        public static Guid Get_Id(Transaction transaction, string rowId)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[JCM_MASTER__EXTRA_Thin] WHERE [Row_ID] = @Row_ID;");
            }
        }

        #region SelectCount_WithCriteria
        /// <summary>
        /// Counts the rows matching the criteria, and with no criteria counts the whole table.
        /// COUNT_BIG returns bigint, which matches the long unboxing below.
        /// </summary>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string sql = string.Format(
@"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__EXTRA_Thin] {0};"
                , whereTerms
                );
                // The date declarations are prepended after formatting, which has the same effect
                // as the first slot in the select batches.
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql); //adjust the collation of all system string parameters
                long result = (long)command.ExecuteScalar(sql);
                return result;
            } //end command
        }

        /// <summary>
        /// IF EXISTS stops at the first matching row, and either branch returns exactly one bit
        /// row, 1 or 0, which is unboxed as bool.
        /// </summary>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string sql = string.Format(
@"IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__EXTRA_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);"
                , whereTerms
                );
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql); //adjust the collation of all system string parameters
                bool result = (bool)command.ExecuteScalar(sql);
                return result;
            } //end command
        }
        #endregion

        #region Public Members

        #region Non-Read Write properties
        /// <summary>
        /// Holds one static Column per table column, with its SQL type and length, and maps the
        /// enum values to them. WhereTerms builds its filter terms from these fields.
        /// </summary>
        public class ColumnInformation
        {
            /// <summary>
            /// The name must match an SQLColumns member, ignoring case only when ignoreCase is set,
            /// and an unknown name makes Enum.Parse throw. Enum.Parse also accepts numeric text, so
            /// "2" resolves to Job.
            /// </summary>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            /// <summary>
            /// Any value outside the seven declared members, such as a cast integer, reaches the
            /// default branch and throws.
            /// </summary>
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Job:
                        return Job;
                    case SQLColumns.Extra:
                        return Extra;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns.Row_ID:
                        return Row_ID;
                    case SQLColumns.Row_Version:
                        return Row_Version;
                        default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }
            /// <summary>
            /// Only the four indexed columns are mapped, the same set the WhereTerms string
            /// overloads accept.
            /// </summary>
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Job:
                        return Job;
                    case IndexedSQLColumns.Extra:
                        return Extra;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                        default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
                /// <summary>
                /// The trailing numbers give each column's position, in the same order as
                /// SQLColumns and as Read consumes the columns.
                /// </summary>
                public readonly static Column _Id //1
                    = new Column("_Id", Datatype.UniqueIdentifier, false);
                public readonly static Column _RowVersion //2
                    = new Column("_RowVersion", Datatype.VarBinary, false);
                /// <summary>
                /// The last argument equals the Job setter's length limit of 15, so the two must be
                /// changed together.
                /// </summary>
                public readonly static Column Job //3
                    
                    = new Column("Job", Datatype.NVarchar, true, 0, 15);
                public readonly static Column Extra //4
                    
                    = new Column("Extra", Datatype.NVarchar, true, 0, 15);
                public readonly static Column Description //5
                    
                    = new Column("Description", Datatype.NVarchar, true, 0, 35);
                public readonly static Column Row_ID //6
                    
                    = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
                public readonly static Column Row_Version //7
                    
                    = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
        }

        /// <summary>
        /// Lists the columns that may appear in WHERE terms. The string overloads of WhereTerm and
        /// WhereTerms parse names against this enum, so any other column name throws.
        /// </summary>
        public enum IndexedSQLColumns
        {
            _Id
            , Job
            , Extra
            , Row_ID
        }

        /// <summary>
        /// Lists every column in table order, and is used for ordering, column lookup and
        /// SQLColumnNames. Its member order matches the column order Read expects.
        /// </summary>
        public enum SQLColumns
        {
            _Id
            , _RowVersion
            , Job
            , Extra
            , Description
            , Row_ID
            , Row_Version
        }
        
        /// <summary>
        /// Returns the static array itself rather than a copy.
        /// </summary>
        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }
        public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Job", "Extra", "Description", "Row_ID", "Row_Version" };
        
        /// <summary>
        /// Property names and column names are identical for this table, so the name is returned
        /// unchanged.
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
                return mobilePropertyName;
        }
        
        /// <summary>
        /// Returns true only for Row_ID, Job and Extra, compared case-sensitively; _Id and every
        /// other name give false.
        /// </summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

                    if (sqlColumnName == "Row_ID")
					{
						return true;
					}
                    if (sqlColumnName == "Job")
					{
                        return true; //indexed column value, but not part of a primary key
                    }
                    if (sqlColumnName == "Job" || sqlColumnName == "Extra")
					{
                        return true; //indexed column value, but not part of a primary key
					}

            return false;
        }
        #endregion

        #region Primary Key Object and Multi-Value Containers

        /// <summary>
        /// Wraps the record's Guid. The implicit conversions let a Guid or a record be used
        /// wherever a key is expected, for example container[someGuid].
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other)
                : base(other)
            {
            }
            public PrimaryKey(JCM_MASTER__EXTRA_Thin item)
                : base(item)
            {
            }
            public PrimaryKey(
                    Guid id
                    )
                : base(id)
            {
            }
            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }
            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }
            /// <summary>
            /// The key is built from the record's _Id at the moment of conversion; a later change
            /// to _Id does not reach it, because Guid is a value type.
            /// </summary>
            public static implicit operator PrimaryKey(JCM_MASTER__EXTRA_Thin item)
            {
                return new PrimaryKey(item._Id);
            }

        }

        /// <summary>
        /// Maps each key to one record, sorted by the key's comparison, and tracks dirtiness and
        /// removed records. Read fills the container and then clears its flag.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, JCM_MASTER__EXTRA_Thin>
        {
            public PrimaryKeyContainer()
            {
            }
            public List<JCM_MASTER__EXTRA_Thin> ToList()
            {
                return Values.ToList();
            }
            public int? TotalCount { get; set; }
            /// <summary>
            /// True when the container flag is set or any held record reports dirty. Setting it to
            /// false clears only the container flag, so a dirty record still makes this true.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach (var item in Values)
                    {
                        if (item._Dirty)
                        {
                            return true;
                        }
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }
            /// <summary>
            /// Enrolls every currently held record in the given transaction, one call per record;
            /// records removed earlier are not enrolled.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in Values) //enroll all the entities in the same transaction
                {
                    transaction.EnrollRecord(item);
                }
            }
            #region Misc Overrides
            /// <summary>
            /// _deleted keeps the records taken out through Remove or Clear, and _dirty marks adds
            /// and removals.
            /// </summary>
            private List<JCM_MASTER__EXTRA_Thin> _deleted = new List<JCM_MASTER__EXTRA_Thin>();
            private bool _dirty = false;
            /// <summary>
            /// These new methods hide the base ones, so calls made through a SortedDictionary or
            /// IDictionary reference reach the base methods and skip the tracking.
            /// </summary>
            public new void Add(PrimaryKey key, JCM_MASTER__EXTRA_Thin item)
            {
                // SortedDictionary.Add throws on a duplicate key, so _dirty is set only when the
                // add succeeds.
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(JCM_MASTER__EXTRA_Thin item)
            {
                // The key is taken from the record's _Id at the time of the call.
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }
            public new void Clear()
            {
                // Values are copied into _deleted before the base clear, because after the clear
                // they are gone.
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }

            /// <summary>
            /// Removing an absent key returns false.
            /// </summary>
            public new bool Remove(PrimaryKey key)
            {
                // An absent key returns early, so nothing is recorded and the flag stays as it
                // was.
                if (!ContainsKey(key)) return false;
                // The record is captured before removal, because the indexer cannot reach it
                // afterwards.
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
            #endregion
        }

        /// <summary>
        /// Pairs a record list with a TotalRowCount that exceeds Count when the query was paged;
        /// for example, 45 matches with Take 10 give Count 10 and TotalRowCount 45. Almost every
        /// member forwards to the inner list.
        /// </summary>
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<JCM_MASTER__EXTRA_Thin> list = new List<JCM_MASTER__EXTRA_Thin>();
            public EnhancedList() : base()
            {
            }
            /// <summary>
            /// Presizes the new inner list; a negative capacity makes the List setter throw.
            /// </summary>
            public EnhancedList(int capacity) : base()
            {
                list.Capacity = capacity;
            }
            /// <summary>
            /// Uses the given list itself, so later changes to it show through this wrapper.
            /// </summary>
            public EnhancedList(List<JCM_MASTER__EXTRA_Thin> other) : base()
            {
                list = other;
            }

            public long TotalRowCount { get; set; }
            /// <summary>
            /// Converts by returning the inner list, not a copy, so edits through either side are
            /// shared.
            /// </summary>
            public static implicit operator List<JCM_MASTER__EXTRA_Thin>(EnhancedList eList)
            {
                return eList.list;
            }

            #region IList<JCM_MASTER__EXTRA_Thin> Members
            public void Add(JCM_MASTER__EXTRA_Thin item)
            {
                list.Add(item);
            }

            #endregion
            #region List<JCM_MASTER__EXTRA_Thin> Members

            public void AddRange(IEnumerable<JCM_MASTER__EXTRA_Thin> items)
            {
                list.AddRange(items);
            }

            /// <summary>
            /// BinarySearch expects the list to be already sorted by the same comparison; this
            /// overload uses the default comparer of the record type.
            /// </summary>
            public int BinarySearch(JCM_MASTER__EXTRA_Thin item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(JCM_MASTER__EXTRA_Thin item, IComparer<JCM_MASTER__EXTRA_Thin> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, JCM_MASTER__EXTRA_Thin item, IComparer<JCM_MASTER__EXTRA_Thin> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            public int Capacity
            {
                get
                {
                    return list.Capacity;
                }
                set
                {
                    list.Capacity = value;
                }
            }

            public void Clear()
            {
                list.Clear();
            }

            public bool Contains(JCM_MASTER__EXTRA_Thin item)
            {
                return list.Contains(item);
            }

            public void CopyTo(JCM_MASTER__EXTRA_Thin[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(JCM_MASTER__EXTRA_Thin[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, JCM_MASTER__EXTRA_Thin[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            public int Count
            {
                get
                {
                    return list.Count;
                }
            }

            public bool Exists(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.Exists(match);
            }

            public JCM_MASTER__EXTRA_Thin Find(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.Find(match);
            }

            public List<JCM_MASTER__EXTRA_Thin> FindAll(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public JCM_MASTER__EXTRA_Thin FindLast(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<JCM_MASTER__EXTRA_Thin> action)
            {
                list.ForEach(action);
            }

            /// <summary>
            /// Returning List's struct enumerator lets foreach work over an EnhancedList even
            /// though the class implements no enumerable interface.
            /// </summary>
            public List<JCM_MASTER__EXTRA_Thin>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public List<JCM_MASTER__EXTRA_Thin> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(JCM_MASTER__EXTRA_Thin item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(JCM_MASTER__EXTRA_Thin item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(JCM_MASTER__EXTRA_Thin item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, JCM_MASTER__EXTRA_Thin item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<JCM_MASTER__EXTRA_Thin> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(JCM_MASTER__EXTRA_Thin item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(JCM_MASTER__EXTRA_Thin item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(JCM_MASTER__EXTRA_Thin item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(JCM_MASTER__EXTRA_Thin item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(Predicate<JCM_MASTER__EXTRA_Thin> match)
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

            public void Sort()
            {
                list.Sort();
            }

            public void Sort(Comparison<JCM_MASTER__EXTRA_Thin> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<JCM_MASTER__EXTRA_Thin> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<JCM_MASTER__EXTRA_Thin> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public JCM_MASTER__EXTRA_Thin[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(Predicate<JCM_MASTER__EXTRA_Thin> match)
            {
                return list.TrueForAll(match);
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Restricts string-named columns to the indexed set and converts values with CastColumn
        /// before the base term receives them.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// The name is parsed twice, once for the base name and once for the cast. The enum's
            /// ToString gives the declared spelling, so numeric text such as "1" becomes Job.
            /// </summary>
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) //validate that the 'column' is an indexed column
            {
            }
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) //validate that the 'column' is an indexed column
            {
            }
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            {
            }
            /// <summary>
            /// A Column bypasses both the indexed-name check and the value casting. WhereTerms.Add
            /// uses this path with the ColumnInformation fields.
            /// </summary>
            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values) //extra validation and conversions not possible
            {
            }
        }

        public class WhereTerms : List<WhereTerm>
        {
            
            /// <summary>
            /// Defaults to And. The string constructor goes through DyadicOperator's explicit
            /// conversion from string.
            /// </summary>
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms() : base()
            {
            }
            public WhereTerms(string dyadicOperator) : this()
            {
                dyadic = (DyadicOperator)dyadicOperator;
            }
            public WhereTerms(DyadicOperator dyadicOperator) : this()
            {
                dyadic = dyadicOperator;
            }
            
            /// <summary>
            /// String column names are parsed against IndexedSQLColumns, so a non-indexed or
            /// misspelt name throws ArgumentException. Overloads without caseSensitive pass false.
            /// </summary>
            public void Add(string columnName, string op, params object[] values)
            {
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
            /// <summary>
            /// Every Add overload ends here. The term is built from the ColumnInformation Column,
            /// so its values pass through without CastColumn.
            /// </summary>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            /// <summary>
            /// Nested groups are kept apart from the direct terms and are always rendered after
            /// them, whatever order Add was called in.
            /// </summary>
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            /// <summary>
            /// The whole criteria string is one Contains value per column and is not split into
            /// words. The columns are ORed inside one inner group, which joins the rest under this
            /// group's operator.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var orTerm = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    orTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orTerm);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var orTerm = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    orTerm.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orTerm);
            }
            /// <summary>
            /// Searches all four indexed columns, _Id included.
            /// </summary>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var orTerm = new WhereTerms(DyadicOperator.Or);
                foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    orTerm.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orTerm);
            }

            /// <summary>
            /// Returns an empty string when there is nothing to render, so callers can format it
            /// into SQL unconditionally; otherwise the clause is wrapped once more after WHERE.
            /// </summary>
            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Format("WHERE (({0}))", CreateClause());
                }
            }

            /// <summary>
            /// Joins the pieces with the operator text placed between a closing and an opening
            /// parenthesis. With terms A and B and operator text AND, the join gives A) AND (B,
            /// which is wrapped to ((A) AND (B)). With no pieces the result is (()).
            /// </summary>
            public string CreateClause()
            {
                var terms = new List<string>();
                foreach (WhereTerm term in this)
                {
                    terms.Add(term.ToString());
                }
                foreach (WhereTerms term in innerTerms)
                {
                    terms.Add(term.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }

            /// <summary>
            /// Recurses in the same order as CreateClause, so nested groups bind their parameters
            /// too.
            /// </summary>
            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
                foreach (WhereTerms term in innerTerms)
                {
                    term.BindParameters(command);
                }
            }

            /// <summary>
            /// Returns true as soon as any term at any depth needs the date declarations, and stops
            /// searching at the first hit.
            /// </summary>
            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (WhereTerms term in innerTerms)
                {
                    if (term.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Column names are parsed against SQLColumns, so ordering accepts any of the seven
        /// columns, while filtering accepts only the indexed ones.
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
            {
            }
            public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
            {
            }
        }

        /// <summary>
        /// Ordered terms plus paging values. Take can be set only through a constructor or a
        /// derived class, and TotalRowCount is filled in by the select methods.
        /// </summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms()
                : base()
            {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }
            public OrderByTerms(int skip, int take)
                : this()
            {
                Skip = skip;
                Take = take;
            }
            public int Skip { get; set; }
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }

            /// <summary>
            /// A bare column name sorts ascending.
            /// </summary>
            public void Add(string columnName)
            {
                base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }
            public void Add(string columnName, string direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, string direction = "ASC")
            {
                base.Add(new OrderByTerm(column, direction));
            }
            public void Add(string columnName, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(column, direction));
            }
            public override string ToString()
            {
                // With no terms nothing is emitted, paging included, because OFFSET needs an ORDER
                // BY in SQL Server.
                if (Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    // For terms on Job then _Id with Skip 20 and Take 10, this gives ORDER BY, the
                    // two term texts joined by a comma, then OFFSET 20 ROWS FETCH NEXT 10 ROWS
                    // ONLY.
                    var end = string.Format("ORDER BY {0}", string.Join(", ", this));
                    if (Skip != 0 || Take != int.MaxValue)
                    {
                        end += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                    }
                    return end;
                }
            }
        }
        /// <summary>
        /// A Table built from a name; the implicit conversion lets a string be passed wherever a
        /// SubTable is expected.
        /// </summary>
        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name)
            {}
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
        #region Queries

        #region Row Mapping
        /// <summary>
        /// Reads seven columns in table order starting at columnIndex, and advances the index past
        /// them, for example from 0 to 7, so callers can map this record out of a wider row. Values
        /// are assigned through the properties, so a stored value longer than a limit throws here.
        /// </summary>
        public static void Read(Reader reader, JCM_MASTER__EXTRA_Thin item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            // DBNull becomes null. The index advances after either branch, so the next column is
            // read from the right place.
            if (!reader.IsDBNull(columnIndex))
            {
                item.Job = reader.GetString(columnIndex);
            }
            else
            {
                item.Job = null;
            }
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Extra = reader.GetString(columnIndex);
            }
            else
            {
                item.Extra = null;
            }
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Description = null;
            }
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_ID = null;
            }
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_Version = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_Version = null;
            }
            ++columnIndex;

            // Enrolls the record in the transaction of the command that produced the reader, which
            // is the caller's transaction.
            reader.Command.Transaction.EnrollRecord(item);
        }
        /// <summary>
        /// Maps one row starting at column 0; the caller must already have moved the reader onto
        /// that row.
        /// </summary>
        public static void Read(Reader reader, JCM_MASTER__EXTRA_Thin item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            // Reads every remaining row of the current result set, setting Database on each new
            // record before mapping it.
            while (reader.Read())
            {
                //prepare local variables for reading the record
                int columnIndex = 0;

                //read the result into a new POCO
                var tempContainer = new JCM_MASTER__EXTRA_Thin();
                tempContainer.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, tempContainer, ref columnIndex);
                // Duplicate _Id values in one result would make this Add throw.
                result.Add(tempContainer._Id, tempContainer); //the POCO with all unexpected columns has read the expected columns, append it to the dictionary
            }
            // Needed because each Add above set the container's flag.
            result._Dirty = false; //everything in the container is clean as long as it was just populated by Read() (which intentionally does not dirty the container).
        }
        /// <summary>
        /// Keeps reader order and allows duplicate ids; unlike the container form, this list tracks
        /// no dirty state.
        /// </summary>
        public static void Read(Reader reader, List<JCM_MASTER__EXTRA_Thin> orderedResult)
        {
            while (reader.Read())
            {
                //prepare local variables for reading the record
                int columnIndex = 0;

                //read the result into a new POCO
                var temp = new JCM_MASTER__EXTRA_Thin();
                temp.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, temp, ref columnIndex);
                orderedResult.Add(temp); //the POCO with all unexpected columns has read the expected columns, append it to the list
            }
        }
        #endregion

        #region Column Casting
        /// <summary>
        /// Converts filter values for the indexed string columns with Convert.ToString, producing
        /// one result per input value. _Id values pass through unchanged.
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Job:
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Extra:
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Row_ID:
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
        /// Applies the same conversion across all columns: _Id values are parsed as Guid from their
        /// text, string columns become strings, and _RowVersion values pass through unchanged.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        result.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Job:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Extra:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Description:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Row_ID:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Row_Version:
                        result.Add(Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }
        #endregion

        #endregion
        #endregion
    }
    #endregion
}

/*
 * Builds and runs T-SQL against the [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] view from
 * caller-built where and order-by terms, and returns a keyed container, a list, an enhanced list
 * with a total row count, a count, or an existence flag. The row-returning queries all run as one
 * batch. The batch optionally declares @Now/@NowDate, and optionally counts every match when
 * paging is requested. It then inserts the filtered, ordered and paged _Id values into a table
 * variable and passes that to a stored procedure, whose rows Read turns into objects. GridSearch
 * turns free text into per-column Contains groups and passes them down through
 * SelectEnhancedList_WithCriteriaOrderBy to SelectList_WithCriteriaOrderBy. The file also maps
 * mobile property names to SQL column names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Reflection.Emit;
using System.Security.Cryptography;
using Sage.SQL;
using Sage.Threading.Tasks;
using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo {
    public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon {
        #region SQL Functions
        /// <summary>
        /// Returns the matching rows in a PrimaryKeyContainer. As a side effect it writes
        /// orderBy.TotalRowCount, so a caller that passes its own orderBy can read the total across
        /// all pages after the call returns.
        /// </summary>
        public static GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKeyContainer
            Select_WithCriteriaOrderBy(
                Sage.SQL.Transaction transaction
                , GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms whereTerms
                , GLM_MASTER__DERIVED_FLDS__FS_VIEW.OrderByTerms orderBy
            ) {

            // Read fills this container. If no rows come back it is returned empty, never null.
            var cache = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKeyContainer();
            using (var cmd = transaction.CreateCommand()) {
                // Set Default Functionality if it was not passed in.
                if (whereTerms == null) { whereTerms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(); }
                // With no orderBy, the default orders by _Id with Skip 0 and Take int.MaxValue.
                // That is exactly the "no paging" shape tested on the next lines, so the default
                // never triggers the count query.
                if (orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // Paging is detected from either bound. For example, Skip 20 / Take 10 gives true,
                // and Skip 0 / Take int.MaxValue gives false. Only when this is true does the
                // batch carry a separate COUNT_BIG query.
                var needPagination = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
                // Parameters are bound on the same command that later executes the batch. Both the
                // count query and the _Id insert embed the same whereTerms text, so one set of
                // bound values serves both.
                whereTerms.BindParameters(cmd);
                // Prepare a DateNow String
                var needDateNow = string.Empty;
                // The declarations go at the very top of the batch through placeholder {2}. The
                // count query and the insert can then both refer to @Now or @NowDate. Without
                // them, any term that needs the current date would fail to compile as SQL.
                if (whereTerms.NeedsDateNow()) { needDateNow = ("DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"); }
                var totalCountSQL = string.Empty;
                if (needPagination) {
                    // The count reuses the WHERE text but not the ORDER BY or paging text. It
                    // therefore reports every matching row, not just the page. For example, 250
                    // matches with Skip 20 / Take 10 give 250 here.
                    totalCountSQL = (string.Format("SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] {0};", whereTerms));
                }

                // We select the ID's into a table to apply the Range and Skip. We then use that list for our Proc Filter.
                var sqlCmd0 = (string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] {0} {1};
EXEC [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, needDateNow, totalCountSQL));
                // The complete batch text goes through the database's AdjustCollation just before
                // it runs. Any text added to sqlCmd0 after this line would not pass through it.
                sqlCmd0 = transaction.Connection.Database.AdjustCollation(sqlCmd0);
                // The order of result sets depends on needPagination. With paging, the first set
                // is the single count and the second is the procedure output. Without paging, only
                // the procedure output is returned.
                using (var crs = cmd.ExecuteQuery(sqlCmd0)) {
                    if (needPagination) {
                        // GetInt64 matches the bigint that COUNT_BIG produces. If the count set
                        // has no row, TotalRowCount keeps whatever value orderBy already held.
                        if (crs.HasRows && crs.Read()) { orderBy.TotalRowCount = crs.GetInt64(0); }
                        // NextResult moves past the count to the procedure rows. A page beyond the
                        // end (Skip 300 of 250 matches) leaves the container empty while
                        // TotalRowCount still reports 250.
                        if (crs.NextResult() && crs.HasRows) { Read(crs, cache); }
                    } else {
                        if (crs.HasRows) { Read(crs, cache); }
                        // Without paging no count query ran, so the total is taken from the number
                        // of entries read. Example: 7 rows read gives TotalRowCount 7.
                        orderBy.TotalRowCount = cache.Count;
                    }
                }
            }
            return cache;
        }

        /// <summary>
        /// A method to return a list
        /// </summary>
        /// <param name="transaction">Transaction to use for SQL Connection</param>
        /// <param name="whereTerms">WHERE Filter</param>
        /// <param name="orderBy">ORDER BY Filter & TOTALROWCOUNT Filter</param>
        /// <returns>List of Hydrated GLM_MASTER__DERIVED_FLDS__FS_VIEW(s)</returns>
        public static List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>
            SelectList_WithCriteriaOrderBy(
                Sage.SQL.Transaction transaction
                , GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms whereTerms
                , GLM_MASTER__DERIVED_FLDS__FS_VIEW.OrderByTerms orderBy
            ) {

            // Follows the same batch-building and result-reading steps as
            // Select_WithCriteriaOrderBy, but collects the rows into a List in procedure output
            // order. It also sets orderBy.TotalRowCount as a side effect.
            var list = new List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>();
            using (var cmd = transaction.CreateCommand()) {
                // Set Default Functionality if it was not passed in.
                if (whereTerms == null) { whereTerms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(); }
                if (orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // As in the container version, only a non-zero Skip or a Take below int.MaxValue
                // adds the COUNT_BIG query. The default order-by created just above never does.
                var needPagination = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(cmd);
                // Prepare a DateNow String
                var needDateNow = string.Empty;
                // Placed first in the batch so that both the count query and the _Id insert can
                // use @Now and @NowDate.
                if (whereTerms.NeedsDateNow()) { needDateNow = ("DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"); }
                var totalCountSQL = string.Empty;
                if (needPagination) {
                    // Counts all rows passing the filter, ignoring ORDER BY, Skip and Take, so
                    // callers can compute the number of pages.
                    totalCountSQL = (string.Format("SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] {0};", whereTerms));
                }

                // We select the ID's into a table to apply the Range and Skip. We then use that list for our Proc Filter.
                var sqlCmd0 = (string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] {0} {1};
EXEC [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, needDateNow, totalCountSQL));
                // Applied to the finished text; the collation adjustment covers the count query,
                // the declarations and the insert together.
                sqlCmd0 = transaction.Connection.Database.AdjustCollation(sqlCmd0);
                using (var crs = cmd.ExecuteQuery(sqlCmd0)) {
                    if (needPagination) {
                        // The first result set holds the single bigint count. It is read before
                        // advancing to the procedure rows.
                        if (crs.HasRows && crs.Read()) { orderBy.TotalRowCount = crs.GetInt64(0); }
                        // An empty second result set leaves the list empty while the total still
                        // reflects all matches.
                        if (crs.NextResult() && crs.HasRows) { Read(crs, list); }
                    } else {
                        if (crs.HasRows) { Read(crs, list); }
                        // Without paging the total is simply the list length. An empty result
                        // gives 0.
                        orderBy.TotalRowCount = list.Count;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Wraps the list in an EnhancedList and carries the total row count across. orderBy is
        /// made non-null here before the call. SelectList_WithCriteriaOrderBy would otherwise
        /// create its own object, and the TotalRowCount it sets would be lost to the initializer
        /// below.
        /// </summary>
        public static EnhancedList
            SelectEnhancedList_WithCriteriaOrderBy(
                Sage.SQL.Transaction transaction
                , GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms whereTerms
                , GLM_MASTER__DERIVED_FLDS__FS_VIEW.OrderByTerms orderBy
            ) {
            if (orderBy == null) {
                // OrderBy: Is null. So creating one.
                orderBy = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.OrderByTerms();
                // The default sorts ascending by the _Id column, which gives a stable order for
                // paging when the caller gives none.
                orderBy.Add(GLM_MASTER__DERIVED_FLDS__FS_VIEW.SQLColumns._Id, OrderByDirection.Ascending);
            }
            // The argument runs first, so SelectList_WithCriteriaOrderBy has already written
            // orderBy.TotalRowCount by the time the object initializer reads it.
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// Searches the given columns for every word or quoted phrase in criteria, ANDed with the
        /// caller's filter. A row matches when at least one column contains all of the tokens.
        /// </summary>
        public static EnhancedList GridSearch(
            Sage.SQL.Transaction transaction
            , GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms whereTerms
            , GLM_MASTER__DERIVED_FLDS__FS_VIEW.OrderByTerms orderBy
            , List<GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns> searchColumns
            , string criteria) {

            // The first alternative takes a run of characters that are neither whitespace nor
            // quotes. The second takes the text between a pair of quotes. For example, `cash "net
            // income"` yields the tokens cash and net income, and `""` yields one empty token.
            var regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            // Both alternatives use the group name "match", so each token is read from the same
            // group whichever branch matched. A null criteria makes Regex.Matches throw before any
            // query is built.
            var arr = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            // The OR group across columns means a token split over two columns does not match.
            // With columns A and B and tokens x and y, the result is (A contains x AND A contains
            // y) OR (B contains x AND B contains y).
            var outerTerms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(DyadicOperator.Or);
            // searchColumns is enumerated here unguarded, so a null list throws. An empty list
            // adds no column groups.
            foreach (var col in searchColumns) {
                var innerTerms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(DyadicOperator.And);
                // Empty tokens are skipped so that an empty quoted phrase adds no condition; if no
                // tokens remain, the column's inner group is empty and the search is left out.
                foreach (var arg in arr.Where(x => !string.IsNullOrEmpty(x))) { innerTerms.Add(col, ComparisonOperator.Contains, arg); }
                outerTerms.Add(innerTerms);
            }
            var terms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(DyadicOperator.And);
            // Only a non-empty caller filter and a non-empty search are added, so no empty group
            // is placed in the AND list.
            if (whereTerms != null && whereTerms.ToString().Length > 0) { terms.Add(whereTerms); }
            // With no columns or only empty tokens, no search group is added. Every row passing
            // the caller's filter is then returned, and an empty filter returns the whole view.
            if (searchColumns.Count > 0 && arr.Any(x => !string.IsNullOrEmpty(x))) { terms.Add(outerTerms); }
            // orderBy may be null here; the default _Id ordering and total-count handling happen
            // in the callee.
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, terms, orderBy);
        }

        /// <summary>
        /// Returns how many rows pass the filter. A null or empty whereTerms counts the whole view.
        /// </summary>
        public static long SelectCount_WithCriteria(
            Sage.SQL.Transaction transaction
            , GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms whereTerms) {

            using (var cmd = transaction.CreateCommand()) {
                // Set Default Functionality if it was not passed in.
                if (whereTerms == null) { whereTerms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(); }
                whereTerms.BindParameters(cmd);
                var sqlCmd0 = (string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] {0};", whereTerms));
                // The declarations are prepended after formatting because they must come before
                // the SELECT in the batch for any term that refers to @Now or @NowDate.
                if (whereTerms.NeedsDateNow()) { sqlCmd0 = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sqlCmd0; }
                sqlCmd0 = transaction.Connection.Database.AdjustCollation(sqlCmd0);
                // COUNT_BIG returns a bigint, which comes back boxed as a 64-bit integer. This
                // lets the unboxing cast to long succeed.
                return (long)cmd.ExecuteScalar(sqlCmd0);
            }
        }

        /// <summary>
        /// Reports whether any row passes the filter. The query always returns exactly one bit
        /// value, never an empty result.
        /// </summary>
        public static bool RowExists_WithCriteria(
            Sage.SQL.Transaction transaction
            , GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms whereTerms) {

            using (var cmd = transaction.CreateCommand()) {
                // Set Default Functionality if it was not passed in.
                if (whereTerms == null) { whereTerms = new GLM_MASTER__DERIVED_FLDS__FS_VIEW.WhereTerms(); }
                whereTerms.BindParameters(cmd);
                // EXISTS can stop at the first qualifying row, which makes this cheaper than
                // comparing a count with zero. The IF/ELSE branch always returns one scalar cell.
                var sqlCmd0 = (string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms));
                // Same ordering rule as the count query: the date declarations must come before
                // the IF that uses them.
                if (whereTerms.NeedsDateNow()) { sqlCmd0 = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sqlCmd0; }
                sqlCmd0 = transaction.Connection.Database.AdjustCollation(sqlCmd0);
                // The bit value comes back boxed as a bool, so the direct unboxing cast works for
                // both branches.
                return (bool)cmd.ExecuteScalar(sqlCmd0);
            }
        }

        /// <summary>
        /// Gives instance-level access to the class-wide SQLColumnNames array.
        /// </summary>
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

        /// <summary>
        /// Each input is compared for exact, case-sensitive equality, and the first match returns
        /// its column name. Any name not listed comes back unchanged. For example,
        /// "Prior10CreditActivity" gives "Prior_10_Credit_Activity", while "period1" or "Period14"
        /// are returned as given, and null is returned as null.
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
            #region Instance Code
            if (mobilePropertyName == "YTDCredits") return "YTD_Credits";
            if (mobilePropertyName == "YTDCredit1YearAgo") return "YTD_Credit_1_Year_Ago";
            if (mobilePropertyName == "EndCredit1YearAgo") return "End_Credit_1_Year_Ago";
            if (mobilePropertyName == "CurrentPeriodCreditAct") return "Current_Period_Credit_Act";
            if (mobilePropertyName == "Prior1CreditActivity") return "Prior_1_Credit_Activity";
            if (mobilePropertyName == "Prior2CreditActivity") return "Prior_2_Credit_Activity";
            if (mobilePropertyName == "Prior3CreditActivity") return "Prior_3_Credit_Activity";
            if (mobilePropertyName == "Prior4CreditActivity") return "Prior_4_Credit_Activity";
            if (mobilePropertyName == "Prior5CreditActivity") return "Prior_5_Credit_Activity";
            if (mobilePropertyName == "Prior6CreditActivity") return "Prior_6_Credit_Activity";
            if (mobilePropertyName == "Prior7CreditActivity") return "Prior_7_Credit_Activity";
            if (mobilePropertyName == "Prior8CreditActivity") return "Prior_8_Credit_Activity";
            if (mobilePropertyName == "Prior9CreditActivity") return "Prior_9_Credit_Activity";
            if (mobilePropertyName == "Prior10CreditActivity") return "Prior_10_Credit_Activity";
            if (mobilePropertyName == "Prior11CreditActivity") return "Prior_11_Credit_Activity";
            if (mobilePropertyName == "Prior12CreditActivity") return "Prior_12_Credit_Activity";
            if (mobilePropertyName == "Credit1YearAgo") return "Credit_1_Year_Ago";
            // These non-prefixed period-ago names use "Period", whereas the C-prefixed set further
            // down uses "Per". For example, "Credit1Yr3PeriodAgo" maps here, but
            // "CCredit1Yr3PeriodAgo" matches nothing and is returned unchanged.
            if (mobilePropertyName == "Credit1Yr1PeriodAgo") return "Credit_1_Yr_1_Period_Ago";
            if (mobilePropertyName == "Credit1Yr2PeriodAgo") return "Credit_1_Yr_2_Period_Ago";
            if (mobilePropertyName == "Credit1Yr3PeriodAgo") return "Credit_1_Yr_3_Period_Ago";
            if (mobilePropertyName == "Credit1Yr4PeriodAgo") return "Credit_1_Yr_4_Period_Ago";
            if (mobilePropertyName == "Credit1Yr5PeriodAgo") return "Credit_1_Yr_5_Period_Ago";
            if (mobilePropertyName == "Credit1Yr6PeriodAgo") return "Credit_1_Yr_6_Period_Ago";
            if (mobilePropertyName == "Credit1Yr7PeriodAgo") return "Credit_1_Yr_7_Period_Ago";
            if (mobilePropertyName == "Credit1Yr8PeriodAgo") return "Credit_1_Yr_8_Period_Ago";
            if (mobilePropertyName == "Credit1Yr9PeriodAgo") return "Credit_1_Yr_9_Period_Ago";
            if (mobilePropertyName == "Credit1Yr10PeriodAgo") return "Credit_1_Yr_10_Period_Ago";
            if (mobilePropertyName == "Credit1Yr11PeriodAgo") return "Credit_1_Yr_11_Period_Ago";
            if (mobilePropertyName == "Credit1Yr12PeriodAgo") return "Credit_1_Yr_12_Period_Ago";
            if (mobilePropertyName == "QTDActivity") return "QTD_Activity";
            if (mobilePropertyName == "QTDDebitActivity") return "QTD_Debit_Activity";
            if (mobilePropertyName == "QTDCreditActivity") return "QTD_Credit_Activity";
            if (mobilePropertyName == "CurrentBudget") return "Current_Budget";
            if (mobilePropertyName == "LastPeriodBudget") return "Last_Period_Budget";
            if (mobilePropertyName == "QTDBudget") return "QTD_Budget";
            if (mobilePropertyName == "YTDBudget") return "YTD_Budget";
            if (mobilePropertyName == "CYTDCredits") return "CYTD_Credits";
            if (mobilePropertyName == "CYTDCredit1YearAgo") return "CYTD_Credit_1_Year_Ago";
            // The C-prefixed names keep the C glued to the first word of the column. For example,
            // "CEndCredit1YearAgo" gives "CEnd_Credit_1_Year_Ago", not "C_End_…".
            if (mobilePropertyName == "CEndCredit1YearAgo") return "CEnd_Credit_1_Year_Ago";
            if (mobilePropertyName == "CCurPeriodCreditAct") return "CCur_Period_Credit_Act";
            if (mobilePropertyName == "CPrior1CreditActivity") return "CPrior_1_Credit_Activity";
            if (mobilePropertyName == "CPrior2CreditActivity") return "CPrior_2_Credit_Activity";
            if (mobilePropertyName == "CPrior3CreditActivity") return "CPrior_3_Credit_Activity";
            if (mobilePropertyName == "CPrior4CreditActivity") return "CPrior_4_Credit_Activity";
            if (mobilePropertyName == "CPrior5CreditActivity") return "CPrior_5_Credit_Activity";
            if (mobilePropertyName == "CPrior6CreditActivity") return "CPrior_6_Credit_Activity";
            if (mobilePropertyName == "CPrior7CreditActivity") return "CPrior_7_Credit_Activity";
            if (mobilePropertyName == "CPrior8CreditActivity") return "CPrior_8_Credit_Activity";
            if (mobilePropertyName == "CPrior9CreditActivity") return "CPrior_9_Credit_Activity";
            if (mobilePropertyName == "CPrior10CreditActivity") return "CPrior_10_Credit_Activity";
            if (mobilePropertyName == "CPrior11CreditActivity") return "CPrior_11_Credit_Activity";
            if (mobilePropertyName == "CPrior12CreditActivity") return "CPrior_12_Credit_Activity";
            if (mobilePropertyName == "CCredit1YearAgo") return "CCredit_1_Year_Ago";
            if (mobilePropertyName == "CCredit1Yr1PerAgo") return "CCredit_1_Yr_1_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr2PerAgo") return "CCredit_1_Yr_2_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr3PerAgo") return "CCredit_1_Yr_3_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr4PerAgo") return "CCredit_1_Yr_4_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr5PerAgo") return "CCredit_1_Yr_5_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr6PerAgo") return "CCredit_1_Yr_6_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr7PerAgo") return "CCredit_1_Yr_7_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr8PerAgo") return "CCredit_1_Yr_8_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr9PerAgo") return "CCredit_1_Yr_9_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr10PerAgo") return "CCredit_1_Yr_10_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr11PerAgo") return "CCredit_1_Yr_11_Per_Ago";
            if (mobilePropertyName == "CCredit1Yr12PerAgo") return "CCredit_1_Yr_12_Per_Ago";
            if (mobilePropertyName == "CQTDActivity") return "CQTD_Activity";
            if (mobilePropertyName == "CQTDDebitActivity") return "CQTD_Debit_Activity";
            if (mobilePropertyName == "CQTDCreditActivity") return "CQTD_Credit_Activity";
            if (mobilePropertyName == "CCurrentBudget") return "CCurrent_Budget";
            if (mobilePropertyName == "CLastPeriodBudget") return "CLast_Period_Budget";
            if (mobilePropertyName == "CQTDBudget") return "CQTD_Budget";
            if (mobilePropertyName == "CYTDBudget") return "CYTD_Budget";
            // The Period entries run from 1 to 13, so a thirteenth period maps but "Period14"
            // falls through unchanged.
            if (mobilePropertyName == "Period1") return "Period_1";
            if (mobilePropertyName == "Period2") return "Period_2";
            if (mobilePropertyName == "Period3") return "Period_3";
            if (mobilePropertyName == "Period4") return "Period_4";
            if (mobilePropertyName == "Period5") return "Period_5";
            if (mobilePropertyName == "Period6") return "Period_6";
            if (mobilePropertyName == "Period7") return "Period_7";
            if (mobilePropertyName == "Period8") return "Period_8";
            if (mobilePropertyName == "Period9") return "Period_9";
            if (mobilePropertyName == "Period10") return "Period_10";
            if (mobilePropertyName == "Period11") return "Period_11";
            if (mobilePropertyName == "Period12") return "Period_12";
            if (mobilePropertyName == "Period13") return "Period_13";
            if (mobilePropertyName == "Period1Forecast") return "Period_1_Forecast";
            if (mobilePropertyName == "Period2Forecast") return "Period_2_Forecast";
            if (mobilePropertyName == "Period3Forecast") return "Period_3_Forecast";
            if (mobilePropertyName == "Period4Forecast") return "Period_4_Forecast";
            if (mobilePropertyName == "Period5Forecast") return "Period_5_Forecast";
            if (mobilePropertyName == "Period6Forecast") return "Period_6_Forecast";
            if (mobilePropertyName == "Period7Forecast") return "Period_7_Forecast";
            if (mobilePropertyName == "Period8Forecast") return "Period_8_Forecast";
            if (mobilePropertyName == "Period9Forecast") return "Period_9_Forecast";
            if (mobilePropertyName == "Period10Forecast") return "Period_10_Forecast";
            if (mobilePropertyName == "Period11Forecast") return "Period_11_Forecast";
            if (mobilePropertyName == "Period12Forecast") return "Period_12_Forecast";
            if (mobilePropertyName == "Period13Forecast") return "Period_13_Forecast";
            if (mobilePropertyName == "Period1Cash") return "Period_1_Cash";
            if (mobilePropertyName == "Period2Cash") return "Period_2_Cash";
            if (mobilePropertyName == "Period3Cash") return "Period_3_Cash";
            if (mobilePropertyName == "Period4Cash") return "Period_4_Cash";
            if (mobilePropertyName == "Period5Cash") return "Period_5_Cash";
            if (mobilePropertyName == "Period6Cash") return "Period_6_Cash";
            if (mobilePropertyName == "Period7Cash") return "Period_7_Cash";
            if (mobilePropertyName == "Period8Cash") return "Period_8_Cash";
            if (mobilePropertyName == "Period9Cash") return "Period_9_Cash";
            if (mobilePropertyName == "Period10Cash") return "Period_10_Cash";
            if (mobilePropertyName == "Period11Cash") return "Period_11_Cash";
            if (mobilePropertyName == "Period12Cash") return "Period_12_Cash";
            if (mobilePropertyName == "Period13Cash") return "Period_13_Cash";
            if (mobilePropertyName == "Period1ForecastCash") return "Period_1_Forecast_Cash";
            if (mobilePropertyName == "Period2ForecastCash") return "Period_2_Forecast_Cash";
            if (mobilePropertyName == "Period3ForecastCash") return "Period_3_Forecast_Cash";
            if (mobilePropertyName == "Period4ForecastCash") return "Period_4_Forecast_Cash";
            if (mobilePropertyName == "Period5ForecastCash") return "Period_5_Forecast_Cash";
            if (mobilePropertyName == "Period6ForecastCash") return "Period_6_Forecast_Cash";
            if (mobilePropertyName == "Period7ForecastCash") return "Period_7_Forecast_Cash";
            if (mobilePropertyName == "Period8ForecastCash") return "Period_8_Forecast_Cash";
            if (mobilePropertyName == "Period9ForecastCash") return "Period_9_Forecast_Cash";
            if (mobilePropertyName == "Period10ForecastCash") return "Period_10_Forecast_Cash";
            if (mobilePropertyName == "Period11ForecastCash") return "Period_11_Forecast_Cash";
            if (mobilePropertyName == "Period12ForecastCash") return "Period_12_Forecast_Cash";
            if (mobilePropertyName == "Period13ForecastCash") return "Period_13_Forecast_Cash";
            // A trailing digit is split off as its own segment. For example, "YearAgoPeriod101"
            // gives "Year_Ago_Period_10_1". Because names like this cannot be split apart reliably
            // by rule, every pair is listed explicitly.
            if (mobilePropertyName == "YearAgoPeriod11") return "Year_Ago_Period_1_1";
            if (mobilePropertyName == "YearAgoPeriod21") return "Year_Ago_Period_2_1";
            if (mobilePropertyName == "YearAgoPeriod31") return "Year_Ago_Period_3_1";
            if (mobilePropertyName == "YearAgoPeriod41") return "Year_Ago_Period_4_1";
            if (mobilePropertyName == "YearAgoPeriod51") return "Year_Ago_Period_5_1";
            if (mobilePropertyName == "YearAgoPeriod61") return "Year_Ago_Period_6_1";
            if (mobilePropertyName == "YearAgoPeriod71") return "Year_Ago_Period_7_1";
            if (mobilePropertyName == "YearAgoPeriod81") return "Year_Ago_Period_8_1";
            if (mobilePropertyName == "YearAgoPeriod91") return "Year_Ago_Period_9_1";
            if (mobilePropertyName == "YearAgoPeriod101") return "Year_Ago_Period_10_1";
            if (mobilePropertyName == "YearAgoPeriod111") return "Year_Ago_Period_11_1";
            if (mobilePropertyName == "YearAgoPeriod121") return "Year_Ago_Period_12_1";
            if (mobilePropertyName == "YearAgoPeriod131") return "Year_Ago_Period_13_1";
            if (mobilePropertyName == "YearAgoPeriod1Cash1") return "Year_Ago_Period_1_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod2Cash1") return "Year_Ago_Period_2_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod3Cash1") return "Year_Ago_Period_3_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod4Cash1") return "Year_Ago_Period_4_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod5Cash1") return "Year_Ago_Period_5_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod6Cash1") return "Year_Ago_Period_6_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod7Cash1") return "Year_Ago_Period_7_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod8Cash1") return "Year_Ago_Period_8_Cash_1";
            if (mobilePropertyName == "YearAgoPeriod9Cash1") return "Year_Ago_Period_9_Cash_1";
            // From period 10 onward the cash names start with "YrAgo", giving "Yr_Ago_…".
            // "YearAgoPeriod10Cash1" is not listed, so it would be returned unchanged.
            if (mobilePropertyName == "YrAgoPeriod10Cash1") return "Yr_Ago_Period_10_Cash_1";
            if (mobilePropertyName == "YrAgoPeriod11Cash1") return "Yr_Ago_Period_11_Cash_1";
            if (mobilePropertyName == "YrAgoPeriod12Cash1") return "Yr_Ago_Period_12_Cash_1";
            if (mobilePropertyName == "YrAgoPeriod13Cash1") return "Yr_Ago_Period_13_Cash_1";
            // The two names starting with FS map to columns in which each capital letter begins
            // its own underscore-separated segment, such as "FSPrintRSErrorPage" giving
            // "FS_Print_RS_Error_Page".
            if (mobilePropertyName == "FSPrintRSErrorPage") return "FS_Print_RS_Error_Page";
            if (mobilePropertyName == "FSPrintEnhancedRSInfo") return "FS_Print_Enhanced_RS_Info";
            #endregion
            // The fallback returns the input as is. Names that already match their column, or are
            // unknown, pass through without change.
            return mobilePropertyName;
        }

        #region Indexed SQL Columns
        /// <summary>
        /// Returns false for every input, including null and names that map to real columns.
        /// </summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
            return false;
        }
        #endregion
        #endregion
    }
}

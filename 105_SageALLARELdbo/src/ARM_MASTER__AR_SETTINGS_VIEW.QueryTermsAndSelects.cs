/*
 * Builds and runs queries against the SQL view [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] for this
 * partial record class. WhereTerm and WhereTerms build a nested WHERE clause and bind its values
 * onto a command. OrderByTerms renders ORDER BY with optional OFFSET/FETCH paging and also carries
 * the total matching row count back to the caller. The criteria-based selects bind parameters,
 * then assemble one batch: optional @Now/@NowDate declarations, an optional count, and a table
 * variable of matching _Id values handed to a stored procedure whose rows Read consumes.
 * GridSearch turns free text into nested OR/AND terms, and a name-mapping method translates
 * property names to SQL column names.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class ARM_MASTER__AR_SETTINGS_VIEW : GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// Column names given as strings are checked against IndexedSQLColumns with Enum.Parse, so
		/// any name outside that enum throws ArgumentException before a term exists.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// Enum.Parse runs twice here, once to produce the column text for the base class and
			/// once to pick the column passed to CastColumn together with the values; matching is
			/// case-sensitive, so "_id" throws.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}

			/// <summary>
			/// Unlike the other constructors, this one skips both the enum check and CastColumn and
			/// hands the values to the base class unchanged.
			/// </summary>
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {}
		}

		/// <summary>
		/// Holds plain terms in the list itself and nested groups in innerTerms; every piece at one
		/// level is joined by the single operator in dyadic, which lets callers express mixtures
		/// such as A AND (B OR C).
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			/// <summary>
			/// Defaults to And, so terms added without choosing an operator must all match.
			/// </summary>
			private DyadicOperator dyadic = DyadicOperator.And;
			/// <summary>
			/// Nested groups are rendered, bound and checked after the direct terms, in the order
			/// they were added.
			/// </summary>
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() { }

			/// <summary>
			/// Relies on the explicit string-to-DyadicOperator conversion; its behaviour on an
			/// unknown string depends on that conversion.
			/// </summary>
			public WhereTerms(string dyadicOperator) { this.dyadic = (DyadicOperator)dyadicOperator; }

			public WhereTerms(DyadicOperator dyadicOperator) { this.dyadic = dyadicOperator; }

			/// <summary>
			/// Each string or enum overload in this family defaults case sensitivity to false where
			/// it is not given, converts its arguments, and funnels into the four-argument overload
			/// that builds the term.
			/// </summary>
			public void Add(string columnName, string op, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }

			public void Add(string columnName, ComparisonOperator op, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }

			public void Add(string columnName, string op, bool caseSensitive, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }

			public void Add(IndexedSQLColumns column, string op, params object[] values) { this.Add(column, (ComparisonOperator)op, false, values); }

			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { this.Add(column, op, false, values); }

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { this.Add(column, (ComparisonOperator)op, caseSensitive, values); }

			/// <summary>
			/// Every Add overload that takes a column ends here, so this is the one place term
			/// creation and case sensitivity are set.
			/// </summary>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				// Goes through the Column constructor of WhereTerm, so values added this way are
				// passed on without CastColumn.
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				// Case sensitivity is assigned after construction because the WhereTerm
				// constructors take no such argument.
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			/// <summary>
			/// Passing a WhereTerms picks this overload, so a group is stored in innerTerms and
			/// becomes a parenthesised sub-clause rather than a list element.
			/// </summary>
			public void Add(WhereTerms inner) { this.innerTerms.Add(inner); }

			/// <summary>
			/// All Contains terms go into one OR group appended as a single inner group, so a row
			/// passes when any listed column contains the text, combined with the other terms by
			/// this list's operator.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);

				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(terms);
			}

			/// <summary>
			/// Each name is parsed through the string Add overload, so an unknown column name
			/// throws while the group is being built and the group is not appended.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);

				foreach (string column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(terms);
			}

			/// <summary>
			/// Enumerates every IndexedSQLColumns value; with _Id as its only member the inner
			/// group holds exactly one Contains term.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(terms);
			}

			/// <summary>
			/// Returns an empty string when there are no terms and no groups, which lets callers
			/// splice it into SQL unconditionally; otherwise CreateClause is wrapped in a further
			/// WHERE ((...)). A non-empty but empty inner group still counts toward this check.
			/// </summary>
			public override string ToString() { return this.Count == 0 && this.innerTerms.Count == 0 ? string.Empty : string.Format("WHERE (({0}))", this.CreateClause()); }

			/// <summary>
			/// Recursively renders direct terms first, then each nested group, using each term's
			/// ToString and each group's own CreateClause.
			/// </summary>
			public string CreateClause()
			{
				List<string> terms = new List<string>();

				foreach (WhereTerm term in this)
				{
					terms.Add(term.ToString());
				}

				foreach (WhereTerms inner in this.innerTerms)
				{
					terms.Add(inner.CreateClause());
				}

				// The separator ") op (" plus the outer "((" and "))" put every piece in its own
				// parentheses; for terms A and B under And this yields ((A) op (B)) with op being
				// the operator's text, and a group with nothing in it renders as (()).
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
			}

			/// <summary>
			/// Walks terms and groups in the same order as CreateClause; it must run on the command
			/// that will execute the SQL text, before execution.
			/// </summary>
			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}

				foreach (WhereTerms term in this.innerTerms)
				{
					term.BindParameters(command);
				}
			}

			/// <summary>
			/// Searches depth-first and stops at the first term anywhere in the tree that needs the
			/// date declarations, so one such term makes the whole batch declare them.
			/// </summary>
			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration()) { return true; }
				}

				foreach (WhereTerms terms in this.innerTerms)
				{
					if (terms.NeedsDateNow()) { return true;}
				}

				return false;
			}
		}

		/// <summary>
		/// Unlike WhereTerm, names here are checked against SQLColumns, so sorting accepts any
		/// column of the view while filtering is limited to IndexedSQLColumns.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <summary>
			/// The direction string is passed to the base class as given; only the column name is
			/// validated here.
			/// </summary>
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }

			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		/// <summary>
		/// Besides the sort terms, carries paging input (Skip, Take) and an output, TotalRowCount,
		/// which the select methods fill in after querying.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			public int Skip { get; set; }

			/// <summary>
			/// Take can only be set through the constructors here, so paging size is fixed once the
			/// list is built.
			/// </summary>
			public int Take { get; protected set; }

			public long TotalRowCount { get; set; }

			/// <summary>
			/// Skip 0 with Take int.MaxValue is the no-paging state that ToString and the select
			/// methods test for.
			/// </summary>
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
			}

			/// <summary>
			/// TotalRowCount is not assigned here and so keeps its default of 0 until a select
			/// method sets it.
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}
			/// <summary>
			/// A bare column name sorts ascending.
			/// </summary>
			public void Add(string columnName) { this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }

			public void Add(string columnName, string direction) { this.Add(new OrderByTerm(columnName, direction)); }

			/// <summary>
			/// The default direction here is the literal "ASC" string rather than the enum value.
			/// </summary>
			public void Add(SQLColumns column, string direction = "ASC") { this.Add(new OrderByTerm(column, direction)); }

			public void Add(string columnName, OrderByDirection direction) { this.Add(new OrderByTerm(columnName, direction)); }

			public void Add(SQLColumns column, OrderByDirection direction) { this.Add(new OrderByTerm(column, direction)); }

			public override string ToString()
			{
				// An empty list renders nothing, which also drops any OFFSET/FETCH paging, so
				// paging needs at least one sort term.
				if (this.Count == 0) { return string.Empty; }

				// string.Join uses each OrderByTerm's ToString, in the order the terms were added.
				string orderByClause = string.Format("ORDER BY {0}", string.Join(", ", this));

				// The same non-default test the select methods use; for example Skip 20 and Take
				// 10 give "ORDER BY x OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return orderByClause;
			}
		}

		/// <summary>
		/// The implicit conversion lets a plain string be used wherever a SubTable is expected.
		/// </summary>
		public class SubTable : Table
		{
			public SubTable(string name) : base(name) { }

			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
		}

		/// <summary>
		/// The only columns that WhereTerm, WhereTerms and GridSearch accept; with _Id as the sole
		/// member, filters and searches can target only that column.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0,
		}

		/// <summary>
		/// Every column of the view in declared order; names are used verbatim as SQL column text
		/// when sorting.
		/// </summary>
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Year_End_Date,
			Using_Tax,
			Using_Tax_Retainage,
			Exclude_Tax_sent_to_JC,
			Use_Finance_Charge,
			Aging_Basis,
			Aging_Method,
			Days_Starts_3160,
			Days_Starts_6190,
			Days_Starts_91120,
			Over_120_Days_Starts,
			Current_Dunning_Message,
			Days_Dunning_Message_3160,
			Days_Dunning_Message_6190,
			Days_Dunning_Message_91120,
			Over_120_Days_Dunning_Message,
			Last_Aging_Date,
			Bank_Account,
			Last_Invoice,
			Allow_Duplicate_Invoice,
			Check_History_File,
			Draw_Numbering,
			Auto_Text,
			Last_Auto_Number,
			Adjustment_Numbering,
			Last_Adjustment,
			Transaction_Summarization,
			Default_Prefix,
			Accounts_Receivable_Account,
			Retainage_Receivable_Account,
			Reserved_Account,
			Customer_Cash_Receipt_Account,
			Overbilled_Retainage_Account,
			Total_Billed_Account,
			Labor_Account,
			Material_Account,
			Subcontract_Account,
			Equipment_Account,
			Overhead_Account,
			Other_Account,
			Addon_Account,
			Deduction_Account,
			Finance_Charge_Account,
			Misc_Receipt_Account,
			Writeoff_Account,
			Bad_Debt_Account,
			Customer_Credit_Account,
			Customer_Charge_Account,
			Refund_Account,
			NSF_Bank_Charge_Account,
			Finance_Charge_Writeoff_Account,
			Reserved_Revenue_Account,
			Customer_Cash_Receipt_Revenue_Account,
			Customer_Adjustment_Revenue_Account,
			Overbilled_Retainage_Rev_Account,
			Intercompany_Payable,
			Intercompany_Receivable,
			Invoice_GL_Journal,
			Cash_Receipt_GL_Journal,
			Adjustment_GL_Journal,
			Bill_Retainage_GL_Journal,
			Finance_Charge_GL_Journal,
			Allow_SM_Invoice_Changes,
			Allow_BL_Invoice_Changes,
			Retain_voided_activity,
			Allow_Cash_Receipt_Dist,
			Apply_Cash_Receipt_to_Invoice,
			Primary_ID,
			Generation_Level,
			Min_Balance_for_Finance_Charge,
			Minimum_Finance_Charge,
			First_Period_Past_Due,
			Age_Finance_Charge,
			Finance_Charge_Rate_Type,
			Finance_Charge_Percentage_Rate,
			Finance_Charge_Flat_Rate,
			Finance_Charge_Tax_Group,
			Include_Sales_Tax,
			Include_Finance_Charge,
			Last_Finance_Charge_Generation_Date,
			Adjust_Receivables_Form,
			Enter_Cash_Receipt_Journal,
			Adjust_Recevables_Journal,
			Enter_Invoice_Journal,
			Age_Balances_Journal,
			Bill_Retainage_Journal,
			Bill_Retainage_Form
		}
		/***************************************************************************************************/
		// Static Methods
		/***************************************************************************************************/

		/// <summary>Selects a list of items from the database and returns it</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="skip">How many records to skip from the beginning</param>
		/// <param name="take">How many records to include in the results</param>
		/// <returns>A list of items from the database</returns>
		public static System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			// This list will hold the return results.

			System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW> res = new System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW>();
			// The command is disposed when the block ends, after the reader it produced has been
			// disposed.
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				// Set any parameters that have been passed in
				command.SetParameter("_Skip", skip);
				// Paging is done by the stored procedure through the _Skip and _Take parameters;
				// no ORDER BY or WHERE text is built here.
				command.SetParameter("_Take", take);
				// Read fills the list from all rows the procedure returns.
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦S]"))
				{
					// With no rows the list stays empty, so callers get an empty list rather than
					// null.
					if (reader.HasRows)
					{
						// We have results to read, read them.
						Read(reader, res);
					}
				}
			}
			return res;
		}

		/// <summary>Selects an instance from the database that has the defined id</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="id">The id to select by</param>
		/// <returns>An instance of the selected item</returns>
		public static ARM_MASTER__AR_SETTINGS_VIEW SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			// Looks up a single row by primary key through a dedicated stored procedure.
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				// Set any parameters that have been passed in
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦B¦_Id]"))
				{
					// Only the first row is read; any further rows the procedure returns are
					// ignored.
					if (reader.HasRows && reader.Read())
					{
						// We have results to read, read them.
						ARM_MASTER__AR_SETTINGS_VIEW retVal = new ARM_MASTER__AR_SETTINGS_VIEW();
						// Read fills the new instance from the reader's current row.
						Read(reader, retVal);
						return retVal;
					}
				}
			}
			// Reached when the procedure returns no rows, so a missing id yields null instead of
			// an exception.
			return null;
		}

		/// <summary>Selects a list of items from the database based on criteria in the where clause and the order by clause</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <param name="orderBy">The order by clause</param>
		/// <returns>A list of items from the database</returns>
		public static ARM_MASTER__AR_SETTINGS_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms, ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms orderBy)
		{
			// The list that holds the items to return
			ARM_MASTER__AR_SETTINGS_VIEW.PrimaryKeyContainer container = new ARM_MASTER__AR_SETTINGS_VIEW.PrimaryKeyContainer();
			// Builds the same batch as SelectList_WithCriteriaOrderBy but reads into a
			// PrimaryKeyContainer.
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				// A null filter becomes an empty WhereTerms, whose ToString is empty, so every row
				// matches.
				if (whereTerms == null)
				{
					whereTerms = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms();
				}
				if (orderBy == null)
				{
					// A null ordering sorts by _Id with no paging, so the plain-list branch below
					// is taken.
					orderBy = new ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				// Decides whether the batch starts with a count result set; it must match the
				// condition OrderByTerms.ToString uses to emit OFFSET/FETCH.
				bool skipPlusTake = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				// Parameters are bound before the SQL text is built, since the WHERE text refers
				// to values bound on this command.
				whereTerms.BindParameters(command);
				string joinSQL = string.Empty;
				// If there is a @NowDate or a @Now parameter, update it to the current time and add it to the SQL
				if (whereTerms.NeedsDateNow())
				{
					// Declaring @Now once per batch gives every term in it the same instant, and
					// @NowDate is derived from it rather than read from the clock separately.
					joinSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string rowCountSQL = string.Empty;
				if (skipPlusTake)
				{
					// Uses the same WHERE with no ORDER BY or paging, so the count covers all
					// matches, not just the requested page.
					rowCountSQL = $"SELECT COUNT_BIG(*) FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms};";
				}
				// Matching _Id values are inserted into a table variable in ORDER BY and paging
				// order, then passed as one table parameter to the stored procedure that returns
				// the full rows.
				string sql = $"{joinSQL}\r\n{rowCountSQL}\r\nDECLARE @_Ids [dbo].[ARM_MASTER__AR_SETTINGS_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms} {orderBy};\r\nEXEC [dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦B¦_Ids] @_Ids;";
				// The finished text passes through the database's AdjustCollation before
				// execution.
				sql = transaction.Connection.Database.AdjustCollation(sql);
				// Execute the command and get a reader back
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					// In the paging case the count is the first result set and the rows come after
					// it.
					if (skipPlusTake)
					{
						// First result set has the total count.
						if (reader.HasRows && reader.Read())
						{
							// GetInt64 matches COUNT_BIG, which returns bigint.
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						// NextResult moves past the count to the result set returned by the stored
						// procedure.
						if (reader.NextResult() && reader.HasRows)
						{
							// Read the list of items
							Read(reader, container);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}
						// Without paging, every match has been read, so the total equals the rows
						// read; 7 matching rows give TotalRowCount 7.
						orderBy.TotalRowCount = container.Count;
					}
				}
			}
			return container;
		}

		/// <summary>Selects a list of items from the database based on criteria in the where clause and the order by clause</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <param name="orderBy">The order by clause</param>
		/// <returns>A list of items from the database</returns>
		public static System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms, ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms orderBy)
		{
			// The list that holds the items to return
			System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW> res = new System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW>();
			// Same batch and reading logic as Select_WithCriteriaOrderBy, with the rows collected
			// into a plain list.
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				// When true, OFFSET/FETCH is in the SQL and the count query runs first, so both
				// branches below must stay in step with this flag.
				bool skipPlusTake = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string joinSQL = string.Empty;
				// If there is a @NowDate or a @Now parameter, update it to the current time and add it to the SQL
				if (whereTerms.NeedsDateNow())
				{
					joinSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string rowCountSQL = string.Empty;
				if (skipPlusTake)
				{
					// Counts all matches before paging so callers can compute page totals.
					rowCountSQL = $"SELECT COUNT_BIG(*) FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms};";
				}
				// The WHERE text is rendered twice in the batch when paging applies: once for the
				// count and once for the id selection.
				string sql = $"{joinSQL}\r\n{rowCountSQL}\r\nDECLARE @_Ids [dbo].[ARM_MASTER__AR_SETTINGS_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms} {orderBy};\r\nEXEC [dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦B¦_Ids] @_Ids;";
				sql = transaction.Connection.Database.AdjustCollation(sql);
				// Execute the command and get a reader back
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (skipPlusTake)
					{
						// First result set has the total count.
						if (reader.HasRows && reader.Read())
						{
							// Sets the caller's OrderByTerms, so the total is visible through the
							// object passed in.
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						// Rows come after the count result set.
						if (reader.NextResult() && reader.HasRows)
						{
							// Read the list of items
							Read(reader, res);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, res);
						}
						// Without paging the total is simply the number of rows read.
						orderBy.TotalRowCount = res.Count;
					}
				}
			}
			return res;
		}

		/// <summary>Selects a list of items from the database based on criteria in the where clause and the order by clause</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <param name="orderBy">The order by clause</param>
		/// <returns>A list of items from the database</returns>
		public static ARM_MASTER__AR_SETTINGS_VIEW.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms, ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms orderBy)
		{
			// With no ordering the default constructor means no paging, and the list is sorted by
			// _Id ascending.
			if (orderBy == null)
			{
				orderBy = new ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms();
				orderBy.Add(ARM_MASTER__AR_SETTINGS_VIEW.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			// TotalRowCount is read from orderBy after the inner call, because
			// SelectList_WithCriteriaOrderBy writes the total onto that same object.
			return new ARM_MASTER__AR_SETTINGS_VIEW.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}

		/// <summary>Searches the table and subtables for matching text over the selected columns</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <param name="orderBy">The order by clause</param>
		/// <param name="searchColumns">The columnns to search on</param>
		/// <param name="criteria">The criteria to search with</param>
		/// <returns>An EnhnacedList of ARM_MASTER__AR_SETTINGS_VIEW where the selected columns contain the provided criteria</returns>
		public static ARM_MASTER__AR_SETTINGS_VIEW.EnhancedList GridSearch(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms, ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms orderBy, System.Collections.Generic.List<ARM_MASTER__AR_SETTINGS_VIEW.IndexedSQLColumns> searchColumns, string criteria)
		{
			// Each match is either a run of characters that are neither whitespace nor double
			// quotes, or a quoted phrase; for the text tax "bank account" the terms are tax and
			// bank account.
			System.Text.RegularExpressions.Regex regexSearchSegments = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			// A quoted empty pair "" yields an empty term, which the later IsNullOrEmpty filters
			// skip; a null criteria makes Matches throw ArgumentNullException.
			System.Collections.Generic.List<string> search_terms = regexSearchSegments.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			// Groups for different columns are ORed: a row matches if any one searched column
			// satisfies its group.
			ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms searches = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (ARM_MASTER__AR_SETTINGS_VIEW.IndexedSQLColumns col in searchColumns)
			{
				// Within one column every term must be contained, so searching columns [_Id] for
				// tax and bank needs _Id to contain both.
				ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereColumnSearch = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var term in search_terms.Where(x => !string.IsNullOrEmpty(x)))
				{
					// Uses the Add overload without a case flag, so the search is always
					// case-insensitive.
					whereColumnSearch.Add(col, Sage.SQL.ComparisonOperator.Contains, term);
				}
				searches.Add(whereColumnSearch);
			}
			ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms allWheres = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);
			// Caller filters are kept only when they render to something, so an empty WhereTerms
			// adds no empty group.
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				allWheres.Add(whereTerms);
			}
			// Searches are added only with at least one column and one non-empty term; otherwise
			// just the caller's filters apply, and with neither the query has no WHERE.
			if (searchColumns.Count > 0 && search_terms.Any(x => !string.IsNullOrEmpty(x)))
			{
				allWheres.Add(searches);
			}
			// Passing allWheres as a nested group ANDs the caller's filters with the search; a
			// null orderBy gets the defaults of SelectEnhancedList_WithCriteriaOrderBy.
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, allWheres, orderBy);
		}

		/// <summary>Selects the count of rows in the database that meet a certain criteria</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <returns>The number of rows that meet the criteria in the database</returns>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms)
		{
			// Counts matches with the same WHERE handling as the selects, but ignores ordering and
			// paging.
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms();
				}
				whereTerms.BindParameters(command);
				string sql = $"SELECT COUNT_BIG(*) FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms};";
				if (whereTerms.NeedsDateNow())
				{
					// Prepended because the variables must be declared before the WHERE text that
					// uses them.
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				// The cast to long matches the bigint returned by COUNT_BIG.
				return (long)command.ExecuteScalar(sql);
			}
		}

		/// <summary>Selects the count of rows in the database that meet a certain criteria</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <returns>True when any rows exist, false otherwise</returns>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms();
				}
				whereTerms.BindParameters(command);
				// EXISTS only has to find one row; the result is returned as a bit so it can be
				// cast to bool.
				string sql = $"IF (EXISTS(SELECT * FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				// The bit value arrives as a bool, so the cast unboxes it.
				return (bool)command.ExecuteScalar(sql);
			}
		}

		/***************************************************************************************************/
		// IPOCOCommon Methods
		/***************************************************************************************************/
		/// <summary>
		/// Gets the SQL Defined Column names in this table
		/// </summary>
		public string[] SQLColumnNamesList
		{
			// Exposes SQLColumnNames through the instance property required by IPOCOCommon.
			get
			{
				return SQLColumnNames;
			}
		}

		/// <summary>
		/// Converts the name of the Mobile property to the name defined in SQL
		/// </summary>
		/// <param name="mobilePropertyName">The name of the Mobile Property to lookup</param>
		/// <returns>Returns the SQL defined column name for the data returned by the mobilePropertyName property</returns>
		[SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP2107:GodClass", Justification = "Auto-Generated")]
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			// Comparisons are ordinal and case-sensitive: "YearEndDate" maps to "Year_End_Date"
			// but "yearenddate" falls through and is returned unchanged.
			if (string.Equals(mobilePropertyName, "YearEndDate", StringComparison.Ordinal))
			{
				return "Year_End_Date";
			}
			if (string.Equals(mobilePropertyName, "UsingTax", StringComparison.Ordinal))
			{
				return "Using_Tax";
			}
			if (string.Equals(mobilePropertyName, "UsingTaxRetainage", StringComparison.Ordinal))
			{
				return "Using_Tax_Retainage";
			}
			// The property name keeps the column's own casing, so only "ExcludeTaxsenttoJC"
			// matches, not "ExcludeTaxSentToJC".
			if (string.Equals(mobilePropertyName, "ExcludeTaxsenttoJC", StringComparison.Ordinal))
			{
				return "Exclude_Tax_sent_to_JC";
			}
			if (string.Equals(mobilePropertyName, "UseFinanceCharge", StringComparison.Ordinal))
			{
				return "Use_Finance_Charge";
			}
			if (string.Equals(mobilePropertyName, "AgingBasis", StringComparison.Ordinal))
			{
				return "Aging_Basis";
			}
			if (string.Equals(mobilePropertyName, "AgingMethod", StringComparison.Ordinal))
			{
				return "Aging_Method";
			}
			if (string.Equals(mobilePropertyName, "DaysStarts3160", StringComparison.Ordinal))
			{
				return "Days_Starts_3160";
			}
			if (string.Equals(mobilePropertyName, "DaysStarts6190", StringComparison.Ordinal))
			{
				return "Days_Starts_6190";
			}
			if (string.Equals(mobilePropertyName, "DaysStarts91120", StringComparison.Ordinal))
			{
				return "Days_Starts_91120";
			}
			if (string.Equals(mobilePropertyName, "Over120DaysStarts", StringComparison.Ordinal))
			{
				return "Over_120_Days_Starts";
			}
			if (string.Equals(mobilePropertyName, "CurrentDunningMessage", StringComparison.Ordinal))
			{
				return "Current_Dunning_Message";
			}
			if (string.Equals(mobilePropertyName, "DaysDunningMessage3160", StringComparison.Ordinal))
			{
				return "Days_Dunning_Message_3160";
			}
			if (string.Equals(mobilePropertyName, "DaysDunningMessage6190", StringComparison.Ordinal))
			{
				return "Days_Dunning_Message_6190";
			}
			if (string.Equals(mobilePropertyName, "DaysDunningMessage91120", StringComparison.Ordinal))
			{
				return "Days_Dunning_Message_91120";
			}
			if (string.Equals(mobilePropertyName, "Over120DaysDunningMessage", StringComparison.Ordinal))
			{
				return "Over_120_Days_Dunning_Message";
			}
			if (string.Equals(mobilePropertyName, "LastAgingDate", StringComparison.Ordinal))
			{
				return "Last_Aging_Date";
			}
			if (string.Equals(mobilePropertyName, "BankAccount", StringComparison.Ordinal))
			{
				return "Bank_Account";
			}
			if (string.Equals(mobilePropertyName, "LastInvoice", StringComparison.Ordinal))
			{
				return "Last_Invoice";
			}
			if (string.Equals(mobilePropertyName, "AllowDuplicateInvoice", StringComparison.Ordinal))
			{
				return "Allow_Duplicate_Invoice";
			}
			if (string.Equals(mobilePropertyName, "CheckHistoryFile", StringComparison.Ordinal))
			{
				return "Check_History_File";
			}
			if (string.Equals(mobilePropertyName, "DrawNumbering", StringComparison.Ordinal))
			{
				return "Draw_Numbering";
			}
			if (string.Equals(mobilePropertyName, "AutoText", StringComparison.Ordinal))
			{
				return "Auto_Text";
			}
			if (string.Equals(mobilePropertyName, "LastAutoNumber", StringComparison.Ordinal))
			{
				return "Last_Auto_Number";
			}
			if (string.Equals(mobilePropertyName, "AdjustmentNumbering", StringComparison.Ordinal))
			{
				return "Adjustment_Numbering";
			}
			if (string.Equals(mobilePropertyName, "LastAdjustment", StringComparison.Ordinal))
			{
				return "Last_Adjustment";
			}
			if (string.Equals(mobilePropertyName, "TransactionSummarization", StringComparison.Ordinal))
			{
				return "Transaction_Summarization";
			}
			if (string.Equals(mobilePropertyName, "DefaultPrefix", StringComparison.Ordinal))
			{
				return "Default_Prefix";
			}
			if (string.Equals(mobilePropertyName, "AccountsReceivableAccount", StringComparison.Ordinal))
			{
				return "Accounts_Receivable_Account";
			}
			if (string.Equals(mobilePropertyName, "RetainageReceivableAccount", StringComparison.Ordinal))
			{
				return "Retainage_Receivable_Account";
			}
			if (string.Equals(mobilePropertyName, "ReservedAccount", StringComparison.Ordinal))
			{
				return "Reserved_Account";
			}
			if (string.Equals(mobilePropertyName, "CustomerCashReceiptAccount", StringComparison.Ordinal))
			{
				return "Customer_Cash_Receipt_Account";
			}
			if (string.Equals(mobilePropertyName, "OverbilledRetainageAccount", StringComparison.Ordinal))
			{
				return "Overbilled_Retainage_Account";
			}
			if (string.Equals(mobilePropertyName, "TotalBilledAccount", StringComparison.Ordinal))
			{
				return "Total_Billed_Account";
			}
			if (string.Equals(mobilePropertyName, "LaborAccount", StringComparison.Ordinal))
			{
				return "Labor_Account";
			}
			if (string.Equals(mobilePropertyName, "MaterialAccount", StringComparison.Ordinal))
			{
				return "Material_Account";
			}
			if (string.Equals(mobilePropertyName, "SubcontractAccount", StringComparison.Ordinal))
			{
				return "Subcontract_Account";
			}
			if (string.Equals(mobilePropertyName, "EquipmentAccount", StringComparison.Ordinal))
			{
				return "Equipment_Account";
			}
			if (string.Equals(mobilePropertyName, "OverheadAccount", StringComparison.Ordinal))
			{
				return "Overhead_Account";
			}
			if (string.Equals(mobilePropertyName, "OtherAccount", StringComparison.Ordinal))
			{
				return "Other_Account";
			}
			if (string.Equals(mobilePropertyName, "AddonAccount", StringComparison.Ordinal))
			{
				return "Addon_Account";
			}
			if (string.Equals(mobilePropertyName, "DeductionAccount", StringComparison.Ordinal))
			{
				return "Deduction_Account";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargeAccount", StringComparison.Ordinal))
			{
				return "Finance_Charge_Account";
			}
			if (string.Equals(mobilePropertyName, "MiscReceiptAccount", StringComparison.Ordinal))
			{
				return "Misc_Receipt_Account";
			}
			if (string.Equals(mobilePropertyName, "WriteoffAccount", StringComparison.Ordinal))
			{
				return "Writeoff_Account";
			}
			if (string.Equals(mobilePropertyName, "BadDebtAccount", StringComparison.Ordinal))
			{
				return "Bad_Debt_Account";
			}
			if (string.Equals(mobilePropertyName, "CustomerCreditAccount", StringComparison.Ordinal))
			{
				return "Customer_Credit_Account";
			}
			if (string.Equals(mobilePropertyName, "CustomerChargeAccount", StringComparison.Ordinal))
			{
				return "Customer_Charge_Account";
			}
			if (string.Equals(mobilePropertyName, "RefundAccount", StringComparison.Ordinal))
			{
				return "Refund_Account";
			}
			if (string.Equals(mobilePropertyName, "NSFBankChargeAccount", StringComparison.Ordinal))
			{
				return "NSF_Bank_Charge_Account";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargeWriteoffAccount", StringComparison.Ordinal))
			{
				return "Finance_Charge_Writeoff_Account";
			}
			if (string.Equals(mobilePropertyName, "ReservedRevenueAccount", StringComparison.Ordinal))
			{
				return "Reserved_Revenue_Account";
			}
			if (string.Equals(mobilePropertyName, "CustomerCashReceiptRevenueAccount", StringComparison.Ordinal))
			{
				return "Customer_Cash_Receipt_Revenue_Account";
			}
			if (string.Equals(mobilePropertyName, "CustomerAdjustmentRevenueAccount", StringComparison.Ordinal))
			{
				return "Customer_Adjustment_Revenue_Account";
			}
			if (string.Equals(mobilePropertyName, "IntercompanyPayable", StringComparison.Ordinal))
			{
				return "Intercompany_Payable";
			}
			if (string.Equals(mobilePropertyName, "IntercompanyReceivable", StringComparison.Ordinal))
			{
				return "Intercompany_Receivable";
			}
			if (string.Equals(mobilePropertyName, "InvoiceGLJournal", StringComparison.Ordinal))
			{
				return "Invoice_GL_Journal";
			}
			if (string.Equals(mobilePropertyName, "CashReceiptGLJournal", StringComparison.Ordinal))
			{
				return "Cash_Receipt_GL_Journal";
			}
			if (string.Equals(mobilePropertyName, "AdjustmentGLJournal", StringComparison.Ordinal))
			{
				return "Adjustment_GL_Journal";
			}
			if (string.Equals(mobilePropertyName, "BillRetainageGLJournal", StringComparison.Ordinal))
			{
				return "Bill_Retainage_GL_Journal";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargeGLJournal", StringComparison.Ordinal))
			{
				return "Finance_Charge_GL_Journal";
			}
			if (string.Equals(mobilePropertyName, "AllowSMInvoiceChanges", StringComparison.Ordinal))
			{
				return "Allow_SM_Invoice_Changes";
			}
			if (string.Equals(mobilePropertyName, "AllowBLInvoiceChanges", StringComparison.Ordinal))
			{
				return "Allow_BL_Invoice_Changes";
			}
			// Lowercase words in the column name stay lowercase in the property name, so only
			// "Retainvoidedactivity" matches.
			if (string.Equals(mobilePropertyName, "Retainvoidedactivity", StringComparison.Ordinal))
			{
				return "Retain_voided_activity";
			}
			if (string.Equals(mobilePropertyName, "AllowCashReceiptDist", StringComparison.Ordinal))
			{
				return "Allow_Cash_Receipt_Dist";
			}
			if (string.Equals(mobilePropertyName, "ApplyCashReceipttoInvoice", StringComparison.Ordinal))
			{
				return "Apply_Cash_Receipt_to_Invoice";
			}
			if (string.Equals(mobilePropertyName, "PrimaryID", StringComparison.Ordinal))
			{
				return "Primary_ID";
			}
			if (string.Equals(mobilePropertyName, "GenerationLevel", StringComparison.Ordinal))
			{
				return "Generation_Level";
			}
			if (string.Equals(mobilePropertyName, "MinBalanceforFinanceCharge", StringComparison.Ordinal))
			{
				return "Min_Balance_for_Finance_Charge";
			}
			if (string.Equals(mobilePropertyName, "MinimumFinanceCharge", StringComparison.Ordinal))
			{
				return "Minimum_Finance_Charge";
			}
			if (string.Equals(mobilePropertyName, "FirstPeriodPastDue", StringComparison.Ordinal))
			{
				return "First_Period_Past_Due";
			}
			if (string.Equals(mobilePropertyName, "AgeFinanceCharge", StringComparison.Ordinal))
			{
				return "Age_Finance_Charge";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargeRateType", StringComparison.Ordinal))
			{
				return "Finance_Charge_Rate_Type";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargePercentageRate", StringComparison.Ordinal))
			{
				return "Finance_Charge_Percentage_Rate";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargeFlatRate", StringComparison.Ordinal))
			{
				return "Finance_Charge_Flat_Rate";
			}
			if (string.Equals(mobilePropertyName, "FinanceChargeTaxGroup", StringComparison.Ordinal))
			{
				return "Finance_Charge_Tax_Group";
			}
			if (string.Equals(mobilePropertyName, "IncludeSalesTax", StringComparison.Ordinal))
			{
				return "Include_Sales_Tax";
			}
			if (string.Equals(mobilePropertyName, "IncludeFinanceCharge", StringComparison.Ordinal))
			{
				return "Include_Finance_Charge";
			}
			if (string.Equals(mobilePropertyName, "LastFinanceChargeGenerationDate", StringComparison.Ordinal))
			{
				return "Last_Finance_Charge_Generation_Date";
			}
			if (string.Equals(mobilePropertyName, "AdjustReceivablesForm", StringComparison.Ordinal))
			{
				return "Adjust_Receivables_Form";
			}
			if (string.Equals(mobilePropertyName, "EnterCashReceiptJournal", StringComparison.Ordinal))
			{
				return "Enter_Cash_Receipt_Journal";
			}
			if (string.Equals(mobilePropertyName, "AdjustRecevablesJournal", StringComparison.Ordinal))
			{
				return "Adjust_Recevables_Journal";
			}
			if (string.Equals(mobilePropertyName, "EnterInvoiceJournal", StringComparison.Ordinal))
			{
				return "Enter_Invoice_Journal";
			}
			if (string.Equals(mobilePropertyName, "AgeBalancesJournal", StringComparison.Ordinal))
			{
				return "Age_Balances_Journal";
			}
			if (string.Equals(mobilePropertyName, "BillRetainageJournal", StringComparison.Ordinal))
			{
				return "Bill_Retainage_Journal";
			}
			if (string.Equals(mobilePropertyName, "BillRetainageForm", StringComparison.Ordinal))
			{
				return "Bill_Retainage_Form";
			}
			// Names with no mapping, including _Id and _RowVersion, are returned as given, so
			// callers always get a string back.
			return mobilePropertyName;
		}

		/// <summary>
		/// Is the Column in SQL indexed
		/// </summary>
		/// <param name="mobilePropertyName">The MobilePropertyName from the DTO</param>
		/// <returns>Boolean indicating if this is an indexed column</returns>
		[SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP2107:GodClass", Justification = "Auto-Generated")]
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			// Returns false for every name, including null, without looking at it.
			return false;
		}
	}
}

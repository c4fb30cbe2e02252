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
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// The column name is parsed to an IndexedSQLColumns member both for the name and for
			/// CastColumn, which converts the values to the column's type.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}

			/// <summary>
			/// A Column instance bypasses the enum check and passes the values through without
			/// CastColumn.
			/// </summary>
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {}
		}

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() { }

			public WhereTerms(string dyadicOperator) { this.dyadic = (DyadicOperator)dyadicOperator; }

			public WhereTerms(DyadicOperator dyadicOperator) { this.dyadic = dyadicOperator; }

			/// <summary>
			/// Every string column name must match an IndexedSQLColumns member exactly; an unknown
			/// name makes Enum.Parse throw before anything is added.
			/// </summary>
			public void Add(string columnName, string op, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }

			public void Add(string columnName, ComparisonOperator op, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }

			public void Add(string columnName, string op, bool caseSensitive, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }

			public void Add(IndexedSQLColumns column, string op, params object[] values) { this.Add(column, (ComparisonOperator)op, false, values); }

			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { this.Add(column, op, false, values); }

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { this.Add(column, (ComparisonOperator)op, caseSensitive, values); }

			/// <summary>
			/// All other Add overloads funnel here; terms default to case-insensitive when no flag
			/// is given.
			/// </summary>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			/// <summary>
			/// Inner groups are kept apart from the flat term list and are always rendered after
			/// the flat terms, whatever order they were added in.
			/// </summary>
			public void Add(WhereTerms inner) { this.innerTerms.Add(inner); }

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				// The column matches are ORed together, and the whole group is then combined with
				// this set's own operator as a single inner term.
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);

				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(terms);
			}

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
			/// Only the indexed columns are enumerated, so with the single _Id member this searches
			/// just that one column.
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
			/// An empty set yields an empty string, so callers can append it to a query
			/// unconditionally; any term or inner group yields a full WHERE clause.
			/// </summary>
			public override string ToString() { return this.Count == 0 && this.innerTerms.Count == 0 ? string.Empty : string.Format("WHERE (({0}))", this.CreateClause()); }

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

				// Each term is wrapped in its own parentheses and joined by this set's operator,
				// so nested groups keep their precedence; two terms joined by And give "((a) AND
				// (b))".
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
			}

			/// <summary>
			/// Parameters are bound in the same order CreateClause renders them, flat terms first
			/// and then inner groups, so names and placeholders stay aligned.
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
			/// Stops at the first term, at any nesting depth, that needs a current-date
			/// declaration.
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

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <summary>
			/// Sort columns are checked against SQLColumns, the full column list, unlike filter
			/// columns, which are limited to IndexedSQLColumns.
			/// </summary>
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }

			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		public class OrderByTerms : List<OrderByTerm>
		{
			public int Skip { get; set; }

			/// <summary>
			/// Take can only be set by a constructor or a subclass; the parameterless constructor
			/// leaves it at int.MaxValue, meaning no limit.
			/// </summary>
			public int Take { get; protected set; }

			public long TotalRowCount { get; set; }

			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
			}

			/// <summary>
			/// TotalRowCount is left at its default of zero here.
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}
			public void Add(string columnName) { this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }

			public void Add(string columnName, string direction) { this.Add(new OrderByTerm(columnName, direction)); }

			public void Add(SQLColumns column, string direction = "ASC") { this.Add(new OrderByTerm(column, direction)); }

			public void Add(string columnName, OrderByDirection direction) { this.Add(new OrderByTerm(columnName, direction)); }

			public void Add(SQLColumns column, OrderByDirection direction) { this.Add(new OrderByTerm(column, direction)); }

			public override string ToString()
			{
				if (this.Count == 0) { return string.Empty; }

				string orderByClause = string.Format("ORDER BY {0}", string.Join(", ", this));

				// Paging is appended only when it differs from the defaults of skip 0 and take
				// int.MaxValue; skip 20, take 10 gives "OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
				// It is never emitted when there are no sort terms, since the OFFSET clause
				// requires an ORDER BY.
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return orderByClause;
			}
		}

		public class SubTable : Table
		{
			public SubTable(string name) : base(name) { }

			/// <summary>
			/// Lets a plain table name be used where a SubTable is expected.
			/// </summary>
			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
		}

		/// <summary>
		/// Only the columns listed here may be filtered or searched through the string and enum
		/// overloads.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0,
		}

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
	}
}

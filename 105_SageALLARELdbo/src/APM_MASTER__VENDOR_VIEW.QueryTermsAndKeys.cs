/*
 * Builds the filter, sort and paging parts of SQL queries for vendor view records, and holds the
 * key, container and column metadata types for those records. WhereTerms collects WhereTerm
 * conditions plus nested WhereTerms groups and renders them into one WHERE clause joined by its
 * And/Or operator; BindParameters and NeedsDateNow walk the same tree in the same order.
 * OrderByTerms renders ORDER BY and, when paging is set, an OFFSET/FETCH suffix. Column names
 * given as strings are checked against the IndexedSQLColumns or SQLColumns enums, so a name
 * outside those enums throws before any SQL is built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class APM_MASTER__VENDOR_VIEW : GuidRecord, IPOCOCommon
	{
	
		/// <summary>
		/// One filter condition on a single column. The string overloads parse the name against
		/// IndexedSQLColumns with a case-sensitive Enum.Parse, so only _Id, Vendor, Name and Row_ID
		/// are accepted and any other name throws ArgumentException.
		/// </summary>
		new public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// The column name is parsed twice: once to pass its canonical enum spelling to the
			/// base, once to pick the column for CastColumn.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, APM_MASTER__VENDOR_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, APM_MASTER__VENDOR_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, APM_MASTER__VENDOR_VIEW.CastColumn(column, values))
			{
			}
			/// <summary>
			/// Takes an already resolved Column and hands the values to the base without passing
			/// them through CastColumn.
			/// </summary>
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}

		/// <summary>
		/// A group of conditions joined by one operator, And unless set otherwise, and nested
		/// groups that render as single parenthesised items inside this group.
		/// </summary>
		new public class WhereTerms : List<WhereTerm>
		{
			/// <summary>
			/// Joins every term and inner group of this level in CreateClause; nested groups use
			/// their own operator.
			/// </summary>
			Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			/// <summary>
			/// Nested groups, rendered after all direct terms regardless of the order they were
			/// added in.
			/// </summary>
			List<WhereTerms> innerTerms = new List<WhereTerms>();
			public WhereTerms()
			{
			}
			public WhereTerms(string dyadicOperator)
			{
				// Converts the text through an explicit cast operator defined on DyadicOperator.
				dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}
			/// <summary>
			/// Each string and enum overload ends up in the four-argument enum overload, with
			/// caseSensitive false when it is not given.
			/// </summary>
			new public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			new public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			new public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			new public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			/// <summary>
			/// Resolves the enum to its Column through ColumnInformation and uses the Column
			/// constructor, so these values reach the base unchanged.
			/// </summary>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(APM_MASTER__VENDOR_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}
			/// <summary>
			/// Adds a whole group as a single operand of this group's operator, which lets an Or
			/// group sit inside an And group.
			/// </summary>
			new public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			/// <summary>
			/// Adds one Or group of Contains terms, one per column, so the search text may match
			/// any listed column while still being combined with the other conditions by this
			/// group's operator.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms clause = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					clause.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(clause);
			}
			/// <summary>
			/// Same as the enum version, but each name is parsed against IndexedSQLColumns and
			/// throws if it is not one of them.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms clause = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
				{
					clause.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(clause);
			}
			/// <summary>
			/// Covers every IndexedSQLColumns value, which is four columns, not every column in
			/// SQLColumns.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms clause = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns item in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					clause.Add(item, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(clause);
			}

			/// <summary>
			/// Returns an empty string when there is nothing to filter so callers can append it
			/// directly. Example: an And group with term A plus a SearchColumns group on Vendor and
			/// Name gives WHERE ((((A) AND (((V) OR (N)))))), with V and N the rendered Contains
			/// terms.
			/// </summary>
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return string.Empty;
				}
				return string.Format("WHERE (({0}))", this.CreateClause());
			}

			/// <summary>
			/// Puts each item's text inside its own parentheses: the join text is ") op (" and the
			/// whole list is wrapped in "((" and "))". Two terms A and B under And give ((A) AND
			/// (B)).
			/// </summary>
			new public string CreateClause()
			{
				List<string> strings = new List<string>();
				foreach (WhereTerm term in this)
				{
					strings.Add(term.ToString());
				}
				foreach (WhereTerms term in innerTerms)
				{
					strings.Add(term.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), strings));
			}

			/// <summary>
			/// Visits terms and inner groups in the same order CreateClause renders them, so each
			/// condition's parameters are bound alongside the text that was built for it.
			/// </summary>
			new public void BindParameters(Sage.SQL.Command command)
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
			/// Searches the whole tree depth first and returns true at the first term that needs a
			/// current-date declaration; false only after every term and nested group has been
			/// checked.
			/// </summary>
			new public bool NeedsDateNow()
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
		/// One sort key. String names are parsed against the full SQLColumns enum, so any view
		/// column can be sorted on, unlike WhereTerm which accepts only indexed columns.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}

		/// <summary>
		/// The sort keys plus paging values. Skip 0 with Take int.MaxValue means no paging, and
		/// ToString leaves out OFFSET/FETCH in that case.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			/// <summary>
			/// TotalRowCount keeps the default 0 here as well.
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}
			public int Skip { get; set; }
			/// <summary>
			/// The setter is protected, so outside a subclass the page size is fixed once the
			/// object is built.
			/// </summary>
			public int Take { get; protected set; }
			/// <summary>
			/// Not used by ToString; holds a row count kept next to the page settings.
			/// </summary>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Sorts ascending when no direction is given.
			/// </summary>
			new public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}
			new public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}
			/// <summary>
			/// The direction text is passed on as given; ASC is the default.
			/// </summary>
			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			new public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}	
			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Returns an empty string when there are no sort keys, and then no paging clause is
			/// produced either, even if Skip or Take were set.
			/// </summary>
			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}
				string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				// Paging is added when either value differs from its default. Example: new
				// OrderByTerms(10, 25) with one key gives ORDER BY <key> OFFSET 10 ROWS FETCH NEXT
				// 25 ROWS ONLY.
				if (Skip != 0 || Take != int.MaxValue)
				{
					clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return clause;
			}
		}

		/// <summary>
		/// A table reference that can be written as a plain string where a SubTable is expected.
		/// </summary>
		new public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		
		/// <summary>
		/// The columns that WhereTerm, WhereTerms and SearchAllColumns accept. The explicit values
		/// start at 0 and are unrelated to the positions of the same names in SQLColumns.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0,
			Vendor = 1,
			Name = 2,
			Row_ID = 3,
		}

		/// <summary>
		/// Every column of the view, used for sorting and for GetFromName. SQLColumnNames lists the
		/// same names in the same order, so keep both in step when a column changes.
		/// </summary>
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Vendor,
			Name,
			Address_1,
			Address_2,
			City,
			State,
			ZIP,
			Telephone,
			Fax_Number,
			Contact_1_Name,
			Contact_1_Telephone,
			Contact_1_Extension,
			Contact_1_Email_Address,
			Contact_2_Name,
			Contact_2_Telephone,
			Contact_2_Extension,
			Contact_2_Email_Address,
			Type,
			Customer_Number,
			Inactive,
			Discount_Percent,
			Discount_Days,
			Payment_Days,
			Pmt_Days_Type,
			Misc_Deduction_Rate,
			Misc_Deduction2_Rate,
			Default_Payment_Type,
			Expense_Account,
			Credit_Card_Payable,
			Cost_Code,
			Category,
			Vendor_Tax_Group,
			Prefilled_Tax_Amount,
			Invoice_Code_1_Default,
			Invoice_Code_2_Default,
			Dist_Code_Default,
			Check_Stub_Detail,
			One_Invoice_per_Check,
			Bank_ID,
			Bank_Account,
			Account_Type,
			Prenote_Only,
			Prenote_Date,
			Title_of_Account,
			Payment_Reference,
			Receives_Form_1099,
			Recipient_ID,
			Recipient_Tax_ID_Name,
			Second_TIN_Notice,
			Form_Type_1099,
			Gross_proceeds_to_atty,
			Gross_revenue,
			Amt_Paid_This_Yr_1099,
			Misc_Deduction2_Amt_Deducted_This_Yr,
			Amt_Paid_Last_Yr_1099,
			Misc_Deduction2_Amt_Deducted_Last_Yr,
			Amt_Paid_Next_Yr_1099,
			Misc_Deduction2_Amt_Deducted_Next_Yr,
			Receives_Form_T5018,
			Recipient_Type,
			Business_Name_Line_1,
			Business_Name_Line_2,
			First_Name,
			Middle_Initial,
			Last_Name,
			Recipient_Account_Number,
			Social_Insurance_Number,
			Outstndg_Amount,
			Outstndg_Discount,
			Retainage_Being_Held,
			Misc_Deduction_Withheld,
			Open_Payments_by_CC,
			Last_Auto_Number_Used,
			Last_Invoice,
			Last_Inv_Date,
			Last_Inv_Amount,
			Last_Check_Bank_Acct,
			Last_Check,
			Last_Check_Date,
			Last_Check_Amount,
			YTD_Amount,
			YTD_Discount_Offered,
			YTD_Discount_Taken,
			YTD_Discount_Lost,
			YTD_Misc_Deduction,
			YTD_Paid,
			Last_Yr_Amount,
			Last_Yr_Disc_Ofrd,
			Last_Yr_Disc_Takn,
			Last_Yr_Disc_Lost,
			Last_Yr_Misc_Deduction,
			Last_Yr_Amt_Paid,
			Next_Yr_Amount,
			Next_Yr_Disc_Ofrd,
			Next_Yr_Disc_Takn,
			Next_Yr_Disc_Lost,
			Next_Yr_Misc_Deduction,
			Next_Yr_Amt_Paid,
			Receives_Lien_Waiver,
			Gen_Liab_Ins_Proof_Req,
			GL_Ins_Require_per_Commitment,
			GL_Ins_Company,
			GL_Ins_Policy_Number,
			GL_Ins_Received_Dt,
			GL_Ins_Override,
			GL_Ins_Effective_Dt,
			GL_Ins_Expiration_Dt,
			GL_Ins_Limit,
			Auto_Ins_Proof_Req,
			Auto_Ins_Require_per_Commitment,
			Auto_Ins_Company,
			Auto_Ins_Policy_Num,
			Auto_Ins_Received_Dt,
			Auto_Ins_Override,
			Auto_Ins_Effect_Dt,
			Auto_Ins_Expir_Dt,
			Auto_Ins_Limit,
			Work_Comp_Ins_Proof_Req,
			Work_Comp_Require_per_Commitment,
			Work_Comp_Ins_Cmpany,
			Work_Comp_Policy_Num,
			Work_Comp_Ins_Received_Dt,
			Work_Comp_Ins_Override,
			Work_Comp_Effect_Dt,
			Work_Comp_Expir_Dt,
			Work_Comp_Ins_Limit,
			Umbrella_Ins_Proof_Req,
			Umb_Ins_Require_per_Commitment,
			Umbrella_Ins_Company,
			Umb_Ins_Policy_Num,
			Umb_Ins_Received_Dt,
			Umbrella_Ins_Override,
			Umb_Ins_Effective_Dt,
			Umb_Ins_Expir_Dt,
			Umbrella_Ins_Limit,
			Custom_1_Ins_Proof_Req,
			Custom_1_Ins_Require_per_Commitment,
			Custom_1_Ins_Company,
			Custom_1_Ins_Policy_Num,
			Custom_1_Ins_Received_Dt,
			Custom_1_Ins_Override,
			Custom_1_Ins_Effective_Dt,
			Custom_1_Ins_Expiration_Dt,
			Custom_1_Ins_Limit,
			Custom_2_Ins_Proof_Req,
			Custom_2_Ins_Require_per_Commitment,
			Custom_2_Ins_Company,
			Custom_2_Ins_Policy_Num,
			Custom_2_Ins_Received_Dt,
			Custom_2_Ins_Override,
			Custom_2_Ins_Effective_Dt,
			Custom_2_Ins_Expiration_Dt,
			Custom_2_Ins_Limit,
			Onhold_Status,
			Included_for_Pmt,
			Pmt_Amount,
			Pmt_Retainage_to_Pay,
			Pmt_Discount,
			Pmt_Retainage_to_Hold,
			Pmt_Misc_Deduction,
			AB_Company_ID,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Row_ID,
			Row_Version,
			Vendor_Notes,
			Vendor_File_Links,
		}
	
		#region Metadata Properties
		/// <summary>
		/// Column names as strings, in SQLColumns order.
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[] {"_Id", "_RowVersion", "Vendor", "Name", "Address_1", "Address_2", "City", "State", "ZIP", "Telephone", "Fax_Number", "Contact_1_Name", "Contact_1_Telephone", "Contact_1_Extension", "Contact_1_Email_Address", "Contact_2_Name", "Contact_2_Telephone", "Contact_2_Extension", "Contact_2_Email_Address", "Type", "Customer_Number", "Inactive", "Discount_Percent", "Discount_Days", "Payment_Days", "Pmt_Days_Type", "Misc_Deduction_Rate", "Misc_Deduction2_Rate", "Default_Payment_Type", "Expense_Account", "Credit_Card_Payable", "Cost_Code", "Category", "Vendor_Tax_Group", "Prefilled_Tax_Amount", "Invoice_Code_1_Default", "Invoice_Code_2_Default", "Dist_Code_Default", "Check_Stub_Detail", "One_Invoice_per_Check", "Bank_ID", "Bank_Account", "Account_Type", "Prenote_Only", "Prenote_Date", "Title_of_Account", "Payment_Reference", "Receives_Form_1099", "Recipient_ID", "Recipient_Tax_ID_Name", "Second_TIN_Notice", "Form_Type_1099", "Gross_proceeds_to_atty", "Gross_revenue", "Amt_Paid_This_Yr_1099", "Misc_Deduction2_Amt_Deducted_This_Yr", "Amt_Paid_Last_Yr_1099", "Misc_Deduction2_Amt_Deducted_Last_Yr", "Amt_Paid_Next_Yr_1099", "Misc_Deduction2_Amt_Deducted_Next_Yr", "Receives_Form_T5018", "Recipient_Type", "Business_Name_Line_1", "Business_Name_Line_2", "First_Name", "Middle_Initial", "Last_Name", "Recipient_Account_Number", "Social_Insurance_Number", "Outstndg_Amount", "Outstndg_Discount", "Retainage_Being_Held", "Misc_Deduction_Withheld", "Open_Payments_by_CC", "Last_Auto_Number_Used", "Last_Invoice", "Last_Inv_Date", "Last_Inv_Amount", "Last_Check_Bank_Acct", "Last_Check", "Last_Check_Date", "Last_Check_Amount", "YTD_Amount", "YTD_Discount_Offered", "YTD_Discount_Taken", "YTD_Discount_Lost", "YTD_Misc_Deduction", "YTD_Paid", "Last_Yr_Amount", "Last_Yr_Disc_Ofrd", "Last_Yr_Disc_Takn", "Last_Yr_Disc_Lost", "Last_Yr_Misc_Deduction", "Last_Yr_Amt_Paid", "Next_Yr_Amount", "Next_Yr_Disc_Ofrd", "Next_Yr_Disc_Takn", "Next_Yr_Disc_Lost", "Next_Yr_Misc_Deduction", "Next_Yr_Amt_Paid", "Receives_Lien_Waiver", "Gen_Liab_Ins_Proof_Req", "GL_Ins_Require_per_Commitment", "GL_Ins_Company", "GL_Ins_Policy_Number", "GL_Ins_Received_Dt", "GL_Ins_Override", "GL_Ins_Effective_Dt", "GL_Ins_Expiration_Dt", "GL_Ins_Limit", "Auto_Ins_Proof_Req", "Auto_Ins_Require_per_Commitment", "Auto_Ins_Company", "Auto_Ins_Policy_Num", "Auto_Ins_Received_Dt", "Auto_Ins_Override", "Auto_Ins_Effect_Dt", "Auto_Ins_Expir_Dt", "Auto_Ins_Limit", "Work_Comp_Ins_Proof_Req", "Work_Comp_Require_per_Commitment", "Work_Comp_Ins_Cmpany", "Work_Comp_Policy_Num", "Work_Comp_Ins_Received_Dt", "Work_Comp_Ins_Override", "Work_Comp_Effect_Dt", "Work_Comp_Expir_Dt", "Work_Comp_Ins_Limit", "Umbrella_Ins_Proof_Req", "Umb_Ins_Require_per_Commitment", "Umbrella_Ins_Company", "Umb_Ins_Policy_Num", "Umb_Ins_Received_Dt", "Umbrella_Ins_Override", "Umb_Ins_Effective_Dt", "Umb_Ins_Expir_Dt", "Umbrella_Ins_Limit", "Custom_1_Ins_Proof_Req", "Custom_1_Ins_Require_per_Commitment", "Custom_1_Ins_Company", "Custom_1_Ins_Policy_Num", "Custom_1_Ins_Received_Dt", "Custom_1_Ins_Override", "Custom_1_Ins_Effective_Dt", "Custom_1_Ins_Expiration_Dt", "Custom_1_Ins_Limit", "Custom_2_Ins_Proof_Req", "Custom_2_Ins_Require_per_Commitment", "Custom_2_Ins_Company", "Custom_2_Ins_Policy_Num", "Custom_2_Ins_Received_Dt", "Custom_2_Ins_Override", "Custom_2_Ins_Effective_Dt", "Custom_2_Ins_Expiration_Dt", "Custom_2_Ins_Limit", "Onhold_Status", "Included_for_Pmt", "Pmt_Amount", "Pmt_Retainage_to_Pay", "Pmt_Discount", "Pmt_Retainage_to_Hold", "Pmt_Misc_Deduction", "AB_Company_ID", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Vendor_Notes", "Vendor_File_Links"};

		/// <summary>
		/// Task permission names tied to this record type.
		/// </summary>
		private static readonly string[] metaDataTaskPermissions = new string[]{"Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW¦UnitTest", "MP > Mobile Projects"};
		#endregion

		#region Primary Key
		/// <summary>
		/// Record key wrapping a Guid. The implicit conversions let a Guid, a key or a record be
		/// used in each other's place.
		/// </summary>
		public new class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(APM_MASTER__VENDOR_VIEW.PrimaryKey other) : base(other) {}
			public PrimaryKey(APM_MASTER__VENDOR_VIEW item) : base(item) {}
			public PrimaryKey(Guid id) : base(id) {}
			public static implicit operator APM_MASTER__VENDOR_VIEW.PrimaryKey(Guid id) { return new APM_MASTER__VENDOR_VIEW.PrimaryKey(id); }
			public static implicit operator Guid(APM_MASTER__VENDOR_VIEW.PrimaryKey key) { return key.Id; }
			/// <summary>
			/// Takes the key from the record's _Id.
			/// </summary>
			public static implicit operator APM_MASTER__VENDOR_VIEW.PrimaryKey(APM_MASTER__VENDOR_VIEW item) { return new APM_MASTER__VENDOR_VIEW.PrimaryKey(item._Id); }
		}
		#endregion
		#region Container
		/// <summary>
		/// Records keyed and sorted by primary key, which also tracks whether its contents changed
		/// and which records were taken out.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<APM_MASTER__VENDOR_VIEW.PrimaryKey, APM_MASTER__VENDOR_VIEW>
		{
			/// <summary>
			/// Set by Add, Clear and Remove. Setting it false through _Dirty does not clear the
			/// records' own flags.
			/// </summary>
			private bool _dirty;
			/// <summary>
			/// Records removed through Clear or Remove, kept after they leave the dictionary.
			/// </summary>
			private List<APM_MASTER__VENDOR_VIEW> _deleted = new List<APM_MASTER__VENDOR_VIEW>();

			public PrimaryKeyContainer() { }

			public List<APM_MASTER__VENDOR_VIEW> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount {get; set;}

			/// <summary>
			/// True if the container flag is set or if any record it holds reports itself dirty, so
			/// one edited record makes the whole container dirty.
			/// </summary>
			public bool _Dirty
			{
				get 
				{
					foreach (APM_MASTER__VENDOR_VIEW item in this.Values)
						if (item._Dirty) return true;
					return _dirty;
				}
				set 
				{
					_dirty = value;
				}
			}

			/// <summary>
			/// Enrolls only records still held, not those in the removed list.
			/// </summary>
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (APM_MASTER__VENDOR_VIEW item in this.Values)
					transaction.EnrollRecord(item);
			}

			/// <summary>
			/// The base Add throws ArgumentException for a key already present; in that case the
			/// flag is not set.
			/// </summary>
			new public void Add(APM_MASTER__VENDOR_VIEW.PrimaryKey key, APM_MASTER__VENDOR_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			/// <summary>
			/// Builds the key from the record itself.
			/// </summary>
			public void Add(APM_MASTER__VENDOR_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			/// <summary>
			/// Records every held item as removed before emptying, so clearing counts as removing
			/// them all.
			/// </summary>
			new public void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			/// <summary>
			/// A missing key returns false without marking the container dirty; otherwise the
			/// record is noted as removed before it leaves the dictionary.
			/// </summary>
			new public bool Remove(APM_MASTER__VENDOR_VIEW.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		/// <summary>
		/// A list of records with a separate TotalRowCount, forwarding the usual List operations to
		/// its inner list.
		/// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <summary>
			/// Readonly keeps the reference fixed after construction, but the list itself stays
			/// changeable.
			/// </summary>
			public readonly List<APM_MASTER__VENDOR_VIEW> list = new List<APM_MASTER__VENDOR_VIEW>();

			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			/// <summary>
			/// Uses the given list as it is, so later changes through either reference show in
			/// both.
			/// </summary>
			public EnhancedList(List<APM_MASTER__VENDOR_VIEW> other) { list = other; }

			public void Add(APM_MASTER__VENDOR_VIEW item) { list.Add(item); }
			public void AddRange(IEnumerable<APM_MASTER__VENDOR_VIEW> items) { list.AddRange(items); }
			public int BinarySearch(APM_MASTER__VENDOR_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(APM_MASTER__VENDOR_VIEW item, IComparer<APM_MASTER__VENDOR_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, APM_MASTER__VENDOR_VIEW item, IComparer<APM_MASTER__VENDOR_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(APM_MASTER__VENDOR_VIEW item) { return list.Contains(item); }
			public void CopyTo(APM_MASTER__VENDOR_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(APM_MASTER__VENDOR_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, APM_MASTER__VENDOR_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.Exists(match); }
			public APM_MASTER__VENDOR_VIEW Find(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.Find(match); }
			public List<APM_MASTER__VENDOR_VIEW> FindAll(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public APM_MASTER__VENDOR_VIEW FindLast(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<APM_MASTER__VENDOR_VIEW> action) { list.ForEach(action); }
			public List<APM_MASTER__VENDOR_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<APM_MASTER__VENDOR_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(APM_MASTER__VENDOR_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(APM_MASTER__VENDOR_VIEW item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(APM_MASTER__VENDOR_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, APM_MASTER__VENDOR_VIEW item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<APM_MASTER__VENDOR_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(APM_MASTER__VENDOR_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(APM_MASTER__VENDOR_VIEW item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(APM_MASTER__VENDOR_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(APM_MASTER__VENDOR_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<APM_MASTER__VENDOR_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<APM_MASTER__VENDOR_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<APM_MASTER__VENDOR_VIEW> comparer) { list.Sort(index, count, comparer); }
			public APM_MASTER__VENDOR_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<APM_MASTER__VENDOR_VIEW> match) { return list.TrueForAll(match); }
			/// <summary>
			/// Hands out the inner list itself, so changes to the converted list change this object
			/// too.
			/// </summary>
			public static implicit operator List<APM_MASTER__VENDOR_VIEW>(EnhancedList eList) { return eList.list; }

			/// <summary>
			/// Set by callers and not tied to Count.
			/// </summary>
			public long TotalRowCount { get; set; }
		}
		#endregion
		#region ColumnInformation
		public partial class ColumnInformation
		{
			/// <summary>
			/// Parses the name against SQLColumns, matching case exactly unless ignoreCase is true;
			/// an unknown name throws ArgumentException before GetFromEnum is called.
			/// </summary>
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
		}
		#endregion
	}
}

/*
 * Builds the WHERE and ORDER BY fragments of SQL queries against this record's view, with typed
 * helpers that check column names against two enums before any text is produced. WhereTerms is a
 * list of single conditions plus nested WhereTerms groups, all joined by one dyadic operator.
 * CreateClause renders that tree, and BindParameters walks it in the same order: own terms first,
 * then inner groups in insertion order. So the clause text and the bound parameters line up.
 * OrderByTerms renders its terms as an ORDER BY list and, when Skip or Take differ from their
 * defaults, adds an OFFSET/FETCH paging suffix.
 */
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Sage.ALLAREL.dbo {
	#region APM_MASTER__AP_CONTROLS_VIEW

	public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
	
		#region Query Helpers
				
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// The column name is parsed against IndexedSQLColumns, so only names of that enum are
			/// accepted, and Enum.Parse throws for any other. The parsed value is used twice: as
			/// the column text and to pass the values through CastColumn.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, APM_MASTER__AP_CONTROLS_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
					
			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, APM_MASTER__AP_CONTROLS_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
		
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, APM_MASTER__AP_CONTROLS_VIEW.CastColumn(column, values))
			{
			}

			/// <summary>
			/// Unlike the enum and string overloads, this one hands the values to the base
			/// unchanged, with no CastColumn step.
			/// </summary>
			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}

		/// <summary>
		/// A condition group: its own terms plus nested groups, all joined by one operator, so
		/// mixing AND and OR needs a nested WhereTerms.
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			#region Fields


			/// <summary>
			/// Without an explicit operator, every term and nested group in this list is ANDed.
			/// </summary>
			private DyadicOperator dyadic = DyadicOperator.And;			
			/// <summary>
			/// Nested groups are rendered after this list's own terms and bound in the same order.
			/// </summary>
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			#endregion

			#region Constructors
			public WhereTerms()
			{
				return;
			}

			public WhereTerms(string dyadicOperator)
			{
				// Relies on the explicit string-to-DyadicOperator conversion defined in Sage.SQL.
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			#endregion

			#region Methods

			public void Add(string columnName, string op, params object[] values)
			{
				// Every overload without a caseSensitive argument passes false, so terms are
				// case-insensitive unless requested otherwise.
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
			/// All Add overloads funnel here. The term is built from the Column returned by
			/// ColumnInformation.GetFromIndexedEnum, so values go through the Column constructor
			/// and are not passed to CastColumn.
			/// </summary>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}

			/// <summary>
			/// This stores the group as a nested clause, not as a term of this list; the two are
			/// kept in separate collections.
			/// </summary>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			
			/// <summary>
			/// Builds an OR group with one Contains test per column and nests it. The result is
			/// "any of these columns contains the criteria", combined with the rest of this list by
			/// its own operator.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			/// <summary>
			/// Same as the enum version, but each name is parsed against IndexedSQLColumns by Add,
			/// so an unknown name throws partway through the loop before the group is nested.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				// Iterates every member of IndexedSQLColumns, which currently holds only _Id.
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			#endregion

			#region Overrides

			#region ToString
			public override string ToString()
			{
				// An empty tree yields an empty string, so a caller can append the result to a
				// query without checking.
				if (Count == 0 && innerTerms.Count == 0)
					return string.Empty;

				return string.Format("WHERE (({0}))", CreateClause());
			}

			#endregion

			#endregion

			#region SQL-Related Methods

			/// <summary>
			/// Recursive rendering. Each part is wrapped in parentheses and the parts are joined
			/// with the operator's text. For own terms A and B and one inner group G, the result is
			/// "((A) op (B) op (G'))", where G' is G's own CreateClause output.
			/// </summary>
			public string CreateClause()
			{
				List<string> allTheClauses = new List<string>();

				//get my own clauses
				foreach (WhereTerm term in this)
				{
					allTheClauses.Add(term.ToString());
				}

				// now there might be some lower, so let them say what they got
				foreach (WhereTerms term in innerTerms)
				{
					allTheClauses.Add(term.CreateClause());
				}

				// and combine them all
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), allTheClauses));
			}

			/// <summary>
			/// Must visit terms in the same order as CreateClause so each parameter matches its
			/// placeholder in the generated text.
			/// </summary>
			public void BindParameters(Command command)
			{
				// bind our own
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}

				// now bind the lower orders
				foreach (WhereTerms term in innerTerms)
				{
					term.BindParameters(command);
				}
			}

			/// <summary>
			/// This returns true if any of my terms contains a date NOW value.
			/// </summary>
			/// <seealso cref="WhereTerms"/>
			public bool NeedsDateNow()
			{
				// Depth-first search that returns at the first term needing a date-now
				// declaration, checking this list's terms before any nested group.
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
						return true;

				}

				// now move on to the inner ones if I didn't find one in my own collection.

				foreach (WhereTerms term in innerTerms)
				{
					if (term.NeedsDateNow())
						return true;
				}

				return false;
			}


			
			#endregion
		}
		
		/// <summary>
		/// Each constructor takes its column from SQLColumns, the full column list, rather than the
		/// indexed subset used for WHERE terms.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{

			/// <summary>
			/// Enum.Parse followed by ToString checks the name and returns the canonical member
			/// name. A numeric string such as "3" becomes "Year_Ending_Date_1099", and a name not
			/// in SQLColumns throws.
			/// </summary>
			public OrderByTerm(string columnName, string direction)
				:base(Enum.Parse(typeof(SQLColumns),columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}
		
		public class OrderByTerms : List<OrderByTerm>
		{

			#region Constructors

			/// <summary>
			/// Skip 0 and Take int.MaxValue are the "no paging" sentinels that ToString checks
			/// before adding OFFSET/FETCH.
			/// </summary>
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			/// <summary>
			/// Either argument differing from its sentinel turns on the paging suffix. For example,
			/// (0, 50) renders "OFFSET 0 ROWS FETCH NEXT 50 ROWS ONLY".
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			#endregion
			
			#region Properties

			public int Skip
			{
				get;
				set;
			}

			public int Take
			{
				get;
				// Take can only be set from outside through a constructor; Skip stays publicly
				// writable.
				protected set;
			}

			public long TotalRowCount
			{
				get;
				set;
			}

			#endregion

			#region Methods

			/// <summary>
			/// A bare column name defaults to ascending order.
			/// </summary>
			public void Add(string columnName)
			{ 
				base.Add(new OrderByTerm((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName), OrderByDirection.Ascending));
			}
		
			public void Add(string columnName, string direction)
			{
				base.Add(new OrderByTerm((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName), direction));
			}
		
			/// <summary>
			/// The default "ASC" is passed as text to the string-direction constructor of
			/// OrderByTerm.
			/// </summary>
			public void Add(SQLColumns column, string direction="ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{ 
				base.Add(new OrderByTerm((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName), direction));
			}
			
			public void Add(SQLColumns column, OrderByDirection direction)
			{ 
				base.Add(new OrderByTerm(column, direction));
			}
			#endregion


			#region Overrides
			#region ToString
			public override string ToString()
			{
				// With no terms, neither ORDER BY nor paging is emitted, even when Skip or Take
				// are set. T-SQL only accepts OFFSET/FETCH after an ORDER BY.
				if (Count == 0)
					return string.Empty;

				// Terms are joined with ", " in the order they were added, so that order sets sort
				// priority.
				string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				if(Skip != 0 || Take != int.MaxValue)
				{
					// For example, new OrderByTerms(20, 10) with one term renders "ORDER BY <term>
					// OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY", skipping 20 rows and returning the
					// next 10.
					clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip,Take);
				}
				return clause;
			}
			#endregion
		#endregion

		}

		/// <summary>
		/// Names a table for Sage.SQL; it only passes the name to the base Table.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			#region Constructors
			public SubTable(string name)
				: base(name)
			{ }
			#endregion

			#region Conversion Operators

			/// <summary>
			/// The implicit conversion lets a plain string be used wherever a SubTable is expected.
			/// </summary>
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}


			#endregion
	
		} 

		#endregion

        /// <summary>
        /// The only columns WhereTerm, WhereTerms.Add and the search helpers accept. With just _Id
        /// present, every string column name given to them must be "_Id".
        /// </summary>
        public enum IndexedSQLColumns
        {
			_Id // (Primary Key)
        }


#region SQLColumns

		/// <summary>
		/// Member names are passed to SQL via ToString as column names, so each one must match its
		/// view column exactly, including case and underscores.
		/// </summary>
		public enum SQLColumns
        {
			_Id, // (Primary Key)
			_RowVersion,
			Year_Ending_Date,
			Year_Ending_Date_1099,
			Invoice_Selection_Order_1,
			Invoice_Selection_Order_2,
			Check_Printing_Order,
			Reporting_Order_1,
			Reporting_Order_2,
			Reporting_Order_3,
			Use_Pending_System,
			Use_Approval_System,
			s_By_GL_Entity_1099,
			Prefix_Totals_OK_1099,
			Include_Hist_in_Verify,
			Bank_Acct_Assign_Method,
			Default_Bank_Acct,
			Discount_Usage,
			Misc_Deduction_Level,
			Include_Misc_Deduction_on_1099,
			Round_Misc_Deduction_to_Dollar,
			MD_GL_Opt,
			Tax_Usage,
			Tax_Entry_Method,
			Default_Tax_Group,
			Date_Received_Usage,
			Payment_Date_Usage,
			Accounting_Date_Usage,
			Date_Calc_Base,
			Pretax_at_invoice_level,
			Use_Misc_Deduction2_feature,
			Use_Invoice_Code_1,
			Use_Invoice_Code_2,
			Auto_Number_Base_Text,
			Commitment_Amount_Warn_Optn,
			Commitment_Amount_Tolerance,
			Commitment_Units_Warn_Optn,
			Commitment_Units_Tolerance,
			Estim_Amount_Warn_Optn,
			Estim_Amount_Tolerance,
			PJ_Submittal_Warning,
			Use_Commitment_Col_type_1,
			Use_EQ_Info_Cols_type_1,
			Use_JC_Info_Cols_type_1,
			Use_BL_Info_Cols_type_1,
			Use_PM_Chgbck_Col_type_1,
			Use_GL_Prefix_Col_type_1,
			Use_Payable_Col_type_1,
			Use_Units_Col_type_1,
			Use_Pretax_Col_type_1,
			Use_Retainage_Col_type_1,
			Use_Misc_Deduction_Col_type_1,
			Use_Dist_Code_Col_type_1,
			Use_Draw_Col_type_1,
			Use_Misc_Entry_1_Col_type_1,
			Use_Misc_Entry_2_Col_type_1,
			Use_Meter_Col_type_1,
			Use_Desc_Col_type_1,
			Use_Authorization_Col_type_1,
			Use_Default_Payment_Type_type_1,
			Use_Commitment_Col_type_2,
			Use_EQ_Info_Cols_type_2,
			Use_JC_Info_Cols_type_2,
			Use_BL_Info_Cols_type_2,
			Use_PM_Chgbck_Col_type_2,
			Use_GL_Prefix_Col_type_2,
			Use_Payable_Col_type_2,
			Use_Units_Col_type_2,
			Use_Pretax_Col_type_2,
			Use_Retainage_Col_type_2,
			Use_Misc_Deduction_Col_type_2,
			Use_Dist_Code_Col_type_2,
			Use_Draw_Col_type_2,
			Use_Misc_Entry_1_Col_type_2,
			Use_Misc_Entry_2_Col_type_2,
			Use_Meter_Col_type_2,
			Use_Desc_Col_type_2,
			Use_Authorization_Col_type_2,
			Use_Default_Payment_Type_type_2,
			Use_Commitment_Col_type_3,
			Use_EQ_Info_Cols_type_3,
			Use_JC_Info_Cols_type_3,
			Use_BL_Info_Cols_type_3,
			Use_PM_Chgbck_Col_type_3,
			Use_GL_Prefix_Col_type_3,
			Use_Payable_Col_type_3,
			Use_Units_Col_type_3,
			Use_Pretax_Col_type_3,
			Use_Retainage_Col_type_3,
			Use_Misc_Deduction_Col_type_3,
			Use_Dist_Code_Col_type_3,
			Use_Draw_Col_type_3,
			Use_Misc_Entry_1_Col_type_3,
			Use_Misc_Entry_2_Col_type_3,
			Use_Meter_Col_type_3,
			Use_Desc_Col_type_3,
			Use_Authorization_Col_type_3,
			Use_Default_Payment_Type_type_3,
			Use_Commitment_Col_type_4,
			Use_EQ_Info_Cols_type_4,
			Use_JC_Info_Cols_type_4,
			Use_BL_Info_Cols_type_4,
			Use_PM_Chgbck_Col_type_4,
			Use_GL_Prefix_Col_type_4,
			Use_Payable_Col_type_4,
			Use_Units_Col_type_4,
			Use_Pretax_Col_type_4,
			Use_Retainage_Col_type_4,
			Use_Misc_Deduction_Col_type_4,
			Use_Dist_Code_Col_type_4,
			Use_Draw_Col_type_4,
			Use_Misc_Entry_1_Col_type_4,
			Use_Misc_Entry_2_Col_type_4,
			Use_Meter_Col_type_4,
			Use_Desc_Col_type_4,
			Use_Authorization_Col_type_4,
			Use_Default_Payment_Type_type_4,
			Use_Commitment_Col_type_5,
			Use_EQ_Info_Cols_type_5,
			Use_JC_Info_Cols_type_5,
			Use_BL_Info_Cols_type_5,
			Use_PM_Chgbck_Col_type_5,
			Use_GL_Prefix_Col_type_5,
			Use_Payable_Col_type_5,
			Use_Units_Col_type_5,
			Use_Pretax_Col_type_5,
			Use_Retainage_Col_type_5,
			Use_Misc_Deduction_Col_type_5,
			Use_Dist_Code_Col_type_5,
			Use_Draw_Col_type_5,
			Use_Misc_Entry_1_Col_type_5,
			Use_Misc_Entry_2_Col_type_5,
			Use_Meter_Col_type_5,
			Use_Desc_Col_type_5,
			Use_Authorization_Col_type_5,
			Use_Default_Payment_Type_type_5,
			Default_Misc_Entry_1,
			Default_Misc_Entry_2,
			Print_Check_Register,
			Print_Invoices_on_Regstr,
			Print_Stub_Carbons,
			Using_Laser_Forms,
			Using_MICR_Encoding,
			Update_last_Check,
			Update_Last_Quick_Check,
			ManualQuick_Checks_Journal,
			Use_Trust_Accounting,
			Summarized_Desc,
			Lien_Waiver_Accum,
			AP_Payable_Account,
			Credit_Card_Payable_Account,
			Commitment_Payable_Acct,
			PO_Payable_Account,
			Retainage_Payable_Account,
			Discount_Account,
			Misc_Deduction_Account,
			Misc_Deduction2_account,
			Intercompany_Payable,
			Intercompany_Receivable,
			Invoice_Journal,
			Check_Journal,
			Reference_1_Contents,
			Reference_2_Contents,
			Description_Contents,
			Pmt_Sel_Disp_Level,
			Pmt_Sel_Disp_Items,
			Pmt_Sel_Disp_Detail,
			Pmt_Sel_Disp_Dist_Code,
			Pmt_Sel_Disp_Account,
			Pmt_Sel_Disp_Equipment,
			Pmt_Sel_Disp_EQ_Cost_Code,
			Pmt_Sel_Disp_Chargeback,
			Pmt_Sel_Disp_Commitment,
			Pmt_Sel_Disp_Job,
			Pmt_Sel_Disp_Extra,
			Pmt_Sel_Disp_Cost_Code,
			Pmt_Sel_Disp_Category,
			Pmt_Sel_Disp_Standard_Item,
			Pmt_Sel_Disp_Draw,
			App_Inv_Disp_Level,
			App_Inv_Disp_Items,
			App_Inv_Disp_Detail,
			App_Inv_Disp_Dist_Code,
			App_Inv_Disp_Account,
			App_Inv_Disp_Equipment,
			App_Inv_Disp_EQ_Cost_Code,
			App_Inv_Disp_Chargeback,
			App_Inv_Disp_Commitment,
			App_Inv_Disp_Job,
			App_Inv_Disp_Extra,
			App_Inv_Disp_Cost_Code,
			App_Inv_Disp_Category,
			App_Inv_Disp_Standard_Item,
			App_Inv_Disp_Draw,
			Default_Chargeback_Date,
			Chrgbk_Sttngs_Inv_Date_d,
			Accnt_Date_on_Charges,
			Markup_Display_Options,
			Calc_Mrkup_on_Taxed_Amt,
			Chrgbk_Sttngs_day_of_mnth,
			Last_Electronic_Pmt_Date,
			Last_Electronic_Pmt_Mod,
			Destination_Name,
			Destination_Routing_Num,
			Origin_Type,
			Origin_Name,
			Origin_Routing_Num,
			Generate_Unbalanced_File,
			Elec_Pmt_Transfer_Type,
			Electronic_Payment_Net,
			Electronic_Payment_Credit,
			Electronic_Payment_Debit,
			Electronic_Pmt_Tran_type,
			Bank_Assigned_ID,
			CR_Compliance_Cutoff_Date,
			Override_Vendor_LW,
			Generate_Cond_LW,
			Final_Cond_LW_Amount,
			Conditional_LW_Thru_Date,
			Generate_Uncond_LW,
			Final_Uncond_LW_Amount,
			Uncond_LW_Thru_Date,
			Conditional_Partial_Fmt,
			Conditional_Final_Format,
			Unconditional_Partial_Fmt,
			Unconditional_Final_Fmt,
			Warn_LW_At_Invoice_Entry,
			Warn_LW_At_Select_to_Pay,
			Error_LW_At_Payment,
			Warn_CR_At_Invoice_Entry,
			Warn_CR_At_Select_to_Pay,
			Error_CR_At_Payment,
			Warn_Ins_At_Invoice_Entry,
			Warn_Ins_At_Select_to_Pay,
			Error_Ins_At_Payment,
			Warn_Misc_At_Inv_Entry,
			Warn_Misc_At_Sel_to_Pay,
			Error_Misc_At_Payment,
        }
#endregion



       


    }
	#endregion
} //namespace Sage.ALLAREL

using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS3003

namespace Sage.ALLAREL.dbo
{
	/// <summary>Holder of records for table [dbo].[ARM_MASTER__AR_SETTINGS_VIEW].</summary>
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0"), SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600", Justification = "Code is generated")]
	public partial class ARM_MASTER__AR_SETTINGS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		/***************************************************************************************************/
		// Regular Properties
		/***************************************************************************************************/
		public System.Nullable<System.DateTime> Year_End_Date { get; set; }
		public System.Nullable<System.DateTime> YearEndDate { get; set; }

		public System.Nullable<bool> Using_Tax { get; set; }
		public System.Nullable<bool> UsingTax { get; set; }

		public System.Nullable<bool> Using_Tax_Retainage { get; set; }
		public System.Nullable<bool> UsingTaxRetainage { get; set; }

		public System.Nullable<bool> Exclude_Tax_sent_to_JC { get; set; }
		public System.Nullable<bool> ExcludeTaxsenttoJC { get; set; }

		public System.Nullable<bool> Use_Finance_Charge { get; set; }
		public System.Nullable<bool> UseFinanceCharge { get; set; }

		public string Aging_Basis { get; set; }
		public string AgingBasis { get; set; }

		public string Aging_Method { get; set; }
		public string AgingMethod { get; set; }

		public System.Nullable<int> Days_Starts_3160 { get; set; }
		public System.Nullable<int> DaysStarts3160 { get; set; }

		public System.Nullable<int> Days_Starts_6190 { get; set; }
		public System.Nullable<int> DaysStarts6190 { get; set; }

		public System.Nullable<int> Days_Starts_91120 { get; set; }
		public System.Nullable<int> DaysStarts91120 { get; set; }

		public System.Nullable<int> Over_120_Days_Starts { get; set; }
		public System.Nullable<int> Over120DaysStarts { get; set; }

		public string Current_Dunning_Message { get; set; }
		public string CurrentDunningMessage { get; set; }

		public string Days_Dunning_Message_3160 { get; set; }
		public string DaysDunningMessage3160 { get; set; }

		public string Days_Dunning_Message_6190 { get; set; }
		public string DaysDunningMessage6190 { get; set; }

		public string Days_Dunning_Message_91120 { get; set; }
		public string DaysDunningMessage91120 { get; set; }

		public string Over_120_Days_Dunning_Message { get; set; }
		public string Over120DaysDunningMessage { get; set; }

		public System.Nullable<System.DateTime> Last_Aging_Date { get; set; }
		public System.Nullable<System.DateTime> LastAgingDate { get; set; }

		public string Bank_Account { get; set; }
		public string BankAccount { get; set; }

		public System.Nullable<decimal> Last_Invoice { get; set; }
		public System.Nullable<decimal> LastInvoice { get; set; }

		public System.Nullable<bool> Allow_Duplicate_Invoice { get; set; }
		public System.Nullable<bool> AllowDuplicateInvoice { get; set; }

		public System.Nullable<bool> Check_History_File { get; set; }
		public System.Nullable<bool> CheckHistoryFile { get; set; }

		public string Draw_Numbering { get; set; }
		public string DrawNumbering { get; set; }

		public string Auto_Text { get; set; }
		public string AutoText { get; set; }

		public System.Nullable<long> Last_Auto_Number { get; set; }
		public System.Nullable<long> LastAutoNumber { get; set; }

		public string Adjustment_Numbering { get; set; }
		public string AdjustmentNumbering { get; set; }

		public string Last_Adjustment { get; set; }
		public string LastAdjustment { get; set; }

		public string Transaction_Summarization { get; set; }
		public string TransactionSummarization { get; set; }

		public string Default_Prefix { get; set; }
		public string DefaultPrefix { get; set; }

		public string Accounts_Receivable_Account { get; set; }
		public string AccountsReceivableAccount { get; set; }

		public string Retainage_Receivable_Account { get; set; }
		public string RetainageReceivableAccount { get; set; }

		public string Reserved_Account { get; set; }
		public string ReservedAccount { get; set; }

		public string Customer_Cash_Receipt_Account { get; set; }
		public string CustomerCashReceiptAccount { get; set; }

		public string Overbilled_Retainage_Account { get; set; }
		public string OverbilledRetainageAccount { get; set; }

		public string Total_Billed_Account { get; set; }
		public string TotalBilledAccount { get; set; }

		public string Labor_Account { get; set; }
		public string LaborAccount { get; set; }

		public string Material_Account { get; set; }
		public string MaterialAccount { get; set; }

		public string Subcontract_Account { get; set; }
		public string SubcontractAccount { get; set; }

		public string Equipment_Account { get; set; }
		public string EquipmentAccount { get; set; }

		public string Overhead_Account { get; set; }
		public string OverheadAccount { get; set; }

		public string Other_Account { get; set; }
		public string OtherAccount { get; set; }

		public string Addon_Account { get; set; }
		public string AddonAccount { get; set; }

		public string Deduction_Account { get; set; }
		public string DeductionAccount { get; set; }

		public string Finance_Charge_Account { get; set; }
		public string FinanceChargeAccount { get; set; }

		public string Misc_Receipt_Account { get; set; }
		public string MiscReceiptAccount { get; set; }

		public string Writeoff_Account { get; set; }
		public string WriteoffAccount { get; set; }

		public string Bad_Debt_Account { get; set; }
		public string BadDebtAccount { get; set; }

		public string Customer_Credit_Account { get; set; }
		public string CustomerCreditAccount { get; set; }

		public string Customer_Charge_Account { get; set; }
		public string CustomerChargeAccount { get; set; }

		public string Refund_Account { get; set; }
		public string RefundAccount { get; set; }

		public string NSF_Bank_Charge_Account { get; set; }
		public string NSFBankChargeAccount { get; set; }

		public string Finance_Charge_Writeoff_Account { get; set; }
		public string FinanceChargeWriteoffAccount { get; set; }

		public string Reserved_Revenue_Account { get; set; }
		public string ReservedRevenueAccount { get; set; }

		public string Customer_Cash_Receipt_Revenue_Account { get; set; }
		public string CustomerCashReceiptRevenueAccount { get; set; }

		public string Customer_Adjustment_Revenue_Account { get; set; }
		public string CustomerAdjustmentRevenueAccount { get; set; }

		public string Intercompany_Payable { get; set; }
		public string IntercompanyPayable { get; set; }

		public string Intercompany_Receivable { get; set; }
		public string IntercompanyReceivable { get; set; }

		public System.Nullable<byte> Invoice_GL_Journal { get; set; }
		public System.Nullable<byte> InvoiceGLJournal { get; set; }

		public System.Nullable<byte> Cash_Receipt_GL_Journal { get; set; }
		public System.Nullable<byte> CashReceiptGLJournal { get; set; }

		public System.Nullable<byte> Adjustment_GL_Journal { get; set; }
		public System.Nullable<byte> AdjustmentGLJournal { get; set; }

		public System.Nullable<byte> Bill_Retainage_GL_Journal { get; set; }
		public System.Nullable<byte> BillRetainageGLJournal { get; set; }

		public System.Nullable<byte> Finance_Charge_GL_Journal { get; set; }
		public System.Nullable<byte> FinanceChargeGLJournal { get; set; }

		public System.Nullable<bool> Allow_SM_Invoice_Changes { get; set; }
		public System.Nullable<bool> AllowSMInvoiceChanges { get; set; }

		public System.Nullable<bool> Allow_BL_Invoice_Changes { get; set; }
		public System.Nullable<bool> AllowBLInvoiceChanges { get; set; }

		public System.Nullable<bool> Retain_voided_activity { get; set; }
		public System.Nullable<bool> Retainvoidedactivity { get; set; }

		public System.Nullable<bool> Allow_Cash_Receipt_Dist { get; set; }
		public System.Nullable<bool> AllowCashReceiptDist { get; set; }

		public System.Nullable<bool> Apply_Cash_Receipt_to_Invoice { get; set; }
		public System.Nullable<bool> ApplyCashReceipttoInvoice { get; set; }

		public string Primary_ID { get; set; }
		public string PrimaryID { get; set; }

		public string Generation_Level { get; set; }
		public string GenerationLevel { get; set; }

		public System.Nullable<decimal> Min_Balance_for_Finance_Charge { get; set; }
		public System.Nullable<decimal> MinBalanceforFinanceCharge { get; set; }

		public System.Nullable<decimal> Minimum_Finance_Charge { get; set; }
		public System.Nullable<decimal> MinimumFinanceCharge { get; set; }

		public string First_Period_Past_Due { get; set; }
		public string FirstPeriodPastDue { get; set; }

		public System.Nullable<bool> Age_Finance_Charge { get; set; }
		public System.Nullable<bool> AgeFinanceCharge { get; set; }

		public string Finance_Charge_Rate_Type { get; set; }
		public string FinanceChargeRateType { get; set; }

		public System.Nullable<decimal> Finance_Charge_Percentage_Rate { get; set; }
		public System.Nullable<decimal> FinanceChargePercentageRate { get; set; }

		public System.Nullable<decimal> Finance_Charge_Flat_Rate { get; set; }
		public System.Nullable<decimal> FinanceChargeFlatRate { get; set; }

		public string Finance_Charge_Tax_Group { get; set; }
		public string FinanceChargeTaxGroup { get; set; }

		public System.Nullable<bool> Include_Sales_Tax { get; set; }
		public System.Nullable<bool> IncludeSalesTax { get; set; }

		public System.Nullable<bool> Include_Finance_Charge { get; set; }
		public System.Nullable<bool> IncludeFinanceCharge { get; set; }

		public System.Nullable<System.DateTime> Last_Finance_Charge_Generation_Date { get; set; }
		public System.Nullable<System.DateTime> LastFinanceChargeGenerationDate { get; set; }

		public string Adjust_Receivables_Form { get; set; }
		public string AdjustReceivablesForm { get; set; }

		public string Enter_Cash_Receipt_Journal { get; set; }
		public string EnterCashReceiptJournal { get; set; }

		public string Adjust_Recevables_Journal { get; set; }
		public string AdjustRecevablesJournal { get; set; }

		public string Enter_Invoice_Journal { get; set; }
		public string EnterInvoiceJournal { get; set; }

		public string Age_Balances_Journal { get; set; }
		public string AgeBalancesJournal { get; set; }

		public string Bill_Retainage_Journal { get; set; }
		public string BillRetainageJournal { get; set; }

		public string Bill_Retainage_Form { get; set; }
		public string BillRetainageForm { get; set; }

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
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				// Set any parameters that have been passed in
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦S]"))
				{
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
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				// Set any parameters that have been passed in
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						// We have results to read, read them.
						ARM_MASTER__AR_SETTINGS_VIEW retVal = new ARM_MASTER__AR_SETTINGS_VIEW();
						Read(reader, retVal);
						return retVal;
					}
				}
			}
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
					rowCountSQL = $"SELECT COUNT_BIG(*) FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms};";
				}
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
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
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
					rowCountSQL = $"SELECT COUNT_BIG(*) FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms};";
				}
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
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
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
			if (orderBy == null)
			{
				orderBy = new ARM_MASTER__AR_SETTINGS_VIEW.OrderByTerms();
				orderBy.Add(ARM_MASTER__AR_SETTINGS_VIEW.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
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
			System.Text.RegularExpressions.Regex regexSearchSegments = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			System.Collections.Generic.List<string> search_terms = regexSearchSegments.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms searches = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (ARM_MASTER__AR_SETTINGS_VIEW.IndexedSQLColumns col in searchColumns)
			{
				ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereColumnSearch = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var term in search_terms.Where(x => !string.IsNullOrEmpty(x)))
				{
					whereColumnSearch.Add(col, Sage.SQL.ComparisonOperator.Contains, term);
				}
				searches.Add(whereColumnSearch);
			}
			ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms allWheres = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);
			if (whereTerms != null && whereTerms.Count > 0)
			{
				allWheres.Add(whereTerms);
			}
			allWheres.Add(searches);
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, allWheres, orderBy);
		}

		/// <summary>Selects the count of rows in the database that meet a certain criteria</summary>
		/// <param name="transaction">The transaction to use for this database hit</param>
		/// <param name="whereTerms">The where clause</param>
		/// <returns>The number of rows that meet the criteria in the database</returns>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new ARM_MASTER__AR_SETTINGS_VIEW.WhereTerms();
				}
				whereTerms.BindParameters(command);
				string sql = $"SELECT COUNT_BIG(*) FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms};";
				sql = transaction.Connection.Database.AdjustCollation(sql);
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
				string sql = $"IF (EXISTS(SELECT * FROM [dbo].[ARM_MASTER__AR_SETTINGS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				sql = transaction.Connection.Database.AdjustCollation(sql);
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
			get
			{
				return this.SQLColumnNames;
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
			return false;
		}
	}
}

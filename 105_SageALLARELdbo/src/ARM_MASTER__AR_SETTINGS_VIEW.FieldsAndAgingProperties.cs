namespace Sage.ALLAREL.dbo
{
    using System;
    using System.CodeDom.Compiler;
    using Sage.PersistentStorage;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;

    using Sage.SQL.Common;

    using Newtonsoft.Json;
    using Sage.ExtensionMethods;

	
	public partial class ARM_MASTER__AR_SETTINGS_VIEW : GuidRecord, IPOCOCommon
	{
		#region Backing Fields
		
		private DateTime? _Year_End_Date;
		private bool? _Using_Tax;
		private bool? _Using_Tax_Retainage;
		private bool? _Exclude_Tax_sent_to_JC;
		private bool? _Use_Finance_Charge;
		private string _Aging_Basis;
		private string _Aging_Method;
		private int? _Days_Starts_3160;
		private int? _Days_Starts_6190;
		private int? _Days_Starts_91120;
		private int? _Over_120_Days_Starts;
		private string _Current_Dunning_Message;
		private string _Days_Dunning_Message_3160;
		private string _Days_Dunning_Message_6190;
		private string _Days_Dunning_Message_91120;
		private string _Over_120_Days_Dunning_Message;
		private DateTime? _Last_Aging_Date;
		private string _Bank_Account;
		private decimal? _Last_Invoice;
		private bool? _Allow_Duplicate_Invoice;
		private bool? _Check_History_File;
		private string _Draw_Numbering;
		private string _Auto_Text;
		private long? _Last_Auto_Number;
		private string _Adjustment_Numbering;
		private string _Last_Adjustment;
		private string _Transaction_Summarization;
		private string _Default_Prefix;
		private string _Accounts_Receivable_Account;
		private string _Retainage_Receivable_Account;
		private string _Reserved_Account;
		private string _Customer_Cash_Receipt_Account;
		private string _Overbilled_Retainage_Account;
		private string _Total_Billed_Account;
		private string _Labor_Account;
		private string _Material_Account;
		private string _Subcontract_Account;
		private string _Equipment_Account;
		private string _Overhead_Account;
		private string _Other_Account;
		private string _Addon_Account;
		private string _Deduction_Account;
		private string _Finance_Charge_Account;
		private string _Misc_Receipt_Account;
		private string _Writeoff_Account;
		private string _Bad_Debt_Account;
		private string _Customer_Credit_Account;
		private string _Customer_Charge_Account;
		private string _Refund_Account;
		private string _NSF_Bank_Charge_Account;
		private string _Finance_Charge_Writeoff_Account;
		private string _Reserved_Revenue_Account;
		private string _Customer_Cash_Receipt_Revenue_Account;
		private string _Customer_Adjustment_Revenue_Account;
		private string _Overbilled_Retainage_Rev_Account;
		private string _Intercompany_Payable;
		private string _Intercompany_Receivable;
		
		
		private byte? _Invoice_GL_Journal;
		private byte? _Cash_Receipt_GL_Journal;
		private byte? _Adjustment_GL_Journal;
		private byte? _Bill_Retainage_GL_Journal;
		private byte? _Finance_Charge_GL_Journal;
		private bool? _Allow_SM_Invoice_Changes;
		private bool? _Allow_BL_Invoice_Changes;
		private bool? _Retain_voided_activity;
		private bool? _Allow_Cash_Receipt_Dist;
		private bool? _Apply_Cash_Receipt_to_Invoice;
		private string _Primary_ID;
		private string _Generation_Level;
		private decimal? _Min_Balance_for_Finance_Charge;
		private decimal? _Minimum_Finance_Charge;
		private string _First_Period_Past_Due;
		private bool? _Age_Finance_Charge;
		private string _Finance_Charge_Rate_Type;
		private decimal? _Finance_Charge_Percentage_Rate;
		private decimal? _Finance_Charge_Flat_Rate;
		private string _Finance_Charge_Tax_Group;
		private bool? _Include_Sales_Tax;
		private bool? _Include_Finance_Charge;
		private DateTime? _Last_Finance_Charge_Generation_Date;
		private string _Adjust_Receivables_Form;
		private string _Enter_Cash_Receipt_Journal;
		private string _Adjust_Recevables_Journal;
		private string _Enter_Invoice_Journal;
		private string _Age_Balances_Journal;
		private string _Bill_Retainage_Journal;
		private string _Bill_Retainage_Form;
		#endregion
		#region Properties
		[JsonIgnore]
		public DateTime? Year_End_Date
		{
			get
			{
				return _Year_End_Date;
			}
			set
			{
                _Year_End_Date = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public DateTime? YearEndDate
		{
			get
			{
				return this.Year_End_Date;
			}
			set
			{
                this.Year_End_Date = value;
			}
		}
		 /// <summary>
		/// Enables calculation and posting of tax.
        /// /// </summary>

		[JsonIgnore]
		public bool? Using_Tax
		{
			get
			{
				return _Using_Tax;
			}
			set
			{
                _Using_Tax = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public bool? UsingTax
		{
			get
			{
				return this.Using_Tax;
			}
			set
			{
                this.Using_Tax = value;
			}
		}
		[JsonIgnore]
		public bool? Using_Tax_Retainage
		{
			get
			{
				return _Using_Tax_Retainage;
			}
			set
			{
                _Using_Tax_Retainage = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public bool? UsingTaxRetainage
		{
			get
			{
				return this.Using_Tax_Retainage;
			}
			set
			{
                this.Using_Tax_Retainage = value;
			}
		}
		[JsonIgnore]
		public bool? Exclude_Tax_sent_to_JC
		{
			get
			{
				return _Exclude_Tax_sent_to_JC;
			}
			set
			{
                _Exclude_Tax_sent_to_JC = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public bool? ExcludeTaxsenttoJC
		{
			get
			{
				return this.Exclude_Tax_sent_to_JC;
			}
			set
			{
                this.Exclude_Tax_sent_to_JC = value;
			}
		}
		 /// <summary>
		/// Enables calculation and posting of finance charges.
        /// /// </summary>

		[JsonIgnore]
		public bool? Use_Finance_Charge
		{
			get
			{
				return _Use_Finance_Charge;
			}
			set
			{
                _Use_Finance_Charge = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public bool? UseFinanceCharge
		{
			get
			{
				return this.Use_Finance_Charge;
			}
			set
			{
                this.Use_Finance_Charge = value;
			}
		}
		[JsonIgnore]
		public string Aging_Basis
		{
			get
			{
				return _Aging_Basis;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>25)
					    throw new ArgumentOutOfRangeException("Aging_Basis", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Aging_Basis.Length cannot be greater than 25.");
                }
                _Aging_Basis = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string AgingBasis
		{
			get
			{
				return this.Aging_Basis;
			}
			set
			{
                this.Aging_Basis = value;
			}
		}
		[JsonIgnore]
		public string Aging_Method
		{
			get
			{
				return _Aging_Method;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>25)
					    throw new ArgumentOutOfRangeException("Aging_Method", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Aging_Method.Length cannot be greater than 25.");
                }
                _Aging_Method = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string AgingMethod
		{
			get
			{
				return this.Aging_Method;
			}
			set
			{
                this.Aging_Method = value;
			}
		}
		[JsonIgnore]
		public int? Days_Starts_3160
		{
			get
			{
				return _Days_Starts_3160;
			}
			set
			{
                _Days_Starts_3160 = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public int? DaysStarts3160
		{
			get
			{
				return this.Days_Starts_3160;
			}
			set
			{
                this.Days_Starts_3160 = value;
			}
		}
		[JsonIgnore]
		public int? Days_Starts_6190
		{
			get
			{
				return _Days_Starts_6190;
			}
			set
			{
                _Days_Starts_6190 = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public int? DaysStarts6190
		{
			get
			{
				return this.Days_Starts_6190;
			}
			set
			{
                this.Days_Starts_6190 = value;
			}
		}
		[JsonIgnore]
		public int? Days_Starts_91120
		{
			get
			{
				return _Days_Starts_91120;
			}
			set
			{
                _Days_Starts_91120 = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public int? DaysStarts91120
		{
			get
			{
				return this.Days_Starts_91120;
			}
			set
			{
                this.Days_Starts_91120 = value;
			}
		}
		[JsonIgnore]
		public int? Over_120_Days_Starts
		{
			get
			{
				return _Over_120_Days_Starts;
			}
			set
			{
                _Over_120_Days_Starts = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public int? Over120DaysStarts
		{
			get
			{
				return this.Over_120_Days_Starts;
			}
			set
			{
                this.Over_120_Days_Starts = value;
			}
		}
		[JsonIgnore]
		public string Current_Dunning_Message
		{
			get
			{
				return _Current_Dunning_Message;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>1005)
					    throw new ArgumentOutOfRangeException("Current_Dunning_Message", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Current_Dunning_Message.Length cannot be greater than 1005.");
                }
                _Current_Dunning_Message = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string CurrentDunningMessage
		{
			get
			{
				return this.Current_Dunning_Message;
			}
			set
			{
                this.Current_Dunning_Message = value;
			}
		}
		[JsonIgnore]
		public string Days_Dunning_Message_3160
		{
			get
			{
				return _Days_Dunning_Message_3160;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>1005)
					    throw new ArgumentOutOfRangeException("Days_Dunning_Message_3160", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Days_Dunning_Message_3160.Length cannot be greater than 1005.");
                }
                _Days_Dunning_Message_3160 = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string DaysDunningMessage3160
		{
			get
			{
				return this.Days_Dunning_Message_3160;
			}
			set
			{
                this.Days_Dunning_Message_3160 = value;
			}
		}
		[JsonIgnore]
		public string Days_Dunning_Message_6190
		{
			get
			{
				return _Days_Dunning_Message_6190;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>1005)
					    throw new ArgumentOutOfRangeException("Days_Dunning_Message_6190", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Days_Dunning_Message_6190.Length cannot be greater than 1005.");
                }
                _Days_Dunning_Message_6190 = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string DaysDunningMessage6190
		{
			get
			{
				return this.Days_Dunning_Message_6190;
			}
			set
			{
                this.Days_Dunning_Message_6190 = value;
			}
		}
		[JsonIgnore]
		public string Days_Dunning_Message_91120
		{
			get
			{
				return _Days_Dunning_Message_91120;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>1005)
					    throw new ArgumentOutOfRangeException("Days_Dunning_Message_91120", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Days_Dunning_Message_91120.Length cannot be greater than 1005.");
                }
                _Days_Dunning_Message_91120 = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string DaysDunningMessage91120
		{
			get
			{
				return this.Days_Dunning_Message_91120;
			}
			set
			{
                this.Days_Dunning_Message_91120 = value;
			}
		}
		[JsonIgnore]
		public string Over_120_Days_Dunning_Message
		{
			get
			{
				return _Over_120_Days_Dunning_Message;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>1005)
					    throw new ArgumentOutOfRangeException("Over_120_Days_Dunning_Message", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Over_120_Days_Dunning_Message.Length cannot be greater than 1005.");
                }
                _Over_120_Days_Dunning_Message = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string Over120DaysDunningMessage
		{
			get
			{
				return this.Over_120_Days_Dunning_Message;
			}
			set
			{
                this.Over_120_Days_Dunning_Message = value;
			}
		}
		[JsonIgnore]
		public DateTime? Last_Aging_Date
		{
			get
			{
				return _Last_Aging_Date;
			}
			set
			{
                _Last_Aging_Date = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public DateTime? LastAgingDate
		{
			get
			{
				return this.Last_Aging_Date;
			}
			set
			{
                this.Last_Aging_Date = value;
			}
		}
		[JsonIgnore]
		public string Bank_Account
		{
			get
			{
				return _Bank_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Bank_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Bank_Account.Length cannot be greater than 15.");
                }
                _Bank_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string BankAccount
		{
			get
			{
				return this.Bank_Account;
			}
			set
			{
                this.Bank_Account = value;
			}
		}
		[JsonIgnore]
		public decimal? Last_Invoice
		{
			get
			{
				return _Last_Invoice;
			}
			set
			{
                _Last_Invoice = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public decimal? LastInvoice
		{
			get
			{
				return this.Last_Invoice;
			}
			set
			{
                this.Last_Invoice = value;
			}
		}
		[JsonIgnore]
		public bool? Allow_Duplicate_Invoice
		{
			get
			{
				return _Allow_Duplicate_Invoice;
			}
			set
			{
                _Allow_Duplicate_Invoice = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public bool? AllowDuplicateInvoice
		{
			get
			{
				return this.Allow_Duplicate_Invoice;
			}
			set
			{
                this.Allow_Duplicate_Invoice = value;
			}
		}
		 /// <summary>
		/// Saves the drill down path for AR transactions in the Transaction History Files module.  This data is loaded on the Customer Credit History tab.
        /// /// </summary>

		[JsonIgnore]
		public bool? Check_History_File
		{
			get
			{
				return _Check_History_File;
			}
			set
			{
                _Check_History_File = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public bool? CheckHistoryFile
		{
			get
			{
				return this.Check_History_File;
			}
			set
			{
                this.Check_History_File = value;
			}
		}
		[JsonIgnore]
		public string Draw_Numbering
		{
			get
			{
				return _Draw_Numbering;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>25)
					    throw new ArgumentOutOfRangeException("Draw_Numbering", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Draw_Numbering.Length cannot be greater than 25.");
                }
                _Draw_Numbering = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string DrawNumbering
		{
			get
			{
				return this.Draw_Numbering;
			}
			set
			{
                this.Draw_Numbering = value;
			}
		}
		[JsonIgnore]
		public string Auto_Text
		{
			get
			{
				return _Auto_Text;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Auto_Text", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Auto_Text.Length cannot be greater than 15.");
                }
                _Auto_Text = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string AutoText
		{
			get
			{
				return this.Auto_Text;
			}
			set
			{
                this.Auto_Text = value;
			}
		}
		[JsonIgnore]
		public long? Last_Auto_Number
		{
			get
			{
				return _Last_Auto_Number;
			}
			set
			{
                _Last_Auto_Number = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public long? LastAutoNumber
		{
			get
			{
				return this.Last_Auto_Number;
			}
			set
			{
                this.Last_Auto_Number = value;
			}
		}
		[JsonIgnore]
		public string Adjustment_Numbering
		{
			get
			{
				return _Adjustment_Numbering;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>25)
					    throw new ArgumentOutOfRangeException("Adjustment_Numbering", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Adjustment_Numbering.Length cannot be greater than 25.");
                }
                _Adjustment_Numbering = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string AdjustmentNumbering
		{
			get
			{
				return this.Adjustment_Numbering;
			}
			set
			{
                this.Adjustment_Numbering = value;
			}
		}
		[JsonIgnore]
		public string Last_Adjustment
		{
			get
			{
				return _Last_Adjustment;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>20)
					    throw new ArgumentOutOfRangeException("Last_Adjustment", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Last_Adjustment.Length cannot be greater than 20.");
                }
                _Last_Adjustment = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string LastAdjustment
		{
			get
			{
				return this.Last_Adjustment;
			}
			set
			{
                this.Last_Adjustment = value;
			}
		}
		[JsonIgnore]
		public string Transaction_Summarization
		{
			get
			{
				return _Transaction_Summarization;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>25)
					    throw new ArgumentOutOfRangeException("Transaction_Summarization", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Transaction_Summarization.Length cannot be greater than 25.");
                }
                _Transaction_Summarization = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string TransactionSummarization
		{
			get
			{
				return this.Transaction_Summarization;
			}
			set
			{
                this.Transaction_Summarization = value;
			}
		}
		[JsonIgnore]
		public string Default_Prefix
		{
			get
			{
				return _Default_Prefix;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>27)
					    throw new ArgumentOutOfRangeException("Default_Prefix", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Default_Prefix.Length cannot be greater than 27.");
                }
                _Default_Prefix = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string DefaultPrefix
		{
			get
			{
				return this.Default_Prefix;
			}
			set
			{
                this.Default_Prefix = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for debits of AR customers.
        /// /// </summary>

		[JsonIgnore]
		public string Accounts_Receivable_Account
		{
			get
			{
				return _Accounts_Receivable_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Accounts_Receivable_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Accounts_Receivable_Account.Length cannot be greater than 15.");
                }
                _Accounts_Receivable_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string AccountsReceivableAccount
		{
			get
			{
				return this.Accounts_Receivable_Account;
			}
			set
			{
                this.Accounts_Receivable_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for debits of retainage for AR customers.
        /// /// </summary>

		[JsonIgnore]
		public string Retainage_Receivable_Account
		{
			get
			{
				return _Retainage_Receivable_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Retainage_Receivable_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Retainage_Receivable_Account.Length cannot be greater than 15.");
                }
                _Retainage_Receivable_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string RetainageReceivableAccount
		{
			get
			{
				return this.Retainage_Receivable_Account;
			}
			set
			{
                this.Retainage_Receivable_Account = value;
			}
		}
		 /// <summary>
		/// GL account for reserving retainage amounts.
        /// /// </summary>

		[JsonIgnore]
		public string Reserved_Account
		{
			get
			{
				return _Reserved_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Reserved_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Reserved_Account.Length cannot be greater than 15.");
                }
                _Reserved_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string ReservedAccount
		{
			get
			{
				return this.Reserved_Account;
			}
			set
			{
                this.Reserved_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credits of cash receipts.
        /// /// </summary>

		[JsonIgnore]
		public string Customer_Cash_Receipt_Account
		{
			get
			{
				return _Customer_Cash_Receipt_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Customer_Cash_Receipt_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Customer_Cash_Receipt_Account.Length cannot be greater than 15.");
                }
                _Customer_Cash_Receipt_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string CustomerCashReceiptAccount
		{
			get
			{
				return this.Customer_Cash_Receipt_Account;
			}
			set
			{
                this.Customer_Cash_Receipt_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for overbilled retainage.
        /// /// </summary>

		[JsonIgnore]
		public string Overbilled_Retainage_Account
		{
			get
			{
				return _Overbilled_Retainage_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Overbilled_Retainage_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Overbilled_Retainage_Account.Length cannot be greater than 15.");
                }
                _Overbilled_Retainage_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string OverbilledRetainageAccount
		{
			get
			{
				return this.Overbilled_Retainage_Account;
			}
			set
			{
                this.Overbilled_Retainage_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for charge of additional costs billed.
        /// /// </summary>

		[JsonIgnore]
		public string Total_Billed_Account
		{
			get
			{
				return _Total_Billed_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Total_Billed_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Total_Billed_Account.Length cannot be greater than 15.");
                }
                _Total_Billed_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string TotalBilledAccount
		{
			get
			{
				return this.Total_Billed_Account;
			}
			set
			{
                this.Total_Billed_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of labor reported as work completed.
        /// /// </summary>

		[JsonIgnore]
		public string Labor_Account
		{
			get
			{
				return _Labor_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Labor_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Labor_Account.Length cannot be greater than 15.");
                }
                _Labor_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string LaborAccount
		{
			get
			{
				return this.Labor_Account;
			}
			set
			{
                this.Labor_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of material reported as work completed.
        /// /// </summary>

		[JsonIgnore]
		public string Material_Account
		{
			get
			{
				return _Material_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Material_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Material_Account.Length cannot be greater than 15.");
                }
                _Material_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string MaterialAccount
		{
			get
			{
				return this.Material_Account;
			}
			set
			{
                this.Material_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of subcontract reported as work completed.
        /// /// </summary>

		[JsonIgnore]
		public string Subcontract_Account
		{
			get
			{
				return _Subcontract_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Subcontract_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Subcontract_Account.Length cannot be greater than 15.");
                }
                _Subcontract_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string SubcontractAccount
		{
			get
			{
				return this.Subcontract_Account;
			}
			set
			{
                this.Subcontract_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of equipment reported as work completed.
        /// /// </summary>

		[JsonIgnore]
		public string Equipment_Account
		{
			get
			{
				return _Equipment_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Equipment_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Equipment_Account.Length cannot be greater than 15.");
                }
                _Equipment_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string EquipmentAccount
		{
			get
			{
				return this.Equipment_Account;
			}
			set
			{
                this.Equipment_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of overhead reported as work completed.
        /// /// </summary>

		[JsonIgnore]
		public string Overhead_Account
		{
			get
			{
				return _Overhead_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Overhead_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Overhead_Account.Length cannot be greater than 15.");
                }
                _Overhead_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string OverheadAccount
		{
			get
			{
				return this.Overhead_Account;
			}
			set
			{
                this.Overhead_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of other cost reported as work completed.
        /// /// </summary>

		[JsonIgnore]
		public string Other_Account
		{
			get
			{
				return _Other_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Other_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Other_Account.Length cannot be greater than 15.");
                }
                _Other_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string OtherAccount
		{
			get
			{
				return this.Other_Account;
			}
			set
			{
                this.Other_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of addon items.
        /// /// </summary>

		[JsonIgnore]
		public string Addon_Account
		{
			get
			{
				return _Addon_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Addon_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Addon_Account.Length cannot be greater than 15.");
                }
                _Addon_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string AddonAccount
		{
			get
			{
				return this.Addon_Account;
			}
			set
			{
                this.Addon_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for credit of deduction items.
        /// /// </summary>

		[JsonIgnore]
		public string Deduction_Account
		{
			get
			{
				return _Deduction_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Deduction_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Deduction_Account.Length cannot be greater than 15.");
                }
                _Deduction_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 /// <summary>
		/// Recommended serialization property as the database column's name uses the underscore transcription.
        /// /// </summary>
		public string DeductionAccount
		{
			get
			{
				return this.Deduction_Account;
			}
			set
			{
                this.Deduction_Account = value;
			}
		}
		 /// <summary>
		/// Recommended GL account for finance charges.
        /// /// </summary>

		[JsonIgnore]
		public string Finance_Charge_Account
		{
			get
			{
				return _Finance_Charge_Account;
			}
			set
			{
				if (value != null) 
				{
				    if (value.Length>15)
					    throw new ArgumentOutOfRangeException("Finance_Charge_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Finance_Charge_Account.Length cannot be greater than 15.");
                }
                _Finance_Charge_Account = value;
                _Modified = DateTime.UtcNow;
			}
		}
		 
		#endregion
		#region Methods
		#endregion
		#region Factories
		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using Sage.ExtensionMethods;
using Sage.SQL;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using System.Data;
using Sage.PersistentStorage;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
    /// <summary>
    /// es un(a) tabla CMM_MASTER__CM_SETTINGS_VIEW usada para CMM_MASTER__CM_SETTINGS_VIEW
    /// </summary>
    /// 
    /// <remarks>
    /// Esta tabla esta bajo el grupo de tablas Other. 
    /// Se encuentra en la tabla DYNAMICS.
    ///  Los parámetros de tipo (K:CMM_MASTER__CM_SETTINGS_VIEW.WhereTerm.WhereTerm) se montan en la clausula WHERE de las declaraciones SQL. 
    /// Los parámetros de tipo (K:CMM_MASTER__CM_SETTINGS_VIEW.OrderByTerm.OrderByTerm) especifican el orden y el numero de registros para las obtener.
    /// </remarks>
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class CMM_MASTER__CM_SETTINGS_VIEW : GuidRecord, IPOCOCommon
    {
        #region Fields
        private DateTime? _Year_Ending_Date;
        private decimal? _Max_Tran_Discrepancy;
        private decimal? _Max_Reconcile_Discrepancy;
        private bool? _Multiple_Cash_Accounts;
        private bool? _Override_Opening_Balance;
        private bool? _Verify_Dup_Checks_Hist;
        private bool? _Verify_Dup_Deposit_Hist;
        private byte? _Journal__Deposits;
        private byte? _Journal__Withdrawals;
        private byte? _Journal__Adjustments;
        private string _GL_IC_Payable__Account;
        private string _GL_IC_Receivable_Account;
        private string _GL_Reference_1_Contents;
        private string _GL_Reference_2_Contents;
        private string _Reconcile_Report_Design;
        private string _Register_Report_Design;
        private bool? _Allow_rec_status_chg_rgst;
        private string _Transfer_From_Description;
        private string _Transfer_To_Description;
        private bool? _Tracking_Taxes;
        private string _Bank_Transfers_Account;
        private bool? _Bank_Account_RS_Enabled;
        private bool? _Detailed_GLTs_from_CM;
        private string _Deposit_Cash_Detail_Level;
        private string _Deposit_NonCash_Det_Lvl;
        #endregion

        #region Properties 
        [JsonIgnore]
        public DateTime? Year_Ending_Date
        {
            get
            {
                return _Year_Ending_Date;
            }
            set
            {
                _Year_Ending_Date = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Year_Ending_Date
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Year_Ending_Date
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Year_Ending_Date]" />		/// </internal>
        public DateTime? YearEndingDate
        {
			get
			{
				return Year_Ending_Date;
			}
			set
			{
				Year_Ending_Date = value;
			}
        }

        [JsonIgnore]
        public decimal? Max_Tran_Discrepancy
        {
            get
            {
                return _Max_Tran_Discrepancy;
            }
            set
            {
                _Max_Tran_Discrepancy = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Max_Tran_Discrepancy
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Max_Tran_Discrepancy
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Max_Tran_Discrepancy]" />		/// </internal>
        public decimal? MaxTranDiscrepancy
        {
			get
			{
				return Max_Tran_Discrepancy;
			}
			set
			{
				Max_Tran_Discrepancy = value;
			}
        }

        [JsonIgnore]
        public decimal? Max_Reconcile_Discrepancy
        {
            get
            {
                return _Max_Reconcile_Discrepancy;
            }
            set
            {
                _Max_Reconcile_Discrepancy = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Max_Reconcile_Discrepancy
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Max_Reconcile_Discrepancy
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Max_Reconcile_Discrepancy]" />		/// </internal>
        public decimal? MaxReconcileDiscrepancy
        {
			get
			{
				return Max_Reconcile_Discrepancy;
			}
			set
			{
				Max_Reconcile_Discrepancy = value;
			}
        }

        [JsonIgnore]
        public bool? Multiple_Cash_Accounts
        {
            get
            {
                return _Multiple_Cash_Accounts;
            }
            set
            {
                _Multiple_Cash_Accounts = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Multiple_Cash_Accounts
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Multiple_Cash_Accounts
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Multiple_Cash_Accounts]" />		/// </internal>
        public bool? MultipleCashAccounts
        {
			get
			{
				return Multiple_Cash_Accounts;
			}
			set
			{
				Multiple_Cash_Accounts = value;
			}
        }

        [JsonIgnore]
        public bool? Override_Opening_Balance
        {
            get
            {
                return _Override_Opening_Balance;
            }
            set
            {
                _Override_Opening_Balance = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Override_Opening_Balance
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Override_Opening_Balance
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Override_Opening_Balance]" />		/// </internal>
        public bool? OverrideOpeningBalance
        {
			get
			{
				return Override_Opening_Balance;
			}
			set
			{
				Override_Opening_Balance = value;
			}
        }

        [JsonIgnore]
        public bool? Verify_Dup_Checks_Hist
        {
            get
            {
                return _Verify_Dup_Checks_Hist;
            }
            set
            {
                _Verify_Dup_Checks_Hist = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Verify_Dup_Checks_Hist
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Verify_Dup_Checks_Hist
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Verify_Dup_Checks_Hist]" />		/// </internal>
        public bool? VerifyDupChecksHist
        {
			get
			{
				return Verify_Dup_Checks_Hist;
			}
			set
			{
				Verify_Dup_Checks_Hist = value;
			}
        }

        [JsonIgnore]
        public bool? Verify_Dup_Deposit_Hist
        {
            get
            {
                return _Verify_Dup_Deposit_Hist;
            }
            set
            {
                _Verify_Dup_Deposit_Hist = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Verify_Dup_Deposit_Hist
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Verify_Dup_Deposit_Hist
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Verify_Dup_Deposit_Hist]" />		/// </internal>
        public bool? VerifyDupDepositHist
        {
			get
			{
				return Verify_Dup_Deposit_Hist;
			}
			set
			{
				Verify_Dup_Deposit_Hist = value;
			}
        }

        [JsonIgnore]
        public byte? Journal__Deposits
        {
            get
            {
                return _Journal__Deposits;
            }
            set
            {
                _Journal__Deposits = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Journal__Deposits
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Journal__Deposits
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Journal__Deposits]" />		/// </internal>
        public byte? JournalDeposits
        {
			get
			{
				return Journal__Deposits;
			}
			set
			{
				Journal__Deposits = value;
			}
        }

        [JsonIgnore]
        public byte? Journal__Withdrawals
        {
            get
            {
                return _Journal__Withdrawals;
            }
            set
            {
                _Journal__Withdrawals = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Journal__Withdrawals
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Journal__Withdrawals
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Journal__Withdrawals]" />		/// </internal>
        public byte? JournalWithdrawals
        {
			get
			{
				return Journal__Withdrawals;
			}
			set
			{
				Journal__Withdrawals = value;
			}
        }

        [JsonIgnore]
        public byte? Journal__Adjustments
        {
            get
            {
                return _Journal__Adjustments;
            }
            set
            {
                _Journal__Adjustments = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Journal__Adjustments
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Journal__Adjustments
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Journal__Adjustments]" />		/// </internal>
        public byte? JournalAdjustments
        {
			get
			{
				return Journal__Adjustments;
			}
			set
			{
				Journal__Adjustments = value;
			}
        }

        [JsonIgnore]
        public string GL_IC_Payable__Account
        {
            get
            {
                return _GL_IC_Payable__Account;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("GL_IC_Payable__Account", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.GL_IC_Payable__Account.Length cannot be greater than 15.");
                }
                _GL_IC_Payable__Account = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for GL_IC_Payable__Account
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; GL_IC_Payable__Account
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[GL_IC_Payable__Account]" />		/// </internal>
        public string GLICPayableAccount
        {
			get
			{
				return GL_IC_Payable__Account;
			}
			set
			{
				GL_IC_Payable__Account = value;
			}
        }

        [JsonIgnore]
        public string GL_IC_Receivable_Account
        {
            get
            {
                return _GL_IC_Receivable_Account;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("GL_IC_Receivable_Account", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.GL_IC_Receivable_Account.Length cannot be greater than 15.");
                }
                _GL_IC_Receivable_Account = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for GL_IC_Receivable_Account
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; GL_IC_Receivable_Account
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[GL_IC_Receivable_Account]" />		/// </internal>
        public string GLICReceivableAccount
        {
			get
			{
				return GL_IC_Receivable_Account;
			}
			set
			{
				GL_IC_Receivable_Account = value;
			}
        }

        [JsonIgnore]
        public string GL_Reference_1_Contents
        {
            get
            {
                return _GL_Reference_1_Contents;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("GL_Reference_1_Contents", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.GL_Reference_1_Contents.Length cannot be greater than 25.");
                }
                _GL_Reference_1_Contents = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for GL_Reference_1_Contents
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; GL_Reference_1_Contents
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[GL_Reference_1_Contents]" />		/// </internal>
        public string GLReference1Contents
        {
			get
			{
				return GL_Reference_1_Contents;
			}
			set
			{
				GL_Reference_1_Contents = value;
			}
        }

        [JsonIgnore]
        public string GL_Reference_2_Contents
        {
            get
            {
                return _GL_Reference_2_Contents;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("GL_Reference_2_Contents", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.GL_Reference_2_Contents.Length cannot be greater than 25.");
                }
                _GL_Reference_2_Contents = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for GL_Reference_2_Contents
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; GL_Reference_2_Contents
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[GL_Reference_2_Contents]" />		/// </internal>
        public string GLReference2Contents
        {
			get
			{
				return GL_Reference_2_Contents;
			}
			set
			{
				GL_Reference_2_Contents = value;
			}
        }

        [JsonIgnore]
        public string Reconcile_Report_Design
        {
            get
            {
                return _Reconcile_Report_Design;
            }
            set
            {
                if (value != null && value.Length > 260)
                {
                    throw new ArgumentOutOfRangeException("Reconcile_Report_Design", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Reconcile_Report_Design.Length cannot be greater than 260.");
                }
                _Reconcile_Report_Design = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Reconcile_Report_Design
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Reconcile_Report_Design
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Reconcile_Report_Design]" />		/// </internal>
        public string ReconcileReportDesign
        {
			get
			{
				return Reconcile_Report_Design;
			}
			set
			{
				Reconcile_Report_Design = value;
			}
        }

        [JsonIgnore]
        public string Register_Report_Design
        {
            get
            {
                return _Register_Report_Design;
            }
            set
            {
                if (value != null && value.Length > 260)
                {
                    throw new ArgumentOutOfRangeException("Register_Report_Design", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Register_Report_Design.Length cannot be greater than 260.");
                }
                _Register_Report_Design = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Register_Report_Design
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Register_Report_Design
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Register_Report_Design]" />		/// </internal>
        public string RegisterReportDesign
        {
			get
			{
				return Register_Report_Design;
			}
			set
			{
				Register_Report_Design = value;
			}
        }

        [JsonIgnore]
        public bool? Allow_rec_status_chg_rgst
        {
            get
            {
                return _Allow_rec_status_chg_rgst;
            }
            set
            {
                _Allow_rec_status_chg_rgst = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Allow_rec_status_chg_rgst
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Allow_rec_status_chg_rgst
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Allow_rec_status_chg_rgst]" />		/// </internal>
        public bool? Allowrecstatuschgrgst
        {
			get
			{
				return Allow_rec_status_chg_rgst;
			}
			set
			{
				Allow_rec_status_chg_rgst = value;
			}
        }

        [JsonIgnore]
        public string Transfer_From_Description
        {
            get
            {
                return _Transfer_From_Description;
            }
            set
            {
                if (value != null && value.Length > 24)
                {
                    throw new ArgumentOutOfRangeException("Transfer_From_Description", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Transfer_From_Description.Length cannot be greater than 24.");
                }
                _Transfer_From_Description = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Transfer_From_Description
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Transfer_From_Description
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Transfer_From_Description]" />		/// </internal>
        public string TransferFromDescription
        {
			get
			{
				return Transfer_From_Description;
			}
			set
			{
				Transfer_From_Description = value;
			}
        }

        [JsonIgnore]
        public string Transfer_To_Description
        {
            get
            {
                return _Transfer_To_Description;
            }
            set
            {
                if (value != null && value.Length > 24)
                {
                    throw new ArgumentOutOfRangeException("Transfer_To_Description", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Transfer_To_Description.Length cannot be greater than 24.");
                }
                _Transfer_To_Description = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Transfer_To_Description
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Transfer_To_Description
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Transfer_To_Description]" />		/// </internal>
        public string TransferToDescription
        {
			get
			{
				return Transfer_To_Description;
			}
			set
			{
				Transfer_To_Description = value;
			}
        }

        [JsonIgnore]
        public bool? Tracking_Taxes
        {
            get
            {
                return _Tracking_Taxes;
            }
            set
            {
                _Tracking_Taxes = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Tracking_Taxes
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Tracking_Taxes
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Tracking_Taxes]" />		/// </internal>
        public bool? TrackingTaxes
        {
			get
			{
				return Tracking_Taxes;
			}
			set
			{
				Tracking_Taxes = value;
			}
        }

        [JsonIgnore]
        public string Bank_Transfers_Account
        {
            get
            {
                return _Bank_Transfers_Account;
            }
            set
            {
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("Bank_Transfers_Account", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Bank_Transfers_Account.Length cannot be greater than 20.");
                }
                _Bank_Transfers_Account = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Bank_Transfers_Account
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Bank_Transfers_Account
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Bank_Transfers_Account]" />		/// </internal>
        public string BankTransfersAccount
        {
			get
			{
				return Bank_Transfers_Account;
			}
			set
			{
				Bank_Transfers_Account = value;
			}
        }

        [JsonIgnore]
        public bool? Bank_Account_RS_Enabled
        {
            get
            {
                return _Bank_Account_RS_Enabled;
            }
            set
            {
                _Bank_Account_RS_Enabled = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Bank_Account_RS_Enabled
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Bank_Account_RS_Enabled
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Bank_Account_RS_Enabled]" />		/// </internal>
        public bool? BankAccountRSEnabled
        {
			get
			{
				return Bank_Account_RS_Enabled;
			}
			set
			{
				Bank_Account_RS_Enabled = value;
			}
        }

        [JsonIgnore]
        public bool? Detailed_GLTs_from_CM
        {
            get
            {
                return _Detailed_GLTs_from_CM;
            }
            set
            {
                _Detailed_GLTs_from_CM = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Detailed_GLTs_from_CM
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Detailed_GLTs_from_CM
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Detailed_GLTs_from_CM]" />		/// </internal>
        public bool? DetailedGLTsfromCM
        {
			get
			{
				return Detailed_GLTs_from_CM;
			}
			set
			{
				Detailed_GLTs_from_CM = value;
			}
        }

        [JsonIgnore]
        public string Deposit_Cash_Detail_Level
        {
            get
            {
                return _Deposit_Cash_Detail_Level;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Deposit_Cash_Detail_Level", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Deposit_Cash_Detail_Level.Length cannot be greater than 25.");
                }
                _Deposit_Cash_Detail_Level = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Deposit_Cash_Detail_Level
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Deposit_Cash_Detail_Level
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Deposit_Cash_Detail_Level]" />		/// </internal>
        public string DepositCashDetailLevel
        {
			get
			{
				return Deposit_Cash_Detail_Level;
			}
			set
			{
				Deposit_Cash_Detail_Level = value;
			}
        }

        [JsonIgnore]
        public string Deposit_NonCash_Det_Lvl
        {
            get
            {
                return _Deposit_NonCash_Det_Lvl;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Deposit_NonCash_Det_Lvl", "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW.Deposit_NonCash_Det_Lvl.Length cannot be greater than 25.");
                }
                _Deposit_NonCash_Det_Lvl = value;
                _Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Alias for Deposit_NonCash_Det_Lvl
        /// </summary>
		/// <remarks>
        /// SQL Column Name =&gt; Deposit_NonCash_Det_Lvl
        /// </remarks>\r\n		/// <internal>		/// <generator SQL=".[Deposit_NonCash_Det_Lvl]" />		/// </internal>
        public string DepositNonCashDetLvl
        {
			get
			{
				return Deposit_NonCash_Det_Lvl;
			}
			set
			{
				Deposit_NonCash_Det_Lvl = value;
			}
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Used by SelectOperations
        /// </summary>
        public CMM_MASTER__CM_SETTINGS_VIEW()
        {
        }
        #endregion

        #region Table Navigation Static Methods

        /// <summary>
        /// This method selects the first top element from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns the first top row that meets the filter criteria.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>

        /// <internal>
        /// <generator SQL="Select..." />	
        /// </internal>
        public static CMM_MASTER__CM_SETTINGS_VIEW SelectHeader(Transaction transaction)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", 0);
                cmd.SetParameter("_Take", 1);
                using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[CMM_MASTER__CM_SETTINGS_VIEW¦S]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new CMM_MASTER__CM_SETTINGS_VIEW();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method selects all the elements from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns the PrimaryKeyContainer of rows with this information.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>

        /// <internal>
        /// <generator SQL="Select..." />	
        /// </internal>
        public static CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKeyContainer();
            using (Command cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);

                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[CMM_MASTER__CM_SETTINGS_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// This method selects all the elements from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns the list of rows with this information.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>

        /// <internal>
        /// <generator SQL="Select..." />	
        /// </internal>
        public static List<CMM_MASTER__CM_SETTINGS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<CMM_MASTER__CM_SETTINGS_VIEW>();
            using (Command cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);

                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[CMM_MASTER__CM_SETTINGS_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

		/// <internal>
        /// <generator SQL=".* EXEC[\s]+\[dbo]\.\[CMM_MASTER__CM_SETTINGS_VIEW¦B¦_Id]$" />
        /// </internal>
        public static CMM_MASTER__CM_SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
        {
			using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Id", id);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[CMM_MASTER__CM_SETTINGS_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new CMM_MASTER__CM_SETTINGS_VIEW();
                        Read(reader, item);
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// This method selects the elements that meet the criteria based on the parameters from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns the PrimaryKeyContainer of rows with this information.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>
        /// <param name="whereTerms">
        /// Terms to be used in Where Statement
        /// </param>
        /// <param name="orderBy">
        /// Terms to be used in Order By Statement
        /// </param>

        /// <internal>
        /// <generator SQL="Where" />	
        /// </internal>
        public static CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKeyContainer();

            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                var hasRange = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(cmd);

                var needsDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    needsDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var declareCount = string.Empty;
                if (hasRange)
                {
                    declareCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CMM_MASTER__CM_SETTINGS_VIEW] {0};", whereTerms);
                }

                var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[CMM_MASTER__CM_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CMM_MASTER__CM_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[CMM_MASTER__CM_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, needsDeclaration, declareCount);

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = cmd.ExecuteQuery(sql))
                {
                    if (hasRange)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This method selects the elements that meet the criteria based on the parameters from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns the list of rows with this information.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>
        /// <param name="whereTerms">
        /// Terms to be used in Where Statement
        /// </param>
        /// <param name="orderBy">
        /// Terms to be used in Order By Statement
        /// </param>

        /// <internal>
        /// <generator SQL="Where" />	
        /// </internal>
        public static List<CMM_MASTER__CM_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<CMM_MASTER__CM_SETTINGS_VIEW>();

            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                var hasRange = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(cmd);

                var needsDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    needsDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var declareCount = string.Empty;
                if (hasRange)
                {
                    declareCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CMM_MASTER__CM_SETTINGS_VIEW] {0};", whereTerms);
                }

                var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[CMM_MASTER__CM_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CMM_MASTER__CM_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[CMM_MASTER__CM_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, needsDeclaration, declareCount);

                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (var reader = cmd.ExecuteQuery(sql))
                {
                    if (hasRange)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This method selects the elements that meet the criteria based on the parameters from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns the list of rows with this information.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>
        /// <param name="whereTerms">
        /// Terms to be used in Where Statement
        /// </param>
        /// <param name="orderBy">
        /// Terms to be used in Order By Statement
        /// </param>

        /// <internal>
        /// <generator SQL="Where" />	
        /// </internal>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            var result = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            var query = new EnhancedList(result);
            query.TotalRowCount = orderBy.TotalRowCount;
            return query;
        }

        /// <summary>
        /// This method search the elements that meet the provided criteria.
        /// </summary>
        /// <remarks>
        /// The query is executed in the {T:CMM_MASTER__CM_SETTINGS_VIEW} table in the {T:Sage.ALLAREL.DYNAMICS} schema.
        /// </remarks>
        /// <returns>
        /// Returns the list of rows with this information.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>
        /// <param name="whereTerms">
        /// Terms to be used in Where Statement, also the OR clause with the search criteria provided is added.
        /// </param>
        /// <param name="orderBy">
        /// Terms to be used in Order By Statement
        /// </param>
        /// <param name="searchColumns">
        /// The columns to use in the OR clause searching the criteria passed, instead of the default Index columns.
        /// </param>
        /// <param name="criteria">
        /// The grid search criteria.
        /// </param>

        /// <internal>
        /// <generator SQL="GridSearch" />	
        /// </internal>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // Split criteria by spaces respecting quoted substrings
            var regex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            var matchValues = (from m in regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>()
                               where m.Groups["match"].Success
                               select m.Groups["match"].Value).ToList();

            // Search by or in indexed columns
            var searchTerms = new WhereTerms(DyadicOperator.Or);
            foreach (var searchColumn in searchColumns)
            {
                // Search individual words by and
                var searchColumnTerms = new WhereTerms(DyadicOperator.And);
                foreach (var value in matchValues.Where(x => !string.IsNullOrEmpty(x)))
                {
                    searchColumnTerms.Add(searchColumn, ComparisonOperator.Contains, value);
                }
                searchTerms.Add(searchColumnTerms);
            }

            // Add search terms to initial criteria
            var terms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                terms.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && matchValues.Any(x => !string.IsNullOrEmpty(x)))
            {
                terms.Add(searchTerms);
            }

            // Perform search in database
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, terms, orderBy);
        }

        /// <summary>
        /// This method counts the elements that meet the criteria based on the parameters from the [CMM_MASTER__CM_SETTINGS_VIEW] table
        /// </summary>
        /// <remarks>
        /// Esta consulta se origina en {T:CMM_MASTER__CM_SETTINGS_VIEW} tabla, la cual se encuentra en el esquema {T:Sage.ALLAREL.DYNAMICS} 
        /// </remarks>
        /// <returns>
        /// Returns a long with the count of rows.
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>
        /// <param name="whereTerms">
        /// Terms to be used in Where Statement
        /// </param>

        /// <internal>
        /// <generator SQL="Where" />	
        /// </internal>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(cmd);

                var sql = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[CMM_MASTER__CM_SETTINGS_VIEW] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }

                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)cmd.ExecuteScalar(sql);
            }
        }

        /// <summary>
        /// This method determines if the row exists in a table [CMM_MASTER__CM_SETTINGS_VIEW] based on the criteria from a WhereTerm.
        /// </summary>
        /// <remarks>
        /// This query is executed from the table {T:CMM_MASTER__CM_SETTINGS_VIEW} and it's located in {T:Sage.ALLAREL.DYNAMICS} schema
        /// </remarks>
        /// <returns>
        /// Boolen, that determines if exists at least one element with Where terms. 
        /// </returns>
        /// <param name="transaction">
        /// Indicates that this operation should enlist in the provided Transaction reference.
        /// </param>
        /// <param name="whereTerms">
        /// Terms to be used in Where Statement
        /// </param>


        /// <internal>
        /// <generator SQL="Select..." />	
        /// </internal>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(cmd);

                var sql = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[CMM_MASTER__CM_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }

                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)cmd.ExecuteScalar(sql);
            }
        }


        #endregion

        #region Schema-Driven Static Methods
        /// <summary>
        /// Used By Data Services
        /// </summary>       
        /// <internal>		
        /// <generator SQL="CreateSQLColumnNames" />		
        /// </internal>
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
        
        /// <summary>
        /// This method get the Sql Column Name using the Mobile Property Name
        /// </summary>
        /// 
        /// <remarks>
        /// This query is executed from the table {T:CMM_MASTER__CM_SETTINGS_VIEW} and it's located in {T:Sage.ALLAREL.DYNAMICS} schema
        /// </remarks>
        /// 
        /// <returns>
        /// String, with the correspodent name to the mobile property passed.
        /// </returns>
        /// <param name="mobilePropertyName">
        /// Mobile property name
        /// </param> 
        /// <internal>		
        /// <generator SQL="GetSQLColumnNameFromMobilePropertyName" />		
        /// </internal>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if (mobilePropertyName == "YearEndingDate")
            {
                return "Year_Ending_Date";
            }
            else if (mobilePropertyName == "MaxTranDiscrepancy")
            {
                return "Max_Tran_Discrepancy";
            }
            else if (mobilePropertyName == "MaxReconcileDiscrepancy")
            {
                return "Max_Reconcile_Discrepancy";
            }
            else if (mobilePropertyName == "MultipleCashAccounts")
            {
                return "Multiple_Cash_Accounts";
            }
            else if (mobilePropertyName == "OverrideOpeningBalance")
            {
                return "Override_Opening_Balance";
            }
            else if (mobilePropertyName == "VerifyDupChecksHist")
            {
                return "Verify_Dup_Checks_Hist";
            }
            else if (mobilePropertyName == "VerifyDupDepositHist")
            {
                return "Verify_Dup_Deposit_Hist";
            }
            else if (mobilePropertyName == "JournalDeposits")
            {
                return "Journal__Deposits";
            }
            else if (mobilePropertyName == "JournalWithdrawals")
            {
                return "Journal__Withdrawals";
            }
            else if (mobilePropertyName == "JournalAdjustments")
            {
                return "Journal__Adjustments";
            }
            else if (mobilePropertyName == "GLICPayableAccount")
            {
                return "GL_IC_Payable__Account";
            }
            else if (mobilePropertyName == "GLICReceivableAccount")
            {
                return "GL_IC_Receivable_Account";
            }
            else if (mobilePropertyName == "GLReference1Contents")
            {
                return "GL_Reference_1_Contents";
            }
            else if (mobilePropertyName == "GLReference2Contents")
            {
                return "GL_Reference_2_Contents";
            }
            else if (mobilePropertyName == "ReconcileReportDesign")
            {
                return "Reconcile_Report_Design";
            }
            else if (mobilePropertyName == "RegisterReportDesign")
            {
                return "Register_Report_Design";
            }
            else if (mobilePropertyName == "Allowrecstatuschgrgst")
            {
                return "Allow_rec_status_chg_rgst";
            }
            else if (mobilePropertyName == "TransferFromDescription")
            {
                return "Transfer_From_Description";
            }
            else if (mobilePropertyName == "TransferToDescription")
            {
                return "Transfer_To_Description";
            }
            else if (mobilePropertyName == "TrackingTaxes")
            {
                return "Tracking_Taxes";
            }
            else if (mobilePropertyName == "BankTransfersAccount")
            {
                return "Bank_Transfers_Account";
            }
            else if (mobilePropertyName == "BankAccountRSEnabled")
            {
                return "Bank_Account_RS_Enabled";
            }
            else if (mobilePropertyName == "DetailedGLTsfromCM")
            {
                return "Detailed_GLTs_from_CM";
            }
            else if (mobilePropertyName == "DepositCashDetailLevel")
            {
                return "Deposit_Cash_Detail_Level";
            }
            else if (mobilePropertyName == "DepositNonCashDetLvl")
            {
                return "Deposit_NonCash_Det_Lvl";
            }
            return mobilePropertyName;
        }
        
        /// <summary>
        /// This method returns true if the property is indexed in SQL
        /// </summary>
        /// 
        /// <remarks>
        /// This query is executed from the table {T:CMM_MASTER__CM_SETTINGS_VIEW} and it's located in {T:Sage.ALLAREL.DYNAMICS} schema
        /// </remarks>
        /// 
        /// <returns>
        /// Boolean, true if the property is indexed.
        /// </returns>
        /// <param name="mobilePropertyName">
        /// Mobile property name
        /// </param> 
        /// <internal>		
        /// <generator SQL="IsPropertyIndexedInSQL" />		
        /// </internal>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            return false;
        }

        /// <internal>		
        /// <generator SQL="ReadWithID" />		
        /// </internal>
        public static void Read(Reader reader, CMM_MASTER__CM_SETTINGS_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex))
            {
                item.Year_Ending_Date = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.Year_Ending_Date = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Max_Tran_Discrepancy = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Max_Tran_Discrepancy = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Max_Reconcile_Discrepancy = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Max_Reconcile_Discrepancy = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Multiple_Cash_Accounts = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Multiple_Cash_Accounts = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Override_Opening_Balance = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Override_Opening_Balance = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Verify_Dup_Checks_Hist = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Verify_Dup_Checks_Hist = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Verify_Dup_Deposit_Hist = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Verify_Dup_Deposit_Hist = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Journal__Deposits = reader.GetByte(columnIndex);
            }
            else
            {
                item.Journal__Deposits = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Journal__Withdrawals = reader.GetByte(columnIndex);
            }
            else
            {
                item.Journal__Withdrawals = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Journal__Adjustments = reader.GetByte(columnIndex);
            }
            else
            {
                item.Journal__Adjustments = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.GL_IC_Payable__Account = reader.GetString(columnIndex);
            }
            else
            {
                item.GL_IC_Payable__Account = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.GL_IC_Receivable_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.GL_IC_Receivable_Account = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.GL_Reference_1_Contents = reader.GetString(columnIndex);
            }
            else
            {
                item.GL_Reference_1_Contents = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.GL_Reference_2_Contents = reader.GetString(columnIndex);
            }
            else
            {
                item.GL_Reference_2_Contents = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Reconcile_Report_Design = reader.GetString(columnIndex);
            }
            else
            {
                item.Reconcile_Report_Design = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Register_Report_Design = reader.GetString(columnIndex);
            }
            else
            {
                item.Register_Report_Design = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Allow_rec_status_chg_rgst = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Allow_rec_status_chg_rgst = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Transfer_From_Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Transfer_From_Description = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Transfer_To_Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Transfer_To_Description = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Tracking_Taxes = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Tracking_Taxes = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Bank_Transfers_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Bank_Transfers_Account = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Bank_Account_RS_Enabled = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Bank_Account_RS_Enabled = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Detailed_GLTs_from_CM = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Detailed_GLTs_from_CM = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Deposit_Cash_Detail_Level = reader.GetString(columnIndex);
            }
            else
            {
                item.Deposit_Cash_Detail_Level = null;
            } 
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Deposit_NonCash_Det_Lvl = reader.GetString(columnIndex);
            }
            else
            {
                item.Deposit_NonCash_Det_Lvl = null;
            } 
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }
        
        /// <internal>		
        /// <generator SQL="Read" />		
        /// </internal>
        public static void Read(Reader reader, CMM_MASTER__CM_SETTINGS_VIEW item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <internal>		
        /// <generator SQL="ReadWithID" />		
        /// </internal>
        public static void Read(Reader reader, CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new CMM_MASTER__CM_SETTINGS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        /// <internal>		
        /// <generator SQL="Read" />		
        /// </internal>
        public static void Read(Reader reader, List<CMM_MASTER__CM_SETTINGS_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new CMM_MASTER__CM_SETTINGS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        private static readonly string[] metaDataTaskPermissions = new string[] {  "Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW¦UnitTest", "MP > Mobile Projects" };

        /// <summary>
        /// Names of the columns of the table
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Year_Ending_Date", "Max_Tran_Discrepancy", "Max_Reconcile_Discrepancy", "Multiple_Cash_Accounts", "Override_Opening_Balance", "Verify_Dup_Checks_Hist", "Verify_Dup_Deposit_Hist", "Journal__Deposits", "Journal__Withdrawals", "Journal__Adjustments", "GL_IC_Payable__Account", "GL_IC_Receivable_Account", "GL_Reference_1_Contents", "GL_Reference_2_Contents", "Reconcile_Report_Design", "Register_Report_Design", "Allow_rec_status_chg_rgst", "Transfer_From_Description", "Transfer_To_Description", "Tracking_Taxes", "Bank_Transfers_Account", "Bank_Account_RS_Enabled", "Detailed_GLTs_from_CM", "Deposit_Cash_Detail_Level", "Deposit_NonCash_Det_Lvl" };
        #endregion

        #region Field Metadata

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (object value in values)
            {
                result.Add(value);
            }
            return result.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        {
                            result.Add(Guid.Parse(value.ToString()));
                            break;
                        }
                    case SQLColumns.Year_Ending_Date:
                        {
                            result.Add(Convert.ToDateTime(value));
                            break;
                        }
                    case SQLColumns.Max_Tran_Discrepancy:
                        {
                            result.Add(Convert.ToDecimal(value));
                            break;
                        }
                    case SQLColumns.Max_Reconcile_Discrepancy:
                        {
                            result.Add(Convert.ToDecimal(value));
                            break;
                        }
                    case SQLColumns.Multiple_Cash_Accounts:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Override_Opening_Balance:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Verify_Dup_Checks_Hist:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Verify_Dup_Deposit_Hist:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Journal__Deposits:
                        {
                            result.Add(Convert.ToByte(value));
                            break;
                        }
                    case SQLColumns.Journal__Withdrawals:
                        {
                            result.Add(Convert.ToByte(value));
                            break;
                        }
                    case SQLColumns.Journal__Adjustments:
                        {
                            result.Add(Convert.ToByte(value));
                            break;
                        }
                    case SQLColumns.GL_IC_Payable__Account:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.GL_IC_Receivable_Account:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.GL_Reference_1_Contents:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.GL_Reference_2_Contents:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Reconcile_Report_Design:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Register_Report_Design:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Allow_rec_status_chg_rgst:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Transfer_From_Description:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Transfer_To_Description:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Tracking_Taxes:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Bank_Transfers_Account:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Bank_Account_RS_Enabled:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Detailed_GLTs_from_CM:
                        {
                            result.Add(Convert.ToBoolean(value));
                            break;
                        }
                    case SQLColumns.Deposit_Cash_Detail_Level:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    case SQLColumns.Deposit_NonCash_Det_Lvl:
                        {
                            result.Add(Convert.ToString(value));
                            break;
                        }
                    default:
                        {
                            result.Add(value);
                            break;
                        }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Indexed column metadata
        /// </summary>
        /// <internal>		
        /// <generator SQL="ColumnEnums" />		
        /// </internal>
        public enum IndexedSQLColumns
        {
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[_Id]
            /// </summary>
            _Id,
        }

        /// <summary>
        /// Column metadata
        /// </summary>
        /// <internal>		
        /// <generator SQL="ColumnEnums" />		
        /// </internal>
        public enum SQLColumns
        {
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[_Id]
            /// </summary>
            _Id,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[_RowVersion]
            /// </summary>
            _RowVersion,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Year_Ending_Date]
            /// </summary>
            Year_Ending_Date,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Max_Tran_Discrepancy]
            /// </summary>
            Max_Tran_Discrepancy,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Max_Reconcile_Discrepancy]
            /// </summary>
            Max_Reconcile_Discrepancy,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Multiple_Cash_Accounts]
            /// </summary>
            Multiple_Cash_Accounts,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Override_Opening_Balance]
            /// </summary>
            Override_Opening_Balance,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Verify_Dup_Checks_Hist]
            /// </summary>
            Verify_Dup_Checks_Hist,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Verify_Dup_Deposit_Hist]
            /// </summary>
            Verify_Dup_Deposit_Hist,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Journal__Deposits]
            /// </summary>
            Journal__Deposits,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Journal__Withdrawals]
            /// </summary>
            Journal__Withdrawals,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Journal__Adjustments]
            /// </summary>
            Journal__Adjustments,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[GL_IC_Payable__Account]
            /// </summary>
            GL_IC_Payable__Account,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[GL_IC_Receivable_Account]
            /// </summary>
            GL_IC_Receivable_Account,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[GL_Reference_1_Contents]
            /// </summary>
            GL_Reference_1_Contents,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[GL_Reference_2_Contents]
            /// </summary>
            GL_Reference_2_Contents,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Reconcile_Report_Design]
            /// </summary>
            Reconcile_Report_Design,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Register_Report_Design]
            /// </summary>
            Register_Report_Design,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Allow_rec_status_chg_rgst]
            /// </summary>
            Allow_rec_status_chg_rgst,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Transfer_From_Description]
            /// </summary>
            Transfer_From_Description,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Transfer_To_Description]
            /// </summary>
            Transfer_To_Description,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Tracking_Taxes]
            /// </summary>
            Tracking_Taxes,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Bank_Transfers_Account]
            /// </summary>
            Bank_Transfers_Account,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Bank_Account_RS_Enabled]
            /// </summary>
            Bank_Account_RS_Enabled,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Detailed_GLTs_from_CM]
            /// </summary>
            Detailed_GLTs_from_CM,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Deposit_Cash_Detail_Level]
            /// </summary>
            Deposit_Cash_Detail_Level,
            /// <summary>
            /// [dbo].[CMM_MASTER__CM_SETTINGS_VIEW].[Deposit_NonCash_Det_Lvl]
            /// </summary>
            Deposit_NonCash_Det_Lvl,
        }
        /// <summary>
        /// es un(a) PrimaryKey  usado en la tabla CMM_MASTER__CM_SETTINGS_VIEW.
        /// </summary>
        /// <remarks>
        /// La llave primaria en la tabla se compone de _Id.
        /// </remarks>
        /// 
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            // Constructors
            /// <summary>
            /// Constructor for the PrimaryKey type
            /// </summary>
            public PrimaryKey(CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey other)
                : base(other)
            { }
            /// <summary>
            /// Constructor for the PrimaryKey type
            /// </summary>
            public PrimaryKey(CMM_MASTER__CM_SETTINGS_VIEW item)
                : base(item)
            { }
            /// <summary>
            /// Constructor for the PrimaryKey type
            /// </summary>
            public PrimaryKey(Guid id)
                : base(id)
            { }
            // Cast Operators
            /// <summary>
            /// Casting expression for the PrimaryKey type
            /// </summary>
            public static implicit operator CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey(Guid id)
            {
                return new CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey(id);
            }
            /// <summary>
            /// Casting expression for the PrimaryKey type
            /// </summary>
            public static implicit operator Guid(CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey key)
            {
                return key.Id;
            }
            /// <summary>
            /// Casting expression for the PrimaryKey type
            /// </summary>
            public static implicit operator CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                return new CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// Retorna un diccionario con todos los elementos de la tabla CMM_MASTER__CM_SETTINGS_VIEW con los elementos que estan seleccionados por el query al ejecutar el SELECT.
        /// </summary>
        /// <remarks>
        /// Los elementos son extraidos a partir del resultado del query del SELECT.
        /// </remarks>
        public class PrimaryKeyContainer : SortedDictionary<CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey, CMM_MASTER__CM_SETTINGS_VIEW>
        {
            private bool _dirty;
            private List<CMM_MASTER__CM_SETTINGS_VIEW> _deleted = new List<CMM_MASTER__CM_SETTINGS_VIEW>();

            /// <summary>
            /// Constructor.
            /// </summary>
            public PrimaryKeyContainer() : base() { }

            /// <summary>
            /// Returns a List view of the results
            /// </summary>
            public List<CMM_MASTER__CM_SETTINGS_VIEW> ToList()
            {
                return this.Values.ToList();
            }

            /// <summary>
            /// Retorna todos los elementos que estan en el diccionario.
            /// </summary>
            public Int32? TotalCount { get; set; }

            /// <summary>
            /// Retorna true si el diccionario esta en un estado de edicion.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach (var item in this.Values)
                    {
                        if (item._Dirty) return true;
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            /// <summary>
            /// Enrolls the current container into the specified transaction.
            /// </summary>
            /// <param name="transaction">Transaction to enroll in to</param>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            /// <summary>
            /// Adiciona a la lista un key y un item.
            /// </summary>
            public void Add(CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey key, CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            /// <summary>
            /// Adiciona un item a la lista.
            /// </summary>
            public void Add(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                base.Add(new CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey(item), item);
                _dirty = true;
            }

            /// <summary>
            /// Clears all of the records stored in the current PrimaryKeyContainer
            /// </summary>
            public new void Clear()
            {
                _deleted.AddRange(this.Values.ToList());
                _dirty = true;
                base.Clear();
            }

            /// <summary>
            /// Elimina un item de la lista, haciendo enrollment de los campos 
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public new bool Remove(CMM_MASTER__CM_SETTINGS_VIEW.PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        /// <summary>
        /// Retorna un objecto con todos los elementos de la tabla CMM_MASTER__CM_SETTINGS_VIEW con los elementos que estan seleccionados por el query al ejecutar el SELECT.
        /// </summary>
        /// <remarks>
        /// Los elementos son extraidos a partir del resultado del query del SELECT.
        /// </remarks>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<CMM_MASTER__CM_SETTINGS_VIEW> list = new List<CMM_MASTER__CM_SETTINGS_VIEW>();

            // Constructor(s)
            /// <summary>
            /// Initializes a new instance of the CMM_MASTER__CM_SETTINGS_VIEW`1 class that is empty and has the default initial capacity.
            /// </summary>
            public EnhancedList()
            {
            }
            /// <summary>
            /// Initializes a new instance of the CMM_MASTER__CM_SETTINGS_VIEW`1 class that is empty and has the specified initial capacity.
            /// </summary>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            /// <summary>
            /// Initializes a new instance of the CMM_MASTER__CM_SETTINGS_VIEW`1 class that contains elements copied from the specified collection
            /// </summary>
            public EnhancedList(List<CMM_MASTER__CM_SETTINGS_VIEW> other)
            {
                list = other;
            }

            // Operations

            public void Add(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                list.Add(item);
            }

            public void AddRange(IEnumerable<CMM_MASTER__CM_SETTINGS_VIEW> items)
            {
                list.AddRange(items);
            }

            public Int32 BinarySearch(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                return list.BinarySearch(item);
            }

            public Int32 BinarySearch(CMM_MASTER__CM_SETTINGS_VIEW item, IComparer<CMM_MASTER__CM_SETTINGS_VIEW> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public Int32 BinarySearch(Int32 index, Int32 count, CMM_MASTER__CM_SETTINGS_VIEW item, IComparer<CMM_MASTER__CM_SETTINGS_VIEW> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            public Int32 Capacity { get { return list.Capacity; } set { list.Capacity = value; } }

            public void Clear()
            {
                list.Clear();
            }

            public Boolean Contains(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                return list.Contains(item);
            }

            public void CopyTo(CMM_MASTER__CM_SETTINGS_VIEW[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(CMM_MASTER__CM_SETTINGS_VIEW[] array, Int32 arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(Int32 index, CMM_MASTER__CM_SETTINGS_VIEW[] array, Int32 arrayIndex, Int32 count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            public Int32 Count { get { return list.Count; } }

            public Boolean Exists(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.Exists(match);
            }

            public CMM_MASTER__CM_SETTINGS_VIEW Find(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.Find(match);
            }

            public List<CMM_MASTER__CM_SETTINGS_VIEW> FindAll(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindAll(match);
            }

            public Int32 FindIndex(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindIndex(match);
            }

            public Int32 FindIndex(Int32 startIndex, Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public CMM_MASTER__CM_SETTINGS_VIEW FindLast(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindLast(match);
            }

            public Int32 FindLastIndex(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(match);
            }

            public Int32 FindLastIndex(Int32 startIndex, Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<CMM_MASTER__CM_SETTINGS_VIEW> action)
            {
                list.ForEach(action);
            }

            public List<CMM_MASTER__CM_SETTINGS_VIEW>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public List<CMM_MASTER__CM_SETTINGS_VIEW> GetRange(Int32 index, Int32 count)
            {
                return list.GetRange(index, count);
            }

            public Int32 IndexOf(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                return list.IndexOf(item);
            }

            public Int32 IndexOf(CMM_MASTER__CM_SETTINGS_VIEW item, Int32 index)
            {
                return list.IndexOf(item, index);
            }

            public Int32 IndexOf(CMM_MASTER__CM_SETTINGS_VIEW item, Int32 index, Int32 count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(Int32 index, CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(Int32 index, IEnumerable<CMM_MASTER__CM_SETTINGS_VIEW> collection)
            {
                list.InsertRange(index, collection);
            }

            public Int32 LastIndexOf(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                return list.LastIndexOf(item);
            }

            public Int32 LastIndexOf(CMM_MASTER__CM_SETTINGS_VIEW item, Int32 index)
            {
                return list.LastIndexOf(item, index);
            }

            public Int32 LastIndexOf(CMM_MASTER__CM_SETTINGS_VIEW item, Int32 index, Int32 count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public Boolean Remove(CMM_MASTER__CM_SETTINGS_VIEW item)
            {
                return list.Remove(item);
            }

            public Int32 RemoveAll(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.RemoveAll(match);
            }

            public void RemoveAt(Int32 index)
            {
                list.RemoveAt(index);
            }

            public void RemoveRange(Int32 index, Int32 count)
            {
                list.RemoveRange(index, count);
            }

            public void Reverse()
            {
                list.Reverse();
            }

            public void Reverse(Int32 index, Int32 count)
            {
                list.Reverse(index, count);
            }

            public void Sort()
            {
                list.Sort();
            }

            public void Sort(Comparison<CMM_MASTER__CM_SETTINGS_VIEW> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<CMM_MASTER__CM_SETTINGS_VIEW> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(Int32 index, Int32 count, IComparer<CMM_MASTER__CM_SETTINGS_VIEW> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public CMM_MASTER__CM_SETTINGS_VIEW[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public Boolean TrueForAll(Predicate<CMM_MASTER__CM_SETTINGS_VIEW> match)
            {
                return list.TrueForAll(match);
            }

            public static implicit operator List<CMM_MASTER__CM_SETTINGS_VIEW>(EnhancedList eList)
            {
                return eList.list;
            }
            public Int64 TotalRowCount { get; set; }
        }
                
        /// <summary>
        /// Contiene la informacion de una columna de la tabla. 
        /// </summary>
        /// 
        /// <remarks>
        /// Permite acceder al nombre de la columna a partir de su enum en metodos como {M:SetParameter} y {M:BindParameter} tanto en la tabla CMM_MASTER__CM_SETTINGS_VIEW como en su equivalente GuidRecord
        /// </remarks>
        public class ColumnInformation
        {
        
            /// <summary>
            /// Obtiene la información de las columnas, a partir del nombre de la columna.
            /// </summary>
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            /// <summary>
            /// Obtiene la información de las columnas, a partir de el enum de las columnas
            /// </summary>
            
            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Year_Ending_Date:
                        return Year_Ending_Date;
                    case SQLColumns.Max_Tran_Discrepancy:
                        return Max_Tran_Discrepancy;
                    case SQLColumns.Max_Reconcile_Discrepancy:
                        return Max_Reconcile_Discrepancy;
                    case SQLColumns.Multiple_Cash_Accounts:
                        return Multiple_Cash_Accounts;
                    case SQLColumns.Override_Opening_Balance:
                        return Override_Opening_Balance;
                    case SQLColumns.Verify_Dup_Checks_Hist:
                        return Verify_Dup_Checks_Hist;
                    case SQLColumns.Verify_Dup_Deposit_Hist:
                        return Verify_Dup_Deposit_Hist;
                    case SQLColumns.Journal__Deposits:
                        return Journal__Deposits;
                    case SQLColumns.Journal__Withdrawals:
                        return Journal__Withdrawals;
                    case SQLColumns.Journal__Adjustments:
                        return Journal__Adjustments;
                    case SQLColumns.GL_IC_Payable__Account:
                        return GL_IC_Payable__Account;
                    case SQLColumns.GL_IC_Receivable_Account:
                        return GL_IC_Receivable_Account;
                    case SQLColumns.GL_Reference_1_Contents:
                        return GL_Reference_1_Contents;
                    case SQLColumns.GL_Reference_2_Contents:
                        return GL_Reference_2_Contents;
                    case SQLColumns.Reconcile_Report_Design:
                        return Reconcile_Report_Design;
                    case SQLColumns.Register_Report_Design:
                        return Register_Report_Design;
                    case SQLColumns.Allow_rec_status_chg_rgst:
                        return Allow_rec_status_chg_rgst;
                    case SQLColumns.Transfer_From_Description:
                        return Transfer_From_Description;
                    case SQLColumns.Transfer_To_Description:
                        return Transfer_To_Description;
                    case SQLColumns.Tracking_Taxes:
                        return Tracking_Taxes;
                    case SQLColumns.Bank_Transfers_Account:
                        return Bank_Transfers_Account;
                    case SQLColumns.Bank_Account_RS_Enabled:
                        return Bank_Account_RS_Enabled;
                    case SQLColumns.Detailed_GLTs_from_CM:
                        return Detailed_GLTs_from_CM;
                    case SQLColumns.Deposit_Cash_Detail_Level:
                        return Deposit_Cash_Detail_Level;
                    case SQLColumns.Deposit_NonCash_Det_Lvl:
                        return Deposit_NonCash_Det_Lvl;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Obtiene la información de las columnas indexadas, a partir de el enum de las columnas
            /// </summary>
            
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Year_Ending_Date = new Sage.SQL.Column("Year_Ending_Date", Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Max_Tran_Discrepancy = new Sage.SQL.Column("Max_Tran_Discrepancy", Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Max_Reconcile_Discrepancy = new Sage.SQL.Column("Max_Reconcile_Discrepancy", Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Multiple_Cash_Accounts = new Sage.SQL.Column("Multiple_Cash_Accounts", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Override_Opening_Balance = new Sage.SQL.Column("Override_Opening_Balance", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Verify_Dup_Checks_Hist = new Sage.SQL.Column("Verify_Dup_Checks_Hist", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Verify_Dup_Deposit_Hist = new Sage.SQL.Column("Verify_Dup_Deposit_Hist", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Journal__Deposits = new Sage.SQL.Column("Journal__Deposits", Datatype.TinyInt, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Journal__Withdrawals = new Sage.SQL.Column("Journal__Withdrawals", Datatype.TinyInt, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Journal__Adjustments = new Sage.SQL.Column("Journal__Adjustments", Datatype.TinyInt, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column GL_IC_Payable__Account = new Sage.SQL.Column("GL_IC_Payable__Account", Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column GL_IC_Receivable_Account = new Sage.SQL.Column("GL_IC_Receivable_Account", Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column GL_Reference_1_Contents = new Sage.SQL.Column("GL_Reference_1_Contents", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column GL_Reference_2_Contents = new Sage.SQL.Column("GL_Reference_2_Contents", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Reconcile_Report_Design = new Sage.SQL.Column("Reconcile_Report_Design", Datatype.NVarchar, true, 0, 260, null, null, null, null);
            public static readonly Sage.SQL.Column Register_Report_Design = new Sage.SQL.Column("Register_Report_Design", Datatype.NVarchar, true, 0, 260, null, null, null, null);
            public static readonly Sage.SQL.Column Allow_rec_status_chg_rgst = new Sage.SQL.Column("Allow_rec_status_chg_rgst", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Transfer_From_Description = new Sage.SQL.Column("Transfer_From_Description", Datatype.NVarchar, true, 0, 24, null, null, null, null);
            public static readonly Sage.SQL.Column Transfer_To_Description = new Sage.SQL.Column("Transfer_To_Description", Datatype.NVarchar, true, 0, 24, null, null, null, null);
            public static readonly Sage.SQL.Column Tracking_Taxes = new Sage.SQL.Column("Tracking_Taxes", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Bank_Transfers_Account = new Sage.SQL.Column("Bank_Transfers_Account", Datatype.NVarchar, true, 0, 20, null, null, null, null);
            public static readonly Sage.SQL.Column Bank_Account_RS_Enabled = new Sage.SQL.Column("Bank_Account_RS_Enabled", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Detailed_GLTs_from_CM = new Sage.SQL.Column("Detailed_GLTs_from_CM", Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Deposit_Cash_Detail_Level = new Sage.SQL.Column("Deposit_Cash_Detail_Level", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Deposit_NonCash_Det_Lvl = new Sage.SQL.Column("Deposit_NonCash_Det_Lvl", Datatype.NVarchar, true, 0, 25, null, null, null, null);
        }

        /// <summary>
        /// es un(a) WhereTerm  usado para los procesos SELECT en la tabla CMM_MASTER__CM_SETTINGS_VIEW.
        /// </summary>
        /// <remarks>
        /// Los WhereTerms son utilizados para construir el WHERE en el select de la tabla CMM_MASTER__CM_SETTINGS_VIEW. 
        /// La tabla CMM_MASTER__CM_SETTINGS_VIEW se encuentra en el esquema (Sage.ALLAREL.DYNAMICS)
        /// </remarks>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            {
            }
            public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
        }

        /// <summary>
        /// es un(a) WhereTerms  usado para los procesos SELECT en la tabla CMM_MASTER__CM_SETTINGS_VIEW.
        /// </summary>
        /// <remarks>
        /// Los WhereTerms son utilizados para construir el WHERE en el select de la tabla CMM_MASTER__CM_SETTINGS_VIEW. 
        /// La tabla CMM_MASTER__CM_SETTINGS_VIEW se encuentra en el esquema (Sage.ALLAREL.DYNAMICS)
        /// </remarks>
        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms() { }
            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }
            public WhereTerms(DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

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
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var item = new CMM_MASTER__CM_SETTINGS_VIEW.WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                item.CaseSensitive = caseSensitive;
                base.Add(item);
            }
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var innerTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerms);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var innerTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerms);
            }
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var innerTerms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerms);
            }

            public override string ToString()
            {
                if (this.Count == 0 && this.innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", this.CreateClause());
            }

            public string CreateClause()
            {
                var clauses = new List<string>();
                foreach (WhereTerm term in this)
                {
                    clauses.Add(term.ToString());
                }
                foreach (WhereTerms innerTerm in this.innerTerms)
                {
                    clauses.Add(innerTerm.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), clauses));
            }

            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
                foreach (WhereTerms innerTerm in this.innerTerms)
                {
                    innerTerm.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (WhereTerms innerTerm in this.innerTerms)
                {
                    if (innerTerm.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// es un(a) OrderByTerm  usado para los procesos SELECT en la tabla CMM_MASTER__CM_SETTINGS_VIEW.
        /// </summary>
        /// <remarks>
        /// Los OrderByTerms son utilizados para retornar los datos del SELECT en la tabla CMM_MASTER__CM_SETTINGS_VIEW. 
        /// La tabla CMM_MASTER__CM_SETTINGS_VIEW se encuentra en el esquema (Sage.ALLAREL.DYNAMICS)
        /// </remarks>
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
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            {
            }
        }

        /// <summary>
        /// es un(a) OrderByTerms  usado para los procesos SELECT en la tabla CMM_MASTER__CM_SETTINGS_VIEW.
        /// </summary>
        /// <remarks>
        /// Los OrderByTerms son utilizados para retornar los datos del SELECT en la tabla CMM_MASTER__CM_SETTINGS_VIEW. 
        /// La tabla CMM_MASTER__CM_SETTINGS_VIEW se encuentra en el esquema (Sage.ALLAREL.DYNAMICS)
        /// </remarks>
        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms() { this.Skip = 0; this.Take = int.MaxValue; this.TotalRowCount = 0; }
            public OrderByTerms(int skip, int take) { this.Skip = skip; this.Take = take; }
            /// <summary>
            /// Retorna el número de registros que fueron saltadas
            /// </summary>
            public int Skip { get; set; }
            /// <summary>
            /// Retorna el número de registros que fueron retornados el la lista.
            /// </summary>
            public int Take { get; protected set; }
            /// <summary>
            /// Retorna el tamaño total de registros en la lista.
            /// </summary>
            public long TotalRowCount { get; set; }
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
                if (this.Count == 0)
                {
                    return string.Empty;
                }
                var result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (this.Skip != 0 || this.Take != int.MaxValue)
                {
                    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
                }
                return result;
            }
        }

        /// <summary>
        /// Identificador de sub tabla, usar en implicit stable constructions.
        /// </summary>
        public class SubTable : Sage.SQL.Table
        {            
            public SubTable(string name)
                : base(name)
            {
            }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
        #endregion
    }
}

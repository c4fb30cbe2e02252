/*
 * Holds one settings record whose entity key type is Int16: dates, discrepancy limits, boolean
 * switches, byte and 16-bit codes, and account and report design strings. All of it sits in one
 * private struct behind pass-through properties that raise a change notification named after the
 * property on every assignment. Alongside them, a static dictionary maps each property name to a
 * display label, and the static GetHumanReadableDescription looks names up in it. A name received
 * from a property change notification can therefore be turned into a label, provided the
 * dictionary keys match the property names exactly.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class CMMSettings : EntityBase<Int16>
    {
        /// <summary>
        /// Changed in place through this field. Until set, strings are null, numbers and codes are
        /// 0, flags are false and the three Nullable&lt;DateTime&gt; values are null.
        /// </summary>
        private CMMSettingsData _data;

        #region Methods
        /// <summary>
        /// Static, so it needs no instance, and it reads only PropertyDescriptionMappingDictionary.
        /// For example, "Journal__Deposits" returns "Journal - Deposits", while an unknown or
        /// differently cased name such as "journal__deposits" returns null because the dictionary
        /// uses the default case-sensitive string comparer.
        /// </summary>
        public static String GetHumanReadableDescription(String propertyName)
        {
            // Dictionary.TryGetValue would also throw on a null key; checking here reports the
            // caller's parameter name instead of the dictionary's.
            if (null == propertyName)
                throw new ArgumentNullException("propertyName");
            String description;
            // The boolean result is ignored, because on a miss TryGetValue sets description to
            // null and the method returns that null. With the entries as initialised, every label
            // is a non-empty string, so null means the name was not found.
            CMMSettings.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }
        #endregion
        /// <summary>
        /// Nullable, so an unset year-end reads null; callers need HasValue before Value.
        /// </summary>
        public Nullable<DateTime> Year_Ending_Date { get => this._data.Year_Ending_Date; set { this._data.Year_Ending_Date = value; this.OnPropertyChanged("Year_Ending_Date"); } }
        /// <summary>
        /// The two discrepancy limits are doubles stored as given; nothing in this class compares
        /// any amount against them or rejects negative values.
        /// </summary>
        public Double Max_Tran_Discrepancy { get => this._data.Max_Tran_Discrepancy; set { this._data.Max_Tran_Discrepancy = value; this.OnPropertyChanged("Max_Tran_Discrepancy"); } }
        public Double Max_Reconcile_Discrepancy { get => this._data.Max_Reconcile_Discrepancy; set { this._data.Max_Reconcile_Discrepancy = value; this.OnPropertyChanged("Max_Reconcile_Discrepancy"); } }
        public Boolean Multiple_Cash_Accounts { get => this._data.Multiple_Cash_Accounts; set { this._data.Multiple_Cash_Accounts = value; this.OnPropertyChanged("Multiple_Cash_Accounts"); } }
        public Boolean Override_Opening_Balance { get => this._data.Override_Opening_Balance; set { this._data.Override_Opening_Balance = value; this.OnPropertyChanged("Override_Opening_Balance"); } }
        public Boolean Verify_Dup_Checks_Hist { get => this._data.Verify_Dup_Checks_Hist; set { this._data.Verify_Dup_Checks_Hist = value; this.OnPropertyChanged("Verify_Dup_Checks_Hist"); } }
        public Boolean Verify_Dup_Deposit_Hist { get => this._data.Verify_Dup_Deposit_Hist; set { this._data.Verify_Dup_Deposit_Hist = value; this.OnPropertyChanged("Verify_Dup_Deposit_Hist"); } }
        /// <summary>
        /// Byte, so only 0 to 255 fit; the three journal values are codes whose meaning is not
        /// defined in this class.
        /// </summary>
        public Byte Journal__Deposits { get => this._data.Journal__Deposits; set { this._data.Journal__Deposits = value; this.OnPropertyChanged("Journal__Deposits"); } }
        public Byte Journal__Withdrawals { get => this._data.Journal__Withdrawals; set { this._data.Journal__Withdrawals = value; this.OnPropertyChanged("Journal__Withdrawals"); } }
        public Byte Journal__Adjustments { get => this._data.Journal__Adjustments; set { this._data.Journal__Adjustments = value; this.OnPropertyChanged("Journal__Adjustments"); } }
        public string GL_IC_Payable__Account { get => this._data.GL_IC_Payable__Account; set { this._data.GL_IC_Payable__Account = value; this.OnPropertyChanged("GL_IC_Payable__Account"); } }
        public string GL_IC_Receivable_Account { get => this._data.GL_IC_Receivable_Account; set { this._data.GL_IC_Receivable_Account = value; this.OnPropertyChanged("GL_IC_Receivable_Account"); } }
        /// <summary>
        /// Int16 codes taken as given; no allowed set is defined here.
        /// </summary>
        public Int16 GL_Reference_1_Contents { get => this._data.GL_Reference_1_Contents; set { this._data.GL_Reference_1_Contents = value; this.OnPropertyChanged("GL_Reference_1_Contents"); } }
        public Int16 GL_Reference_2_Contents { get => this._data.GL_Reference_2_Contents; set { this._data.GL_Reference_2_Contents = value; this.OnPropertyChanged("GL_Reference_2_Contents"); } }
        public string Reconcile_Report_Design { get => this._data.Reconcile_Report_Design; set { this._data.Reconcile_Report_Design = value; this.OnPropertyChanged("Reconcile_Report_Design"); } }
        public string Register_Report_Design { get => this._data.Register_Report_Design; set { this._data.Register_Report_Design = value; this.OnPropertyChanged("Register_Report_Design"); } }
        public Boolean Allow_rec_status_chg_rgst { get => this._data.Allow_rec_status_chg_rgst; set { this._data.Allow_rec_status_chg_rgst = value; this.OnPropertyChanged("Allow_rec_status_chg_rgst"); } }
        /// <summary>
        /// Date and time are held in two separate Nullable&lt;DateTime&gt; properties. Nothing here
        /// combines them or keeps them in step, so either can be null while the other has a value.
        /// </summary>
        public Nullable<DateTime> Allw_rec_sts_fld_lst_date { get => this._data.Allw_rec_sts_fld_lst_date; set { this._data.Allw_rec_sts_fld_lst_date = value; this.OnPropertyChanged("Allw_rec_sts_fld_lst_date"); } }
        public Nullable<DateTime> Allw_rec_sts_fld_lst_time { get => this._data.Allw_rec_sts_fld_lst_time; set { this._data.Allw_rec_sts_fld_lst_time = value; this.OnPropertyChanged("Allw_rec_sts_fld_lst_time"); } }
        public string Transfer_From_Description { get => this._data.Transfer_From_Description; set { this._data.Transfer_From_Description = value; this.OnPropertyChanged("Transfer_From_Description"); } }
        public string Transfer_To_Description { get => this._data.Transfer_To_Description; set { this._data.Transfer_To_Description = value; this.OnPropertyChanged("Transfer_To_Description"); } }
        public Boolean Tracking_Taxes { get => this._data.Tracking_Taxes; set { this._data.Tracking_Taxes = value; this.OnPropertyChanged("Tracking_Taxes"); } }
        public string Bank_Transfers_Account { get => this._data.Bank_Transfers_Account; set { this._data.Bank_Transfers_Account = value; this.OnPropertyChanged("Bank_Transfers_Account"); } }
        public Boolean Bank_Account_RS_Enabled { get => this._data.Bank_Account_RS_Enabled; set { this._data.Bank_Account_RS_Enabled = value; this.OnPropertyChanged("Bank_Account_RS_Enabled"); } }
        public Boolean Detailed_GLTs_from_CM { get => this._data.Detailed_GLTs_from_CM; set { this._data.Detailed_GLTs_from_CM = value; this.OnPropertyChanged("Detailed_GLTs_from_CM"); } }
        /// <summary>
        /// The two detail-level codes are independent 16-bit values with no range check.
        /// </summary>
        public Int16 Deposit_Cash_Detail_Level { get => this._data.Deposit_Cash_Detail_Level; set { this._data.Deposit_Cash_Detail_Level = value; this.OnPropertyChanged("Deposit_Cash_Detail_Level"); } }
        public Int16 Deposit_NonCash_Det_Lvl { get => this._data.Deposit_NonCash_Det_Lvl; set { this._data.Deposit_NonCash_Det_Lvl = value; this.OnPropertyChanged("Deposit_NonCash_Det_Lvl"); } }

        #region CMMSettingsData
        /// <summary>
        /// Private storage struct with one field per property. A new setting needs a field here, a
        /// pass-through property above and a matching entry in
        /// PropertyDescriptionMappingDictionary, or GetHumanReadableDescription returns null for
        /// it.
        /// </summary>
        struct CMMSettingsData
        {
            internal Nullable<DateTime> Year_Ending_Date;
            internal Double Max_Tran_Discrepancy;
            internal Double Max_Reconcile_Discrepancy;
            internal Boolean Multiple_Cash_Accounts;
            internal Boolean Override_Opening_Balance;
            internal Boolean Verify_Dup_Checks_Hist;
            internal Boolean Verify_Dup_Deposit_Hist;
            internal Byte Journal__Deposits;
            internal Byte Journal__Withdrawals;
            internal Byte Journal__Adjustments;
            internal String GL_IC_Payable__Account;
            internal String GL_IC_Receivable_Account;
            internal Int16 GL_Reference_1_Contents;
            internal Int16 GL_Reference_2_Contents;
            internal String Reconcile_Report_Design;
            internal String Register_Report_Design;
            internal Boolean Allow_rec_status_chg_rgst;
            internal Nullable<DateTime> Allw_rec_sts_fld_lst_date;
            internal Nullable<DateTime> Allw_rec_sts_fld_lst_time;
            internal String Transfer_From_Description;
            internal String Transfer_To_Description;
            internal Boolean Tracking_Taxes;
            internal String Bank_Transfers_Account;
            internal Boolean Bank_Account_RS_Enabled;
            internal Boolean Detailed_GLTs_from_CM;
            internal Int16 Deposit_Cash_Detail_Level;
            internal Int16 Deposit_NonCash_Det_Lvl;
        }
        /// <summary>
        /// The static initializer builds this once using Add, so a duplicate key here would throw
        /// while the type initializes, and every later use of CMMSettings would then fail with
        /// TypeInitializationException. readonly fixes only the reference: any code that can see
        /// this public Dictionary can still change its contents, which changes what
        /// GetHumanReadableDescription returns for all callers.
        /// </summary>
        public static readonly Dictionary<String, string> PropertyDescriptionMappingDictionary =
            new Dictionary<String, String>()
            {
                { "Year_Ending_Date", "Year Ending Date"},
                { "Max_Tran_Discrepancy","Max Tran Discrepancy"},
                { "Max_Reconcile_Discrepancy","Max Reconcile Discrepancy"},
                { "Multiple_Cash_Accounts","Multiple Cash Accounts"},
                { "Override_Opening_Balance","Override Opening Balance"},
                { "Verify_Dup_Checks_Hist","Verify Dup Checks Hist"},
                { "Verify_Dup_Deposit_Hist","Verify Dup Deposit Hist"},
                { "Journal__Deposits","Journal - Deposits"},
                { "Journal__Withdrawals","Journal - Withdrawals"},
                { "Journal__Adjustments","Journal - Adjustments"},
                { "GL_IC_Payable__Account","GL I/C Payable  Account"},
                { "GL_IC_Receivable_Account","GL I/C Receivable Account"},
                { "GL_Reference_1_Contents","GL Reference 1 Contents"},
                { "GL_Reference_2_Contents","GL Reference 2 Contents"},
                { "Reconcile_Report_Design","Reconcile Report Design"},
                { "Register_Report_Design","Register Report Design"},
                { "Allow_rec_status_chg_rgst","Allow rec status chg rgst"},
                { "Allw_rec_sts_fld_lst_date","Allw rec sts fld lst date"},
                { "Allw_rec_sts_fld_lst_time","Allw rec sts fld lst time"},
                { "Transfer_From_Description","Transfer From Description"},
                { "Transfer_To_Description","Transfer To Description"},
                { "Tracking_Taxes","Tracking Taxes"},
                { "Bank_Transfers_Account","Bank Transfers Account"},
                { "Bank_Account_RS_Enabled","Bank Account RS Enabled"},
                { "Detailed_GLTs_from_CM","Detailed GLTs from CM"},
                { "Deposit_Cash_Detail_Level","Deposit Cash Detail Level"},
                { "Deposit_NonCash_Det_Lvl","Deposit Non-Cash Det Lvl"}
            };
        #endregion
    }
}

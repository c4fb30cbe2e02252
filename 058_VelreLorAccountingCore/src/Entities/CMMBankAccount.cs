/*
 * Carries the full record for one bank account as a flat set of properties over a single private
 * struct. The fields cover identifying strings, balances and reconciliation values, bank address
 * and contact details, validity flags, cash account strings with base-account switches, open and
 * unreconciled totals, interest figures, check formats and limits, status codes, and an operator
 * and time stamp. Every property passes straight through: the getter returns the struct field, and
 * the setter writes it and then raises a notification through the inherited OnPropertyChanged
 * under the property's own name. No property derives its value from another, validates input or
 * skips notification when the value is unchanged.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class CMMBankAccount : EntityBase<string>
    {
        /// <summary>
        /// Value-type storage for every property below. Setters assign into this field in place,
        /// which only works because _data is a field; assigning a member of a struct returned by a
        /// property does not compile. A new instance starts with null strings, zero amounts and
        /// codes, false flags, a null LastReconciledDate and a DateTimeStamp equal to
        /// DateTime.MinValue.
        /// </summary>
        private CMMBankAccountData _data;

        /// <summary>
        /// Uses the same backing field as BankAccount, so assigning PrimaryKey also changes what
        /// BankAccount returns. Only the name PrimaryKey is raised, and the BankAccount setter
        /// likewise raises only its own name.
        /// </summary>
        public override string PrimaryKey { get => this._data.BankAccount; set { this._data.BankAccount = value; OnPropertyChanged("PrimaryKey"); } }
        public string BankAccount { get => this._data.BankAccount; set { this._data.BankAccount = value; OnPropertyChanged("BankAccount"); } }
        public string Description { get => this._data.Description; set { this._data.Description = value; OnPropertyChanged("Description"); } }
        public string SecurityID { get => this._data.SecurityID; set { this._data.SecurityID = value; OnPropertyChanged("SecurityID"); } }
        /// <summary>
        /// All money amounts in this class are double, so a value such as 0.1 is held only
        /// approximately: 0.1 + 0.2 gives 0.30000000000000004, which compares unequal to 0.3.
        /// Setters store whatever is passed without rounding, including negative values, NaN and
        /// infinity.
        /// </summary>
        public double RegisterBalance { get => this._data.RegisterBalance; set { this._data.RegisterBalance = value; OnPropertyChanged("RegisterBalance"); } }
        public double RegisterViewBalance { get => this._data.RegisterViewBalance; set { this._data.RegisterViewBalance = value; OnPropertyChanged("RegisterViewBalance"); } }
        public double BankBalance { get => this._data.BankBalance; set { this._data.BankBalance = value; OnPropertyChanged("BankBalance"); } }
        public double BankViewBalance { get => this._data.BankViewBalance; set { this._data.BankViewBalance = value; OnPropertyChanged("BankViewBalance"); } }
        public double PostedCMBalance { get => this._data.PostedCMBalance; set { this._data.PostedCMBalance = value; OnPropertyChanged("PostedCMBalance"); } }
        /// <summary>
        /// Nullable, so a date that has never been set reads null rather than a default date.
        /// Callers must check HasValue before reading Value, which otherwise throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<DateTime> LastReconciledDate { get => this._data.LastReconciledDate; set { this._data.LastReconciledDate = value; OnPropertyChanged("LastReconciledDate"); } }
        /// <summary>
        /// Stored separately from LastReconciledDate; nothing here keeps the two in step, so
        /// setting one leaves the other as it was.
        /// </summary>
        public double LastReconciledBalance { get => this._data.LastReconciledBalance; set { this._data.LastReconciledBalance = value; OnPropertyChanged("LastReconciledBalance"); } }
        /// <summary>
        /// A 16-bit code with range -32768 to 32767; the class accepts any value and gives the
        /// numbers no meaning.
        /// </summary>
        public short AccountType { get => this._data.AccountType; set { this._data.AccountType = value; OnPropertyChanged("AccountType"); } }
        /// <summary>
        /// The address and contact strings that follow are stored as given, including null or
        /// empty, with no formatting or length check.
        /// </summary>
        public string BankName { get => this._data.BankName; set { this._data.BankName = value; OnPropertyChanged("BankName"); } }
        public string Address1 { get => this._data.Address1; set { this._data.Address1 = value; OnPropertyChanged("Address1"); } }
        public string Address2 { get => this._data.Address2; set { this._data.Address2 = value; OnPropertyChanged("Address2"); } }
        public string City { get => this._data.City; set { this._data.City = value; OnPropertyChanged("City"); } }
        public string State { get => this._data.State; set { this._data.State = value; OnPropertyChanged("State"); } }
        public string ZIP { get => this._data.ZIP; set { this._data.ZIP = value; OnPropertyChanged("ZIP"); } }
        public string Branch { get => this._data.Branch; set { this._data.Branch = value; OnPropertyChanged("Branch"); } }
        public string Misc1 { get => this._data.Misc1; set { this._data.Misc1 = value; OnPropertyChanged("Misc1"); } }
        public string ContactName { get => this._data.ContactName; set { this._data.ContactName = value; OnPropertyChanged("ContactName"); } }
        public string PhoneNumber { get => this._data.PhoneNumber; set { this._data.PhoneNumber = value; OnPropertyChanged("PhoneNumber"); } }
        public string FaxNumber { get => this._data.FaxNumber; set { this._data.FaxNumber = value; OnPropertyChanged("FaxNumber"); } }
        public string EmailAddress { get => this._data.EmailAddress; set { this._data.EmailAddress = value; OnPropertyChanged("EmailAddress"); } }
        public string MiscPhoneNumber1 { get => this._data.MiscPhoneNumber1; set { this._data.MiscPhoneNumber1 = value; OnPropertyChanged("MiscPhoneNumber1"); } }
        public string MiscPhoneNumber2 { get => this._data.MiscPhoneNumber2; set { this._data.MiscPhoneNumber2 = value; OnPropertyChanged("MiscPhoneNumber2"); } }
        public string AccountNumber { get => this._data.AccountNumber; set { this._data.AccountNumber = value; OnPropertyChanged("AccountNumber"); } }
        /// <summary>
        /// The five validity flags are independent booleans; setting one never changes another, and
        /// all start false.
        /// </summary>
        public bool ValidPRBankAccount { get => this._data.ValidPRBankAccount; set { this._data.ValidPRBankAccount = value; OnPropertyChanged("ValidPRBankAccount"); } }
        public bool ValidRcvblsBankAcct { get => this._data.ValidRcvblsBankAcct; set { this._data.ValidRcvblsBankAcct = value; this.OnPropertyChanged("ValidRcvblsBankAcct"); } }
        public bool ValidAPBankAccount { get => this._data.ValidAPBankAccount; set { this._data.ValidAPBankAccount = value; this.OnPropertyChanged("ValidAPBankAccount"); } }
        public bool ValidPMBankAccount { get => this._data.ValidPMBankAccount; set { this._data.ValidPMBankAccount = value; this.OnPropertyChanged("ValidPMBankAccount"); } }
        public bool ValidRMBankAccount { get => this._data.ValidRMBankAccount; set { this._data.ValidRMBankAccount = value; this.OnPropertyChanged("ValidRMBankAccount"); } }
        /// <summary>
        /// Base and full cash account strings sit beside the UseBase switches further down. No
        /// setter here copies, builds or clears one string from another or from a switch, so
        /// callers must keep them consistent themselves.
        /// </summary>
        public string APCashAccountBase { get => this._data.APCashAccountBase; set { this._data.APCashAccountBase = value; OnPropertyChanged("APCashAccountBase"); } }
        public string APCashAccountFull { get => this._data.APCashAccountFull; set { this._data.APCashAccountFull = value; OnPropertyChanged("APCashAccountFull"); } }
        public string PMCashAccountBase { get => this._data.PMCashAccountBase; set { this._data.PMCashAccountBase = value; OnPropertyChanged("PMCashAccountBase"); } }
        public string PMCashAccountFull { get => this._data.PMCashAccountFull; set { this._data.PMCashAccountFull = value; OnPropertyChanged("PMCashAccountFull"); } }
        public string RMCashAccountBase { get => this._data.RMCashAccountBase; set { this._data.RMCashAccountBase = value; OnPropertyChanged("RMCashAccountBase"); } }
        public string ReceivablesCashAccount { get => this._data.ReceivablesCashAccount; set { this._data.ReceivablesCashAccount = value; OnPropertyChanged("ReceivablesCashAccount"); } }
        public string PayrollCashAccount { get => this._data.PayrollCashAccount; set { this._data.PayrollCashAccount = value; OnPropertyChanged("PayrollCashAccount"); } }
        public string GeneralCashAccount { get => this._data.GeneralCashAccount; set { this._data.GeneralCashAccount = value; OnPropertyChanged("GeneralCashAccount"); } }
        /// <summary>
        /// Stored per account; this class does not link it to any other value.
        /// </summary>
        public bool MultipleCashAccounts { get => this._data.MultipleCashAccounts; set { this._data.MultipleCashAccounts = value; OnPropertyChanged("MultipleCashAccounts"); } }
        public bool APUseBaseCashAccount { get => this._data.APUseBaseCashAccount; set { this._data.APUseBaseCashAccount = value; OnPropertyChanged("APUseBaseCashAccount"); } }
        public bool PMUseBaseCashAccount { get => this._data.PMUseBaseCashAccount; set { this._data.PMUseBaseCashAccount = value; OnPropertyChanged("PMUseBaseCashAccount"); } }
        public bool RMUseBaseCashAccount { get => this._data.RMUseBaseCashAccount; set { this._data.RMUseBaseCashAccount = value; OnPropertyChanged("RMUseBaseCashAccount"); } }
        /// <summary>
        /// Each open and unreconciled total is a separate stored number, and OpenTransactions and
        /// UnreconciledTransactions are not computed from the values beside them. For example,
        /// setting OpenChecks to 100 leaves OpenTransactions unchanged and raises only OpenChecks.
        /// </summary>
        public double OpenChecks { get => this._data.OpenChecks; set { this._data.OpenChecks = value; OnPropertyChanged("OpenChecks"); } }
        public double OpenDeposits { get => this._data.OpenDeposits; set { this._data.OpenDeposits = value; OnPropertyChanged("OpenDeposits"); } }
        public double OpenWithdrawals { get => this._data.OpenWithdrawals; set { this._data.OpenWithdrawals = value; OnPropertyChanged("OpenWithdrawals"); } }
        public double OpenAdjustmentsNegative { get => this._data.OpenAdjustmentsNegative; set { this._data.OpenAdjustmentsNegative = value; OnPropertyChanged("OpenAdjustmentsNegative"); } }
        public double OpenAdjustmentsPositive { get => this._data.OpenAdjustmentsPositive; set { this._data.OpenAdjustmentsPositive = value; OnPropertyChanged("OpenAdjustmentsPositive"); } }
        public double OpenTransactions { get => this._data.OpenTransactions; set { this._data.OpenTransactions = value; OnPropertyChanged("OpenTransactions"); } }
        public double UnreconciledChecks { get => this._data.UnreconciledChecks; set { this._data.UnreconciledChecks = value; OnPropertyChanged("UnreconciledChecks"); } }
        public double UnreconciledDeposits { get => this._data.UnreconciledDeposits; set { this._data.UnreconciledDeposits = value; OnPropertyChanged("UnreconciledDeposits"); } }
        public double UnreconciledWithdrawals { get => this._data.UnreconciledWithdrawals; set { this._data.UnreconciledWithdrawals = value; OnPropertyChanged("UnreconciledWithdrawals"); } }
        /// <summary>
        /// Negative and positive adjustments are kept in two fields rather than one signed total,
        /// and neither setter checks the sign of what it receives.
        /// </summary>
        public double UnreconciledAdjustsNegative { get => this._data.UnreconciledAdjustsNegative; set { this._data.UnreconciledAdjustsNegative = value; OnPropertyChanged("UnreconciledAdjustsNegative"); } }
        public double UnreconciledAdjustsPositive { get => this._data.UnreconciledAdjustsPositive; set { this._data.UnreconciledAdjustsPositive = value; OnPropertyChanged("UnreconciledAdjustsPositive"); } }
        public double UnreconciledTransactions { get => this._data.UnreconciledTransactions; set { this._data.UnreconciledTransactions = value; OnPropertyChanged("UnreconciledTransactions"); } }
        /// <summary>
        /// The three interest figures are independent; nothing here moves or adds values between
        /// them.
        /// </summary>
        public double YeartoDateInterest { get => this._data.YeartoDateInterest; set { this._data.YeartoDateInterest = value; OnPropertyChanged("YeartoDateInterest"); } }
        public double NextYearsInterest { get => this._data.NextYearsInterest; set { this._data.NextYearsInterest = value; OnPropertyChanged("NextYearsInterest"); } }
        public double LastYearsInterest { get => this._data.LastYearsInterest; set { this._data.LastYearsInterest = value; OnPropertyChanged("LastYearsInterest"); } }
        /// <summary>
        /// The check format is a plain string; this class does not look it up or check that it
        /// names anything.
        /// </summary>
        public string APCheckFormat { get => this._data.APCheckFormat; set { this._data.APCheckFormat = value; OnPropertyChanged("APCheckFormat"); } }
        /// <summary>
        /// Only stored: nothing in this class compares any amount with APMaxCheckAmount or
        /// PRMaxCheckAmount, and zero or negative limits are accepted.
        /// </summary>
        public double APMaxCheckAmount { get => this._data.APMaxCheckAmount; set { this._data.APMaxCheckAmount = value; OnPropertyChanged("APMaxCheckAmount"); } }
        public string PRCheckFormat { get => this._data.PRCheckFormat; set { this._data.PRCheckFormat = value; OnPropertyChanged("PRCheckFormat"); } }
        public double PRMaxCheckAmount { get => this._data.PRMaxCheckAmount; set { this._data.PRMaxCheckAmount = value; OnPropertyChanged("PRMaxCheckAmount"); } }
        /// <summary>
        /// Both status codes are 16-bit integers taken as given, and no set of allowed values is
        /// defined here.
        /// </summary>
        public short SetupAssistantStatus { get => this._data.SetupAssistantStatus; set { this._data.SetupAssistantStatus = value; OnPropertyChanged("SetupAssistantStatus"); } }
        public short TransferType { get => this._data.TransferType; set { this._data.TransferType = value; OnPropertyChanged("TransferType"); } }
        public string ABN { get => this._data.ABN; set { this._data.ABN = value; OnPropertyChanged("ABN"); } }
        /// <summary>
        /// OperatorStamp and DateTimeStamp are ordinary settable properties; they are not filled in
        /// automatically when other properties change.
        /// </summary>
        public string OperatorStamp { get => this._data.OperatorStamp; set { this._data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); } }
        /// <summary>
        /// Overrides the base DateTimeStamp with storage in the struct, so calls through an
        /// EntityBase&lt;string&gt; reference reach this field. DateTime is not nullable, so an
        /// unset stamp reads DateTime.MinValue rather than null.
        /// </summary>
        public override DateTime DateTimeStamp { get => this._data.DateTimeStamp; set { this._data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); } }

        #region CMMBankAccountData
        /// <summary>
        /// Private nested struct with one field per public property and no logic. Adding a property
        /// means adding a field here and a pass-through property above with a matching notification
        /// name.
        /// </summary>
        struct CMMBankAccountData
        {
            internal String BankAccount;
            internal String Description;
            internal String SecurityID;
            internal Double RegisterBalance;
            internal Double RegisterViewBalance;
            internal Double BankBalance;
            internal Double BankViewBalance;
            internal Double PostedCMBalance;
            /// <summary>
            /// Nullable&lt;DateTime&gt; carries its own HasValue flag, so null here is distinct
            /// from DateTime.MinValue.
            /// </summary>
            internal Nullable<DateTime> LastReconciledDate;
            internal Double LastReconciledBalance;
            internal Int16 AccountType;
            internal String BankName;
            internal String Address1;
            internal String Address2;
            internal String City;
            internal String State;
            internal String ZIP;
            internal String Branch;
            internal String Misc1;
            internal String ContactName;
            internal String PhoneNumber;
            internal String FaxNumber;
            internal String EmailAddress;
            internal String MiscPhoneNumber1;
            internal String MiscPhoneNumber2;
            internal String AccountNumber;
            internal Boolean ValidPRBankAccount;
            internal Boolean ValidRcvblsBankAcct;
            internal Boolean ValidAPBankAccount;
            internal Boolean ValidPMBankAccount;
            internal Boolean ValidRMBankAccount;
            internal String APCashAccountBase;
            internal String APCashAccountFull;
            internal String PMCashAccountBase;
            internal String PMCashAccountFull;
            internal String RMCashAccountBase;
            internal String ReceivablesCashAccount;
            internal String PayrollCashAccount;
            internal String GeneralCashAccount;
            internal Boolean MultipleCashAccounts;
            internal Boolean APUseBaseCashAccount;
            internal Boolean PMUseBaseCashAccount;
            internal Boolean RMUseBaseCashAccount;
            internal Double OpenChecks;
            internal Double OpenDeposits;
            internal Double OpenWithdrawals;
            internal Double OpenAdjustmentsNegative;
            internal Double OpenAdjustmentsPositive;
            internal Double OpenTransactions;
            internal Double UnreconciledChecks;
            internal Double UnreconciledDeposits;
            internal Double UnreconciledWithdrawals;
            internal Double UnreconciledAdjustsNegative;
            internal Double UnreconciledAdjustsPositive;
            internal Double UnreconciledTransactions;
            internal Double YeartoDateInterest;
            internal Double NextYearsInterest;
            internal Double LastYearsInterest;
            internal String APCheckFormat;
            internal Double APMaxCheckAmount;
            internal String PRCheckFormat;
            internal Double PRMaxCheckAmount;
            internal Int16 SetupAssistantStatus;
            internal Int16 TransferType;
            internal String ABN;
            internal String OperatorStamp;
            internal DateTime DateTimeStamp;
        }
        #endregion
    }
}

/*
 * Stores one vendor as a flat set of private backing fields, each exposed by a property whose
 * getter returns the field and whose setter stores the value and then calls the inherited
 * OnPropertyChanged. The string key is not kept separately: PrimaryKey forwards both ways to
 * Vendor. No member computes, validates or cross-checks anything. Addresses, contacts, banking,
 * tax reporting, period totals, insurance proof and pending-payment values therefore change only
 * when a caller assigns them, one property at a time.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A vendor record of accounts payable, keyed by the vendor code.
    /// </summary>
    public class APVendor : EntityBase<string>
    {
        /// <summary>
        /// Backs Vendor and, through it, PrimaryKey; as a string field it is null on a new
        /// instance, so the key stays null until one of those two properties is assigned.
        /// </summary>
        private string _vendor;
        private string _name;
        /// <summary>
        /// The two address lines, city, state and ZIP are unvalidated strings; null, empty or
        /// over-long text is kept exactly as given.
        /// </summary>
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zIP;
        /// <summary>
        /// Phone and fax numbers are strings rather than numbers, so separators and leading zeros
        /// survive as entered.
        /// </summary>
        private string _telephone;
        private string _faxNumber;
        /// <summary>
        /// Contact details come as two parallel sets of name, telephone, extension and email; the
        /// sets are independent, so set 2 can be filled while set 1 is empty.
        /// </summary>
        private string _contact1Name;
        private string _contact1Telephone;
        private string _contact1Extension;
        private string _contact1EmailAddress;
        private string _contact2Name;
        private string _contact2Telephone;
        private string _contact2Extension;
        private string _contact2EmailAddress;
        /// <summary>
        /// A short code with no meaning attached in this class; a new instance holds 0.
        /// </summary>
        private short _type;
        private string _customerNumber;
        /// <summary>
        /// Reads false until assigned; nothing in this class consults it.
        /// </summary>
        private bool _inactive;
        /// <summary>
        /// A double with no bounds; values below 0 or above 100 are accepted, and the class does
        /// not fix whether two percent is written 2 or 0.02.
        /// </summary>
        private double _discountPercent;
        /// <summary>
        /// Day counts are ushort, so they run from 0 to 65535 and cannot go negative; an int
        /// variable holding -1 cast to ushort in the default unchecked context becomes 65535.
        /// </summary>
        private ushort _discountDays;
        private ushort _paymentDays;
        /// <summary>
        /// Like the other short code fields, kept as the raw number and never mapped or
        /// range-checked here.
        /// </summary>
        private short _pmtDaysType;
        /// <summary>
        /// Rates are stored only; WorkersCompWithheld, PmtWorkersComp and the period workers-comp
        /// totals are separate stored values, not products of this rate.
        /// </summary>
        private double _workersCompRate;
        private double _miscDeduction2Rate;
        private short _defaultPaymentType;
        /// <summary>
        /// Account, cost code, category, tax group and default code fields hold codes as strings;
        /// the entity does not check that a matching record exists.
        /// </summary>
        private string _expenseAccount;
        private string _creditCardPayable;
        private string _costCode;
        private string _category;
        private string _vendorTaxGroup;
        private short _prefilledTaxAmount;
        private string _invoiceCode1Default;
        private string _invoiceCode2Default;
        private string _distCodeDefault;
        private short _checkStubDetail;
        /// <summary>
        /// Defaults to false; the class attaches no behaviour to it.
        /// </summary>
        private bool _oneInvoiceperCheck;
        /// <summary>
        /// Numeric identifiers such as BankID and BranchRoutingNumber are uint, holding 0 to
        /// 4294967295, with 0 on a new instance; as numbers they keep no leading zeros, so a
        /// printed 000123 comes back as 123.
        /// </summary>
        private uint _bankID;
        private string _bankAccount;
        private short _accountType;
        private bool _prenoteOnly;
        /// <summary>
        /// Every date in the class is DateTime?, so null means never set and is distinct from
        /// DateTime.MinValue; a new instance has every date null.
        /// </summary>
        private DateTime? _prenoteDate;
        private string _titleofAccount;
        private ushort _institutionID;
        private uint _branchRoutingNumber;
        /// <summary>
        /// Kept apart from BankAccount; setting one leaves the other unchanged.
        /// </summary>
        private string _canadianBankAccount;
        /// <summary>
        /// A ushort code, 0 to 65535, stored without interpretation.
        /// </summary>
        private ushort _transactionType;
        private string _paymentReference;
        /// <summary>
        /// The flag and the recipient fields after it are stored independently, so setting it to
        /// false does not clear RecipientID, RecipientTaxIDName or FormType.
        /// </summary>
        private bool _receivesForm1099;
        private string _recipientID;
        private string _recipientTaxIDName;
        private bool _secondTINNotice;
        private short _formType;
        private bool _grossproceedstoatty;
        private bool _generatePaymentSummary;
        private short _entityType;
        /// <summary>
        /// The registration and certificate numbers that follow are free strings; no format, length
        /// or check digit is tested.
        /// </summary>
        private bool _gSTExempt;
        private string _australianBusNumber;
        private string _australianCompNumber;
        private string _taxFileNumber;
        private DateTime? _declarationSignedDate;
        private string _variationCertificateNum;
        private DateTime? _variationStartDate;
        private string _reportExemptNumber;
        private string _deductExemptCertNum;
        /// <summary>
        /// Start and expiry are separate nullable dates; nothing requires expiry to follow start,
        /// or a date to be present when a certificate number is.
        /// </summary>
        private DateTime? _exemptionStartDate;
        private DateTime? _exemptionExpiryDate;
        /// <summary>
        /// A double with no sign or range check; negative values are stored as given.
        /// </summary>
        private double _grossrevenue;
        /// <summary>
        /// Paid and deducted amounts are kept in this-year, last-year and next-year buckets; the
        /// class never shifts values from one bucket to another.
        /// </summary>
        private double _amtPaidThisYr;
        private double _miscDedc2AmtDedThsYr;
        private double _amtPaidLastYr;
        private double _miscDedc2AmtDedLstYr;
        private double _amtPaidNextYr;
        private double _miscDedc2AmtDedNxtYr;
        private bool _receivesFormT5018;
        private short _recipientType;
        /// <summary>
        /// Business name lines and personal name parts sit side by side; no setter clears the other
        /// set, so both can hold values at once.
        /// </summary>
        private string _businessNameLine1;
        private string _businessNameLine2;
        private string _firstName;
        private string _middleInitial;
        private string _lastName;
        private string _recipientAccountNumber;
        /// <summary>
        /// A uint like BankID, so it cannot keep a leading zero or hold a value above 4294967295.
        /// </summary>
        private uint _socialInsuranceNumber;
        /// <summary>
        /// Open balances are stored figures; no invoice list is summed here to produce them, so
        /// they change only on assignment.
        /// </summary>
        private double _outstndgAmount;
        private double _outstndgDiscount;
        private double _retainageBeingHeld;
        private double _workersCompWithheld;
        private double _openPaymentsbyCC;
        /// <summary>
        /// Holds whatever number was last assigned; the class does not increment it, and an
        /// unchecked +1 on 4294967295 would wrap to 0.
        /// </summary>
        private uint _lastAutoNumberUsed;
        /// <summary>
        /// The last-invoice and last-check fields form a snapshot of two documents, but each part
        /// is set alone, so a caller recording a new check must assign number, bank account, date
        /// and amount to keep them in step.
        /// </summary>
        private string _lastInvoice;
        private DateTime? _lastInvDate;
        private double _lastInvAmount;
        private string _lastCheckBankAcct;
        /// <summary>
        /// The check number is a uint while the invoice number is a string, so only check numbers
        /// are limited to digits and to at most 4294967295.
        /// </summary>
        private uint _lastCheck;
        private DateTime? _lastCheckDate;
        private double _lastCheckAmount;
        /// <summary>
        /// YTD, last-year and next-year figures come in sets of six (amount, discount offered,
        /// taken and lost, workers comp, paid); no relation among them is enforced, so offered 100,
        /// taken 60 and lost 30 is accepted as is.
        /// </summary>
        private double _yTDAmount;
        private double _yTDDiscountOffered;
        private double _yTDDiscountTaken;
        private double _yTDDiscountLost;
        private double _yTDWorkersComp;
        private double _yTDPaid;
        private double _lastYrAmount;
        private double _lastYrDiscOfrd;
        private double _lastYrDiscTakn;
        private double _lastYrDiscLost;
        private double _lastYrWorkersComp;
        private double _lastYrAmtPaid;
        private double _nextYrAmount;
        private double _nextYrDiscOfrd;
        private double _nextYrDiscTakn;
        private double _nextYrDiscLost;
        private double _nextYrWorkersComp;
        private double _nextYrAmtPaid;
        /// <summary>
        /// Defaults to false and is independent of the insurance blocks that follow.
        /// </summary>
        private bool _receivesLienWaiver;
        /// <summary>
        /// Six insurance blocks follow in the same order, GL, auto, workers comp, umbrella, custom
        /// 1 and custom 2, each with a proof-required flag, a per-commitment flag, company, policy
        /// number, received date, override flag, effective date, expiration date and limit.
        /// </summary>
        private bool _genLiabInsProofReq;
        private bool _gLInsReqreperCommtmnt;
        private string _gLInsCompany;
        private string _gLInsPolicyNumber;
        /// <summary>
        /// No block reads another, and nothing in this class compares these dates with today or
        /// with each other, so an expiration before the effective date is stored unchanged.
        /// </summary>
        private DateTime? _gLInsReceivedDt;
        private bool _gLInsOverride;
        private DateTime? _gLInsEffectiveDt;
        private DateTime? _gLInsExpirationDt;
        /// <summary>
        /// Limits are doubles defaulting to 0; the class gives 0 no special meaning and just stores
        /// it.
        /// </summary>
        private double _gLInsLimit;
        private bool _autoInsProofReq;
        private bool _autInsReqrperCommtmnt;
        private string _autoInsCompany;
        private string _autoInsPolicyNum;
        private DateTime? _autoInsReceivedDt;
        private bool _autoInsOverride;
        private DateTime? _autoInsEffectDt;
        private DateTime? _autoInsExpirDt;
        private double _autoInsLimit;
        private bool _workCompInsProofReq;
        /// <summary>
        /// This workers comp insurance block is separate from WorkersCompRate and from the withheld
        /// and period workers-comp amounts; changing one does not touch the others.
        /// </summary>
        private bool _wrkCmpReqrperCommtmnt;
        private string _workCompInsCmpany;
        private string _workCompPolicyNum;
        private DateTime? _workCompInsReceivedDt;
        private bool _workCompInsOverride;
        private DateTime? _workCompEffectDt;
        private DateTime? _workCompExpirDt;
        private double _workCompInsLimit;
        private bool _umbrellaInsProofReq;
        private bool _umbInsReqrperCommtmnt;
        private string _umbrellaInsCompany;
        private string _umbInsPolicyNum;
        private DateTime? _umbInsReceivedDt;
        private bool _umbrellaInsOverride;
        private DateTime? _umbInsEffectiveDt;
        private DateTime? _umbInsExpirDt;
        private double _umbrellaInsLimit;
        /// <summary>
        /// The custom blocks share the shape of the named ones; no label or type for them is stored
        /// here.
        /// </summary>
        private bool _custom1InsProofReq;
        private bool _cstm1InsReqrperCommt;
        private string _custom1InsCompany;
        private string _custom1InsPolicyNum;
        private DateTime? _custom1InsReceivedDt;
        private bool _custom1InsOverride;
        private DateTime? _custom1InsEffectiveDt;
        private DateTime? _custom1InsExpiratnDt;
        private double _custom1InsLimit;
        private bool _custom2InsProofReq;
        private bool _cstm2InsReqrperCommt;
        private string _custom2InsCompany;
        private string _custom2InsPolicyNum;
        private DateTime? _custom2InsReceivedDt;
        private bool _custom2InsOverride;
        private DateTime? _custom2InsEffectiveDt;
        private DateTime? _custom2InsExpiratnDt;
        private double _custom2InsLimit;
        /// <summary>
        /// A byte, so it holds 0 to 255; no value is given a meaning in this class.
        /// </summary>
        private byte _onholdStatus;
        /// <summary>
        /// Pending-payment fields: the flag and the Pmt amounts are separate, so clearing
        /// IncludedforPmt leaves the amounts as they were, and no total of amount, discount,
        /// retainage and workers comp is formed here.
        /// </summary>
        private bool _includedforPmt;
        private double _pmtAmount;
        private double _pmtRetainagetoPay;
        private double _pmtDiscount;
        private double _pmtRetainagetoHold;
        private double _pmtWorkersComp;
        private string _aBCompanyID;
        /// <summary>
        /// Stored like any other string; no setter in this class writes to it when other values
        /// change.
        /// </summary>
        private string _operatorStamp;

        /// <summary>
        /// Has no storage of its own: get returns Vendor and set assigns Vendor, so setting
        /// PrimaryKey to "V100" makes Vendor return "V100"; the only notification comes from
        /// Vendor's setter, since this setter makes no call of its own.
        /// </summary>
        public override string PrimaryKey
        {
            get { return Vendor; }
            set { Vendor = value; }
        }

        /// <summary>
        /// Every property from here on has this shape: store the value, then call OnPropertyChanged
        /// with no arguments; there is no equality check, so assigning the current value notifies
        /// again, and nothing is trimmed, rounded or rejected.
        /// </summary>
        public string Vendor { get { return _vendor; } set { _vendor = value; OnPropertyChanged(); } }

        public string Name { get { return _name; } set { _name = value; OnPropertyChanged(); } }

        public string Address1 { get { return _address1; } set { _address1 = value; OnPropertyChanged(); } }

        public string Address2 { get { return _address2; } set { _address2 = value; OnPropertyChanged(); } }

        public string City { get { return _city; } set { _city = value; OnPropertyChanged(); } }

        public string State { get { return _state; } set { _state = value; OnPropertyChanged(); } }

        public string ZIP { get { return _zIP; } set { _zIP = value; OnPropertyChanged(); } }

        public string Telephone { get { return _telephone; } set { _telephone = value; OnPropertyChanged(); } }

        public string FaxNumber { get { return _faxNumber; } set { _faxNumber = value; OnPropertyChanged(); } }

        public string Contact1Name { get { return _contact1Name; } set { _contact1Name = value; OnPropertyChanged(); } }

        public string Contact1Telephone { get { return _contact1Telephone; } set { _contact1Telephone = value; OnPropertyChanged(); } }

        public string Contact1Extension { get { return _contact1Extension; } set { _contact1Extension = value; OnPropertyChanged(); } }

        public string Contact1EmailAddress { get { return _contact1EmailAddress; } set { _contact1EmailAddress = value; OnPropertyChanged(); } }

        public string Contact2Name { get { return _contact2Name; } set { _contact2Name = value; OnPropertyChanged(); } }

        public string Contact2Telephone { get { return _contact2Telephone; } set { _contact2Telephone = value; OnPropertyChanged(); } }

        public string Contact2Extension { get { return _contact2Extension; } set { _contact2Extension = value; OnPropertyChanged(); } }

        public string Contact2EmailAddress { get { return _contact2EmailAddress; } set { _contact2EmailAddress = value; OnPropertyChanged(); } }

        /// <summary>
        /// The getter returns the raw short; callers get no enum or mapping from this property.
        /// </summary>
        public short Type { get { return _type; } set { _type = value; OnPropertyChanged(); } }

        public string CustomerNumber { get { return _customerNumber; } set { _customerNumber = value; OnPropertyChanged(); } }

        public bool Inactive { get { return _inactive; } set { _inactive = value; OnPropertyChanged(); } }

        /// <summary>
        /// Stores the double exactly as assigned; NaN or infinity passes the setter too, since no
        /// check is made.
        /// </summary>
        public double DiscountPercent { get { return _discountPercent; } set { _discountPercent = value; OnPropertyChanged(); } }

        /// <summary>
        /// The setter takes a ushort, so callers holding an int must cast, and a negative int wraps
        /// rather than failing in unchecked code.
        /// </summary>
        public ushort DiscountDays { get { return _discountDays; } set { _discountDays = value; OnPropertyChanged(); } }

        public ushort PaymentDays { get { return _paymentDays; } set { _paymentDays = value; OnPropertyChanged(); } }

        public short PmtDaysType { get { return _pmtDaysType; } set { _pmtDaysType = value; OnPropertyChanged(); } }

        public double WorkersCompRate { get { return _workersCompRate; } set { _workersCompRate = value; OnPropertyChanged(); } }

        public double MiscDeduction2Rate { get { return _miscDeduction2Rate; } set { _miscDeduction2Rate = value; OnPropertyChanged(); } }

        public short DefaultPaymentType { get { return _defaultPaymentType; } set { _defaultPaymentType = value; OnPropertyChanged(); } }

        public string ExpenseAccount { get { return _expenseAccount; } set { _expenseAccount = value; OnPropertyChanged(); } }

        public string CreditCardPayable { get { return _creditCardPayable; } set { _creditCardPayable = value; OnPropertyChanged(); } }

        public string CostCode { get { return _costCode; } set { _costCode = value; OnPropertyChanged(); } }

        public string Category { get { return _category; } set { _category = value; OnPropertyChanged(); } }

        public string VendorTaxGroup { get { return _vendorTaxGroup; } set { _vendorTaxGroup = value; OnPropertyChanged(); } }

        public short PrefilledTaxAmount { get { return _prefilledTaxAmount; } set { _prefilledTaxAmount = value; OnPropertyChanged(); } }

        public string InvoiceCode1Default { get { return _invoiceCode1Default; } set { _invoiceCode1Default = value; OnPropertyChanged(); } }

        public string InvoiceCode2Default { get { return _invoiceCode2Default; } set { _invoiceCode2Default = value; OnPropertyChanged(); } }

        public string DistCodeDefault { get { return _distCodeDefault; } set { _distCodeDefault = value; OnPropertyChanged(); } }

        public short CheckStubDetail { get { return _checkStubDetail; } set { _checkStubDetail = value; OnPropertyChanged(); } }

        public bool OneInvoiceperCheck { get { return _oneInvoiceperCheck; } set { _oneInvoiceperCheck = value; OnPropertyChanged(); } }

        public uint BankID { get { return _bankID; } set { _bankID = value; OnPropertyChanged(); } }

        public string BankAccount { get { return _bankAccount; } set { _bankAccount = value; OnPropertyChanged(); } }

        public short AccountType { get { return _accountType; } set { _accountType = value; OnPropertyChanged(); } }

        public bool PrenoteOnly { get { return _prenoteOnly; } set { _prenoteOnly = value; OnPropertyChanged(); } }

        /// <summary>
        /// Assigning null clears the date and still calls OnPropertyChanged; a DateTime value is
        /// stored with whatever time and Kind it carries.
        /// </summary>
        public DateTime? PrenoteDate { get { return _prenoteDate; } set { _prenoteDate = value; OnPropertyChanged(); } }

        public string TitleofAccount { get { return _titleofAccount; } set { _titleofAccount = value; OnPropertyChanged(); } }

        public ushort InstitutionID { get { return _institutionID; } set { _institutionID = value; OnPropertyChanged(); } }

        public uint BranchRoutingNumber { get { return _branchRoutingNumber; } set { _branchRoutingNumber = value; OnPropertyChanged(); } }

        public string CanadianBankAccount { get { return _canadianBankAccount; } set { _canadianBankAccount = value; OnPropertyChanged(); } }

        public ushort TransactionType { get { return _transactionType; } set { _transactionType = value; OnPropertyChanged(); } }

        public string PaymentReference { get { return _paymentReference; } set { _paymentReference = value; OnPropertyChanged(); } }

        /// <summary>
        /// Toggling this calls OnPropertyChanged once, for this property only; the related
        /// recipient properties are not touched or notified by it.
        /// </summary>
        public bool ReceivesForm1099 { get { return _receivesForm1099; } set { _receivesForm1099 = value; OnPropertyChanged(); } }

        public string RecipientID { get { return _recipientID; } set { _recipientID = value; OnPropertyChanged(); } }

        public string RecipientTaxIDName { get { return _recipientTaxIDName; } set { _recipientTaxIDName = value; OnPropertyChanged(); } }

        public bool SecondTINNotice { get { return _secondTINNotice; } set { _secondTINNotice = value; OnPropertyChanged(); } }

        public short FormType { get { return _formType; } set { _formType = value; OnPropertyChanged(); } }

        public bool Grossproceedstoatty { get { return _grossproceedstoatty; } set { _grossproceedstoatty = value; OnPropertyChanged(); } }

        public bool GeneratePaymentSummary { get { return _generatePaymentSummary; } set { _generatePaymentSummary = value; OnPropertyChanged(); } }

        public short EntityType { get { return _entityType; } set { _entityType = value; OnPropertyChanged(); } }

        public bool GSTExempt { get { return _gSTExempt; } set { _gSTExempt = value; OnPropertyChanged(); } }

        public string AustralianBusNumber { get { return _australianBusNumber; } set { _australianBusNumber = value; OnPropertyChanged(); } }

        public string AustralianCompNumber { get { return _australianCompNumber; } set { _australianCompNumber = value; OnPropertyChanged(); } }

        public string TaxFileNumber { get { return _taxFileNumber; } set { _taxFileNumber = value; OnPropertyChanged(); } }

        public DateTime? DeclarationSignedDate { get { return _declarationSignedDate; } set { _declarationSignedDate = value; OnPropertyChanged(); } }

        public string VariationCertificateNum { get { return _variationCertificateNum; } set { _variationCertificateNum = value; OnPropertyChanged(); } }

        public DateTime? VariationStartDate { get { return _variationStartDate; } set { _variationStartDate = value; OnPropertyChanged(); } }

        public string ReportExemptNumber { get { return _reportExemptNumber; } set { _reportExemptNumber = value; OnPropertyChanged(); } }

        public string DeductExemptCertNum { get { return _deductExemptCertNum; } set { _deductExemptCertNum = value; OnPropertyChanged(); } }

        public DateTime? ExemptionStartDate { get { return _exemptionStartDate; } set { _exemptionStartDate = value; OnPropertyChanged(); } }

        public DateTime? ExemptionExpiryDate { get { return _exemptionExpiryDate; } set { _exemptionExpiryDate = value; OnPropertyChanged(); } }

        public double Grossrevenue { get { return _grossrevenue; } set { _grossrevenue = value; OnPropertyChanged(); } }

        public double AmtPaidThisYr { get { return _amtPaidThisYr; } set { _amtPaidThisYr = value; OnPropertyChanged(); } }

        public double MiscDedc2AmtDedThsYr { get { return _miscDedc2AmtDedThsYr; } set { _miscDedc2AmtDedThsYr = value; OnPropertyChanged(); } }

        public double AmtPaidLastYr { get { return _amtPaidLastYr; } set { _amtPaidLastYr = value; OnPropertyChanged(); } }

        public double MiscDedc2AmtDedLstYr { get { return _miscDedc2AmtDedLstYr; } set { _miscDedc2AmtDedLstYr = value; OnPropertyChanged(); } }

        public double AmtPaidNextYr { get { return _amtPaidNextYr; } set { _amtPaidNextYr = value; OnPropertyChanged(); } }

        public double MiscDedc2AmtDedNxtYr { get { return _miscDedc2AmtDedNxtYr; } set { _miscDedc2AmtDedNxtYr = value; OnPropertyChanged(); } }

        public bool ReceivesFormT5018 { get { return _receivesFormT5018; } set { _receivesFormT5018 = value; OnPropertyChanged(); } }

        public short RecipientType { get { return _recipientType; } set { _recipientType = value; OnPropertyChanged(); } }

        public string BusinessNameLine1 { get { return _businessNameLine1; } set { _businessNameLine1 = value; OnPropertyChanged(); } }

        public string BusinessNameLine2 { get { return _businessNameLine2; } set { _businessNameLine2 = value; OnPropertyChanged(); } }

        public string FirstName { get { return _firstName; } set { _firstName = value; OnPropertyChanged(); } }

        public string MiddleInitial { get { return _middleInitial; } set { _middleInitial = value; OnPropertyChanged(); } }

        public string LastName { get { return _lastName; } set { _lastName = value; OnPropertyChanged(); } }

        public string RecipientAccountNumber { get { return _recipientAccountNumber; } set { _recipientAccountNumber = value; OnPropertyChanged(); } }

        /// <summary>
        /// Reading returns 0 both for an unset instance and for an explicit 0, so the two cannot be
        /// told apart from this property.
        /// </summary>
        public uint SocialInsuranceNumber { get { return _socialInsuranceNumber; } set { _socialInsuranceNumber = value; OnPropertyChanged(); } }

        public double OutstndgAmount { get { return _outstndgAmount; } set { _outstndgAmount = value; OnPropertyChanged(); } }

        public double OutstndgDiscount { get { return _outstndgDiscount; } set { _outstndgDiscount = value; OnPropertyChanged(); } }

        public double RetainageBeingHeld { get { return _retainageBeingHeld; } set { _retainageBeingHeld = value; OnPropertyChanged(); } }

        public double WorkersCompWithheld { get { return _workersCompWithheld; } set { _workersCompWithheld = value; OnPropertyChanged(); } }

        public double OpenPaymentsbyCC { get { return _openPaymentsbyCC; } set { _openPaymentsbyCC = value; OnPropertyChanged(); } }

        public uint LastAutoNumberUsed { get { return _lastAutoNumberUsed; } set { _lastAutoNumberUsed = value; OnPropertyChanged(); } }

        public string LastInvoice { get { return _lastInvoice; } set { _lastInvoice = value; OnPropertyChanged(); } }

        public DateTime? LastInvDate { get { return _lastInvDate; } set { _lastInvDate = value; OnPropertyChanged(); } }

        public double LastInvAmount { get { return _lastInvAmount; } set { _lastInvAmount = value; OnPropertyChanged(); } }

        public string LastCheckBankAcct { get { return _lastCheckBankAcct; } set { _lastCheckBankAcct = value; OnPropertyChanged(); } }

        public uint LastCheck { get { return _lastCheck; } set { _lastCheck = value; OnPropertyChanged(); } }

        public DateTime? LastCheckDate { get { return _lastCheckDate; } set { _lastCheckDate = value; OnPropertyChanged(); } }

        public double LastCheckAmount { get { return _lastCheckAmount; } set { _lastCheckAmount = value; OnPropertyChanged(); } }

        /// <summary>
        /// Each period total is set on its own, so updating the YTD amount does not move anything
        /// into the last-year or next-year properties.
        /// </summary>
        public double YTDAmount { get { return _yTDAmount; } set { _yTDAmount = value; OnPropertyChanged(); } }

        public double YTDDiscountOffered { get { return _yTDDiscountOffered; } set { _yTDDiscountOffered = value; OnPropertyChanged(); } }

        public double YTDDiscountTaken { get { return _yTDDiscountTaken; } set { _yTDDiscountTaken = value; OnPropertyChanged(); } }

        public double YTDDiscountLost { get { return _yTDDiscountLost; } set { _yTDDiscountLost = value; OnPropertyChanged(); } }

        public double YTDWorkersComp { get { return _yTDWorkersComp; } set { _yTDWorkersComp = value; OnPropertyChanged(); } }

        public double YTDPaid { get { return _yTDPaid; } set { _yTDPaid = value; OnPropertyChanged(); } }

        public double LastYrAmount { get { return _lastYrAmount; } set { _lastYrAmount = value; OnPropertyChanged(); } }

        public double LastYrDiscOfrd { get { return _lastYrDiscOfrd; } set { _lastYrDiscOfrd = value; OnPropertyChanged(); } }

        public double LastYrDiscTakn { get { return _lastYrDiscTakn; } set { _lastYrDiscTakn = value; OnPropertyChanged(); } }

        public double LastYrDiscLost { get { return _lastYrDiscLost; } set { _lastYrDiscLost = value; OnPropertyChanged(); } }

        public double LastYrWorkersComp { get { return _lastYrWorkersComp; } set { _lastYrWorkersComp = value; OnPropertyChanged(); } }

        public double LastYrAmtPaid { get { return _lastYrAmtPaid; } set { _lastYrAmtPaid = value; OnPropertyChanged(); } }

        public double NextYrAmount { get { return _nextYrAmount; } set { _nextYrAmount = value; OnPropertyChanged(); } }

        public double NextYrDiscOfrd { get { return _nextYrDiscOfrd; } set { _nextYrDiscOfrd = value; OnPropertyChanged(); } }

        public double NextYrDiscTakn { get { return _nextYrDiscTakn; } set { _nextYrDiscTakn = value; OnPropertyChanged(); } }

        public double NextYrDiscLost { get { return _nextYrDiscLost; } set { _nextYrDiscLost = value; OnPropertyChanged(); } }

        public double NextYrWorkersComp { get { return _nextYrWorkersComp; } set { _nextYrWorkersComp = value; OnPropertyChanged(); } }

        public double NextYrAmtPaid { get { return _nextYrAmtPaid; } set { _nextYrAmtPaid = value; OnPropertyChanged(); } }

        public bool ReceivesLienWaiver { get { return _receivesLienWaiver; } set { _receivesLienWaiver = value; OnPropertyChanged(); } }

        public bool GenLiabInsProofReq { get { return _genLiabInsProofReq; } set { _genLiabInsProofReq = value; OnPropertyChanged(); } }

        public bool GLInsReqreperCommtmnt { get { return _gLInsReqreperCommtmnt; } set { _gLInsReqreperCommtmnt = value; OnPropertyChanged(); } }

        public string GLInsCompany { get { return _gLInsCompany; } set { _gLInsCompany = value; OnPropertyChanged(); } }

        public string GLInsPolicyNumber { get { return _gLInsPolicyNumber; } set { _gLInsPolicyNumber = value; OnPropertyChanged(); } }

        public DateTime? GLInsReceivedDt { get { return _gLInsReceivedDt; } set { _gLInsReceivedDt = value; OnPropertyChanged(); } }

        /// <summary>
        /// The override flag is stored beside the dates; setting it does not change
        /// GLInsExpirationDt or GLInsReceivedDt.
        /// </summary>
        public bool GLInsOverride { get { return _gLInsOverride; } set { _gLInsOverride = value; OnPropertyChanged(); } }

        public DateTime? GLInsEffectiveDt { get { return _gLInsEffectiveDt; } set { _gLInsEffectiveDt = value; OnPropertyChanged(); } }

        public DateTime? GLInsExpirationDt { get { return _gLInsExpirationDt; } set { _gLInsExpirationDt = value; OnPropertyChanged(); } }

        public double GLInsLimit { get { return _gLInsLimit; } set { _gLInsLimit = value; OnPropertyChanged(); } }

        public bool AutoInsProofReq { get { return _autoInsProofReq; } set { _autoInsProofReq = value; OnPropertyChanged(); } }

        public bool AutInsReqrperCommtmnt { get { return _autInsReqrperCommtmnt; } set { _autInsReqrperCommtmnt = value; OnPropertyChanged(); } }

        public string AutoInsCompany { get { return _autoInsCompany; } set { _autoInsCompany = value; OnPropertyChanged(); } }

        public string AutoInsPolicyNum { get { return _autoInsPolicyNum; } set { _autoInsPolicyNum = value; OnPropertyChanged(); } }

        public DateTime? AutoInsReceivedDt { get { return _autoInsReceivedDt; } set { _autoInsReceivedDt = value; OnPropertyChanged(); } }

        public bool AutoInsOverride { get { return _autoInsOverride; } set { _autoInsOverride = value; OnPropertyChanged(); } }

        public DateTime? AutoInsEffectDt { get { return _autoInsEffectDt; } set { _autoInsEffectDt = value; OnPropertyChanged(); } }

        public DateTime? AutoInsExpirDt { get { return _autoInsExpirDt; } set { _autoInsExpirDt = value; OnPropertyChanged(); } }

        public double AutoInsLimit { get { return _autoInsLimit; } set { _autoInsLimit = value; OnPropertyChanged(); } }

        public bool WorkCompInsProofReq { get { return _workCompInsProofReq; } set { _workCompInsProofReq = value; OnPropertyChanged(); } }

        public bool WrkCmpReqrperCommtmnt { get { return _wrkCmpReqrperCommtmnt; } set { _wrkCmpReqrperCommtmnt = value; OnPropertyChanged(); } }

        public string WorkCompInsCmpany { get { return _workCompInsCmpany; } set { _workCompInsCmpany = value; OnPropertyChanged(); } }

        public string WorkCompPolicyNum { get { return _workCompPolicyNum; } set { _workCompPolicyNum = value; OnPropertyChanged(); } }

        public DateTime? WorkCompInsReceivedDt { get { return _workCompInsReceivedDt; } set { _workCompInsReceivedDt = value; OnPropertyChanged(); } }

        public bool WorkCompInsOverride { get { return _workCompInsOverride; } set { _workCompInsOverride = value; OnPropertyChanged(); } }

        public DateTime? WorkCompEffectDt { get { return _workCompEffectDt; } set { _workCompEffectDt = value; OnPropertyChanged(); } }

        public DateTime? WorkCompExpirDt { get { return _workCompExpirDt; } set { _workCompExpirDt = value; OnPropertyChanged(); } }

        public double WorkCompInsLimit { get { return _workCompInsLimit; } set { _workCompInsLimit = value; OnPropertyChanged(); } }

        public bool UmbrellaInsProofReq { get { return _umbrellaInsProofReq; } set { _umbrellaInsProofReq = value; OnPropertyChanged(); } }

        public bool UmbInsReqrperCommtmnt { get { return _umbInsReqrperCommtmnt; } set { _umbInsReqrperCommtmnt = value; OnPropertyChanged(); } }

        public string UmbrellaInsCompany { get { return _umbrellaInsCompany; } set { _umbrellaInsCompany = value; OnPropertyChanged(); } }

        public string UmbInsPolicyNum { get { return _umbInsPolicyNum; } set { _umbInsPolicyNum = value; OnPropertyChanged(); } }

        public DateTime? UmbInsReceivedDt { get { return _umbInsReceivedDt; } set { _umbInsReceivedDt = value; OnPropertyChanged(); } }

        public bool UmbrellaInsOverride { get { return _umbrellaInsOverride; } set { _umbrellaInsOverride = value; OnPropertyChanged(); } }

        public DateTime? UmbInsEffectiveDt { get { return _umbInsEffectiveDt; } set { _umbInsEffectiveDt = value; OnPropertyChanged(); } }

        public DateTime? UmbInsExpirDt { get { return _umbInsExpirDt; } set { _umbInsExpirDt = value; OnPropertyChanged(); } }

        public double UmbrellaInsLimit { get { return _umbrellaInsLimit; } set { _umbrellaInsLimit = value; OnPropertyChanged(); } }

        public bool Custom1InsProofReq { get { return _custom1InsProofReq; } set { _custom1InsProofReq = value; OnPropertyChanged(); } }

        public bool Cstm1InsReqrperCommt { get { return _cstm1InsReqrperCommt; } set { _cstm1InsReqrperCommt = value; OnPropertyChanged(); } }

        public string Custom1InsCompany { get { return _custom1InsCompany; } set { _custom1InsCompany = value; OnPropertyChanged(); } }

        public string Custom1InsPolicyNum { get { return _custom1InsPolicyNum; } set { _custom1InsPolicyNum = value; OnPropertyChanged(); } }

        public DateTime? Custom1InsReceivedDt { get { return _custom1InsReceivedDt; } set { _custom1InsReceivedDt = value; OnPropertyChanged(); } }

        public bool Custom1InsOverride { get { return _custom1InsOverride; } set { _custom1InsOverride = value; OnPropertyChanged(); } }

        public DateTime? Custom1InsEffectiveDt { get { return _custom1InsEffectiveDt; } set { _custom1InsEffectiveDt = value; OnPropertyChanged(); } }

        public DateTime? Custom1InsExpiratnDt { get { return _custom1InsExpiratnDt; } set { _custom1InsExpiratnDt = value; OnPropertyChanged(); } }

        public double Custom1InsLimit { get { return _custom1InsLimit; } set { _custom1InsLimit = value; OnPropertyChanged(); } }

        public bool Custom2InsProofReq { get { return _custom2InsProofReq; } set { _custom2InsProofReq = value; OnPropertyChanged(); } }

        public bool Cstm2InsReqrperCommt { get { return _cstm2InsReqrperCommt; } set { _cstm2InsReqrperCommt = value; OnPropertyChanged(); } }

        public string Custom2InsCompany { get { return _custom2InsCompany; } set { _custom2InsCompany = value; OnPropertyChanged(); } }

        public string Custom2InsPolicyNum { get { return _custom2InsPolicyNum; } set { _custom2InsPolicyNum = value; OnPropertyChanged(); } }

        public DateTime? Custom2InsReceivedDt { get { return _custom2InsReceivedDt; } set { _custom2InsReceivedDt = value; OnPropertyChanged(); } }

        public bool Custom2InsOverride { get { return _custom2InsOverride; } set { _custom2InsOverride = value; OnPropertyChanged(); } }

        public DateTime? Custom2InsEffectiveDt { get { return _custom2InsEffectiveDt; } set { _custom2InsEffectiveDt = value; OnPropertyChanged(); } }

        public DateTime? Custom2InsExpiratnDt { get { return _custom2InsExpiratnDt; } set { _custom2InsExpiratnDt = value; OnPropertyChanged(); } }

        public double Custom2InsLimit { get { return _custom2InsLimit; } set { _custom2InsLimit = value; OnPropertyChanged(); } }

        /// <summary>
        /// Takes a byte, so an int above 255 must be cast; an int variable holding 256 cast in
        /// unchecked code gives 0.
        /// </summary>
        public byte OnholdStatus { get { return _onholdStatus; } set { _onholdStatus = value; OnPropertyChanged(); } }

        public bool IncludedforPmt { get { return _includedforPmt; } set { _includedforPmt = value; OnPropertyChanged(); } }

        /// <summary>
        /// Each amount property notifies separately, so code reacting to changes may see PmtAmount
        /// updated before PmtDiscount or the retainage values.
        /// </summary>
        public double PmtAmount { get { return _pmtAmount; } set { _pmtAmount = value; OnPropertyChanged(); } }

        public double PmtRetainagetoPay { get { return _pmtRetainagetoPay; } set { _pmtRetainagetoPay = value; OnPropertyChanged(); } }

        public double PmtDiscount { get { return _pmtDiscount; } set { _pmtDiscount = value; OnPropertyChanged(); } }

        public double PmtRetainagetoHold { get { return _pmtRetainagetoHold; } set { _pmtRetainagetoHold = value; OnPropertyChanged(); } }

        public double PmtWorkersComp { get { return _pmtWorkersComp; } set { _pmtWorkersComp = value; OnPropertyChanged(); } }

        /// <summary>
        /// A plain string; no link to any other record is checked when it is set.
        /// </summary>
        public string ABCompanyID { get { return _aBCompanyID; } set { _aBCompanyID = value; OnPropertyChanged(); } }

        /// <summary>
        /// Notifies on every assignment like the others; reading it never fills in a value.
        /// </summary>
        public string OperatorStamp { get { return _operatorStamp; } set { _operatorStamp = value; OnPropertyChanged(); } }
    }
}

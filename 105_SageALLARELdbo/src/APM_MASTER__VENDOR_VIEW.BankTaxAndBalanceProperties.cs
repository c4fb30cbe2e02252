/*
 * Holds a vendor record's bank, tax-reporting, balance and payment-history columns as nullable
 * properties, each kept in an underscore-prefixed backing field. Every column comes as a pair: a
 * JSON-ignored property with the underscore name that does the work, and a plain-named twin that
 * reads and writes through it. Newtonsoft.Json therefore emits only the plain names, while both
 * routes share one validation path. Every setter refreshes the shared _Modified field with the
 * current UTC time after storing the value. String setters first reject values longer than a fixed
 * width by throwing ArgumentOutOfRangeException, which leaves the field and _Modified untouched.
 */
using System;
using Newtonsoft.Json;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ExtensionMethods;
namespace Sage.ALLAREL.dbo
{
    public partial class APM_MASTER__VENDOR_VIEW  :
        Sage.SQL.GuidRecord,
        Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// The underscore form carries [JsonIgnore], so Newtonsoft.Json serializes this column only
        /// under the OneInvoiceperCheck name below. Without the attribute the value would appear
        /// twice in the JSON, once under each name. The same arrangement holds for every pair in
        /// this class.
        /// </summary>
        [JsonIgnore]public System.Nullable<bool> One_Invoice_per_Check
        {
            get
            {
                // Getters return the backing field directly and never touch _Modified, so reading
                // a record does not mark it as changed.
                return _One_Invoice_per_Check;
            }
            set
            {
                _One_Invoice_per_Check = value;
                // _Modified is stamped on every assignment, including one that stores null or the
                // value already held, so any set counts as a change. The stamp follows the field
                // write, so it never marks a value that was not stored.
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// The twin has no logic of its own. Because it routes through One_Invoice_per_Check, JSON
        /// deserialization under this name also refreshes _Modified.
        /// </summary>
        public System.Nullable<bool> OneInvoiceperCheck
        {
            get
            {
                // Reading through the underscore property rather than the field keeps both names
                // returning the same value at all times.
                return One_Invoice_per_Check;
            }
            set
            {
                One_Invoice_per_Check = value;
            }
        }
        
        /// <summary>
        /// Nullable long, where null means no value. The setter accepts any long, including zero
        /// and negatives, because no range check is made.
        /// </summary>
        [JsonIgnore]public System.Nullable<long> Bank_ID
        {
            get
            {
                return _Bank_ID;
            }
            set
            {
                _Bank_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// BankID is the serialized name for Bank_ID. Setting it stamps _Modified through the
        /// underscore setter.
        /// </summary>
        public System.Nullable<long> BankID
        {
            get
            {
                return Bank_ID;
            }
            set
            {
                Bank_ID = value;
            }
        }
        
        /// <summary>
        /// Bank_Account accepts null, the empty string, and any string up to 22 UTF-16 code units.
        /// </summary>
        [JsonIgnore]public string Bank_Account
        {
            get
            {
                return _Bank_Account;
            }
            set
            {
                // The length check runs before any assignment. A 23-character value therefore
                // throws and leaves both _Bank_Account and _Modified as they were, while a
                // 22-character value passes. Null skips the check through the short-circuit &&, so
                // clearing the column is always allowed.
                if ((value != null) && (value.Length > 22))
                {
                    // The exception names the underscore property even when the call came through
                    // BankAccount, so a caller catching it sees Bank_Account as the parameter
                    // name.
                    throw new System.ArgumentOutOfRangeException("Bank_Account", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Bank_Account.Length cannot be greater than 22.");
                }
                _Bank_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Setting BankAccount runs Bank_Account's setter, so the 22-character limit and its
        /// exception also apply to JSON input under this name.
        /// </summary>
        public string BankAccount
        {
            get
            {
                return Bank_Account;
            }
            set
            {
                Bank_Account = value;
            }
        }
        
        /// <summary>
        /// Width limit 25. For example, an 8-character value is stored and stamped, while a
        /// 26-character value throws before anything changes.
        /// </summary>
        [JsonIgnore]public string Account_Type
        {
            get
            {
                return _Account_Type;
            }
            set
            {
                // Length counts UTF-16 code units rather than visible characters. A 25-character
                // string containing one character outside the Basic Multilingual Plane therefore
                // measures 26 and is rejected.
                if ((value != null) && (value.Length > 25))
                {
                    throw new System.ArgumentOutOfRangeException("Account_Type", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Account_Type.Length cannot be greater than 25.");
                }
                _Account_Type = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string AccountType
        {
            get
            {
                return Account_Type;
            }
            set
            {
                Account_Type = value;
            }
        }
        
        /// <summary>
        /// Three states are possible: true, false, or null for no value. Nothing here links this
        /// flag to Prenote_Date, so setting one leaves the other unchanged.
        /// </summary>
        [JsonIgnore]public System.Nullable<bool> Prenote_Only
        {
            get
            {
                return _Prenote_Only;
            }
            set
            {
                _Prenote_Only = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PrenoteOnly
        {
            get
            {
                return Prenote_Only;
            }
            set
            {
                Prenote_Only = value;
            }
        }
        
        /// <summary>
        /// The date is stored exactly as given, with no conversion to UTC and no check of
        /// DateTime.Kind. _Modified, by contrast, is always UTC, so comparing the two directly can
        /// mix time bases.
        /// </summary>
        [JsonIgnore]public System.Nullable<System.DateTime> Prenote_Date
        {
            get
            {
                return _Prenote_Date;
            }
            set
            {
                _Prenote_Date = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<System.DateTime> PrenoteDate
        {
            get
            {
                return Prenote_Date;
            }
            set
            {
                Prenote_Date = value;
            }
        }
        
        /// <summary>
        /// Width limit 37: a 37-character title passes and a 38-character one throws.
        /// </summary>
        [JsonIgnore]public string Title_of_Account
        {
            get
            {
                return _Title_of_Account;
            }
            set
            {
                // Like every string check here, this compares only the length. Whitespace-only and
                // empty strings are stored as given, without trimming.
                if ((value != null) && (value.Length > 37))
                {
                    throw new System.ArgumentOutOfRangeException("Title_of_Account", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Title_of_Account.Length cannot be greater than 37.");
                }
                _Title_of_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string TitleofAccount
        {
            get
            {
                return Title_of_Account;
            }
            set
            {
                Title_of_Account = value;
            }
        }
        
        /// <summary>
        /// Width limit 23. It sits one above Bank_Account's 22, so each column keeps its own
        /// number, and copying a value between them can fail in one direction only.
        /// </summary>
        [JsonIgnore]public string Payment_Reference
        {
            get
            {
                return _Payment_Reference;
            }
            set
            {
                if ((value != null) && (value.Length > 23))
                {
                    throw new System.ArgumentOutOfRangeException("Payment_Reference", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Payment_Reference.Length cannot be greater than 23.");
                }
                _Payment_Reference = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string PaymentReference
        {
            get
            {
                return Payment_Reference;
            }
            set
            {
                Payment_Reference = value;
            }
        }
        
        /// <summary>
        /// This flag and Form_Type_1099 are independent. Setting either one neither requires nor
        /// changes the other.
        /// </summary>
        [JsonIgnore]public System.Nullable<bool> Receives_Form_1099
        {
            get
            {
                return _Receives_Form_1099;
            }
            set
            {
                _Receives_Form_1099 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> ReceivesForm1099
        {
            get
            {
                return Receives_Form_1099;
            }
            set
            {
                Receives_Form_1099 = value;
            }
        }
        
        /// <summary>
        /// Width limit 20. A 20-character ID passes; a 21-character one throws
        /// ArgumentOutOfRangeException with Recipient_ID as the parameter name.
        /// </summary>
        [JsonIgnore]public string Recipient_ID
        {
            get
            {
                return _Recipient_ID;
            }
            set
            {
                if ((value != null) && (value.Length > 20))
                {
                    throw new System.ArgumentOutOfRangeException("Recipient_ID", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Recipient_ID.Length cannot be greater than 20.");
                }
                _Recipient_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string RecipientID
        {
            get
            {
                return Recipient_ID;
            }
            set
            {
                Recipient_ID = value;
            }
        }
        
        /// <summary>
        /// Width limit 35, shared with the business name lines. A 36-character name throws before
        /// the field or _Modified changes.
        /// </summary>
        [JsonIgnore]public string Recipient_Tax_ID_Name
        {
            get
            {
                return _Recipient_Tax_ID_Name;
            }
            set
            {
                if ((value != null) && (value.Length > 35))
                {
                    throw new System.ArgumentOutOfRangeException("Recipient_Tax_ID_Name", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Recipient_Tax_ID_Name.Length cannot be greater than 35.");
                }
                _Recipient_Tax_ID_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string RecipientTaxIDName
        {
            get
            {
                return Recipient_Tax_ID_Name;
            }
            set
            {
                Recipient_Tax_ID_Name = value;
            }
        }
        
        /// <summary>
        /// Nullable flag with no validation. Any of true, false or null is stored, and each
        /// assignment stamps _Modified.
        /// </summary>
        [JsonIgnore]public System.Nullable<bool> Second_TIN_Notice
        {
            get
            {
                return _Second_TIN_Notice;
            }
            set
            {
                _Second_TIN_Notice = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> SecondTINNotice
        {
            get
            {
                return Second_TIN_Notice;
            }
            set
            {
                Second_TIN_Notice = value;
            }
        }
        
        /// <summary>
        /// Width limit 25. The value is free text, and no check restricts it to a fixed set of form
        /// types.
        /// </summary>
        [JsonIgnore]public string Form_Type_1099
        {
            get
            {
                return _Form_Type_1099;
            }
            set
            {
                // Null passes here as everywhere else, so a record may hold Receives_Form_1099
                // true with no form type.
                if ((value != null) && (value.Length > 25))
                {
                    throw new System.ArgumentOutOfRangeException("Form_Type_1099", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Form_Type_1099.Length cannot be greater than 25.");
                }
                _Form_Type_1099 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string FormType1099
        {
            get
            {
                return Form_Type_1099;
            }
            set
            {
                Form_Type_1099 = value;
            }
        }
        
        /// <summary>
        /// Nullable flag, stored and stamped like the other booleans, with no link to
        /// Gross_revenue.
        /// </summary>
        [JsonIgnore]public System.Nullable<bool> Gross_proceeds_to_atty
        {
            get
            {
                return _Gross_proceeds_to_atty;
            }
            set
            {
                _Gross_proceeds_to_atty = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> Grossproceedstoatty
        {
            get
            {
                return Gross_proceeds_to_atty;
            }
            set
            {
                Gross_proceeds_to_atty = value;
            }
        }
        
        /// <summary>
        /// Decimal values are stored with the scale they arrive with, because System.Decimal keeps
        /// trailing zeros. 10.5 and 10.50 are equal but stored as given, and no rounding is applied
        /// here.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Gross_revenue
        {
            get
            {
                return _Gross_revenue;
            }
            set
            {
                _Gross_revenue = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> Grossrevenue
        {
            get
            {
                return Gross_revenue;
            }
            set
            {
                Gross_revenue = value;
            }
        }
        
        /// <summary>
        /// This year, last year and next year amounts are separate fields. Setting one never shifts
        /// or recomputes the others, so any rollover between years must set each field in turn.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Amt_Paid_This_Yr_1099
        {
            get
            {
                return _Amt_Paid_This_Yr_1099;
            }
            set
            {
                _Amt_Paid_This_Yr_1099 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> AmtPaidThisYr1099
        {
            get
            {
                return Amt_Paid_This_Yr_1099;
            }
            set
            {
                Amt_Paid_This_Yr_1099 = value;
            }
        }
        
        /// <summary>
        /// Negative amounts are accepted, since the setter has no sign or range check.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Misc_Deduction2_Amt_Deducted_This_Yr
        {
            get
            {
                return _Misc_Deduction2_Amt_Deducted_This_Yr;
            }
            set
            {
                _Misc_Deduction2_Amt_Deducted_This_Yr = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> MiscDeduction2AmtDeductedThisYr
        {
            get
            {
                return Misc_Deduction2_Amt_Deducted_This_Yr;
            }
            set
            {
                Misc_Deduction2_Amt_Deducted_This_Yr = value;
            }
        }
        
        /// <summary>
        /// Last year's 1099 amount, stored as given and stamped on every set, like the other
        /// decimals here.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Amt_Paid_Last_Yr_1099
        {
            get
            {
                return _Amt_Paid_Last_Yr_1099;
            }
            set
            {
                _Amt_Paid_Last_Yr_1099 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> AmtPaidLastYr1099
        {
            get
            {
                return Amt_Paid_Last_Yr_1099;
            }
            set
            {
                Amt_Paid_Last_Yr_1099 = value;
            }
        }
        
        /// <summary>
        /// Stored independently of Amt_Paid_Last_Yr_1099. Nothing keeps the deduction below or in
        /// step with the paid amount.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Misc_Deduction2_Amt_Deducted_Last_Yr
        {
            get
            {
                return _Misc_Deduction2_Amt_Deducted_Last_Yr;
            }
            set
            {
                _Misc_Deduction2_Amt_Deducted_Last_Yr = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> MiscDeduction2AmtDeductedLastYr
        {
            get
            {
                return Misc_Deduction2_Amt_Deducted_Last_Yr;
            }
            set
            {
                Misc_Deduction2_Amt_Deducted_Last_Yr = value;
            }
        }
        
        /// <summary>
        /// Next year's counterpart of Amt_Paid_This_Yr_1099, with the same storage and timestamp
        /// behaviour.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Amt_Paid_Next_Yr_1099
        {
            get
            {
                return _Amt_Paid_Next_Yr_1099;
            }
            set
            {
                _Amt_Paid_Next_Yr_1099 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> AmtPaidNextYr1099
        {
            get
            {
                return Amt_Paid_Next_Yr_1099;
            }
            set
            {
                Amt_Paid_Next_Yr_1099 = value;
            }
        }
        
        /// <summary>
        /// As with the other misc-deduction fields, null, zero and negative values are all stored
        /// without complaint.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Misc_Deduction2_Amt_Deducted_Next_Yr
        {
            get
            {
                return _Misc_Deduction2_Amt_Deducted_Next_Yr;
            }
            set
            {
                _Misc_Deduction2_Amt_Deducted_Next_Yr = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> MiscDeduction2AmtDeductedNextYr
        {
            get
            {
                return Misc_Deduction2_Amt_Deducted_Next_Yr;
            }
            set
            {
                Misc_Deduction2_Amt_Deducted_Next_Yr = value;
            }
        }
        
        /// <summary>
        /// This flag sits apart from Receives_Form_1099. Both may be true, false or null together,
        /// because no rule links them.
        /// </summary>
        [JsonIgnore]public System.Nullable<bool> Receives_Form_T5018
        {
            get
            {
                return _Receives_Form_T5018;
            }
            set
            {
                _Receives_Form_T5018 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> ReceivesFormT5018
        {
            get
            {
                return Receives_Form_T5018;
            }
            set
            {
                Receives_Form_T5018 = value;
            }
        }
        
        /// <summary>
        /// Width limit 25, the same as Account_Type and Form_Type_1099.
        /// </summary>
        [JsonIgnore]public string Recipient_Type
        {
            get
            {
                return _Recipient_Type;
            }
            set
            {
                if ((value != null) && (value.Length > 25))
                {
                    throw new System.ArgumentOutOfRangeException("Recipient_Type", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Recipient_Type.Length cannot be greater than 25.");
                }
                _Recipient_Type = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string RecipientType
        {
            get
            {
                return Recipient_Type;
            }
            set
            {
                Recipient_Type = value;
            }
        }
        
        [JsonIgnore]public string Business_Name_Line_1
        {
            get
            {
                return _Business_Name_Line_1;
            }
            set
            {
                if ((value != null) && (value.Length > 35))
                {
                    throw new System.ArgumentOutOfRangeException("Business_Name_Line_1", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Business_Name_Line_1.Length cannot be greater than 35.");
                }
                _Business_Name_Line_1 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string BusinessNameLine1
        {
            get
            {
                return Business_Name_Line_1;
            }
            set
            {
                Business_Name_Line_1 = value;
            }
        }
        
        [JsonIgnore]public string Business_Name_Line_2
        {
            get
            {
                return _Business_Name_Line_2;
            }
            set
            {
                if ((value != null) && (value.Length > 35))
                {
                    throw new System.ArgumentOutOfRangeException("Business_Name_Line_2", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Business_Name_Line_2.Length cannot be greater than 35.");
                }
                _Business_Name_Line_2 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string BusinessNameLine2
        {
            get
            {
                return Business_Name_Line_2;
            }
            set
            {
                Business_Name_Line_2 = value;
            }
        }
        
        /// <summary>
        /// Width limit 17. For example, an 11-character first name passes, and an 18-character one
        /// throws.
        /// </summary>
        [JsonIgnore]public string First_Name
        {
            get
            {
                return _First_Name;
            }
            set
            {
                if ((value != null) && (value.Length > 17))
                {
                    throw new System.ArgumentOutOfRangeException("First_Name", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.First_Name.Length cannot be greater than 17.");
                }
                _First_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string FirstName
        {
            get
            {
                return First_Name;
            }
            set
            {
                First_Name = value;
            }
        }
        
        /// <summary>
        /// Width limit 6, so a value such as "J." passes and a 7-character value throws. No check
        /// limits it to a single letter.
        /// </summary>
        [JsonIgnore]public string Middle_Initial
        {
            get
            {
                return _Middle_Initial;
            }
            set
            {
                if ((value != null) && (value.Length > 6))
                {
                    throw new System.ArgumentOutOfRangeException("Middle_Initial", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Middle_Initial.Length cannot be greater than 6.");
                }
                _Middle_Initial = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string MiddleInitial
        {
            get
            {
                return Middle_Initial;
            }
            set
            {
                Middle_Initial = value;
            }
        }
        
        /// <summary>
        /// Width limit 25: a 25-character surname is stored, and a 26-character one is rejected
        /// before _Modified moves.
        /// </summary>
        [JsonIgnore]public string Last_Name
        {
            get
            {
                return _Last_Name;
            }
            set
            {
                if ((value != null) && (value.Length > 25))
                {
                    throw new System.ArgumentOutOfRangeException("Last_Name", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Last_Name.Length cannot be greater than 25.");
                }
                _Last_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string LastName
        {
            get
            {
                return Last_Name;
            }
            set
            {
                Last_Name = value;
            }
        }
        
        /// <summary>
        /// Width limit 20, the same as Recipient_ID. The two are still separate fields, and neither
        /// setter copies into the other.
        /// </summary>
        [JsonIgnore]public string Recipient_Account_Number
        {
            get
            {
                return _Recipient_Account_Number;
            }
            set
            {
                if ((value != null) && (value.Length > 20))
                {
                    throw new System.ArgumentOutOfRangeException("Recipient_Account_Number", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Recipient_Account_Number.Length cannot be greater than 20.");
                }
                _Recipient_Account_Number = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string RecipientAccountNumber
        {
            get
            {
                return Recipient_Account_Number;
            }
            set
            {
                Recipient_Account_Number = value;
            }
        }
        
        /// <summary>
        /// Stored as a long, so a number read from text loses its leading zeros. For example, a
        /// text value 012345678 becomes 12345678. Null remains distinct from 0.
        /// </summary>
        [JsonIgnore]public System.Nullable<long> Social_Insurance_Number
        {
            get
            {
                return _Social_Insurance_Number;
            }
            set
            {
                _Social_Insurance_Number = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<long> SocialInsuranceNumber
        {
            get
            {
                return Social_Insurance_Number;
            }
            set
            {
                Social_Insurance_Number = value;
            }
        }
        
        /// <summary>
        /// Setting an outstanding balance does not recompute it from other fields. No relation
        /// between Outstndg_Amount and Outstndg_Discount is enforced.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Outstndg_Amount
        {
            get
            {
                return _Outstndg_Amount;
            }
            set
            {
                _Outstndg_Amount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> OutstndgAmount
        {
            get
            {
                return Outstndg_Amount;
            }
            set
            {
                Outstndg_Amount = value;
            }
        }
        
        /// <summary>
        /// The discount may exceed the amount or be negative, since each setter checks nothing.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Outstndg_Discount
        {
            get
            {
                return _Outstndg_Discount;
            }
            set
            {
                _Outstndg_Discount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> OutstndgDiscount
        {
            get
            {
                return Outstndg_Discount;
            }
            set
            {
                Outstndg_Discount = value;
            }
        }
        
        /// <summary>
        /// Stored independently of Outstndg_Amount, so retainage is not subtracted from or added to
        /// it here.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Retainage_Being_Held
        {
            get
            {
                return _Retainage_Being_Held;
            }
            set
            {
                _Retainage_Being_Held = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> RetainageBeingHeld
        {
            get
            {
                return Retainage_Being_Held;
            }
            set
            {
                Retainage_Being_Held = value;
            }
        }
        
        /// <summary>
        /// A plain nullable decimal, with no link to YTD_Misc_Deduction or the yearly misc
        /// deduction fields.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Misc_Deduction_Withheld
        {
            get
            {
                return _Misc_Deduction_Withheld;
            }
            set
            {
                _Misc_Deduction_Withheld = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> MiscDeductionWithheld
        {
            get
            {
                return Misc_Deduction_Withheld;
            }
            set
            {
                Misc_Deduction_Withheld = value;
            }
        }
        
        /// <summary>
        /// Open credit-card payments are kept as a single stored figure, and nothing sums them from
        /// other columns.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Open_Payments_by_CC
        {
            get
            {
                return _Open_Payments_by_CC;
            }
            set
            {
                _Open_Payments_by_CC = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> OpenPaymentsbyCC
        {
            get
            {
                return Open_Payments_by_CC;
            }
            set
            {
                Open_Payments_by_CC = value;
            }
        }
        
        /// <summary>
        /// The setter only stores the number and never increments it. A caller issuing the next
        /// number must read, add one and write back, and each write stamps _Modified.
        /// </summary>
        [JsonIgnore]public System.Nullable<long> Last_Auto_Number_Used
        {
            get
            {
                return _Last_Auto_Number_Used;
            }
            set
            {
                _Last_Auto_Number_Used = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<long> LastAutoNumberUsed
        {
            get
            {
                return Last_Auto_Number_Used;
            }
            set
            {
                Last_Auto_Number_Used = value;
            }
        }
        
        /// <summary>
        /// Width limit 20. An invoice number of 21 characters throws, even though it came from
        /// outside this class.
        /// </summary>
        [JsonIgnore]public string Last_Invoice
        {
            get
            {
                return _Last_Invoice;
            }
            set
            {
                if ((value != null) && (value.Length > 20))
                {
                    throw new System.ArgumentOutOfRangeException("Last_Invoice", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Last_Invoice.Length cannot be greater than 20.");
                }
                _Last_Invoice = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string LastInvoice
        {
            get
            {
                return Last_Invoice;
            }
            set
            {
                Last_Invoice = value;
            }
        }
        
        /// <summary>
        /// Stored as given, like the other dates. Nothing keeps it consistent with Last_Invoice or
        /// Last_Inv_Amount, so updating a last invoice means setting all three.
        /// </summary>
        [JsonIgnore]public System.Nullable<System.DateTime> Last_Inv_Date
        {
            get
            {
                return _Last_Inv_Date;
            }
            set
            {
                _Last_Inv_Date = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<System.DateTime> LastInvDate
        {
            get
            {
                return Last_Inv_Date;
            }
            set
            {
                Last_Inv_Date = value;
            }
        }
        
        /// <summary>
        /// Setting this amount also stamps _Modified. Updating the three last-invoice fields in
        /// sequence therefore leaves _Modified at the time of the final set.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Last_Inv_Amount
        {
            get
            {
                return _Last_Inv_Amount;
            }
            set
            {
                _Last_Inv_Amount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastInvAmount
        {
            get
            {
                return Last_Inv_Amount;
            }
            set
            {
                Last_Inv_Amount = value;
            }
        }
        
        /// <summary>
        /// Width limit 15, narrower than Bank_Account's 22. A 16-character account accepted by
        /// Bank_Account is rejected here with ArgumentOutOfRangeException.
        /// </summary>
        [JsonIgnore]public string Last_Check_Bank_Acct
        {
            get
            {
                return _Last_Check_Bank_Acct;
            }
            set
            {
                if ((value != null) && (value.Length > 15))
                {
                    throw new System.ArgumentOutOfRangeException("Last_Check_Bank_Acct", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Last_Check_Bank_Acct.Length cannot be greater than 15.");
                }
                _Last_Check_Bank_Acct = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string LastCheckBankAcct
        {
            get
            {
                return Last_Check_Bank_Acct;
            }
            set
            {
                Last_Check_Bank_Acct = value;
            }
        }
        
        /// <summary>
        /// The check number is a nullable long. Leading zeros from a printed check number are not
        /// kept, and null means no check recorded.
        /// </summary>
        [JsonIgnore]public System.Nullable<long> Last_Check
        {
            get
            {
                return _Last_Check;
            }
            set
            {
                _Last_Check = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<long> LastCheck
        {
            get
            {
                return Last_Check;
            }
            set
            {
                Last_Check = value;
            }
        }
        
        /// <summary>
        /// The check date is stored without any check against Last_Inv_Date or the current time, so
        /// a date before the last invoice is accepted.
        /// </summary>
        [JsonIgnore]public System.Nullable<System.DateTime> Last_Check_Date
        {
            get
            {
                return _Last_Check_Date;
            }
            set
            {
                _Last_Check_Date = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<System.DateTime> LastCheckDate
        {
            get
            {
                return Last_Check_Date;
            }
            set
            {
                Last_Check_Date = value;
            }
        }
        
        /// <summary>
        /// No link to YTD_Paid. Recording a new check does not add its amount to the yearly totals.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Last_Check_Amount
        {
            get
            {
                return _Last_Check_Amount;
            }
            set
            {
                _Last_Check_Amount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastCheckAmount
        {
            get
            {
                return Last_Check_Amount;
            }
            set
            {
                Last_Check_Amount = value;
            }
        }
        
        /// <summary>
        /// Year-to-date totals are plain stored values. This class never accumulates them, so each
        /// change must be written as the new total.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> YTD_Amount
        {
            get
            {
                return _YTD_Amount;
            }
            set
            {
                _YTD_Amount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> YTDAmount
        {
            get
            {
                return YTD_Amount;
            }
            set
            {
                YTD_Amount = value;
            }
        }
        
        /// <summary>
        /// Nothing enforces that taken plus lost equals offered. For example, offered 100, taken 60
        /// and lost 30 are all stored as given.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> YTD_Discount_Offered
        {
            get
            {
                return _YTD_Discount_Offered;
            }
            set
            {
                _YTD_Discount_Offered = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> YTDDiscountOffered
        {
            get
            {
                return YTD_Discount_Offered;
            }
            set
            {
                YTD_Discount_Offered = value;
            }
        }
        
        [JsonIgnore]public System.Nullable<decimal> YTD_Discount_Taken
        {
            get
            {
                return _YTD_Discount_Taken;
            }
            set
            {
                _YTD_Discount_Taken = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> YTDDiscountTaken
        {
            get
            {
                return YTD_Discount_Taken;
            }
            set
            {
                YTD_Discount_Taken = value;
            }
        }
        
        /// <summary>
        /// Set on its own, like the other discount fields. Changing taken does not adjust lost.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> YTD_Discount_Lost
        {
            get
            {
                return _YTD_Discount_Lost;
            }
            set
            {
                _YTD_Discount_Lost = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> YTDDiscountLost
        {
            get
            {
                return YTD_Discount_Lost;
            }
            set
            {
                YTD_Discount_Lost = value;
            }
        }
        
        [JsonIgnore]public System.Nullable<decimal> YTD_Misc_Deduction
        {
            get
            {
                return _YTD_Misc_Deduction;
            }
            set
            {
                _YTD_Misc_Deduction = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> YTDMiscDeduction
        {
            get
            {
                return YTD_Misc_Deduction;
            }
            set
            {
                YTD_Misc_Deduction = value;
            }
        }
        
        /// <summary>
        /// YTD_Paid may exceed YTD_Amount or be negative, because the setter performs no
        /// comparison.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> YTD_Paid
        {
            get
            {
                return _YTD_Paid;
            }
            set
            {
                _YTD_Paid = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> YTDPaid
        {
            get
            {
                return YTD_Paid;
            }
            set
            {
                YTD_Paid = value;
            }
        }
        
        /// <summary>
        /// Last-year fields are separate from the YTD ones. Moving YTD totals here at year end
        /// means setting each field, and every set stamps _Modified again.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Last_Yr_Amount
        {
            get
            {
                return _Last_Yr_Amount;
            }
            set
            {
                _Last_Yr_Amount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastYrAmount
        {
            get
            {
                return Last_Yr_Amount;
            }
            set
            {
                Last_Yr_Amount = value;
            }
        }
        
        /// <summary>
        /// Last year's discount offered, stored and stamped like its YTD counterpart.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Last_Yr_Disc_Ofrd
        {
            get
            {
                return _Last_Yr_Disc_Ofrd;
            }
            set
            {
                _Last_Yr_Disc_Ofrd = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastYrDiscOfrd
        {
            get
            {
                return Last_Yr_Disc_Ofrd;
            }
            set
            {
                Last_Yr_Disc_Ofrd = value;
            }
        }
        
        [JsonIgnore]public System.Nullable<decimal> Last_Yr_Disc_Takn
        {
            get
            {
                return _Last_Yr_Disc_Takn;
            }
            set
            {
                _Last_Yr_Disc_Takn = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastYrDiscTakn
        {
            get
            {
                return Last_Yr_Disc_Takn;
            }
            set
            {
                Last_Yr_Disc_Takn = value;
            }
        }
        
        /// <summary>
        /// Kept independently of Last_Yr_Disc_Ofrd and Last_Yr_Disc_Takn, with no sum rule between
        /// them.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Last_Yr_Disc_Lost
        {
            get
            {
                return _Last_Yr_Disc_Lost;
            }
            set
            {
                _Last_Yr_Disc_Lost = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastYrDiscLost
        {
            get
            {
                return Last_Yr_Disc_Lost;
            }
            set
            {
                Last_Yr_Disc_Lost = value;
            }
        }
        
        [JsonIgnore]public System.Nullable<decimal> Last_Yr_Misc_Deduction
        {
            get
            {
                return _Last_Yr_Misc_Deduction;
            }
            set
            {
                _Last_Yr_Misc_Deduction = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastYrMiscDeduction
        {
            get
            {
                return Last_Yr_Misc_Deduction;
            }
            set
            {
                Last_Yr_Misc_Deduction = value;
            }
        }
        
        /// <summary>
        /// Last year's paid total, with no check against Last_Yr_Amount.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Last_Yr_Amt_Paid
        {
            get
            {
                return _Last_Yr_Amt_Paid;
            }
            set
            {
                _Last_Yr_Amt_Paid = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> LastYrAmtPaid
        {
            get
            {
                return Last_Yr_Amt_Paid;
            }
            set
            {
                Last_Yr_Amt_Paid = value;
            }
        }
        
        /// <summary>
        /// Next year's amount follows the same pattern. The underscore form is JSON-ignored, and
        /// each set stores the value before stamping _Modified with UTC now.
        /// </summary>
        [JsonIgnore]public System.Nullable<decimal> Next_Yr_Amount
        {
            get
            {
                return _Next_Yr_Amount;
            }
            set
            {
                _Next_Yr_Amount = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
    }
}

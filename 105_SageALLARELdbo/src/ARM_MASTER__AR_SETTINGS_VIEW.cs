/*
 * Holds one row of accounts-receivable settings as a record of nullable properties and loads it
 * through one stored procedure. Each underscored property setter first checks string length where
 * the column has a limit, then stores the value in its backing field and stamps _Modified with the
 * current UTC time, so _Modified always reflects the latest accepted assignment. Nearly every
 * underscored property is paired with a PascalCase alias that simply forwards to it, so writes
 * through either name pass the same checks. Most underscored names carry JsonIgnore, which leaves
 * the aliases as the names Newtonsoft writes. SelectHeader loads only the first row into a new
 * instance, while Select passes skip and take to the same procedure and fills a
 * PrimaryKeyContainer.
 */
using System;
using System.Data.SqlClient;
using Sage.SQL;
namespace Sage.ALLAREL.dbo
{
    public partial class ARM_MASTER__AR_SETTINGS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Alias that reads and writes Finance_Charge_Account directly, so any validation and
        /// _Modified stamping in that property's setter also happen when callers use this name.
        /// </summary>
        public String FinanceChargeAccount { get { return Finance_Charge_Account; } set { Finance_Charge_Account = value; } }
        /// <summary>
        /// JsonIgnore keeps the underscored name out of Newtonsoft output; the value still appears
        /// in JSON through the MiscReceiptAccount alias, which has no such attribute.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public String Misc_Receipt_Account
        {
            // Returns the backing field exactly as stored, which may be null when no value has
            // been assigned or a null was assigned.
            get { return this._Misc_Receipt_Account; }
            set
            {
                // Null and the empty string both pass; only a value longer than 15 characters
                // throws. Length counts UTF-16 chars, so a 15-character account string is accepted
                // and a 16-character one is rejected. The throw comes before the assignment, so a
                // rejected value leaves both the field and _Modified unchanged.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Misc_Receipt_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Misc_Receipt_Account.Length cannot be greater than 15."); }
                this._Misc_Receipt_Account = value;
                // Stamped on every accepted set, even when the new value equals the old one,
                // because the setter never compares them.
                this._Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Forwards to Misc_Receipt_Account, so writes through this alias are subject to the same
        /// 15-character limit and timestamp update.
        /// </summary>
        public String MiscReceiptAccount { get { return Misc_Receipt_Account; } set { Misc_Receipt_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Writeoff_Account
        {
            get { return this._Writeoff_Account; }
            set
            {
                // Same 15-character ceiling as the other account strings. The exception's
                // parameter name is the property name, which lets a caller that catches
                // ArgumentOutOfRangeException tell which field refused the value.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Writeoff_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Writeoff_Account.Length cannot be greater than 15."); }
                this._Writeoff_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias for Writeoff_Account; it adds no logic of its own, so changes to the limit belong
        /// in the underscored setter.
        /// </summary>
        public String WriteoffAccount { get { return Writeoff_Account; } set { Writeoff_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Bad_Debt_Account
        {
            get { return this._Bad_Debt_Account; }
            set
            {
                // A value such as a 20-character code throws here, and the record keeps whatever
                // Bad_Debt_Account held before.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Bad_Debt_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Bad_Debt_Account.Length cannot be greater than 15."); }
                this._Bad_Debt_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String BadDebtAccount { get { return Bad_Debt_Account; } set { Bad_Debt_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Customer_Credit_Account
        {
            get { return this._Customer_Credit_Account; }
            set
            {
                // Customer credit account string limited to 15 characters, validated before the
                // store like the other account properties.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Customer_Credit_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Customer_Credit_Account.Length cannot be greater than 15."); }
                this._Customer_Credit_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String CustomerCreditAccount { get { return Customer_Credit_Account; } set { Customer_Credit_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Customer_Charge_Account
        {
            get { return this._Customer_Charge_Account; }
            set
            {
                // Customer charge account string follows the same rule: null allowed, more than 15
                // characters throws.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Customer_Charge_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Customer_Charge_Account.Length cannot be greater than 15."); }
                this._Customer_Charge_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String CustomerChargeAccount { get { return Customer_Charge_Account; } set { Customer_Charge_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Refund_Account
        {
            get { return this._Refund_Account; }
            set
            {
                // Refund account string; limit and order of checks match the other account
                // setters, so a change to one limit does not carry over to the others.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Refund_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Refund_Account.Length cannot be greater than 15."); }
                this._Refund_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String RefundAccount { get { return Refund_Account; } set { Refund_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String NSF_Bank_Charge_Account
        {
            get { return this._NSF_Bank_Charge_Account; }
            set
            {
                // NSF bank charge account string, limited to 15 characters with the check ahead of
                // the assignment.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("NSF_Bank_Charge_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.NSF_Bank_Charge_Account.Length cannot be greater than 15."); }
                this._NSF_Bank_Charge_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String NSFBankChargeAccount { get { return NSF_Bank_Charge_Account; } set { NSF_Bank_Charge_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Finance_Charge_Writeoff_Account
        {
            get { return this._Finance_Charge_Writeoff_Account; }
            set
            {
                // Finance charge write-off account string, again capped at 15 characters.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Finance_Charge_Writeoff_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Finance_Charge_Writeoff_Account.Length cannot be greater than 15."); }
                this._Finance_Charge_Writeoff_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String FinanceChargeWriteoffAccount { get { return Finance_Charge_Writeoff_Account; } set { Finance_Charge_Writeoff_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Reserved_Revenue_Account
        {
            get { return this._Reserved_Revenue_Account; }
            set
            {
                // Reserved revenue account string with the same 15-character check.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Reserved_Revenue_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Reserved_Revenue_Account.Length cannot be greater than 15."); }
                this._Reserved_Revenue_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String ReservedRevenueAccount { get { return Reserved_Revenue_Account; } set { Reserved_Revenue_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Customer_Cash_Receipt_Revenue_Account
        {
            get { return this._Customer_Cash_Receipt_Revenue_Account; }
            set
            {
                // Cash receipt revenue account string; the 15-character limit is enforced only on
                // set, not when the value is read back.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Customer_Cash_Receipt_Revenue_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Customer_Cash_Receipt_Revenue_Account.Length cannot be greater than 15."); }
                this._Customer_Cash_Receipt_Revenue_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String CustomerCashReceiptRevenueAccount { get { return Customer_Cash_Receipt_Revenue_Account; } set { Customer_Cash_Receipt_Revenue_Account = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Customer_Adjustment_Revenue_Account
        {
            get { return this._Customer_Adjustment_Revenue_Account; }
            set
            {
                // Adjustment revenue account string capped at 15 characters.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Customer_Adjustment_Revenue_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Customer_Adjustment_Revenue_Account.Length cannot be greater than 15."); }
                this._Customer_Adjustment_Revenue_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String CustomerAdjustmentRevenueAccount { get { return Customer_Adjustment_Revenue_Account; } set { Customer_Adjustment_Revenue_Account = value; } }
        /// <summary>
        /// Unlike the account properties around it, this one has no JsonIgnore attribute and no
        /// PascalCase alias follows it, so under Newtonsoft's default handling it is serialized
        /// under this underscored name.
        /// </summary>
        public String Overbilled_Retainage_Rev_Account
        {
            get { return this._Overbilled_Retainage_Rev_Account; }
            set
            {
                // Same 15-character limit as the other account strings, checked before the field
                // changes.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Overbilled_Retainage_Rev_Account", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Overbilled_Retainage_Rev_Account.Length cannot be greater than 15."); }
                this._Overbilled_Retainage_Rev_Account = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        [Newtonsoft.Json.JsonIgnore()]
        public String Intercompany_Payable
        {
            get { return this._Intercompany_Payable; }
            set
            {
                // Intercompany payable string, limited to 15 characters like the account fields
                // above.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Intercompany_Payable", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Intercompany_Payable.Length cannot be greater than 15."); }
                this._Intercompany_Payable = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String IntercompanyPayable { get { return Intercompany_Payable; } set { Intercompany_Payable = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Intercompany_Receivable
        {
            get { return this._Intercompany_Receivable; }
            set
            {
                // Intercompany receivable string, limited to 15 characters; null clears it without
                // error.
                if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Intercompany_Receivable", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Intercompany_Receivable.Length cannot be greater than 15."); }
                this._Intercompany_Receivable = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String IntercompanyReceivable { get { return Intercompany_Receivable; } set { Intercompany_Receivable = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Byte? Invoice_GL_Journal
        {
            // Byte? holds only 0 to 255 or null, so the setter adds no range check of its own.
            get { return this._Invoice_GL_Journal; }
            set
            {
                // Assigned without validation; null is stored as is and still updates _Modified.
                this._Invoice_GL_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Byte? InvoiceGLJournal { get { return Invoice_GL_Journal; } set { Invoice_GL_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Byte? Cash_Receipt_GL_Journal
        {
            get { return this._Cash_Receipt_GL_Journal; }
            set
            {
                // Cash receipt journal number, stored unchecked within the Byte range.
                this._Cash_Receipt_GL_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Byte? CashReceiptGLJournal { get { return Cash_Receipt_GL_Journal; } set { Cash_Receipt_GL_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Byte? Adjustment_GL_Journal
        {
            get { return this._Adjustment_GL_Journal; }
            set
            {
                // Adjustment journal number, stored unchecked within the Byte range.
                this._Adjustment_GL_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Byte? AdjustmentGLJournal { get { return Adjustment_GL_Journal; } set { Adjustment_GL_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Byte? Bill_Retainage_GL_Journal
        {
            get { return this._Bill_Retainage_GL_Journal; }
            set
            {
                // Retainage billing journal number, stored unchecked within the Byte range.
                this._Bill_Retainage_GL_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Byte? BillRetainageGLJournal { get { return Bill_Retainage_GL_Journal; } set { Bill_Retainage_GL_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Byte? Finance_Charge_GL_Journal
        {
            get { return this._Finance_Charge_GL_Journal; }
            set
            {
                // Finance charge journal number, stored unchecked within the Byte range.
                this._Finance_Charge_GL_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Byte? FinanceChargeGLJournal { get { return Finance_Charge_GL_Journal; } set { Finance_Charge_GL_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Allow_SM_Invoice_Changes
        {
            // Boolean? keeps null, false and true apart; a reader calling GetValueOrDefault gets
            // false for null, which hides the difference between unset and false.
            get { return this._Allow_SM_Invoice_Changes; }
            set
            {
                // No validation for flags: any of the three states is accepted and stamps
                // _Modified.
                this._Allow_SM_Invoice_Changes = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? AllowSMInvoiceChanges { get { return Allow_SM_Invoice_Changes; } set { Allow_SM_Invoice_Changes = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Allow_BL_Invoice_Changes
        {
            get { return this._Allow_BL_Invoice_Changes; }
            set
            {
                this._Allow_BL_Invoice_Changes = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? AllowBLInvoiceChanges { get { return Allow_BL_Invoice_Changes; } set { Allow_BL_Invoice_Changes = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Retain_voided_activity
        {
            get { return this._Retain_voided_activity; }
            set
            {
                this._Retain_voided_activity = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias keeps the underscored name's lower-case letters as they stand and forwards to
        /// Retain_voided_activity.
        /// </summary>
        public Boolean? Retainvoidedactivity { get { return Retain_voided_activity; } set { Retain_voided_activity = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Allow_Cash_Receipt_Dist
        {
            get { return this._Allow_Cash_Receipt_Dist; }
            set
            {
                this._Allow_Cash_Receipt_Dist = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? AllowCashReceiptDist { get { return Allow_Cash_Receipt_Dist; } set { Allow_Cash_Receipt_Dist = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Apply_Cash_Receipt_to_Invoice
        {
            get { return this._Apply_Cash_Receipt_to_Invoice; }
            set
            {
                this._Apply_Cash_Receipt_to_Invoice = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? ApplyCashReceipttoInvoice { get { return Apply_Cash_Receipt_to_Invoice; } set { Apply_Cash_Receipt_to_Invoice = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Primary_ID
        {
            get { return this._Primary_ID; }
            set
            {
                // Identifier strings allow up to 25 characters, a wider limit than the 15 used for
                // accounts; a 26-character value throws before anything is stored.
                if (value != null && value.Length > 25) { throw new System.ArgumentOutOfRangeException("Primary_ID", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Primary_ID.Length cannot be greater than 25."); }
                this._Primary_ID = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String PrimaryID { get { return Primary_ID; } set { Primary_ID = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Generation_Level
        {
            get { return this._Generation_Level; }
            set
            {
                // Generation level string limited to 25 characters, checked before assignment.
                if (value != null && value.Length > 25) { throw new System.ArgumentOutOfRangeException("Generation_Level", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Generation_Level.Length cannot be greater than 25."); }
                this._Generation_Level = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String GenerationLevel { get { return Generation_Level; } set { Generation_Level = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Decimal? Min_Balance_for_Finance_Charge
        {
            // Decimal? values are stored without a range check, so zero, negative amounts or null
            // are all accepted here.
            get { return this._Min_Balance_for_Finance_Charge; }
            set
            {
                this._Min_Balance_for_Finance_Charge = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Decimal? MinBalanceforFinanceCharge { get { return Min_Balance_for_Finance_Charge; } set { Min_Balance_for_Finance_Charge = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Decimal? Minimum_Finance_Charge
        {
            get { return this._Minimum_Finance_Charge; }
            set
            {
                // Minimum finance charge is stored independently of the minimum balance; nothing
                // here requires one to be smaller or larger than the other.
                this._Minimum_Finance_Charge = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Decimal? MinimumFinanceCharge { get { return Minimum_Finance_Charge; } set { Minimum_Finance_Charge = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String First_Period_Past_Due
        {
            get { return this._First_Period_Past_Due; }
            set
            {
                // Past-due period string limited to 25 characters.
                if (value != null && value.Length > 25) { throw new System.ArgumentOutOfRangeException("First_Period_Past_Due", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.First_Period_Past_Due.Length cannot be greater than 25."); }
                this._First_Period_Past_Due = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String FirstPeriodPastDue { get { return First_Period_Past_Due; } set { First_Period_Past_Due = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Age_Finance_Charge
        {
            get { return this._Age_Finance_Charge; }
            set
            {
                this._Age_Finance_Charge = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? AgeFinanceCharge { get { return Age_Finance_Charge; } set { Age_Finance_Charge = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Finance_Charge_Rate_Type
        {
            get { return this._Finance_Charge_Rate_Type; }
            set
            {
                // Rate type string limited to 25 characters; nothing in this class ties it to the
                // percentage or flat rate values below.
                if (value != null && value.Length > 25) { throw new System.ArgumentOutOfRangeException("Finance_Charge_Rate_Type", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Finance_Charge_Rate_Type.Length cannot be greater than 25."); }
                this._Finance_Charge_Rate_Type = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String FinanceChargeRateType { get { return Finance_Charge_Rate_Type; } set { Finance_Charge_Rate_Type = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Decimal? Finance_Charge_Percentage_Rate
        {
            get { return this._Finance_Charge_Percentage_Rate; }
            set
            {
                // Percentage rate is stored as given without any scaling, so whatever scale the
                // caller uses is kept.
                this._Finance_Charge_Percentage_Rate = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Decimal? FinanceChargePercentageRate { get { return Finance_Charge_Percentage_Rate; } set { Finance_Charge_Percentage_Rate = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Decimal? Finance_Charge_Flat_Rate
        {
            get { return this._Finance_Charge_Flat_Rate; }
            set
            {
                // Flat rate is stored alongside the percentage rate; both can hold values at once,
                // since no setter clears the other.
                this._Finance_Charge_Flat_Rate = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Decimal? FinanceChargeFlatRate { get { return Finance_Charge_Flat_Rate; } set { Finance_Charge_Flat_Rate = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Finance_Charge_Tax_Group
        {
            get { return this._Finance_Charge_Tax_Group; }
            set
            {
                // Tax group string has the narrowest limit here, 11 characters, so a 12-character
                // value throws.
                if (value != null && value.Length > 11) { throw new System.ArgumentOutOfRangeException("Finance_Charge_Tax_Group", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Finance_Charge_Tax_Group.Length cannot be greater than 11."); }
                this._Finance_Charge_Tax_Group = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String FinanceChargeTaxGroup { get { return Finance_Charge_Tax_Group; } set { Finance_Charge_Tax_Group = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Include_Sales_Tax
        {
            get { return this._Include_Sales_Tax; }
            set
            {
                this._Include_Sales_Tax = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? IncludeSalesTax { get { return Include_Sales_Tax; } set { Include_Sales_Tax = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public Boolean? Include_Finance_Charge
        {
            get { return this._Include_Finance_Charge; }
            set
            {
                // Flag stored as given; null is distinct from false.
                this._Include_Finance_Charge = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public Boolean? IncludeFinanceCharge { get { return Include_Finance_Charge; } set { Include_Finance_Charge = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public DateTime? Last_Finance_Charge_Generation_Date
        {
            get { return this._Last_Finance_Charge_Generation_Date; }
            set
            {
                // Stored with whatever DateTimeKind the caller passes; unlike _Modified, which
                // always uses UTC, no conversion is made.
                this._Last_Finance_Charge_Generation_Date = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public DateTime? LastFinanceChargeGenerationDate { get { return Last_Finance_Charge_Generation_Date; } set { Last_Finance_Charge_Generation_Date = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Adjust_Receivables_Form
        {
            get { return this._Adjust_Receivables_Form; }
            set
            {
                // Form and journal strings allow up to 260 characters, the widest limit in this
                // class; 261 characters throw.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Adjust_Receivables_Form", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Adjust_Receivables_Form.Length cannot be greater than 260."); }
                this._Adjust_Receivables_Form = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String AdjustReceivablesForm { get { return Adjust_Receivables_Form; } set { Adjust_Receivables_Form = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Enter_Cash_Receipt_Journal
        {
            get { return this._Enter_Cash_Receipt_Journal; }
            set
            {
                // Cash receipt journal string capped at 260 characters.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Enter_Cash_Receipt_Journal", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Enter_Cash_Receipt_Journal.Length cannot be greater than 260."); }
                this._Enter_Cash_Receipt_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String EnterCashReceiptJournal { get { return Enter_Cash_Receipt_Journal; } set { Enter_Cash_Receipt_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Adjust_Recevables_Journal
        {
            get { return this._Adjust_Recevables_Journal; }
            set
            {
                // Property name is used as it stands; it is checked against the same 260-character
                // limit as the other journal strings.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Adjust_Recevables_Journal", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Adjust_Recevables_Journal.Length cannot be greater than 260."); }
                this._Adjust_Recevables_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String AdjustRecevablesJournal { get { return Adjust_Recevables_Journal; } set { Adjust_Recevables_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Enter_Invoice_Journal
        {
            get { return this._Enter_Invoice_Journal; }
            set
            {
                // Invoice journal string capped at 260 characters.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Enter_Invoice_Journal", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Enter_Invoice_Journal.Length cannot be greater than 260."); }
                this._Enter_Invoice_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String EnterInvoiceJournal { get { return Enter_Invoice_Journal; } set { Enter_Invoice_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Age_Balances_Journal
        {
            get { return this._Age_Balances_Journal; }
            set
            {
                // Balance aging journal string capped at 260 characters.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Age_Balances_Journal", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Age_Balances_Journal.Length cannot be greater than 260."); }
                this._Age_Balances_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String AgeBalancesJournal { get { return Age_Balances_Journal; } set { Age_Balances_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Bill_Retainage_Journal
        {
            get { return this._Bill_Retainage_Journal; }
            set
            {
                // Retainage journal string capped at 260 characters.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Bill_Retainage_Journal", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Bill_Retainage_Journal.Length cannot be greater than 260."); }
                this._Bill_Retainage_Journal = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String BillRetainageJournal { get { return Bill_Retainage_Journal; } set { Bill_Retainage_Journal = value; } }
        [Newtonsoft.Json.JsonIgnore()]
        public String Bill_Retainage_Form
        {
            get { return this._Bill_Retainage_Form; }
            set
            {
                // Retainage form string capped at 260 characters, the last length-checked property
                // in this class.
                if (value != null && value.Length > 260) { throw new System.ArgumentOutOfRangeException("Bill_Retainage_Form", "Sage.SUDA.dbo.ARM_MASTER__AR_SETTINGS_VIEW.Bill_Retainage_Form.Length cannot be greater than 260."); }
                this._Bill_Retainage_Form = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        public String BillRetainageForm { get { return Bill_Retainage_Form; } set { Bill_Retainage_Form = value; } }
        #region Methods
        /// <summary>
        /// Returns a new instance filled from the first row the procedure yields, or null when it
        /// yields none.
        /// </summary>
        public static ARM_MASTER__AR_SETTINGS_VIEW SelectHeader(Sage.SQL.Transaction transaction)
        {
            // The command comes from the caller's transaction, so the read runs inside whatever
            // transaction the caller opened and is responsible for.
            using (var c = transaction.CreateCommand())
            {
                // Skip 0 with take 1 asks the procedure for just the first row, the same paging
                // parameters Select passes in general form.
                c.SetParameter("_Skip", 0);
                c.SetParameter("_Take", 1);
                // The same procedure name is used by Select, so both methods agree on which rows
                // exist and in what order.
                using (var r = c.ExecuteStoredProcedure("[dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦S]"))
                {
                    // HasRows is checked first and the && short-circuits, so Read is not called on
                    // an empty result and control falls through to return null.
                    if (r.HasRows && r.Read())
                    {
                        var item = new ARM_MASTER__AR_SETTINGS_VIEW();
                        // The reader, positioned on the first row, is handed to Read together with
                        // the fresh instance to fill.
                        Read(r, item);
                        // Returning from inside both using blocks still disposes the reader and
                        // then the command.
                        return item;
                    }
                }
            }
            // Reached only when the procedure returned no row, so callers must handle null.
            return null;
        }
        /// <summary>
        /// The default take is int.MaxValue, so with defaults every row from the first onward is
        /// requested. For example, skip 20 and take 10 pass 20 and 10 straight to the procedure's
        /// _Skip and _Take parameters.
        /// </summary>
        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = 2147483647)
        {
            // The container is created before the query, so an empty result returns an empty
            // container, never null.
            var item = new PrimaryKeyContainer();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var r = c.ExecuteStoredProcedure("[dbo].[ARM_MASTER__AR_SETTINGS_VIEW¦S]"))
                {
                    // Unlike SelectHeader, no row is advanced here; Read with a
                    // PrimaryKeyContainer receives the reader before any row is read and is called
                    // only when rows exist.
                    if (r.HasRows)
                    {
                        Read(r, item);
                    }
                }
            }
            // Cleared after loading, even when no rows came back, so a freshly selected container
            // does not count as having unsaved changes.
            item._Dirty = false;
            return item;
        }
        #endregion
    }
}

namespace Sage.ALLAREL.dbo
{
    using System;
    
    public partial class APM_MASTER__AP_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Every underscored property here carries JsonIgnore, so Json.NET reads and writes each
        /// value only under the PascalCase alias that follows it. The underscored name never
        /// appears in JSON, and renaming an alias changes the serialized key.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Use_Default_Payment_Type_type_5
        {
            get
            {
                // The stored value is returned as is, including null. Callers must treat null
                // apart from false, because no setter here replaces null with a default.
                return _Use_Default_Payment_Type_type_5;
            }
            set
            {
                _Use_Default_Payment_Type_type_5 = value;
                // Every assignment restamps _Modified, even when the new value equals the old one
                // or is null. A later timestamp therefore shows that a set happened, not that the
                // stored data changed.
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// The alias has no state of its own and routes through the underscored property. A value
        /// set here still stamps _Modified and, for string members, still passes the same length
        /// check.
        /// </summary>
        public System.Nullable<bool> UseDefaultPaymentTypetype5
        {
            get
            {
                return this.Use_Default_Payment_Type_type_5;
            }
            set
            {
                // This goes through the property, not the backing field. Writing
                // _Use_Default_Payment_Type_type_5 directly would skip the _Modified stamp.
                this.Use_Default_Payment_Type_type_5 = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Default_Misc_Entry_1
        {
            get
            {
                return _Default_Misc_Entry_1;
            }
            set
            {
                // Length counts UTF-16 code units, not visible characters. Fourteen letters plus
                // one emoji give a Length of 16 and are rejected. Null and the empty string both
                // pass, because the test runs only on a non-null value.
                if(value != null && value.Length > 15)
                {
                    // The throw happens before anything is stored, so a refused value leaves the
                    // old field value and _Modified both untouched. The parameter name is the
                    // underscored one, even when the caller went through the DefaultMiscEntry1
                    // alias.
                    throw new System.ArgumentOutOfRangeException("Default_Misc_Entry_1", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Default_Misc_Entry_1.Length cannot be greater than 15.");
                }
                // The order is check, store, then stamp. Keeping it this way means _Modified never
                // moves for a value that was refused.
                _Default_Misc_Entry_1 = value;
                // _Modified is taken from the UTC clock. Any comparison against it must also use
                // UTC values; a local DateTime.Now would be off by the machine's offset.
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string DefaultMiscEntry1
        {
            get
            {
                return this.Default_Misc_Entry_1;
            }
            set
            {
                this.Default_Misc_Entry_1 = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Default_Misc_Entry_2
        {
            get
            {
                return _Default_Misc_Entry_2;
            }
            set
            {
                // The second misc entry keeps the same 15-unit limit as the first. A value valid
                // for one is valid for the other.
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Default_Misc_Entry_2", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Default_Misc_Entry_2.Length cannot be greater than 15.");
                }
                _Default_Misc_Entry_2 = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string DefaultMiscEntry2
        {
            get
            {
                return this.Default_Misc_Entry_2;
            }
            set
            {
                this.Default_Misc_Entry_2 = value;
            }
        }

        /// <summary>
        /// This and the flags that follow are three-state. True, false and null are each stored and
        /// returned unchanged, and none of them is validated.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Print_Check_Register
        {
            get
            {
                return _Print_Check_Register;
            }
            set
            {
                _Print_Check_Register = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PrintCheckRegister
        {
            get
            {
                return this.Print_Check_Register;
            }
            set
            {
                this.Print_Check_Register = value;
            }
        }

        /// <summary>
        /// The alias PrintInvoicesonRegstr keeps the lower-case "on" and the short "Regstr". JSON
        /// payloads must use that exact spelling for this value to bind.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Print_Invoices_on_Regstr
        {
            get
            {
                return _Print_Invoices_on_Regstr;
            }
            set
            {
                _Print_Invoices_on_Regstr = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PrintInvoicesonRegstr
        {
            get
            {
                return this.Print_Invoices_on_Regstr;
            }
            set
            {
                this.Print_Invoices_on_Regstr = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Print_Stub_Carbons
        {
            get
            {
                return _Print_Stub_Carbons;
            }
            set
            {
                _Print_Stub_Carbons = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PrintStubCarbons
        {
            get
            {
                return this.Print_Stub_Carbons;
            }
            set
            {
                this.Print_Stub_Carbons = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Using_Laser_Forms
        {
            get
            {
                return _Using_Laser_Forms;
            }
            set
            {
                _Using_Laser_Forms = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> UsingLaserForms
        {
            get
            {
                return this.Using_Laser_Forms;
            }
            set
            {
                this.Using_Laser_Forms = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Using_MICR_Encoding
        {
            get
            {
                return _Using_MICR_Encoding;
            }
            set
            {
                _Using_MICR_Encoding = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> UsingMICREncoding
        {
            get
            {
                return this.Using_MICR_Encoding;
            }
            set
            {
                this.Using_MICR_Encoding = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Update_last_Check
        {
            get
            {
                return _Update_last_Check;
            }
            set
            {
                _Update_last_Check = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> UpdatelastCheck
        {
            get
            {
                return this.Update_last_Check;
            }
            set
            {
                this.Update_last_Check = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Update_Last_Quick_Check
        {
            get
            {
                return _Update_Last_Quick_Check;
            }
            set
            {
                _Update_Last_Quick_Check = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> UpdateLastQuickCheck
        {
            get
            {
                return this.Update_Last_Quick_Check;
            }
            set
            {
                this.Update_Last_Quick_Check = value;
            }
        }

        /// <summary>
        /// This journal name allows 25 code units, not the 15 used by the misc entries above. A
        /// 25-character value is stored and a 26-character one throws.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string ManualQuick_Checks_Journal
        {
            get
            {
                return _ManualQuick_Checks_Journal;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("ManualQuick_Checks_Journal", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.ManualQuick_Checks_Journal.Length cannot be greater than 25.");
                }
                _ManualQuick_Checks_Journal = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string ManualQuickChecksJournal
        {
            get
            {
                return this.ManualQuick_Checks_Journal;
            }
            set
            {
                this.ManualQuick_Checks_Journal = value;
            }
        }

        /// <summary>
        /// Like the other flags, assigning null here is accepted and still counts as a modification
        /// for _Modified.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Use_Trust_Accounting
        {
            get
            {
                return _Use_Trust_Accounting;
            }
            set
            {
                _Use_Trust_Accounting = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> UseTrustAccounting
        {
            get
            {
                return this.Use_Trust_Accounting;
            }
            set
            {
                this.Use_Trust_Accounting = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Summarized_Desc
        {
            get
            {
                return _Summarized_Desc;
            }
            set
            {
                // 35 is the widest text limit in this class. A 35-character description is stored,
                // and one of 36 throws before any field changes.
                if(value != null && value.Length > 35)
                {
                    throw new System.ArgumentOutOfRangeException("Summarized_Desc", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Summarized_Desc.Length cannot be greater than 35.");
                }
                _Summarized_Desc = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string SummarizedDesc
        {
            get
            {
                return this.Summarized_Desc;
            }
            set
            {
                this.Summarized_Desc = value;
            }
        }

        /// <summary>
        /// This field allows 25, unlike the 15-unit account fields that follow it. Copying a
        /// neighbouring setter here would tighten the limit and reject values that pass today.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Lien_Waiver_Accum
        {
            get
            {
                return _Lien_Waiver_Accum;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("Lien_Waiver_Accum", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Lien_Waiver_Accum.Length cannot be greater than 25.");
                }
                _Lien_Waiver_Accum = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string LienWaiverAccum
        {
            get
            {
                return this.Lien_Waiver_Accum;
            }
            set
            {
                this.Lien_Waiver_Accum = value;
            }
        }

        /// <summary>
        /// The test is strictly greater than 15. A value of exactly 15 code units is stored, and
        /// the first refused length is 16. The same boundary holds for every account field below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string AP_Payable_Account
        {
            get
            {
                return _AP_Payable_Account;
            }
            set
            {
                // Padding a value to the column width before assigning counts toward the limit.
                // Fifteen characters plus one trailing space make 16 and throw.
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("AP_Payable_Account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.AP_Payable_Account.Length cannot be greater than 15.");
                }
                _AP_Payable_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string APPayableAccount
        {
            get
            {
                return this.AP_Payable_Account;
            }
            set
            {
                this.AP_Payable_Account = value;
            }
        }

        /// <summary>
        /// Credit card, commitment, PO and retainage payable accounts each carry their own copy of
        /// the 15-unit check. Changing the limit in one setter leaves the others unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Credit_Card_Payable_Account
        {
            get
            {
                return _Credit_Card_Payable_Account;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Credit_Card_Payable_Account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Credit_Card_Payable_Account.Length cannot be greater than 15.");
                }
                _Credit_Card_Payable_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string CreditCardPayableAccount
        {
            get
            {
                return this.Credit_Card_Payable_Account;
            }
            set
            {
                this.Credit_Card_Payable_Account = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Commitment_Payable_Acct
        {
            get
            {
                return _Commitment_Payable_Acct;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Commitment_Payable_Acct", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Commitment_Payable_Acct.Length cannot be greater than 15.");
                }
                _Commitment_Payable_Acct = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string CommitmentPayableAcct
        {
            get
            {
                return this.Commitment_Payable_Acct;
            }
            set
            {
                this.Commitment_Payable_Acct = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string PO_Payable_Account
        {
            get
            {
                return _PO_Payable_Account;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("PO_Payable_Account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.PO_Payable_Account.Length cannot be greater than 15.");
                }
                _PO_Payable_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string POPayableAccount
        {
            get
            {
                return this.PO_Payable_Account;
            }
            set
            {
                this.PO_Payable_Account = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Retainage_Payable_Account
        {
            get
            {
                return _Retainage_Payable_Account;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Retainage_Payable_Account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Retainage_Payable_Account.Length cannot be greater than 15.");
                }
                _Retainage_Payable_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string RetainagePayableAccount
        {
            get
            {
                return this.Retainage_Payable_Account;
            }
            set
            {
                this.Retainage_Payable_Account = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Discount_Account
        {
            get
            {
                return _Discount_Account;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Discount_Account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Discount_Account.Length cannot be greater than 15.");
                }
                _Discount_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string DiscountAccount
        {
            get
            {
                return this.Discount_Account;
            }
            set
            {
                this.Discount_Account = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Misc_Deduction_Account
        {
            get
            {
                return _Misc_Deduction_Account;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Misc_Deduction_Account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Misc_Deduction_Account.Length cannot be greater than 15.");
                }
                _Misc_Deduction_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string MiscDeductionAccount
        {
            get
            {
                return this.Misc_Deduction_Account;
            }
            set
            {
                this.Misc_Deduction_Account = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Misc_Deduction2_account
        {
            get
            {
                return _Misc_Deduction2_account;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Misc_Deduction2_account", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Misc_Deduction2_account.Length cannot be greater than 15.");
                }
                _Misc_Deduction2_account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string MiscDeduction2account
        {
            get
            {
                return this.Misc_Deduction2_account;
            }
            set
            {
                this.Misc_Deduction2_account = value;
            }
        }

        /// <summary>
        /// The intercompany payable and receivable fields share the 15-unit limit but are validated
        /// independently. A valid payable value says nothing about the receivable.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Intercompany_Payable
        {
            get
            {
                return _Intercompany_Payable;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Intercompany_Payable", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Intercompany_Payable.Length cannot be greater than 15.");
                }
                _Intercompany_Payable = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string IntercompanyPayable
        {
            get
            {
                return this.Intercompany_Payable;
            }
            set
            {
                this.Intercompany_Payable = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Intercompany_Receivable
        {
            get
            {
                return _Intercompany_Receivable;
            }
            set
            {
                if(value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Intercompany_Receivable", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Intercompany_Receivable.Length cannot be greater than 15.");
                }
                _Intercompany_Receivable = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string IntercompanyReceivable
        {
            get
            {
                return this.Intercompany_Receivable;
            }
            set
            {
                this.Intercompany_Receivable = value;
            }
        }

        /// <summary>
        /// The byte type bounds the value to 0 through 255, which is why this setter has no range
        /// check. Null remains a separate state meaning no number is stored.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<byte> Invoice_Journal
        {
            get
            {
                return _Invoice_Journal;
            }
            set
            {
                _Invoice_Journal = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<byte> InvoiceJournal
        {
            get
            {
                return this.Invoice_Journal;
            }
            set
            {
                this.Invoice_Journal = value;
            }
        }

        /// <summary>
        /// An int can reach this setter only through an explicit cast. An unchecked cast wraps
        /// rather than throws, so 256 arrives here as 0 and 300 as 44.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<byte> Check_Journal
        {
            get
            {
                return _Check_Journal;
            }
            set
            {
                _Check_Journal = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<byte> CheckJournal
        {
            get
            {
                return this.Check_Journal;
            }
            set
            {
                this.Check_Journal = value;
            }
        }

        /// <summary>
        /// Reference contents allow 25 code units. The check sits in the underscored setter, so the
        /// Reference1Contents alias cannot bypass it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Reference_1_Contents
        {
            get
            {
                return _Reference_1_Contents;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("Reference_1_Contents", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Reference_1_Contents.Length cannot be greater than 25.");
                }
                _Reference_1_Contents = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Reference1Contents
        {
            get
            {
                return this.Reference_1_Contents;
            }
            set
            {
                this.Reference_1_Contents = value;
            }
        }

        /// <summary>
        /// Same 25-unit bound as Reference_1_Contents. A value moved between the two reference
        /// fields fits in either.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Reference_2_Contents
        {
            get
            {
                return _Reference_2_Contents;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("Reference_2_Contents", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Reference_2_Contents.Length cannot be greater than 25.");
                }
                _Reference_2_Contents = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Reference2Contents
        {
            get
            {
                return this.Reference_2_Contents;
            }
            set
            {
                this.Reference_2_Contents = value;
            }
        }

        /// <summary>
        /// Description contents share the 25-unit bound of the reference fields, not the 35 allowed
        /// for Summarized_Desc.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Description_Contents
        {
            get
            {
                return _Description_Contents;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("Description_Contents", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Description_Contents.Length cannot be greater than 25.");
                }
                _Description_Contents = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string DescriptionContents
        {
            get
            {
                return this.Description_Contents;
            }
            set
            {
                this.Description_Contents = value;
            }
        }

        /// <summary>
        /// The level and items members are strings capped at 25, while every other Pmt_Sel_Disp
        /// member is a nullable flag. Assigning text here never touches those flags.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string Pmt_Sel_Disp_Level
        {
            get
            {
                return _Pmt_Sel_Disp_Level;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("Pmt_Sel_Disp_Level", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Pmt_Sel_Disp_Level.Length cannot be greater than 25.");
                }
                _Pmt_Sel_Disp_Level = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string PmtSelDispLevel
        {
            get
            {
                return this.Pmt_Sel_Disp_Level;
            }
            set
            {
                this.Pmt_Sel_Disp_Level = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public string Pmt_Sel_Disp_Items
        {
            get
            {
                return _Pmt_Sel_Disp_Items;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("Pmt_Sel_Disp_Items", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Pmt_Sel_Disp_Items.Length cannot be greater than 25.");
                }
                _Pmt_Sel_Disp_Items = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string PmtSelDispItems
        {
            get
            {
                return this.Pmt_Sel_Disp_Items;
            }
            set
            {
                this.Pmt_Sel_Disp_Items = value;
            }
        }

        /// <summary>
        /// The Pmt_Sel_Disp flags from here to Pmt_Sel_Disp_Draw are independent. Setting one never
        /// clears or sets another, and each set restamps _Modified on its own.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Detail
        {
            get
            {
                return _Pmt_Sel_Disp_Detail;
            }
            set
            {
                _Pmt_Sel_Disp_Detail = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispDetail
        {
            get
            {
                return this.Pmt_Sel_Disp_Detail;
            }
            set
            {
                this.Pmt_Sel_Disp_Detail = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Dist_Code
        {
            get
            {
                return _Pmt_Sel_Disp_Dist_Code;
            }
            set
            {
                _Pmt_Sel_Disp_Dist_Code = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispDistCode
        {
            get
            {
                return this.Pmt_Sel_Disp_Dist_Code;
            }
            set
            {
                this.Pmt_Sel_Disp_Dist_Code = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Account
        {
            get
            {
                return _Pmt_Sel_Disp_Account;
            }
            set
            {
                _Pmt_Sel_Disp_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispAccount
        {
            get
            {
                return this.Pmt_Sel_Disp_Account;
            }
            set
            {
                this.Pmt_Sel_Disp_Account = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Equipment
        {
            get
            {
                return _Pmt_Sel_Disp_Equipment;
            }
            set
            {
                _Pmt_Sel_Disp_Equipment = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispEquipment
        {
            get
            {
                return this.Pmt_Sel_Disp_Equipment;
            }
            set
            {
                this.Pmt_Sel_Disp_Equipment = value;
            }
        }

        /// <summary>
        /// The backing name puts EQ before Cost_Code, while its alias, PmtSelEQDispCostCode, puts
        /// EQ before Disp. Only the alias spelling is valid as a JSON key.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_EQ_Cost_Code
        {
            get
            {
                return _Pmt_Sel_Disp_EQ_Cost_Code;
            }
            set
            {
                _Pmt_Sel_Disp_EQ_Cost_Code = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// The alias uses the word order PmtSelEQDispCostCode, while the backing property is
        /// Pmt_Sel_Disp_EQ_Cost_Code. The JSON key is the alias exactly as spelled here, so any
        /// code or payload looking it up by name must use this order.
        /// </summary>
        public System.Nullable<bool> PmtSelEQDispCostCode
        {
            get
            {
                return this.Pmt_Sel_Disp_EQ_Cost_Code;
            }
            set
            {
                this.Pmt_Sel_Disp_EQ_Cost_Code = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Chargeback
        {
            get
            {
                return _Pmt_Sel_Disp_Chargeback;
            }
            set
            {
                _Pmt_Sel_Disp_Chargeback = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispChargeback
        {
            get
            {
                return this.Pmt_Sel_Disp_Chargeback;
            }
            set
            {
                this.Pmt_Sel_Disp_Chargeback = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Commitment
        {
            get
            {
                return _Pmt_Sel_Disp_Commitment;
            }
            set
            {
                _Pmt_Sel_Disp_Commitment = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispCommitment
        {
            get
            {
                return this.Pmt_Sel_Disp_Commitment;
            }
            set
            {
                this.Pmt_Sel_Disp_Commitment = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Job
        {
            get
            {
                return _Pmt_Sel_Disp_Job;
            }
            set
            {
                _Pmt_Sel_Disp_Job = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispJob
        {
            get
            {
                return this.Pmt_Sel_Disp_Job;
            }
            set
            {
                this.Pmt_Sel_Disp_Job = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Extra
        {
            get
            {
                return _Pmt_Sel_Disp_Extra;
            }
            set
            {
                _Pmt_Sel_Disp_Extra = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispExtra
        {
            get
            {
                return this.Pmt_Sel_Disp_Extra;
            }
            set
            {
                this.Pmt_Sel_Disp_Extra = value;
            }
        }

        /// <summary>
        /// This flag is separate from Pmt_Sel_Disp_EQ_Cost_Code above. Setting one leaves the
        /// other's stored value as it was.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Cost_Code
        {
            get
            {
                return _Pmt_Sel_Disp_Cost_Code;
            }
            set
            {
                _Pmt_Sel_Disp_Cost_Code = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispCostCode
        {
            get
            {
                return this.Pmt_Sel_Disp_Cost_Code;
            }
            set
            {
                this.Pmt_Sel_Disp_Cost_Code = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Category
        {
            get
            {
                return _Pmt_Sel_Disp_Category;
            }
            set
            {
                _Pmt_Sel_Disp_Category = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispCategory
        {
            get
            {
                return this.Pmt_Sel_Disp_Category;
            }
            set
            {
                this.Pmt_Sel_Disp_Category = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Standard_Item
        {
            get
            {
                return _Pmt_Sel_Disp_Standard_Item;
            }
            set
            {
                _Pmt_Sel_Disp_Standard_Item = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispStandardItem
        {
            get
            {
                return this.Pmt_Sel_Disp_Standard_Item;
            }
            set
            {
                this.Pmt_Sel_Disp_Standard_Item = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> Pmt_Sel_Disp_Draw
        {
            get
            {
                return _Pmt_Sel_Disp_Draw;
            }
            set
            {
                _Pmt_Sel_Disp_Draw = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> PmtSelDispDraw
        {
            get
            {
                return this.Pmt_Sel_Disp_Draw;
            }
            set
            {
                this.Pmt_Sel_Disp_Draw = value;
            }
        }

        /// <summary>
        /// The App_Inv_Disp members repeat the Pmt_Sel_Disp layout, with the same 25-unit string
        /// limits and the same three-state flags. Only the names differ.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string App_Inv_Disp_Level
        {
            get
            {
                return _App_Inv_Disp_Level;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("App_Inv_Disp_Level", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.App_Inv_Disp_Level.Length cannot be greater than 25.");
                }
                _App_Inv_Disp_Level = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string AppInvDispLevel
        {
            get
            {
                return this.App_Inv_Disp_Level;
            }
            set
            {
                this.App_Inv_Disp_Level = value;
            }
        }

        /// <summary>
        /// The 25-unit limit matches Pmt_Sel_Disp_Items. A value that passes there also passes
        /// here.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string App_Inv_Disp_Items
        {
            get
            {
                return _App_Inv_Disp_Items;
            }
            set
            {
                if(value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("App_Inv_Disp_Items", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.App_Inv_Disp_Items.Length cannot be greater than 25.");
                }
                _App_Inv_Disp_Items = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string AppInvDispItems
        {
            get
            {
                return this.App_Inv_Disp_Items;
            }
            set
            {
                this.App_Inv_Disp_Items = value;
            }
        }

        /// <summary>
        /// The App_Inv_Disp flags are stored apart from the Pmt_Sel_Disp flags. Setting
        /// AppInvDispDetail leaves PmtSelDispDetail unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> App_Inv_Disp_Detail
        {
            get
            {
                return _App_Inv_Disp_Detail;
            }
            set
            {
                _App_Inv_Disp_Detail = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> AppInvDispDetail
        {
            get
            {
                return this.App_Inv_Disp_Detail;
            }
            set
            {
                this.App_Inv_Disp_Detail = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> App_Inv_Disp_Dist_Code
        {
            get
            {
                return _App_Inv_Disp_Dist_Code;
            }
            set
            {
                _App_Inv_Disp_Dist_Code = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> AppInvDispDistCode
        {
            get
            {
                return this.App_Inv_Disp_Dist_Code;
            }
            set
            {
                this.App_Inv_Disp_Dist_Code = value;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> App_Inv_Disp_Account
        {
            get
            {
                return _App_Inv_Disp_Account;
            }
            set
            {
                _App_Inv_Disp_Account = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> AppInvDispAccount
        {
            get
            {
                return this.App_Inv_Disp_Account;
            }
            set
            {
                this.App_Inv_Disp_Account = value;
            }
        }

        /// <summary>
        /// This is the last App_Inv_Disp flag in this class. Like the others, null is kept as a
        /// distinct value, and every assignment restamps _Modified.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public System.Nullable<bool> App_Inv_Disp_Equipment
        {
            get
            {
                return _App_Inv_Disp_Equipment;
            }
            set
            {
                _App_Inv_Disp_Equipment = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> AppInvDispEquipment
        {
            get
            {
                return this.App_Inv_Disp_Equipment;
            }
            set
            {
                this.App_Inv_Disp_Equipment = value;
            }
        }
    }
}

using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Holds the constant, common costs control settings. 
    /// </summary>
    public class JCCostControlSettings : EntityBase<short>
    {
        /// <remarks>
        /// The cost control settings are stored in the CW_Control table which is keyed by C.W. Control Record Reference Number which is always = 1.
        /// The primary key of this class is dummied to always be returned as zero.
        /// </remarks>
        public override short PrimaryKey { get { return 0; } set { } }

        #region Auto-generated getters/setters

        /// <summary>
        /// All column values live in one private struct rather than in separate backing fields.
        /// Every property below reads from and writes into this single copy, so a struct copy taken
        /// while a setter runs is never updated.
        /// </summary>
        private JCCostControlSettingsData _data;

        /// <summary>
        /// A private value type that holds one field per setting. It has no behaviour of its own,
        /// and a default instance has zeros, false and nulls in every field.
        /// </summary>
        private struct JCCostControlSettingsData
        {
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// The setter stores any Int16, so the 1 to 9 range in the property summary is not
            /// checked at this level.
            /// </summary>
            internal Int16 Period_Size;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// No range is enforced here. Values outside 1 to 32 are stored as given.
            /// </summary>
            internal Int16 Current_Month;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Nullable, so a settings record with no week end date reads back as null rather than
            /// DateTime.MinValue.
            /// </summary>
            internal DateTime? Week_End_Date;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Nullable for the same reason as Week_End_Date. Callers must handle null before doing
            /// date arithmetic.
            /// </summary>
            internal DateTime? Fiscal_Year_End_Date;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Coded value from 0 to 3 as listed on the property. Nothing here rejects other
            /// numbers.
            /// </summary>
            internal Int16 Category_Usage;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Holds an extras count from 0 to 5 as listed on the property. The setter accepts any
            /// Int16.
            /// </summary>
            internal Int16 Track_Extras;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// The six Track_*_Units flags are independent. Setting one does not change the others.
            /// </summary>
            internal Boolean Track_Labor_Units;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Track_Material_Units;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Track_Subcontract_Units;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Track_Equipment_Units;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Track_Overhead_Units;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Track_Other_Units;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// The two alternate key flags control display and retention only. They do not touch
            /// any key value held on this record.
            /// </summary>
            internal Boolean Use_Alternate_Key_1;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Use_Alternate_Key_2;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Enter_Cost_Codes;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Ref_1;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Ref_2;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Coded level from 0 to 2, checked against its constraint collection elsewhere, not in
            /// this class.
            /// </summary>
            internal Int16 Draw_Entry_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Coded method from 0 to 5. The setter does not validate it against the billing method
            /// list.
            /// </summary>
            internal Int16 Default_Billing_Method;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Reference type inside the struct, so it starts as null until a value is assigned.
            /// </summary>
            internal String Default_Commitment_Category;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Stored as Double. Nothing here limits it to a 0 to 100 percent range or to a 0 to 1
            /// fraction.
            /// </summary>
            internal Double Default_Retainage_Percent;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Auto_Commit_Commitment;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Chklst_Opt_Insurance_Recv;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Chklst_Opt_Payment_Bond;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Chklst_Opt_Perfmnce_Bond;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Chklst_Opt_Verbal_Approvl;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Chklst_Opt_Contrct_Issued;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Chklst_Opt_Contrct_Signed;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Misc_Checklst_1;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Misc_Checklst_2;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Misc_Checklst_3;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Misc_Checklst_4;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// The four journal fields are Byte, so values are limited to 0 to 255 by the type
            /// itself.
            /// </summary>
            internal Byte GL_Cost_Journal;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Byte GL_Draw_Journal;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Byte GL_Cash_Receipts_Journal;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Byte GL_Misc_Worksheet_Journal;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// The four default GL account strings are null until set. No format check is made
            /// here.
            /// </summary>
            internal String Revenue_Account;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String AR_Account;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Retainage_Account;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Cost_Account;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Coded method from 0 to 4 as listed on the property. The setter accepts any Int16.
            /// </summary>
            internal Int16 GL_Retrieval_Method;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Use_Prefix;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Automatic_GL;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Bank_Account;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// The six *_Level fields below share the same 0 to 2 coding: summary only, one extra,
            /// full.
            /// </summary>
            internal Int16 Stored_Material_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Cost_At_Comp_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Cost_To_Comp_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Lab_Hrs_To_Comp_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Msc_CC_Amt_5_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Msc_CC_Amt_6_Level;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Each Custom_Total_n heading is paired with the Accumulate_Custom_Total_n flag that
            /// follows it.
            /// </summary>
            internal String Custom_Total_1;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Accumulate_Custom_Total_1;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Custom_Total_2;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Accumulate_Custom_Total_2;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Custom_Total_3;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Accumulate_Custom_Total_3;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Custom_Total_4;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Accumulate_Custom_Total_4;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Custom_Total_5;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Accumulate_Custom_Total_5;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Custom_Total_6;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Accumulate_Custom_Total_6;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Each *_Design string is paired with the *_Type field that follows it. The type field
            /// uses 0 for LBL and 1 for RDC.
            /// </summary>
            internal String Subcontract_Design;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Subcontract_Design_Type;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Purchase_Order_Design;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Purchase_Order_Dsn_Type;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Subcontract_Commitment_CO_Design;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Subcontract_Commitment_CO_Dsn_Type;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Purchase_Order_Commitment_CO_Design;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 P_O_Commitment_CO_Design_Type;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Change_Order_Design;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Change_Order_Design_Type;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Edit_Defaults;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Default_Commit_Method;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Int16 Default_Warning_Response;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Interface_tran_edits;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Prohibit_closed_job;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            /// <summary>
            /// Coded value from 0 to 2. The default struct value 0 maps to the strictest choice,
            /// which forbids zero dollar cost transactions.
            /// </summary>
            internal Int16 Force_Zero_Proof;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Job_Cost_RLS_Enabled;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal Boolean Override_CUD;
#pragma warning restore IDE0044 // Add readonly modifier
        }

        /// <summary>
        /// Length in months ranging from 1 to 9.
        /// </summary>
        public Int16 Period_Size
        {
            // Returns the field from the struct. Since the field is a value type, the caller
            // receives a copy.
            get { return _data.Period_Size; }
            // Writes the field, then raises the change notification. The notification fires even
            // when the new value equals the old one, so listeners may see repeated events.
            set { _data.Period_Size = value; OnPropertyChanged(nameof(Period_Size)); }
        }

        /// <summary>
        /// Current global month manually keyed and ranging from 1 to 32.
        /// </summary>
        public Int16 Current_Month
        {
            get { return _data.Current_Month; }
            // Out of range months are stored as given. Validation must happen before this setter
            // or in a listener.
            set { _data.Current_Month = value; OnPropertyChanged(nameof(Current_Month)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public DateTime? Week_End_Date
        {
            get { return _data.Week_End_Date; }
            // Assigning null clears the date and still raises the change notification.
            set { _data.Week_End_Date = value; OnPropertyChanged(nameof(Week_End_Date)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public DateTime? Fiscal_Year_End_Date
        {
            get { return _data.Fiscal_Year_End_Date; }
            set { _data.Fiscal_Year_End_Date = value; OnPropertyChanged(nameof(Fiscal_Year_End_Date)); }
        }

        /// <summary>
        /// 0, 1, 2, or 3 indicating no category usage, optional category usage, force category acceptance on entry, or force category selection from a constraint list.
        /// </summary>
        public Int16 Category_Usage
        {
            get { return _data.Category_Usage; }
            // The value is stored without checking it against the four documented codes.
            set { _data.Category_Usage = value; OnPropertyChanged(nameof(Category_Usage)); }
        }

        /// <summary>
        /// 0, 1, 2, 3, 4 or 5 - specifying No Extras, 1 Extra, ... 5 Extras, respectively.
        /// </summary>
        public Int16 Track_Extras
        {
            get { return _data.Track_Extras; }
            // A value above 5 is stored unchanged, so readers must not assume the documented range
            // holds.
            set { _data.Track_Extras = value; OnPropertyChanged(nameof(Track_Extras)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Track_Labor_Units
        {
            get { return _data.Track_Labor_Units; }
            set { _data.Track_Labor_Units = value; OnPropertyChanged(nameof(Track_Labor_Units)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Track_Material_Units
        {
            get { return _data.Track_Material_Units; }
            set { _data.Track_Material_Units = value; OnPropertyChanged(nameof(Track_Material_Units)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Track_Subcontract_Units
        {
            get { return _data.Track_Subcontract_Units; }
            set { _data.Track_Subcontract_Units = value; OnPropertyChanged(nameof(Track_Subcontract_Units)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Track_Equipment_Units
        {
            get { return _data.Track_Equipment_Units; }
            set { _data.Track_Equipment_Units = value; OnPropertyChanged(nameof(Track_Equipment_Units)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Track_Overhead_Units
        {
            get { return _data.Track_Overhead_Units; }
            set { _data.Track_Overhead_Units = value; OnPropertyChanged(nameof(Track_Overhead_Units)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Track_Other_Units
        {
            get { return _data.Track_Other_Units; }
            set { _data.Track_Other_Units = value; OnPropertyChanged(nameof(Track_Other_Units)); }
        }

        /// <summary>
        /// Hides/Shows Alt_Key_1 on screen when hidden Alt_Key_1 is not retained on the database
        /// </summary>
        public Boolean Use_Alternate_Key_1
        {
            get { return _data.Use_Alternate_Key_1; }
            // Toggling this flag only records the setting. Dropping or keeping the alternate key
            // data is handled elsewhere.
            set { _data.Use_Alternate_Key_1 = value; OnPropertyChanged(nameof(Use_Alternate_Key_1)); }
        }

        /// <summary>
        /// Hides/Shows Alt_Key_2 on screen when hidden Alt_Key_2 is not retained on the database
        /// </summary>
        public Boolean Use_Alternate_Key_2
        {
            get { return _data.Use_Alternate_Key_2; }
            set { _data.Use_Alternate_Key_2 = value; OnPropertyChanged(nameof(Use_Alternate_Key_2)); }
        }

        /// <summary>
        /// Hides/Shows Misc_CC_Amt_4 in detail cost view on screen when hidden Misc_CC_Amt_4 is not retained on the database
        /// </summary>
        public Boolean Enter_Cost_Codes
        {
            get { return _data.Enter_Cost_Codes; }
            // The flag name and the field it controls differ, as the summary notes. Go by the
            // summary when tracing its effect.
            set { _data.Enter_Cost_Codes = value; OnPropertyChanged(nameof(Enter_Cost_Codes)); }
        }

        /// <summary>
        /// Hides/Shows Reference_1 in detail cost view on screen when hidden Reference_1 is not retained on the database
        /// </summary>
        public Boolean Ref_1
        {
            get { return _data.Ref_1; }
            set { _data.Ref_1 = value; OnPropertyChanged(nameof(Ref_1)); }
        }

        /// <summary>
        /// Hides/Shows Reference_2 in detail cost view on screen when hidden Reference_2 is not retained on the database
        /// </summary>
        public Boolean Ref_2
        {
            get { return _data.Ref_2; }
            set { _data.Ref_2 = value; OnPropertyChanged(nameof(Ref_2)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Draw_Entry_Level_Constraints collection. Allow draw entry at no detail level (0), summary level (1), or detail level (2).
        /// </summary>
        public Int16 Draw_Entry_Level
        {
            get { return _data.Draw_Entry_Level; }
            // No check against the Draw_Entry_Level_Constraints collection happens here.
            set { _data.Draw_Entry_Level = value; OnPropertyChanged(nameof(Draw_Entry_Level)); }
        }

        /// <summary>
        /// The system default billing method identifier. Value corresponds to valid item in the Billing_Method_Constraints collection. Value ranges from 0 to 5: direct, percent complete, percent billing, manual, line item, manhour.
        /// </summary>
        public Int16 Default_Billing_Method
        {
            get { return _data.Default_Billing_Method; }
            // No check against the Billing_Method_Constraints collection happens here.
            set { _data.Default_Billing_Method = value; OnPropertyChanged(nameof(Default_Billing_Method)); }
        }

        /// <summary>
        /// Used as the default value on new commits.
        /// </summary>
        public String Default_Commitment_Category
        {
            get { return _data.Default_Commitment_Category; }
            // Null and empty strings are both accepted and stored as given.
            set { _data.Default_Commitment_Category = value; OnPropertyChanged(nameof(Default_Commitment_Category)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Double Default_Retainage_Percent
        {
            get { return _data.Default_Retainage_Percent; }
            // Stored as a Double, so a decimal percent may not round-trip exactly through this
            // property.
            set { _data.Default_Retainage_Percent = value; OnPropertyChanged(nameof(Default_Retainage_Percent)); }
        }

        /// <summary>
        /// Automatically commit commitment price on save to change order request.
        /// </summary>
        public Boolean Auto_Commit_Commitment
        {
            get { return _data.Auto_Commit_Commitment; }
            set { _data.Auto_Commit_Commitment = value; OnPropertyChanged(nameof(Auto_Commit_Commitment)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Chklst_Opt_Insurance_Recv
        {
            get { return _data.Chklst_Opt_Insurance_Recv; }
            set { _data.Chklst_Opt_Insurance_Recv = value; OnPropertyChanged(nameof(Chklst_Opt_Insurance_Recv)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Chklst_Opt_Payment_Bond
        {
            get { return _data.Chklst_Opt_Payment_Bond; }
            set { _data.Chklst_Opt_Payment_Bond = value; OnPropertyChanged(nameof(Chklst_Opt_Payment_Bond)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Chklst_Opt_Perfmnce_Bond
        {
            get { return _data.Chklst_Opt_Perfmnce_Bond; }
            set { _data.Chklst_Opt_Perfmnce_Bond = value; OnPropertyChanged(nameof(Chklst_Opt_Perfmnce_Bond)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Chklst_Opt_Verbal_Approvl
        {
            get { return _data.Chklst_Opt_Verbal_Approvl; }
            set { _data.Chklst_Opt_Verbal_Approvl = value; OnPropertyChanged(nameof(Chklst_Opt_Verbal_Approvl)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Chklst_Opt_Contrct_Issued
        {
            get { return _data.Chklst_Opt_Contrct_Issued; }
            set { _data.Chklst_Opt_Contrct_Issued = value; OnPropertyChanged(nameof(Chklst_Opt_Contrct_Issued)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Chklst_Opt_Contrct_Signed
        {
            get { return _data.Chklst_Opt_Contrct_Signed; }
            set { _data.Chklst_Opt_Contrct_Signed = value; OnPropertyChanged(nameof(Chklst_Opt_Contrct_Signed)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Misc_Checklst_1
        {
            get { return _data.Misc_Checklst_1; }
            set { _data.Misc_Checklst_1 = value; OnPropertyChanged(nameof(Misc_Checklst_1)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Misc_Checklst_2
        {
            get { return _data.Misc_Checklst_2; }
            set { _data.Misc_Checklst_2 = value; OnPropertyChanged(nameof(Misc_Checklst_2)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Misc_Checklst_3
        {
            get { return _data.Misc_Checklst_3; }
            set { _data.Misc_Checklst_3 = value; OnPropertyChanged(nameof(Misc_Checklst_3)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Misc_Checklst_4
        {
            get { return _data.Misc_Checklst_4; }
            set { _data.Misc_Checklst_4 = value; OnPropertyChanged(nameof(Misc_Checklst_4)); }
        }

        /// <summary>
        /// Default journal to use for creating journal entries for costs.
        /// </summary>
        public Byte GL_Cost_Journal
        {
            get { return _data.GL_Cost_Journal; }
            // Byte assignment is checked by the compiler. Callers holding a wider type must narrow
            // it before calling.
            set { _data.GL_Cost_Journal = value; OnPropertyChanged(nameof(GL_Cost_Journal)); }
        }

        /// <summary>
        /// Default journal to use for creating journal entries for draws.
        /// </summary>
        public Byte GL_Draw_Journal
        {
            get { return _data.GL_Draw_Journal; }
            set { _data.GL_Draw_Journal = value; OnPropertyChanged(nameof(GL_Draw_Journal)); }
        }

        /// <summary>
        /// Default journal to use for creating journal entries for cash receipts.
        /// </summary>
        public Byte GL_Cash_Receipts_Journal
        {
            get { return _data.GL_Cash_Receipts_Journal; }
            set { _data.GL_Cash_Receipts_Journal = value; OnPropertyChanged(nameof(GL_Cash_Receipts_Journal)); }
        }

        /// <summary>
        /// Default journal to use for creating journal entries for miscellaneous worksheets.
        /// </summary>
        public Byte GL_Misc_Worksheet_Journal
        {
            get { return _data.GL_Misc_Worksheet_Journal; }
            set { _data.GL_Misc_Worksheet_Journal = value; OnPropertyChanged(nameof(GL_Misc_Worksheet_Journal)); }
        }

        /// <summary>
        /// General ledger revenue account to use as default on new jobs.
        /// </summary>
        public String Revenue_Account
        {
            get { return _data.Revenue_Account; }
            // Null is accepted. A new job that reads this default may receive null.
            set { _data.Revenue_Account = value; OnPropertyChanged(nameof(Revenue_Account)); }
        }

        /// <summary>
        /// General ledger accounts receivable account to use as default on new jobs.
        /// </summary>
        public String AR_Account
        {
            get { return _data.AR_Account; }
            set { _data.AR_Account = value; OnPropertyChanged(nameof(AR_Account)); }
        }

        /// <summary>
        /// General ledger retainage account to use as default on new jobs.
        /// </summary>
        public String Retainage_Account
        {
            get { return _data.Retainage_Account; }
            set { _data.Retainage_Account = value; OnPropertyChanged(nameof(Retainage_Account)); }
        }

        /// <summary>
        /// General ledger cost account to use as default on new jobs.
        /// </summary>
        public String Cost_Account
        {
            get { return _data.Cost_Account; }
            set { _data.Cost_Account = value; OnPropertyChanged(nameof(Cost_Account)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the GL_Retrieval_Method_Constraints collection and ranges from 0 to 4: descrepancy, manual, General Ledger, Group Ledger, Group_Ledger_Summarized.
        /// </summary>
        public Int16 GL_Retrieval_Method
        {
            get { return _data.GL_Retrieval_Method; }
            // No check against the GL_Retrieval_Method_Constraints collection happens here.
            set { _data.GL_Retrieval_Method = value; OnPropertyChanged(nameof(GL_Retrieval_Method)); }
        }

        /// <summary>
        /// Prefix AP transactions with job identifier if checked.
        /// </summary>
        public Boolean Use_Prefix
        {
            get { return _data.Use_Prefix; }
            set { _data.Use_Prefix = value; OnPropertyChanged(nameof(Use_Prefix)); }
        }

        /// <summary>
        /// Automatically post journal entries for cost to the general ledger when creating journals.
        /// </summary>
        public Boolean Automatic_GL
        {
            get { return _data.Automatic_GL; }
            set { _data.Automatic_GL = value; OnPropertyChanged(nameof(Automatic_GL)); }
        }

        /// <summary>
        /// GL bank account.
        /// </summary>
        public String Bank_Account
        {
            get { return _data.Bank_Account; }
            set { _data.Bank_Account = value; OnPropertyChanged(nameof(Bank_Account)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Stored_Material_Level_Constraints collection and ranges from 0 to 2: summary only (0), one extra (1), full (2).
        /// </summary>
        public Int16 Stored_Material_Level
        {
            get { return _data.Stored_Material_Level; }
            // This setter, like the other *_Level setters, stores values outside 0 to 2 unchanged.
            set { _data.Stored_Material_Level = value; OnPropertyChanged(nameof(Stored_Material_Level)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Cost_At_Comp_Level_Constraints collection and ranges from 0 to 2: summary only (0), one extra (1), full (2).
        /// </summary>
        public Int16 Cost_At_Comp_Level
        {
            get { return _data.Cost_At_Comp_Level; }
            set { _data.Cost_At_Comp_Level = value; OnPropertyChanged(nameof(Cost_At_Comp_Level)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Cost_To_Comp_Level_Constraints collection and ranges from 0 to 2: summary only (0), one extra (1), full (2).
        /// </summary>
        public Int16 Cost_To_Comp_Level
        {
            get { return _data.Cost_To_Comp_Level; }
            set { _data.Cost_To_Comp_Level = value; OnPropertyChanged(nameof(Cost_To_Comp_Level)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Lab_Hrs_To_Comp_Level_Constraints collection and ranges from 0 to 2: summary only (0), one extra (1), full (2).
        /// </summary>
        public Int16 Lab_Hrs_To_Comp_Level
        {
            get { return _data.Lab_Hrs_To_Comp_Level; }
            set { _data.Lab_Hrs_To_Comp_Level = value; OnPropertyChanged(nameof(Lab_Hrs_To_Comp_Level)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Msc_CC_Amt_5_Level_Constraints collection and ranges from 0 to 2: summary only (0), one extra (1), full (2).
        /// </summary>
        public Int16 Msc_CC_Amt_5_Level
        {
            get { return _data.Msc_CC_Amt_5_Level; }
            set { _data.Msc_CC_Amt_5_Level = value; OnPropertyChanged(nameof(Msc_CC_Amt_5_Level)); }
        }

        /// <summary>
        /// Value that corresponds to valid item in the Msc_CC_Amt_6_Level_Constraints collection and ranges from 0 to 2: summary only (0), one extra (1), full (2).
        /// </summary>
        public Int16 Msc_CC_Amt_6_Level
        {
            get { return _data.Msc_CC_Amt_6_Level; }
            set { _data.Msc_CC_Amt_6_Level = value; OnPropertyChanged(nameof(Msc_CC_Amt_6_Level)); }
        }

        /// <summary>
        /// User defined total display heading for cost revisions in cost matrix.
        /// </summary>
        public String Custom_Total_1
        {
            get { return _data.Custom_Total_1; }
            // The heading text is stored as given. Null or empty values are not replaced here.
            set { _data.Custom_Total_1 = value; OnPropertyChanged(nameof(Custom_Total_1)); }
        }

        /// <summary>
        /// Show accumulated cost revisions for the user defined total in cost matrix.
        /// </summary>
        public Boolean Accumulate_Custom_Total_1
        {
            get { return _data.Accumulate_Custom_Total_1; }
            // The flag is independent of whether Custom_Total_1 has a heading.
            set { _data.Accumulate_Custom_Total_1 = value; OnPropertyChanged(nameof(Accumulate_Custom_Total_1)); }
        }

        /// <summary>
        /// User defined total 2 display heading for cost revisions in cost matrix.
        /// </summary>
        public String Custom_Total_2
        {
            get { return _data.Custom_Total_2; }
            set { _data.Custom_Total_2 = value; OnPropertyChanged(nameof(Custom_Total_2)); }
        }

        /// <summary>
        /// Show accumulated cost revisions for the user defined total 2 in cost matrix.
        /// </summary>
        public Boolean Accumulate_Custom_Total_2
        {
            get { return _data.Accumulate_Custom_Total_2; }
            set { _data.Accumulate_Custom_Total_2 = value; OnPropertyChanged(nameof(Accumulate_Custom_Total_2)); }
        }

        /// <summary>
        /// User defined total 3 display heading for cost revisions in cost matrix.
        /// </summary>
        public String Custom_Total_3
        {
            get { return _data.Custom_Total_3; }
            set { _data.Custom_Total_3 = value; OnPropertyChanged(nameof(Custom_Total_3)); }
        }

        /// <summary>
        /// Show accumulated cost revisions for the user defined total 3 in cost matrix.
        /// </summary>
        public Boolean Accumulate_Custom_Total_3
        {
            get { return _data.Accumulate_Custom_Total_3; }
            set { _data.Accumulate_Custom_Total_3 = value; OnPropertyChanged(nameof(Accumulate_Custom_Total_3)); }
        }

        /// <summary>
        /// User defined total 4 display heading for cost revisions in cost matrix.
        /// </summary>
        public String Custom_Total_4
        {
            get { return _data.Custom_Total_4; }
            set { _data.Custom_Total_4 = value; OnPropertyChanged(nameof(Custom_Total_4)); }
        }

        /// <summary>
        /// Show accumulated cost revisions for the user defined total 4 in cost matrix.
        /// </summary>
        public Boolean Accumulate_Custom_Total_4
        {
            get { return _data.Accumulate_Custom_Total_4; }
            set { _data.Accumulate_Custom_Total_4 = value; OnPropertyChanged(nameof(Accumulate_Custom_Total_4)); }
        }

        /// <summary>
        /// User defined total 5 display heading for cost revisions in cost matrix.
        /// </summary>
        public String Custom_Total_5
        {
            get { return _data.Custom_Total_5; }
            set { _data.Custom_Total_5 = value; OnPropertyChanged(nameof(Custom_Total_5)); }
        }

        /// <summary>
        /// Show accumulated cost revisions for the user defined total 5 in cost matrix.
        /// </summary>
        public Boolean Accumulate_Custom_Total_5
        {
            get { return _data.Accumulate_Custom_Total_5; }
            set { _data.Accumulate_Custom_Total_5 = value; OnPropertyChanged(nameof(Accumulate_Custom_Total_5)); }
        }

        /// <summary>
        /// User defined total 6 display heading for cost revisions in cost matrix.
        /// </summary>
        public String Custom_Total_6
        {
            get { return _data.Custom_Total_6; }
            set { _data.Custom_Total_6 = value; OnPropertyChanged(nameof(Custom_Total_6)); }
        }

        /// <summary>
        /// Show accumulated cost revisions for the user defined total 6 in cost matrix.
        /// </summary>
        public Boolean Accumulate_Custom_Total_6
        {
            get { return _data.Accumulate_Custom_Total_6; }
            set { _data.Accumulate_Custom_Total_6 = value; OnPropertyChanged(nameof(Accumulate_Custom_Total_6)); }
        }

        /// <summary>
        /// Design to use when printing subcontracts.
        /// </summary>
        public String Subcontract_Design
        {
            get { return _data.Subcontract_Design; }
            // The design name is not cross-checked against Subcontract_Design_Type.
            set { _data.Subcontract_Design = value; OnPropertyChanged(nameof(Subcontract_Design)); }
        }

        /// <summary>
        /// Type of design to use when printing subcontracts. 0 indicates LBL 1 indicates RDC.
        /// </summary>
        public Int16 Subcontract_Design_Type
        {
            get { return _data.Subcontract_Design_Type; }
            // Values other than 0 and 1 are stored unchanged.
            set { _data.Subcontract_Design_Type = value; OnPropertyChanged(nameof(Subcontract_Design_Type)); }
        }

        /// <summary>
        /// Design to use when printing purchase orders.
        /// </summary>
        public String Purchase_Order_Design
        {
            get { return _data.Purchase_Order_Design; }
            set { _data.Purchase_Order_Design = value; OnPropertyChanged(nameof(Purchase_Order_Design)); }
        }

        /// <summary>
        /// Type of design to use when printing purchase orders. 0 indicates LBL 1 indicates RDC.
        /// </summary>
        public Int16 Purchase_Order_Dsn_Type
        {
            get { return _data.Purchase_Order_Dsn_Type; }
            set { _data.Purchase_Order_Dsn_Type = value; OnPropertyChanged(nameof(Purchase_Order_Dsn_Type)); }
        }

        /// <summary>
        /// Design to use when printing subcontract commitment change orders.
        /// </summary>
        public String Subcontract_Commitment_CO_Design
        {
            get { return _data.Subcontract_Commitment_CO_Design; }
            set { _data.Subcontract_Commitment_CO_Design = value; OnPropertyChanged(nameof(Subcontract_Commitment_CO_Design)); }
        }

        /// <summary>
        /// Type of design to use when printing subcontract commitment change orders. 0 indicates LBL 1 indicates RDC.
        /// </summary>
        public Int16 Subcontract_Commitment_CO_Dsn_Type
        {
            get { return _data.Subcontract_Commitment_CO_Dsn_Type; }
            set { _data.Subcontract_Commitment_CO_Dsn_Type = value; OnPropertyChanged(nameof(Subcontract_Commitment_CO_Dsn_Type)); }
        }

        /// <summary>
        /// Design to use when printing purchase order commitment change orders.
        /// </summary>
        public String Purchase_Order_Commitment_CO_Design
        {
            get { return _data.Purchase_Order_Commitment_CO_Design; }
            set { _data.Purchase_Order_Commitment_CO_Design = value; OnPropertyChanged(nameof(Purchase_Order_Commitment_CO_Design)); }
        }

        /// <summary>
        /// Type of design to use when printing purchase order commitment change orders. Value corresponds to valid item in the C_W_Control_Data_View_Constraints collection. 0 indicates LBL 1 indicates RDC.
        /// </summary>
        public Int16 P_O_Commitment_CO_Design_Type
        {
            get { return _data.P_O_Commitment_CO_Design_Type; }
            // This is the only design type whose summary also ties it to a constraint collection.
            // The setter itself does not consult it.
            set { _data.P_O_Commitment_CO_Design_Type = value; OnPropertyChanged(nameof(P_O_Commitment_CO_Design_Type)); }
        }

        /// <summary>
        /// Design to use when printing change orders.
        /// </summary>
        public String Change_Order_Design
        {
            get { return _data.Change_Order_Design; }
            set { _data.Change_Order_Design = value; OnPropertyChanged(nameof(Change_Order_Design)); }
        }

        /// <summary>
        /// Type of design to use when printing change orders. 0 indicates LBL 1 indicates RDC.
        /// </summary>
        public Int16 Change_Order_Design_Type
        {
            get { return _data.Change_Order_Design_Type; }
            set { _data.Change_Order_Design_Type = value; OnPropertyChanged(nameof(Change_Order_Design_Type)); }
        }

        /// <summary>
        /// Allow changes to overridable default commit method and printing design settings in job control defaults.
        /// </summary>
        public Boolean Edit_Defaults
        {
            get { return _data.Edit_Defaults; }
            // Only records the permission. Enforcing it is left to callers.
            set { _data.Edit_Defaults = value; OnPropertyChanged(nameof(Edit_Defaults)); }
        }

        /// <summary>
        /// Default value for 1099 taxes to apply for a commitment change order.
        /// </summary>
        public Int16 Default_Commit_Method
        {
            get { return _data.Default_Commit_Method; }
            set { _data.Default_Commit_Method = value; OnPropertyChanged(nameof(Default_Commit_Method)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Int16 Default_Warning_Response
        {
            get { return _data.Default_Warning_Response; }
            set { _data.Default_Warning_Response = value; OnPropertyChanged(nameof(Default_Warning_Response)); }
        }

        /// <summary>
        /// Specifies whether to interface all transaction edits including billing transactions to Job Cost Control.
        /// </summary>
        public Boolean Interface_tran_edits
        {
            get { return _data.Interface_tran_edits; }
            set { _data.Interface_tran_edits = value; OnPropertyChanged(nameof(Interface_tran_edits)); }
        }

        /// <summary>
        /// Enabled/disables throwing an error when entering transactions for closed jobs.
        /// </summary>
        public Boolean Prohibit_closed_job
        {
            get { return _data.Prohibit_closed_job; }
            set { _data.Prohibit_closed_job = value; OnPropertyChanged(nameof(Prohibit_closed_job)); }
        }

        /// <summary>
        /// 0, 1, 2: Don't allow zero dollar cost transactions, Allow zero dollar transactions as long as units entered, Don't enforce zero dollar validation.
        /// </summary>
        public Int16 Force_Zero_Proof
        {
            get { return _data.Force_Zero_Proof; }
            // An unset record reads 0, which means zero dollar cost transactions are not allowed.
            set { _data.Force_Zero_Proof = value; OnPropertyChanged(nameof(Force_Zero_Proof)); }
        }

        /// <summary>
        /// Self explanatory
        /// </summary>
        public Boolean Job_Cost_RLS_Enabled
        {
            get { return _data.Job_Cost_RLS_Enabled; }
            set { _data.Job_Cost_RLS_Enabled = value; OnPropertyChanged(nameof(Job_Cost_RLS_Enabled)); }
        }

        /// <summary>
        /// Behaves like the other settings: it is stored in the struct and raises a change
        /// notification on every set.
        /// </summary>
        public Boolean Override_CUD
        {
            get { return _data.Override_CUD; }
            set { _data.Override_CUD = value; OnPropertyChanged(nameof(Override_CUD)); }
        }

        #endregion

        /// <summary>
        /// A new instance starts with every setting at its type default and raises no change
        /// notifications.
        /// </summary>
        public JCCostControlSettings() { }

    }
}

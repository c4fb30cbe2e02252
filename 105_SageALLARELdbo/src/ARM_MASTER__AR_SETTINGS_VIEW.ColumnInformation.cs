/*
 * Describes the columns of the AR settings view record as static readonly metadata. Each
 * Sage.SQL.Column pairs a column name string with a Sage.SQL.Datatype and a nullable flag, and
 * each NVarchar column also passes a minimum length of 0 and its own maximum length. The fields
 * hold no row values; they sit in the nested ColumnInformation class, reachable as
 * ARM_MASTER__AR_SETTINGS_VIEW.ColumnInformation plus the field name. Being static, each is built
 * once when the class is initialized and is shared by all instances. Only _Id and _RowVersion pass
 * nullable false; every other column passes true.
 */
namespace Sage.ALLAREL.dbo
{
    public partial class ARM_MASTER__AR_SETTINGS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        public partial class ColumnInformation
        {
            /// <summary>
            /// The Id of the record
            /// </summary>
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);

            /// <summary>
            /// _RowVersion is the second of the only two columns declared non-nullable. As
            /// VarBinary it is built with the three-argument constructor, so no length bounds are
            /// given, unlike the NVarchar columns that use the named-argument form.
            /// </summary>
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);

            /// <summary>
            /// Year_End_Date is one of three DateTime2 columns, with Last_Aging_Date and
            /// Last_Finance_Charge_Generation_Date. All three are nullable, so a row may hold no
            /// date in any of them.
            /// </summary>
            public static readonly Sage.SQL.Column Year_End_Date = new Sage.SQL.Column("Year_End_Date", Sage.SQL.Datatype.DateTime2, true);

            /// <summary>
            /// Each Bit column in this class is nullable, so in SQL it holds 1, 0 or NULL. Code
            /// that reads these flags must decide what NULL means rather than assume it equals 0.
            /// </summary>
            public static readonly Sage.SQL.Column Using_Tax = new Sage.SQL.Column("Using_Tax", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Same three-argument form as Using_Tax: name, datatype and nullable, in that order.
            /// The name string repeats the field name character for character, as it does for every
            /// column here.
            /// </summary>
            public static readonly Sage.SQL.Column Using_Tax_Retainage = new Sage.SQL.Column("Using_Tax_Retainage", Sage.SQL.Datatype.Bit, true);

            public static readonly Sage.SQL.Column Exclude_Tax_sent_to_JC = new Sage.SQL.Column("Exclude_Tax_sent_to_JC", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Use_Finance_Charge is a nullable Bit like the other flags. The finance charge
            /// amounts, rates and dates declared further down are separate columns with their own
            /// types.
            /// </summary>
            public static readonly Sage.SQL.Column Use_Finance_Charge = new Sage.SQL.Column("Use_Finance_Charge", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Aging_Basis is the first column built with named arguments. This form adds minLength
            /// and maxLength, which only the NVarchar columns here pass. With bounds 0 and 25, both
            /// an empty string and a 25-character string fall inside the declared range, while a
            /// 26-character string does not.
            /// </summary>
            public static readonly Sage.SQL.Column Aging_Basis = new Sage.SQL.Column(
                name : "Aging_Basis", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Aging_Method matches Aging_Basis in every argument except the name, including the
            /// 25-character maximum.
            /// </summary>
            public static readonly Sage.SQL.Column Aging_Method = new Sage.SQL.Column(
                name : "Aging_Method", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Days_Starts_3160, Days_Starts_6190, Days_Starts_91120 and Over_120_Days_Starts are
            /// the only Int columns. They share their name suffixes with the four dunning message
            /// columns declared after them.
            /// </summary>
            public static readonly Sage.SQL.Column Days_Starts_3160 = new Sage.SQL.Column("Days_Starts_3160", Sage.SQL.Datatype.Int, true);

            public static readonly Sage.SQL.Column Days_Starts_6190 = new Sage.SQL.Column("Days_Starts_6190", Sage.SQL.Datatype.Int, true);

            public static readonly Sage.SQL.Column Days_Starts_91120 = new Sage.SQL.Column("Days_Starts_91120", Sage.SQL.Datatype.Int, true);

            public static readonly Sage.SQL.Column Over_120_Days_Starts = new Sage.SQL.Column("Over_120_Days_Starts", Sage.SQL.Datatype.Int, true);

            /// <summary>
            /// Current_Dunning_Message and the four dunning message columns that follow each allow
            /// up to 1005 characters. That is far more than the 11 to 27 allowed for the account
            /// and code columns, and more than the 260 of the form and journal columns at the end.
            /// </summary>
            public static readonly Sage.SQL.Column Current_Dunning_Message = new Sage.SQL.Column(
                name : "Current_Dunning_Message", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 1005);

            /// <summary>
            /// Same bounds as Current_Dunning_Message: minLength 0, maxLength 1005, nullable.
            /// </summary>
            public static readonly Sage.SQL.Column Days_Dunning_Message_3160 = new Sage.SQL.Column(
                name : "Days_Dunning_Message_3160", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 1005);

            public static readonly Sage.SQL.Column Days_Dunning_Message_6190 = new Sage.SQL.Column(
                name : "Days_Dunning_Message_6190", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 1005);

            public static readonly Sage.SQL.Column Days_Dunning_Message_91120 = new Sage.SQL.Column(
                name : "Days_Dunning_Message_91120", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 1005);

            /// <summary>
            /// Over_120_Days_Dunning_Message pairs by name with the Int column
            /// Over_120_Days_Starts, just as the three Days_Dunning_Message columns pair with the
            /// Days_Starts columns.
            /// </summary>
            public static readonly Sage.SQL.Column Over_120_Days_Dunning_Message = new Sage.SQL.Column(
                name : "Over_120_Days_Dunning_Message", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 1005);

            /// <summary>
            /// Last_Aging_Date is a nullable DateTime2 like Year_End_Date, so a row with no
            /// recorded date holds NULL here.
            /// </summary>
            public static readonly Sage.SQL.Column Last_Aging_Date = new Sage.SQL.Column("Last_Aging_Date", Sage.SQL.Datatype.DateTime2, true);

            /// <summary>
            /// Bank_Account uses the 15-character maximum that every column ending in _Account
            /// shares, as do Intercompany_Payable and Intercompany_Receivable.
            /// </summary>
            public static readonly Sage.SQL.Column Bank_Account = new Sage.SQL.Column(
                name : "Bank_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Last_Invoice is Decimal rather than text or an integer type. The three-argument
            /// constructor passes no precision or scale, so none is stated in this class.
            /// </summary>
            public static readonly Sage.SQL.Column Last_Invoice = new Sage.SQL.Column("Last_Invoice", Sage.SQL.Datatype.Decimal, true);

            /// <summary>
            /// Allow_Duplicate_Invoice and Check_History_File are independent nullable Bit columns;
            /// nothing here links their values.
            /// </summary>
            public static readonly Sage.SQL.Column Allow_Duplicate_Invoice = new Sage.SQL.Column("Allow_Duplicate_Invoice", Sage.SQL.Datatype.Bit, true);

            public static readonly Sage.SQL.Column Check_History_File = new Sage.SQL.Column("Check_History_File", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Draw_Numbering takes the common 25-character limit also used by Aging_Basis,
            /// Adjustment_Numbering and the other setting-name columns.
            /// </summary>
            public static readonly Sage.SQL.Column Draw_Numbering = new Sage.SQL.Column(
                name : "Draw_Numbering", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Auto_Text allows 15 characters. The number stored beside it, Last_Auto_Number, is
            /// declared with a separate numeric type.
            /// </summary>
            public static readonly Sage.SQL.Column Auto_Text = new Sage.SQL.Column(
                name : "Auto_Text", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Last_Auto_Number is the only Bigint column. Integer widths differ across the class:
            /// Bigint here, Int for the Days_Starts columns, TinyInt for the GL journal columns.
            /// </summary>
            public static readonly Sage.SQL.Column Last_Auto_Number = new Sage.SQL.Column("Last_Auto_Number", Sage.SQL.Datatype.Bigint, true);

            /// <summary>
            /// Adjustment_Numbering uses the same 25-character bound as Draw_Numbering.
            /// </summary>
            public static readonly Sage.SQL.Column Adjustment_Numbering = new Sage.SQL.Column(
                name : "Adjustment_Numbering", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Last_Adjustment is NVarchar with a 20-character maximum. Last_Invoice is Decimal and
            /// Last_Auto_Number is Bigint, so each of these "last" values needs different handling
            /// when read.
            /// </summary>
            public static readonly Sage.SQL.Column Last_Adjustment = new Sage.SQL.Column(
                name : "Last_Adjustment", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 20);

            /// <summary>
            /// Transaction_Summarization also allows 25 characters.
            /// </summary>
            public static readonly Sage.SQL.Column Transaction_Summarization = new Sage.SQL.Column(
                name : "Transaction_Summarization", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Default_Prefix is the only column with a 27-character maximum.
            /// </summary>
            public static readonly Sage.SQL.Column Default_Prefix = new Sage.SQL.Column(
                name : "Default_Prefix", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 27);

            /// <summary>
            /// From here through Intercompany_Receivable, every account column is NVarchar,
            /// nullable, minLength 0 and maxLength 15. A change to the account width has to be
            /// repeated in each declaration, since each passes its own literal bound.
            /// </summary>
            public static readonly Sage.SQL.Column Accounts_Receivable_Account = new Sage.SQL.Column(
                name : "Accounts_Receivable_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Same declaration as Accounts_Receivable_Account apart from the name.
            /// </summary>
            public static readonly Sage.SQL.Column Retainage_Receivable_Account = new Sage.SQL.Column(
                name : "Retainage_Receivable_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Reserved_Account = new Sage.SQL.Column(
                name : "Reserved_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Customer_Cash_Receipt_Account = new Sage.SQL.Column(
                name : "Customer_Cash_Receipt_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Overbilled_Retainage_Account has a companion, Overbilled_Retainage_Rev_Account,
            /// declared later with the same bounds.
            /// </summary>
            public static readonly Sage.SQL.Column Overbilled_Retainage_Account = new Sage.SQL.Column(
                name : "Overbilled_Retainage_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Total_Billed_Account = new Sage.SQL.Column(
                name : "Total_Billed_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Labor_Account, Material_Account, Subcontract_Account, Equipment_Account,
            /// Overhead_Account and Other_Account are declared identically apart from their names.
            /// </summary>
            public static readonly Sage.SQL.Column Labor_Account = new Sage.SQL.Column(
                name : "Labor_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Material_Account = new Sage.SQL.Column(
                name : "Material_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Subcontract_Account = new Sage.SQL.Column(
                name : "Subcontract_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Equipment_Account = new Sage.SQL.Column(
                name : "Equipment_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Overhead_Account = new Sage.SQL.Column(
                name : "Overhead_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Other_Account = new Sage.SQL.Column(
                name : "Other_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Addon_Account and Deduction_Account follow the same 15-character pattern.
            /// </summary>
            public static readonly Sage.SQL.Column Addon_Account = new Sage.SQL.Column(
                name : "Addon_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Deduction_Account = new Sage.SQL.Column(
                name : "Deduction_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Finance_Charge_Account is distinct from Finance_Charge_Writeoff_Account further
            /// down; each is its own column with its own name string.
            /// </summary>
            public static readonly Sage.SQL.Column Finance_Charge_Account = new Sage.SQL.Column(
                name : "Finance_Charge_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Misc_Receipt_Account = new Sage.SQL.Column(
                name : "Misc_Receipt_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Writeoff_Account = new Sage.SQL.Column(
                name : "Writeoff_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Bad_Debt_Account uses the same bounds as Writeoff_Account above it.
            /// </summary>
            public static readonly Sage.SQL.Column Bad_Debt_Account = new Sage.SQL.Column(
                name : "Bad_Debt_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Customer_Credit_Account = new Sage.SQL.Column(
                name : "Customer_Credit_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Customer_Charge_Account = new Sage.SQL.Column(
                name : "Customer_Charge_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Refund_Account = new Sage.SQL.Column(
                name : "Refund_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// The name string here begins with NSF in capitals, exactly as the field does. Any
            /// lookup by name has to match that casing as written.
            /// </summary>
            public static readonly Sage.SQL.Column NSF_Bank_Charge_Account = new Sage.SQL.Column(
                name : "NSF_Bank_Charge_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Finance_Charge_Writeoff_Account = new Sage.SQL.Column(
                name : "Finance_Charge_Writeoff_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Reserved_Revenue_Account, Customer_Cash_Receipt_Revenue_Account and
            /// Customer_Adjustment_Revenue_Account keep the 15-character account width despite
            /// their longer names. The maxLength limits the value, not the name.
            /// </summary>
            public static readonly Sage.SQL.Column Reserved_Revenue_Account = new Sage.SQL.Column(
                name : "Reserved_Revenue_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Customer_Cash_Receipt_Revenue_Account = new Sage.SQL.Column(
                name : "Customer_Cash_Receipt_Revenue_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Customer_Adjustment_Revenue_Account = new Sage.SQL.Column(
                name : "Customer_Adjustment_Revenue_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// The name here contains Rev rather than Revenue. The string matches the field name,
            /// so code that builds column names from text must use this exact spelling.
            /// </summary>
            public static readonly Sage.SQL.Column Overbilled_Retainage_Rev_Account = new Sage.SQL.Column(
                name : "Overbilled_Retainage_Rev_Account", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Intercompany_Payable and Intercompany_Receivable lack the _Account suffix but are
            /// declared with the same NVarchar, nullable, 0 to 15 bounds as the account columns.
            /// </summary>
            public static readonly Sage.SQL.Column Intercompany_Payable = new Sage.SQL.Column(
                name : "Intercompany_Payable", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            public static readonly Sage.SQL.Column Intercompany_Receivable = new Sage.SQL.Column(
                name : "Intercompany_Receivable", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 15);

            /// <summary>
            /// Each GL journal column is a nullable TinyInt. A SQL tinyint holds whole numbers from
            /// 0 to 255, so a value outside that range cannot be stored in these columns.
            /// </summary>
            public static readonly Sage.SQL.Column Invoice_GL_Journal = new Sage.SQL.Column("Invoice_GL_Journal", Sage.SQL.Datatype.TinyInt, true);

            public static readonly Sage.SQL.Column Cash_Receipt_GL_Journal = new Sage.SQL.Column("Cash_Receipt_GL_Journal", Sage.SQL.Datatype.TinyInt, true);

            /// <summary>
            /// Adjustment_GL_Journal follows the same TinyInt declaration as Invoice_GL_Journal and
            /// Cash_Receipt_GL_Journal.
            /// </summary>
            public static readonly Sage.SQL.Column Adjustment_GL_Journal = new Sage.SQL.Column("Adjustment_GL_Journal", Sage.SQL.Datatype.TinyInt, true);

            public static readonly Sage.SQL.Column Bill_Retainage_GL_Journal = new Sage.SQL.Column("Bill_Retainage_GL_Journal", Sage.SQL.Datatype.TinyInt, true);

            public static readonly Sage.SQL.Column Finance_Charge_GL_Journal = new Sage.SQL.Column("Finance_Charge_GL_Journal", Sage.SQL.Datatype.TinyInt, true);

            /// <summary>
            /// Allow_SM_Invoice_Changes and Allow_BL_Invoice_Changes are separate nullable Bit
            /// columns. The SM and BL parts of their names are used here as they stand.
            /// </summary>
            public static readonly Sage.SQL.Column Allow_SM_Invoice_Changes = new Sage.SQL.Column("Allow_SM_Invoice_Changes", Sage.SQL.Datatype.Bit, true);

            public static readonly Sage.SQL.Column Allow_BL_Invoice_Changes = new Sage.SQL.Column("Allow_BL_Invoice_Changes", Sage.SQL.Datatype.Bit, true);

            public static readonly Sage.SQL.Column Retain_voided_activity = new Sage.SQL.Column("Retain_voided_activity", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Allow_Cash_Receipt_Dist and Apply_Cash_Receipt_to_Invoice are independent nullable
            /// flags, like Retain_voided_activity above.
            /// </summary>
            public static readonly Sage.SQL.Column Allow_Cash_Receipt_Dist = new Sage.SQL.Column("Allow_Cash_Receipt_Dist", Sage.SQL.Datatype.Bit, true);

            public static readonly Sage.SQL.Column Apply_Cash_Receipt_to_Invoice = new Sage.SQL.Column("Apply_Cash_Receipt_to_Invoice", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Primary_ID and Generation_Level both allow up to 25 characters.
            /// </summary>
            public static readonly Sage.SQL.Column Primary_ID = new Sage.SQL.Column(
                name : "Primary_ID", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            public static readonly Sage.SQL.Column Generation_Level = new Sage.SQL.Column(
                name : "Generation_Level", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Min_Balance_for_Finance_Charge and Minimum_Finance_Charge are Decimal with no
            /// precision or scale given, like Last_Invoice.
            /// </summary>
            public static readonly Sage.SQL.Column Min_Balance_for_Finance_Charge = new Sage.SQL.Column("Min_Balance_for_Finance_Charge", Sage.SQL.Datatype.Decimal, true);

            public static readonly Sage.SQL.Column Minimum_Finance_Charge = new Sage.SQL.Column("Minimum_Finance_Charge", Sage.SQL.Datatype.Decimal, true);

            /// <summary>
            /// First_Period_Past_Due is text with a 25-character maximum, not a date or number
            /// type.
            /// </summary>
            public static readonly Sage.SQL.Column First_Period_Past_Due = new Sage.SQL.Column(
                name : "First_Period_Past_Due", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            public static readonly Sage.SQL.Column Age_Finance_Charge = new Sage.SQL.Column("Age_Finance_Charge", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Finance_Charge_Rate_Type is a 25-character text column, separate from the two
            /// Decimal rate columns after it.
            /// </summary>
            public static readonly Sage.SQL.Column Finance_Charge_Rate_Type = new Sage.SQL.Column(
                name : "Finance_Charge_Rate_Type", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 25);

            /// <summary>
            /// Finance_Charge_Percentage_Rate and Finance_Charge_Flat_Rate are both nullable
            /// Decimal columns. Nothing in these declarations stops a row from holding both, one or
            /// neither.
            /// </summary>
            public static readonly Sage.SQL.Column Finance_Charge_Percentage_Rate = new Sage.SQL.Column("Finance_Charge_Percentage_Rate", Sage.SQL.Datatype.Decimal, true);

            public static readonly Sage.SQL.Column Finance_Charge_Flat_Rate = new Sage.SQL.Column("Finance_Charge_Flat_Rate", Sage.SQL.Datatype.Decimal, true);

            /// <summary>
            /// Finance_Charge_Tax_Group is the only column with an 11-character maximum.
            /// </summary>
            public static readonly Sage.SQL.Column Finance_Charge_Tax_Group = new Sage.SQL.Column(
                name : "Finance_Charge_Tax_Group", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 11);

            /// <summary>
            /// Include_Sales_Tax and Include_Finance_Charge are nullable Bit columns like the other
            /// flags.
            /// </summary>
            public static readonly Sage.SQL.Column Include_Sales_Tax = new Sage.SQL.Column("Include_Sales_Tax", Sage.SQL.Datatype.Bit, true);

            public static readonly Sage.SQL.Column Include_Finance_Charge = new Sage.SQL.Column("Include_Finance_Charge", Sage.SQL.Datatype.Bit, true);

            /// <summary>
            /// Last_Finance_Charge_Generation_Date is the third nullable DateTime2 column, with
            /// Year_End_Date and Last_Aging_Date.
            /// </summary>
            public static readonly Sage.SQL.Column Last_Finance_Charge_Generation_Date = new Sage.SQL.Column("Last_Finance_Charge_Generation_Date", Sage.SQL.Datatype.DateTime2, true);

            /// <summary>
            /// Adjust_Receivables_Form opens the final run of form and journal columns, each
            /// NVarchar, nullable, 0 to 260 characters. This run has seven columns, ending with
            /// Bill_Retainage_Form.
            /// </summary>
            public static readonly Sage.SQL.Column Adjust_Receivables_Form = new Sage.SQL.Column(
                name : "Adjust_Receivables_Form", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

            public static readonly Sage.SQL.Column Enter_Cash_Receipt_Journal = new Sage.SQL.Column(
                name : "Enter_Cash_Receipt_Journal", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

            /// <summary>
            /// The name string is "Adjust_Recevables_Journal", spelled differently from
            /// Adjust_Receivables_Form above. Code that finds this column by name must use this
            /// spelling exactly.
            /// </summary>
            public static readonly Sage.SQL.Column Adjust_Recevables_Journal = new Sage.SQL.Column(
                name : "Adjust_Recevables_Journal", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

            public static readonly Sage.SQL.Column Enter_Invoice_Journal = new Sage.SQL.Column(
                name : "Enter_Invoice_Journal", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

            /// <summary>
            /// Age_Balances_Journal keeps the 260-character maximum of the other journal columns.
            /// </summary>
            public static readonly Sage.SQL.Column Age_Balances_Journal = new Sage.SQL.Column(
                name : "Age_Balances_Journal", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

            public static readonly Sage.SQL.Column Bill_Retainage_Journal = new Sage.SQL.Column(
                name : "Bill_Retainage_Journal", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

            /// <summary>
            /// Bill_Retainage_Form is the last field in this file. Static field initializers run in
            /// textual order within one file, so it is built after every column above. The order
            /// relative to static fields in other parts of this partial class is not fixed by the
            /// language.
            /// </summary>
            public static readonly Sage.SQL.Column Bill_Retainage_Form = new Sage.SQL.Column(
                name : "Bill_Retainage_Form", 
                datatype : Sage.SQL.Datatype.NVarchar,
                nullable : true, 
                minLength : 0, 
                maxLength : 260);

        }
    }
}

/*
 * Translates values of the SQLColumns and IndexedSQLColumns enums into the Sage.SQL.Column
 * descriptors held as static members of the nested ColumnInformation class of
 * ARM_MASTER__AR_SETTINGS_VIEW. A caller that names a column through an enum value passes it to
 * GetFromEnum, or to GetFromIndexedEnum for the indexed set, and gets back the ColumnInformation
 * member with the identical name. Both methods are static lookups through a switch statement. They
 * read no instance state and store nothing, so they can be called in any order and at any time. A
 * value that has no matching case ends in an InvalidOperationException, and a null result is never
 * returned.
 */
using System;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo {
   public partial class ARM_MASTER__AR_SETTINGS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon {
      public partial class ColumnInformation {
         /// <summary>
         /// Resolves a SQLColumns value by exact name correspondence. For example,
         /// SQLColumns.Bank_Account yields ColumnInformation.Bank_Account, and
         /// SQLColumns.Last_Aging_Date yields ColumnInformation.Last_Aging_Date. The argument is an
         /// enum and so a value type, which means a null argument cannot reach this method. Every
         /// outcome is either a returned column or a thrown exception.
         /// </summary>
         public static Sage.SQL.Column GetFromEnum(SQLColumns column) {
            // Each case returns at once, so no break statement or fall-through is involved. Every
            // label is a distinct constant, which means the order of the cases has no effect on
            // which column comes back. When a member is added to SQLColumns, a matching case must
            // be added here too, or that value lands in default and throws.
            switch(column) {
               // _Id is the one value that GetFromIndexedEnum also handles through its own enum.
               // Both paths return the ColumnInformation._Id member, so a caller gets the same
               // column descriptor whichever enum it starts from.
               case SQLColumns._Id :
                  return ColumnInformation._Id;
               // _RowVersion has no case in GetFromIndexedEnum's switch. This method is therefore
               // the only place shown that resolves it from an enum value.
               case SQLColumns._RowVersion :
                  return ColumnInformation._RowVersion;
               // From Year_End_Date onward, each case maps one column of the settings view to the
               // member of the same name. Since no two labels return the same member, two distinct
               // listed enum values always produce two distinct ColumnInformation members.
               case SQLColumns.Year_End_Date :
                  return ColumnInformation.Year_End_Date;
               case SQLColumns.Using_Tax :
                  return ColumnInformation.Using_Tax;
               case SQLColumns.Using_Tax_Retainage :
                  return ColumnInformation.Using_Tax_Retainage;
               case SQLColumns.Exclude_Tax_sent_to_JC :
                  return ColumnInformation.Exclude_Tax_sent_to_JC;
               case SQLColumns.Use_Finance_Charge :
                  return ColumnInformation.Use_Finance_Charge;
               case SQLColumns.Aging_Basis :
                  return ColumnInformation.Aging_Basis;
               case SQLColumns.Aging_Method :
                  return ColumnInformation.Aging_Method;
               // Names such as Days_Starts_3160 are used exactly as spelled in both SQLColumns and
               // ColumnInformation. Renaming either side without the other stops this case from
               // compiling, so renames must be made in both places together.
               case SQLColumns.Days_Starts_3160 :
                  return ColumnInformation.Days_Starts_3160;
               case SQLColumns.Days_Starts_6190 :
                  return ColumnInformation.Days_Starts_6190;
               case SQLColumns.Days_Starts_91120 :
                  return ColumnInformation.Days_Starts_91120;
               case SQLColumns.Over_120_Days_Starts :
                  return ColumnInformation.Over_120_Days_Starts;
               case SQLColumns.Current_Dunning_Message :
                  return ColumnInformation.Current_Dunning_Message;
               case SQLColumns.Days_Dunning_Message_3160 :
                  return ColumnInformation.Days_Dunning_Message_3160;
               case SQLColumns.Days_Dunning_Message_6190 :
                  return ColumnInformation.Days_Dunning_Message_6190;
               case SQLColumns.Days_Dunning_Message_91120 :
                  return ColumnInformation.Days_Dunning_Message_91120;
               case SQLColumns.Over_120_Days_Dunning_Message :
                  return ColumnInformation.Over_120_Days_Dunning_Message;
               case SQLColumns.Last_Aging_Date :
                  return ColumnInformation.Last_Aging_Date;
               case SQLColumns.Bank_Account :
                  return ColumnInformation.Bank_Account;
               case SQLColumns.Last_Invoice :
                  return ColumnInformation.Last_Invoice;
               case SQLColumns.Allow_Duplicate_Invoice :
                  return ColumnInformation.Allow_Duplicate_Invoice;
               case SQLColumns.Check_History_File :
                  return ColumnInformation.Check_History_File;
               case SQLColumns.Draw_Numbering :
                  return ColumnInformation.Draw_Numbering;
               case SQLColumns.Auto_Text :
                  return ColumnInformation.Auto_Text;
               case SQLColumns.Last_Auto_Number :
                  return ColumnInformation.Last_Auto_Number;
               case SQLColumns.Adjustment_Numbering :
                  return ColumnInformation.Adjustment_Numbering;
               case SQLColumns.Last_Adjustment :
                  return ColumnInformation.Last_Adjustment;
               case SQLColumns.Transaction_Summarization :
                  return ColumnInformation.Transaction_Summarization;
               case SQLColumns.Default_Prefix :
                  return ColumnInformation.Default_Prefix;
               // The account columns from here on follow the same one-to-one pattern as the flags
               // and dates above. Adding one to the view means extending the enum,
               // ColumnInformation and this switch together.
               case SQLColumns.Accounts_Receivable_Account :
                  return ColumnInformation.Accounts_Receivable_Account;
               case SQLColumns.Retainage_Receivable_Account :
                  return ColumnInformation.Retainage_Receivable_Account;
               case SQLColumns.Reserved_Account :
                  return ColumnInformation.Reserved_Account;
               case SQLColumns.Customer_Cash_Receipt_Account :
                  return ColumnInformation.Customer_Cash_Receipt_Account;
               case SQLColumns.Overbilled_Retainage_Account :
                  return ColumnInformation.Overbilled_Retainage_Account;
               case SQLColumns.Total_Billed_Account :
                  return ColumnInformation.Total_Billed_Account;
               case SQLColumns.Labor_Account :
                  return ColumnInformation.Labor_Account;
               case SQLColumns.Material_Account :
                  return ColumnInformation.Material_Account;
               case SQLColumns.Subcontract_Account :
                  return ColumnInformation.Subcontract_Account;
               case SQLColumns.Equipment_Account :
                  return ColumnInformation.Equipment_Account;
               case SQLColumns.Overhead_Account :
                  return ColumnInformation.Overhead_Account;
               case SQLColumns.Other_Account :
                  return ColumnInformation.Other_Account;
               case SQLColumns.Addon_Account :
                  return ColumnInformation.Addon_Account;
               case SQLColumns.Deduction_Account :
                  return ColumnInformation.Deduction_Account;
               case SQLColumns.Finance_Charge_Account :
                  return ColumnInformation.Finance_Charge_Account;
               case SQLColumns.Misc_Receipt_Account :
                  return ColumnInformation.Misc_Receipt_Account;
               case SQLColumns.Writeoff_Account :
                  return ColumnInformation.Writeoff_Account;
               case SQLColumns.Bad_Debt_Account :
                  return ColumnInformation.Bad_Debt_Account;
               case SQLColumns.Customer_Credit_Account :
                  return ColumnInformation.Customer_Credit_Account;
               case SQLColumns.Customer_Charge_Account :
                  return ColumnInformation.Customer_Charge_Account;
               case SQLColumns.Refund_Account :
                  return ColumnInformation.Refund_Account;
               case SQLColumns.NSF_Bank_Charge_Account :
                  return ColumnInformation.NSF_Bank_Charge_Account;
               case SQLColumns.Finance_Charge_Writeoff_Account :
                  return ColumnInformation.Finance_Charge_Writeoff_Account;
               case SQLColumns.Reserved_Revenue_Account :
                  return ColumnInformation.Reserved_Revenue_Account;
               case SQLColumns.Customer_Cash_Receipt_Revenue_Account :
                  return ColumnInformation.Customer_Cash_Receipt_Revenue_Account;
               case SQLColumns.Customer_Adjustment_Revenue_Account :
                  return ColumnInformation.Customer_Adjustment_Revenue_Account;
               case SQLColumns.Overbilled_Retainage_Rev_Account :
                  return ColumnInformation.Overbilled_Retainage_Rev_Account;
               case SQLColumns.Intercompany_Payable :
                  return ColumnInformation.Intercompany_Payable;
               case SQLColumns.Intercompany_Receivable :
                  return ColumnInformation.Intercompany_Receivable;
               // The journal columns are resolved like every other case. Nothing in this method
               // groups or treats them differently from the flag and account columns around them.
               case SQLColumns.Invoice_GL_Journal :
                  return ColumnInformation.Invoice_GL_Journal;
               case SQLColumns.Cash_Receipt_GL_Journal :
                  return ColumnInformation.Cash_Receipt_GL_Journal;
               case SQLColumns.Adjustment_GL_Journal :
                  return ColumnInformation.Adjustment_GL_Journal;
               case SQLColumns.Bill_Retainage_GL_Journal :
                  return ColumnInformation.Bill_Retainage_GL_Journal;
               case SQLColumns.Finance_Charge_GL_Journal :
                  return ColumnInformation.Finance_Charge_GL_Journal;
               case SQLColumns.Allow_SM_Invoice_Changes :
                  return ColumnInformation.Allow_SM_Invoice_Changes;
               case SQLColumns.Allow_BL_Invoice_Changes :
                  return ColumnInformation.Allow_BL_Invoice_Changes;
               case SQLColumns.Retain_voided_activity :
                  return ColumnInformation.Retain_voided_activity;
               case SQLColumns.Allow_Cash_Receipt_Dist :
                  return ColumnInformation.Allow_Cash_Receipt_Dist;
               case SQLColumns.Apply_Cash_Receipt_to_Invoice :
                  return ColumnInformation.Apply_Cash_Receipt_to_Invoice;
               // Primary_ID and Generation_Level are ordinary data columns as far as this lookup
               // is concerned. Only _Id appears in the indexed enum's switch, so these two resolve
               // through this method alone.
               case SQLColumns.Primary_ID :
                  return ColumnInformation.Primary_ID;
               case SQLColumns.Generation_Level :
                  return ColumnInformation.Generation_Level;
               case SQLColumns.Min_Balance_for_Finance_Charge :
                  return ColumnInformation.Min_Balance_for_Finance_Charge;
               case SQLColumns.Minimum_Finance_Charge :
                  return ColumnInformation.Minimum_Finance_Charge;
               case SQLColumns.First_Period_Past_Due :
                  return ColumnInformation.First_Period_Past_Due;
               case SQLColumns.Age_Finance_Charge :
                  return ColumnInformation.Age_Finance_Charge;
               case SQLColumns.Finance_Charge_Rate_Type :
                  return ColumnInformation.Finance_Charge_Rate_Type;
               case SQLColumns.Finance_Charge_Percentage_Rate :
                  return ColumnInformation.Finance_Charge_Percentage_Rate;
               case SQLColumns.Finance_Charge_Flat_Rate :
                  return ColumnInformation.Finance_Charge_Flat_Rate;
               case SQLColumns.Finance_Charge_Tax_Group :
                  return ColumnInformation.Finance_Charge_Tax_Group;
               case SQLColumns.Include_Sales_Tax :
                  return ColumnInformation.Include_Sales_Tax;
               case SQLColumns.Include_Finance_Charge :
                  return ColumnInformation.Include_Finance_Charge;
               case SQLColumns.Last_Finance_Charge_Generation_Date :
                  return ColumnInformation.Last_Finance_Charge_Generation_Date;
               case SQLColumns.Adjust_Receivables_Form :
                  return ColumnInformation.Adjust_Receivables_Form;
               case SQLColumns.Enter_Cash_Receipt_Journal :
                  return ColumnInformation.Enter_Cash_Receipt_Journal;
               case SQLColumns.Adjust_Recevables_Journal :
                  return ColumnInformation.Adjust_Recevables_Journal;
               case SQLColumns.Enter_Invoice_Journal :
                  return ColumnInformation.Enter_Invoice_Journal;
               case SQLColumns.Age_Balances_Journal :
                  return ColumnInformation.Age_Balances_Journal;
               case SQLColumns.Bill_Retainage_Journal :
                  return ColumnInformation.Bill_Retainage_Journal;
               case SQLColumns.Bill_Retainage_Form :
                  return ColumnInformation.Bill_Retainage_Form;
               // Reached by any SQLColumns value without a case above. That includes an integer
               // cast to SQLColumns that matches no named member, such as (SQLColumns)(-1). No
               // partial result is produced, so callers must pass only listed values or catch
               // InvalidOperationException.
               default :
                  throw new System.InvalidOperationException("Unknown SQL column Name");
            }
         }

         /// <summary>
         /// Works the same way as GetFromEnum but takes an IndexedSQLColumns value, and handles
         /// only _Id. For IndexedSQLColumns._Id it returns the same ColumnInformation._Id member
         /// that GetFromEnum gives for SQLColumns._Id.
         /// </summary>
         public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column) {
            // The two enums are separate types, so an IndexedSQLColumns value cannot be passed to
            // GetFromEnum without a cast. Any cast would be resolved by numeric value, not by
            // name, which is why this separate switch exists for the indexed set.
            switch(column) {
               case IndexedSQLColumns._Id :
                  return ColumnInformation._Id;
               // Any other IndexedSQLColumns value, whether a named member or an unnamed cast
               // integer, throws here. This message differs from GetFromEnum's by the word
               // indexed, which tells which of the two lookups rejected its argument.
               default :
                  throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
         }
      }
   }
}

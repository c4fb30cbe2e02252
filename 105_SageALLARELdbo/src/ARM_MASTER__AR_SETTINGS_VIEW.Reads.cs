/*
 * Copies the current row or rows of a Sage.SQL Reader into ARM_MASTER__AR_SETTINGS_VIEW objects by
 * column position, not by column name. The core Read takes a ref column index and reads 89
 * consecutive columns in a fixed order: the Guid id, the row version, then 87 settings values. It
 * turns each SQL NULL into a C# null, then enrolls the filled item in the reader's transaction.
 * The two loop overloads advance the reader row by row and collect new items into a
 * PrimaryKeyContainer keyed by id or into a List in reader order. CastColumn returns a fresh array
 * that holds the same values.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using Sage.PersistentStorage;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using System.Collections.Generic;

    public partial class ARM_MASTER__AR_SETTINGS_VIEW : GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// Fills item from the row the reader is already on; it never calls reader.Read, so the
        /// caller must position the reader first. Reading starts at columnIndex, and the ref index
        /// moves past every column it consumes. For example, a start of 0 ends at 89, and a start
        /// of 5 reads columns 5 to 93 and ends at 94. Any columns after that are left for the
        /// caller to read with the same index. The query's column order must match this method's
        /// order exactly, because nothing here checks column names.
        /// </summary>
        public static void Read(Reader reader, ARM_MASTER__AR_SETTINGS_VIEW item, ref int columnIndex)
        {
            // The id is read without a null check, so this column must hold a value. The
            // post-increment hands over the current index and then moves it to the next column.
            item._Id = reader.GetGuid(columnIndex++);
            // The row version comes from the column right after the id and is fetched with a
            // length argument of 8. Like the id, it has no DBNull branch.
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            // Every later column follows one pattern: check for DBNull, call the typed getter only
            // when a value is present, and otherwise store null. With a start of 0, this first
            // settings value, Year_End_Date, comes from column 2.
            if (!reader.IsDBNull(columnIndex))
            {
                item.Year_End_Date = reader.GetDateTime(columnIndex);
            }
            else
            {
                // default(DateTime?) is null, so a NULL column clears any value the item held
                // before instead of leaving it unchanged.
                item.Year_End_Date = default(DateTime?);
            }
            // The index advances outside the if/else, so a NULL column still uses up its position.
            // If this step moved into only one branch, every later property would read the wrong
            // column whenever a NULL appeared.
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // GetBoolean requires the column at this position to come back as a
                // boolean-compatible type. A column of another type at this position would fail
                // here.
                item.Using_Tax = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Using_Tax = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Using_Tax_Retainage = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Using_Tax_Retainage = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Exclude_Tax_sent_to_JC = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Exclude_Tax_sent_to_JC = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Use_Finance_Charge = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Use_Finance_Charge = default(bool?);
            }
            columnIndex += 1;

            // For string properties, the NULL branch below assigns a plain null, because string is
            // already a reference type and needs no nullable wrapper.
            if (!reader.IsDBNull(columnIndex))
            {
                item.Aging_Basis = reader.GetString(columnIndex);
            }
            else
            {
                // Assigning null, not an empty string, keeps "no value" distinct from a stored
                // empty text.
                item.Aging_Basis = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Aging_Method = reader.GetString(columnIndex);
            }
            else
            {
                item.Aging_Method = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // With a start of 0, this integer comes from column 9. The next three day-boundary
                // values follow in columns 10, 11 and 12, and each uses the same 32-bit getter.
                item.Days_Starts_3160 = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Days_Starts_3160 = default(int?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Days_Starts_6190 = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Days_Starts_6190 = default(int?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Days_Starts_91120 = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Days_Starts_91120 = default(int?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Over_120_Days_Starts = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Over_120_Days_Starts = default(int?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Current_Dunning_Message = reader.GetString(columnIndex);
            }
            else
            {
                item.Current_Dunning_Message = null;
            }
            // The five message strings in this run sit in columns 12 to 16 when the start is 0.
            // They keep the same relative order as the four day-boundary integers before them,
            // followed by the over-120 pair.
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Days_Dunning_Message_3160 = reader.GetString(columnIndex);
            }
            else
            {
                item.Days_Dunning_Message_3160 = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Days_Dunning_Message_6190 = reader.GetString(columnIndex);
            }
            else
            {
                item.Days_Dunning_Message_6190 = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Days_Dunning_Message_91120 = reader.GetString(columnIndex);
            }
            else
            {
                item.Days_Dunning_Message_91120 = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Over_120_Days_Dunning_Message = reader.GetString(columnIndex);
            }
            else
            {
                item.Over_120_Days_Dunning_Message = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // A second date column, read the same way as Year_End_Date. NULL yields a null
                // DateTime? rather than DateTime.MinValue.
                item.Last_Aging_Date = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.Last_Aging_Date = default(DateTime?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Bank_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Bank_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // Money-like values are read with GetDecimal into decimal?, which keeps exact
                // decimal digits with no floating-point rounding. With a start of 0, this is
                // column 20.
                item.Last_Invoice = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Last_Invoice = default(decimal?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Allow_Duplicate_Invoice = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Allow_Duplicate_Invoice = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Check_History_File = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Check_History_File = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Draw_Numbering = reader.GetString(columnIndex);
            }
            else
            {
                item.Draw_Numbering = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Auto_Text = reader.GetString(columnIndex);
            }
            else
            {
                item.Auto_Text = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // This is the only 64-bit integer in the row, at column 25 when the start is 0.
                // The getter must stay GetInt64 for as long as the query returns a 64-bit value
                // here.
                item.Last_Auto_Number = reader.GetInt64(columnIndex);
            }
            else
            {
                // Int64? is the same type as long?. A NULL column leaves the property without a
                // value.
                item.Last_Auto_Number = default(Int64?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Adjustment_Numbering = reader.GetString(columnIndex);
            }
            else
            {
                item.Adjustment_Numbering = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Last_Adjustment = reader.GetString(columnIndex);
            }
            else
            {
                item.Last_Adjustment = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Transaction_Summarization = reader.GetString(columnIndex);
            }
            else
            {
                item.Transaction_Summarization = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Default_Prefix = reader.GetString(columnIndex);
            }
            else
            {
                item.Default_Prefix = null;
            }
            columnIndex += 1;

            // The account-number strings from here down to the revenue accounts take consecutive
            // positions. Inserting or removing one in the query shifts every later column,
            // including the GL journal bytes and flags that follow.
            if (!reader.IsDBNull(columnIndex))
            {
                item.Accounts_Receivable_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Accounts_Receivable_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Retainage_Receivable_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Retainage_Receivable_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Reserved_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Reserved_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Customer_Cash_Receipt_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Customer_Cash_Receipt_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Overbilled_Retainage_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Overbilled_Retainage_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Total_Billed_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Total_Billed_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Labor_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Labor_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Material_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Material_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Subcontract_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Subcontract_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Equipment_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Equipment_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Overhead_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Overhead_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Other_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Other_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Addon_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Addon_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Deduction_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Deduction_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Finance_Charge_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Finance_Charge_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Misc_Receipt_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Misc_Receipt_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Writeoff_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Writeoff_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Bad_Debt_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Bad_Debt_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Customer_Credit_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Customer_Credit_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Customer_Charge_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Customer_Charge_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Refund_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Refund_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.NSF_Bank_Charge_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.NSF_Bank_Charge_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Finance_Charge_Writeoff_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Finance_Charge_Writeoff_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Reserved_Revenue_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Reserved_Revenue_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Customer_Cash_Receipt_Revenue_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Customer_Cash_Receipt_Revenue_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Customer_Adjustment_Revenue_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Customer_Adjustment_Revenue_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Overbilled_Retainage_Rev_Account = reader.GetString(columnIndex);
            }
            else
            {
                item.Overbilled_Retainage_Rev_Account = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Intercompany_Payable = reader.GetString(columnIndex);
            }
            else
            {
                item.Intercompany_Payable = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Intercompany_Receivable = reader.GetString(columnIndex);
            }
            else
            {
                item.Intercompany_Receivable = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // The five GL journal values in this run are single bytes, read from columns 59 to
                // 63 when the start is 0. GetByte holds only 0 to 255, so the query must return a
                // byte-sized value here.
                item.Invoice_GL_Journal = reader.GetByte(columnIndex);
            }
            else
            {
                // A NULL journal column gives a null byte?, not 0, so callers can tell an unset
                // journal from journal number zero.
                item.Invoice_GL_Journal = default(byte?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Cash_Receipt_GL_Journal = reader.GetByte(columnIndex);
            }
            else
            {
                item.Cash_Receipt_GL_Journal = default(byte?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Adjustment_GL_Journal = reader.GetByte(columnIndex);
            }
            else
            {
                item.Adjustment_GL_Journal = default(byte?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Bill_Retainage_GL_Journal = reader.GetByte(columnIndex);
            }
            else
            {
                item.Bill_Retainage_GL_Journal = default(byte?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Finance_Charge_GL_Journal = reader.GetByte(columnIndex);
            }
            else
            {
                item.Finance_Charge_GL_Journal = default(byte?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // These five flags, from columns 64 to 68 when the start is 0, are nullable
                // booleans. A NULL column means "not set" rather than false.
                item.Allow_SM_Invoice_Changes = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Allow_SM_Invoice_Changes = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Allow_BL_Invoice_Changes = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Allow_BL_Invoice_Changes = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Retain_voided_activity = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Retain_voided_activity = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Allow_Cash_Receipt_Dist = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Allow_Cash_Receipt_Dist = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Apply_Cash_Receipt_to_Invoice = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Apply_Cash_Receipt_to_Invoice = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Primary_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Primary_ID = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Generation_Level = reader.GetString(columnIndex);
            }
            else
            {
                item.Generation_Level = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // The two minimum finance charge amounts, at columns 71 and 72 when the start is
                // 0, share the decimal pattern used for Last_Invoice.
                item.Min_Balance_for_Finance_Charge = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Min_Balance_for_Finance_Charge = default(decimal?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Minimum_Finance_Charge = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Minimum_Finance_Charge = default(decimal?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.First_Period_Past_Due = reader.GetString(columnIndex);
            }
            else
            {
                item.First_Period_Past_Due = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Age_Finance_Charge = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Age_Finance_Charge = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Finance_Charge_Rate_Type = reader.GetString(columnIndex);
            }
            else
            {
                item.Finance_Charge_Rate_Type = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // The percentage rate and the flat rate are read as separate decimals. Which one
                // applies depends on the text value read just before them, and nothing in this
                // method makes that choice.
                item.Finance_Charge_Percentage_Rate = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Finance_Charge_Percentage_Rate = default(decimal?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Finance_Charge_Flat_Rate = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Finance_Charge_Flat_Rate = default(decimal?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Finance_Charge_Tax_Group = reader.GetString(columnIndex);
            }
            else
            {
                item.Finance_Charge_Tax_Group = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Include_Sales_Tax = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Include_Sales_Tax = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Include_Finance_Charge = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Include_Finance_Charge = default(bool?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // This is the last date column in the row. NULL maps to a null DateTime? as with
                // the earlier dates.
                item.Last_Finance_Charge_Generation_Date = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.Last_Finance_Charge_Generation_Date = default(DateTime?);
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Adjust_Receivables_Form = reader.GetString(columnIndex);
            }
            else
            {
                item.Adjust_Receivables_Form = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Enter_Cash_Receipt_Journal = reader.GetString(columnIndex);
            }
            else
            {
                item.Enter_Cash_Receipt_Journal = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Adjust_Recevables_Journal = reader.GetString(columnIndex);
            }
            else
            {
                item.Adjust_Recevables_Journal = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Enter_Invoice_Journal = reader.GetString(columnIndex);
            }
            else
            {
                item.Enter_Invoice_Journal = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Age_Balances_Journal = reader.GetString(columnIndex);
            }
            else
            {
                item.Age_Balances_Journal = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Bill_Retainage_Journal = reader.GetString(columnIndex);
            }
            else
            {
                item.Bill_Retainage_Journal = null;
            }
            columnIndex += 1;

            if (!reader.IsDBNull(columnIndex))
            {
                // This is the final value column, at start plus 88. With a start of 0, it is
                // column 88.
                item.Bill_Retainage_Form = reader.GetString(columnIndex);
            }
            else
            {
                item.Bill_Retainage_Form = null;
            }
            // After this step, columnIndex equals its start value plus 89.
            columnIndex += 1;

            // Enrollment runs only after every getter has succeeded. If any column read throws,
            // the exception leaves the method before this line, and the partly filled item is not
            // enrolled in the transaction.
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Reads the reader's current row from column 0 and drops the final index. Use it when the
        /// query returns only this view's columns and the reader is already on a row.
        /// </summary>
        public static void Read(Reader reader, ARM_MASTER__AR_SETTINGS_VIEW item)
        {
            // Starts from column 0, so the id must be the first column of the result set.
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }
        /// <summary>
        /// Reads rows until the reader runs out, creating a new item for each row and storing it in
        /// result under its id. An empty result set adds nothing, but the container is still marked
        /// clean.
        /// </summary>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
#pragma warning disable CS0168
            int columnIndex;
#pragma warning restore CS0168
            // Each call to reader.Read moves to the next row. The loop ends when it returns false.
            while (reader.Read())
            {
                // Resetting the index to 0 for every row is required: without it, the second row
                // would start reading at column 89.
                columnIndex = 0;
                var item = new ARM_MASTER__AR_SETTINGS_VIEW();
                // The database name is copied from the transaction's connection before the columns
                // are read, so each item records which database it came from.
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                // The key is the _Id read from column 0, cast to PrimaryKey, and the stored value
                // is the item itself.
                result.Add((PrimaryKey)item._Id, item);
            }
            // Clearing _Dirty after the loop marks the container's contents as matching what was
            // just loaded.
            result._Dirty = false;
        }
        /// <summary>
        /// Works like the container overload but appends items to orderedResult in the order the
        /// reader returns rows. It neither clears the list first nor changes any dirty flag.
        /// </summary>
        public static void Read(Reader reader, List<ARM_MASTER__AR_SETTINGS_VIEW> orderedResult)
        {
#pragma warning disable CS0168
            int columnIndex;
#pragma warning restore CS0168
            // Each row adds one new item, so a reader with no rows leaves the list unchanged.
            while (reader.Read())
            {
                // Resetting the index per row keeps every row aligned to column 0, as in the
                // container overload.
                columnIndex = 0;
                var item = new ARM_MASTER__AR_SETTINGS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                // Items are appended, so rows from earlier calls stay in the list ahead of these.
                orderedResult.Add(item);
            }
        }
        /// <summary>
        /// Returns a new array with the same elements in the same order as values. Each element is
        /// copied across one by one, so the result never shares its array with the caller. A null
        /// values array throws when its Length is read.
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            // The list's capacity is set to values.Length up front, so adding every element needs
            // no growth step.
            var ret = new List<object>(values.Length);
            // Elements are copied unchanged, including nulls and duplicates. An empty input gives
            // an empty array.
            foreach (var value in values)
            {
                ret.Add(value);
            }
            // ToArray makes a new array, so later changes to it do not affect values.
            return ret.ToArray();
        }
    }
}

/*
 * Turns a batch of raw values that all belong to one SQLColumns member into the .NET type this
 * class gives that member, so the caller gets back Guid, string, bool, int, byte, long, decimal or
 * DateTime objects in place of whatever arrived. CastColumn walks the input once, picks the
 * column's conversion through a switch, and appends each converted value to a list that becomes
 * the returned array. Members with no case pass through unchanged. Nothing is stored between
 * calls. Every conversion except the Guid one follows System.Convert's rules for null, culture and
 * range.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Serialization;
    using Sage.ExtensionMethods;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    


    public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
    {
        
        /// <summary>
        /// Private static helper. The column is fixed for the whole call and only the values vary,
        /// so result[i] is always values[i] cast to that column's type, and the input array is left
        /// as it was. A null values argument throws NullReferenceException at values.Length before
        /// anything is built, and an empty array gives an empty result. If any one element fails to
        /// convert, the FormatException, InvalidCastException or OverflowException leaves the
        /// method at once and no partial array comes back, so one bad element fails the whole
        /// batch.
        /// </summary>
        static object[] CastColumn(SQLColumns column, object[] values)
        {
            // Capacity equals the input length because every branch, default included, adds
            // exactly one item per element. For 5 input values the list reserves 5 slots once and
            // never regrows.
            var result = new List<object>(values.Length);
            // The loop walks values from index 0 upward and only appends, so output order equals
            // input order and result[2] always pairs with values[2] without any key.
            foreach (var value in values)
            {
                // Column never changes inside the loop, so every element takes the same branch.
                // Each branch must add exactly one item and then break. A branch that added
                // nothing, or added twice, would shift every later index, and result[i] would no
                // longer match values[i].
                switch(column)
                {
                       // _Id is the one column not converted by System.Convert. The element is
                       // first turned into text and that text is parsed, so a Guid instance and a
                       // string holding the same Guid in any layout Guid.Parse accepts all produce
                       // an equal Guid. Those layouts include hyphenated text, bare 32 hex digits,
                       // and braced or parenthesised forms.
                       case SQLColumns._Id:
            // Unlike the Convert-based branches, a null element here throws NullReferenceException
            // at value.ToString() instead of becoming a default value. Text that is not a Guid
            // throws FormatException, and DBNull gives empty text, which also fails to parse.
            result.Add(Guid.Parse(value.ToString()));
            break;
// Convert.ToString returns an empty string, not null, for a null or DBNull element. String columns
// therefore never put null into the result, and a missing value reads the same as an empty one.
// Other inputs use their own formatting under the current culture: the int 12 becomes "12", and a
// string comes back as the same string.
case SQLColumns.Fiscal_Entity:
            result.Add(System.Convert.ToString(value));
            break;
// Convert.ToBoolean gives false for null and true for any nonzero number (0 → false, 2 → true, -1
// → true). For text it accepts only "True" or "False", in any case, with surrounding spaces
// ignored. Text such as "1", "Y" or "yes" throws FormatException, and DBNull throws
// InvalidCastException.
case SQLColumns.Offsetting_Entries_Active:
            result.Add(System.Convert.ToBoolean(value));
            break;
// Text is passed through as is, with no trimming, padding or case change. " A " keeps both spaces,
// so it would not compare equal to "A".
case SQLColumns.Offsetting_Entries_Base:
            result.Add(System.Convert.ToString(value));
            break;
// Ret_Earn_Account and the string columns after it are kept as text rather than numbers. Text like
// "00120" keeps its leading zeros, while a numeric input 120 arrives as "120" with none, so the
// two give different results.
case SQLColumns.Ret_Earn_Account:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Suspense_Account:
            result.Add(System.Convert.ToString(value));
            break;
// Force_Zero_Proof goes through the string conversion, not the boolean one. A bool input true
// becomes the text "True" and a 1 becomes "1", so its result has to be compared as text rather
// than tested as a flag.
case SQLColumns.Force_Zero_Proof:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Account_Entry:
            result.Add(System.Convert.ToString(value));
            break;
// Automatic_Close through Allow_entry_closed_period form a run of seven boolean columns, all under
// the same ToBoolean rules. Text "Y" or "N" throws FormatException here rather than mapping to
// true or false.
case SQLColumns.Automatic_Close:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Store_Historical_Activity:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Delete_Allocation_File:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Delete_Summarize_File:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Change_entry_not_from_GL:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Use_Control_Acct_Types:
            result.Add(System.Convert.ToBoolean(value));
            break;
// The result holds a boxed bool. Unboxing it as any other type, for example with (int), throws
// InvalidCastException.
case SQLColumns.Allow_entry_closed_period:
            result.Add(System.Convert.ToBoolean(value));
            break;
// Summarize_By is the only Int32 column. Convert.ToInt32 rounds fractions to the nearest integer,
// with halves going to the even neighbour (2.5 → 2, 3.5 → 4). Text must be a whole number: "7"
// works and "7.0" throws FormatException. Values outside -2,147,483,648 to 2,147,483,647 throw
// OverflowException, and null gives 0, so a missing value and a real 0 look alike.
case SQLColumns.Summarize_By:
            // The value is boxed as Int32. Unboxing it with (long) throws InvalidCastException
            // even though the number would fit, so it has to be read back as int.
            result.Add(System.Convert.ToInt32(value));
            break;
case SQLColumns.Budget_Default_Columns:
            result.Add(System.Convert.ToString(value));
            break;
// A DateTime or decimal input is formatted with the current culture. The decimal 1.5 becomes "1.5"
// under one culture and "1,5" under another.
case SQLColumns.Last_Batch:
            result.Add(System.Convert.ToString(value));
            break;
// Convert.ToDateTime gives DateTime.MinValue for null and throws InvalidCastException for DBNull
// and for numbers. It parses text with the current culture, so a string whose first two numbers
// are both 12 or below is read month-first under some cultures and day-first under others. A
// DateTime input is returned unchanged, Kind included.
case SQLColumns.Period_Ending_Date:
            result.Add(System.Convert.ToDateTime(value));
            break;
// Period_Code is the only byte column. Convert.ToByte accepts 0 to 255 and throws
// OverflowException for 256 or -1. It rounds 3.5 to 4 and 2.5 to 2, and gives 0 for null. The
// result is a boxed byte, so unboxing it as int throws InvalidCastException.
case SQLColumns.Period_Code:
            result.Add(System.Convert.ToByte(value));
            break;
// Parsed text that includes a time of day keeps that time. Nothing here strips the value to
// midnight.
case SQLColumns.Fiscal_Ending_Date:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.AP_Bank:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Approval:
            result.Add(System.Convert.ToString(value));
            break;
// Federal_ID, and ABN further down, stay strings, so hyphens, spaces and other punctuation inside
// the text are kept exactly as received.
case SQLColumns.Federal_ID:
            result.Add(System.Convert.ToString(value));
            break;
// Foreign_Entity sits among string columns but converts as a bool. Copying or reordering
// neighbouring cases must keep each column's own conversion, because the wrong one either throws
// or changes the type found in the result.
case SQLColumns.Foreign_Entity:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.ABN:
            result.Add(System.Convert.ToString(value));
            break;
// Kept as text, so a numeric input 2 becomes "2", and ordering such values as strings puts "10"
// before "9".
case SQLColumns.Balance_Sheet_Level:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Property_Control:
            result.Add(System.Convert.ToString(value));
            break;
// A numeric 0 or 1 maps to false or true here, while the strings "0" and "1" throw
// FormatException.
case SQLColumns.Using_Partners:
            result.Add(System.Convert.ToBoolean(value));
            break;
// Converted on its own. No case in this method reads one column's value to choose another's
// conversion, so every Period_End_13 column below converts the same way whatever this flag holds.
case SQLColumns.Using_13_Periods:
            result.Add(System.Convert.ToBoolean(value));
            break;
// Numbers are not accepted as dates. A double or a long tick count throws InvalidCastException
// rather than being read as a point in time.
case SQLColumns.Fiscal_Yr_Begin_2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
// The 52 cases from here through Period_End_13__Future all use Convert.ToDateTime: 13 each for the
// _2_Yrs_Ago, _1_Yr_Ago, _Current and _Future sets. A period-end member of SQLColumns with no case
// would fall to the default branch and come back unconverted, possibly still as a string.
case SQLColumns.Period_End_1__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_2__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_3__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_4__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_5__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_6__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_7__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_8__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_9__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_10__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_11__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_12__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
// The thirteenth slot converts like the other twelve. A null element gives DateTime.MinValue, so
// an unused slot shows up as that value rather than as null.
case SQLColumns.Period_End_13__2_Yrs_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
// Each call handles one column, so nothing here compares slots. Period_End_2 may hold an earlier
// value than Period_End_1, and both come back as given.
case SQLColumns.Period_End_1__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_2__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_3__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_4__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_5__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_6__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_7__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_8__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_9__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_10__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_11__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_12__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_13__1_Yr_Ago:
            result.Add(System.Convert.ToDateTime(value));
            break;
// A DateTime input keeps its Kind, and parsed text without an offset gets Kind Unspecified. Values
// from different sources can therefore carry different Kind settings in the same batch.
case SQLColumns.Period_End_1__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_2__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_3__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_4__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_5__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_6__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_7__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_8__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_9__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_10__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_11__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_12__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_13__Current:
            result.Add(System.Convert.ToDateTime(value));
            break;
// Text with an explicit offset or a trailing Z is converted by the parse into the machine's local
// time. The same input can therefore produce different values on machines set to different time
// zones.
case SQLColumns.Period_End_1__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_2__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_3__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_4__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_5__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_6__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_7__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_8__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_9__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_10__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_11__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_12__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
case SQLColumns.Period_End_13__Future:
            result.Add(System.Convert.ToDateTime(value));
            break;
// Period_1_Closed through Period_26_Closed are 26 boolean columns, a different count from the 13
// period-end slots per set above. This method converts the two families independently.
case SQLColumns.Period_1_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_2_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_3_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_4_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_5_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_6_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_7_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_8_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_9_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_10_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_11_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_12_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_13_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
// Every element of these columns comes back as a boxed bool, since ToBoolean never returns
// anything else. Reading one needs a cast such as (bool)result[i].
case SQLColumns.Period_14_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_15_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_16_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_17_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_18_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_19_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_20_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_21_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_22_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_23_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_24_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_25_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
case SQLColumns.Period_26_Closed:
            result.Add(System.Convert.ToBoolean(value));
            break;
// From here through Partner_100_Ret_Earn the cases come in threes for each partner number from 1
// to 100, 300 cases in all. The bare Partner_N member becomes a long, Partner_N_Percent a decimal,
// and Partner_N_Ret_Earn a string.
case SQLColumns.Partner_1:
            // Convert.ToInt64 gives 0 for null and rounds fractions half to even (4.5 → 4, 5.5 →
            // 6). It reads text only as a whole number, so "42" works and "42.0" throws
            // FormatException. An int input widens without loss.
            result.Add(System.Convert.ToInt64(value));
            break;
// Convert.ToDecimal keeps a decimal input exactly and rounds a double to 15 significant digits, so
// the double sum 0.1 + 0.2 arrives as 0.3. Null gives 0, while NaN, infinity or magnitudes beyond
// decimal's range throw OverflowException. No range check applies, so 150 or -5 pass unchanged.
case SQLColumns.Partner_1_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
// Each Partner_N_Ret_Earn column is text like the account columns above. A numeric input gets only
// its plain formatting: 3100 becomes "3100".
case SQLColumns.Partner_1_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_2:
            result.Add(System.Convert.ToInt64(value));
            break;
// Text is read with the current culture's separators, so the same string can give different
// numbers on machines with different settings. A trailing percent sign, as in "12.5%", throws
// FormatException.
case SQLColumns.Partner_2_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_2_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// The result holds a boxed long, so unboxing it with (int) throws InvalidCastException even for a
// small number like 3. It has to be read back as long.
case SQLColumns.Partner_3:
            result.Add(System.Convert.ToInt64(value));
            break;
// No scaling is applied: 0.125 stays 0.125 and 12.5 stays 12.5. This method does not decide which
// of the two forms the column holds.
case SQLColumns.Partner_3_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_3_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_4:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_4_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_4_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_5:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_5_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_5_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_6:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_6_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_6_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_7:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_7_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_7_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_8:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_8_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_8_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_9:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_9_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_9_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_10:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_10_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_10_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_11:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_11_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_11_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// A partner's three columns are converted in separate calls. Converting Partner_12 never looks at
// Partner_12_Percent or Partner_12_Ret_Earn.
case SQLColumns.Partner_12:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_12_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_12_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_13:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_13_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_13_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_14:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_14_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_14_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_15:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_15_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_15_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_16:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_16_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_16_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_17:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_17_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_17_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_18:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_18_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_18_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_19:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_19_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_19_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_20:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_20_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_20_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_21:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_21_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_21_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// A DBNull element throws InvalidCastException while null gives 0. The two kinds of missing value
// behave this differently in every long, decimal, int, byte, bool and DateTime branch, whereas the
// string branches turn both into "".
case SQLColumns.Partner_22:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_22_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_22_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_23:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_23_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_23_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_24:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_24_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_24_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_25:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_25_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_25_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_26:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_26_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_26_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_27:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_27_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_27_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_28:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_28_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_28_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_29:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_29_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_29_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_30:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_30_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_30_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_31:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_31_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_31_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// Decimal keeps the scale of its text, so "12.50" becomes 12.50M. That equals 12.5M but prints as
// "12.50".
case SQLColumns.Partner_32:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_32_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_32_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_33:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_33_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_33_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_34:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_34_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_34_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_35:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_35_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_35_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_36:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_36_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_36_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_37:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_37_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_37_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_38:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_38_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_38_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_39:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_39_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_39_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_40:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_40_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_40_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_41:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_41_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_41_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// Text with a leading sign and surrounding spaces is accepted, so " -7 " becomes -7. A group
// separator, as in "1,000", throws FormatException in the long branches.
case SQLColumns.Partner_42:
            result.Add(System.Convert.ToInt64(value));
            break;
// The decimal branches accept group separators where the long ones do not. Under a culture that
// groups with commas, "1,000" becomes 1000 here but throws in the Partner_N branch.
case SQLColumns.Partner_42_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_42_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_43:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_43_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_43_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_44:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_44_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_44_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_45:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_45_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_45_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_46:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_46_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_46_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_47:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_47_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_47_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_48:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_48_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_48_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_49:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_49_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_49_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_50:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_50_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_50_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_51:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_51_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_51_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// Each case label must name a distinct SQLColumns member, because a duplicate label does not
// compile. A new partner column therefore needs one new case here; without it the column stays on
// the default branch.
case SQLColumns.Partner_52:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_52_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_52_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_53:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_53_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_53_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_54:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_54_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_54_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_55:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_55_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_55_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_56:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_56_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_56_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_57:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_57_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_57_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_58:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_58_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_58_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_59:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_59_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_59_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_60:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_60_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_60_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_61:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_61_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_61_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_62:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_62_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_62_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_63:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_63_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_63_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_64:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_64_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_64_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_65:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_65_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_65_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_66:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_66_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_66_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_67:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_67_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_67_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_68:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_68_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_68_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_69:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_69_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_69_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_70:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_70_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_70_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_71:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_71_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_71_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// Values beyond long's range of -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807 throw
// OverflowException, for example the decimal 1E19.
case SQLColumns.Partner_72:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_72_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_72_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_73:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_73_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_73_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_74:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_74_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_74_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_75:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_75_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_75_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_76:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_76_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_76_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_77:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_77_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_77_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_78:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_78_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_78_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_79:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_79_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_79_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_80:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_80_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_80_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_81:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_81_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_81_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// Each converted long is boxed separately into the object array, so a batch of 1,000 values
// allocates 1,000 boxes besides the list and the final array.
case SQLColumns.Partner_82:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_82_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_82_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_83:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_83_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_83_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_84:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_84_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_84_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_85:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_85_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_85_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_86:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_86_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_86_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_87:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_87_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_87_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_88:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_88_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_88_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_89:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_89_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_89_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_90:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_90_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_90_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_91:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_91_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_91_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// A long input comes back as an equal long, while a ulong above long's maximum throws
// OverflowException.
case SQLColumns.Partner_92:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_92_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_92_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_93:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_93_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_93_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_94:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_94_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_94_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_95:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_95_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_95_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_96:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_96_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_96_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_97:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_97_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_97_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_98:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_98_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_98_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
case SQLColumns.Partner_99:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_99_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_99_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// Partner_100 is the highest partner number with a case. A member for a higher number would reach
// the default branch and be returned unconverted.
case SQLColumns.Partner_100:
            result.Add(System.Convert.ToInt64(value));
            break;
case SQLColumns.Partner_100_Percent:
            result.Add(System.Convert.ToDecimal(value));
            break;
case SQLColumns.Partner_100_Ret_Earn:
            result.Add(System.Convert.ToString(value));
            break;
// A DP_Process_Status value given as the number 3 comes back as the text "3", so comparisons
// against it must use strings.
case SQLColumns.DP_Process_Status:
            result.Add(System.Convert.ToString(value));
            break;
// GL_RS_Enabled is the last member handled explicitly. Like the other bool columns it turns null
// into false, so an absent value reads as false in the result.
case SQLColumns.GL_RS_Enabled:
            result.Add(System.Convert.ToBoolean(value));
            break;


                       // Any SQLColumns member without a case above lands here, and the element is
                       // returned without conversion or type check. Unlike the converting
                       // branches, this one can put null or DBNull into the result, exactly as
                       // they arrived.
                       default:
                            // Passing the element through keeps the same reference, so a mutable
                            // object in values is shared with the result rather than copied.
                            result.Add(value);
                            break;
                }
            }
            // ToArray copies the list into a new object[] of exactly values.Length elements.
            // Writing to the returned array does not touch the input array.
            return result.ToArray();
        }
    }
}

/*
 * Translates a camel-case property name into the matching underscore-separated SQL column name for
 * this record type, using a single static method with a hard-coded table of exact string matches.
 * The method keeps no state and needs no setup, so it can be called from any thread, at any time
 * and in any order. Candidates are tested one after another with ordinal, case-sensitive equality,
 * and the first match returns its column name at once. A name that matches no entry, including
 * null and the empty string, is handed back unchanged, so callers get their own input back rather
 * than an error when no mapping exists.
 */
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace Sage.ALLAREL.dbo
{
	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		/// <summary>
		/// Walks a fixed chain of if tests from top to bottom and returns on the first hit, so the
		/// cost of a lookup grows with the position of its entry: the partner columns and the two
		/// flags at the end take several hundred comparisons before they return. Every literal in
		/// the chain is distinct, so the order of the tests changes only how long a lookup takes,
		/// never its result. Matching is exact: "fiscalentity" or "FiscalEntity " with a trailing
		/// space both miss and come back as given.
		/// </summary>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			// General settings come first. "FiscalEntity" matches on the first comparison and
			// returns "Fiscal_Entity". C# string == compares by value and ordinally, so no culture
			// rules or case folding take part in any test below.
			if (mobilePropertyName == "FiscalEntity")
			{
				return "Fiscal_Entity";
			}
			// "OffsettingEntriesActive" and "OffsettingEntriesBase" share a long prefix, but each
			// is compared as a whole string and needs its own entry; this one returns
			// "Offsetting_Entries_Active".
			if (mobilePropertyName == "OffsettingEntriesActive")
			{
				return "Offsetting_Entries_Active";
			}
			if (mobilePropertyName == "OffsettingEntriesBase")
			{
				return "Offsetting_Entries_Base";
			}
			// Abbreviations are kept as written and split only at each capital: "RetEarnAccount"
			// gives "Ret_Earn_Account". Nothing derives a column name, so any new entry must copy
			// the column's exact spelling.
			if (mobilePropertyName == "RetEarnAccount")
			{
				return "Ret_Earn_Account";
			}
			if (mobilePropertyName == "SuspenseAccount")
			{
				return "Suspense_Account";
			}
			// Here each capital marks a word boundary, so "ForceZeroProof" maps to
			// "Force_Zero_Proof". The lowercase-run entries further down do not follow this
			// pattern.
			if (mobilePropertyName == "ForceZeroProof")
			{
				return "Force_Zero_Proof";
			}
			if (mobilePropertyName == "AccountEntry")
			{
				return "Account_Entry";
			}
			if (mobilePropertyName == "AutomaticClose")
			{
				return "Automatic_Close";
			}
			// "StoreHistoricalActivity" maps to "Store_Historical_Activity"; the two "Delete..."
			// entries that follow have the same shape.
			if (mobilePropertyName == "StoreHistoricalActivity")
			{
				return "Store_Historical_Activity";
			}
			if (mobilePropertyName == "DeleteAllocationFile")
			{
				return "Delete_Allocation_File";
			}
			if (mobilePropertyName == "DeleteSummarizeFile")
			{
				return "Delete_Summarize_File";
			}
			// This entry and "Allowentryclosedperiod" below break the capital-letter pattern. The
			// property name runs lowercase words together, while the column separates them and
			// keeps them lowercase: "Change_entry_not_from_GL". A rule that split only at capitals
			// could not produce that, so each mapping has to be spelled out.
			if (mobilePropertyName == "ChangeentrynotfromGL")
			{
				return "Change_entry_not_from_GL";
			}
			if (mobilePropertyName == "UseControlAcctTypes")
			{
				return "Use_Control_Acct_Types";
			}
			// Same irregular shape as the entry above: "Allowentryclosedperiod" becomes
			// "Allow_entry_closed_period", with underscores the input gives no hint of.
			if (mobilePropertyName == "Allowentryclosedperiod")
			{
				return "Allow_entry_closed_period";
			}
			// "SummarizeBy" maps to "Summarize_By" and "BudgetDefaultColumns" to
			// "Budget_Default_Columns"; both are plain capital-split entries.
			if (mobilePropertyName == "SummarizeBy")
			{
				return "Summarize_By";
			}
			if (mobilePropertyName == "BudgetDefaultColumns")
			{
				return "Budget_Default_Columns";
			}
			if (mobilePropertyName == "LastBatch")
			{
				return "Last_Batch";
			}
			// "PeriodEndingDate" is a separate whole string from the numbered "PeriodEnd..." names
			// further down. Exact equality keeps them apart, and this one returns
			// "Period_Ending_Date", not a numbered period column.
			if (mobilePropertyName == "PeriodEndingDate")
			{
				return "Period_Ending_Date";
			}
			if (mobilePropertyName == "PeriodCode")
			{
				return "Period_Code";
			}
			// "FiscalEndingDate" maps to "Fiscal_Ending_Date" and has no numbered counterpart in
			// the table.
			if (mobilePropertyName == "FiscalEndingDate")
			{
				return "Fiscal_Ending_Date";
			}
			// A run of capitals stays together in the column: "APBank" maps to "AP_Bank" and
			// "FederalID" below to "Federal_ID", not "A_P_Bank" or "Federal_I_D".
			if (mobilePropertyName == "APBank")
			{
				return "AP_Bank";
			}
			if (mobilePropertyName == "FederalID")
			{
				return "Federal_ID";
			}
			if (mobilePropertyName == "ForeignEntity")
			{
				return "Foreign_Entity";
			}
			// "BalanceSheetLevel", "PropertyControl" and "UsingPartners" are ordinary
			// capital-split entries, e.g. "Balance_Sheet_Level".
			if (mobilePropertyName == "BalanceSheetLevel")
			{
				return "Balance_Sheet_Level";
			}
			if (mobilePropertyName == "PropertyControl")
			{
				return "Property_Control";
			}
			if (mobilePropertyName == "UsingPartners")
			{
				return "Using_Partners";
			}
			// Digits become their own segment: "Using13Periods" gives "Using_13_Periods", and
			// "FiscalYrBegin2YrsAgo" below gives "Fiscal_Yr_Begin_2_Yrs_Ago".
			if (mobilePropertyName == "Using13Periods")
			{
				return "Using_13_Periods";
			}
			if (mobilePropertyName == "FiscalYrBegin2YrsAgo")
			{
				return "Fiscal_Yr_Begin_2_Yrs_Ago";
			}
			// The period-end groups start here, with thirteen periods in each of four groups: two
			// years ago, one year ago, current and future. The column puts a double underscore
			// between the period number and the year part, as in "Period_End_1__2_Yrs_Ago", while
			// the property name drops every separator, so the period digits and year digits run
			// together.
			if (mobilePropertyName == "PeriodEnd12YrsAgo")
			{
				return "Period_End_1__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd22YrsAgo")
			{
				return "Period_End_2__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd32YrsAgo")
			{
				return "Period_End_3__2_Yrs_Ago";
			}
			// "PeriodEnd42YrsAgo" reads as period 4 of the two-years-ago group and returns
			// "Period_End_4__2_Yrs_Ago".
			if (mobilePropertyName == "PeriodEnd42YrsAgo")
			{
				return "Period_End_4__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd52YrsAgo")
			{
				return "Period_End_5__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd62YrsAgo")
			{
				return "Period_End_6__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd72YrsAgo")
			{
				return "Period_End_7__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd82YrsAgo")
			{
				return "Period_End_8__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd92YrsAgo")
			{
				return "Period_End_9__2_Yrs_Ago";
			}
			// Merged digits are ambiguous on their own: "PeriodEnd102YrsAgo" could mean period 1
			// or period 10. Only this table settles it, here as period 10:
			// "Period_End_10__2_Yrs_Ago".
			if (mobilePropertyName == "PeriodEnd102YrsAgo")
			{
				return "Period_End_10__2_Yrs_Ago";
			}
			// Likewise "PeriodEnd112YrsAgo" resolves to period 11 with the year count 2, giving
			// "Period_End_11__2_Yrs_Ago", and not period 1 with a year count of 12.
			if (mobilePropertyName == "PeriodEnd112YrsAgo")
			{
				return "Period_End_11__2_Yrs_Ago";
			}
			if (mobilePropertyName == "PeriodEnd122YrsAgo")
			{
				return "Period_End_12__2_Yrs_Ago";
			}
			// Period 13 closes the two-years-ago group; "PeriodEnd142YrsAgo" has no entry and
			// would be returned unchanged.
			if (mobilePropertyName == "PeriodEnd132YrsAgo")
			{
				return "Period_End_13__2_Yrs_Ago";
			}
			// The one-year-ago group uses the singular "Yr" in both names: "PeriodEnd11YrAgo" is
			// period 1 and returns "Period_End_1__1_Yr_Ago". The suffix "YrAgo" differs from
			// "YrsAgo", so names in this group never equal names in the group above.
			if (mobilePropertyName == "PeriodEnd11YrAgo")
			{
				return "Period_End_1__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd21YrAgo")
			{
				return "Period_End_2__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd31YrAgo")
			{
				return "Period_End_3__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd41YrAgo")
			{
				return "Period_End_4__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd51YrAgo")
			{
				return "Period_End_5__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd61YrAgo")
			{
				return "Period_End_6__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd71YrAgo")
			{
				return "Period_End_7__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd81YrAgo")
			{
				return "Period_End_8__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd91YrAgo")
			{
				return "Period_End_9__1_Yr_Ago";
			}
			// "PeriodEnd101YrAgo" is period 10 of the one-year-ago group; "PeriodEnd111YrAgo"
			// through "PeriodEnd131YrAgo" follow the same reading.
			if (mobilePropertyName == "PeriodEnd101YrAgo")
			{
				return "Period_End_10__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd111YrAgo")
			{
				return "Period_End_11__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd121YrAgo")
			{
				return "Period_End_12__1_Yr_Ago";
			}
			if (mobilePropertyName == "PeriodEnd131YrAgo")
			{
				return "Period_End_13__1_Yr_Ago";
			}
			// In the current-year group the suffix "Current" directly follows the number, so the
			// period is unambiguous: "PeriodEnd1Current" returns "Period_End_1__Current", still
			// with the double underscore.
			if (mobilePropertyName == "PeriodEnd1Current")
			{
				return "Period_End_1__Current";
			}
			if (mobilePropertyName == "PeriodEnd2Current")
			{
				return "Period_End_2__Current";
			}
			if (mobilePropertyName == "PeriodEnd3Current")
			{
				return "Period_End_3__Current";
			}
			if (mobilePropertyName == "PeriodEnd4Current")
			{
				return "Period_End_4__Current";
			}
			if (mobilePropertyName == "PeriodEnd5Current")
			{
				return "Period_End_5__Current";
			}
			if (mobilePropertyName == "PeriodEnd6Current")
			{
				return "Period_End_6__Current";
			}
			if (mobilePropertyName == "PeriodEnd7Current")
			{
				return "Period_End_7__Current";
			}
			if (mobilePropertyName == "PeriodEnd8Current")
			{
				return "Period_End_8__Current";
			}
			if (mobilePropertyName == "PeriodEnd9Current")
			{
				return "Period_End_9__Current";
			}
			// From period 10 on, two digits come before the suffix, e.g. "PeriodEnd10Current" maps
			// to "Period_End_10__Current".
			if (mobilePropertyName == "PeriodEnd10Current")
			{
				return "Period_End_10__Current";
			}
			if (mobilePropertyName == "PeriodEnd11Current")
			{
				return "Period_End_11__Current";
			}
			if (mobilePropertyName == "PeriodEnd12Current")
			{
				return "Period_End_12__Current";
			}
			if (mobilePropertyName == "PeriodEnd13Current")
			{
				return "Period_End_13__Current";
			}
			// The future-year group has the same thirteen periods and the same double-underscore
			// layout, e.g. "PeriodEnd7Future" maps to "Period_End_7__Future".
			if (mobilePropertyName == "PeriodEnd1Future")
			{
				return "Period_End_1__Future";
			}
			if (mobilePropertyName == "PeriodEnd2Future")
			{
				return "Period_End_2__Future";
			}
			if (mobilePropertyName == "PeriodEnd3Future")
			{
				return "Period_End_3__Future";
			}
			if (mobilePropertyName == "PeriodEnd4Future")
			{
				return "Period_End_4__Future";
			}
			if (mobilePropertyName == "PeriodEnd5Future")
			{
				return "Period_End_5__Future";
			}
			if (mobilePropertyName == "PeriodEnd6Future")
			{
				return "Period_End_6__Future";
			}
			if (mobilePropertyName == "PeriodEnd7Future")
			{
				return "Period_End_7__Future";
			}
			if (mobilePropertyName == "PeriodEnd8Future")
			{
				return "Period_End_8__Future";
			}
			if (mobilePropertyName == "PeriodEnd9Future")
			{
				return "Period_End_9__Future";
			}
			// "PeriodEnd10Future" is period 10 and returns "Period_End_10__Future"; periods 11 to
			// 13 follow.
			if (mobilePropertyName == "PeriodEnd10Future")
			{
				return "Period_End_10__Future";
			}
			if (mobilePropertyName == "PeriodEnd11Future")
			{
				return "Period_End_11__Future";
			}
			if (mobilePropertyName == "PeriodEnd12Future")
			{
				return "Period_End_12__Future";
			}
			if (mobilePropertyName == "PeriodEnd13Future")
			{
				return "Period_End_13__Future";
			}
			// The closed-flag group uses a single underscore on each side of the number, as in
			// "Period_1_Closed", and runs to period 26 rather than 13, so it covers more periods
			// than the period-end groups above.
			if (mobilePropertyName == "Period1Closed")
			{
				return "Period_1_Closed";
			}
			if (mobilePropertyName == "Period2Closed")
			{
				return "Period_2_Closed";
			}
			if (mobilePropertyName == "Period3Closed")
			{
				return "Period_3_Closed";
			}
			if (mobilePropertyName == "Period4Closed")
			{
				return "Period_4_Closed";
			}
			if (mobilePropertyName == "Period5Closed")
			{
				return "Period_5_Closed";
			}
			if (mobilePropertyName == "Period6Closed")
			{
				return "Period_6_Closed";
			}
			if (mobilePropertyName == "Period7Closed")
			{
				return "Period_7_Closed";
			}
			if (mobilePropertyName == "Period8Closed")
			{
				return "Period_8_Closed";
			}
			if (mobilePropertyName == "Period9Closed")
			{
				return "Period_9_Closed";
			}
			if (mobilePropertyName == "Period10Closed")
			{
				return "Period_10_Closed";
			}
			if (mobilePropertyName == "Period11Closed")
			{
				return "Period_11_Closed";
			}
			if (mobilePropertyName == "Period12Closed")
			{
				return "Period_12_Closed";
			}
			if (mobilePropertyName == "Period13Closed")
			{
				return "Period_13_Closed";
			}
			// Periods 14 through 26 exist only in this closed-flag range. A name such as
			// "PeriodEnd14Current" has no entry and comes back unchanged.
			if (mobilePropertyName == "Period14Closed")
			{
				return "Period_14_Closed";
			}
			if (mobilePropertyName == "Period15Closed")
			{
				return "Period_15_Closed";
			}
			if (mobilePropertyName == "Period16Closed")
			{
				return "Period_16_Closed";
			}
			if (mobilePropertyName == "Period17Closed")
			{
				return "Period_17_Closed";
			}
			if (mobilePropertyName == "Period18Closed")
			{
				return "Period_18_Closed";
			}
			if (mobilePropertyName == "Period19Closed")
			{
				return "Period_19_Closed";
			}
			if (mobilePropertyName == "Period20Closed")
			{
				return "Period_20_Closed";
			}
			if (mobilePropertyName == "Period21Closed")
			{
				return "Period_21_Closed";
			}
			if (mobilePropertyName == "Period22Closed")
			{
				return "Period_22_Closed";
			}
			if (mobilePropertyName == "Period23Closed")
			{
				return "Period_23_Closed";
			}
			if (mobilePropertyName == "Period24Closed")
			{
				return "Period_24_Closed";
			}
			if (mobilePropertyName == "Period25Closed")
			{
				return "Period_25_Closed";
			}
			// "Period26Closed" is the last closed flag; "Period27Closed" falls through to the
			// final return and is handed back unchanged.
			if (mobilePropertyName == "Period26Closed")
			{
				return "Period_26_Closed";
			}
			// Partner columns start here. Each partner number from 1 to 100 has three entries in
			// this order: base, "Percent" and "RetEarn". For example, "Partner1",
			// "Partner1Percent" and "Partner1RetEarn" map to "Partner_1", "Partner_1_Percent" and
			// "Partner_1_Ret_Earn".
			if (mobilePropertyName == "Partner1")
			{
				return "Partner_1";
			}
			if (mobilePropertyName == "Partner1Percent")
			{
				return "Partner_1_Percent";
			}
			if (mobilePropertyName == "Partner1RetEarn")
			{
				return "Partner_1_Ret_Earn";
			}
			if (mobilePropertyName == "Partner2")
			{
				return "Partner_2";
			}
			if (mobilePropertyName == "Partner2Percent")
			{
				return "Partner_2_Percent";
			}
			if (mobilePropertyName == "Partner2RetEarn")
			{
				return "Partner_2_Ret_Earn";
			}
			if (mobilePropertyName == "Partner3")
			{
				return "Partner_3";
			}
			if (mobilePropertyName == "Partner3Percent")
			{
				return "Partner_3_Percent";
			}
			if (mobilePropertyName == "Partner3RetEarn")
			{
				return "Partner_3_Ret_Earn";
			}
			if (mobilePropertyName == "Partner4")
			{
				return "Partner_4";
			}
			if (mobilePropertyName == "Partner4Percent")
			{
				return "Partner_4_Percent";
			}
			if (mobilePropertyName == "Partner4RetEarn")
			{
				return "Partner_4_Ret_Earn";
			}
			if (mobilePropertyName == "Partner5")
			{
				return "Partner_5";
			}
			if (mobilePropertyName == "Partner5Percent")
			{
				return "Partner_5_Percent";
			}
			if (mobilePropertyName == "Partner5RetEarn")
			{
				return "Partner_5_Ret_Earn";
			}
			if (mobilePropertyName == "Partner6")
			{
				return "Partner_6";
			}
			if (mobilePropertyName == "Partner6Percent")
			{
				return "Partner_6_Percent";
			}
			if (mobilePropertyName == "Partner6RetEarn")
			{
				return "Partner_6_Ret_Earn";
			}
			if (mobilePropertyName == "Partner7")
			{
				return "Partner_7";
			}
			if (mobilePropertyName == "Partner7Percent")
			{
				return "Partner_7_Percent";
			}
			if (mobilePropertyName == "Partner7RetEarn")
			{
				return "Partner_7_Ret_Earn";
			}
			if (mobilePropertyName == "Partner8")
			{
				return "Partner_8";
			}
			if (mobilePropertyName == "Partner8Percent")
			{
				return "Partner_8_Percent";
			}
			if (mobilePropertyName == "Partner8RetEarn")
			{
				return "Partner_8_Ret_Earn";
			}
			if (mobilePropertyName == "Partner9")
			{
				return "Partner_9";
			}
			if (mobilePropertyName == "Partner9Percent")
			{
				return "Partner_9_Percent";
			}
			if (mobilePropertyName == "Partner9RetEarn")
			{
				return "Partner_9_Ret_Earn";
			}
			// Because == compares whole strings, "Partner1" never matches "Partner10" by prefix.
			// Partner 10 therefore needs its own three entries, and the entries for partner 1
			// above do not catch it.
			if (mobilePropertyName == "Partner10")
			{
				return "Partner_10";
			}
			if (mobilePropertyName == "Partner10Percent")
			{
				return "Partner_10_Percent";
			}
			if (mobilePropertyName == "Partner10RetEarn")
			{
				return "Partner_10_Ret_Earn";
			}
			if (mobilePropertyName == "Partner11")
			{
				return "Partner_11";
			}
			if (mobilePropertyName == "Partner11Percent")
			{
				return "Partner_11_Percent";
			}
			if (mobilePropertyName == "Partner11RetEarn")
			{
				return "Partner_11_Ret_Earn";
			}
			if (mobilePropertyName == "Partner12")
			{
				return "Partner_12";
			}
			if (mobilePropertyName == "Partner12Percent")
			{
				return "Partner_12_Percent";
			}
			if (mobilePropertyName == "Partner12RetEarn")
			{
				return "Partner_12_Ret_Earn";
			}
			if (mobilePropertyName == "Partner13")
			{
				return "Partner_13";
			}
			if (mobilePropertyName == "Partner13Percent")
			{
				return "Partner_13_Percent";
			}
			if (mobilePropertyName == "Partner13RetEarn")
			{
				return "Partner_13_Ret_Earn";
			}
			if (mobilePropertyName == "Partner14")
			{
				return "Partner_14";
			}
			if (mobilePropertyName == "Partner14Percent")
			{
				return "Partner_14_Percent";
			}
			if (mobilePropertyName == "Partner14RetEarn")
			{
				return "Partner_14_Ret_Earn";
			}
			if (mobilePropertyName == "Partner15")
			{
				return "Partner_15";
			}
			if (mobilePropertyName == "Partner15Percent")
			{
				return "Partner_15_Percent";
			}
			if (mobilePropertyName == "Partner15RetEarn")
			{
				return "Partner_15_Ret_Earn";
			}
			if (mobilePropertyName == "Partner16")
			{
				return "Partner_16";
			}
			if (mobilePropertyName == "Partner16Percent")
			{
				return "Partner_16_Percent";
			}
			if (mobilePropertyName == "Partner16RetEarn")
			{
				return "Partner_16_Ret_Earn";
			}
			// "Partner17Percent" maps to "Partner_17_Percent"; the number becomes its own segment
			// between the underscores, however many digits it has.
			if (mobilePropertyName == "Partner17")
			{
				return "Partner_17";
			}
			if (mobilePropertyName == "Partner17Percent")
			{
				return "Partner_17_Percent";
			}
			if (mobilePropertyName == "Partner17RetEarn")
			{
				return "Partner_17_Ret_Earn";
			}
			if (mobilePropertyName == "Partner18")
			{
				return "Partner_18";
			}
			if (mobilePropertyName == "Partner18Percent")
			{
				return "Partner_18_Percent";
			}
			if (mobilePropertyName == "Partner18RetEarn")
			{
				return "Partner_18_Ret_Earn";
			}
			if (mobilePropertyName == "Partner19")
			{
				return "Partner_19";
			}
			if (mobilePropertyName == "Partner19Percent")
			{
				return "Partner_19_Percent";
			}
			if (mobilePropertyName == "Partner19RetEarn")
			{
				return "Partner_19_Ret_Earn";
			}
			if (mobilePropertyName == "Partner20")
			{
				return "Partner_20";
			}
			if (mobilePropertyName == "Partner20Percent")
			{
				return "Partner_20_Percent";
			}
			if (mobilePropertyName == "Partner20RetEarn")
			{
				return "Partner_20_Ret_Earn";
			}
			if (mobilePropertyName == "Partner21")
			{
				return "Partner_21";
			}
			if (mobilePropertyName == "Partner21Percent")
			{
				return "Partner_21_Percent";
			}
			if (mobilePropertyName == "Partner21RetEarn")
			{
				return "Partner_21_Ret_Earn";
			}
			if (mobilePropertyName == "Partner22")
			{
				return "Partner_22";
			}
			if (mobilePropertyName == "Partner22Percent")
			{
				return "Partner_22_Percent";
			}
			if (mobilePropertyName == "Partner22RetEarn")
			{
				return "Partner_22_Ret_Earn";
			}
			if (mobilePropertyName == "Partner23")
			{
				return "Partner_23";
			}
			if (mobilePropertyName == "Partner23Percent")
			{
				return "Partner_23_Percent";
			}
			if (mobilePropertyName == "Partner23RetEarn")
			{
				return "Partner_23_Ret_Earn";
			}
			if (mobilePropertyName == "Partner24")
			{
				return "Partner_24";
			}
			if (mobilePropertyName == "Partner24Percent")
			{
				return "Partner_24_Percent";
			}
			if (mobilePropertyName == "Partner24RetEarn")
			{
				return "Partner_24_Ret_Earn";
			}
			if (mobilePropertyName == "Partner25")
			{
				return "Partner_25";
			}
			if (mobilePropertyName == "Partner25Percent")
			{
				return "Partner_25_Percent";
			}
			if (mobilePropertyName == "Partner25RetEarn")
			{
				return "Partner_25_Ret_Earn";
			}
			if (mobilePropertyName == "Partner26")
			{
				return "Partner_26";
			}
			if (mobilePropertyName == "Partner26Percent")
			{
				return "Partner_26_Percent";
			}
			if (mobilePropertyName == "Partner26RetEarn")
			{
				return "Partner_26_Ret_Earn";
			}
			// In the "RetEarn" entries the suffix splits into two words, "Partner27RetEarn" giving
			// "Partner_27_Ret_Earn", the same split as "RetEarnAccount" near the top.
			if (mobilePropertyName == "Partner27")
			{
				return "Partner_27";
			}
			if (mobilePropertyName == "Partner27Percent")
			{
				return "Partner_27_Percent";
			}
			if (mobilePropertyName == "Partner27RetEarn")
			{
				return "Partner_27_Ret_Earn";
			}
			if (mobilePropertyName == "Partner28")
			{
				return "Partner_28";
			}
			if (mobilePropertyName == "Partner28Percent")
			{
				return "Partner_28_Percent";
			}
			if (mobilePropertyName == "Partner28RetEarn")
			{
				return "Partner_28_Ret_Earn";
			}
			if (mobilePropertyName == "Partner29")
			{
				return "Partner_29";
			}
			if (mobilePropertyName == "Partner29Percent")
			{
				return "Partner_29_Percent";
			}
			if (mobilePropertyName == "Partner29RetEarn")
			{
				return "Partner_29_Ret_Earn";
			}
			if (mobilePropertyName == "Partner30")
			{
				return "Partner_30";
			}
			if (mobilePropertyName == "Partner30Percent")
			{
				return "Partner_30_Percent";
			}
			if (mobilePropertyName == "Partner30RetEarn")
			{
				return "Partner_30_Ret_Earn";
			}
			if (mobilePropertyName == "Partner31")
			{
				return "Partner_31";
			}
			if (mobilePropertyName == "Partner31Percent")
			{
				return "Partner_31_Percent";
			}
			if (mobilePropertyName == "Partner31RetEarn")
			{
				return "Partner_31_Ret_Earn";
			}
			if (mobilePropertyName == "Partner32")
			{
				return "Partner_32";
			}
			if (mobilePropertyName == "Partner32Percent")
			{
				return "Partner_32_Percent";
			}
			if (mobilePropertyName == "Partner32RetEarn")
			{
				return "Partner_32_Ret_Earn";
			}
			if (mobilePropertyName == "Partner33")
			{
				return "Partner_33";
			}
			if (mobilePropertyName == "Partner33Percent")
			{
				return "Partner_33_Percent";
			}
			if (mobilePropertyName == "Partner33RetEarn")
			{
				return "Partner_33_Ret_Earn";
			}
			if (mobilePropertyName == "Partner34")
			{
				return "Partner_34";
			}
			if (mobilePropertyName == "Partner34Percent")
			{
				return "Partner_34_Percent";
			}
			if (mobilePropertyName == "Partner34RetEarn")
			{
				return "Partner_34_Ret_Earn";
			}
			if (mobilePropertyName == "Partner35")
			{
				return "Partner_35";
			}
			if (mobilePropertyName == "Partner35Percent")
			{
				return "Partner_35_Percent";
			}
			if (mobilePropertyName == "Partner35RetEarn")
			{
				return "Partner_35_Ret_Earn";
			}
			if (mobilePropertyName == "Partner36")
			{
				return "Partner_36";
			}
			if (mobilePropertyName == "Partner36Percent")
			{
				return "Partner_36_Percent";
			}
			if (mobilePropertyName == "Partner36RetEarn")
			{
				return "Partner_36_Ret_Earn";
			}
			// Partners 37 and up follow the same three-entry layout; nothing in the method
			// computes these names, so each one is a literal.
			if (mobilePropertyName == "Partner37")
			{
				return "Partner_37";
			}
			if (mobilePropertyName == "Partner37Percent")
			{
				return "Partner_37_Percent";
			}
			if (mobilePropertyName == "Partner37RetEarn")
			{
				return "Partner_37_Ret_Earn";
			}
			if (mobilePropertyName == "Partner38")
			{
				return "Partner_38";
			}
			if (mobilePropertyName == "Partner38Percent")
			{
				return "Partner_38_Percent";
			}
			if (mobilePropertyName == "Partner38RetEarn")
			{
				return "Partner_38_Ret_Earn";
			}
			if (mobilePropertyName == "Partner39")
			{
				return "Partner_39";
			}
			if (mobilePropertyName == "Partner39Percent")
			{
				return "Partner_39_Percent";
			}
			if (mobilePropertyName == "Partner39RetEarn")
			{
				return "Partner_39_Ret_Earn";
			}
			if (mobilePropertyName == "Partner40")
			{
				return "Partner_40";
			}
			if (mobilePropertyName == "Partner40Percent")
			{
				return "Partner_40_Percent";
			}
			if (mobilePropertyName == "Partner40RetEarn")
			{
				return "Partner_40_Ret_Earn";
			}
			if (mobilePropertyName == "Partner41")
			{
				return "Partner_41";
			}
			if (mobilePropertyName == "Partner41Percent")
			{
				return "Partner_41_Percent";
			}
			if (mobilePropertyName == "Partner41RetEarn")
			{
				return "Partner_41_Ret_Earn";
			}
			if (mobilePropertyName == "Partner42")
			{
				return "Partner_42";
			}
			if (mobilePropertyName == "Partner42Percent")
			{
				return "Partner_42_Percent";
			}
			if (mobilePropertyName == "Partner42RetEarn")
			{
				return "Partner_42_Ret_Earn";
			}
			if (mobilePropertyName == "Partner43")
			{
				return "Partner_43";
			}
			if (mobilePropertyName == "Partner43Percent")
			{
				return "Partner_43_Percent";
			}
			if (mobilePropertyName == "Partner43RetEarn")
			{
				return "Partner_43_Ret_Earn";
			}
			if (mobilePropertyName == "Partner44")
			{
				return "Partner_44";
			}
			if (mobilePropertyName == "Partner44Percent")
			{
				return "Partner_44_Percent";
			}
			if (mobilePropertyName == "Partner44RetEarn")
			{
				return "Partner_44_Ret_Earn";
			}
			if (mobilePropertyName == "Partner45")
			{
				return "Partner_45";
			}
			if (mobilePropertyName == "Partner45Percent")
			{
				return "Partner_45_Percent";
			}
			if (mobilePropertyName == "Partner45RetEarn")
			{
				return "Partner_45_Ret_Earn";
			}
			if (mobilePropertyName == "Partner46")
			{
				return "Partner_46";
			}
			if (mobilePropertyName == "Partner46Percent")
			{
				return "Partner_46_Percent";
			}
			if (mobilePropertyName == "Partner46RetEarn")
			{
				return "Partner_46_Ret_Earn";
			}
			if (mobilePropertyName == "Partner47")
			{
				return "Partner_47";
			}
			if (mobilePropertyName == "Partner47Percent")
			{
				return "Partner_47_Percent";
			}
			if (mobilePropertyName == "Partner47RetEarn")
			{
				return "Partner_47_Ret_Earn";
			}
			if (mobilePropertyName == "Partner48")
			{
				return "Partner_48";
			}
			if (mobilePropertyName == "Partner48Percent")
			{
				return "Partner_48_Percent";
			}
			if (mobilePropertyName == "Partner48RetEarn")
			{
				return "Partner_48_Ret_Earn";
			}
			if (mobilePropertyName == "Partner49")
			{
				return "Partner_49";
			}
			if (mobilePropertyName == "Partner49Percent")
			{
				return "Partner_49_Percent";
			}
			if (mobilePropertyName == "Partner49RetEarn")
			{
				return "Partner_49_Ret_Earn";
			}
			// "Partner50RetEarn" returns "Partner_50_Ret_Earn", but only after every settings,
			// period and earlier partner test has failed, which makes lookups this far down the
			// slowest in the table.
			if (mobilePropertyName == "Partner50")
			{
				return "Partner_50";
			}
			if (mobilePropertyName == "Partner50Percent")
			{
				return "Partner_50_Percent";
			}
			if (mobilePropertyName == "Partner50RetEarn")
			{
				return "Partner_50_Ret_Earn";
			}
			if (mobilePropertyName == "Partner51")
			{
				return "Partner_51";
			}
			if (mobilePropertyName == "Partner51Percent")
			{
				return "Partner_51_Percent";
			}
			if (mobilePropertyName == "Partner51RetEarn")
			{
				return "Partner_51_Ret_Earn";
			}
			if (mobilePropertyName == "Partner52")
			{
				return "Partner_52";
			}
			if (mobilePropertyName == "Partner52Percent")
			{
				return "Partner_52_Percent";
			}
			if (mobilePropertyName == "Partner52RetEarn")
			{
				return "Partner_52_Ret_Earn";
			}
			if (mobilePropertyName == "Partner53")
			{
				return "Partner_53";
			}
			if (mobilePropertyName == "Partner53Percent")
			{
				return "Partner_53_Percent";
			}
			if (mobilePropertyName == "Partner53RetEarn")
			{
				return "Partner_53_Ret_Earn";
			}
			if (mobilePropertyName == "Partner54")
			{
				return "Partner_54";
			}
			if (mobilePropertyName == "Partner54Percent")
			{
				return "Partner_54_Percent";
			}
			if (mobilePropertyName == "Partner54RetEarn")
			{
				return "Partner_54_Ret_Earn";
			}
			if (mobilePropertyName == "Partner55")
			{
				return "Partner_55";
			}
			if (mobilePropertyName == "Partner55Percent")
			{
				return "Partner_55_Percent";
			}
			if (mobilePropertyName == "Partner55RetEarn")
			{
				return "Partner_55_Ret_Earn";
			}
			if (mobilePropertyName == "Partner56")
			{
				return "Partner_56";
			}
			if (mobilePropertyName == "Partner56Percent")
			{
				return "Partner_56_Percent";
			}
			if (mobilePropertyName == "Partner56RetEarn")
			{
				return "Partner_56_Ret_Earn";
			}
			if (mobilePropertyName == "Partner57")
			{
				return "Partner_57";
			}
			if (mobilePropertyName == "Partner57Percent")
			{
				return "Partner_57_Percent";
			}
			if (mobilePropertyName == "Partner57RetEarn")
			{
				return "Partner_57_Ret_Earn";
			}
			if (mobilePropertyName == "Partner58")
			{
				return "Partner_58";
			}
			if (mobilePropertyName == "Partner58Percent")
			{
				return "Partner_58_Percent";
			}
			if (mobilePropertyName == "Partner58RetEarn")
			{
				return "Partner_58_Ret_Earn";
			}
			if (mobilePropertyName == "Partner59")
			{
				return "Partner_59";
			}
			if (mobilePropertyName == "Partner59Percent")
			{
				return "Partner_59_Percent";
			}
			if (mobilePropertyName == "Partner59RetEarn")
			{
				return "Partner_59_Ret_Earn";
			}
			if (mobilePropertyName == "Partner60")
			{
				return "Partner_60";
			}
			if (mobilePropertyName == "Partner60Percent")
			{
				return "Partner_60_Percent";
			}
			if (mobilePropertyName == "Partner60RetEarn")
			{
				return "Partner_60_Ret_Earn";
			}
			if (mobilePropertyName == "Partner61")
			{
				return "Partner_61";
			}
			if (mobilePropertyName == "Partner61Percent")
			{
				return "Partner_61_Percent";
			}
			if (mobilePropertyName == "Partner61RetEarn")
			{
				return "Partner_61_Ret_Earn";
			}
			if (mobilePropertyName == "Partner62")
			{
				return "Partner_62";
			}
			if (mobilePropertyName == "Partner62Percent")
			{
				return "Partner_62_Percent";
			}
			if (mobilePropertyName == "Partner62RetEarn")
			{
				return "Partner_62_Ret_Earn";
			}
			if (mobilePropertyName == "Partner63")
			{
				return "Partner_63";
			}
			if (mobilePropertyName == "Partner63Percent")
			{
				return "Partner_63_Percent";
			}
			if (mobilePropertyName == "Partner63RetEarn")
			{
				return "Partner_63_Ret_Earn";
			}
			if (mobilePropertyName == "Partner64")
			{
				return "Partner_64";
			}
			if (mobilePropertyName == "Partner64Percent")
			{
				return "Partner_64_Percent";
			}
			if (mobilePropertyName == "Partner64RetEarn")
			{
				return "Partner_64_Ret_Earn";
			}
			if (mobilePropertyName == "Partner65")
			{
				return "Partner_65";
			}
			if (mobilePropertyName == "Partner65Percent")
			{
				return "Partner_65_Percent";
			}
			if (mobilePropertyName == "Partner65RetEarn")
			{
				return "Partner_65_Ret_Earn";
			}
			// "Partner66" maps to "Partner_66"; the base entry has no suffix, so nothing separates
			// it from "Partner66Percent" except the exact-length match.
			if (mobilePropertyName == "Partner66")
			{
				return "Partner_66";
			}
			if (mobilePropertyName == "Partner66Percent")
			{
				return "Partner_66_Percent";
			}
			if (mobilePropertyName == "Partner66RetEarn")
			{
				return "Partner_66_Ret_Earn";
			}
			if (mobilePropertyName == "Partner67")
			{
				return "Partner_67";
			}
			if (mobilePropertyName == "Partner67Percent")
			{
				return "Partner_67_Percent";
			}
			if (mobilePropertyName == "Partner67RetEarn")
			{
				return "Partner_67_Ret_Earn";
			}
			if (mobilePropertyName == "Partner68")
			{
				return "Partner_68";
			}
			if (mobilePropertyName == "Partner68Percent")
			{
				return "Partner_68_Percent";
			}
			if (mobilePropertyName == "Partner68RetEarn")
			{
				return "Partner_68_Ret_Earn";
			}
			if (mobilePropertyName == "Partner69")
			{
				return "Partner_69";
			}
			if (mobilePropertyName == "Partner69Percent")
			{
				return "Partner_69_Percent";
			}
			if (mobilePropertyName == "Partner69RetEarn")
			{
				return "Partner_69_Ret_Earn";
			}
			if (mobilePropertyName == "Partner70")
			{
				return "Partner_70";
			}
			if (mobilePropertyName == "Partner70Percent")
			{
				return "Partner_70_Percent";
			}
			if (mobilePropertyName == "Partner70RetEarn")
			{
				return "Partner_70_Ret_Earn";
			}
			if (mobilePropertyName == "Partner71")
			{
				return "Partner_71";
			}
			if (mobilePropertyName == "Partner71Percent")
			{
				return "Partner_71_Percent";
			}
			if (mobilePropertyName == "Partner71RetEarn")
			{
				return "Partner_71_Ret_Earn";
			}
			if (mobilePropertyName == "Partner72")
			{
				return "Partner_72";
			}
			if (mobilePropertyName == "Partner72Percent")
			{
				return "Partner_72_Percent";
			}
			if (mobilePropertyName == "Partner72RetEarn")
			{
				return "Partner_72_Ret_Earn";
			}
			if (mobilePropertyName == "Partner73")
			{
				return "Partner_73";
			}
			if (mobilePropertyName == "Partner73Percent")
			{
				return "Partner_73_Percent";
			}
			if (mobilePropertyName == "Partner73RetEarn")
			{
				return "Partner_73_Ret_Earn";
			}
			if (mobilePropertyName == "Partner74")
			{
				return "Partner_74";
			}
			if (mobilePropertyName == "Partner74Percent")
			{
				return "Partner_74_Percent";
			}
			if (mobilePropertyName == "Partner74RetEarn")
			{
				return "Partner_74_Ret_Earn";
			}
			if (mobilePropertyName == "Partner75")
			{
				return "Partner_75";
			}
			if (mobilePropertyName == "Partner75Percent")
			{
				return "Partner_75_Percent";
			}
			if (mobilePropertyName == "Partner75RetEarn")
			{
				return "Partner_75_Ret_Earn";
			}
			if (mobilePropertyName == "Partner76")
			{
				return "Partner_76";
			}
			if (mobilePropertyName == "Partner76Percent")
			{
				return "Partner_76_Percent";
			}
			if (mobilePropertyName == "Partner76RetEarn")
			{
				return "Partner_76_Ret_Earn";
			}
			if (mobilePropertyName == "Partner77")
			{
				return "Partner_77";
			}
			if (mobilePropertyName == "Partner77Percent")
			{
				return "Partner_77_Percent";
			}
			if (mobilePropertyName == "Partner77RetEarn")
			{
				return "Partner_77_Ret_Earn";
			}
			if (mobilePropertyName == "Partner78")
			{
				return "Partner_78";
			}
			if (mobilePropertyName == "Partner78Percent")
			{
				return "Partner_78_Percent";
			}
			if (mobilePropertyName == "Partner78RetEarn")
			{
				return "Partner_78_Ret_Earn";
			}
			if (mobilePropertyName == "Partner79")
			{
				return "Partner_79";
			}
			if (mobilePropertyName == "Partner79Percent")
			{
				return "Partner_79_Percent";
			}
			if (mobilePropertyName == "Partner79RetEarn")
			{
				return "Partner_79_Ret_Earn";
			}
			if (mobilePropertyName == "Partner80")
			{
				return "Partner_80";
			}
			if (mobilePropertyName == "Partner80Percent")
			{
				return "Partner_80_Percent";
			}
			if (mobilePropertyName == "Partner80RetEarn")
			{
				return "Partner_80_Ret_Earn";
			}
			if (mobilePropertyName == "Partner81")
			{
				return "Partner_81";
			}
			if (mobilePropertyName == "Partner81Percent")
			{
				return "Partner_81_Percent";
			}
			if (mobilePropertyName == "Partner81RetEarn")
			{
				return "Partner_81_Ret_Earn";
			}
			if (mobilePropertyName == "Partner82")
			{
				return "Partner_82";
			}
			if (mobilePropertyName == "Partner82Percent")
			{
				return "Partner_82_Percent";
			}
			if (mobilePropertyName == "Partner82RetEarn")
			{
				return "Partner_82_Ret_Earn";
			}
			if (mobilePropertyName == "Partner83")
			{
				return "Partner_83";
			}
			if (mobilePropertyName == "Partner83Percent")
			{
				return "Partner_83_Percent";
			}
			if (mobilePropertyName == "Partner83RetEarn")
			{
				return "Partner_83_Ret_Earn";
			}
			// "Partner84Percent" maps to "Partner_84_Percent". Like every partner entry, it is
			// matched with case in mind, so "partner84percent" would miss and come back unchanged.
			if (mobilePropertyName == "Partner84")
			{
				return "Partner_84";
			}
			if (mobilePropertyName == "Partner84Percent")
			{
				return "Partner_84_Percent";
			}
			if (mobilePropertyName == "Partner84RetEarn")
			{
				return "Partner_84_Ret_Earn";
			}
			if (mobilePropertyName == "Partner85")
			{
				return "Partner_85";
			}
			if (mobilePropertyName == "Partner85Percent")
			{
				return "Partner_85_Percent";
			}
			if (mobilePropertyName == "Partner85RetEarn")
			{
				return "Partner_85_Ret_Earn";
			}
			if (mobilePropertyName == "Partner86")
			{
				return "Partner_86";
			}
			if (mobilePropertyName == "Partner86Percent")
			{
				return "Partner_86_Percent";
			}
			if (mobilePropertyName == "Partner86RetEarn")
			{
				return "Partner_86_Ret_Earn";
			}
			if (mobilePropertyName == "Partner87")
			{
				return "Partner_87";
			}
			if (mobilePropertyName == "Partner87Percent")
			{
				return "Partner_87_Percent";
			}
			if (mobilePropertyName == "Partner87RetEarn")
			{
				return "Partner_87_Ret_Earn";
			}
			if (mobilePropertyName == "Partner88")
			{
				return "Partner_88";
			}
			if (mobilePropertyName == "Partner88Percent")
			{
				return "Partner_88_Percent";
			}
			if (mobilePropertyName == "Partner88RetEarn")
			{
				return "Partner_88_Ret_Earn";
			}
			if (mobilePropertyName == "Partner89")
			{
				return "Partner_89";
			}
			if (mobilePropertyName == "Partner89Percent")
			{
				return "Partner_89_Percent";
			}
			if (mobilePropertyName == "Partner89RetEarn")
			{
				return "Partner_89_Ret_Earn";
			}
			if (mobilePropertyName == "Partner90")
			{
				return "Partner_90";
			}
			if (mobilePropertyName == "Partner90Percent")
			{
				return "Partner_90_Percent";
			}
			if (mobilePropertyName == "Partner90RetEarn")
			{
				return "Partner_90_Ret_Earn";
			}
			if (mobilePropertyName == "Partner91")
			{
				return "Partner_91";
			}
			if (mobilePropertyName == "Partner91Percent")
			{
				return "Partner_91_Percent";
			}
			if (mobilePropertyName == "Partner91RetEarn")
			{
				return "Partner_91_Ret_Earn";
			}
			if (mobilePropertyName == "Partner92")
			{
				return "Partner_92";
			}
			if (mobilePropertyName == "Partner92Percent")
			{
				return "Partner_92_Percent";
			}
			if (mobilePropertyName == "Partner92RetEarn")
			{
				return "Partner_92_Ret_Earn";
			}
			if (mobilePropertyName == "Partner93")
			{
				return "Partner_93";
			}
			if (mobilePropertyName == "Partner93Percent")
			{
				return "Partner_93_Percent";
			}
			if (mobilePropertyName == "Partner93RetEarn")
			{
				return "Partner_93_Ret_Earn";
			}
			if (mobilePropertyName == "Partner94")
			{
				return "Partner_94";
			}
			if (mobilePropertyName == "Partner94Percent")
			{
				return "Partner_94_Percent";
			}
			if (mobilePropertyName == "Partner94RetEarn")
			{
				return "Partner_94_Ret_Earn";
			}
			if (mobilePropertyName == "Partner95")
			{
				return "Partner_95";
			}
			if (mobilePropertyName == "Partner95Percent")
			{
				return "Partner_95_Percent";
			}
			if (mobilePropertyName == "Partner95RetEarn")
			{
				return "Partner_95_Ret_Earn";
			}
			if (mobilePropertyName == "Partner96")
			{
				return "Partner_96";
			}
			if (mobilePropertyName == "Partner96Percent")
			{
				return "Partner_96_Percent";
			}
			if (mobilePropertyName == "Partner96RetEarn")
			{
				return "Partner_96_Ret_Earn";
			}
			if (mobilePropertyName == "Partner97")
			{
				return "Partner_97";
			}
			if (mobilePropertyName == "Partner97Percent")
			{
				return "Partner_97_Percent";
			}
			if (mobilePropertyName == "Partner97RetEarn")
			{
				return "Partner_97_Ret_Earn";
			}
			if (mobilePropertyName == "Partner98")
			{
				return "Partner_98";
			}
			if (mobilePropertyName == "Partner98Percent")
			{
				return "Partner_98_Percent";
			}
			if (mobilePropertyName == "Partner98RetEarn")
			{
				return "Partner_98_Ret_Earn";
			}
			if (mobilePropertyName == "Partner99")
			{
				return "Partner_99";
			}
			if (mobilePropertyName == "Partner99Percent")
			{
				return "Partner_99_Percent";
			}
			if (mobilePropertyName == "Partner99RetEarn")
			{
				return "Partner_99_Ret_Earn";
			}
			// The last partner entries. "Partner101" or any higher number has no entry and is
			// returned as given, the same as any other unknown name.
			if (mobilePropertyName == "Partner100")
			{
				return "Partner_100";
			}
			if (mobilePropertyName == "Partner100Percent")
			{
				return "Partner_100_Percent";
			}
			if (mobilePropertyName == "Partner100RetEarn")
			{
				return "Partner_100_Ret_Earn";
			}
			// Two flags follow the partner block. "DPProcessStatus" keeps the leading run of
			// capitals together and splits it off as "DP_Process_Status".
			if (mobilePropertyName == "DPProcessStatus")
			{
				return "DP_Process_Status";
			}
			// "GLRSEnabled" cannot be split by capitals alone, since "GLRS" could be one word or
			// two. The table settles it as "GL_RS_Enabled".
			if (mobilePropertyName == "GLRSEnabled")
			{
				return "GL_RS_Enabled";
			}
			// Anything unmatched is returned as is. A null argument yields null, because each ==
			// test against a literal is simply false for null and nothing throws; "" yields "";
			// and a name already in column form, such as "Fiscal_Entity", passes straight through.
			// A caller can tell that no mapping was found only by comparing the result with its
			// input.
			return mobilePropertyName;
		}
	}
}

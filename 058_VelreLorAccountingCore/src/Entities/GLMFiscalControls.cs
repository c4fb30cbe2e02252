/*
 * Holds one record of general-ledger fiscal settings as a flat set of typed values and lets
 * callers read, change and label them. Every value lives in one private struct field. Each public
 * property reads its struct member directly; on set, it writes the member and then calls the
 * inherited OnPropertyChanged with the property's own name. A static table pairs each property
 * name with a display label, and GetHumanReadableDescription looks names up in it, returning null
 * for names it lacks. The table, the struct members and the properties are kept in step only by
 * matching spelling, so a value added to one must be added to all three under the same name.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{ 
    /// <summary>
    /// Derives from EntityBase&lt;short&gt;, which supplies the OnPropertyChanged that every setter
    /// calls. The class declares no constructor, so a new instance starts with each value at its
    /// type's default: false for flags, zero for numbers, and null for strings and dates.
    /// </summary>
    public  class  GLMFiscalControls  :  EntityBase<short>
    {
        /// <summary>
        /// Holds 410 entries, one per property, each key spelled exactly like its property. Each
        /// value is the same words with underscores turned into spaces, except that a double
        /// underscore becomes " - ", so "Period_End_3__Current" maps to "Period End 3 - Current".
        /// The default comparer is ordinal and case-sensitive, so "fiscal_entity" finds nothing. A
        /// key repeated in this initializer throws while the type initializes, which makes every
        /// later use of the class fail.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            { "Fiscal_Entity", "Fiscal Entity" }
			, { "Offsetting_Entries_Active", "Offsetting Entries Active" }
			, { "Offsetting_Entries_Base", "Offsetting Entries Base" }
			, { "Ret_Earn_Account", "Ret Earn Account" }
			, { "Suspense_Account", "Suspense Account" }
			, { "Force_Zero_Proof", "Force Zero Proof" }
			, { "Account_Entry", "Account Entry" }
			, { "Automatic_Close", "Automatic Close" }
			, { "Store_Historical_Activity", "Store Historical Activity" }
			, { "Delete_Allocation_File", "Delete Allocation File" }
			, { "Delete_Summarize_File", "Delete Summarize File" }
			, { "Change_entry_not_from_GL", "Change entry not from GL" }
			, { "Use_Control_Acct_Types", "Use Control Acct Types" }
			, { "Allow_entry_closed_period", "Allow entry closed period" }
			, { "Summarize_By", "Summarize By" }
			, { "Budget_Default_Columns", "Budget Default Columns" }
			, { "Last_Batch", "Last Batch" }
			, { "Period_Ending_Date", "Period Ending Date" }
			, { "Period_Code", "Period Code" }
			, { "Fiscal_Ending_Date", "Fiscal Ending Date" }
			, { "AP_Bank", "AP Bank" }
			, { "Approval", "Approval" }
			, { "Federal_ID", "Federal ID" }
			, { "Foreign_Entity", "Foreign Entity" }
			, { "ABN", "ABN" }
			, { "Balance_Sheet_Level", "Balance Sheet Level" }
			, { "Property_Control", "Property Control" }
			, { "Using_Partners", "Using Partners" }
			, { "Using_13_Periods", "Using 13 Periods" }
			, { "Fiscal_Yr_Begin_2_Yrs_Ago", "Fiscal Yr Begin 2 Yrs Ago" }
			, { "Period_End_1__2_Yrs_Ago", "Period End 1 - 2 Yrs Ago" }
			, { "Period_End_2__2_Yrs_Ago", "Period End 2 - 2 Yrs Ago" }
			, { "Period_End_3__2_Yrs_Ago", "Period End 3 - 2 Yrs Ago" }
			, { "Period_End_4__2_Yrs_Ago", "Period End 4 - 2 Yrs Ago" }
			, { "Period_End_5__2_Yrs_Ago", "Period End 5 - 2 Yrs Ago" }
			, { "Period_End_6__2_Yrs_Ago", "Period End 6 - 2 Yrs Ago" }
			, { "Period_End_7__2_Yrs_Ago", "Period End 7 - 2 Yrs Ago" }
			, { "Period_End_8__2_Yrs_Ago", "Period End 8 - 2 Yrs Ago" }
			, { "Period_End_9__2_Yrs_Ago", "Period End 9 - 2 Yrs Ago" }
			, { "Period_End_10__2_Yrs_Ago", "Period End 10 - 2 Yrs Ago" }
			, { "Period_End_11__2_Yrs_Ago", "Period End 11 - 2 Yrs Ago" }
			, { "Period_End_12__2_Yrs_Ago", "Period End 12 - 2 Yrs Ago" }
			, { "Period_End_13__2_Yrs_Ago", "Period End 13 - 2 Yrs Ago" }
			, { "Period_End_1__1_Yr_Ago", "Period End 1 - 1 Yr Ago" }
			, { "Period_End_2__1_Yr_Ago", "Period End 2 - 1 Yr Ago" }
			, { "Period_End_3__1_Yr_Ago", "Period End 3 - 1 Yr Ago" }
			, { "Period_End_4__1_Yr_Ago", "Period End 4 - 1 Yr Ago" }
			, { "Period_End_5__1_Yr_Ago", "Period End 5 - 1 Yr Ago" }
			, { "Period_End_6__1_Yr_Ago", "Period End 6 - 1 Yr Ago" }
			, { "Period_End_7__1_Yr_Ago", "Period End 7 - 1 Yr Ago" }
			, { "Period_End_8__1_Yr_Ago", "Period End 8 - 1 Yr Ago" }
			, { "Period_End_9__1_Yr_Ago", "Period End 9 - 1 Yr Ago" }
			, { "Period_End_10__1_Yr_Ago", "Period End 10 - 1 Yr Ago" }
			, { "Period_End_11__1_Yr_Ago", "Period End 11 - 1 Yr Ago" }
			, { "Period_End_12__1_Yr_Ago", "Period End 12 - 1 Yr Ago" }
			, { "Period_End_13__1_Yr_Ago", "Period End 13 - 1 Yr Ago" }
			, { "Period_End_1__Current", "Period End 1 - Current" }
			, { "Period_End_2__Current", "Period End 2 - Current" }
			, { "Period_End_3__Current", "Period End 3 - Current" }
			, { "Period_End_4__Current", "Period End 4 - Current" }
			, { "Period_End_5__Current", "Period End 5 - Current" }
			, { "Period_End_6__Current", "Period End 6 - Current" }
			, { "Period_End_7__Current", "Period End 7 - Current" }
			, { "Period_End_8__Current", "Period End 8 - Current" }
			, { "Period_End_9__Current", "Period End 9 - Current" }
			, { "Period_End_10__Current", "Period End 10 - Current" }
			, { "Period_End_11__Current", "Period End 11 - Current" }
			, { "Period_End_12__Current", "Period End 12 - Current" }
			, { "Period_End_13__Current", "Period End 13 - Current" }
			, { "Period_End_1__Future", "Period End 1 - Future" }
			, { "Period_End_2__Future", "Period End 2 - Future" }
			, { "Period_End_3__Future", "Period End 3 - Future" }
			, { "Period_End_4__Future", "Period End 4 - Future" }
			, { "Period_End_5__Future", "Period End 5 - Future" }
			, { "Period_End_6__Future", "Period End 6 - Future" }
			, { "Period_End_7__Future", "Period End 7 - Future" }
			, { "Period_End_8__Future", "Period End 8 - Future" }
			, { "Period_End_9__Future", "Period End 9 - Future" }
			, { "Period_End_10__Future", "Period End 10 - Future" }
			, { "Period_End_11__Future", "Period End 11 - Future" }
			, { "Period_End_12__Future", "Period End 12 - Future" }
			, { "Period_End_13__Future", "Period End 13 - Future" }
			, { "Period_1_Closed", "Period 1 Closed" }
			, { "Period_2_Closed", "Period 2 Closed" }
			, { "Period_3_Closed", "Period 3 Closed" }
			, { "Period_4_Closed", "Period 4 Closed" }
			, { "Period_5_Closed", "Period 5 Closed" }
			, { "Period_6_Closed", "Period 6 Closed" }
			, { "Period_7_Closed", "Period 7 Closed" }
			, { "Period_8_Closed", "Period 8 Closed" }
			, { "Period_9_Closed", "Period 9 Closed" }
			, { "Period_10_Closed", "Period 10 Closed" }
			, { "Period_11_Closed", "Period 11 Closed" }
			, { "Period_12_Closed", "Period 12 Closed" }
			, { "Period_13_Closed", "Period 13 Closed" }
			, { "Period_14_Closed", "Period 14 Closed" }
			, { "Period_15_Closed", "Period 15 Closed" }
			, { "Period_16_Closed", "Period 16 Closed" }
			, { "Period_17_Closed", "Period 17 Closed" }
			, { "Period_18_Closed", "Period 18 Closed" }
			, { "Period_19_Closed", "Period 19 Closed" }
			, { "Period_20_Closed", "Period 20 Closed" }
			, { "Period_21_Closed", "Period 21 Closed" }
			, { "Period_22_Closed", "Period 22 Closed" }
			, { "Period_23_Closed", "Period 23 Closed" }
			, { "Period_24_Closed", "Period 24 Closed" }
			, { "Period_25_Closed", "Period 25 Closed" }
			, { "Period_26_Closed", "Period 26 Closed" }
			, { "Partner_1", "Partner 1" }
			, { "Partner_1_Percent", "Partner 1 Percent" }
			, { "Partner_1_Ret_Earn", "Partner 1 Ret Earn" }
			, { "Partner_2", "Partner 2" }
			, { "Partner_2_Percent", "Partner 2 Percent" }
			, { "Partner_2_Ret_Earn", "Partner 2 Ret Earn" }
			, { "Partner_3", "Partner 3" }
			, { "Partner_3_Percent", "Partner 3 Percent" }
			, { "Partner_3_Ret_Earn", "Partner 3 Ret Earn" }
			, { "Partner_4", "Partner 4" }
			, { "Partner_4_Percent", "Partner 4 Percent" }
			, { "Partner_4_Ret_Earn", "Partner 4 Ret Earn" }
			, { "Partner_5", "Partner 5" }
			, { "Partner_5_Percent", "Partner 5 Percent" }
			, { "Partner_5_Ret_Earn", "Partner 5 Ret Earn" }
			, { "Partner_6", "Partner 6" }
			, { "Partner_6_Percent", "Partner 6 Percent" }
			, { "Partner_6_Ret_Earn", "Partner 6 Ret Earn" }
			, { "Partner_7", "Partner 7" }
			, { "Partner_7_Percent", "Partner 7 Percent" }
			, { "Partner_7_Ret_Earn", "Partner 7 Ret Earn" }
			, { "Partner_8", "Partner 8" }
			, { "Partner_8_Percent", "Partner 8 Percent" }
			, { "Partner_8_Ret_Earn", "Partner 8 Ret Earn" }
			, { "Partner_9", "Partner 9" }
			, { "Partner_9_Percent", "Partner 9 Percent" }
			, { "Partner_9_Ret_Earn", "Partner 9 Ret Earn" }
			, { "Partner_10", "Partner 10" }
			, { "Partner_10_Percent", "Partner 10 Percent" }
			, { "Partner_10_Ret_Earn", "Partner 10 Ret Earn" }
			, { "Partner_11", "Partner 11" }
			, { "Partner_11_Percent", "Partner 11 Percent" }
			, { "Partner_11_Ret_Earn", "Partner 11 Ret Earn" }
			, { "Partner_12", "Partner 12" }
			, { "Partner_12_Percent", "Partner 12 Percent" }
			, { "Partner_12_Ret_Earn", "Partner 12 Ret Earn" }
			, { "Partner_13", "Partner 13" }
			, { "Partner_13_Percent", "Partner 13 Percent" }
			, { "Partner_13_Ret_Earn", "Partner 13 Ret Earn" }
			, { "Partner_14", "Partner 14" }
			, { "Partner_14_Percent", "Partner 14 Percent" }
			, { "Partner_14_Ret_Earn", "Partner 14 Ret Earn" }
			, { "Partner_15", "Partner 15" }
			, { "Partner_15_Percent", "Partner 15 Percent" }
			, { "Partner_15_Ret_Earn", "Partner 15 Ret Earn" }
			, { "Partner_16", "Partner 16" }
			, { "Partner_16_Percent", "Partner 16 Percent" }
			, { "Partner_16_Ret_Earn", "Partner 16 Ret Earn" }
			, { "Partner_17", "Partner 17" }
			, { "Partner_17_Percent", "Partner 17 Percent" }
			, { "Partner_17_Ret_Earn", "Partner 17 Ret Earn" }
			, { "Partner_18", "Partner 18" }
			, { "Partner_18_Percent", "Partner 18 Percent" }
			, { "Partner_18_Ret_Earn", "Partner 18 Ret Earn" }
			, { "Partner_19", "Partner 19" }
			, { "Partner_19_Percent", "Partner 19 Percent" }
			, { "Partner_19_Ret_Earn", "Partner 19 Ret Earn" }
			, { "Partner_20", "Partner 20" }
			, { "Partner_20_Percent", "Partner 20 Percent" }
			, { "Partner_20_Ret_Earn", "Partner 20 Ret Earn" }
			, { "Partner_21", "Partner 21" }
			, { "Partner_21_Percent", "Partner 21 Percent" }
			, { "Partner_21_Ret_Earn", "Partner 21 Ret Earn" }
			, { "Partner_22", "Partner 22" }
			, { "Partner_22_Percent", "Partner 22 Percent" }
			, { "Partner_22_Ret_Earn", "Partner 22 Ret Earn" }
			, { "Partner_23", "Partner 23" }
			, { "Partner_23_Percent", "Partner 23 Percent" }
			, { "Partner_23_Ret_Earn", "Partner 23 Ret Earn" }
			, { "Partner_24", "Partner 24" }
			, { "Partner_24_Percent", "Partner 24 Percent" }
			, { "Partner_24_Ret_Earn", "Partner 24 Ret Earn" }
			, { "Partner_25", "Partner 25" }
			, { "Partner_25_Percent", "Partner 25 Percent" }
			, { "Partner_25_Ret_Earn", "Partner 25 Ret Earn" }
			, { "Partner_26", "Partner 26" }
			, { "Partner_26_Percent", "Partner 26 Percent" }
			, { "Partner_26_Ret_Earn", "Partner 26 Ret Earn" }
			, { "Partner_27", "Partner 27" }
			, { "Partner_27_Percent", "Partner 27 Percent" }
			, { "Partner_27_Ret_Earn", "Partner 27 Ret Earn" }
			, { "Partner_28", "Partner 28" }
			, { "Partner_28_Percent", "Partner 28 Percent" }
			, { "Partner_28_Ret_Earn", "Partner 28 Ret Earn" }
			, { "Partner_29", "Partner 29" }
			, { "Partner_29_Percent", "Partner 29 Percent" }
			, { "Partner_29_Ret_Earn", "Partner 29 Ret Earn" }
			, { "Partner_30", "Partner 30" }
			, { "Partner_30_Percent", "Partner 30 Percent" }
			, { "Partner_30_Ret_Earn", "Partner 30 Ret Earn" }
			, { "Partner_31", "Partner 31" }
			, { "Partner_31_Percent", "Partner 31 Percent" }
			, { "Partner_31_Ret_Earn", "Partner 31 Ret Earn" }
			, { "Partner_32", "Partner 32" }
			, { "Partner_32_Percent", "Partner 32 Percent" }
			, { "Partner_32_Ret_Earn", "Partner 32 Ret Earn" }
			, { "Partner_33", "Partner 33" }
			, { "Partner_33_Percent", "Partner 33 Percent" }
			, { "Partner_33_Ret_Earn", "Partner 33 Ret Earn" }
			, { "Partner_34", "Partner 34" }
			, { "Partner_34_Percent", "Partner 34 Percent" }
			, { "Partner_34_Ret_Earn", "Partner 34 Ret Earn" }
			, { "Partner_35", "Partner 35" }
			, { "Partner_35_Percent", "Partner 35 Percent" }
			, { "Partner_35_Ret_Earn", "Partner 35 Ret Earn" }
			, { "Partner_36", "Partner 36" }
			, { "Partner_36_Percent", "Partner 36 Percent" }
			, { "Partner_36_Ret_Earn", "Partner 36 Ret Earn" }
			, { "Partner_37", "Partner 37" }
			, { "Partner_37_Percent", "Partner 37 Percent" }
			, { "Partner_37_Ret_Earn", "Partner 37 Ret Earn" }
			, { "Partner_38", "Partner 38" }
			, { "Partner_38_Percent", "Partner 38 Percent" }
			, { "Partner_38_Ret_Earn", "Partner 38 Ret Earn" }
			, { "Partner_39", "Partner 39" }
			, { "Partner_39_Percent", "Partner 39 Percent" }
			, { "Partner_39_Ret_Earn", "Partner 39 Ret Earn" }
			, { "Partner_40", "Partner 40" }
			, { "Partner_40_Percent", "Partner 40 Percent" }
			, { "Partner_40_Ret_Earn", "Partner 40 Ret Earn" }
			, { "Partner_41", "Partner 41" }
			, { "Partner_41_Percent", "Partner 41 Percent" }
			, { "Partner_41_Ret_Earn", "Partner 41 Ret Earn" }
			, { "Partner_42", "Partner 42" }
			, { "Partner_42_Percent", "Partner 42 Percent" }
			, { "Partner_42_Ret_Earn", "Partner 42 Ret Earn" }
			, { "Partner_43", "Partner 43" }
			, { "Partner_43_Percent", "Partner 43 Percent" }
			, { "Partner_43_Ret_Earn", "Partner 43 Ret Earn" }
			, { "Partner_44", "Partner 44" }
			, { "Partner_44_Percent", "Partner 44 Percent" }
			, { "Partner_44_Ret_Earn", "Partner 44 Ret Earn" }
			, { "Partner_45", "Partner 45" }
			, { "Partner_45_Percent", "Partner 45 Percent" }
			, { "Partner_45_Ret_Earn", "Partner 45 Ret Earn" }
			, { "Partner_46", "Partner 46" }
			, { "Partner_46_Percent", "Partner 46 Percent" }
			, { "Partner_46_Ret_Earn", "Partner 46 Ret Earn" }
			, { "Partner_47", "Partner 47" }
			, { "Partner_47_Percent", "Partner 47 Percent" }
			, { "Partner_47_Ret_Earn", "Partner 47 Ret Earn" }
			, { "Partner_48", "Partner 48" }
			, { "Partner_48_Percent", "Partner 48 Percent" }
			, { "Partner_48_Ret_Earn", "Partner 48 Ret Earn" }
			, { "Partner_49", "Partner 49" }
			, { "Partner_49_Percent", "Partner 49 Percent" }
			, { "Partner_49_Ret_Earn", "Partner 49 Ret Earn" }
			, { "Partner_50", "Partner 50" }
			, { "Partner_50_Percent", "Partner 50 Percent" }
			, { "Partner_50_Ret_Earn", "Partner 50 Ret Earn" }
			, { "Partner_51", "Partner 51" }
			, { "Partner_51_Percent", "Partner 51 Percent" }
			, { "Partner_51_Ret_Earn", "Partner 51 Ret Earn" }
			, { "Partner_52", "Partner 52" }
			, { "Partner_52_Percent", "Partner 52 Percent" }
			, { "Partner_52_Ret_Earn", "Partner 52 Ret Earn" }
			, { "Partner_53", "Partner 53" }
			, { "Partner_53_Percent", "Partner 53 Percent" }
			, { "Partner_53_Ret_Earn", "Partner 53 Ret Earn" }
			, { "Partner_54", "Partner 54" }
			, { "Partner_54_Percent", "Partner 54 Percent" }
			, { "Partner_54_Ret_Earn", "Partner 54 Ret Earn" }
			, { "Partner_55", "Partner 55" }
			, { "Partner_55_Percent", "Partner 55 Percent" }
			, { "Partner_55_Ret_Earn", "Partner 55 Ret Earn" }
			, { "Partner_56", "Partner 56" }
			, { "Partner_56_Percent", "Partner 56 Percent" }
			, { "Partner_56_Ret_Earn", "Partner 56 Ret Earn" }
			, { "Partner_57", "Partner 57" }
			, { "Partner_57_Percent", "Partner 57 Percent" }
			, { "Partner_57_Ret_Earn", "Partner 57 Ret Earn" }
			, { "Partner_58", "Partner 58" }
			, { "Partner_58_Percent", "Partner 58 Percent" }
			, { "Partner_58_Ret_Earn", "Partner 58 Ret Earn" }
			, { "Partner_59", "Partner 59" }
			, { "Partner_59_Percent", "Partner 59 Percent" }
			, { "Partner_59_Ret_Earn", "Partner 59 Ret Earn" }
			, { "Partner_60", "Partner 60" }
			, { "Partner_60_Percent", "Partner 60 Percent" }
			, { "Partner_60_Ret_Earn", "Partner 60 Ret Earn" }
			, { "Partner_61", "Partner 61" }
			, { "Partner_61_Percent", "Partner 61 Percent" }
			, { "Partner_61_Ret_Earn", "Partner 61 Ret Earn" }
			, { "Partner_62", "Partner 62" }
			, { "Partner_62_Percent", "Partner 62 Percent" }
			, { "Partner_62_Ret_Earn", "Partner 62 Ret Earn" }
			, { "Partner_63", "Partner 63" }
			, { "Partner_63_Percent", "Partner 63 Percent" }
			, { "Partner_63_Ret_Earn", "Partner 63 Ret Earn" }
			, { "Partner_64", "Partner 64" }
			, { "Partner_64_Percent", "Partner 64 Percent" }
			, { "Partner_64_Ret_Earn", "Partner 64 Ret Earn" }
			, { "Partner_65", "Partner 65" }
			, { "Partner_65_Percent", "Partner 65 Percent" }
			, { "Partner_65_Ret_Earn", "Partner 65 Ret Earn" }
			, { "Partner_66", "Partner 66" }
			, { "Partner_66_Percent", "Partner 66 Percent" }
			, { "Partner_66_Ret_Earn", "Partner 66 Ret Earn" }
			, { "Partner_67", "Partner 67" }
			, { "Partner_67_Percent", "Partner 67 Percent" }
			, { "Partner_67_Ret_Earn", "Partner 67 Ret Earn" }
			, { "Partner_68", "Partner 68" }
			, { "Partner_68_Percent", "Partner 68 Percent" }
			, { "Partner_68_Ret_Earn", "Partner 68 Ret Earn" }
			, { "Partner_69", "Partner 69" }
			, { "Partner_69_Percent", "Partner 69 Percent" }
			, { "Partner_69_Ret_Earn", "Partner 69 Ret Earn" }
			, { "Partner_70", "Partner 70" }
			, { "Partner_70_Percent", "Partner 70 Percent" }
			, { "Partner_70_Ret_Earn", "Partner 70 Ret Earn" }
			, { "Partner_71", "Partner 71" }
			, { "Partner_71_Percent", "Partner 71 Percent" }
			, { "Partner_71_Ret_Earn", "Partner 71 Ret Earn" }
			, { "Partner_72", "Partner 72" }
			, { "Partner_72_Percent", "Partner 72 Percent" }
			, { "Partner_72_Ret_Earn", "Partner 72 Ret Earn" }
			, { "Partner_73", "Partner 73" }
			, { "Partner_73_Percent", "Partner 73 Percent" }
			, { "Partner_73_Ret_Earn", "Partner 73 Ret Earn" }
			, { "Partner_74", "Partner 74" }
			, { "Partner_74_Percent", "Partner 74 Percent" }
			, { "Partner_74_Ret_Earn", "Partner 74 Ret Earn" }
			, { "Partner_75", "Partner 75" }
			, { "Partner_75_Percent", "Partner 75 Percent" }
			, { "Partner_75_Ret_Earn", "Partner 75 Ret Earn" }
			, { "Partner_76", "Partner 76" }
			, { "Partner_76_Percent", "Partner 76 Percent" }
			, { "Partner_76_Ret_Earn", "Partner 76 Ret Earn" }
			, { "Partner_77", "Partner 77" }
			, { "Partner_77_Percent", "Partner 77 Percent" }
			, { "Partner_77_Ret_Earn", "Partner 77 Ret Earn" }
			, { "Partner_78", "Partner 78" }
			, { "Partner_78_Percent", "Partner 78 Percent" }
			, { "Partner_78_Ret_Earn", "Partner 78 Ret Earn" }
			, { "Partner_79", "Partner 79" }
			, { "Partner_79_Percent", "Partner 79 Percent" }
			, { "Partner_79_Ret_Earn", "Partner 79 Ret Earn" }
			, { "Partner_80", "Partner 80" }
			, { "Partner_80_Percent", "Partner 80 Percent" }
			, { "Partner_80_Ret_Earn", "Partner 80 Ret Earn" }
			, { "Partner_81", "Partner 81" }
			, { "Partner_81_Percent", "Partner 81 Percent" }
			, { "Partner_81_Ret_Earn", "Partner 81 Ret Earn" }
			, { "Partner_82", "Partner 82" }
			, { "Partner_82_Percent", "Partner 82 Percent" }
			, { "Partner_82_Ret_Earn", "Partner 82 Ret Earn" }
			, { "Partner_83", "Partner 83" }
			, { "Partner_83_Percent", "Partner 83 Percent" }
			, { "Partner_83_Ret_Earn", "Partner 83 Ret Earn" }
			, { "Partner_84", "Partner 84" }
			, { "Partner_84_Percent", "Partner 84 Percent" }
			, { "Partner_84_Ret_Earn", "Partner 84 Ret Earn" }
			, { "Partner_85", "Partner 85" }
			, { "Partner_85_Percent", "Partner 85 Percent" }
			, { "Partner_85_Ret_Earn", "Partner 85 Ret Earn" }
			, { "Partner_86", "Partner 86" }
			, { "Partner_86_Percent", "Partner 86 Percent" }
			, { "Partner_86_Ret_Earn", "Partner 86 Ret Earn" }
			, { "Partner_87", "Partner 87" }
			, { "Partner_87_Percent", "Partner 87 Percent" }
			, { "Partner_87_Ret_Earn", "Partner 87 Ret Earn" }
			, { "Partner_88", "Partner 88" }
			, { "Partner_88_Percent", "Partner 88 Percent" }
			, { "Partner_88_Ret_Earn", "Partner 88 Ret Earn" }
			, { "Partner_89", "Partner 89" }
			, { "Partner_89_Percent", "Partner 89 Percent" }
			, { "Partner_89_Ret_Earn", "Partner 89 Ret Earn" }
			, { "Partner_90", "Partner 90" }
			, { "Partner_90_Percent", "Partner 90 Percent" }
			, { "Partner_90_Ret_Earn", "Partner 90 Ret Earn" }
			, { "Partner_91", "Partner 91" }
			, { "Partner_91_Percent", "Partner 91 Percent" }
			, { "Partner_91_Ret_Earn", "Partner 91 Ret Earn" }
			, { "Partner_92", "Partner 92" }
			, { "Partner_92_Percent", "Partner 92 Percent" }
			, { "Partner_92_Ret_Earn", "Partner 92 Ret Earn" }
			, { "Partner_93", "Partner 93" }
			, { "Partner_93_Percent", "Partner 93 Percent" }
			, { "Partner_93_Ret_Earn", "Partner 93 Ret Earn" }
			, { "Partner_94", "Partner 94" }
			, { "Partner_94_Percent", "Partner 94 Percent" }
			, { "Partner_94_Ret_Earn", "Partner 94 Ret Earn" }
			, { "Partner_95", "Partner 95" }
			, { "Partner_95_Percent", "Partner 95 Percent" }
			, { "Partner_95_Ret_Earn", "Partner 95 Ret Earn" }
			, { "Partner_96", "Partner 96" }
			, { "Partner_96_Percent", "Partner 96 Percent" }
			, { "Partner_96_Ret_Earn", "Partner 96 Ret Earn" }
			, { "Partner_97", "Partner 97" }
			, { "Partner_97_Percent", "Partner 97 Percent" }
			, { "Partner_97_Ret_Earn", "Partner 97 Ret Earn" }
			, { "Partner_98", "Partner 98" }
			, { "Partner_98_Percent", "Partner 98 Percent" }
			, { "Partner_98_Ret_Earn", "Partner 98 Ret Earn" }
			, { "Partner_99", "Partner 99" }
			, { "Partner_99_Percent", "Partner 99 Percent" }
			, { "Partner_99_Ret_Earn", "Partner 99 Ret Earn" }
			, { "Partner_100", "Partner 100" }
			, { "Partner_100_Percent", "Partner 100 Percent" }
			, { "Partner_100_Ret_Earn", "Partner 100 Ret Earn" }
			, { "DP_Process_Status", "DP Process Status" }
			, { "GL_RS_Enabled", "GL RS Enabled" }
		
        };

        /// <summary>
        /// Returns the label for an exact property name. A name that is not a key, including an
        /// empty string or a name in a different letter case, yields null rather than an exception,
        /// so callers that display the result must allow for null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Checked up front because Dictionary.TryGetValue would also throw
            // ArgumentNullException on a null key; testing here reports this method's parameter
            // name instead of the dictionary's.
            if (propertyName == null)
            {
                // nameof keeps the reported parameter name correct if the parameter is ever
                // renamed.
                throw new ArgumentNullException(nameof(propertyName));
            }
            // Left unassigned here; the out parameter guarantees it holds a value once TryGetValue
            // returns.
            string result;
            // The bool result is discarded: on a miss TryGetValue sets result to default(string),
            // which is null, so the returned value alone tells a hit from a miss.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            // Example: "Using_13_Periods" returns "Using 13 Periods", while "Using13Periods"
            // returns null.
            return result;
        }
        
        #region private structure
        /// <summary>
        /// Gathers all 410 stored values in one value type so the entity's state is a single field.
        /// Because it is a struct held in a field, each setter writes its member in place through
        /// _data.
        /// </summary>
        struct GLMFiscalControlsData
        {
            /// <summary>
            /// Signed 16-bit, -32768 to 32767, and 0 in a fresh instance.
            /// </summary>
            internal short Fiscal_Entity ;
            /// <summary>
            /// Boolean is the same type as bool, so each flag member holds only true or false and
            /// starts false.
            /// </summary>
            internal Boolean Offsetting_Entries_Active ;
            /// <summary>
            /// First string member; string members hold null in a fresh instance, because a
            /// struct's default value runs no field initializers.
            /// </summary>
            internal String Offsetting_Entries_Base ;
            internal String Ret_Earn_Account ;
            internal String Suspense_Account ;
            /// <summary>
            /// Held as a 16-bit number rather than a flag, so any short value is kept, not just 0
            /// and 1.
            /// </summary>
            internal short Force_Zero_Proof ;
            internal short Account_Entry ;
            internal Boolean Automatic_Close ;
            internal Boolean Store_Historical_Activity ;
            internal Boolean Delete_Allocation_File ;
            internal Boolean Delete_Summarize_File ;
            internal Boolean Change_entry_not_from_GL ;
            internal Boolean Use_Control_Acct_Types ;
            internal Boolean Allow_entry_closed_period ;
            /// <summary>
            /// The only ushort member, ranging 0 to 65535.
            /// </summary>
            internal ushort Summarize_By ;
            internal short Budget_Default_Columns ;
            internal String Last_Batch ;
            /// <summary>
            /// First nullable date; null means no date has been stored.
            /// </summary>
            internal DateTime? Period_Ending_Date ;
            /// <summary>
            /// The only byte member, ranging 0 to 255.
            /// </summary>
            internal byte Period_Code ;
            internal DateTime? Fiscal_Ending_Date ;
            internal String AP_Bank ;
            internal String Approval ;
            internal String Federal_ID ;
            internal Boolean Foreign_Entity ;
            internal String ABN ;
            internal short Balance_Sheet_Level ;
            internal short Property_Control ;
            internal Boolean Using_Partners ;
            /// <summary>
            /// A plain flag; no member counts or limits periods from it.
            /// </summary>
            internal Boolean Using_13_Periods ;
            /// <summary>
            /// The only date member named as a beginning; every other date member is an ending
            /// date.
            /// </summary>
            internal DateTime? Fiscal_Yr_Begin_2_Yrs_Ago ;
            /// <summary>
            /// Block of 13 dates for two years back. The next three blocks repeat the same 13
            /// numbers for one year back, current and future, giving 52 period-end members.
            /// </summary>
            internal DateTime? Period_End_1__2_Yrs_Ago ;
            internal DateTime? Period_End_2__2_Yrs_Ago ;
            internal DateTime? Period_End_3__2_Yrs_Ago ;
            internal DateTime? Period_End_4__2_Yrs_Ago ;
            internal DateTime? Period_End_5__2_Yrs_Ago ;
            internal DateTime? Period_End_6__2_Yrs_Ago ;
            internal DateTime? Period_End_7__2_Yrs_Ago ;
            internal DateTime? Period_End_8__2_Yrs_Ago ;
            internal DateTime? Period_End_9__2_Yrs_Ago ;
            internal DateTime? Period_End_10__2_Yrs_Ago ;
            internal DateTime? Period_End_11__2_Yrs_Ago ;
            internal DateTime? Period_End_12__2_Yrs_Ago ;
            internal DateTime? Period_End_13__2_Yrs_Ago ;
            /// <summary>
            /// This block uses singular "Yr" in its names, unlike the "Yrs" of the block above.
            /// </summary>
            internal DateTime? Period_End_1__1_Yr_Ago ;
            internal DateTime? Period_End_2__1_Yr_Ago ;
            internal DateTime? Period_End_3__1_Yr_Ago ;
            internal DateTime? Period_End_4__1_Yr_Ago ;
            internal DateTime? Period_End_5__1_Yr_Ago ;
            internal DateTime? Period_End_6__1_Yr_Ago ;
            internal DateTime? Period_End_7__1_Yr_Ago ;
            internal DateTime? Period_End_8__1_Yr_Ago ;
            internal DateTime? Period_End_9__1_Yr_Ago ;
            internal DateTime? Period_End_10__1_Yr_Ago ;
            internal DateTime? Period_End_11__1_Yr_Ago ;
            internal DateTime? Period_End_12__1_Yr_Ago ;
            internal DateTime? Period_End_13__1_Yr_Ago ;
            /// <summary>
            /// Current block, Period_End_1__Current through Period_End_13__Current.
            /// </summary>
            internal DateTime? Period_End_1__Current ;
            internal DateTime? Period_End_2__Current ;
            internal DateTime? Period_End_3__Current ;
            internal DateTime? Period_End_4__Current ;
            internal DateTime? Period_End_5__Current ;
            internal DateTime? Period_End_6__Current ;
            internal DateTime? Period_End_7__Current ;
            internal DateTime? Period_End_8__Current ;
            internal DateTime? Period_End_9__Current ;
            internal DateTime? Period_End_10__Current ;
            internal DateTime? Period_End_11__Current ;
            internal DateTime? Period_End_12__Current ;
            internal DateTime? Period_End_13__Current ;
            /// <summary>
            /// Future block, the last of the four.
            /// </summary>
            internal DateTime? Period_End_1__Future ;
            internal DateTime? Period_End_2__Future ;
            internal DateTime? Period_End_3__Future ;
            internal DateTime? Period_End_4__Future ;
            internal DateTime? Period_End_5__Future ;
            internal DateTime? Period_End_6__Future ;
            internal DateTime? Period_End_7__Future ;
            internal DateTime? Period_End_8__Future ;
            internal DateTime? Period_End_9__Future ;
            internal DateTime? Period_End_10__Future ;
            internal DateTime? Period_End_11__Future ;
            internal DateTime? Period_End_12__Future ;
            internal DateTime? Period_End_13__Future ;
            /// <summary>
            /// Closed flags are numbered 1 to 26, twice the 13 dates per block; no member records
            /// which date a flag belongs to.
            /// </summary>
            internal Boolean Period_1_Closed ;
            internal Boolean Period_2_Closed ;
            internal Boolean Period_3_Closed ;
            internal Boolean Period_4_Closed ;
            internal Boolean Period_5_Closed ;
            internal Boolean Period_6_Closed ;
            internal Boolean Period_7_Closed ;
            internal Boolean Period_8_Closed ;
            internal Boolean Period_9_Closed ;
            internal Boolean Period_10_Closed ;
            internal Boolean Period_11_Closed ;
            internal Boolean Period_12_Closed ;
            internal Boolean Period_13_Closed ;
            internal Boolean Period_14_Closed ;
            internal Boolean Period_15_Closed ;
            internal Boolean Period_16_Closed ;
            internal Boolean Period_17_Closed ;
            internal Boolean Period_18_Closed ;
            internal Boolean Period_19_Closed ;
            internal Boolean Period_20_Closed ;
            internal Boolean Period_21_Closed ;
            internal Boolean Period_22_Closed ;
            internal Boolean Period_23_Closed ;
            internal Boolean Period_24_Closed ;
            internal Boolean Period_25_Closed ;
            internal Boolean Period_26_Closed ;
            /// <summary>
            /// Partner members come in triples numbered 1 to 100, 300 members in all. Each triple
            /// is a uint, a Double and a String, in that order.
            /// </summary>
            internal uint Partner_1 ;
            /// <summary>
            /// A double holds about 15 to 17 significant decimal digits, and stores values such as
            /// 0.1 only approximately.
            /// </summary>
            internal Double Partner_1_Percent ;
            /// <summary>
            /// One string per group, null until set.
            /// </summary>
            internal String Partner_1_Ret_Earn ;
            internal uint Partner_2 ;
            internal Double Partner_2_Percent ;
            internal String Partner_2_Ret_Earn ;
            internal uint Partner_3 ;
            internal Double Partner_3_Percent ;
            internal String Partner_3_Ret_Earn ;
            internal uint Partner_4 ;
            internal Double Partner_4_Percent ;
            internal String Partner_4_Ret_Earn ;
            internal uint Partner_5 ;
            internal Double Partner_5_Percent ;
            internal String Partner_5_Ret_Earn ;
            internal uint Partner_6 ;
            internal Double Partner_6_Percent ;
            internal String Partner_6_Ret_Earn ;
            internal uint Partner_7 ;
            internal Double Partner_7_Percent ;
            internal String Partner_7_Ret_Earn ;
            internal uint Partner_8 ;
            internal Double Partner_8_Percent ;
            internal String Partner_8_Ret_Earn ;
            internal uint Partner_9 ;
            internal Double Partner_9_Percent ;
            internal String Partner_9_Ret_Earn ;
            internal uint Partner_10 ;
            internal Double Partner_10_Percent ;
            internal String Partner_10_Ret_Earn ;
            internal uint Partner_11 ;
            internal Double Partner_11_Percent ;
            internal String Partner_11_Ret_Earn ;
            internal uint Partner_12 ;
            internal Double Partner_12_Percent ;
            internal String Partner_12_Ret_Earn ;
            internal uint Partner_13 ;
            internal Double Partner_13_Percent ;
            internal String Partner_13_Ret_Earn ;
            internal uint Partner_14 ;
            internal Double Partner_14_Percent ;
            internal String Partner_14_Ret_Earn ;
            internal uint Partner_15 ;
            internal Double Partner_15_Percent ;
            internal String Partner_15_Ret_Earn ;
            internal uint Partner_16 ;
            internal Double Partner_16_Percent ;
            internal String Partner_16_Ret_Earn ;
            internal uint Partner_17 ;
            internal Double Partner_17_Percent ;
            internal String Partner_17_Ret_Earn ;
            internal uint Partner_18 ;
            internal Double Partner_18_Percent ;
            internal String Partner_18_Ret_Earn ;
            internal uint Partner_19 ;
            internal Double Partner_19_Percent ;
            internal String Partner_19_Ret_Earn ;
            internal uint Partner_20 ;
            internal Double Partner_20_Percent ;
            internal String Partner_20_Ret_Earn ;
            internal uint Partner_21 ;
            internal Double Partner_21_Percent ;
            internal String Partner_21_Ret_Earn ;
            internal uint Partner_22 ;
            internal Double Partner_22_Percent ;
            internal String Partner_22_Ret_Earn ;
            internal uint Partner_23 ;
            internal Double Partner_23_Percent ;
            internal String Partner_23_Ret_Earn ;
            internal uint Partner_24 ;
            internal Double Partner_24_Percent ;
            internal String Partner_24_Ret_Earn ;
            internal uint Partner_25 ;
            internal Double Partner_25_Percent ;
            internal String Partner_25_Ret_Earn ;
            internal uint Partner_26 ;
            internal Double Partner_26_Percent ;
            internal String Partner_26_Ret_Earn ;
            internal uint Partner_27 ;
            internal Double Partner_27_Percent ;
            internal String Partner_27_Ret_Earn ;
            internal uint Partner_28 ;
            internal Double Partner_28_Percent ;
            internal String Partner_28_Ret_Earn ;
            internal uint Partner_29 ;
            internal Double Partner_29_Percent ;
            internal String Partner_29_Ret_Earn ;
            internal uint Partner_30 ;
            internal Double Partner_30_Percent ;
            internal String Partner_30_Ret_Earn ;
            internal uint Partner_31 ;
            internal Double Partner_31_Percent ;
            internal String Partner_31_Ret_Earn ;
            internal uint Partner_32 ;
            internal Double Partner_32_Percent ;
            internal String Partner_32_Ret_Earn ;
            internal uint Partner_33 ;
            internal Double Partner_33_Percent ;
            internal String Partner_33_Ret_Earn ;
            internal uint Partner_34 ;
            internal Double Partner_34_Percent ;
            internal String Partner_34_Ret_Earn ;
            internal uint Partner_35 ;
            internal Double Partner_35_Percent ;
            internal String Partner_35_Ret_Earn ;
            internal uint Partner_36 ;
            internal Double Partner_36_Percent ;
            internal String Partner_36_Ret_Earn ;
            internal uint Partner_37 ;
            internal Double Partner_37_Percent ;
            internal String Partner_37_Ret_Earn ;
            internal uint Partner_38 ;
            internal Double Partner_38_Percent ;
            internal String Partner_38_Ret_Earn ;
            internal uint Partner_39 ;
            internal Double Partner_39_Percent ;
            internal String Partner_39_Ret_Earn ;
            internal uint Partner_40 ;
            internal Double Partner_40_Percent ;
            internal String Partner_40_Ret_Earn ;
            internal uint Partner_41 ;
            internal Double Partner_41_Percent ;
            internal String Partner_41_Ret_Earn ;
            internal uint Partner_42 ;
            internal Double Partner_42_Percent ;
            internal String Partner_42_Ret_Earn ;
            internal uint Partner_43 ;
            internal Double Partner_43_Percent ;
            internal String Partner_43_Ret_Earn ;
            internal uint Partner_44 ;
            internal Double Partner_44_Percent ;
            internal String Partner_44_Ret_Earn ;
            internal uint Partner_45 ;
            internal Double Partner_45_Percent ;
            internal String Partner_45_Ret_Earn ;
            internal uint Partner_46 ;
            internal Double Partner_46_Percent ;
            internal String Partner_46_Ret_Earn ;
            internal uint Partner_47 ;
            internal Double Partner_47_Percent ;
            internal String Partner_47_Ret_Earn ;
            internal uint Partner_48 ;
            internal Double Partner_48_Percent ;
            internal String Partner_48_Ret_Earn ;
            internal uint Partner_49 ;
            internal Double Partner_49_Percent ;
            internal String Partner_49_Ret_Earn ;
            internal uint Partner_50 ;
            internal Double Partner_50_Percent ;
            internal String Partner_50_Ret_Earn ;
            internal uint Partner_51 ;
            internal Double Partner_51_Percent ;
            internal String Partner_51_Ret_Earn ;
            internal uint Partner_52 ;
            internal Double Partner_52_Percent ;
            internal String Partner_52_Ret_Earn ;
            internal uint Partner_53 ;
            internal Double Partner_53_Percent ;
            internal String Partner_53_Ret_Earn ;
            internal uint Partner_54 ;
            internal Double Partner_54_Percent ;
            internal String Partner_54_Ret_Earn ;
            internal uint Partner_55 ;
            internal Double Partner_55_Percent ;
            internal String Partner_55_Ret_Earn ;
            internal uint Partner_56 ;
            internal Double Partner_56_Percent ;
            internal String Partner_56_Ret_Earn ;
            internal uint Partner_57 ;
            internal Double Partner_57_Percent ;
            internal String Partner_57_Ret_Earn ;
            internal uint Partner_58 ;
            internal Double Partner_58_Percent ;
            internal String Partner_58_Ret_Earn ;
            internal uint Partner_59 ;
            internal Double Partner_59_Percent ;
            internal String Partner_59_Ret_Earn ;
            internal uint Partner_60 ;
            internal Double Partner_60_Percent ;
            internal String Partner_60_Ret_Earn ;
            internal uint Partner_61 ;
            internal Double Partner_61_Percent ;
            internal String Partner_61_Ret_Earn ;
            internal uint Partner_62 ;
            internal Double Partner_62_Percent ;
            internal String Partner_62_Ret_Earn ;
            internal uint Partner_63 ;
            internal Double Partner_63_Percent ;
            internal String Partner_63_Ret_Earn ;
            internal uint Partner_64 ;
            internal Double Partner_64_Percent ;
            internal String Partner_64_Ret_Earn ;
            internal uint Partner_65 ;
            internal Double Partner_65_Percent ;
            internal String Partner_65_Ret_Earn ;
            internal uint Partner_66 ;
            internal Double Partner_66_Percent ;
            internal String Partner_66_Ret_Earn ;
            internal uint Partner_67 ;
            internal Double Partner_67_Percent ;
            internal String Partner_67_Ret_Earn ;
            internal uint Partner_68 ;
            internal Double Partner_68_Percent ;
            internal String Partner_68_Ret_Earn ;
            internal uint Partner_69 ;
            internal Double Partner_69_Percent ;
            internal String Partner_69_Ret_Earn ;
            internal uint Partner_70 ;
            internal Double Partner_70_Percent ;
            internal String Partner_70_Ret_Earn ;
            internal uint Partner_71 ;
            internal Double Partner_71_Percent ;
            internal String Partner_71_Ret_Earn ;
            internal uint Partner_72 ;
            internal Double Partner_72_Percent ;
            internal String Partner_72_Ret_Earn ;
            internal uint Partner_73 ;
            internal Double Partner_73_Percent ;
            internal String Partner_73_Ret_Earn ;
            internal uint Partner_74 ;
            internal Double Partner_74_Percent ;
            internal String Partner_74_Ret_Earn ;
            internal uint Partner_75 ;
            internal Double Partner_75_Percent ;
            internal String Partner_75_Ret_Earn ;
            internal uint Partner_76 ;
            internal Double Partner_76_Percent ;
            internal String Partner_76_Ret_Earn ;
            internal uint Partner_77 ;
            internal Double Partner_77_Percent ;
            internal String Partner_77_Ret_Earn ;
            internal uint Partner_78 ;
            internal Double Partner_78_Percent ;
            internal String Partner_78_Ret_Earn ;
            internal uint Partner_79 ;
            internal Double Partner_79_Percent ;
            internal String Partner_79_Ret_Earn ;
            internal uint Partner_80 ;
            internal Double Partner_80_Percent ;
            internal String Partner_80_Ret_Earn ;
            internal uint Partner_81 ;
            internal Double Partner_81_Percent ;
            internal String Partner_81_Ret_Earn ;
            internal uint Partner_82 ;
            internal Double Partner_82_Percent ;
            internal String Partner_82_Ret_Earn ;
            internal uint Partner_83 ;
            internal Double Partner_83_Percent ;
            internal String Partner_83_Ret_Earn ;
            internal uint Partner_84 ;
            internal Double Partner_84_Percent ;
            internal String Partner_84_Ret_Earn ;
            internal uint Partner_85 ;
            internal Double Partner_85_Percent ;
            internal String Partner_85_Ret_Earn ;
            internal uint Partner_86 ;
            internal Double Partner_86_Percent ;
            internal String Partner_86_Ret_Earn ;
            internal uint Partner_87 ;
            internal Double Partner_87_Percent ;
            internal String Partner_87_Ret_Earn ;
            internal uint Partner_88 ;
            internal Double Partner_88_Percent ;
            internal String Partner_88_Ret_Earn ;
            internal uint Partner_89 ;
            internal Double Partner_89_Percent ;
            internal String Partner_89_Ret_Earn ;
            internal uint Partner_90 ;
            internal Double Partner_90_Percent ;
            internal String Partner_90_Ret_Earn ;
            internal uint Partner_91 ;
            internal Double Partner_91_Percent ;
            internal String Partner_91_Ret_Earn ;
            internal uint Partner_92 ;
            internal Double Partner_92_Percent ;
            internal String Partner_92_Ret_Earn ;
            internal uint Partner_93 ;
            internal Double Partner_93_Percent ;
            internal String Partner_93_Ret_Earn ;
            internal uint Partner_94 ;
            internal Double Partner_94_Percent ;
            internal String Partner_94_Ret_Earn ;
            internal uint Partner_95 ;
            internal Double Partner_95_Percent ;
            internal String Partner_95_Ret_Earn ;
            internal uint Partner_96 ;
            internal Double Partner_96_Percent ;
            internal String Partner_96_Ret_Earn ;
            internal uint Partner_97 ;
            internal Double Partner_97_Percent ;
            internal String Partner_97_Ret_Earn ;
            internal uint Partner_98 ;
            internal Double Partner_98_Percent ;
            internal String Partner_98_Ret_Earn ;
            internal uint Partner_99 ;
            internal Double Partner_99_Percent ;
            internal String Partner_99_Ret_Earn ;
            /// <summary>
            /// Triple 100 is the last; there is no member for a 101st.
            /// </summary>
            internal uint Partner_100 ;
            internal Double Partner_100_Percent ;
            internal String Partner_100_Ret_Earn ;
            /// <summary>
            /// A short like Fiscal_Entity, so any value from -32768 to 32767 is kept.
            /// </summary>
            internal short DP_Process_Status ;
            /// <summary>
            /// Last member; the table's last entry and the last property match it.
            /// </summary>
            internal Boolean GL_RS_Enabled ;
        }

        /// <summary>
        /// The only instance state this class adds; every property reads and writes one member of
        /// it. It must stay a field: if it became a property, an assignment such as
        /// _data.Fiscal_Entity = value would act on a returned copy, which C# rejects at compile
        /// time.
        /// </summary>
        private GLMFiscalControlsData _data;
        #endregion
        #region public properties
		/// <summary>
		/// Every property from here to the end repeats this shape. A getter returns one _data
		/// member, and a setter stores the value and then calls OnPropertyChanged with the
		/// property's name. Fiscal_Entity is a short, labelled "Fiscal Entity".
		/// </summary>
		public short Fiscal_Entity
		{
			// Expression-bodied getter with no caching or conversion; it returns whatever was last
			// stored, or 0 before any set.
			get => _data.Fiscal_Entity;
			// No validation and no equality check, so assigning the current value again still
			// raises a notification.
			set 
			{
				// The store comes before the notification so that a handler reading Fiscal_Entity
				// during the call already sees the new value.
				_data.Fiscal_Entity = value;
				// nameof gives "Fiscal_Entity" and follows a rename of the property. The table's
				// key is a literal string and would not follow it, so GetHumanReadableDescription
				// would return null for the new name.
				OnPropertyChanged(nameof(Fiscal_Entity));
			}
		} 

		/// <summary>
		/// GetHumanReadableDescription("Offsetting_Entries_Active") returns "Offsetting Entries
		/// Active"; the flag reads false until set.
		/// </summary>
		public Boolean Offsetting_Entries_Active
		{
			get => _data.Offsetting_Entries_Active;
			set 
			{
				_data.Offsetting_Entries_Active = value;
				OnPropertyChanged(nameof(Offsetting_Entries_Active));
			}
		} 

		/// <summary>
		/// Null, empty or any length of text is stored unchanged; no trimming or length limit is
		/// applied.
		/// </summary>
		public String Offsetting_Entries_Base
		{
			get => _data.Offsetting_Entries_Base;
			set 
			{
				_data.Offsetting_Entries_Base = value;
				OnPropertyChanged(nameof(Offsetting_Entries_Base));
			}
		} 

		/// <summary>
		/// Stored apart from the 100 Partner_n_Ret_Earn strings; setting one never changes another.
		/// </summary>
		public String Ret_Earn_Account
		{
			get => _data.Ret_Earn_Account;
			set 
			{
				_data.Ret_Earn_Account = value;
				OnPropertyChanged(nameof(Ret_Earn_Account));
			}
		} 

		/// <summary>
		/// Reads null on a fresh instance, so code that formats it needs to allow for null.
		/// </summary>
		public String Suspense_Account
		{
			get => _data.Suspense_Account;
			set 
			{
				_data.Suspense_Account = value;
				OnPropertyChanged(nameof(Suspense_Account));
			}
		} 

		/// <summary>
		/// A short, so an int needs an explicit cast; unchecked, (short)40000 wraps to -25536
		/// before it reaches this setter.
		/// </summary>
		public short Force_Zero_Proof
		{
			get => _data.Force_Zero_Proof;
			set 
			{
				_data.Force_Zero_Proof = value;
				OnPropertyChanged(nameof(Force_Zero_Proof));
			}
		} 

		/// <summary>
		/// Same signed 16-bit range as Force_Zero_Proof; its label is "Account Entry".
		/// </summary>
		public short Account_Entry
		{
			get => _data.Account_Entry;
			set 
			{
				_data.Account_Entry = value;
				OnPropertyChanged(nameof(Account_Entry));
			}
		} 

		/// <summary>
		/// Setting true only stores the flag and raises the notification; the setter starts no
		/// other work.
		/// </summary>
		public Boolean Automatic_Close
		{
			get => _data.Automatic_Close;
			set 
			{
				_data.Automatic_Close = value;
				OnPropertyChanged(nameof(Automatic_Close));
			}
		} 

		/// <summary>
		/// Its label, "Store Historical Activity", is the name with underscores turned into spaces.
		/// </summary>
		public Boolean Store_Historical_Activity
		{
			get => _data.Store_Historical_Activity;
			set 
			{
				_data.Store_Historical_Activity = value;
				OnPropertyChanged(nameof(Store_Historical_Activity));
			}
		} 

		/// <summary>
		/// The setter records the flag and raises the notification; no file is touched here.
		/// </summary>
		public Boolean Delete_Allocation_File
		{
			get => _data.Delete_Allocation_File;
			set 
			{
				_data.Delete_Allocation_File = value;
				OnPropertyChanged(nameof(Delete_Allocation_File));
			}
		} 

		/// <summary>
		/// Independent of Delete_Allocation_File; setting one leaves the other as it was.
		/// </summary>
		public Boolean Delete_Summarize_File
		{
			get => _data.Delete_Summarize_File;
			set 
			{
				_data.Delete_Summarize_File = value;
				OnPropertyChanged(nameof(Delete_Summarize_File));
			}
		} 

		/// <summary>
		/// The lower-case words in the name survive in both key and label, "Change entry not from
		/// GL". A lookup spelled "Change_Entry_Not_From_GL" therefore returns null, because
		/// matching is case-sensitive.
		/// </summary>
		public Boolean Change_entry_not_from_GL
		{
			get => _data.Change_entry_not_from_GL;
			set 
			{
				_data.Change_entry_not_from_GL = value;
				OnPropertyChanged(nameof(Change_entry_not_from_GL));
			}
		} 

		/// <summary>
		/// Its label is "Use Control Acct Types"; the abbreviation is kept as written.
		/// </summary>
		public Boolean Use_Control_Acct_Types
		{
			get => _data.Use_Control_Acct_Types;
			set 
			{
				_data.Use_Control_Acct_Types = value;
				OnPropertyChanged(nameof(Use_Control_Acct_Types));
			}
		} 

		/// <summary>
		/// Independent of the 26 Period_n_Closed flags; no code here reads them together.
		/// </summary>
		public Boolean Allow_entry_closed_period
		{
			get => _data.Allow_entry_closed_period;
			set 
			{
				_data.Allow_entry_closed_period = value;
				OnPropertyChanged(nameof(Allow_entry_closed_period));
			}
		} 

		/// <summary>
		/// Unsigned, so a negative int cannot reach it without a cast; unchecked, (ushort)70000
		/// wraps to 4464.
		/// </summary>
		public ushort Summarize_By
		{
			get => _data.Summarize_By;
			set 
			{
				_data.Summarize_By = value;
				OnPropertyChanged(nameof(Summarize_By));
			}
		} 

		/// <summary>
		/// Signed 16-bit; its label is "Budget Default Columns".
		/// </summary>
		public short Budget_Default_Columns
		{
			get => _data.Budget_Default_Columns;
			set 
			{
				_data.Budget_Default_Columns = value;
				OnPropertyChanged(nameof(Budget_Default_Columns));
			}
		} 

		/// <summary>
		/// Stored as text, so "00042" keeps its leading zeros, and text ordering puts "100" before
		/// "99".
		/// </summary>
		public String Last_Batch
		{
			get => _data.Last_Batch;
			set 
			{
				_data.Last_Batch = value;
				OnPropertyChanged(nameof(Last_Batch));
			}
		} 

		/// <summary>
		/// Assigning null clears the date, after which HasValue on the returned value is false. A
		/// stored DateTime keeps its Kind; no time-zone conversion happens.
		/// </summary>
		public DateTime? Period_Ending_Date
		{
			get => _data.Period_Ending_Date;
			set 
			{
				_data.Period_Ending_Date = value;
				OnPropertyChanged(nameof(Period_Ending_Date));
			}
		} 

		/// <summary>
		/// Byte range only; unchecked, (byte)300 wraps to 44 before it reaches this setter.
		/// </summary>
		public byte Period_Code
		{
			get => _data.Period_Code;
			set 
			{
				_data.Period_Code = value;
				OnPropertyChanged(nameof(Period_Code));
			}
		} 

		/// <summary>
		/// No check ties it to Period_Ending_Date or to any period-end date; each date is stored as
		/// given.
		/// </summary>
		public DateTime? Fiscal_Ending_Date
		{
			get => _data.Fiscal_Ending_Date;
			set 
			{
				_data.Fiscal_Ending_Date = value;
				OnPropertyChanged(nameof(Fiscal_Ending_Date));
			}
		} 

		/// <summary>
		/// Plain text; its label is "AP Bank".
		/// </summary>
		public String AP_Bank
		{
			get => _data.AP_Bank;
			set 
			{
				_data.AP_Bank = value;
				OnPropertyChanged(nameof(AP_Bank));
			}
		} 

		/// <summary>
		/// A single-word name, so its key and label are both "Approval".
		/// </summary>
		public String Approval
		{
			get => _data.Approval;
			set 
			{
				_data.Approval = value;
				OnPropertyChanged(nameof(Approval));
			}
		} 

		/// <summary>
		/// Held as a string, not a number, so punctuation and leading zeros are kept as typed.
		/// </summary>
		public String Federal_ID
		{
			get => _data.Federal_ID;
			set 
			{
				_data.Federal_ID = value;
				OnPropertyChanged(nameof(Federal_ID));
			}
		} 

		/// <summary>
		/// Its label is "Foreign Entity"; false until set.
		/// </summary>
		public Boolean Foreign_Entity
		{
			get => _data.Foreign_Entity;
			set 
			{
				_data.Foreign_Entity = value;
				OnPropertyChanged(nameof(Foreign_Entity));
			}
		} 

		/// <summary>
		/// Key and label are both "ABN" because the name contains no underscore.
		/// </summary>
		public String ABN
		{
			get => _data.ABN;
			set 
			{
				_data.ABN = value;
				OnPropertyChanged(nameof(ABN));
			}
		} 

		/// <summary>
		/// Signed 16-bit; its label is "Balance Sheet Level".
		/// </summary>
		public short Balance_Sheet_Level
		{
			get => _data.Balance_Sheet_Level;
			set 
			{
				_data.Balance_Sheet_Level = value;
				OnPropertyChanged(nameof(Balance_Sheet_Level));
			}
		} 

		/// <summary>
		/// Signed 16-bit; its label is "Property Control".
		/// </summary>
		public short Property_Control
		{
			get => _data.Property_Control;
			set 
			{
				_data.Property_Control = value;
				OnPropertyChanged(nameof(Property_Control));
			}
		} 

		/// <summary>
		/// Stored apart from the 100 partner groups, so setting it false leaves every Partner_n
		/// value in place.
		/// </summary>
		public Boolean Using_Partners
		{
			get => _data.Using_Partners;
			set 
			{
				_data.Using_Partners = value;
				OnPropertyChanged(nameof(Using_Partners));
			}
		} 

		/// <summary>
		/// Setting it neither fills nor clears the four Period_End_13 dates; they keep their own
		/// values.
		/// </summary>
		public Boolean Using_13_Periods
		{
			get => _data.Using_13_Periods;
			set 
			{
				_data.Using_13_Periods = value;
				OnPropertyChanged(nameof(Using_13_Periods));
			}
		} 

		/// <summary>
		/// Label "Fiscal Yr Begin 2 Yrs Ago"; like the other dates, it reads null until set.
		/// </summary>
		public DateTime? Fiscal_Yr_Begin_2_Yrs_Ago
		{
			get => _data.Fiscal_Yr_Begin_2_Yrs_Ago;
			set 
			{
				_data.Fiscal_Yr_Begin_2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Fiscal_Yr_Begin_2_Yrs_Ago));
			}
		} 

		/// <summary>
		/// The double underscore turns into " - " in the label, giving "Period End 1 - 2 Yrs Ago".
		/// </summary>
		public DateTime? Period_End_1__2_Yrs_Ago
		{
			get => _data.Period_End_1__2_Yrs_Ago;
			set 
			{
				_data.Period_End_1__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_1__2_Yrs_Ago));
			}
		} 

		/// <summary>
		/// No ordering is checked, so a Period_End_2 date earlier than Period_End_1 is stored
		/// without complaint.
		/// </summary>
		public DateTime? Period_End_2__2_Yrs_Ago
		{
			get => _data.Period_End_2__2_Yrs_Ago;
			set 
			{
				_data.Period_End_2__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_2__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_3__2_Yrs_Ago
		{
			get => _data.Period_End_3__2_Yrs_Ago;
			set 
			{
				_data.Period_End_3__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_3__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_4__2_Yrs_Ago
		{
			get => _data.Period_End_4__2_Yrs_Ago;
			set 
			{
				_data.Period_End_4__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_4__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_5__2_Yrs_Ago
		{
			get => _data.Period_End_5__2_Yrs_Ago;
			set 
			{
				_data.Period_End_5__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_5__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_6__2_Yrs_Ago
		{
			get => _data.Period_End_6__2_Yrs_Ago;
			set 
			{
				_data.Period_End_6__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_6__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_7__2_Yrs_Ago
		{
			get => _data.Period_End_7__2_Yrs_Ago;
			set 
			{
				_data.Period_End_7__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_7__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_8__2_Yrs_Ago
		{
			get => _data.Period_End_8__2_Yrs_Ago;
			set 
			{
				_data.Period_End_8__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_8__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_9__2_Yrs_Ago
		{
			get => _data.Period_End_9__2_Yrs_Ago;
			set 
			{
				_data.Period_End_9__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_9__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_10__2_Yrs_Ago
		{
			get => _data.Period_End_10__2_Yrs_Ago;
			set 
			{
				_data.Period_End_10__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_10__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_11__2_Yrs_Ago
		{
			get => _data.Period_End_11__2_Yrs_Ago;
			set 
			{
				_data.Period_End_11__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_11__2_Yrs_Ago));
			}
		} 

		public DateTime? Period_End_12__2_Yrs_Ago
		{
			get => _data.Period_End_12__2_Yrs_Ago;
			set 
			{
				_data.Period_End_12__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_12__2_Yrs_Ago));
			}
		} 

		/// <summary>
		/// Thirteenth date of the two-years-back block; its label is "Period End 13 - 2 Yrs Ago".
		/// </summary>
		public DateTime? Period_End_13__2_Yrs_Ago
		{
			get => _data.Period_End_13__2_Yrs_Ago;
			set 
			{
				_data.Period_End_13__2_Yrs_Ago = value;
				OnPropertyChanged(nameof(Period_End_13__2_Yrs_Ago));
			}
		} 

		/// <summary>
		/// Names in this block use singular "Yr", so a lookup of "Period_End_1__1_Yrs_Ago" finds no
		/// label.
		/// </summary>
		public DateTime? Period_End_1__1_Yr_Ago
		{
			get => _data.Period_End_1__1_Yr_Ago;
			set 
			{
				_data.Period_End_1__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_1__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_2__1_Yr_Ago
		{
			get => _data.Period_End_2__1_Yr_Ago;
			set 
			{
				_data.Period_End_2__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_2__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_3__1_Yr_Ago
		{
			get => _data.Period_End_3__1_Yr_Ago;
			set 
			{
				_data.Period_End_3__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_3__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_4__1_Yr_Ago
		{
			get => _data.Period_End_4__1_Yr_Ago;
			set 
			{
				_data.Period_End_4__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_4__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_5__1_Yr_Ago
		{
			get => _data.Period_End_5__1_Yr_Ago;
			set 
			{
				_data.Period_End_5__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_5__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_6__1_Yr_Ago
		{
			get => _data.Period_End_6__1_Yr_Ago;
			set 
			{
				_data.Period_End_6__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_6__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_7__1_Yr_Ago
		{
			get => _data.Period_End_7__1_Yr_Ago;
			set 
			{
				_data.Period_End_7__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_7__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_8__1_Yr_Ago
		{
			get => _data.Period_End_8__1_Yr_Ago;
			set 
			{
				_data.Period_End_8__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_8__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_9__1_Yr_Ago
		{
			get => _data.Period_End_9__1_Yr_Ago;
			set 
			{
				_data.Period_End_9__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_9__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_10__1_Yr_Ago
		{
			get => _data.Period_End_10__1_Yr_Ago;
			set 
			{
				_data.Period_End_10__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_10__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_11__1_Yr_Ago
		{
			get => _data.Period_End_11__1_Yr_Ago;
			set 
			{
				_data.Period_End_11__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_11__1_Yr_Ago));
			}
		} 

		public DateTime? Period_End_12__1_Yr_Ago
		{
			get => _data.Period_End_12__1_Yr_Ago;
			set 
			{
				_data.Period_End_12__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_12__1_Yr_Ago));
			}
		} 

		/// <summary>
		/// Last date of the one-year-back block.
		/// </summary>
		public DateTime? Period_End_13__1_Yr_Ago
		{
			get => _data.Period_End_13__1_Yr_Ago;
			set 
			{
				_data.Period_End_13__1_Yr_Ago = value;
				OnPropertyChanged(nameof(Period_End_13__1_Yr_Ago));
			}
		} 

		/// <summary>
		/// The current block starts here; its label is "Period End 1 - Current".
		/// </summary>
		public DateTime? Period_End_1__Current
		{
			get => _data.Period_End_1__Current;
			set 
			{
				_data.Period_End_1__Current = value;
				OnPropertyChanged(nameof(Period_End_1__Current));
			}
		} 

		public DateTime? Period_End_2__Current
		{
			get => _data.Period_End_2__Current;
			set 
			{
				_data.Period_End_2__Current = value;
				OnPropertyChanged(nameof(Period_End_2__Current));
			}
		} 

		public DateTime? Period_End_3__Current
		{
			get => _data.Period_End_3__Current;
			set 
			{
				_data.Period_End_3__Current = value;
				OnPropertyChanged(nameof(Period_End_3__Current));
			}
		} 

		public DateTime? Period_End_4__Current
		{
			get => _data.Period_End_4__Current;
			set 
			{
				_data.Period_End_4__Current = value;
				OnPropertyChanged(nameof(Period_End_4__Current));
			}
		} 

		public DateTime? Period_End_5__Current
		{
			get => _data.Period_End_5__Current;
			set 
			{
				_data.Period_End_5__Current = value;
				OnPropertyChanged(nameof(Period_End_5__Current));
			}
		} 

		public DateTime? Period_End_6__Current
		{
			get => _data.Period_End_6__Current;
			set 
			{
				_data.Period_End_6__Current = value;
				OnPropertyChanged(nameof(Period_End_6__Current));
			}
		} 

		public DateTime? Period_End_7__Current
		{
			get => _data.Period_End_7__Current;
			set 
			{
				_data.Period_End_7__Current = value;
				OnPropertyChanged(nameof(Period_End_7__Current));
			}
		} 

		public DateTime? Period_End_8__Current
		{
			get => _data.Period_End_8__Current;
			set 
			{
				_data.Period_End_8__Current = value;
				OnPropertyChanged(nameof(Period_End_8__Current));
			}
		} 

		public DateTime? Period_End_9__Current
		{
			get => _data.Period_End_9__Current;
			set 
			{
				_data.Period_End_9__Current = value;
				OnPropertyChanged(nameof(Period_End_9__Current));
			}
		} 

		public DateTime? Period_End_10__Current
		{
			get => _data.Period_End_10__Current;
			set 
			{
				_data.Period_End_10__Current = value;
				OnPropertyChanged(nameof(Period_End_10__Current));
			}
		} 

		public DateTime? Period_End_11__Current
		{
			get => _data.Period_End_11__Current;
			set 
			{
				_data.Period_End_11__Current = value;
				OnPropertyChanged(nameof(Period_End_11__Current));
			}
		} 

		public DateTime? Period_End_12__Current
		{
			get => _data.Period_End_12__Current;
			set 
			{
				_data.Period_End_12__Current = value;
				OnPropertyChanged(nameof(Period_End_12__Current));
			}
		} 

		/// <summary>
		/// Stored whether or not Using_13_Periods is true; this class never reads the two together.
		/// </summary>
		public DateTime? Period_End_13__Current
		{
			get => _data.Period_End_13__Current;
			set 
			{
				_data.Period_End_13__Current = value;
				OnPropertyChanged(nameof(Period_End_13__Current));
			}
		} 

		/// <summary>
		/// The future block starts here; its label is "Period End 1 - Future".
		/// </summary>
		public DateTime? Period_End_1__Future
		{
			get => _data.Period_End_1__Future;
			set 
			{
				_data.Period_End_1__Future = value;
				OnPropertyChanged(nameof(Period_End_1__Future));
			}
		} 

		public DateTime? Period_End_2__Future
		{
			get => _data.Period_End_2__Future;
			set 
			{
				_data.Period_End_2__Future = value;
				OnPropertyChanged(nameof(Period_End_2__Future));
			}
		} 

		public DateTime? Period_End_3__Future
		{
			get => _data.Period_End_3__Future;
			set 
			{
				_data.Period_End_3__Future = value;
				OnPropertyChanged(nameof(Period_End_3__Future));
			}
		} 

		public DateTime? Period_End_4__Future
		{
			get => _data.Period_End_4__Future;
			set 
			{
				_data.Period_End_4__Future = value;
				OnPropertyChanged(nameof(Period_End_4__Future));
			}
		} 

		public DateTime? Period_End_5__Future
		{
			get => _data.Period_End_5__Future;
			set 
			{
				_data.Period_End_5__Future = value;
				OnPropertyChanged(nameof(Period_End_5__Future));
			}
		} 

		public DateTime? Period_End_6__Future
		{
			get => _data.Period_End_6__Future;
			set 
			{
				_data.Period_End_6__Future = value;
				OnPropertyChanged(nameof(Period_End_6__Future));
			}
		} 

		public DateTime? Period_End_7__Future
		{
			get => _data.Period_End_7__Future;
			set 
			{
				_data.Period_End_7__Future = value;
				OnPropertyChanged(nameof(Period_End_7__Future));
			}
		} 

		public DateTime? Period_End_8__Future
		{
			get => _data.Period_End_8__Future;
			set 
			{
				_data.Period_End_8__Future = value;
				OnPropertyChanged(nameof(Period_End_8__Future));
			}
		} 

		public DateTime? Period_End_9__Future
		{
			get => _data.Period_End_9__Future;
			set 
			{
				_data.Period_End_9__Future = value;
				OnPropertyChanged(nameof(Period_End_9__Future));
			}
		} 

		public DateTime? Period_End_10__Future
		{
			get => _data.Period_End_10__Future;
			set 
			{
				_data.Period_End_10__Future = value;
				OnPropertyChanged(nameof(Period_End_10__Future));
			}
		} 

		public DateTime? Period_End_11__Future
		{
			get => _data.Period_End_11__Future;
			set 
			{
				_data.Period_End_11__Future = value;
				OnPropertyChanged(nameof(Period_End_11__Future));
			}
		} 

		public DateTime? Period_End_12__Future
		{
			get => _data.Period_End_12__Future;
			set 
			{
				_data.Period_End_12__Future = value;
				OnPropertyChanged(nameof(Period_End_12__Future));
			}
		} 

		/// <summary>
		/// Last of the 52 period-end properties.
		/// </summary>
		public DateTime? Period_End_13__Future
		{
			// Returns null until a date is stored, and again after null is assigned.
			get => _data.Period_End_13__Future;
			set 
			{
				_data.Period_End_13__Future = value;
				OnPropertyChanged(nameof(Period_End_13__Future));
			}
		} 

		/// <summary>
		/// First of 26 closed flags; its label is "Period 1 Closed".
		/// </summary>
		public Boolean Period_1_Closed
		{
			get => _data.Period_1_Closed;
			set 
			{
				_data.Period_1_Closed = value;
				OnPropertyChanged(nameof(Period_1_Closed));
			}
		} 

		public Boolean Period_2_Closed
		{
			get => _data.Period_2_Closed;
			set 
			{
				_data.Period_2_Closed = value;
				OnPropertyChanged(nameof(Period_2_Closed));
			}
		} 

		public Boolean Period_3_Closed
		{
			get => _data.Period_3_Closed;
			set 
			{
				_data.Period_3_Closed = value;
				OnPropertyChanged(nameof(Period_3_Closed));
			}
		} 

		public Boolean Period_4_Closed
		{
			get => _data.Period_4_Closed;
			set 
			{
				_data.Period_4_Closed = value;
				OnPropertyChanged(nameof(Period_4_Closed));
			}
		} 

		public Boolean Period_5_Closed
		{
			get => _data.Period_5_Closed;
			set 
			{
				_data.Period_5_Closed = value;
				OnPropertyChanged(nameof(Period_5_Closed));
			}
		} 

		public Boolean Period_6_Closed
		{
			get => _data.Period_6_Closed;
			set 
			{
				_data.Period_6_Closed = value;
				OnPropertyChanged(nameof(Period_6_Closed));
			}
		} 

		public Boolean Period_7_Closed
		{
			get => _data.Period_7_Closed;
			set 
			{
				_data.Period_7_Closed = value;
				OnPropertyChanged(nameof(Period_7_Closed));
			}
		} 

		public Boolean Period_8_Closed
		{
			get => _data.Period_8_Closed;
			set 
			{
				_data.Period_8_Closed = value;
				OnPropertyChanged(nameof(Period_8_Closed));
			}
		} 

		public Boolean Period_9_Closed
		{
			get => _data.Period_9_Closed;
			set 
			{
				_data.Period_9_Closed = value;
				OnPropertyChanged(nameof(Period_9_Closed));
			}
		} 

		public Boolean Period_10_Closed
		{
			get => _data.Period_10_Closed;
			set 
			{
				_data.Period_10_Closed = value;
				OnPropertyChanged(nameof(Period_10_Closed));
			}
		} 

		public Boolean Period_11_Closed
		{
			get => _data.Period_11_Closed;
			set 
			{
				_data.Period_11_Closed = value;
				OnPropertyChanged(nameof(Period_11_Closed));
			}
		} 

		public Boolean Period_12_Closed
		{
			get => _data.Period_12_Closed;
			set 
			{
				_data.Period_12_Closed = value;
				OnPropertyChanged(nameof(Period_12_Closed));
			}
		} 

		/// <summary>
		/// Flag 13 is the last whose number also appears among the period-end dates.
		/// </summary>
		public Boolean Period_13_Closed
		{
			get => _data.Period_13_Closed;
			set 
			{
				_data.Period_13_Closed = value;
				OnPropertyChanged(nameof(Period_13_Closed));
			}
		} 

		/// <summary>
		/// Flags 14 to 26 share no number with any period-end date in this class.
		/// </summary>
		public Boolean Period_14_Closed
		{
			get => _data.Period_14_Closed;
			set 
			{
				_data.Period_14_Closed = value;
				OnPropertyChanged(nameof(Period_14_Closed));
			}
		} 

		public Boolean Period_15_Closed
		{
			get => _data.Period_15_Closed;
			set 
			{
				_data.Period_15_Closed = value;
				OnPropertyChanged(nameof(Period_15_Closed));
			}
		} 

		public Boolean Period_16_Closed
		{
			get => _data.Period_16_Closed;
			set 
			{
				_data.Period_16_Closed = value;
				OnPropertyChanged(nameof(Period_16_Closed));
			}
		} 

		public Boolean Period_17_Closed
		{
			get => _data.Period_17_Closed;
			set 
			{
				_data.Period_17_Closed = value;
				OnPropertyChanged(nameof(Period_17_Closed));
			}
		} 

		public Boolean Period_18_Closed
		{
			get => _data.Period_18_Closed;
			set 
			{
				_data.Period_18_Closed = value;
				OnPropertyChanged(nameof(Period_18_Closed));
			}
		} 

		public Boolean Period_19_Closed
		{
			get => _data.Period_19_Closed;
			set 
			{
				_data.Period_19_Closed = value;
				OnPropertyChanged(nameof(Period_19_Closed));
			}
		} 

		public Boolean Period_20_Closed
		{
			get => _data.Period_20_Closed;
			set 
			{
				_data.Period_20_Closed = value;
				OnPropertyChanged(nameof(Period_20_Closed));
			}
		} 

		public Boolean Period_21_Closed
		{
			get => _data.Period_21_Closed;
			set 
			{
				_data.Period_21_Closed = value;
				OnPropertyChanged(nameof(Period_21_Closed));
			}
		} 

		public Boolean Period_22_Closed
		{
			get => _data.Period_22_Closed;
			set 
			{
				_data.Period_22_Closed = value;
				OnPropertyChanged(nameof(Period_22_Closed));
			}
		} 

		public Boolean Period_23_Closed
		{
			get => _data.Period_23_Closed;
			set 
			{
				_data.Period_23_Closed = value;
				OnPropertyChanged(nameof(Period_23_Closed));
			}
		} 

		public Boolean Period_24_Closed
		{
			get => _data.Period_24_Closed;
			set 
			{
				_data.Period_24_Closed = value;
				OnPropertyChanged(nameof(Period_24_Closed));
			}
		} 

		public Boolean Period_25_Closed
		{
			get => _data.Period_25_Closed;
			set 
			{
				_data.Period_25_Closed = value;
				OnPropertyChanged(nameof(Period_25_Closed));
			}
		} 

		/// <summary>
		/// Last closed flag; GetHumanReadableDescription("Period_27_Closed") returns null because
		/// the table stops at 26.
		/// </summary>
		public Boolean Period_26_Closed
		{
			get => _data.Period_26_Closed;
			set 
			{
				_data.Period_26_Closed = value;
				// Handlers that match on names must use exactly "Period_26_Closed", the string
				// nameof produces here.
				OnPropertyChanged(nameof(Period_26_Closed));
			}
		} 

		/// <summary>
		/// First of 100 numbered groups, each a uint, a Double and a String. This uint ranges 0 to
		/// 4294967295 and reads 0 until set, so a stored 0 cannot be told apart from one never
		/// assigned.
		/// </summary>
		public uint Partner_1
		{
			// Returns the stored uint as is; no other member or table is consulted.
			get => _data.Partner_1;
			set 
			{
				// In an unchecked context (uint)(-1) arrives here as 4294967295, so this setter
				// cannot see that the caller's number was negative.
				_data.Partner_1 = value;
				// The notification names only "Partner_1"; the group's percent and text raise
				// their own notifications when set.
				OnPropertyChanged(nameof(Partner_1));
			}
		} 

		/// <summary>
		/// Any double is accepted, including negatives, values above 100, NaN and infinity; nothing
		/// in this class limits it or compares it with the other 99 percents.
		/// </summary>
		public Double Partner_1_Percent
		{
			get => _data.Partner_1_Percent;
			set 
			{
				// 12.5 is stored exactly because it is a finite binary fraction. 33.3 is stored as
				// the nearest double and prints as 33.299999999999997 at full precision.
				_data.Partner_1_Percent = value;
				OnPropertyChanged(nameof(Partner_1_Percent));
			}
		} 

		/// <summary>
		/// Text is kept exactly as given, so "1000" and " 1000" are different values; nothing trims
		/// or normalises it.
		/// </summary>
		public String Partner_1_Ret_Earn
		{
			get => _data.Partner_1_Ret_Earn;
			set 
			{
				_data.Partner_1_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_1_Ret_Earn));
			}
		} 

		/// <summary>
		/// Groups are independent: setting group 2 does not shift, clear or renumber group 1 or
		/// group 3.
		/// </summary>
		public uint Partner_2
		{
			get => _data.Partner_2;
			set 
			{
				_data.Partner_2 = value;
				OnPropertyChanged(nameof(Partner_2));
			}
		} 

		/// <summary>
		/// The notification carries "Partner_2_Percent", the same string the table maps to "Partner
		/// 2 Percent".
		/// </summary>
		public Double Partner_2_Percent
		{
			get => _data.Partner_2_Percent;
			set 
			{
				_data.Partner_2_Percent = value;
				OnPropertyChanged(nameof(Partner_2_Percent));
			}
		} 

		/// <summary>
		/// Assigning an empty string stores the empty string; it does not put the member back to
		/// null.
		/// </summary>
		public String Partner_2_Ret_Earn
		{
			get => _data.Partner_2_Ret_Earn;
			set 
			{
				_data.Partner_2_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_2_Ret_Earn));
			}
		} 

		/// <summary>
		/// Moving group 3's values into another group takes three separate sets, each raising its
		/// own notification, so a handler can see the moment when only the uint has changed.
		/// </summary>
		public uint Partner_3
		{
			get => _data.Partner_3;
			set 
			{
				_data.Partner_3 = value;
				OnPropertyChanged(nameof(Partner_3));
			}
		} 

		/// <summary>
		/// Summing across groups is left to callers: 60 here and 50 in group 4 are both stored,
		/// totalling 110, with no error.
		/// </summary>
		public Double Partner_3_Percent
		{
			get => _data.Partner_3_Percent;
			set 
			{
				_data.Partner_3_Percent = value;
				OnPropertyChanged(nameof(Partner_3_Percent));
			}
		} 

		/// <summary>
		/// Label "Partner 3 Ret Earn"; the abbreviation is kept as written.
		/// </summary>
		public String Partner_3_Ret_Earn
		{
			get => _data.Partner_3_Ret_Earn;
			set 
			{
				_data.Partner_3_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_3_Ret_Earn));
			}
		} 

		/// <summary>
		/// Setting this uint to 0 leaves Partner_4_Percent and Partner_4_Ret_Earn as they were;
		/// each member changes only through its own setter.
		/// </summary>
		public uint Partner_4
		{
			get => _data.Partner_4;
			set 
			{
				_data.Partner_4 = value;
				OnPropertyChanged(nameof(Partner_4));
			}
		} 

		public Double Partner_4_Percent
		{
			get => _data.Partner_4_Percent;
			set 
			{
				_data.Partner_4_Percent = value;
				OnPropertyChanged(nameof(Partner_4_Percent));
			}
		} 

		public String Partner_4_Ret_Earn
		{
			get => _data.Partner_4_Ret_Earn;
			set 
			{
				_data.Partner_4_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_4_Ret_Earn));
			}
		} 

		/// <summary>
		/// Numbers in the keys have no leading zeros, so "Partner_5" finds "Partner 5" while
		/// "Partner_05" returns null.
		/// </summary>
		public uint Partner_5
		{
			get => _data.Partner_5;
			set 
			{
				_data.Partner_5 = value;
				OnPropertyChanged(nameof(Partner_5));
			}
		} 

		/// <summary>
		/// A percent of 0 and one never set look the same, since the double starts at 0.0.
		/// </summary>
		public Double Partner_5_Percent
		{
			get => _data.Partner_5_Percent;
			set 
			{
				_data.Partner_5_Percent = value;
				OnPropertyChanged(nameof(Partner_5_Percent));
			}
		} 

		public String Partner_5_Ret_Earn
		{
			get => _data.Partner_5_Ret_Earn;
			set 
			{
				_data.Partner_5_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_5_Ret_Earn));
			}
		} 

		/// <summary>
		/// The uint is not checked against other groups, so groups 6 and 7 may hold the same
		/// number.
		/// </summary>
		public uint Partner_6
		{
			get => _data.Partner_6;
			set 
			{
				_data.Partner_6 = value;
				OnPropertyChanged(nameof(Partner_6));
			}
		} 

		public Double Partner_6_Percent
		{
			get => _data.Partner_6_Percent;
			set 
			{
				_data.Partner_6_Percent = value;
				OnPropertyChanged(nameof(Partner_6_Percent));
			}
		} 

		public String Partner_6_Ret_Earn
		{
			get => _data.Partner_6_Ret_Earn;
			set 
			{
				_data.Partner_6_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_6_Ret_Earn));
			}
		} 

		/// <summary>
		/// Assigning 7u twice in a row raises two notifications, because the setter never compares
		/// with the stored value.
		/// </summary>
		public uint Partner_7
		{
			get => _data.Partner_7;
			set 
			{
				_data.Partner_7 = value;
				OnPropertyChanged(nameof(Partner_7));
			}
		} 

		/// <summary>
		/// Negative zero, -0.0, is stored as given and compares equal to 0.0.
		/// </summary>
		public Double Partner_7_Percent
		{
			get => _data.Partner_7_Percent;
			set 
			{
				_data.Partner_7_Percent = value;
				OnPropertyChanged(nameof(Partner_7_Percent));
			}
		} 

		/// <summary>
		/// Setting null after text puts the member back to its fresh-instance state.
		/// </summary>
		public String Partner_7_Ret_Earn
		{
			get => _data.Partner_7_Ret_Earn;
			set 
			{
				_data.Partner_7_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_7_Ret_Earn));
			}
		} 

		/// <summary>
		/// An int constant such as 8 converts to uint implicitly, but an int variable needs an
		/// explicit cast before this setter accepts it.
		/// </summary>
		public uint Partner_8
		{
			get => _data.Partner_8;
			set 
			{
				_data.Partner_8 = value;
				OnPropertyChanged(nameof(Partner_8));
			}
		} 

		public Double Partner_8_Percent
		{
			get => _data.Partner_8_Percent;
			set 
			{
				_data.Partner_8_Percent = value;
				OnPropertyChanged(nameof(Partner_8_Percent));
			}
		} 

		public String Partner_8_Ret_Earn
		{
			get => _data.Partner_8_Ret_Earn;
			set 
			{
				_data.Partner_8_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_8_Ret_Earn));
			}
		} 

		/// <summary>
		/// Unchecked, 4294967295u + 1 wraps to 0, so a value raised past the top comes back as zero
		/// with no error.
		/// </summary>
		public uint Partner_9
		{
			get => _data.Partner_9;
			set 
			{
				_data.Partner_9 = value;
				OnPropertyChanged(nameof(Partner_9));
			}
		} 

		public Double Partner_9_Percent
		{
			get => _data.Partner_9_Percent;
			set 
			{
				_data.Partner_9_Percent = value;
				OnPropertyChanged(nameof(Partner_9_Percent));
			}
		} 

		public String Partner_9_Ret_Earn
		{
			get => _data.Partner_9_Ret_Earn;
			set 
			{
				_data.Partner_9_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_9_Ret_Earn));
			}
		} 

		/// <summary>
		/// Matching is case-sensitive: GetHumanReadableDescription("partner_10") returns null, and
		/// only "Partner_10" finds "Partner 10".
		/// </summary>
		public uint Partner_10
		{
			get => _data.Partner_10;
			set 
			{
				_data.Partner_10 = value;
				OnPropertyChanged(nameof(Partner_10));
			}
		} 

		/// <summary>
		/// The label "Partner 10 Percent" has no percent sign, and the setter treats 0.25 and 25
		/// alike; the scale is for callers to agree on.
		/// </summary>
		public Double Partner_10_Percent
		{
			get => _data.Partner_10_Percent;
			set 
			{
				_data.Partner_10_Percent = value;
				OnPropertyChanged(nameof(Partner_10_Percent));
			}
		} 

		/// <summary>
		/// Strings are immutable, so the stored text changes only through this setter, never
		/// through a reference a caller still holds.
		/// </summary>
		public String Partner_10_Ret_Earn
		{
			get => _data.Partner_10_Ret_Earn;
			set 
			{
				_data.Partner_10_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_10_Ret_Earn));
			}
		} 

		public uint Partner_11
		{
			get => _data.Partner_11;
			set 
			{
				_data.Partner_11 = value;
				OnPropertyChanged(nameof(Partner_11));
			}
		} 

		public Double Partner_11_Percent
		{
			get => _data.Partner_11_Percent;
			set 
			{
				_data.Partner_11_Percent = value;
				OnPropertyChanged(nameof(Partner_11_Percent));
			}
		} 

		public String Partner_11_Ret_Earn
		{
			get => _data.Partner_11_Ret_Earn;
			set 
			{
				_data.Partner_11_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_11_Ret_Earn));
			}
		} 

		/// <summary>
		/// Reading returns a copy of the uint; changing that copy leaves group 12 as it was.
		/// </summary>
		public uint Partner_12
		{
			get => _data.Partner_12;
			set 
			{
				_data.Partner_12 = value;
				OnPropertyChanged(nameof(Partner_12));
			}
		} 

		/// <summary>
		/// 100.0 / 3 is stored as 33.333333333333336, the nearest double, not an exact third.
		/// </summary>
		public Double Partner_12_Percent
		{
			get => _data.Partner_12_Percent;
			set 
			{
				_data.Partner_12_Percent = value;
				OnPropertyChanged(nameof(Partner_12_Percent));
			}
		} 

		/// <summary>
		/// Null, empty and whitespace-only text are each stored as given; none is turned into
		/// another.
		/// </summary>
		public String Partner_12_Ret_Earn
		{
			get => _data.Partner_12_Ret_Earn;
			set 
			{
				_data.Partner_12_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_12_Ret_Earn));
			}
		} 

		public uint Partner_13
		{
			get => _data.Partner_13;
			set 
			{
				_data.Partner_13 = value;
				OnPropertyChanged(nameof(Partner_13));
			}
		} 

		public Double Partner_13_Percent
		{
			get => _data.Partner_13_Percent;
			set 
			{
				_data.Partner_13_Percent = value;
				OnPropertyChanged(nameof(Partner_13_Percent));
			}
		} 

		public String Partner_13_Ret_Earn
		{
			get => _data.Partner_13_Ret_Earn;
			set 
			{
				_data.Partner_13_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_13_Ret_Earn));
			}
		} 

		public uint Partner_14
		{
			get => _data.Partner_14;
			set 
			{
				_data.Partner_14 = value;
				OnPropertyChanged(nameof(Partner_14));
			}
		} 

		public Double Partner_14_Percent
		{
			get => _data.Partner_14_Percent;
			set 
			{
				_data.Partner_14_Percent = value;
				OnPropertyChanged(nameof(Partner_14_Percent));
			}
		} 

		public String Partner_14_Ret_Earn
		{
			get => _data.Partner_14_Ret_Earn;
			set 
			{
				_data.Partner_14_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_14_Ret_Earn));
			}
		} 

		/// <summary>
		/// Because the store happens before the notification, an exception thrown from
		/// OnPropertyChanged still leaves the new value in Partner_15.
		/// </summary>
		public uint Partner_15
		{
			get => _data.Partner_15;
			set 
			{
				_data.Partner_15 = value;
				OnPropertyChanged(nameof(Partner_15));
			}
		} 

		/// <summary>
		/// 0.1 + 0.2 stored here reads back as 0.30000000000000004, so an exact comparison with 0.3
		/// is false.
		/// </summary>
		public Double Partner_15_Percent
		{
			get => _data.Partner_15_Percent;
			set 
			{
				_data.Partner_15_Percent = value;
				OnPropertyChanged(nameof(Partner_15_Percent));
			}
		} 

		/// <summary>
		/// No length limit applies here; a string of any size is kept whole.
		/// </summary>
		public String Partner_15_Ret_Earn
		{
			get => _data.Partner_15_Ret_Earn;
			set 
			{
				_data.Partner_15_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_15_Ret_Earn));
			}
		} 

		public uint Partner_16
		{
			get => _data.Partner_16;
			set 
			{
				_data.Partner_16 = value;
				OnPropertyChanged(nameof(Partner_16));
			}
		} 

		public Double Partner_16_Percent
		{
			get => _data.Partner_16_Percent;
			set 
			{
				_data.Partner_16_Percent = value;
				OnPropertyChanged(nameof(Partner_16_Percent));
			}
		} 

		public String Partner_16_Ret_Earn
		{
			get => _data.Partner_16_Ret_Earn;
			set 
			{
				_data.Partner_16_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_16_Ret_Earn));
			}
		} 

		public uint Partner_17
		{
			get => _data.Partner_17;
			set 
			{
				_data.Partner_17 = value;
				OnPropertyChanged(nameof(Partner_17));
			}
		} 

		public Double Partner_17_Percent
		{
			get => _data.Partner_17_Percent;
			set 
			{
				_data.Partner_17_Percent = value;
				OnPropertyChanged(nameof(Partner_17_Percent));
			}
		} 

		public String Partner_17_Ret_Earn
		{
			get => _data.Partner_17_Ret_Earn;
			set 
			{
				_data.Partner_17_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_17_Ret_Earn));
			}
		} 

		/// <summary>
		/// Group 18's uint keeps its value when Using_Partners is set to false; that flag is never
		/// read here.
		/// </summary>
		public uint Partner_18
		{
			get => _data.Partner_18;
			set 
			{
				_data.Partner_18 = value;
				OnPropertyChanged(nameof(Partner_18));
			}
		} 

		public Double Partner_18_Percent
		{
			get => _data.Partner_18_Percent;
			set 
			{
				_data.Partner_18_Percent = value;
				OnPropertyChanged(nameof(Partner_18_Percent));
			}
		} 

		public String Partner_18_Ret_Earn
		{
			get => _data.Partner_18_Ret_Earn;
			set 
			{
				_data.Partner_18_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_18_Ret_Earn));
			}
		} 

		public uint Partner_19
		{
			get => _data.Partner_19;
			set 
			{
				_data.Partner_19 = value;
				OnPropertyChanged(nameof(Partner_19));
			}
		} 

		public Double Partner_19_Percent
		{
			get => _data.Partner_19_Percent;
			set 
			{
				_data.Partner_19_Percent = value;
				OnPropertyChanged(nameof(Partner_19_Percent));
			}
		} 

		public String Partner_19_Ret_Earn
		{
			get => _data.Partner_19_Ret_Earn;
			set 
			{
				_data.Partner_19_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_19_Ret_Earn));
			}
		} 

		/// <summary>
		/// No member records how many of the 100 groups are in use; all exist in every instance and
		/// hold defaults until set.
		/// </summary>
		public uint Partner_20
		{
			get => _data.Partner_20;
			set 
			{
				_data.Partner_20 = value;
				OnPropertyChanged(nameof(Partner_20));
			}
		} 

		/// <summary>
		/// double.NaN is stored as given, and since NaN never equals itself, a caller comparing the
		/// old and new value always sees a difference.
		/// </summary>
		public Double Partner_20_Percent
		{
			get => _data.Partner_20_Percent;
			set 
			{
				_data.Partner_20_Percent = value;
				OnPropertyChanged(nameof(Partner_20_Percent));
			}
		} 

		/// <summary>
		/// Comparing two stored texts with == is ordinal and case-sensitive, so "RE" and "re"
		/// differ.
		/// </summary>
		public String Partner_20_Ret_Earn
		{
			get => _data.Partner_20_Ret_Earn;
			set 
			{
				_data.Partner_20_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_20_Ret_Earn));
			}
		} 

		public uint Partner_21
		{
			get => _data.Partner_21;
			set 
			{
				_data.Partner_21 = value;
				OnPropertyChanged(nameof(Partner_21));
			}
		} 

		public Double Partner_21_Percent
		{
			get => _data.Partner_21_Percent;
			set 
			{
				_data.Partner_21_Percent = value;
				OnPropertyChanged(nameof(Partner_21_Percent));
			}
		} 

		public String Partner_21_Ret_Earn
		{
			get => _data.Partner_21_Ret_Earn;
			set 
			{
				_data.Partner_21_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_21_Ret_Earn));
			}
		} 

		/// <summary>
		/// Setting this value raises one notification naming only "Partner_22"; no notice for the
		/// group as a whole is raised.
		/// </summary>
		public uint Partner_22
		{
			get => _data.Partner_22;
			set 
			{
				_data.Partner_22 = value;
				OnPropertyChanged(nameof(Partner_22));
			}
		} 

		public Double Partner_22_Percent
		{
			get => _data.Partner_22_Percent;
			set 
			{
				_data.Partner_22_Percent = value;
				OnPropertyChanged(nameof(Partner_22_Percent));
			}
		} 

		public String Partner_22_Ret_Earn
		{
			get => _data.Partner_22_Ret_Earn;
			set 
			{
				_data.Partner_22_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_22_Ret_Earn));
			}
		} 

		public uint Partner_23
		{
			get => _data.Partner_23;
			set 
			{
				_data.Partner_23 = value;
				OnPropertyChanged(nameof(Partner_23));
			}
		} 

		public Double Partner_23_Percent
		{
			get => _data.Partner_23_Percent;
			set 
			{
				_data.Partner_23_Percent = value;
				OnPropertyChanged(nameof(Partner_23_Percent));
			}
		} 

		public String Partner_23_Ret_Earn
		{
			get => _data.Partner_23_Ret_Earn;
			set 
			{
				_data.Partner_23_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_23_Ret_Earn));
			}
		} 

		public uint Partner_24
		{
			get => _data.Partner_24;
			set 
			{
				_data.Partner_24 = value;
				OnPropertyChanged(nameof(Partner_24));
			}
		} 

		public Double Partner_24_Percent
		{
			get => _data.Partner_24_Percent;
			set 
			{
				_data.Partner_24_Percent = value;
				OnPropertyChanged(nameof(Partner_24_Percent));
			}
		} 

		public String Partner_24_Ret_Earn
		{
			get => _data.Partner_24_Ret_Earn;
			set 
			{
				_data.Partner_24_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_24_Ret_Earn));
			}
		} 

		/// <summary>
		/// The table holds 300 partner entries, three per group; "Partner_25" maps to "Partner 25".
		/// </summary>
		public uint Partner_25
		{
			get => _data.Partner_25;
			set 
			{
				_data.Partner_25 = value;
				OnPropertyChanged(nameof(Partner_25));
			}
		} 

		/// <summary>
		/// double.PositiveInfinity is accepted and stored like any finite value.
		/// </summary>
		public Double Partner_25_Percent
		{
			get => _data.Partner_25_Percent;
			set 
			{
				_data.Partner_25_Percent = value;
				OnPropertyChanged(nameof(Partner_25_Percent));
			}
		} 

		/// <summary>
		/// Set independently of the entity-wide Ret_Earn_Account; neither setter reads the other.
		/// </summary>
		public String Partner_25_Ret_Earn
		{
			get => _data.Partner_25_Ret_Earn;
			set 
			{
				_data.Partner_25_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_25_Ret_Earn));
			}
		} 

		public uint Partner_26
		{
			get => _data.Partner_26;
			set 
			{
				_data.Partner_26 = value;
				OnPropertyChanged(nameof(Partner_26));
			}
		} 

		public Double Partner_26_Percent
		{
			get => _data.Partner_26_Percent;
			set 
			{
				_data.Partner_26_Percent = value;
				OnPropertyChanged(nameof(Partner_26_Percent));
			}
		} 

		public String Partner_26_Ret_Earn
		{
			get => _data.Partner_26_Ret_Earn;
			set 
			{
				_data.Partner_26_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_26_Ret_Earn));
			}
		} 

		public uint Partner_27
		{
			get => _data.Partner_27;
			set 
			{
				_data.Partner_27 = value;
				OnPropertyChanged(nameof(Partner_27));
			}
		} 

		public Double Partner_27_Percent
		{
			get => _data.Partner_27_Percent;
			set 
			{
				_data.Partner_27_Percent = value;
				OnPropertyChanged(nameof(Partner_27_Percent));
			}
		} 

		public String Partner_27_Ret_Earn
		{
			get => _data.Partner_27_Ret_Earn;
			set 
			{
				_data.Partner_27_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_27_Ret_Earn));
			}
		} 

		/// <summary>
		/// 4294967295 is the largest value; a long above it must be cast, and unchecked,
		/// (uint)4294967296L becomes 0.
		/// </summary>
		public uint Partner_28
		{
			get => _data.Partner_28;
			set 
			{
				_data.Partner_28 = value;
				OnPropertyChanged(nameof(Partner_28));
			}
		} 

		public Double Partner_28_Percent
		{
			get => _data.Partner_28_Percent;
			set 
			{
				_data.Partner_28_Percent = value;
				OnPropertyChanged(nameof(Partner_28_Percent));
			}
		} 

		public String Partner_28_Ret_Earn
		{
			get => _data.Partner_28_Ret_Earn;
			set 
			{
				_data.Partner_28_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_28_Ret_Earn));
			}
		} 

		public uint Partner_29
		{
			get => _data.Partner_29;
			set 
			{
				_data.Partner_29 = value;
				OnPropertyChanged(nameof(Partner_29));
			}
		} 

		public Double Partner_29_Percent
		{
			get => _data.Partner_29_Percent;
			set 
			{
				_data.Partner_29_Percent = value;
				OnPropertyChanged(nameof(Partner_29_Percent));
			}
		} 

		public String Partner_29_Ret_Earn
		{
			get => _data.Partner_29_Ret_Earn;
			set 
			{
				_data.Partner_29_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_29_Ret_Earn));
			}
		} 

		/// <summary>
		/// Group 30 is reached only through this named property; this class declares no indexer or
		/// array that selects a group by number.
		/// </summary>
		public uint Partner_30
		{
			get => _data.Partner_30;
			set 
			{
				_data.Partner_30 = value;
				OnPropertyChanged(nameof(Partner_30));
			}
		} 

		/// <summary>
		/// A value as small as 1e-300 is kept; the setter does not round tiny values to zero.
		/// </summary>
		public Double Partner_30_Percent
		{
			get => _data.Partner_30_Percent;
			set 
			{
				_data.Partner_30_Percent = value;
				OnPropertyChanged(nameof(Partner_30_Percent));
			}
		} 

		public String Partner_30_Ret_Earn
		{
			get => _data.Partner_30_Ret_Earn;
			set 
			{
				_data.Partner_30_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_30_Ret_Earn));
			}
		} 

		public uint Partner_31
		{
			get => _data.Partner_31;
			set 
			{
				_data.Partner_31 = value;
				OnPropertyChanged(nameof(Partner_31));
			}
		} 

		public Double Partner_31_Percent
		{
			get => _data.Partner_31_Percent;
			set 
			{
				_data.Partner_31_Percent = value;
				OnPropertyChanged(nameof(Partner_31_Percent));
			}
		} 

		public String Partner_31_Ret_Earn
		{
			get => _data.Partner_31_Ret_Earn;
			set 
			{
				_data.Partner_31_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_31_Ret_Earn));
			}
		} 

		public uint Partner_32
		{
			get => _data.Partner_32;
			set 
			{
				_data.Partner_32 = value;
				OnPropertyChanged(nameof(Partner_32));
			}
		} 

		public Double Partner_32_Percent
		{
			get => _data.Partner_32_Percent;
			set 
			{
				_data.Partner_32_Percent = value;
				OnPropertyChanged(nameof(Partner_32_Percent));
			}
		} 

		public String Partner_32_Ret_Earn
		{
			get => _data.Partner_32_Ret_Earn;
			set 
			{
				_data.Partner_32_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_32_Ret_Earn));
			}
		} 

		/// <summary>
		/// The setter checks no other group, so group 33 may be filled while groups 1 to 32 stay
		/// empty.
		/// </summary>
		public uint Partner_33
		{
			get => _data.Partner_33;
			set 
			{
				_data.Partner_33 = value;
				OnPropertyChanged(nameof(Partner_33));
			}
		} 

		/// <summary>
		/// Reading returns the stored double unchanged; no rounding to a fixed number of decimals
		/// is applied.
		/// </summary>
		public Double Partner_33_Percent
		{
			get => _data.Partner_33_Percent;
			set 
			{
				_data.Partner_33_Percent = value;
				OnPropertyChanged(nameof(Partner_33_Percent));
			}
		} 

		public String Partner_33_Ret_Earn
		{
			get => _data.Partner_33_Ret_Earn;
			set 
			{
				_data.Partner_33_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_33_Ret_Earn));
			}
		} 

		public uint Partner_34
		{
			get => _data.Partner_34;
			set 
			{
				_data.Partner_34 = value;
				OnPropertyChanged(nameof(Partner_34));
			}
		} 

		public Double Partner_34_Percent
		{
			get => _data.Partner_34_Percent;
			set 
			{
				_data.Partner_34_Percent = value;
				OnPropertyChanged(nameof(Partner_34_Percent));
			}
		} 

		public String Partner_34_Ret_Earn
		{
			get => _data.Partner_34_Ret_Earn;
			set 
			{
				_data.Partner_34_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_34_Ret_Earn));
			}
		} 

		public uint Partner_35
		{
			get => _data.Partner_35;
			set 
			{
				_data.Partner_35 = value;
				OnPropertyChanged(nameof(Partner_35));
			}
		} 

		public Double Partner_35_Percent
		{
			get => _data.Partner_35_Percent;
			set 
			{
				_data.Partner_35_Percent = value;
				OnPropertyChanged(nameof(Partner_35_Percent));
			}
		} 

		public String Partner_35_Ret_Earn
		{
			get => _data.Partner_35_Ret_Earn;
			set 
			{
				_data.Partner_35_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_35_Ret_Earn));
			}
		} 

		public uint Partner_36
		{
			get => _data.Partner_36;
			set 
			{
				_data.Partner_36 = value;
				OnPropertyChanged(nameof(Partner_36));
			}
		} 

		public Double Partner_36_Percent
		{
			get => _data.Partner_36_Percent;
			set 
			{
				_data.Partner_36_Percent = value;
				OnPropertyChanged(nameof(Partner_36_Percent));
			}
		} 

		public String Partner_36_Ret_Earn
		{
			get => _data.Partner_36_Ret_Earn;
			set 
			{
				_data.Partner_36_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_36_Ret_Earn));
			}
		} 

		/// <summary>
		/// The notification name "Partner_37" comes from nameof, so renaming the property changes
		/// the name sent, while the literal key "Partner_37" in the table stays behind.
		/// </summary>
		public uint Partner_37
		{
			get => _data.Partner_37;
			set 
			{
				_data.Partner_37 = value;
				OnPropertyChanged(nameof(Partner_37));
			}
		} 

		public Double Partner_37_Percent
		{
			get => _data.Partner_37_Percent;
			set 
			{
				_data.Partner_37_Percent = value;
				OnPropertyChanged(nameof(Partner_37_Percent));
			}
		} 

		public String Partner_37_Ret_Earn
		{
			get => _data.Partner_37_Ret_Earn;
			set 
			{
				_data.Partner_37_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_37_Ret_Earn));
			}
		} 

		public uint Partner_38
		{
			get => _data.Partner_38;
			set 
			{
				_data.Partner_38 = value;
				OnPropertyChanged(nameof(Partner_38));
			}
		} 

		public Double Partner_38_Percent
		{
			get => _data.Partner_38_Percent;
			set 
			{
				_data.Partner_38_Percent = value;
				OnPropertyChanged(nameof(Partner_38_Percent));
			}
		} 

		public String Partner_38_Ret_Earn
		{
			get => _data.Partner_38_Ret_Earn;
			set 
			{
				_data.Partner_38_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_38_Ret_Earn));
			}
		} 

		public uint Partner_39
		{
			get => _data.Partner_39;
			set 
			{
				_data.Partner_39 = value;
				OnPropertyChanged(nameof(Partner_39));
			}
		} 

		public Double Partner_39_Percent
		{
			get => _data.Partner_39_Percent;
			set 
			{
				_data.Partner_39_Percent = value;
				OnPropertyChanged(nameof(Partner_39_Percent));
			}
		} 

		public String Partner_39_Ret_Earn
		{
			get => _data.Partner_39_Ret_Earn;
			set 
			{
				_data.Partner_39_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_39_Ret_Earn));
			}
		} 

		/// <summary>
		/// Struct member Partner_40 backs this property; the getter and setter touch no other
		/// member.
		/// </summary>
		public uint Partner_40
		{
			get => _data.Partner_40;
			set 
			{
				_data.Partner_40 = value;
				OnPropertyChanged(nameof(Partner_40));
			}
		} 

		public Double Partner_40_Percent
		{
			get => _data.Partner_40_Percent;
			set 
			{
				_data.Partner_40_Percent = value;
				OnPropertyChanged(nameof(Partner_40_Percent));
			}
		} 

		public String Partner_40_Ret_Earn
		{
			get => _data.Partner_40_Ret_Earn;
			set 
			{
				_data.Partner_40_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_40_Ret_Earn));
			}
		} 

		public uint Partner_41
		{
			get => _data.Partner_41;
			set 
			{
				_data.Partner_41 = value;
				OnPropertyChanged(nameof(Partner_41));
			}
		} 

		public Double Partner_41_Percent
		{
			get => _data.Partner_41_Percent;
			set 
			{
				_data.Partner_41_Percent = value;
				OnPropertyChanged(nameof(Partner_41_Percent));
			}
		} 

		public String Partner_41_Ret_Earn
		{
			get => _data.Partner_41_Ret_Earn;
			set 
			{
				_data.Partner_41_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_41_Ret_Earn));
			}
		} 

		/// <summary>
		/// The name sent in the notification is also a key for GetHumanReadableDescription, so
		/// "Partner_42" from this setter looks up "Partner 42".
		/// </summary>
		public uint Partner_42
		{
			get => _data.Partner_42;
			set 
			{
				_data.Partner_42 = value;
				OnPropertyChanged(nameof(Partner_42));
			}
		} 

		/// <summary>
		/// An int such as 25 converts to 25.0 implicitly; a float converts too, with 0.1f arriving
		/// as 0.10000000149011612.
		/// </summary>
		public Double Partner_42_Percent
		{
			get => _data.Partner_42_Percent;
			set 
			{
				_data.Partner_42_Percent = value;
				OnPropertyChanged(nameof(Partner_42_Percent));
			}
		} 

		/// <summary>
		/// Whitespace-only text counts as a value, not as null, and the setter keeps it.
		/// </summary>
		public String Partner_42_Ret_Earn
		{
			get => _data.Partner_42_Ret_Earn;
			set 
			{
				_data.Partner_42_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_42_Ret_Earn));
			}
		} 

		public uint Partner_43
		{
			get => _data.Partner_43;
			set 
			{
				_data.Partner_43 = value;
				OnPropertyChanged(nameof(Partner_43));
			}
		} 

		public Double Partner_43_Percent
		{
			get => _data.Partner_43_Percent;
			set 
			{
				_data.Partner_43_Percent = value;
				OnPropertyChanged(nameof(Partner_43_Percent));
			}
		} 

		public String Partner_43_Ret_Earn
		{
			get => _data.Partner_43_Ret_Earn;
			set 
			{
				_data.Partner_43_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_43_Ret_Earn));
			}
		} 

		public uint Partner_44
		{
			get => _data.Partner_44;
			set 
			{
				_data.Partner_44 = value;
				OnPropertyChanged(nameof(Partner_44));
			}
		} 

		public Double Partner_44_Percent
		{
			get => _data.Partner_44_Percent;
			set 
			{
				_data.Partner_44_Percent = value;
				OnPropertyChanged(nameof(Partner_44_Percent));
			}
		} 

		public String Partner_44_Ret_Earn
		{
			get => _data.Partner_44_Ret_Earn;
			set 
			{
				_data.Partner_44_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_44_Ret_Earn));
			}
		} 

		/// <summary>
		/// A negative constant such as -1 will not compile here; only a cast of a variable can wrap
		/// into this range.
		/// </summary>
		public uint Partner_45
		{
			get => _data.Partner_45;
			set 
			{
				_data.Partner_45 = value;
				OnPropertyChanged(nameof(Partner_45));
			}
		} 

		/// <summary>
		/// A decimal must be cast explicitly, and the cast rounds to the nearest double, so 0.1m
		/// becomes the same inexact double as 0.1.
		/// </summary>
		public Double Partner_45_Percent
		{
			get => _data.Partner_45_Percent;
			set 
			{
				_data.Partner_45_Percent = value;
				OnPropertyChanged(nameof(Partner_45_Percent));
			}
		} 

		public String Partner_45_Ret_Earn
		{
			get => _data.Partner_45_Ret_Earn;
			set 
			{
				_data.Partner_45_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_45_Ret_Earn));
			}
		} 

		public uint Partner_46
		{
			get => _data.Partner_46;
			set 
			{
				_data.Partner_46 = value;
				OnPropertyChanged(nameof(Partner_46));
			}
		} 

		public Double Partner_46_Percent
		{
			get => _data.Partner_46_Percent;
			set 
			{
				_data.Partner_46_Percent = value;
				OnPropertyChanged(nameof(Partner_46_Percent));
			}
		} 

		public String Partner_46_Ret_Earn
		{
			get => _data.Partner_46_Ret_Earn;
			set 
			{
				_data.Partner_46_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_46_Ret_Earn));
			}
		} 

		public uint Partner_47
		{
			get => _data.Partner_47;
			set 
			{
				_data.Partner_47 = value;
				OnPropertyChanged(nameof(Partner_47));
			}
		} 

		public Double Partner_47_Percent
		{
			get => _data.Partner_47_Percent;
			set 
			{
				_data.Partner_47_Percent = value;
				OnPropertyChanged(nameof(Partner_47_Percent));
			}
		} 

		public String Partner_47_Ret_Earn
		{
			get => _data.Partner_47_Ret_Earn;
			set 
			{
				_data.Partner_47_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_47_Ret_Earn));
			}
		} 

		/// <summary>
		/// In a checked context (uint)(-5) throws OverflowException in the caller, so this setter
		/// never runs with a wrapped value.
		/// </summary>
		public uint Partner_48
		{
			get => _data.Partner_48;
			set 
			{
				_data.Partner_48 = value;
				OnPropertyChanged(nameof(Partner_48));
			}
		} 

		public Double Partner_48_Percent
		{
			get => _data.Partner_48_Percent;
			set 
			{
				_data.Partner_48_Percent = value;
				OnPropertyChanged(nameof(Partner_48_Percent));
			}
		} 

		public String Partner_48_Ret_Earn
		{
			get => _data.Partner_48_Ret_Earn;
			set 
			{
				_data.Partner_48_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_48_Ret_Earn));
			}
		} 

		public uint Partner_49
		{
			get => _data.Partner_49;
			set 
			{
				_data.Partner_49 = value;
				OnPropertyChanged(nameof(Partner_49));
			}
		} 

		public Double Partner_49_Percent
		{
			get => _data.Partner_49_Percent;
			set 
			{
				_data.Partner_49_Percent = value;
				OnPropertyChanged(nameof(Partner_49_Percent));
			}
		} 

		public String Partner_49_Ret_Earn
		{
			get => _data.Partner_49_Ret_Earn;
			set 
			{
				_data.Partner_49_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_49_Ret_Earn));
			}
		} 

		/// <summary>
		/// Group 50 is the midpoint of the 100; the groups above it keep the same three-member
		/// pattern with the same types.
		/// </summary>
		public uint Partner_50
		{
			get => _data.Partner_50;
			set 
			{
				_data.Partner_50 = value;
				OnPropertyChanged(nameof(Partner_50));
			}
		} 

		/// <summary>
		/// Values from 0.0 to 100.0 have no special standing here; 150.0 is stored the same way as
		/// 50.0.
		/// </summary>
		public Double Partner_50_Percent
		{
			get => _data.Partner_50_Percent;
			set 
			{
				_data.Partner_50_Percent = value;
				OnPropertyChanged(nameof(Partner_50_Percent));
			}
		} 

		public String Partner_50_Ret_Earn
		{
			get => _data.Partner_50_Ret_Earn;
			set 
			{
				_data.Partner_50_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_50_Ret_Earn));
			}
		} 

		public uint Partner_51
		{
			get => _data.Partner_51;
			set 
			{
				_data.Partner_51 = value;
				OnPropertyChanged(nameof(Partner_51));
			}
		} 

		public Double Partner_51_Percent
		{
			get => _data.Partner_51_Percent;
			set 
			{
				_data.Partner_51_Percent = value;
				OnPropertyChanged(nameof(Partner_51_Percent));
			}
		} 

		public String Partner_51_Ret_Earn
		{
			get => _data.Partner_51_Ret_Earn;
			set 
			{
				_data.Partner_51_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_51_Ret_Earn));
			}
		} 

		/// <summary>
		/// Getters raise nothing; only setters call OnPropertyChanged, so reading all 300 partner
		/// values sends no notifications.
		/// </summary>
		public uint Partner_52
		{
			get => _data.Partner_52;
			set 
			{
				_data.Partner_52 = value;
				OnPropertyChanged(nameof(Partner_52));
			}
		} 

		public Double Partner_52_Percent
		{
			get => _data.Partner_52_Percent;
			set 
			{
				_data.Partner_52_Percent = value;
				OnPropertyChanged(nameof(Partner_52_Percent));
			}
		} 

		public String Partner_52_Ret_Earn
		{
			get => _data.Partner_52_Ret_Earn;
			set 
			{
				_data.Partner_52_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_52_Ret_Earn));
			}
		} 

		public uint Partner_53
		{
			get => _data.Partner_53;
			set 
			{
				_data.Partner_53 = value;
				OnPropertyChanged(nameof(Partner_53));
			}
		} 

		public Double Partner_53_Percent
		{
			get => _data.Partner_53_Percent;
			set 
			{
				_data.Partner_53_Percent = value;
				OnPropertyChanged(nameof(Partner_53_Percent));
			}
		} 

		public String Partner_53_Ret_Earn
		{
			get => _data.Partner_53_Ret_Earn;
			set 
			{
				_data.Partner_53_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_53_Ret_Earn));
			}
		} 

		public uint Partner_54
		{
			get => _data.Partner_54;
			set 
			{
				_data.Partner_54 = value;
				OnPropertyChanged(nameof(Partner_54));
			}
		} 

		public Double Partner_54_Percent
		{
			get => _data.Partner_54_Percent;
			set 
			{
				_data.Partner_54_Percent = value;
				OnPropertyChanged(nameof(Partner_54_Percent));
			}
		} 

		public String Partner_54_Ret_Earn
		{
			get => _data.Partner_54_Ret_Earn;
			set 
			{
				_data.Partner_54_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_54_Ret_Earn));
			}
		} 

		/// <summary>
		/// Nothing keeps groups packed: clearing group 55 leaves a gap, and groups 56 to 100 keep
		/// their numbers.
		/// </summary>
		public uint Partner_55
		{
			get => _data.Partner_55;
			set 
			{
				_data.Partner_55 = value;
				OnPropertyChanged(nameof(Partner_55));
			}
		} 

		/// <summary>
		/// 12.345 is kept as its nearest double; no rounding to two decimals happens on the way in
		/// or out.
		/// </summary>
		public Double Partner_55_Percent
		{
			get => _data.Partner_55_Percent;
			set 
			{
				_data.Partner_55_Percent = value;
				OnPropertyChanged(nameof(Partner_55_Percent));
			}
		} 

		public String Partner_55_Ret_Earn
		{
			get => _data.Partner_55_Ret_Earn;
			set 
			{
				_data.Partner_55_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_55_Ret_Earn));
			}
		} 

		public uint Partner_56
		{
			get => _data.Partner_56;
			set 
			{
				_data.Partner_56 = value;
				OnPropertyChanged(nameof(Partner_56));
			}
		} 

		public Double Partner_56_Percent
		{
			get => _data.Partner_56_Percent;
			set 
			{
				_data.Partner_56_Percent = value;
				OnPropertyChanged(nameof(Partner_56_Percent));
			}
		} 

		public String Partner_56_Ret_Earn
		{
			get => _data.Partner_56_Ret_Earn;
			set 
			{
				_data.Partner_56_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_56_Ret_Earn));
			}
		} 

		public uint Partner_57
		{
			get => _data.Partner_57;
			set 
			{
				_data.Partner_57 = value;
				OnPropertyChanged(nameof(Partner_57));
			}
		} 

		public Double Partner_57_Percent
		{
			get => _data.Partner_57_Percent;
			set 
			{
				_data.Partner_57_Percent = value;
				OnPropertyChanged(nameof(Partner_57_Percent));
			}
		} 

		public String Partner_57_Ret_Earn
		{
			get => _data.Partner_57_Ret_Earn;
			set 
			{
				_data.Partner_57_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_57_Ret_Earn));
			}
		} 

		public uint Partner_58
		{
			get => _data.Partner_58;
			set 
			{
				_data.Partner_58 = value;
				OnPropertyChanged(nameof(Partner_58));
			}
		} 

		public Double Partner_58_Percent
		{
			get => _data.Partner_58_Percent;
			set 
			{
				_data.Partner_58_Percent = value;
				OnPropertyChanged(nameof(Partner_58_Percent));
			}
		} 

		public String Partner_58_Ret_Earn
		{
			get => _data.Partner_58_Ret_Earn;
			set 
			{
				_data.Partner_58_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_58_Ret_Earn));
			}
		} 

		public uint Partner_59
		{
			get => _data.Partner_59;
			set 
			{
				_data.Partner_59 = value;
				OnPropertyChanged(nameof(Partner_59));
			}
		} 

		public Double Partner_59_Percent
		{
			get => _data.Partner_59_Percent;
			set 
			{
				_data.Partner_59_Percent = value;
				OnPropertyChanged(nameof(Partner_59_Percent));
			}
		} 

		public String Partner_59_Ret_Earn
		{
			get => _data.Partner_59_Ret_Earn;
			set 
			{
				_data.Partner_59_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_59_Ret_Earn));
			}
		} 

		/// <summary>
		/// Object-initializer syntax such as new GLMFiscalControls { Partner_60 = 5 } calls this
		/// setter, so a notification fires while the object is being built.
		/// </summary>
		public uint Partner_60
		{
			get => _data.Partner_60;
			set 
			{
				_data.Partner_60 = value;
				OnPropertyChanged(nameof(Partner_60));
			}
		} 

		/// <summary>
		/// Members left out of an initializer never pass through a setter, so they raise nothing
		/// and keep their defaults.
		/// </summary>
		public Double Partner_60_Percent
		{
			get => _data.Partner_60_Percent;
			set 
			{
				_data.Partner_60_Percent = value;
				OnPropertyChanged(nameof(Partner_60_Percent));
			}
		} 

		public String Partner_60_Ret_Earn
		{
			get => _data.Partner_60_Ret_Earn;
			set 
			{
				_data.Partner_60_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_60_Ret_Earn));
			}
		} 

		public uint Partner_61
		{
			get => _data.Partner_61;
			set 
			{
				_data.Partner_61 = value;
				OnPropertyChanged(nameof(Partner_61));
			}
		} 

		public Double Partner_61_Percent
		{
			get => _data.Partner_61_Percent;
			set 
			{
				_data.Partner_61_Percent = value;
				OnPropertyChanged(nameof(Partner_61_Percent));
			}
		} 

		public String Partner_61_Ret_Earn
		{
			get => _data.Partner_61_Ret_Earn;
			set 
			{
				_data.Partner_61_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_61_Ret_Earn));
			}
		} 

		public uint Partner_62
		{
			get => _data.Partner_62;
			set 
			{
				_data.Partner_62 = value;
				OnPropertyChanged(nameof(Partner_62));
			}
		} 

		public Double Partner_62_Percent
		{
			get => _data.Partner_62_Percent;
			set 
			{
				_data.Partner_62_Percent = value;
				OnPropertyChanged(nameof(Partner_62_Percent));
			}
		} 

		public String Partner_62_Ret_Earn
		{
			get => _data.Partner_62_Ret_Earn;
			set 
			{
				_data.Partner_62_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_62_Ret_Earn));
			}
		} 

		public uint Partner_63
		{
			get => _data.Partner_63;
			set 
			{
				_data.Partner_63 = value;
				OnPropertyChanged(nameof(Partner_63));
			}
		} 

		public Double Partner_63_Percent
		{
			get => _data.Partner_63_Percent;
			set 
			{
				_data.Partner_63_Percent = value;
				OnPropertyChanged(nameof(Partner_63_Percent));
			}
		} 

		public String Partner_63_Ret_Earn
		{
			get => _data.Partner_63_Ret_Earn;
			set 
			{
				_data.Partner_63_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_63_Ret_Earn));
			}
		} 

		/// <summary>
		/// Every integer up to 4294967295 fits exactly; unlike the Double percents, no uint value
		/// is rounded.
		/// </summary>
		public uint Partner_64
		{
			get => _data.Partner_64;
			set 
			{
				_data.Partner_64 = value;
				OnPropertyChanged(nameof(Partner_64));
			}
		} 

		/// <summary>
		/// Every integer up to 2^53, 9007199254740992, is exact as a double, so a whole-number
		/// percent is never rounded.
		/// </summary>
		public Double Partner_64_Percent
		{
			get => _data.Partner_64_Percent;
			set 
			{
				_data.Partner_64_Percent = value;
				OnPropertyChanged(nameof(Partner_64_Percent));
			}
		} 

		public String Partner_64_Ret_Earn
		{
			get => _data.Partner_64_Ret_Earn;
			set 
			{
				_data.Partner_64_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_64_Ret_Earn));
			}
		} 

		public uint Partner_65
		{
			get => _data.Partner_65;
			set 
			{
				_data.Partner_65 = value;
				OnPropertyChanged(nameof(Partner_65));
			}
		} 

		public Double Partner_65_Percent
		{
			get => _data.Partner_65_Percent;
			set 
			{
				_data.Partner_65_Percent = value;
				OnPropertyChanged(nameof(Partner_65_Percent));
			}
		} 

		public String Partner_65_Ret_Earn
		{
			get => _data.Partner_65_Ret_Earn;
			set 
			{
				_data.Partner_65_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_65_Ret_Earn));
			}
		} 

		public uint Partner_66
		{
			get => _data.Partner_66;
			set 
			{
				_data.Partner_66 = value;
				OnPropertyChanged(nameof(Partner_66));
			}
		} 

		public Double Partner_66_Percent
		{
			get => _data.Partner_66_Percent;
			set 
			{
				_data.Partner_66_Percent = value;
				OnPropertyChanged(nameof(Partner_66_Percent));
			}
		} 

		public String Partner_66_Ret_Earn
		{
			get => _data.Partner_66_Ret_Earn;
			set 
			{
				_data.Partner_66_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_66_Ret_Earn));
			}
		} 

		public uint Partner_67
		{
			get => _data.Partner_67;
			set 
			{
				_data.Partner_67 = value;
				OnPropertyChanged(nameof(Partner_67));
			}
		} 

		public Double Partner_67_Percent
		{
			get => _data.Partner_67_Percent;
			set 
			{
				_data.Partner_67_Percent = value;
				OnPropertyChanged(nameof(Partner_67_Percent));
			}
		} 

		public String Partner_67_Ret_Earn
		{
			get => _data.Partner_67_Ret_Earn;
			set 
			{
				_data.Partner_67_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_67_Ret_Earn));
			}
		} 

		public uint Partner_68
		{
			get => _data.Partner_68;
			set 
			{
				_data.Partner_68 = value;
				OnPropertyChanged(nameof(Partner_68));
			}
		} 

		public Double Partner_68_Percent
		{
			get => _data.Partner_68_Percent;
			set 
			{
				_data.Partner_68_Percent = value;
				OnPropertyChanged(nameof(Partner_68_Percent));
			}
		} 

		public String Partner_68_Ret_Earn
		{
			get => _data.Partner_68_Ret_Earn;
			set 
			{
				_data.Partner_68_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_68_Ret_Earn));
			}
		} 

		public uint Partner_69
		{
			get => _data.Partner_69;
			set 
			{
				_data.Partner_69 = value;
				OnPropertyChanged(nameof(Partner_69));
			}
		} 

		public Double Partner_69_Percent
		{
			get => _data.Partner_69_Percent;
			set 
			{
				_data.Partner_69_Percent = value;
				OnPropertyChanged(nameof(Partner_69_Percent));
			}
		} 

		public String Partner_69_Ret_Earn
		{
			get => _data.Partner_69_Ret_Earn;
			set 
			{
				_data.Partner_69_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_69_Ret_Earn));
			}
		} 

		/// <summary>
		/// Setting all 300 partner members one by one raises 300 notifications, one per call.
		/// </summary>
		public uint Partner_70
		{
			get => _data.Partner_70;
			set 
			{
				_data.Partner_70 = value;
				OnPropertyChanged(nameof(Partner_70));
			}
		} 

		public Double Partner_70_Percent
		{
			get => _data.Partner_70_Percent;
			set 
			{
				_data.Partner_70_Percent = value;
				OnPropertyChanged(nameof(Partner_70_Percent));
			}
		} 

		public String Partner_70_Ret_Earn
		{
			get => _data.Partner_70_Ret_Earn;
			set 
			{
				_data.Partner_70_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_70_Ret_Earn));
			}
		} 

		public uint Partner_71
		{
			get => _data.Partner_71;
			set 
			{
				_data.Partner_71 = value;
				OnPropertyChanged(nameof(Partner_71));
			}
		} 

		public Double Partner_71_Percent
		{
			get => _data.Partner_71_Percent;
			set 
			{
				_data.Partner_71_Percent = value;
				OnPropertyChanged(nameof(Partner_71_Percent));
			}
		} 

		public String Partner_71_Ret_Earn
		{
			get => _data.Partner_71_Ret_Earn;
			set 
			{
				_data.Partner_71_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_71_Ret_Earn));
			}
		} 

		public uint Partner_72
		{
			get => _data.Partner_72;
			set 
			{
				_data.Partner_72 = value;
				OnPropertyChanged(nameof(Partner_72));
			}
		} 

		public Double Partner_72_Percent
		{
			get => _data.Partner_72_Percent;
			set 
			{
				_data.Partner_72_Percent = value;
				OnPropertyChanged(nameof(Partner_72_Percent));
			}
		} 

		public String Partner_72_Ret_Earn
		{
			get => _data.Partner_72_Ret_Earn;
			set 
			{
				_data.Partner_72_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_72_Ret_Earn));
			}
		} 

		public uint Partner_73
		{
			get => _data.Partner_73;
			set 
			{
				_data.Partner_73 = value;
				OnPropertyChanged(nameof(Partner_73));
			}
		} 

		public Double Partner_73_Percent
		{
			get => _data.Partner_73_Percent;
			set 
			{
				_data.Partner_73_Percent = value;
				OnPropertyChanged(nameof(Partner_73_Percent));
			}
		} 

		public String Partner_73_Ret_Earn
		{
			get => _data.Partner_73_Ret_Earn;
			set 
			{
				_data.Partner_73_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_73_Ret_Earn));
			}
		} 

		public uint Partner_74
		{
			get => _data.Partner_74;
			set 
			{
				_data.Partner_74 = value;
				OnPropertyChanged(nameof(Partner_74));
			}
		} 

		public Double Partner_74_Percent
		{
			get => _data.Partner_74_Percent;
			set 
			{
				_data.Partner_74_Percent = value;
				OnPropertyChanged(nameof(Partner_74_Percent));
			}
		} 

		public String Partner_74_Ret_Earn
		{
			get => _data.Partner_74_Ret_Earn;
			set 
			{
				_data.Partner_74_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_74_Ret_Earn));
			}
		} 

		/// <summary>
		/// Group 75's getter and setter use struct member Partner_75. Every group's members share
		/// the same types, so pairing a property with another group's member would still compile;
		/// names must be matched by eye when editing.
		/// </summary>
		public uint Partner_75
		{
			get => _data.Partner_75;
			set 
			{
				_data.Partner_75 = value;
				// The nameof argument must name this same property; naming another group would
				// still compile and announce the wrong property.
				OnPropertyChanged(nameof(Partner_75));
			}
		} 

		public Double Partner_75_Percent
		{
			get => _data.Partner_75_Percent;
			set 
			{
				_data.Partner_75_Percent = value;
				OnPropertyChanged(nameof(Partner_75_Percent));
			}
		} 

		public String Partner_75_Ret_Earn
		{
			get => _data.Partner_75_Ret_Earn;
			set 
			{
				_data.Partner_75_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_75_Ret_Earn));
			}
		} 

		public uint Partner_76
		{
			get => _data.Partner_76;
			set 
			{
				_data.Partner_76 = value;
				OnPropertyChanged(nameof(Partner_76));
			}
		} 

		public Double Partner_76_Percent
		{
			get => _data.Partner_76_Percent;
			set 
			{
				_data.Partner_76_Percent = value;
				OnPropertyChanged(nameof(Partner_76_Percent));
			}
		} 

		public String Partner_76_Ret_Earn
		{
			get => _data.Partner_76_Ret_Earn;
			set 
			{
				_data.Partner_76_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_76_Ret_Earn));
			}
		} 

		public uint Partner_77
		{
			get => _data.Partner_77;
			set 
			{
				_data.Partner_77 = value;
				OnPropertyChanged(nameof(Partner_77));
			}
		} 

		public Double Partner_77_Percent
		{
			get => _data.Partner_77_Percent;
			set 
			{
				_data.Partner_77_Percent = value;
				OnPropertyChanged(nameof(Partner_77_Percent));
			}
		} 

		public String Partner_77_Ret_Earn
		{
			get => _data.Partner_77_Ret_Earn;
			set 
			{
				_data.Partner_77_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_77_Ret_Earn));
			}
		} 

		public uint Partner_78
		{
			get => _data.Partner_78;
			set 
			{
				_data.Partner_78 = value;
				OnPropertyChanged(nameof(Partner_78));
			}
		} 

		public Double Partner_78_Percent
		{
			get => _data.Partner_78_Percent;
			set 
			{
				_data.Partner_78_Percent = value;
				OnPropertyChanged(nameof(Partner_78_Percent));
			}
		} 

		public String Partner_78_Ret_Earn
		{
			get => _data.Partner_78_Ret_Earn;
			set 
			{
				_data.Partner_78_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_78_Ret_Earn));
			}
		} 

		public uint Partner_79
		{
			get => _data.Partner_79;
			set 
			{
				_data.Partner_79 = value;
				OnPropertyChanged(nameof(Partner_79));
			}
		} 

		public Double Partner_79_Percent
		{
			get => _data.Partner_79_Percent;
			set 
			{
				_data.Partner_79_Percent = value;
				OnPropertyChanged(nameof(Partner_79_Percent));
			}
		} 

		public String Partner_79_Ret_Earn
		{
			get => _data.Partner_79_Ret_Earn;
			set 
			{
				_data.Partner_79_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_79_Ret_Earn));
			}
		} 

		/// <summary>
		/// An explicit (uint)12.9 truncates to 12 before reaching this setter; no rounding takes
		/// place.
		/// </summary>
		public uint Partner_80
		{
			get => _data.Partner_80;
			set 
			{
				_data.Partner_80 = value;
				OnPropertyChanged(nameof(Partner_80));
			}
		} 

		public Double Partner_80_Percent
		{
			get => _data.Partner_80_Percent;
			set 
			{
				_data.Partner_80_Percent = value;
				OnPropertyChanged(nameof(Partner_80_Percent));
			}
		} 

		public String Partner_80_Ret_Earn
		{
			get => _data.Partner_80_Ret_Earn;
			set 
			{
				_data.Partner_80_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_80_Ret_Earn));
			}
		} 

		public uint Partner_81
		{
			get => _data.Partner_81;
			set 
			{
				_data.Partner_81 = value;
				OnPropertyChanged(nameof(Partner_81));
			}
		} 

		public Double Partner_81_Percent
		{
			get => _data.Partner_81_Percent;
			set 
			{
				_data.Partner_81_Percent = value;
				OnPropertyChanged(nameof(Partner_81_Percent));
			}
		} 

		public String Partner_81_Ret_Earn
		{
			get => _data.Partner_81_Ret_Earn;
			set 
			{
				_data.Partner_81_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_81_Ret_Earn));
			}
		} 

		public uint Partner_82
		{
			get => _data.Partner_82;
			set 
			{
				_data.Partner_82 = value;
				OnPropertyChanged(nameof(Partner_82));
			}
		} 

		public Double Partner_82_Percent
		{
			get => _data.Partner_82_Percent;
			set 
			{
				_data.Partner_82_Percent = value;
				OnPropertyChanged(nameof(Partner_82_Percent));
			}
		} 

		public String Partner_82_Ret_Earn
		{
			get => _data.Partner_82_Ret_Earn;
			set 
			{
				_data.Partner_82_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_82_Ret_Earn));
			}
		} 

		public uint Partner_83
		{
			get => _data.Partner_83;
			set 
			{
				_data.Partner_83 = value;
				OnPropertyChanged(nameof(Partner_83));
			}
		} 

		public Double Partner_83_Percent
		{
			get => _data.Partner_83_Percent;
			set 
			{
				_data.Partner_83_Percent = value;
				OnPropertyChanged(nameof(Partner_83_Percent));
			}
		} 

		public String Partner_83_Ret_Earn
		{
			get => _data.Partner_83_Ret_Earn;
			set 
			{
				_data.Partner_83_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_83_Ret_Earn));
			}
		} 

		public uint Partner_84
		{
			get => _data.Partner_84;
			set 
			{
				_data.Partner_84 = value;
				OnPropertyChanged(nameof(Partner_84));
			}
		} 

		public Double Partner_84_Percent
		{
			get => _data.Partner_84_Percent;
			set 
			{
				_data.Partner_84_Percent = value;
				OnPropertyChanged(nameof(Partner_84_Percent));
			}
		} 

		public String Partner_84_Ret_Earn
		{
			get => _data.Partner_84_Ret_Earn;
			set 
			{
				_data.Partner_84_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_84_Ret_Earn));
			}
		} 

		/// <summary>
		/// Values above int.MaxValue, 2147483647, do not fit an int; unchecked, (int)3000000000u
		/// reads as -1294967296.
		/// </summary>
		public uint Partner_85
		{
			get => _data.Partner_85;
			set 
			{
				_data.Partner_85 = value;
				OnPropertyChanged(nameof(Partner_85));
			}
		} 

		public Double Partner_85_Percent
		{
			get => _data.Partner_85_Percent;
			set 
			{
				_data.Partner_85_Percent = value;
				OnPropertyChanged(nameof(Partner_85_Percent));
			}
		} 

		public String Partner_85_Ret_Earn
		{
			get => _data.Partner_85_Ret_Earn;
			set 
			{
				_data.Partner_85_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_85_Ret_Earn));
			}
		} 

		public uint Partner_86
		{
			get => _data.Partner_86;
			set 
			{
				_data.Partner_86 = value;
				OnPropertyChanged(nameof(Partner_86));
			}
		} 

		public Double Partner_86_Percent
		{
			get => _data.Partner_86_Percent;
			set 
			{
				_data.Partner_86_Percent = value;
				OnPropertyChanged(nameof(Partner_86_Percent));
			}
		} 

		public String Partner_86_Ret_Earn
		{
			get => _data.Partner_86_Ret_Earn;
			set 
			{
				_data.Partner_86_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_86_Ret_Earn));
			}
		} 

		public uint Partner_87
		{
			get => _data.Partner_87;
			set 
			{
				_data.Partner_87 = value;
				OnPropertyChanged(nameof(Partner_87));
			}
		} 

		public Double Partner_87_Percent
		{
			get => _data.Partner_87_Percent;
			set 
			{
				_data.Partner_87_Percent = value;
				OnPropertyChanged(nameof(Partner_87_Percent));
			}
		} 

		public String Partner_87_Ret_Earn
		{
			get => _data.Partner_87_Ret_Earn;
			set 
			{
				_data.Partner_87_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_87_Ret_Earn));
			}
		} 

		public uint Partner_88
		{
			get => _data.Partner_88;
			set 
			{
				_data.Partner_88 = value;
				OnPropertyChanged(nameof(Partner_88));
			}
		} 

		public Double Partner_88_Percent
		{
			get => _data.Partner_88_Percent;
			set 
			{
				_data.Partner_88_Percent = value;
				OnPropertyChanged(nameof(Partner_88_Percent));
			}
		} 

		public String Partner_88_Ret_Earn
		{
			get => _data.Partner_88_Ret_Earn;
			set 
			{
				_data.Partner_88_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_88_Ret_Earn));
			}
		} 

		public uint Partner_89
		{
			get => _data.Partner_89;
			set 
			{
				_data.Partner_89 = value;
				OnPropertyChanged(nameof(Partner_89));
			}
		} 

		public Double Partner_89_Percent
		{
			get => _data.Partner_89_Percent;
			set 
			{
				_data.Partner_89_Percent = value;
				OnPropertyChanged(nameof(Partner_89_Percent));
			}
		} 

		public String Partner_89_Ret_Earn
		{
			get => _data.Partner_89_Ret_Earn;
			set 
			{
				_data.Partner_89_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_89_Ret_Earn));
			}
		} 

		/// <summary>
		/// double.Epsilon, about 4.9e-324, is the smallest positive value this percent can hold
		/// above zero.
		/// </summary>
		public uint Partner_90
		{
			get => _data.Partner_90;
			set 
			{
				_data.Partner_90 = value;
				OnPropertyChanged(nameof(Partner_90));
			}
		} 

		public Double Partner_90_Percent
		{
			get => _data.Partner_90_Percent;
			set 
			{
				_data.Partner_90_Percent = value;
				OnPropertyChanged(nameof(Partner_90_Percent));
			}
		} 

		public String Partner_90_Ret_Earn
		{
			get => _data.Partner_90_Ret_Earn;
			set 
			{
				_data.Partner_90_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_90_Ret_Earn));
			}
		} 

		public uint Partner_91
		{
			get => _data.Partner_91;
			set 
			{
				_data.Partner_91 = value;
				OnPropertyChanged(nameof(Partner_91));
			}
		} 

		public Double Partner_91_Percent
		{
			get => _data.Partner_91_Percent;
			set 
			{
				_data.Partner_91_Percent = value;
				OnPropertyChanged(nameof(Partner_91_Percent));
			}
		} 

		public String Partner_91_Ret_Earn
		{
			get => _data.Partner_91_Ret_Earn;
			set 
			{
				_data.Partner_91_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_91_Ret_Earn));
			}
		} 

		public uint Partner_92
		{
			get => _data.Partner_92;
			set 
			{
				_data.Partner_92 = value;
				OnPropertyChanged(nameof(Partner_92));
			}
		} 

		public Double Partner_92_Percent
		{
			get => _data.Partner_92_Percent;
			set 
			{
				_data.Partner_92_Percent = value;
				OnPropertyChanged(nameof(Partner_92_Percent));
			}
		} 

		public String Partner_92_Ret_Earn
		{
			get => _data.Partner_92_Ret_Earn;
			set 
			{
				_data.Partner_92_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_92_Ret_Earn));
			}
		} 

		public uint Partner_93
		{
			get => _data.Partner_93;
			set 
			{
				_data.Partner_93 = value;
				OnPropertyChanged(nameof(Partner_93));
			}
		} 

		public Double Partner_93_Percent
		{
			get => _data.Partner_93_Percent;
			set 
			{
				_data.Partner_93_Percent = value;
				OnPropertyChanged(nameof(Partner_93_Percent));
			}
		} 

		public String Partner_93_Ret_Earn
		{
			get => _data.Partner_93_Ret_Earn;
			set 
			{
				_data.Partner_93_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_93_Ret_Earn));
			}
		} 

		public uint Partner_94
		{
			get => _data.Partner_94;
			set 
			{
				_data.Partner_94 = value;
				OnPropertyChanged(nameof(Partner_94));
			}
		} 

		public Double Partner_94_Percent
		{
			get => _data.Partner_94_Percent;
			set 
			{
				_data.Partner_94_Percent = value;
				OnPropertyChanged(nameof(Partner_94_Percent));
			}
		} 

		public String Partner_94_Ret_Earn
		{
			get => _data.Partner_94_Ret_Earn;
			set 
			{
				_data.Partner_94_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_94_Ret_Earn));
			}
		} 

		public uint Partner_95
		{
			get => _data.Partner_95;
			set 
			{
				_data.Partner_95 = value;
				OnPropertyChanged(nameof(Partner_95));
			}
		} 

		public Double Partner_95_Percent
		{
			get => _data.Partner_95_Percent;
			set 
			{
				_data.Partner_95_Percent = value;
				OnPropertyChanged(nameof(Partner_95_Percent));
			}
		} 

		public String Partner_95_Ret_Earn
		{
			get => _data.Partner_95_Ret_Earn;
			set 
			{
				_data.Partner_95_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_95_Ret_Earn));
			}
		} 

		public uint Partner_96
		{
			get => _data.Partner_96;
			set 
			{
				_data.Partner_96 = value;
				OnPropertyChanged(nameof(Partner_96));
			}
		} 

		public Double Partner_96_Percent
		{
			get => _data.Partner_96_Percent;
			set 
			{
				_data.Partner_96_Percent = value;
				OnPropertyChanged(nameof(Partner_96_Percent));
			}
		} 

		public String Partner_96_Ret_Earn
		{
			get => _data.Partner_96_Ret_Earn;
			set 
			{
				_data.Partner_96_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_96_Ret_Earn));
			}
		} 

		public uint Partner_97
		{
			get => _data.Partner_97;
			set 
			{
				_data.Partner_97 = value;
				OnPropertyChanged(nameof(Partner_97));
			}
		} 

		public Double Partner_97_Percent
		{
			get => _data.Partner_97_Percent;
			set 
			{
				_data.Partner_97_Percent = value;
				OnPropertyChanged(nameof(Partner_97_Percent));
			}
		} 

		/// <summary>
		/// There is no fallback: when this is null the getter returns null, not Ret_Earn_Account's
		/// text.
		/// </summary>
		public String Partner_97_Ret_Earn
		{
			get => _data.Partner_97_Ret_Earn;
			set 
			{
				_data.Partner_97_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_97_Ret_Earn));
			}
		} 

		public uint Partner_98
		{
			get => _data.Partner_98;
			set 
			{
				_data.Partner_98 = value;
				OnPropertyChanged(nameof(Partner_98));
			}
		} 

		public Double Partner_98_Percent
		{
			get => _data.Partner_98_Percent;
			set 
			{
				_data.Partner_98_Percent = value;
				OnPropertyChanged(nameof(Partner_98_Percent));
			}
		} 

		public String Partner_98_Ret_Earn
		{
			get => _data.Partner_98_Ret_Earn;
			set 
			{
				_data.Partner_98_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_98_Ret_Earn));
			}
		} 

		/// <summary>
		/// Second-to-last group, declared with the same shape as group 1.
		/// </summary>
		public uint Partner_99
		{
			get => _data.Partner_99;
			set 
			{
				_data.Partner_99 = value;
				OnPropertyChanged(nameof(Partner_99));
			}
		} 

		/// <summary>
		/// When shown with ToString(), a stored 12.5 follows the current culture and may print as
		/// "12,5"; the stored value is unaffected.
		/// </summary>
		public Double Partner_99_Percent
		{
			get => _data.Partner_99_Percent;
			set 
			{
				_data.Partner_99_Percent = value;
				OnPropertyChanged(nameof(Partner_99_Percent));
			}
		} 

		/// <summary>
		/// Two groups may hold the same text; no uniqueness is checked across the 100 Ret_Earn
		/// values.
		/// </summary>
		public String Partner_99_Ret_Earn
		{
			get => _data.Partner_99_Ret_Earn;
			set 
			{
				_data.Partner_99_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_99_Ret_Earn));
			}
		} 

		/// <summary>
		/// Last group; GetHumanReadableDescription("Partner_101") returns null because the table
		/// stops at 100.
		/// </summary>
		public uint Partner_100
		{
			get => _data.Partner_100;
			set 
			{
				_data.Partner_100 = value;
				OnPropertyChanged(nameof(Partner_100));
			}
		} 

		public Double Partner_100_Percent
		{
			get => _data.Partner_100_Percent;
			set 
			{
				_data.Partner_100_Percent = value;
				OnPropertyChanged(nameof(Partner_100_Percent));
			}
		} 

		/// <summary>
		/// Last of the 300 partner properties; its label is "Partner 100 Ret Earn".
		/// </summary>
		public String Partner_100_Ret_Earn
		{
			get => _data.Partner_100_Ret_Earn;
			set 
			{
				_data.Partner_100_Ret_Earn = value;
				OnPropertyChanged(nameof(Partner_100_Ret_Earn));
			}
		} 

		/// <summary>
		/// A short stored without checks; its label is "DP Process Status", with the initials kept
		/// in capitals.
		/// </summary>
		public short DP_Process_Status
		{
			get => _data.DP_Process_Status;
			set 
			{
				_data.DP_Process_Status = value;
				OnPropertyChanged(nameof(DP_Process_Status));
			}
		} 

		/// <summary>
		/// Last property, matching the last struct member and the last table entry; its label is
		/// "GL RS Enabled".
		/// </summary>
		public Boolean GL_RS_Enabled
		{
			get => _data.GL_RS_Enabled;
			set 
			{
				// Setting false on a fresh instance still raises a notification, even though the
				// stored value was already false.
				_data.GL_RS_Enabled = value;
				OnPropertyChanged(nameof(GL_RS_Enabled));
			}
		} 

        #endregion
    }
}

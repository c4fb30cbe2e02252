using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Sage.PersistentStorage;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ExtensionMethods;
using Sage.ALLAREL;

namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// This is a generated class, you should not modify it directly.
	/// Thoth version: 1.0.0.0
	/// </summary>
	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		/// <summary>
		/// Every property in this block is a Nullable&lt;bool&gt; auto-property, so null is a third
		/// state separate from false. Code that reads one into a plain bool must check HasValue or
		/// choose a default. The setters only store the value, with no range check and no change to
		/// _Modified.
		/// </summary>
		public Nullable<bool> YTD_Credits { get; set; }
		public Nullable<bool> YTD_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> End_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> Current_Period_Credit_Act { get; set; }
		public Nullable<bool> Prior_1_Credit_Activity { get; set; }
		public Nullable<bool> Prior_2_Credit_Activity { get; set; }
		public Nullable<bool> Prior_3_Credit_Activity { get; set; }
		public Nullable<bool> Prior_4_Credit_Activity { get; set; }
		public Nullable<bool> Prior_5_Credit_Activity { get; set; }
		public Nullable<bool> Prior_6_Credit_Activity { get; set; }
		public Nullable<bool> Prior_7_Credit_Activity { get; set; }
		public Nullable<bool> Prior_8_Credit_Activity { get; set; }
		public Nullable<bool> Prior_9_Credit_Activity { get; set; }
		public Nullable<bool> Prior_10_Credit_Activity { get; set; }
		public Nullable<bool> Prior_11_Credit_Activity { get; set; }
		public Nullable<bool> Prior_12_Credit_Activity { get; set; }
		/// <summary>
		/// Credit_1_Year_Ago is followed by twelve Credit_1_Yr_N_Period_Ago slots, N running 1 to
		/// 12. They line up in count with the twelve Prior_N_Credit_Activity slots above.
		/// </summary>
		public Nullable<bool> Credit_1_Year_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_1_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_2_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_3_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_4_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_5_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_6_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_7_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_8_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_9_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_10_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_11_Period_Ago { get; set; }
		public Nullable<bool> Credit_1_Yr_12_Period_Ago { get; set; }
		public Nullable<bool> QTD_Activity { get; set; }
		public Nullable<bool> QTD_Debit_Activity { get; set; }
		public Nullable<bool> QTD_Credit_Activity { get; set; }
		public Nullable<bool> Current_Budget { get; set; }
		public Nullable<bool> Last_Period_Budget { get; set; }
		public Nullable<bool> QTD_Budget { get; set; }
		public Nullable<bool> YTD_Budget { get; set; }
		/// <summary>
		/// This block mirrors the names above with a leading C, but not letter for letter.
		/// Current_Period_Credit_Act pairs with CCur_Period_Credit_Act, and
		/// Credit_1_Yr_N_Period_Ago pairs with CCredit_1_Yr_N_Per_Ago. Code that pairs the two sets
		/// by prefixing C to a name will miss those members.
		/// </summary>
		public Nullable<bool> CYTD_Credits { get; set; }
		public Nullable<bool> CYTD_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> CEnd_Credit_1_Year_Ago { get; set; }
		public Nullable<bool> CCur_Period_Credit_Act { get; set; }
		public Nullable<bool> CPrior_1_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_2_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_3_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_4_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_5_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_6_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_7_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_8_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_9_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_10_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_11_Credit_Activity { get; set; }
		public Nullable<bool> CPrior_12_Credit_Activity { get; set; }
		public Nullable<bool> CCredit_1_Year_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_1_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_2_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_3_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_4_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_5_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_6_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_7_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_8_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_9_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_10_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_11_Per_Ago { get; set; }
		public Nullable<bool> CCredit_1_Yr_12_Per_Ago { get; set; }
		public Nullable<bool> CQTD_Activity { get; set; }
		public Nullable<bool> CQTD_Debit_Activity { get; set; }
		public Nullable<bool> CQTD_Credit_Activity { get; set; }
		public Nullable<bool> CCurrent_Budget { get; set; }
		public Nullable<bool> CLast_Period_Budget { get; set; }
		public Nullable<bool> CQTD_Budget { get; set; }
		public Nullable<bool> CYTD_Budget { get; set; }
		/// <summary>
		/// The Period_N groups run 1 to 13, one slot more than the Prior_N and Credit_1_Yr_N
		/// groups. A loop shared across these groups therefore cannot use a single upper bound.
		/// </summary>
		public Nullable<bool> Period_1 { get; set; }
		public Nullable<bool> Period_2 { get; set; }
		public Nullable<bool> Period_3 { get; set; }
		public Nullable<bool> Period_4 { get; set; }
		public Nullable<bool> Period_5 { get; set; }
		public Nullable<bool> Period_6 { get; set; }
		public Nullable<bool> Period_7 { get; set; }
		public Nullable<bool> Period_8 { get; set; }
		public Nullable<bool> Period_9 { get; set; }
		public Nullable<bool> Period_10 { get; set; }
		public Nullable<bool> Period_11 { get; set; }
		public Nullable<bool> Period_12 { get; set; }
		public Nullable<bool> Period_13 { get; set; }
		public Nullable<bool> Period_1_Forecast { get; set; }
		public Nullable<bool> Period_2_Forecast { get; set; }
		public Nullable<bool> Period_3_Forecast { get; set; }
		public Nullable<bool> Period_4_Forecast { get; set; }
		public Nullable<bool> Period_5_Forecast { get; set; }
		public Nullable<bool> Period_6_Forecast { get; set; }
		public Nullable<bool> Period_7_Forecast { get; set; }
		public Nullable<bool> Period_8_Forecast { get; set; }
		public Nullable<bool> Period_9_Forecast { get; set; }
		public Nullable<bool> Period_10_Forecast { get; set; }
		public Nullable<bool> Period_11_Forecast { get; set; }
		public Nullable<bool> Period_12_Forecast { get; set; }
		public Nullable<bool> Period_13_Forecast { get; set; }
		public Nullable<bool> Period_1_Cash { get; set; }
		public Nullable<bool> Period_2_Cash { get; set; }
		public Nullable<bool> Period_3_Cash { get; set; }
		public Nullable<bool> Period_4_Cash { get; set; }
		public Nullable<bool> Period_5_Cash { get; set; }
		public Nullable<bool> Period_6_Cash { get; set; }
		public Nullable<bool> Period_7_Cash { get; set; }
		public Nullable<bool> Period_8_Cash { get; set; }
		public Nullable<bool> Period_9_Cash { get; set; }
		public Nullable<bool> Period_10_Cash { get; set; }
		public Nullable<bool> Period_11_Cash { get; set; }
		public Nullable<bool> Period_12_Cash { get; set; }
		public Nullable<bool> Period_13_Cash { get; set; }
		public Nullable<bool> Period_1_Forecast_Cash { get; set; }
		public Nullable<bool> Period_2_Forecast_Cash { get; set; }
		public Nullable<bool> Period_3_Forecast_Cash { get; set; }
		public Nullable<bool> Period_4_Forecast_Cash { get; set; }
		public Nullable<bool> Period_5_Forecast_Cash { get; set; }
		public Nullable<bool> Period_6_Forecast_Cash { get; set; }
		public Nullable<bool> Period_7_Forecast_Cash { get; set; }
		public Nullable<bool> Period_8_Forecast_Cash { get; set; }
		public Nullable<bool> Period_9_Forecast_Cash { get; set; }
		public Nullable<bool> Period_10_Forecast_Cash { get; set; }
		public Nullable<bool> Period_11_Forecast_Cash { get; set; }
		public Nullable<bool> Period_12_Forecast_Cash { get; set; }
		public Nullable<bool> Period_13_Forecast_Cash { get; set; }
		/// <summary>
		/// Each name in this group carries a trailing _1 after the period number. For example,
		/// period 1 is Year_Ago_Period_1_1.
		/// </summary>
		public Nullable<bool> Year_Ago_Period_1_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_2_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_3_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_4_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_5_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_6_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_7_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_8_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_9_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_10_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_11_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_12_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_13_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_1_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_2_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_3_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_4_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_5_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_6_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_7_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_8_Cash_1 { get; set; }
		public Nullable<bool> Year_Ago_Period_9_Cash_1 { get; set; }
		/// <summary>
		/// From period 10 on, this group is spelled Yr_Ago_Period_N_Cash_1 rather than
		/// Year_Ago_Period_N_Cash_1. The non-cash group above keeps Year_Ago for all thirteen.
		/// Lookups that build the name by reflection or string formatting must use these spellings
		/// as they stand.
		/// </summary>
		public Nullable<bool> Yr_Ago_Period_10_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_11_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_12_Cash_1 { get; set; }
		public Nullable<bool> Yr_Ago_Period_13_Cash_1 { get; set; }
		public Nullable<bool> FS_Print_RS_Error_Page { get; set; }
		public Nullable<bool> FS_Print_Enhanced_RS_Info { get; set; }
	}
}

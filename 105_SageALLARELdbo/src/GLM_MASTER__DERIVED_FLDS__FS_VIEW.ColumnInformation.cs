#pragma warning disable 1591

namespace Sage.ALLAREL.dbo
{
	#region GLM_MASTER__DERIVED_FLDS__FS_VIEW

	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : global::Sage.SQL.GuidRecord, global::Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		public partial class ColumnInformation
		{
			/// <summary>
			/// Key column, typed UniqueIdentifier. This matches the outer class's GuidRecord base,
			/// which ties a record to a Guid. It is one of only two fields that pass false as the
			/// third argument, so code that reads that flag treats the two leading columns apart
			/// from the data columns below. Being static readonly, the field cannot be pointed at
			/// another Column after initialization, and every record of this type shares the same
			/// descriptor instance.
			/// </summary>
			public static readonly global::Sage.SQL.Column _Id = new global::Sage.SQL.Column("_Id", global::Sage.SQL.Datatype.UniqueIdentifier, false);
			/// <summary>
			/// The second of the two leading columns that pass false, and the only one in the list
			/// typed VarBinary. Every column after it uses Datatype.Bit with true. Code that gives
			/// the first two columns special handling should look at both _Id and _RowVersion, not
			/// at their position alone, because they are told apart from the rest by the flag and
			/// the data type.
			/// </summary>
			public static readonly global::Sage.SQL.Column _RowVersion = new global::Sage.SQL.Column("_RowVersion", global::Sage.SQL.Datatype.VarBinary, false);
			public static readonly global::Sage.SQL.Column YTD_Credits = new global::Sage.SQL.Column("YTD_Credits", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column YTD_Credit_1_Year_Ago = new global::Sage.SQL.Column("YTD_Credit_1_Year_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column End_Credit_1_Year_Ago = new global::Sage.SQL.Column("End_Credit_1_Year_Ago", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// The current-period credit column comes before its twelve prior-period siblings. Its
			/// cleared counterpart further down is spelled CCur_Period_Credit_Act, not a C prefix
			/// on this exact name. Code that builds one name from the other by adding a leading C
			/// therefore works for most columns but gives a name that does not exist for this one.
			/// </summary>
			public static readonly global::Sage.SQL.Column Current_Period_Credit_Act = new global::Sage.SQL.Column("Current_Period_Credit_Act", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_1_Credit_Activity = new global::Sage.SQL.Column("Prior_1_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_2_Credit_Activity = new global::Sage.SQL.Column("Prior_2_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_3_Credit_Activity = new global::Sage.SQL.Column("Prior_3_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_4_Credit_Activity = new global::Sage.SQL.Column("Prior_4_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_5_Credit_Activity = new global::Sage.SQL.Column("Prior_5_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_6_Credit_Activity = new global::Sage.SQL.Column("Prior_6_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_7_Credit_Activity = new global::Sage.SQL.Column("Prior_7_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_8_Credit_Activity = new global::Sage.SQL.Column("Prior_8_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_9_Credit_Activity = new global::Sage.SQL.Column("Prior_9_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_10_Credit_Activity = new global::Sage.SQL.Column("Prior_10_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_11_Credit_Activity = new global::Sage.SQL.Column("Prior_11_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Prior_12_Credit_Activity = new global::Sage.SQL.Column("Prior_12_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// A single year-ago credit column sits between the prior-period run and the
			/// year-ago-by-period run. It has no period number, so numbered loops over the blocks
			/// on either side do not pick it up.
			/// </summary>
			public static readonly global::Sage.SQL.Column Credit_1_Year_Ago = new global::Sage.SQL.Column("Credit_1_Year_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_1_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_1_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_2_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_2_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_3_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_3_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_4_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_4_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_5_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_5_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_6_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_6_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_7_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_7_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_8_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_8_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_9_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_9_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_10_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_10_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_11_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_11_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Credit_1_Yr_12_Period_Ago = new global::Sage.SQL.Column("Credit_1_Yr_12_Period_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column QTD_Activity = new global::Sage.SQL.Column("QTD_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column QTD_Debit_Activity = new global::Sage.SQL.Column("QTD_Debit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column QTD_Credit_Activity = new global::Sage.SQL.Column("QTD_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Current_Budget = new global::Sage.SQL.Column("Current_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Last_Period_Budget = new global::Sage.SQL.Column("Last_Period_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column QTD_Budget = new global::Sage.SQL.Column("QTD_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column YTD_Budget = new global::Sage.SQL.Column("YTD_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CYTD_Credits = new global::Sage.SQL.Column("CYTD_Credits", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CYTD_Credit_1_Year_Ago = new global::Sage.SQL.Column("CYTD_Credit_1_Year_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CEnd_Credit_1_Year_Ago = new global::Sage.SQL.Column("CEnd_Credit_1_Year_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCur_Period_Credit_Act = new global::Sage.SQL.Column("CCur_Period_Credit_Act", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_1_Credit_Activity = new global::Sage.SQL.Column("CPrior_1_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_2_Credit_Activity = new global::Sage.SQL.Column("CPrior_2_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_3_Credit_Activity = new global::Sage.SQL.Column("CPrior_3_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_4_Credit_Activity = new global::Sage.SQL.Column("CPrior_4_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_5_Credit_Activity = new global::Sage.SQL.Column("CPrior_5_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_6_Credit_Activity = new global::Sage.SQL.Column("CPrior_6_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_7_Credit_Activity = new global::Sage.SQL.Column("CPrior_7_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_8_Credit_Activity = new global::Sage.SQL.Column("CPrior_8_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_9_Credit_Activity = new global::Sage.SQL.Column("CPrior_9_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_10_Credit_Activity = new global::Sage.SQL.Column("CPrior_10_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_11_Credit_Activity = new global::Sage.SQL.Column("CPrior_11_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CPrior_12_Credit_Activity = new global::Sage.SQL.Column("CPrior_12_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Year_Ago = new global::Sage.SQL.Column("CCredit_1_Year_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_1_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_1_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_2_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_2_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_3_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_3_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_4_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_4_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_5_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_5_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_6_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_6_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_7_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_7_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_8_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_8_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_9_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_9_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_10_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_10_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_11_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_11_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCredit_1_Yr_12_Per_Ago = new global::Sage.SQL.Column("CCredit_1_Yr_12_Per_Ago", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CQTD_Activity = new global::Sage.SQL.Column("CQTD_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CQTD_Debit_Activity = new global::Sage.SQL.Column("CQTD_Debit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CQTD_Credit_Activity = new global::Sage.SQL.Column("CQTD_Credit_Activity", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CCurrent_Budget = new global::Sage.SQL.Column("CCurrent_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CLast_Period_Budget = new global::Sage.SQL.Column("CLast_Period_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CQTD_Budget = new global::Sage.SQL.Column("CQTD_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column CYTD_Budget = new global::Sage.SQL.Column("CYTD_Budget", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_1 = new global::Sage.SQL.Column("Period_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_2 = new global::Sage.SQL.Column("Period_2", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_3 = new global::Sage.SQL.Column("Period_3", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_4 = new global::Sage.SQL.Column("Period_4", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_5 = new global::Sage.SQL.Column("Period_5", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_6 = new global::Sage.SQL.Column("Period_6", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_7 = new global::Sage.SQL.Column("Period_7", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_8 = new global::Sage.SQL.Column("Period_8", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_9 = new global::Sage.SQL.Column("Period_9", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_10 = new global::Sage.SQL.Column("Period_10", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_11 = new global::Sage.SQL.Column("Period_11", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_12 = new global::Sage.SQL.Column("Period_12", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_13 = new global::Sage.SQL.Column("Period_13", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_1_Forecast = new global::Sage.SQL.Column("Period_1_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_2_Forecast = new global::Sage.SQL.Column("Period_2_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_3_Forecast = new global::Sage.SQL.Column("Period_3_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_4_Forecast = new global::Sage.SQL.Column("Period_4_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_5_Forecast = new global::Sage.SQL.Column("Period_5_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_6_Forecast = new global::Sage.SQL.Column("Period_6_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_7_Forecast = new global::Sage.SQL.Column("Period_7_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_8_Forecast = new global::Sage.SQL.Column("Period_8_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_9_Forecast = new global::Sage.SQL.Column("Period_9_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_10_Forecast = new global::Sage.SQL.Column("Period_10_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_11_Forecast = new global::Sage.SQL.Column("Period_11_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_12_Forecast = new global::Sage.SQL.Column("Period_12_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_13_Forecast = new global::Sage.SQL.Column("Period_13_Forecast", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_1_Cash = new global::Sage.SQL.Column("Period_1_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_2_Cash = new global::Sage.SQL.Column("Period_2_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_3_Cash = new global::Sage.SQL.Column("Period_3_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_4_Cash = new global::Sage.SQL.Column("Period_4_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_5_Cash = new global::Sage.SQL.Column("Period_5_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_6_Cash = new global::Sage.SQL.Column("Period_6_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_7_Cash = new global::Sage.SQL.Column("Period_7_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_8_Cash = new global::Sage.SQL.Column("Period_8_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_9_Cash = new global::Sage.SQL.Column("Period_9_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_10_Cash = new global::Sage.SQL.Column("Period_10_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_11_Cash = new global::Sage.SQL.Column("Period_11_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_12_Cash = new global::Sage.SQL.Column("Period_12_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_13_Cash = new global::Sage.SQL.Column("Period_13_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_1_Forecast_Cash = new global::Sage.SQL.Column("Period_1_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_2_Forecast_Cash = new global::Sage.SQL.Column("Period_2_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_3_Forecast_Cash = new global::Sage.SQL.Column("Period_3_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_4_Forecast_Cash = new global::Sage.SQL.Column("Period_4_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_5_Forecast_Cash = new global::Sage.SQL.Column("Period_5_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_6_Forecast_Cash = new global::Sage.SQL.Column("Period_6_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_7_Forecast_Cash = new global::Sage.SQL.Column("Period_7_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_8_Forecast_Cash = new global::Sage.SQL.Column("Period_8_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_9_Forecast_Cash = new global::Sage.SQL.Column("Period_9_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_10_Forecast_Cash = new global::Sage.SQL.Column("Period_10_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_11_Forecast_Cash = new global::Sage.SQL.Column("Period_11_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_12_Forecast_Cash = new global::Sage.SQL.Column("Period_12_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Period_13_Forecast_Cash = new global::Sage.SQL.Column("Period_13_Forecast_Cash", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_1_1 = new global::Sage.SQL.Column("Year_Ago_Period_1_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_2_1 = new global::Sage.SQL.Column("Year_Ago_Period_2_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_3_1 = new global::Sage.SQL.Column("Year_Ago_Period_3_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_4_1 = new global::Sage.SQL.Column("Year_Ago_Period_4_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_5_1 = new global::Sage.SQL.Column("Year_Ago_Period_5_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_6_1 = new global::Sage.SQL.Column("Year_Ago_Period_6_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_7_1 = new global::Sage.SQL.Column("Year_Ago_Period_7_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_8_1 = new global::Sage.SQL.Column("Year_Ago_Period_8_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_9_1 = new global::Sage.SQL.Column("Year_Ago_Period_9_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_10_1 = new global::Sage.SQL.Column("Year_Ago_Period_10_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_11_1 = new global::Sage.SQL.Column("Year_Ago_Period_11_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_12_1 = new global::Sage.SQL.Column("Year_Ago_Period_12_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_13_1 = new global::Sage.SQL.Column("Year_Ago_Period_13_1", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Year-ago cash columns for periods 1 to 9 use the "Year_Ago_Period_" prefix and end
			/// in "_Cash_1". Periods 10 to 13 on the next lines change the prefix, so one string
			/// pattern covers only the first nine.
			/// </summary>
			public static readonly global::Sage.SQL.Column Year_Ago_Period_1_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_1_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_2_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_2_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_3_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_3_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_4_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_4_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_5_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_5_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_6_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_6_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_7_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_7_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_8_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_8_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Year_Ago_Period_9_Cash_1 = new global::Sage.SQL.Column("Year_Ago_Period_9_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// From period 10 to period 13 the prefix shortens to "Yr_Ago". Building
			/// "Year_Ago_Period_10_Cash_1" finds no column. The declared name is
			/// Yr_Ago_Period_10_Cash_1, and the same holds for 11, 12 and 13.
			/// </summary>
			public static readonly global::Sage.SQL.Column Yr_Ago_Period_10_Cash_1 = new global::Sage.SQL.Column("Yr_Ago_Period_10_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Yr_Ago_Period_11_Cash_1 = new global::Sage.SQL.Column("Yr_Ago_Period_11_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Yr_Ago_Period_12_Cash_1 = new global::Sage.SQL.Column("Yr_Ago_Period_12_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column Yr_Ago_Period_13_Cash_1 = new global::Sage.SQL.Column("Yr_Ago_Period_13_Cash_1", global::Sage.SQL.Datatype.Bit, true);
			/// <summary>
			/// Two flag columns with no period number close the list. Like every column after
			/// _RowVersion, they pass Datatype.Bit and true. Because static initializers run in
			/// textual order, these are the last descriptors created when ColumnInformation
			/// initializes.
			/// </summary>
			public static readonly global::Sage.SQL.Column FS_Print_RS_Error_Page = new global::Sage.SQL.Column("FS_Print_RS_Error_Page", global::Sage.SQL.Datatype.Bit, true);
			public static readonly global::Sage.SQL.Column FS_Print_Enhanced_RS_Info = new global::Sage.SQL.Column("FS_Print_Enhanced_RS_Info", global::Sage.SQL.Datatype.Bit, true);
		}
	}

	#endregion GLM_MASTER__DERIVED_FLDS__FS_VIEW
}
#pragma warning restore 1591

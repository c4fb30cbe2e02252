/*
 * Maps enum values that name the SQL columns of GLM_MASTER__DERIVED_FLDS__FS_VIEW to the static
 * Column objects that ColumnInformation holds for them. GetFromEnum takes a SQLColumns value and
 * returns the Column member of the same name through one switch. GetFromIndexedEnum does the same
 * for IndexedSQLColumns but matches only _Id. Both methods are static, read nothing except those
 * Column members, and need no particular order of calls. A value that neither method matches
 * raises an InvalidOperationException rather than falling through to a null result, so a miss is
 * always loud.
 */
namespace Sage.ALLAREL.dbo
{
	using Sage.SQL;
	using Sage.PersistentStorage;
	using Sage.PersistentStorage.Interfaces;

	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW
	{
        public partial class ColumnInformation
        {
			#region Sql Column Generations

			/// <summary>
			/// Each case returns the static member whose name matches the enum label, so the lookup
			/// is a name-for-name pairing with no arithmetic on the enum's underlying numbers. For
			/// example, SQLColumns.Period_3 yields Period_3 and nothing derived from the number 3.
			/// Adding a column means adding both an enum label and a case here, because a label
			/// without a case compiles but falls to the default and throws at run time.
			/// </summary>
			public static Column GetFromEnum(SQLColumns column)
			{
			    // A switch on an enum compares underlying values. The compiler rejects two case
			    // labels that share one value, and the order of the cases has no effect on which
			    // one matches, so cases can be regrouped freely.
			    switch (column)
			    {
                    // _Id and _RowVersion are the only labels in this switch with a leading
                    // underscore. _Id is also the one column that GetFromIndexedEnum accepts, so
                    // both methods return the same member for it.
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    // From here the cases run in groups that repeat a numbered pattern. Each group
                    // has to list every numbered label it covers. A skipped number, say
                    // Prior_7_Credit_Activity, would still compile but would throw from the
                    // default when that value is passed in.
                    case SQLColumns.YTD_Credits:
                        return YTD_Credits;
                    case SQLColumns.YTD_Credit_1_Year_Ago:
                        return YTD_Credit_1_Year_Ago;
                    case SQLColumns.End_Credit_1_Year_Ago:
                        return End_Credit_1_Year_Ago;
                    // Current_Period_Credit_Act is spelled with the shortened Act on both sides of
                    // the case. A rename has to change the enum label, the member and this case
                    // together, or the code stops compiling.
                    case SQLColumns.Current_Period_Credit_Act:
                        return Current_Period_Credit_Act;
                    // Prior_1 to Prior_12 make twelve numbered cases. The number is only part of
                    // the name, and nothing here checks that it lies between 1 and 12.
                    case SQLColumns.Prior_1_Credit_Activity:
                        return Prior_1_Credit_Activity;
                    case SQLColumns.Prior_2_Credit_Activity:
                        return Prior_2_Credit_Activity;
                    case SQLColumns.Prior_3_Credit_Activity:
                        return Prior_3_Credit_Activity;
                    case SQLColumns.Prior_4_Credit_Activity:
                        return Prior_4_Credit_Activity;
                    case SQLColumns.Prior_5_Credit_Activity:
                        return Prior_5_Credit_Activity;
                    case SQLColumns.Prior_6_Credit_Activity:
                        return Prior_6_Credit_Activity;
                    case SQLColumns.Prior_7_Credit_Activity:
                        return Prior_7_Credit_Activity;
                    case SQLColumns.Prior_8_Credit_Activity:
                        return Prior_8_Credit_Activity;
                    case SQLColumns.Prior_9_Credit_Activity:
                        return Prior_9_Credit_Activity;
                    case SQLColumns.Prior_10_Credit_Activity:
                        return Prior_10_Credit_Activity;
                    case SQLColumns.Prior_11_Credit_Activity:
                        return Prior_11_Credit_Activity;
                    case SQLColumns.Prior_12_Credit_Activity:
                        return Prior_12_Credit_Activity;
                    // Credit_1_Year_Ago opens a block that switches to the shorter Yr spelling,
                    // running from Credit_1_Yr_1_Period_Ago through Credit_1_Yr_12_Period_Ago.
                    // Searching by the longer Year spelling will find only this first case.
                    case SQLColumns.Credit_1_Year_Ago:
                        return Credit_1_Year_Ago;
                    case SQLColumns.Credit_1_Yr_1_Period_Ago:
                        return Credit_1_Yr_1_Period_Ago;
                    case SQLColumns.Credit_1_Yr_2_Period_Ago:
                        return Credit_1_Yr_2_Period_Ago;
                    case SQLColumns.Credit_1_Yr_3_Period_Ago:
                        return Credit_1_Yr_3_Period_Ago;
                    case SQLColumns.Credit_1_Yr_4_Period_Ago:
                        return Credit_1_Yr_4_Period_Ago;
                    case SQLColumns.Credit_1_Yr_5_Period_Ago:
                        return Credit_1_Yr_5_Period_Ago;
                    case SQLColumns.Credit_1_Yr_6_Period_Ago:
                        return Credit_1_Yr_6_Period_Ago;
                    case SQLColumns.Credit_1_Yr_7_Period_Ago:
                        return Credit_1_Yr_7_Period_Ago;
                    case SQLColumns.Credit_1_Yr_8_Period_Ago:
                        return Credit_1_Yr_8_Period_Ago;
                    case SQLColumns.Credit_1_Yr_9_Period_Ago:
                        return Credit_1_Yr_9_Period_Ago;
                    case SQLColumns.Credit_1_Yr_10_Period_Ago:
                        return Credit_1_Yr_10_Period_Ago;
                    case SQLColumns.Credit_1_Yr_11_Period_Ago:
                        return Credit_1_Yr_11_Period_Ago;
                    case SQLColumns.Credit_1_Yr_12_Period_Ago:
                        return Credit_1_Yr_12_Period_Ago;
                    // The three QTD cases return separate members for total, debit and credit
                    // activity. Passing one label never returns the column of another.
                    case SQLColumns.QTD_Activity:
                        return QTD_Activity;
                    case SQLColumns.QTD_Debit_Activity:
                        return QTD_Debit_Activity;
                    case SQLColumns.QTD_Credit_Activity:
                        return QTD_Credit_Activity;
                    // Four budget cases close the first set. Their C-prefixed counterparts appear
                    // near the end of the second set.
                    case SQLColumns.Current_Budget:
                        return Current_Budget;
                    case SQLColumns.Last_Period_Budget:
                        return Last_Period_Budget;
                    case SQLColumns.QTD_Budget:
                        return QTD_Budget;
                    case SQLColumns.YTD_Budget:
                        return YTD_Budget;
                    // The cases from CYTD_Credits on repeat the set above with a leading C. The
                    // pairing stays name-for-name: CYTD_Credits returns CYTD_Credits and never
                    // YTD_Credits. Mixing up labels from the two sets would return a different
                    // column without raising any error.
                    case SQLColumns.CYTD_Credits:
                        return CYTD_Credits;
                    case SQLColumns.CYTD_Credit_1_Year_Ago:
                        return CYTD_Credit_1_Year_Ago;
                    case SQLColumns.CEnd_Credit_1_Year_Ago:
                        return CEnd_Credit_1_Year_Ago;
                    // Some names in this set are shortened further than their counterparts above,
                    // such as CCur_Period_Credit_Act against Current_Period_Credit_Act. The case
                    // uses the shortened spelling on both sides.
                    case SQLColumns.CCur_Period_Credit_Act:
                        return CCur_Period_Credit_Act;
                    // CPrior_1 through CPrior_12 mirror the twelve Prior cases one for one. The
                    // counts of the two groups match.
                    case SQLColumns.CPrior_1_Credit_Activity:
                        return CPrior_1_Credit_Activity;
                    case SQLColumns.CPrior_2_Credit_Activity:
                        return CPrior_2_Credit_Activity;
                    case SQLColumns.CPrior_3_Credit_Activity:
                        return CPrior_3_Credit_Activity;
                    case SQLColumns.CPrior_4_Credit_Activity:
                        return CPrior_4_Credit_Activity;
                    case SQLColumns.CPrior_5_Credit_Activity:
                        return CPrior_5_Credit_Activity;
                    case SQLColumns.CPrior_6_Credit_Activity:
                        return CPrior_6_Credit_Activity;
                    case SQLColumns.CPrior_7_Credit_Activity:
                        return CPrior_7_Credit_Activity;
                    case SQLColumns.CPrior_8_Credit_Activity:
                        return CPrior_8_Credit_Activity;
                    case SQLColumns.CPrior_9_Credit_Activity:
                        return CPrior_9_Credit_Activity;
                    case SQLColumns.CPrior_10_Credit_Activity:
                        return CPrior_10_Credit_Activity;
                    case SQLColumns.CPrior_11_Credit_Activity:
                        return CPrior_11_Credit_Activity;
                    case SQLColumns.CPrior_12_Credit_Activity:
                        return CPrior_12_Credit_Activity;
                    // The CCredit_1_Yr_n_Per_Ago labels use Per where the matching group above
                    // uses Period. There are still twelve cases, numbered 1 to 12.
                    case SQLColumns.CCredit_1_Year_Ago:
                        return CCredit_1_Year_Ago;
                    case SQLColumns.CCredit_1_Yr_1_Per_Ago:
                        return CCredit_1_Yr_1_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_2_Per_Ago:
                        return CCredit_1_Yr_2_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_3_Per_Ago:
                        return CCredit_1_Yr_3_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_4_Per_Ago:
                        return CCredit_1_Yr_4_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_5_Per_Ago:
                        return CCredit_1_Yr_5_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_6_Per_Ago:
                        return CCredit_1_Yr_6_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_7_Per_Ago:
                        return CCredit_1_Yr_7_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_8_Per_Ago:
                        return CCredit_1_Yr_8_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_9_Per_Ago:
                        return CCredit_1_Yr_9_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_10_Per_Ago:
                        return CCredit_1_Yr_10_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_11_Per_Ago:
                        return CCredit_1_Yr_11_Per_Ago;
                    case SQLColumns.CCredit_1_Yr_12_Per_Ago:
                        return CCredit_1_Yr_12_Per_Ago;
                    // The C-prefixed QTD cases keep the same three-way split as the unprefixed
                    // ones, each returning its own member.
                    case SQLColumns.CQTD_Activity:
                        return CQTD_Activity;
                    case SQLColumns.CQTD_Debit_Activity:
                        return CQTD_Debit_Activity;
                    case SQLColumns.CQTD_Credit_Activity:
                        return CQTD_Credit_Activity;
                    // These four C-prefixed budget cases end the second set, matching the four
                    // unprefixed budget cases in name order.
                    case SQLColumns.CCurrent_Budget:
                        return CCurrent_Budget;
                    case SQLColumns.CLast_Period_Budget:
                        return CLast_Period_Budget;
                    case SQLColumns.CQTD_Budget:
                        return CQTD_Budget;
                    case SQLColumns.CYTD_Budget:
                        return CYTD_Budget;
                    // Period_1 through Period_13 make thirteen cases here, one more than each
                    // twelve-case credit group. The count of 13 repeats for the forecast, cash,
                    // forecast-cash and both year-ago groups below.
                    case SQLColumns.Period_1:
                        return Period_1;
                    case SQLColumns.Period_2:
                        return Period_2;
                    case SQLColumns.Period_3:
                        return Period_3;
                    case SQLColumns.Period_4:
                        return Period_4;
                    case SQLColumns.Period_5:
                        return Period_5;
                    case SQLColumns.Period_6:
                        return Period_6;
                    case SQLColumns.Period_7:
                        return Period_7;
                    case SQLColumns.Period_8:
                        return Period_8;
                    case SQLColumns.Period_9:
                        return Period_9;
                    case SQLColumns.Period_10:
                        return Period_10;
                    case SQLColumns.Period_11:
                        return Period_11;
                    case SQLColumns.Period_12:
                        return Period_12;
                    case SQLColumns.Period_13:
                        return Period_13;
                    // Forecast labels append _Forecast after the period number, so
                    // Period_1_Forecast and Period_1 are distinct cases returning distinct
                    // members.
                    case SQLColumns.Period_1_Forecast:
                        return Period_1_Forecast;
                    case SQLColumns.Period_2_Forecast:
                        return Period_2_Forecast;
                    case SQLColumns.Period_3_Forecast:
                        return Period_3_Forecast;
                    case SQLColumns.Period_4_Forecast:
                        return Period_4_Forecast;
                    case SQLColumns.Period_5_Forecast:
                        return Period_5_Forecast;
                    case SQLColumns.Period_6_Forecast:
                        return Period_6_Forecast;
                    case SQLColumns.Period_7_Forecast:
                        return Period_7_Forecast;
                    case SQLColumns.Period_8_Forecast:
                        return Period_8_Forecast;
                    case SQLColumns.Period_9_Forecast:
                        return Period_9_Forecast;
                    case SQLColumns.Period_10_Forecast:
                        return Period_10_Forecast;
                    case SQLColumns.Period_11_Forecast:
                        return Period_11_Forecast;
                    case SQLColumns.Period_12_Forecast:
                        return Period_12_Forecast;
                    case SQLColumns.Period_13_Forecast:
                        return Period_13_Forecast;
                    // Cash labels append _Cash after the number. Forecast-cash labels below append
                    // _Forecast_Cash, so the suffix order matters when writing a new case.
                    case SQLColumns.Period_1_Cash:
                        return Period_1_Cash;
                    case SQLColumns.Period_2_Cash:
                        return Period_2_Cash;
                    case SQLColumns.Period_3_Cash:
                        return Period_3_Cash;
                    case SQLColumns.Period_4_Cash:
                        return Period_4_Cash;
                    case SQLColumns.Period_5_Cash:
                        return Period_5_Cash;
                    case SQLColumns.Period_6_Cash:
                        return Period_6_Cash;
                    case SQLColumns.Period_7_Cash:
                        return Period_7_Cash;
                    case SQLColumns.Period_8_Cash:
                        return Period_8_Cash;
                    case SQLColumns.Period_9_Cash:
                        return Period_9_Cash;
                    case SQLColumns.Period_10_Cash:
                        return Period_10_Cash;
                    case SQLColumns.Period_11_Cash:
                        return Period_11_Cash;
                    case SQLColumns.Period_12_Cash:
                        return Period_12_Cash;
                    case SQLColumns.Period_13_Cash:
                        return Period_13_Cash;
                    // Period_n_Forecast_Cash runs from 1 to 13. It is a separate group from
                    // Period_n_Cash and Period_n_Forecast, so none of these cases overlaps
                    // another.
                    case SQLColumns.Period_1_Forecast_Cash:
                        return Period_1_Forecast_Cash;
                    case SQLColumns.Period_2_Forecast_Cash:
                        return Period_2_Forecast_Cash;
                    case SQLColumns.Period_3_Forecast_Cash:
                        return Period_3_Forecast_Cash;
                    case SQLColumns.Period_4_Forecast_Cash:
                        return Period_4_Forecast_Cash;
                    case SQLColumns.Period_5_Forecast_Cash:
                        return Period_5_Forecast_Cash;
                    case SQLColumns.Period_6_Forecast_Cash:
                        return Period_6_Forecast_Cash;
                    case SQLColumns.Period_7_Forecast_Cash:
                        return Period_7_Forecast_Cash;
                    case SQLColumns.Period_8_Forecast_Cash:
                        return Period_8_Forecast_Cash;
                    case SQLColumns.Period_9_Forecast_Cash:
                        return Period_9_Forecast_Cash;
                    case SQLColumns.Period_10_Forecast_Cash:
                        return Period_10_Forecast_Cash;
                    case SQLColumns.Period_11_Forecast_Cash:
                        return Period_11_Forecast_Cash;
                    case SQLColumns.Period_12_Forecast_Cash:
                        return Period_12_Forecast_Cash;
                    case SQLColumns.Period_13_Forecast_Cash:
                        return Period_13_Forecast_Cash;
                    // Every year-ago label ends in _1. That suffix is part of the name and is
                    // matched exactly as written, like any other label.
                    case SQLColumns.Year_Ago_Period_1_1:
                        return Year_Ago_Period_1_1;
                    case SQLColumns.Year_Ago_Period_2_1:
                        return Year_Ago_Period_2_1;
                    case SQLColumns.Year_Ago_Period_3_1:
                        return Year_Ago_Period_3_1;
                    case SQLColumns.Year_Ago_Period_4_1:
                        return Year_Ago_Period_4_1;
                    case SQLColumns.Year_Ago_Period_5_1:
                        return Year_Ago_Period_5_1;
                    case SQLColumns.Year_Ago_Period_6_1:
                        return Year_Ago_Period_6_1;
                    case SQLColumns.Year_Ago_Period_7_1:
                        return Year_Ago_Period_7_1;
                    case SQLColumns.Year_Ago_Period_8_1:
                        return Year_Ago_Period_8_1;
                    case SQLColumns.Year_Ago_Period_9_1:
                        return Year_Ago_Period_9_1;
                    case SQLColumns.Year_Ago_Period_10_1:
                        return Year_Ago_Period_10_1;
                    case SQLColumns.Year_Ago_Period_11_1:
                        return Year_Ago_Period_11_1;
                    case SQLColumns.Year_Ago_Period_12_1:
                        return Year_Ago_Period_12_1;
                    case SQLColumns.Year_Ago_Period_13_1:
                        return Year_Ago_Period_13_1;
                    // The year-ago cash group places Cash between the period number and the
                    // trailing _1, unlike the period cash group, which ends in _Cash.
                    case SQLColumns.Year_Ago_Period_1_Cash_1:
                        return Year_Ago_Period_1_Cash_1;
                    case SQLColumns.Year_Ago_Period_2_Cash_1:
                        return Year_Ago_Period_2_Cash_1;
                    case SQLColumns.Year_Ago_Period_3_Cash_1:
                        return Year_Ago_Period_3_Cash_1;
                    case SQLColumns.Year_Ago_Period_4_Cash_1:
                        return Year_Ago_Period_4_Cash_1;
                    case SQLColumns.Year_Ago_Period_5_Cash_1:
                        return Year_Ago_Period_5_Cash_1;
                    case SQLColumns.Year_Ago_Period_6_Cash_1:
                        return Year_Ago_Period_6_Cash_1;
                    case SQLColumns.Year_Ago_Period_7_Cash_1:
                        return Year_Ago_Period_7_Cash_1;
                    case SQLColumns.Year_Ago_Period_8_Cash_1:
                        return Year_Ago_Period_8_Cash_1;
                    case SQLColumns.Year_Ago_Period_9_Cash_1:
                        return Year_Ago_Period_9_Cash_1;
                    // From 10 onward the year-ago cash labels change from Year_Ago to Yr_Ago.
                    // Year_Ago_Period_9_Cash_1 is therefore followed by Yr_Ago_Period_10_Cash_1. A
                    // name built with Year_Ago for periods 10 to 13 matches neither an enum label
                    // nor a member.
                    case SQLColumns.Yr_Ago_Period_10_Cash_1:
                        return Yr_Ago_Period_10_Cash_1;
                    case SQLColumns.Yr_Ago_Period_11_Cash_1:
                        return Yr_Ago_Period_11_Cash_1;
                    case SQLColumns.Yr_Ago_Period_12_Cash_1:
                        return Yr_Ago_Period_12_Cash_1;
                    case SQLColumns.Yr_Ago_Period_13_Cash_1:
                        return Yr_Ago_Period_13_Cash_1;
                    // The last two cases are unnumbered and belong to no repeated group. Like
                    // every other case, each returns the member of its own name.
                    case SQLColumns.FS_Print_RS_Error_Page:
                        return FS_Print_RS_Error_Page;
                    case SQLColumns.FS_Print_Enhanced_RS_Info:
                        return FS_Print_Enhanced_RS_Info;
					// Reached by any value that has no case, including an integer cast to
					// SQLColumns that matches none of its labels. Callers that must tolerate
					// unknown values need to catch InvalidOperationException.
					default:
						throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}

			/// <summary>
			/// Unlike GetFromEnum, this lookup recognises a single value. Only
			/// IndexedSQLColumns._Id is matched, and it returns the same _Id member that
			/// GetFromEnum gives for SQLColumns._Id.
			/// </summary>
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				// A single equality test stands in for a switch because only one value is matched.
				// Supporting another indexed column means adding another test before the throw.
				if(column == IndexedSQLColumns._Id)
				{
					return _Id;
				}
				// Every other IndexedSQLColumns value ends here. The message differs from
				// GetFromEnum's by the word indexed, which tells the two failure paths apart when
				// the exception is reported.
				throw new System.InvalidOperationException("Unknown indexed SQL column Name");
			}
			
			#endregion
		}
	}
}

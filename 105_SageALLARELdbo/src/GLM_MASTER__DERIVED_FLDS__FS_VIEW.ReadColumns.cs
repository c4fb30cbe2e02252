/*
 * Fills one GLM_MASTER__DERIVED_FLDS__FS_VIEW object from the reader's current row, starting at a
 * column position the caller supplies. The static Read method first takes a guid identifier and a
 * row version, then 152 nullable boolean columns in one fixed order. The shared columnIndex
 * advances by exactly one per column, so the caller's position ends 154 columns further on. A
 * database null becomes a null property rather than false. Only after every column is copied is
 * the object enrolled with the transaction of the reader's command.
 */
using Sage.SQL;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using System.Data;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// Class for GLM_MASTER__DERIVED_FLDS__FS_VIEW
	/// </summary>
	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : GuidRecord,IPOCOCommon
    {

    	#region Fields
		/// <summary>
		/// Copies one row into an existing item, which must not be null because every statement
		/// dereferences it. Which column feeds which property is decided by position alone, never
		/// by column name, so this statement order must match the column order of the query the
		/// reader came from. Because columnIndex is passed by ref, the caller learns where the next
		/// unread column begins. For example, a start of 0 returns 154, and a start of 5 reads the
		/// identifier from column 5 and returns 159.
		/// </summary>
		public static void Read(Sage.SQL.Reader reader, GLM_MASTER__DERIVED_FLDS__FS_VIEW item, ref int columnIndex)
		{
			// The identifier has no IsDBNull branch, unlike the boolean columns below. It is
			// written to the _Id field directly rather than through a property. The post-increment
			// moves the position on before the row version is read. With a start of 0, this reads
			// column 0.
			item._Id = reader.GetGuid(columnIndex++);
			// Reads the next column as a byte array, passing 8 as the length argument, and stores
			// it in the _RowVersion field. Like the identifier, it has no null branch. With a
			// start of 0 this reads column 1, and columnIndex is 2 afterwards.
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			// Every boolean column follows the same three steps: test IsDBNull at the current
			// index, then read the value or assign null, then increment columnIndex outside the
			// if/else. The increment sits outside both branches so the position advances whether
			// or not the column is null. Moving it into one branch would shift every later
			// property onto the wrong column. With a start of 0, YTD_Credits comes from column 2.
			if(!reader.IsDBNull(columnIndex)) { item.YTD_Credits = reader.GetBoolean(columnIndex); } else { item.YTD_Credits = null; } columnIndex++;
			// Assigning null in the else branch clears any value a previous Read left on a reused
			// item. A skipped assignment would instead leave the old value in place. From a start
			// of 0, this is column 3.
			if(!reader.IsDBNull(columnIndex)) { item.YTD_Credit_1_Year_Ago = reader.GetBoolean(columnIndex); } else { item.YTD_Credit_1_Year_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.End_Credit_1_Year_Ago = reader.GetBoolean(columnIndex); } else { item.End_Credit_1_Year_Ago = null; } columnIndex++;
			// Current_Period_Credit_Act reads column 5 from a start of 0. The pattern continues
			// unchanged, so the column for any statement in the boolean run is the start plus the
			// statement's position in this method.
			if(!reader.IsDBNull(columnIndex)) { item.Current_Period_Credit_Act = reader.GetBoolean(columnIndex); } else { item.Current_Period_Credit_Act = null; } columnIndex++;
			// Prior_1 through Prior_12 occupy twelve consecutive columns, indices 6 to 17 from a
			// start of 0. Inserting or removing a statement anywhere in this run moves every later
			// property onto a different column.
			if(!reader.IsDBNull(columnIndex)) { item.Prior_1_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_1_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_2_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_2_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_3_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_3_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_4_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_4_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_5_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_5_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_6_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_6_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_7_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_7_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_8_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_8_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_9_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_9_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_10_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_10_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_11_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_11_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Prior_12_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.Prior_12_Credit_Activity = null; } columnIndex++;
			// Credit_1_Year_Ago and the twelve Credit_1_Yr_n_Period_Ago values that follow take
			// thirteen consecutive columns, indices 18 to 30 from a start of 0.
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Year_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Year_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_1_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_1_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_2_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_2_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_3_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_3_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_4_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_4_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_5_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_5_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_6_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_6_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_7_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_7_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_8_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_8_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_9_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_9_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_10_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_10_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_11_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_11_Period_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Credit_1_Yr_12_Period_Ago = reader.GetBoolean(columnIndex); } else { item.Credit_1_Yr_12_Period_Ago = null; } columnIndex++;
			// The three QTD activity values read columns 31 to 33 from a start of 0.
			if(!reader.IsDBNull(columnIndex)) { item.QTD_Activity = reader.GetBoolean(columnIndex); } else { item.QTD_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.QTD_Debit_Activity = reader.GetBoolean(columnIndex); } else { item.QTD_Debit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.QTD_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.QTD_Credit_Activity = null; } columnIndex++;
			// The four budget values read columns 34 to 37 from a start of 0, closing the first
			// run of 36 boolean columns.
			if(!reader.IsDBNull(columnIndex)) { item.Current_Budget = reader.GetBoolean(columnIndex); } else { item.Current_Budget = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Last_Period_Budget = reader.GetBoolean(columnIndex); } else { item.Last_Period_Budget = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.QTD_Budget = reader.GetBoolean(columnIndex); } else { item.QTD_Budget = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.YTD_Budget = reader.GetBoolean(columnIndex); } else { item.YTD_Budget = null; } columnIndex++;
			// A second run of 36 columns begins here, in the same relative order as the first. Its
			// names mostly repeat the first run's with a leading C, though some are shortened.
			// Each pair sits exactly 36 columns apart: from a start of 0, YTD_Credits is column 2
			// and CYTD_Credits is column 38.
			if(!reader.IsDBNull(columnIndex)) { item.CYTD_Credits = reader.GetBoolean(columnIndex); } else { item.CYTD_Credits = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CYTD_Credit_1_Year_Ago = reader.GetBoolean(columnIndex); } else { item.CYTD_Credit_1_Year_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CEnd_Credit_1_Year_Ago = reader.GetBoolean(columnIndex); } else { item.CEnd_Credit_1_Year_Ago = null; } columnIndex++;
			// CCur_Period_Credit_Act pairs with Current_Period_Credit_Act despite the different
			// spelling. From a start of 0 it reads column 41, which is 5 + 36.
			if(!reader.IsDBNull(columnIndex)) { item.CCur_Period_Credit_Act = reader.GetBoolean(columnIndex); } else { item.CCur_Period_Credit_Act = null; } columnIndex++;
			// CPrior_1 through CPrior_12 read columns 42 to 53 from a start of 0, mirroring
			// Prior_1 through Prior_12 at 6 to 17.
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_1_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_1_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_2_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_2_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_3_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_3_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_4_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_4_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_5_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_5_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_6_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_6_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_7_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_7_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_8_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_8_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_9_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_9_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_10_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_10_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_11_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_11_Credit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CPrior_12_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CPrior_12_Credit_Activity = null; } columnIndex++;
			// CCredit_1_Year_Ago and the twelve CCredit_1_Yr_n_Per_Ago values read columns 54 to
			// 66 from a start of 0. Only the statement order, not the shortened Per spelling,
			// decides which column each property receives.
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Year_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Year_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_1_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_1_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_2_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_2_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_3_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_3_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_4_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_4_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_5_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_5_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_6_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_6_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_7_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_7_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_8_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_8_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_9_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_9_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_10_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_10_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_11_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_11_Per_Ago = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CCredit_1_Yr_12_Per_Ago = reader.GetBoolean(columnIndex); } else { item.CCredit_1_Yr_12_Per_Ago = null; } columnIndex++;
			// The three CQTD values read columns 67 to 69 from a start of 0, matching
			// QTD_Activity, QTD_Debit_Activity and QTD_Credit_Activity at 31 to 33.
			if(!reader.IsDBNull(columnIndex)) { item.CQTD_Activity = reader.GetBoolean(columnIndex); } else { item.CQTD_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CQTD_Debit_Activity = reader.GetBoolean(columnIndex); } else { item.CQTD_Debit_Activity = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CQTD_Credit_Activity = reader.GetBoolean(columnIndex); } else { item.CQTD_Credit_Activity = null; } columnIndex++;
			// The four C budget values read columns 70 to 73 from a start of 0, which ends the
			// second run of 36.
			if(!reader.IsDBNull(columnIndex)) { item.CCurrent_Budget = reader.GetBoolean(columnIndex); } else { item.CCurrent_Budget = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CLast_Period_Budget = reader.GetBoolean(columnIndex); } else { item.CLast_Period_Budget = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CQTD_Budget = reader.GetBoolean(columnIndex); } else { item.CQTD_Budget = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.CYTD_Budget = reader.GetBoolean(columnIndex); } else { item.CYTD_Budget = null; } columnIndex++;
			// Period_1 through Period_13 form thirteen consecutive columns, indices 74 to 86 from
			// a start of 0. Each period family below also has thirteen members, so each family
			// starts 13 columns after the previous one.
			if(!reader.IsDBNull(columnIndex)) { item.Period_1 = reader.GetBoolean(columnIndex); } else { item.Period_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_2 = reader.GetBoolean(columnIndex); } else { item.Period_2 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_3 = reader.GetBoolean(columnIndex); } else { item.Period_3 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_4 = reader.GetBoolean(columnIndex); } else { item.Period_4 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_5 = reader.GetBoolean(columnIndex); } else { item.Period_5 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_6 = reader.GetBoolean(columnIndex); } else { item.Period_6 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_7 = reader.GetBoolean(columnIndex); } else { item.Period_7 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_8 = reader.GetBoolean(columnIndex); } else { item.Period_8 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_9 = reader.GetBoolean(columnIndex); } else { item.Period_9 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_10 = reader.GetBoolean(columnIndex); } else { item.Period_10 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_11 = reader.GetBoolean(columnIndex); } else { item.Period_11 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_12 = reader.GetBoolean(columnIndex); } else { item.Period_12 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_13 = reader.GetBoolean(columnIndex); } else { item.Period_13 = null; } columnIndex++;
			// Period_1_Forecast through Period_13_Forecast read columns 87 to 99 from a start of
			// 0, which is 13 past the matching Period_n column.
			if(!reader.IsDBNull(columnIndex)) { item.Period_1_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_1_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_2_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_2_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_3_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_3_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_4_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_4_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_5_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_5_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_6_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_6_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_7_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_7_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_8_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_8_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_9_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_9_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_10_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_10_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_11_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_11_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_12_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_12_Forecast = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_13_Forecast = reader.GetBoolean(columnIndex); } else { item.Period_13_Forecast = null; } columnIndex++;
			// Period_1_Cash through Period_13_Cash read columns 100 to 112 from a start of 0.
			if(!reader.IsDBNull(columnIndex)) { item.Period_1_Cash = reader.GetBoolean(columnIndex); } else { item.Period_1_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_2_Cash = reader.GetBoolean(columnIndex); } else { item.Period_2_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_3_Cash = reader.GetBoolean(columnIndex); } else { item.Period_3_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_4_Cash = reader.GetBoolean(columnIndex); } else { item.Period_4_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_5_Cash = reader.GetBoolean(columnIndex); } else { item.Period_5_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_6_Cash = reader.GetBoolean(columnIndex); } else { item.Period_6_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_7_Cash = reader.GetBoolean(columnIndex); } else { item.Period_7_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_8_Cash = reader.GetBoolean(columnIndex); } else { item.Period_8_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_9_Cash = reader.GetBoolean(columnIndex); } else { item.Period_9_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_10_Cash = reader.GetBoolean(columnIndex); } else { item.Period_10_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_11_Cash = reader.GetBoolean(columnIndex); } else { item.Period_11_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_12_Cash = reader.GetBoolean(columnIndex); } else { item.Period_12_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_13_Cash = reader.GetBoolean(columnIndex); } else { item.Period_13_Cash = null; } columnIndex++;
			// Period_1_Forecast_Cash through Period_13_Forecast_Cash read columns 113 to 125 from
			// a start of 0.
			if(!reader.IsDBNull(columnIndex)) { item.Period_1_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_1_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_2_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_2_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_3_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_3_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_4_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_4_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_5_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_5_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_6_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_6_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_7_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_7_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_8_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_8_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_9_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_9_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_10_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_10_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_11_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_11_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_12_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_12_Forecast_Cash = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Period_13_Forecast_Cash = reader.GetBoolean(columnIndex); } else { item.Period_13_Forecast_Cash = null; } columnIndex++;
			// Year_Ago_Period_1_1 through Year_Ago_Period_13_1 read columns 126 to 138 from a
			// start of 0.
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_1_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_1_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_2_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_2_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_3_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_3_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_4_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_4_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_5_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_5_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_6_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_6_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_7_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_7_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_8_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_8_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_9_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_9_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_10_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_10_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_11_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_11_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_12_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_12_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_13_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_13_1 = null; } columnIndex++;
			// The thirteen year-ago cash values read columns 139 to 151 from a start of 0.
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_1_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_1_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_2_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_2_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_3_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_3_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_4_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_4_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_5_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_5_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_6_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_6_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_7_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_7_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_8_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_8_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Year_Ago_Period_9_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Year_Ago_Period_9_Cash_1 = null; } columnIndex++;
			// The last four members of this family are spelled Yr_Ago rather than Year_Ago, but
			// they continue the same run without a gap at columns 148 to 151. Position, not
			// spelling, ties them to their columns.
			if(!reader.IsDBNull(columnIndex)) { item.Yr_Ago_Period_10_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Yr_Ago_Period_10_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Yr_Ago_Period_11_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Yr_Ago_Period_11_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Yr_Ago_Period_12_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Yr_Ago_Period_12_Cash_1 = null; } columnIndex++;
			if(!reader.IsDBNull(columnIndex)) { item.Yr_Ago_Period_13_Cash_1 = reader.GetBoolean(columnIndex); } else { item.Yr_Ago_Period_13_Cash_1 = null; } columnIndex++;
			// The two FS_Print values are the final columns of the record, indices 152 and 153
			// from a start of 0. Any column added after them in the query must be read after this
			// point to keep the count right.
			if(!reader.IsDBNull(columnIndex)) { item.FS_Print_RS_Error_Page = reader.GetBoolean(columnIndex); } else { item.FS_Print_RS_Error_Page = null; } columnIndex++;
			// After this increment, columnIndex has advanced 154 from its value on entry: 2 for
			// the identifier and row version plus 152 booleans. A start of 0 therefore hands 154
			// back to the caller.
			if(!reader.IsDBNull(columnIndex)) { item.FS_Print_Enhanced_RS_Info = reader.GetBoolean(columnIndex); } else { item.FS_Print_Enhanced_RS_Info = null; } columnIndex++;

			// Enrollment happens only after every column has been copied, so the transaction
			// receives a fully populated item. If any read above throws, this line is not reached
			// and this call does not enroll the item. The transaction is taken from the reader's
			// Command, so that Transaction must be set for the call to succeed.
			reader.Command.Transaction.EnrollRecord(item);
		}

		#endregion

    }
}

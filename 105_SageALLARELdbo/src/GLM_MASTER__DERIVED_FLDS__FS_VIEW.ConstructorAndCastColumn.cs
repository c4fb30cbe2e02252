namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.CodeDom.Compiler;
    using Sage.SQL;
    using Newtonsoft.Json;
    using Sage.ExtensionMethods;
    using Sage.PersistentStorage;
    using Sage.PersistentStorage.Interfaces;

    public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// Creates a record with every property left at its default value.
        /// </summary>
        public GLM_MASTER__DERIVED_FLDS__FS_VIEW()
        {
        }

        /// <summary>
        /// Converts a batch of raw values to the type used for one column, keeping both count and
        /// order, so result[i] always comes from values[i]. A null array throws; an empty array
        /// gives an empty result.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, Object[] values)
        {
            // Sized to the input because each value adds exactly one result.
            List<object> results = new List<object>(values.Length);
            foreach (var value in values)
            {
                // The column is fixed for the whole call, so every value takes the same branch.
                // One value that fails conversion aborts the call and no partial result is
                // returned.
                switch (column)
                {
                    case SQLColumns._Id:
                        // Going through ToString lets the value arrive either as a Guid or as its
                        // text form, in any layout Guid.Parse accepts, such as with or without
                        // hyphens or braces. A null value throws NullReferenceException and text
                        // that is not a GUID throws FormatException, so this column can never
                        // yield null.
                        results.Add(Guid.Parse(value.ToString()));
                        break;
                    // From here to the default branch every listed column is coerced with
                    // Convert.ToBoolean, whatever its name suggests. A number becomes true unless
                    // it is zero, so 0 gives false and 12.5 gives true. The strings "True" and
                    // "False" parse without regard to case, and null gives false. DBNull.Value,
                    // any other string, or an object that is not IConvertible throws.
                    case SQLColumns.YTD_Credits:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.YTD_Credit_1_Year_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.End_Credit_1_Year_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Current_Period_Credit_Act:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_1_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_2_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_3_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_4_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_5_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_6_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_7_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_8_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_9_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_10_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_11_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Prior_12_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Year_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_1_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_2_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_3_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_4_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_5_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_6_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_7_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_8_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_9_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_10_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_11_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Credit_1_Yr_12_Period_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.QTD_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.QTD_Debit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.QTD_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Current_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Last_Period_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.QTD_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.YTD_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CYTD_Credits:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CYTD_Credit_1_Year_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CEnd_Credit_1_Year_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCur_Period_Credit_Act:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_1_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_2_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_3_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_4_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_5_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_6_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_7_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_8_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_9_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_10_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_11_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CPrior_12_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Year_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_1_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_2_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_3_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_4_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_5_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_6_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_7_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_8_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_9_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_10_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_11_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCredit_1_Yr_12_Per_Ago:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CQTD_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CQTD_Debit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CQTD_Credit_Activity:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CCurrent_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CLast_Period_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CQTD_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.CYTD_Budget:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_2:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_3:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_4:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_5:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_6:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_7:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_8:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_9:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_10:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_11:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_12:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_13:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_1_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_2_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_3_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_4_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_5_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_6_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_7_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_8_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_9_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_10_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_11_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_12_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_13_Forecast:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_1_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_2_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_3_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_4_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_5_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_6_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_7_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_8_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_9_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_10_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_11_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_12_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_13_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_1_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_2_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_3_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_4_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_5_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_6_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_7_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_8_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_9_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_10_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_11_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_12_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Period_13_Forecast_Cash:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_1_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_2_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_3_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_4_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_5_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_6_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_7_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_8_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_9_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_10_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_11_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_12_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_13_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_1_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_2_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_3_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_4_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_5_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_6_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_7_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_8_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Year_Ago_Period_9_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Yr_Ago_Period_10_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Yr_Ago_Period_11_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Yr_Ago_Period_12_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Yr_Ago_Period_13_Cash_1:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.FS_Print_RS_Error_Page:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.FS_Print_Enhanced_RS_Info:
                        results.Add(Convert.ToBoolean(value));
                        break;
                    // Columns without a case, including any enum value added later, are passed
                    // through untouched, so they keep whatever type the caller supplied.
                    default:
                        results.Add(value);
                        break;
                }
            }
            return results.ToArray();
        }
    }
}

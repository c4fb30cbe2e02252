using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Newtonsoft.Json;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
  public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : GuidRecord, IPOCOCommon
  {
    #region Private Fields

    private bool? _YTD_Credits;
    private bool? _YTD_Credit_1_Year_Ago;
    private bool? _End_Credit_1_Year_Ago;
    private bool? _Current_Period_Credit_Act;
    private bool? _Prior_1_Credit_Activity;
    private bool? _Prior_2_Credit_Activity;
    private bool? _Prior_3_Credit_Activity;
    private bool? _Prior_4_Credit_Activity;
    private bool? _Prior_5_Credit_Activity;
    private bool? _Prior_6_Credit_Activity;
    private bool? _Prior_7_Credit_Activity;
    private bool? _Prior_8_Credit_Activity;
    private bool? _Prior_9_Credit_Activity;
    private bool? _Prior_10_Credit_Activity;
    private bool? _Prior_11_Credit_Activity;
    private bool? _Prior_12_Credit_Activity;
    private bool? _Credit_1_Year_Ago;
    private bool? _Credit_1_Yr_1_Period_Ago;
    private bool? _Credit_1_Yr_2_Period_Ago;
    private bool? _Credit_1_Yr_3_Period_Ago;
    private bool? _Credit_1_Yr_4_Period_Ago;
    private bool? _Credit_1_Yr_5_Period_Ago;
    private bool? _Credit_1_Yr_6_Period_Ago;
    private bool? _Credit_1_Yr_7_Period_Ago;
    private bool? _Credit_1_Yr_8_Period_Ago;
    private bool? _Credit_1_Yr_9_Period_Ago;
    private bool? _Credit_1_Yr_10_Period_Ago;
    private bool? _Credit_1_Yr_11_Period_Ago;
    private bool? _Credit_1_Yr_12_Period_Ago;
    private bool? _QTD_Activity;
    private bool? _QTD_Debit_Activity;
    private bool? _QTD_Credit_Activity;
    private bool? _Current_Budget;
    private bool? _Last_Period_Budget;
    private bool? _QTD_Budget;
    private bool? _YTD_Budget;
    private bool? _CYTD_Credits;
    private bool? _CYTD_Credit_1_Year_Ago;
    private bool? _CEnd_Credit_1_Year_Ago;
    private bool? _CCur_Period_Credit_Act;
    private bool? _CPrior_1_Credit_Activity;
    private bool? _CPrior_2_Credit_Activity;
    private bool? _CPrior_3_Credit_Activity;
    private bool? _CPrior_4_Credit_Activity;
    private bool? _CPrior_5_Credit_Activity;
    private bool? _CPrior_6_Credit_Activity;
    private bool? _CPrior_7_Credit_Activity;
    private bool? _CPrior_8_Credit_Activity;
    private bool? _CPrior_9_Credit_Activity;
    private bool? _CPrior_10_Credit_Activity;
    private bool? _CPrior_11_Credit_Activity;
    private bool? _CPrior_12_Credit_Activity;
    private bool? _CCredit_1_Year_Ago;
    private bool? _CCredit_1_Yr_1_Per_Ago;
    private bool? _CCredit_1_Yr_2_Per_Ago;
    private bool? _CCredit_1_Yr_3_Per_Ago;
    private bool? _CCredit_1_Yr_4_Per_Ago;
    private bool? _CCredit_1_Yr_5_Per_Ago;
    private bool? _CCredit_1_Yr_6_Per_Ago;
    private bool? _CCredit_1_Yr_7_Per_Ago;
    private bool? _CCredit_1_Yr_8_Per_Ago;
    private bool? _CCredit_1_Yr_9_Per_Ago;
    private bool? _CCredit_1_Yr_10_Per_Ago;
    private bool? _CCredit_1_Yr_11_Per_Ago;
    private bool? _CCredit_1_Yr_12_Per_Ago;
    private bool? _CQTD_Activity;
    private bool? _CQTD_Debit_Activity;
    private bool? _CQTD_Credit_Activity;
    private bool? _CCurrent_Budget;
    private bool? _CLast_Period_Budget;
    private bool? _CQTD_Budget;
    private bool? _CYTD_Budget;
    private bool? _Period_1;
    private bool? _Period_2;
    private bool? _Period_3;
    private bool? _Period_4;
    private bool? _Period_5;
    private bool? _Period_6;
    private bool? _Period_7;
    private bool? _Period_8;
    private bool? _Period_9;
    private bool? _Period_10;
    private bool? _Period_11;
    private bool? _Period_12;
    private bool? _Period_13;
    private bool? _Period_1_Forecast;
    private bool? _Period_2_Forecast;
    private bool? _Period_3_Forecast;
    private bool? _Period_4_Forecast;
    private bool? _Period_5_Forecast;
    private bool? _Period_6_Forecast;
    private bool? _Period_7_Forecast;
    private bool? _Period_8_Forecast;
    private bool? _Period_9_Forecast;
    private bool? _Period_10_Forecast;
    private bool? _Period_11_Forecast;
    private bool? _Period_12_Forecast;
    private bool? _Period_13_Forecast;
    private bool? _Period_1_Cash;
    private bool? _Period_2_Cash;
    private bool? _Period_3_Cash;
    private bool? _Period_4_Cash;
    
    #endregion
    
    #region Public Properties

    [JsonIgnore]
    public bool? YTD_Credits
    {
      get { return _YTD_Credits; }
      set { _YTD_Credits = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? YTDCredits
    {
      get { return YTD_Credits; }
      set { YTD_Credits = value; }
    }
    [JsonIgnore]
    public bool? YTD_Credit_1_Year_Ago
    {
      get { return _YTD_Credit_1_Year_Ago; }
      set { _YTD_Credit_1_Year_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? YTDCredit1YearAgo
    {
      get { return YTD_Credit_1_Year_Ago; }
      set { YTD_Credit_1_Year_Ago = value; }
    }
    [JsonIgnore]
    public bool? End_Credit_1_Year_Ago
    {
      get { return _End_Credit_1_Year_Ago; }
      set { _End_Credit_1_Year_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? EndCredit1YearAgo
    {
      get { return End_Credit_1_Year_Ago; }
      set { End_Credit_1_Year_Ago = value; }
    }
    [JsonIgnore]
    public bool? Current_Period_Credit_Act
    {
      get { return _Current_Period_Credit_Act; }
      set { _Current_Period_Credit_Act = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? CurrentPeriodCreditAct
    {
      get { return Current_Period_Credit_Act; }
      set { Current_Period_Credit_Act = value; }
    }
    [JsonIgnore]
    public bool? Prior_1_Credit_Activity
    {
      get { return _Prior_1_Credit_Activity; }
      set { _Prior_1_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior1CreditActivity
    {
      get { return Prior_1_Credit_Activity; }
      set { Prior_1_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_2_Credit_Activity
    {
      get { return _Prior_2_Credit_Activity; }
      set { _Prior_2_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior2CreditActivity
    {
      get { return Prior_2_Credit_Activity; }
      set { Prior_2_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_3_Credit_Activity
    {
      get { return _Prior_3_Credit_Activity; }
      set { _Prior_3_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior3CreditActivity
    {
      get { return Prior_3_Credit_Activity; }
      set { Prior_3_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_4_Credit_Activity
    {
      get { return _Prior_4_Credit_Activity; }
      set { _Prior_4_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior4CreditActivity
    {
      get { return Prior_4_Credit_Activity; }
      set { Prior_4_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_5_Credit_Activity
    {
      get { return _Prior_5_Credit_Activity; }
      set { _Prior_5_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior5CreditActivity
    {
      get { return Prior_5_Credit_Activity; }
      set { Prior_5_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_6_Credit_Activity
    {
      get { return _Prior_6_Credit_Activity; }
      set { _Prior_6_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior6CreditActivity
    {
      get { return Prior_6_Credit_Activity; }
      set { Prior_6_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_7_Credit_Activity
    {
      get { return _Prior_7_Credit_Activity; }
      set { _Prior_7_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior7CreditActivity
    {
      get { return Prior_7_Credit_Activity; }
      set { Prior_7_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_8_Credit_Activity
    {
      get { return _Prior_8_Credit_Activity; }
      set { _Prior_8_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior8CreditActivity
    {
      get { return Prior_8_Credit_Activity; }
      set { Prior_8_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_9_Credit_Activity
    {
      get { return _Prior_9_Credit_Activity; }
      set { _Prior_9_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior9CreditActivity
    {
      get { return Prior_9_Credit_Activity; }
      set { Prior_9_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_10_Credit_Activity
    {
      get { return _Prior_10_Credit_Activity; }
      set { _Prior_10_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior10CreditActivity
    {
      get { return Prior_10_Credit_Activity; }
      set { Prior_10_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_11_Credit_Activity
    {
      get { return _Prior_11_Credit_Activity; }
      set { _Prior_11_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior11CreditActivity
    {
      get { return Prior_11_Credit_Activity; }
      set { Prior_11_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Prior_12_Credit_Activity
    {
      get { return _Prior_12_Credit_Activity; }
      set { _Prior_12_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Prior12CreditActivity
    {
      get { return Prior_12_Credit_Activity; }
      set { Prior_12_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Year_Ago
    {
      get { return _Credit_1_Year_Ago; }
      set { _Credit_1_Year_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1YearAgo
    {
      get { return Credit_1_Year_Ago; }
      set { Credit_1_Year_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_1_Period_Ago
    {
      get { return _Credit_1_Yr_1_Period_Ago; }
      set { _Credit_1_Yr_1_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr1PeriodAgo
    {
      get { return Credit_1_Yr_1_Period_Ago; }
      set { Credit_1_Yr_1_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_2_Period_Ago
    {
      get { return _Credit_1_Yr_2_Period_Ago; }
      set { _Credit_1_Yr_2_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr2PeriodAgo
    {
      get { return Credit_1_Yr_2_Period_Ago; }
      set { Credit_1_Yr_2_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_3_Period_Ago
    {
      get { return _Credit_1_Yr_3_Period_Ago; }
      set { _Credit_1_Yr_3_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr3PeriodAgo
    {
      get { return Credit_1_Yr_3_Period_Ago; }
      set { Credit_1_Yr_3_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_4_Period_Ago
    {
      get { return _Credit_1_Yr_4_Period_Ago; }
      set { _Credit_1_Yr_4_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr4PeriodAgo
    {
      get { return Credit_1_Yr_4_Period_Ago; }
      set { Credit_1_Yr_4_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_5_Period_Ago
    {
      get { return _Credit_1_Yr_5_Period_Ago; }
      set { _Credit_1_Yr_5_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr5PeriodAgo
    {
      get { return Credit_1_Yr_5_Period_Ago; }
      set { Credit_1_Yr_5_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_6_Period_Ago
    {
      get { return _Credit_1_Yr_6_Period_Ago; }
      set { _Credit_1_Yr_6_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr6PeriodAgo
    {
      get { return Credit_1_Yr_6_Period_Ago; }
      set { Credit_1_Yr_6_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_7_Period_Ago
    {
      get { return _Credit_1_Yr_7_Period_Ago; }
      set { _Credit_1_Yr_7_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr7PeriodAgo
    {
      get { return Credit_1_Yr_7_Period_Ago; }
      set { Credit_1_Yr_7_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_8_Period_Ago
    {
      get { return _Credit_1_Yr_8_Period_Ago; }
      set { _Credit_1_Yr_8_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr8PeriodAgo
    {
      get { return Credit_1_Yr_8_Period_Ago; }
      set { Credit_1_Yr_8_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_9_Period_Ago
    {
      get { return _Credit_1_Yr_9_Period_Ago; }
      set { _Credit_1_Yr_9_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr9PeriodAgo
    {
      get { return Credit_1_Yr_9_Period_Ago; }
      set { Credit_1_Yr_9_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_10_Period_Ago
    {
      get { return _Credit_1_Yr_10_Period_Ago; }
      set { _Credit_1_Yr_10_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr10PeriodAgo
    {
      get { return Credit_1_Yr_10_Period_Ago; }
      set { Credit_1_Yr_10_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_11_Period_Ago
    {
      get { return _Credit_1_Yr_11_Period_Ago; }
      set { _Credit_1_Yr_11_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr11PeriodAgo
    {
      get { return Credit_1_Yr_11_Period_Ago; }
      set { Credit_1_Yr_11_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? Credit_1_Yr_12_Period_Ago
    {
      get { return _Credit_1_Yr_12_Period_Ago; }
      set { _Credit_1_Yr_12_Period_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? Credit1Yr12PeriodAgo
    {
      get { return Credit_1_Yr_12_Period_Ago; }
      set { Credit_1_Yr_12_Period_Ago = value; }
    }
    [JsonIgnore]
    public bool? QTD_Activity
    {
      get { return _QTD_Activity; }
      set { _QTD_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? QTDActivity
    {
      get { return QTD_Activity; }
      set { QTD_Activity = value; }
    }
    [JsonIgnore]
    public bool? QTD_Debit_Activity
    {
      get { return _QTD_Debit_Activity; }
      set { _QTD_Debit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? QTDDebitActivity
    {
      get { return QTD_Debit_Activity; }
      set { QTD_Debit_Activity = value; }
    }
    [JsonIgnore]
    public bool? QTD_Credit_Activity
    {
      get { return _QTD_Credit_Activity; }
      set { _QTD_Credit_Activity = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? QTDCreditActivity
    {
      get { return QTD_Credit_Activity; }
      set { QTD_Credit_Activity = value; }
    }
    [JsonIgnore]
    public bool? Current_Budget
    {
      get { return _Current_Budget; }
      set { _Current_Budget = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? CurrentBudget
    {
      get { return Current_Budget; }
      set { Current_Budget = value; }
    }
    [JsonIgnore]
    public bool? Last_Period_Budget
    {
      get { return _Last_Period_Budget; }
      set { _Last_Period_Budget = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? LastPeriodBudget
    {
      get { return Last_Period_Budget; }
      set { Last_Period_Budget = value; }
    }
    [JsonIgnore]
    public bool? QTD_Budget
    {
      get { return _QTD_Budget; }
      set { _QTD_Budget = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? QTDBudget
    {
      get { return QTD_Budget; }
      set { QTD_Budget = value; }
    }
    [JsonIgnore]
    public bool? YTD_Budget
    {
      get { return _YTD_Budget; }
      set { _YTD_Budget = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? YTDBudget
    {
      get { return YTD_Budget; }
      set { YTD_Budget = value; }
    }
    [JsonIgnore]
    public bool? CYTD_Credits
    {
      get { return _CYTD_Credits; }
      set { _CYTD_Credits = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? CYTDCredits
    {
      get { return CYTD_Credits; }
      set { CYTD_Credits = value; }
    }
    [JsonIgnore]
    public bool? CYTD_Credit_1_Year_Ago
    {
      get { return _CYTD_Credit_1_Year_Ago; }
      set { _CYTD_Credit_1_Year_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? CYTDCredit1YearAgo
    {
      get { return CYTD_Credit_1_Year_Ago; }
      set { CYTD_Credit_1_Year_Ago = value; }
    }
    [JsonIgnore]
    public bool? CEnd_Credit_1_Year_Ago
    {
      get { return _CEnd_Credit_1_Year_Ago; }
      set { _CEnd_Credit_1_Year_Ago = value; _Modified = System.DateTime.UtcNow; }
    }
    public bool? CEndCredit1YearAgo
    {
      get { return CEnd_Credit_1_Year_Ago; }
      set { CEnd_Credit_1_Year_Ago = value; }
    }
    [JsonIgnore]
    public bool? CCur_Period_Credit_Act
    {
      get { return _CCur_Period_Credit_Act; }
      set { _CCur_Period_Credit_Act = value; _Modified = System.DateTime.UtcNow; }
    }

    #endregion
  }
}

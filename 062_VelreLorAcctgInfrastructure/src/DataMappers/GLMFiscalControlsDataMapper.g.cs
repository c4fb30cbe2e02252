namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using Sage.Data.CRE;
	using VelreLor.AccountingCore;

	public partial class GLMFiscalControlsDataMapper : IEnhancedDataMapper {
public void SetField(object dataObject, string fieldName, object value) {
  var typedObject = dataObject as VelreLor.AccountingCore.Entities.GLMFiscalControls;
  if(typedObject != null) {
    var decimMath = 0;
    switch(fieldName) {
case "FISCENT":
typedObject.Fiscal_Entity = (System.Int16)value;
break;
case "INTRCHK":
typedObject.Offsetting_Entries_Active = (System.Boolean)value;
break;
case "INTRACT":
typedObject.Offsetting_Entries_Base = (System.String)value;
break;
case "REACCT":
typedObject.Ret_Earn_Account = (System.String)value;
break;
case "SPSACCT":
typedObject.Suspense_Account = (System.String)value;
break;
case "FRCZERO":
typedObject.Force_Zero_Proof = (System.Int16)value;
break;
case "ACCTENT":
typedObject.Account_Entry = (System.Int16)value;
break;
case "AUTOCLS":
typedObject.Automatic_Close = (System.Boolean)value;
break;
case "STRHIST":
typedObject.Store_Historical_Activity = (System.Boolean)value;
break;
case "DELEXP":
typedObject.Delete_Allocation_File = (System.Boolean)value;
break;
case "DELSUM":
typedObject.Delete_Summarize_File = (System.Boolean)value;
break;
case "EDITTR":
typedObject.Change_entry_not_from_GL = (System.Boolean)value;
break;
case "TYPEDCA":
typedObject.Use_Control_Acct_Types = (System.Boolean)value;
break;
case "ENTRCLS":
typedObject.Allow_entry_closed_period = (System.Boolean)value;
break;
case "SUMMBY":
typedObject.Summarize_By = (System.UInt16)value;
break;
case "PRBDEF":
typedObject.Budget_Default_Columns = (System.Int16)value;
break;
case "LASTBAT":
typedObject.Last_Batch = (System.String)value;
break;
case "PDATE":
if (value is System.DBNull)
	typedObject.Period_Ending_Date = null;
else 
	typedObject.Period_Ending_Date = (System.Nullable<System.DateTime>)value;
break;
case "PERCODE":
typedObject.Period_Code = (System.Byte)value;
break;
case "FDATE":
if (value is System.DBNull)
	typedObject.Fiscal_Ending_Date = null;
else 
	typedObject.Fiscal_Ending_Date = (System.Nullable<System.DateTime>)value;
break;
case "APBNK":
typedObject.AP_Bank = (System.String)value;
break;
case "APRVL":
typedObject.Approval = (System.String)value;
break;
case "FEDID":
typedObject.Federal_ID = (System.String)value;
break;
case "FORENT":
typedObject.Foreign_Entity = (System.Boolean)value;
break;
case "ABN":
typedObject.ABN = (System.String)value;
break;
case "BLLVL":
typedObject.Balance_Sheet_Level = (System.Int16)value;
break;
case "PRCTL":
typedObject.Property_Control = (System.Int16)value;
break;
case "PRTNRS":
typedObject.Using_Partners = (System.Boolean)value;
break;
case "U13PA":
typedObject.Using_13_Periods = (System.Boolean)value;
break;
case "FBD2Y":
if (value is System.DBNull)
	typedObject.Fiscal_Yr_Begin_2_Yrs_Ago = null;
else 
	typedObject.Fiscal_Yr_Begin_2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y1":
if (value is System.DBNull)
	typedObject.Period_End_1__2_Yrs_Ago = null;
else 
	typedObject.Period_End_1__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y2":
if (value is System.DBNull)
	typedObject.Period_End_2__2_Yrs_Ago = null;
else 
	typedObject.Period_End_2__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y3":
if (value is System.DBNull)
	typedObject.Period_End_3__2_Yrs_Ago = null;
else 
	typedObject.Period_End_3__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y4":
if (value is System.DBNull)
	typedObject.Period_End_4__2_Yrs_Ago = null;
else 
	typedObject.Period_End_4__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y5":
if (value is System.DBNull)
	typedObject.Period_End_5__2_Yrs_Ago = null;
else 
	typedObject.Period_End_5__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y6":
if (value is System.DBNull)
	typedObject.Period_End_6__2_Yrs_Ago = null;
else 
	typedObject.Period_End_6__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y7":
if (value is System.DBNull)
	typedObject.Period_End_7__2_Yrs_Ago = null;
else 
	typedObject.Period_End_7__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y8":
if (value is System.DBNull)
	typedObject.Period_End_8__2_Yrs_Ago = null;
else 
	typedObject.Period_End_8__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y9":
if (value is System.DBNull)
	typedObject.Period_End_9__2_Yrs_Ago = null;
else 
	typedObject.Period_End_9__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y10":
if (value is System.DBNull)
	typedObject.Period_End_10__2_Yrs_Ago = null;
else 
	typedObject.Period_End_10__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y11":
if (value is System.DBNull)
	typedObject.Period_End_11__2_Yrs_Ago = null;
else 
	typedObject.Period_End_11__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y12":
if (value is System.DBNull)
	typedObject.Period_End_12__2_Yrs_Ago = null;
else 
	typedObject.Period_End_12__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P2Y13":
if (value is System.DBNull)
	typedObject.Period_End_13__2_Yrs_Ago = null;
else 
	typedObject.Period_End_13__2_Yrs_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y1":
if (value is System.DBNull)
	typedObject.Period_End_1__1_Yr_Ago = null;
else 
	typedObject.Period_End_1__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y2":
if (value is System.DBNull)
	typedObject.Period_End_2__1_Yr_Ago = null;
else 
	typedObject.Period_End_2__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y3":
if (value is System.DBNull)
	typedObject.Period_End_3__1_Yr_Ago = null;
else 
	typedObject.Period_End_3__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y4":
if (value is System.DBNull)
	typedObject.Period_End_4__1_Yr_Ago = null;
else 
	typedObject.Period_End_4__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y5":
if (value is System.DBNull)
	typedObject.Period_End_5__1_Yr_Ago = null;
else 
	typedObject.Period_End_5__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y6":
if (value is System.DBNull)
	typedObject.Period_End_6__1_Yr_Ago = null;
else 
	typedObject.Period_End_6__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y7":
if (value is System.DBNull)
	typedObject.Period_End_7__1_Yr_Ago = null;
else 
	typedObject.Period_End_7__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y8":
if (value is System.DBNull)
	typedObject.Period_End_8__1_Yr_Ago = null;
else 
	typedObject.Period_End_8__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y9":
if (value is System.DBNull)
	typedObject.Period_End_9__1_Yr_Ago = null;
else 
	typedObject.Period_End_9__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y10":
if (value is System.DBNull)
	typedObject.Period_End_10__1_Yr_Ago = null;
else 
	typedObject.Period_End_10__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y11":
if (value is System.DBNull)
	typedObject.Period_End_11__1_Yr_Ago = null;
else 
	typedObject.Period_End_11__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y12":
if (value is System.DBNull)
	typedObject.Period_End_12__1_Yr_Ago = null;
else 
	typedObject.Period_End_12__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "P1Y13":
if (value is System.DBNull)
	typedObject.Period_End_13__1_Yr_Ago = null;
else 
	typedObject.Period_End_13__1_Yr_Ago = (System.Nullable<System.DateTime>)value;
break;
case "PDT1":
if (value is System.DBNull)
	typedObject.Period_End_1__Current = null;
else 
	typedObject.Period_End_1__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT2":
if (value is System.DBNull)
	typedObject.Period_End_2__Current = null;
else 
	typedObject.Period_End_2__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT3":
if (value is System.DBNull)
	typedObject.Period_End_3__Current = null;
else 
	typedObject.Period_End_3__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT4":
if (value is System.DBNull)
	typedObject.Period_End_4__Current = null;
else 
	typedObject.Period_End_4__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT5":
if (value is System.DBNull)
	typedObject.Period_End_5__Current = null;
else 
	typedObject.Period_End_5__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT6":
if (value is System.DBNull)
	typedObject.Period_End_6__Current = null;
else 
	typedObject.Period_End_6__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT7":
if (value is System.DBNull)
	typedObject.Period_End_7__Current = null;
else 
	typedObject.Period_End_7__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT8":
if (value is System.DBNull)
	typedObject.Period_End_8__Current = null;
else 
	typedObject.Period_End_8__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT9":
if (value is System.DBNull)
	typedObject.Period_End_9__Current = null;
else 
	typedObject.Period_End_9__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT10":
if (value is System.DBNull)
	typedObject.Period_End_10__Current = null;
else 
	typedObject.Period_End_10__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT11":
if (value is System.DBNull)
	typedObject.Period_End_11__Current = null;
else 
	typedObject.Period_End_11__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT12":
if (value is System.DBNull)
	typedObject.Period_End_12__Current = null;
else 
	typedObject.Period_End_12__Current = (System.Nullable<System.DateTime>)value;
break;
case "PDT13":
if (value is System.DBNull)
	typedObject.Period_End_13__Current = null;
else 
	typedObject.Period_End_13__Current = (System.Nullable<System.DateTime>)value;
break;
case "P1F1":
if (value is System.DBNull)
	typedObject.Period_End_1__Future = null;
else 
	typedObject.Period_End_1__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F2":
if (value is System.DBNull)
	typedObject.Period_End_2__Future = null;
else 
	typedObject.Period_End_2__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F3":
if (value is System.DBNull)
	typedObject.Period_End_3__Future = null;
else 
	typedObject.Period_End_3__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F4":
if (value is System.DBNull)
	typedObject.Period_End_4__Future = null;
else 
	typedObject.Period_End_4__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F5":
if (value is System.DBNull)
	typedObject.Period_End_5__Future = null;
else 
	typedObject.Period_End_5__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F6":
if (value is System.DBNull)
	typedObject.Period_End_6__Future = null;
else 
	typedObject.Period_End_6__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F7":
if (value is System.DBNull)
	typedObject.Period_End_7__Future = null;
else 
	typedObject.Period_End_7__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F8":
if (value is System.DBNull)
	typedObject.Period_End_8__Future = null;
else 
	typedObject.Period_End_8__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F9":
if (value is System.DBNull)
	typedObject.Period_End_9__Future = null;
else 
	typedObject.Period_End_9__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F10":
if (value is System.DBNull)
	typedObject.Period_End_10__Future = null;
else 
	typedObject.Period_End_10__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F11":
if (value is System.DBNull)
	typedObject.Period_End_11__Future = null;
else 
	typedObject.Period_End_11__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F12":
if (value is System.DBNull)
	typedObject.Period_End_12__Future = null;
else 
	typedObject.Period_End_12__Future = (System.Nullable<System.DateTime>)value;
break;
case "P1F13":
if (value is System.DBNull)
	typedObject.Period_End_13__Future = null;
else 
	typedObject.Period_End_13__Future = (System.Nullable<System.DateTime>)value;
break;
case "PCL1":
typedObject.Period_1_Closed = (System.Boolean)value;
break;
case "PCL2":
typedObject.Period_2_Closed = (System.Boolean)value;
break;
case "PCL3":
typedObject.Period_3_Closed = (System.Boolean)value;
break;
case "PCL4":
typedObject.Period_4_Closed = (System.Boolean)value;
break;
case "PCL5":
typedObject.Period_5_Closed = (System.Boolean)value;
break;
case "PCL6":
typedObject.Period_6_Closed = (System.Boolean)value;
break;
case "PCL7":
typedObject.Period_7_Closed = (System.Boolean)value;
break;
case "PCL8":
typedObject.Period_8_Closed = (System.Boolean)value;
break;
case "PCL9":
typedObject.Period_9_Closed = (System.Boolean)value;
break;
case "PCL10":
typedObject.Period_10_Closed = (System.Boolean)value;
break;
case "PCL11":
typedObject.Period_11_Closed = (System.Boolean)value;
break;
case "PCL12":
typedObject.Period_12_Closed = (System.Boolean)value;
break;
case "PCL13":
typedObject.Period_13_Closed = (System.Boolean)value;
break;
case "PCL14":
typedObject.Period_14_Closed = (System.Boolean)value;
break;
case "PCL15":
typedObject.Period_15_Closed = (System.Boolean)value;
break;
case "PCL16":
typedObject.Period_16_Closed = (System.Boolean)value;
break;
case "PCL17":
typedObject.Period_17_Closed = (System.Boolean)value;
break;
case "PCL18":
typedObject.Period_18_Closed = (System.Boolean)value;
break;
case "PCL19":
typedObject.Period_19_Closed = (System.Boolean)value;
break;
case "PCL20":
typedObject.Period_20_Closed = (System.Boolean)value;
break;
case "PCL21":
typedObject.Period_21_Closed = (System.Boolean)value;
break;
case "PCL22":
typedObject.Period_22_Closed = (System.Boolean)value;
break;
case "PCL23":
typedObject.Period_23_Closed = (System.Boolean)value;
break;
case "PCL24":
typedObject.Period_24_Closed = (System.Boolean)value;
break;
case "PCL25":
typedObject.Period_25_Closed = (System.Boolean)value;
break;
case "PCL26":
typedObject.Period_26_Closed = (System.Boolean)value;
break;
case "PAR1":
typedObject.Partner_1 = (System.UInt32)value;
break;
case "PCT1":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_1_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET1":
typedObject.Partner_1_Ret_Earn = (System.String)value;
break;
case "PAR2":
typedObject.Partner_2 = (System.UInt32)value;
break;
case "PCT2":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_2_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET2":
typedObject.Partner_2_Ret_Earn = (System.String)value;
break;
case "PAR3":
typedObject.Partner_3 = (System.UInt32)value;
break;
case "PCT3":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_3_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET3":
typedObject.Partner_3_Ret_Earn = (System.String)value;
break;
case "PAR4":
typedObject.Partner_4 = (System.UInt32)value;
break;
case "PCT4":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_4_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET4":
typedObject.Partner_4_Ret_Earn = (System.String)value;
break;
case "PAR5":
typedObject.Partner_5 = (System.UInt32)value;
break;
case "PCT5":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_5_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET5":
typedObject.Partner_5_Ret_Earn = (System.String)value;
break;
case "PAR6":
typedObject.Partner_6 = (System.UInt32)value;
break;
case "PCT6":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_6_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET6":
typedObject.Partner_6_Ret_Earn = (System.String)value;
break;
case "PAR7":
typedObject.Partner_7 = (System.UInt32)value;
break;
case "PCT7":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_7_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET7":
typedObject.Partner_7_Ret_Earn = (System.String)value;
break;
case "PAR8":
typedObject.Partner_8 = (System.UInt32)value;
break;
case "PCT8":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_8_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET8":
typedObject.Partner_8_Ret_Earn = (System.String)value;
break;
case "PAR9":
typedObject.Partner_9 = (System.UInt32)value;
break;
case "PCT9":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_9_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET9":
typedObject.Partner_9_Ret_Earn = (System.String)value;
break;
case "PAR10":
typedObject.Partner_10 = (System.UInt32)value;
break;
case "PCT10":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_10_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET10":
typedObject.Partner_10_Ret_Earn = (System.String)value;
break;
case "PAR11":
typedObject.Partner_11 = (System.UInt32)value;
break;
case "PCT11":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_11_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET11":
typedObject.Partner_11_Ret_Earn = (System.String)value;
break;
case "PAR12":
typedObject.Partner_12 = (System.UInt32)value;
break;
case "PCT12":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_12_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET12":
typedObject.Partner_12_Ret_Earn = (System.String)value;
break;
case "PAR13":
typedObject.Partner_13 = (System.UInt32)value;
break;
case "PCT13":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_13_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET13":
typedObject.Partner_13_Ret_Earn = (System.String)value;
break;
case "PAR14":
typedObject.Partner_14 = (System.UInt32)value;
break;
case "PCT14":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_14_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET14":
typedObject.Partner_14_Ret_Earn = (System.String)value;
break;
case "PAR15":
typedObject.Partner_15 = (System.UInt32)value;
break;
case "PCT15":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_15_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET15":
typedObject.Partner_15_Ret_Earn = (System.String)value;
break;
case "PAR16":
typedObject.Partner_16 = (System.UInt32)value;
break;
case "PCT16":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_16_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET16":
typedObject.Partner_16_Ret_Earn = (System.String)value;
break;
case "PAR17":
typedObject.Partner_17 = (System.UInt32)value;
break;
case "PCT17":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_17_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET17":
typedObject.Partner_17_Ret_Earn = (System.String)value;
break;
case "PAR18":
typedObject.Partner_18 = (System.UInt32)value;
break;
case "PCT18":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_18_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET18":
typedObject.Partner_18_Ret_Earn = (System.String)value;
break;
case "PAR19":
typedObject.Partner_19 = (System.UInt32)value;
break;
case "PCT19":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_19_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET19":
typedObject.Partner_19_Ret_Earn = (System.String)value;
break;
case "PAR20":
typedObject.Partner_20 = (System.UInt32)value;
break;
case "PCT20":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_20_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET20":
typedObject.Partner_20_Ret_Earn = (System.String)value;
break;
case "PAR21":
typedObject.Partner_21 = (System.UInt32)value;
break;
case "PCT21":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_21_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET21":
typedObject.Partner_21_Ret_Earn = (System.String)value;
break;
case "PAR22":
typedObject.Partner_22 = (System.UInt32)value;
break;
case "PCT22":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_22_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET22":
typedObject.Partner_22_Ret_Earn = (System.String)value;
break;
case "PAR23":
typedObject.Partner_23 = (System.UInt32)value;
break;
case "PCT23":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_23_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET23":
typedObject.Partner_23_Ret_Earn = (System.String)value;
break;
case "PAR24":
typedObject.Partner_24 = (System.UInt32)value;
break;
case "PCT24":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_24_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET24":
typedObject.Partner_24_Ret_Earn = (System.String)value;
break;
case "PAR25":
typedObject.Partner_25 = (System.UInt32)value;
break;
case "PCT25":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_25_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET25":
typedObject.Partner_25_Ret_Earn = (System.String)value;
break;
case "PAR26":
typedObject.Partner_26 = (System.UInt32)value;
break;
case "PCT26":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_26_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET26":
typedObject.Partner_26_Ret_Earn = (System.String)value;
break;
case "PAR27":
typedObject.Partner_27 = (System.UInt32)value;
break;
case "PCT27":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_27_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET27":
typedObject.Partner_27_Ret_Earn = (System.String)value;
break;
case "PAR28":
typedObject.Partner_28 = (System.UInt32)value;
break;
case "PCT28":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_28_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET28":
typedObject.Partner_28_Ret_Earn = (System.String)value;
break;
case "PAR29":
typedObject.Partner_29 = (System.UInt32)value;
break;
case "PCT29":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_29_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET29":
typedObject.Partner_29_Ret_Earn = (System.String)value;
break;
case "PAR30":
typedObject.Partner_30 = (System.UInt32)value;
break;
case "PCT30":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_30_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET30":
typedObject.Partner_30_Ret_Earn = (System.String)value;
break;
case "PAR31":
typedObject.Partner_31 = (System.UInt32)value;
break;
case "PCT31":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_31_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET31":
typedObject.Partner_31_Ret_Earn = (System.String)value;
break;
case "PAR32":
typedObject.Partner_32 = (System.UInt32)value;
break;
case "PCT32":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_32_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET32":
typedObject.Partner_32_Ret_Earn = (System.String)value;
break;
case "PAR33":
typedObject.Partner_33 = (System.UInt32)value;
break;
case "PCT33":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_33_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET33":
typedObject.Partner_33_Ret_Earn = (System.String)value;
break;
case "PAR34":
typedObject.Partner_34 = (System.UInt32)value;
break;
case "PCT34":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_34_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET34":
typedObject.Partner_34_Ret_Earn = (System.String)value;
break;
case "PAR35":
typedObject.Partner_35 = (System.UInt32)value;
break;
case "PCT35":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_35_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET35":
typedObject.Partner_35_Ret_Earn = (System.String)value;
break;
case "PAR36":
typedObject.Partner_36 = (System.UInt32)value;
break;
case "PCT36":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_36_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET36":
typedObject.Partner_36_Ret_Earn = (System.String)value;
break;
case "PAR37":
typedObject.Partner_37 = (System.UInt32)value;
break;
case "PCT37":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_37_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET37":
typedObject.Partner_37_Ret_Earn = (System.String)value;
break;
case "PAR38":
typedObject.Partner_38 = (System.UInt32)value;
break;
case "PCT38":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_38_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET38":
typedObject.Partner_38_Ret_Earn = (System.String)value;
break;
case "PAR39":
typedObject.Partner_39 = (System.UInt32)value;
break;
case "PCT39":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_39_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET39":
typedObject.Partner_39_Ret_Earn = (System.String)value;
break;
case "PAR40":
typedObject.Partner_40 = (System.UInt32)value;
break;
case "PCT40":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_40_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET40":
typedObject.Partner_40_Ret_Earn = (System.String)value;
break;
case "PAR41":
typedObject.Partner_41 = (System.UInt32)value;
break;
case "PCT41":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_41_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET41":
typedObject.Partner_41_Ret_Earn = (System.String)value;
break;
case "PAR42":
typedObject.Partner_42 = (System.UInt32)value;
break;
case "PCT42":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_42_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET42":
typedObject.Partner_42_Ret_Earn = (System.String)value;
break;
case "PAR43":
typedObject.Partner_43 = (System.UInt32)value;
break;
case "PCT43":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_43_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET43":
typedObject.Partner_43_Ret_Earn = (System.String)value;
break;
case "PAR44":
typedObject.Partner_44 = (System.UInt32)value;
break;
case "PCT44":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_44_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET44":
typedObject.Partner_44_Ret_Earn = (System.String)value;
break;
case "PAR45":
typedObject.Partner_45 = (System.UInt32)value;
break;
case "PCT45":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_45_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET45":
typedObject.Partner_45_Ret_Earn = (System.String)value;
break;
case "PAR46":
typedObject.Partner_46 = (System.UInt32)value;
break;
case "PCT46":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_46_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET46":
typedObject.Partner_46_Ret_Earn = (System.String)value;
break;
case "PAR47":
typedObject.Partner_47 = (System.UInt32)value;
break;
case "PCT47":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_47_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET47":
typedObject.Partner_47_Ret_Earn = (System.String)value;
break;
case "PAR48":
typedObject.Partner_48 = (System.UInt32)value;
break;
case "PCT48":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_48_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET48":
typedObject.Partner_48_Ret_Earn = (System.String)value;
break;
case "PAR49":
typedObject.Partner_49 = (System.UInt32)value;
break;
case "PCT49":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_49_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET49":
typedObject.Partner_49_Ret_Earn = (System.String)value;
break;
case "PAR50":
typedObject.Partner_50 = (System.UInt32)value;
break;
case "PCT50":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_50_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET50":
typedObject.Partner_50_Ret_Earn = (System.String)value;
break;
case "PAR51":
typedObject.Partner_51 = (System.UInt32)value;
break;
case "PCT51":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_51_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET51":
typedObject.Partner_51_Ret_Earn = (System.String)value;
break;
case "PAR52":
typedObject.Partner_52 = (System.UInt32)value;
break;
case "PCT52":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_52_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET52":
typedObject.Partner_52_Ret_Earn = (System.String)value;
break;
case "PAR53":
typedObject.Partner_53 = (System.UInt32)value;
break;
case "PCT53":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_53_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET53":
typedObject.Partner_53_Ret_Earn = (System.String)value;
break;
case "PAR54":
typedObject.Partner_54 = (System.UInt32)value;
break;
case "PCT54":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_54_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET54":
typedObject.Partner_54_Ret_Earn = (System.String)value;
break;
case "PAR55":
typedObject.Partner_55 = (System.UInt32)value;
break;
case "PCT55":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_55_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET55":
typedObject.Partner_55_Ret_Earn = (System.String)value;
break;
case "PAR56":
typedObject.Partner_56 = (System.UInt32)value;
break;
case "PCT56":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_56_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET56":
typedObject.Partner_56_Ret_Earn = (System.String)value;
break;
case "PAR57":
typedObject.Partner_57 = (System.UInt32)value;
break;
case "PCT57":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_57_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET57":
typedObject.Partner_57_Ret_Earn = (System.String)value;
break;
case "PAR58":
typedObject.Partner_58 = (System.UInt32)value;
break;
case "PCT58":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_58_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET58":
typedObject.Partner_58_Ret_Earn = (System.String)value;
break;
case "PAR59":
typedObject.Partner_59 = (System.UInt32)value;
break;
case "PCT59":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_59_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET59":
typedObject.Partner_59_Ret_Earn = (System.String)value;
break;
case "PAR60":
typedObject.Partner_60 = (System.UInt32)value;
break;
case "PCT60":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_60_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET60":
typedObject.Partner_60_Ret_Earn = (System.String)value;
break;
case "PAR61":
typedObject.Partner_61 = (System.UInt32)value;
break;
case "PCT61":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_61_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET61":
typedObject.Partner_61_Ret_Earn = (System.String)value;
break;
case "PAR62":
typedObject.Partner_62 = (System.UInt32)value;
break;
case "PCT62":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_62_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET62":
typedObject.Partner_62_Ret_Earn = (System.String)value;
break;
case "PAR63":
typedObject.Partner_63 = (System.UInt32)value;
break;
case "PCT63":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_63_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET63":
typedObject.Partner_63_Ret_Earn = (System.String)value;
break;
case "PAR64":
typedObject.Partner_64 = (System.UInt32)value;
break;
case "PCT64":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_64_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET64":
typedObject.Partner_64_Ret_Earn = (System.String)value;
break;
case "PAR65":
typedObject.Partner_65 = (System.UInt32)value;
break;
case "PCT65":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_65_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET65":
typedObject.Partner_65_Ret_Earn = (System.String)value;
break;
case "PAR66":
typedObject.Partner_66 = (System.UInt32)value;
break;
case "PCT66":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_66_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET66":
typedObject.Partner_66_Ret_Earn = (System.String)value;
break;
case "PAR67":
typedObject.Partner_67 = (System.UInt32)value;
break;
case "PCT67":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_67_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET67":
typedObject.Partner_67_Ret_Earn = (System.String)value;
break;
case "PAR68":
typedObject.Partner_68 = (System.UInt32)value;
break;
case "PCT68":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_68_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET68":
typedObject.Partner_68_Ret_Earn = (System.String)value;
break;
case "PAR69":
typedObject.Partner_69 = (System.UInt32)value;
break;
case "PCT69":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_69_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET69":
typedObject.Partner_69_Ret_Earn = (System.String)value;
break;
case "PAR70":
typedObject.Partner_70 = (System.UInt32)value;
break;
case "PCT70":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_70_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET70":
typedObject.Partner_70_Ret_Earn = (System.String)value;
break;
case "PAR71":
typedObject.Partner_71 = (System.UInt32)value;
break;
case "PCT71":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_71_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET71":
typedObject.Partner_71_Ret_Earn = (System.String)value;
break;
case "PAR72":
typedObject.Partner_72 = (System.UInt32)value;
break;
case "PCT72":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_72_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET72":
typedObject.Partner_72_Ret_Earn = (System.String)value;
break;
case "PAR73":
typedObject.Partner_73 = (System.UInt32)value;
break;
case "PCT73":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_73_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET73":
typedObject.Partner_73_Ret_Earn = (System.String)value;
break;
case "PAR74":
typedObject.Partner_74 = (System.UInt32)value;
break;
case "PCT74":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_74_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET74":
typedObject.Partner_74_Ret_Earn = (System.String)value;
break;
case "PAR75":
typedObject.Partner_75 = (System.UInt32)value;
break;
case "PCT75":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_75_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET75":
typedObject.Partner_75_Ret_Earn = (System.String)value;
break;
case "PAR76":
typedObject.Partner_76 = (System.UInt32)value;
break;
case "PCT76":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_76_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET76":
typedObject.Partner_76_Ret_Earn = (System.String)value;
break;
case "PAR77":
typedObject.Partner_77 = (System.UInt32)value;
break;
case "PCT77":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_77_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET77":
typedObject.Partner_77_Ret_Earn = (System.String)value;
break;
case "PAR78":
typedObject.Partner_78 = (System.UInt32)value;
break;
case "PCT78":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_78_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET78":
typedObject.Partner_78_Ret_Earn = (System.String)value;
break;
case "PAR79":
typedObject.Partner_79 = (System.UInt32)value;
break;
case "PCT79":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_79_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET79":
typedObject.Partner_79_Ret_Earn = (System.String)value;
break;
case "PAR80":
typedObject.Partner_80 = (System.UInt32)value;
break;
case "PCT80":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_80_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET80":
typedObject.Partner_80_Ret_Earn = (System.String)value;
break;
case "PAR81":
typedObject.Partner_81 = (System.UInt32)value;
break;
case "PCT81":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_81_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET81":
typedObject.Partner_81_Ret_Earn = (System.String)value;
break;
case "PAR82":
typedObject.Partner_82 = (System.UInt32)value;
break;
case "PCT82":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_82_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET82":
typedObject.Partner_82_Ret_Earn = (System.String)value;
break;
case "PAR83":
typedObject.Partner_83 = (System.UInt32)value;
break;
case "PCT83":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_83_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET83":
typedObject.Partner_83_Ret_Earn = (System.String)value;
break;
case "PAR84":
typedObject.Partner_84 = (System.UInt32)value;
break;
case "PCT84":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_84_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET84":
typedObject.Partner_84_Ret_Earn = (System.String)value;
break;
case "PAR85":
typedObject.Partner_85 = (System.UInt32)value;
break;
case "PCT85":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_85_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET85":
typedObject.Partner_85_Ret_Earn = (System.String)value;
break;
case "PAR86":
typedObject.Partner_86 = (System.UInt32)value;
break;
case "PCT86":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_86_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET86":
typedObject.Partner_86_Ret_Earn = (System.String)value;
break;
case "PAR87":
typedObject.Partner_87 = (System.UInt32)value;
break;
case "PCT87":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_87_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET87":
typedObject.Partner_87_Ret_Earn = (System.String)value;
break;
case "PAR88":
typedObject.Partner_88 = (System.UInt32)value;
break;
case "PCT88":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_88_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET88":
typedObject.Partner_88_Ret_Earn = (System.String)value;
break;
case "PAR89":
typedObject.Partner_89 = (System.UInt32)value;
break;
case "PCT89":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_89_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET89":
typedObject.Partner_89_Ret_Earn = (System.String)value;
break;
case "PAR90":
typedObject.Partner_90 = (System.UInt32)value;
break;
case "PCT90":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_90_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET90":
typedObject.Partner_90_Ret_Earn = (System.String)value;
break;
case "PAR91":
typedObject.Partner_91 = (System.UInt32)value;
break;
case "PCT91":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_91_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET91":
typedObject.Partner_91_Ret_Earn = (System.String)value;
break;
case "PAR92":
typedObject.Partner_92 = (System.UInt32)value;
break;
case "PCT92":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_92_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET92":
typedObject.Partner_92_Ret_Earn = (System.String)value;
break;
case "PAR93":
typedObject.Partner_93 = (System.UInt32)value;
break;
case "PCT93":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_93_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET93":
typedObject.Partner_93_Ret_Earn = (System.String)value;
break;
case "PAR94":
typedObject.Partner_94 = (System.UInt32)value;
break;
case "PCT94":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_94_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET94":
typedObject.Partner_94_Ret_Earn = (System.String)value;
break;
case "PAR95":
typedObject.Partner_95 = (System.UInt32)value;
break;
case "PCT95":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_95_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET95":
typedObject.Partner_95_Ret_Earn = (System.String)value;
break;
case "PAR96":
typedObject.Partner_96 = (System.UInt32)value;
break;
case "PCT96":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_96_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET96":
typedObject.Partner_96_Ret_Earn = (System.String)value;
break;
case "PAR97":
typedObject.Partner_97 = (System.UInt32)value;
break;
case "PCT97":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_97_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET97":
typedObject.Partner_97_Ret_Earn = (System.String)value;
break;
case "PAR98":
typedObject.Partner_98 = (System.UInt32)value;
break;
case "PCT98":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_98_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET98":
typedObject.Partner_98_Ret_Earn = (System.String)value;
break;
case "PAR99":
typedObject.Partner_99 = (System.UInt32)value;
break;
case "PCT99":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_99_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET99":
typedObject.Partner_99_Ret_Earn = (System.String)value;
break;
case "PAR100":
typedObject.Partner_100 = (System.UInt32)value;
break;
case "PCT100":
decimMath = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
typedObject.Partner_100_Percent = AcctgMath.Round((double)value, decimMath);
break;
case "RET100":
typedObject.Partner_100_Ret_Earn = (System.String)value;
break;
case "PRSTAT":
typedObject.DP_Process_Status = (System.Int16)value;
break;
case "RLSON":
typedObject.GL_RS_Enabled = (System.Boolean)value;
break;
}
}
  } 
}
}

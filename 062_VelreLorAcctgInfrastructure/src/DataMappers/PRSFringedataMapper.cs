/*
 * Copies values between a PRSFringe entity and its short column codes, so that generic load and
 * save code can read and write fringe benefit records by code. SetField and GetField switch on the
 * code to reach the matching typed property. The two dictionaries translate property names to
 * codes and back. For the numeric columns FAMT and FLIMIT, SetField uses ReverseFieldMappings to
 * get the property name and passes it to the constructor's delegate. It reads NumericDecimalPlaces
 * from the returned definition and rounds the value to that many places before storing it. The
 * FDSTMP and FTSTMP codes each write one half of the single DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
public class PRSFringeDataMapper : DataMapperNotesAndAttachmentsBase<PRSFringe, string>, IEnhancedDataMapper
{
/// <summary>
/// Resolves a property name, not a column code, to its field definition. SetField calls it only for
/// FAMT and FLIMIT, so it must be non-null by the time either of those is set.
/// </summary>
private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

/// <summary>
/// Maps each of the 27 property names to its column code. The stamp codes FDSTMP and FTSTMP have no
/// entry, because they share DateTimeStamp.
/// </summary>
public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>(){{"Fringe_ID", "FFRGID"},{"Description", "FDESC"},{"Printed_Description", "FPDESC"},{"Distribute_To_GL", "FDGL"},{"Distribute_To_JC", "FDJC"},{"Distribute_To_EQ", "FDEQ"},{"Distribute_to_BL", "FDBL"},{"Retain_YTD", "FYTD"},{"Auto_Employee", "FAUTO"},{"Certified_Fringe", "FCERT"},{"Workers_Comp_Rates", "FRATES"},{"Taxable_Fringe_Benefits", "FTFB"},{"GL_Liability_Account", "FCRACCT"},{"GL_Expense_Account", "FDRACCT"},{"SuperStream_type", "FSSTYP"},{"Fund_ID", "FFNDID"},{"JC_Cost_Code", "FPHASE"},{"JC_Category", "FCAT"},{"EQ_Cost_Code", "FCOST"},{"Calc_Method", "FCALC"},{"Amount", "FAMT"},{"Formula", "FFID"},{"Limit", "FLIMIT"},{"Benefit_Type", "FTYPE"},{"Operator_Stamp", "FOSTMP"},{"Row_ID", "FRWID"},{"Row_Version", "FRWVR"}};

/// <summary>
/// The inverse of FieldMappings. SetField indexes it directly for FAMT and FLIMIT, so removing
/// either entry would make those sets throw KeyNotFoundException.
/// </summary>
public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>(){{"FFRGID", "Fringe_ID"},{"FDESC", "Description"},{"FPDESC", "Printed_Description"},{"FDGL", "Distribute_To_GL"},{"FDJC", "Distribute_To_JC"},{"FDEQ", "Distribute_To_EQ"},{"FDBL", "Distribute_to_BL"},{"FYTD", "Retain_YTD"},{"FAUTO", "Auto_Employee"},{"FCERT", "Certified_Fringe"},{"FRATES", "Workers_Comp_Rates"},{"FTFB", "Taxable_Fringe_Benefits"},{"FCRACCT", "GL_Liability_Account"},{"FDRACCT", "GL_Expense_Account"},{"FSSTYP", "SuperStream_type"},{"FFNDID", "Fund_ID"},{"FPHASE", "JC_Cost_Code"},{"FCAT", "JC_Category"},{"FCOST", "EQ_Cost_Code"},{"FCALC", "Calc_Method"},{"FAMT", "Amount"},{"FFID", "Formula"},{"FLIMIT", "Limit"},{"FTYPE", "Benefit_Type"},{"FOSTMP", "Operator_Stamp"},{"FRWID", "Row_ID"},{"FRWVR", "Row_Version"}};

public PRSFringeDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
{
    this._getFieldDefDelegate = getFieldDefDelegate;
}

public void BeginLoadData(object dataObject)
{
   // Objects without INotifyLoadData are ignored, so this is safe to call on any object.
   var dataObject2 = dataObject as Sage.Data.CRE.INotifyLoadData;
   if (dataObject2 != null)
   {
      dataObject2.BeginLoadData();
   }
}

public void EndLoadData(object dataObject)
{
   // Closes the notification opened by BeginLoadData and skips other objects in the same way.
   var dataObject2 = dataObject as Sage.Data.CRE.INotifyLoadData;
   if (dataObject2 != null)
   {
      dataObject2.EndLoadData();
   }
}

public System.Collections.Generic.IEnumerable<string> GetFields()
{
    // Lists 29 codes, the 27 mapped ones plus FDSTMP and FTSTMP.
    return new System.Collections.Generic.List<string>(){"FFRGID", "FDESC", "FPDESC", "FDGL", "FDJC", "FDEQ", "FDBL", "FYTD", "FAUTO", "FCERT", "FRATES", "FTFB", "FCRACCT", "FDRACCT", "FSSTYP", "FFNDID", "FPHASE", "FCAT", "FCOST", "FCALC", "FAMT", "FFID", "FLIMIT", "FTYPE", "FOSTMP", "FDSTMP", "FTSTMP", "FRWID", "FRWVR"};
}

public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
{
   var ret = new List<string>();
    // Supports only key numbers 0, 8 and 9, each naming one column. Every other number throws
    // NotImplementedException.
    switch(keyNum)
    {
        case 0:
            ret.Add("FFRGID");
            break;
        case 8:
            ret.Add("FRWID");
            break;
        case 9:
            ret.Add("FRWVR");
            break;
        default:
        throw new NotImplementedException();
    }
    return ret;
}

public void SetField(object dataObject, string fieldName, object value)
{
    // Objects that are not PRSFringe and unknown codes are ignored without error. Every cast
    // unboxes exactly, so value must already be the property's own type. A boxed int for an Int16
    // column or a decimal for FAMT throws InvalidCastException.
    var dataObject2 = dataObject as PRSFringe;
	// Receives the decimal-place count looked up for FAMT or FLIMIT. No other case reads it.
	var dataLength = 0;
    if (dataObject2 != null)
    {
        switch (fieldName)
        {
            case "FFRGID":
            dataObject2.Fringe_ID = (System.String)value;
            break;
            case "FDESC":
            dataObject2.Description = (System.String)value;
            break;
            case "FPDESC":
            dataObject2.Printed_Description = (System.String)value;
            break;
            case "FDGL":
            // Boolean columns need a boxed bool. A null value here throws NullReferenceException,
            // while a null value for a string column is stored as null.
            dataObject2.Distribute_To_GL = (System.Boolean)value;
            break;
            case "FDJC":
            dataObject2.Distribute_To_JC = (System.Boolean)value;
            break;
            case "FDEQ":
            dataObject2.Distribute_To_EQ = (System.Boolean)value;
            break;
            case "FDBL":
            dataObject2.Distribute_to_BL = (System.Boolean)value;
            break;
            case "FYTD":
            dataObject2.Retain_YTD = (System.Boolean)value;
            break;
            case "FAUTO":
            dataObject2.Auto_Employee = (System.Boolean)value;
            break;
            case "FCERT":
            dataObject2.Certified_Fringe = (System.Boolean)value;
            break;
            case "FRATES":
            dataObject2.Workers_Comp_Rates = (System.Boolean)value;
            break;
            case "FTFB":
            dataObject2.Taxable_Fringe_Benefits = (System.Boolean)value;
            break;
            case "FCRACCT":
            dataObject2.GL_Liability_Account = (System.String)value;
            break;
            case "FDRACCT":
            dataObject2.GL_Expense_Account = (System.String)value;
            break;
            case "FSSTYP":
            // Needs a boxed short. A boxed int, even one in range, throws InvalidCastException.
            dataObject2.SuperStream_type = (System.Int16)value;
            break;
            case "FFNDID":
            dataObject2.Fund_ID = (System.String)value;
            break;
            case "FPHASE":
            dataObject2.JC_Cost_Code = (System.String)value;
            break;
            case "FCAT":
            dataObject2.JC_Category = (System.String)value;
            break;
            case "FCOST":
            dataObject2.EQ_Cost_Code = (System.String)value;
            break;
            case "FCALC":
            dataObject2.Calc_Method = (System.Int16)value;
            break;
            case "FAMT":
            // Gets the property name Amount from FAMT, asks the delegate for its definition and
            // rounds to its NumericDecimalPlaces. For example, with 2 places a value of 12.3456 is
            // stored rounded to two decimals.
            dataLength = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
            dataObject2.Amount = AcctgMath.Round((double)value, dataLength);
            break;
            case "FFID":
            dataObject2.Formula = (System.String)value;
            break;
            case "FLIMIT":
            // Same path as FAMT, but with the property name Limit and that column's own decimal
            // count, so the two columns can round differently.
            dataLength = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
            dataObject2.Limit = AcctgMath.Round((double)value, dataLength);
            break;
            case "FTYPE":
            dataObject2.Benefit_Type = (System.Int16)value;
            break;
            case "FOSTMP":
            dataObject2.Operator_Stamp = (System.String)value;
            break;
            case "FDSTMP":
            // Takes the date from value and keeps the stored hour, minute and second. Milliseconds
            // are dropped and Kind becomes Unspecified.
            System.DateTime PRSFringeDateAndTimeStamp = (System.DateTime)value;
            dataObject2.DateTimeStamp = new System.DateTime(PRSFringeDateAndTimeStamp.Year, PRSFringeDateAndTimeStamp.Month, PRSFringeDateAndTimeStamp.Day, dataObject2.DateTimeStamp.Hour, dataObject2.DateTimeStamp.Minute, dataObject2.DateTimeStamp.Second);
            break;
            case "FTSTMP":
            // Takes hour, minute and second from value and keeps the stored date. Together with
            // FDSTMP, it rebuilds the full stamp whichever of the two is set first.
            System.DateTime PRSFringeTimeStamp = (System.DateTime)value;
            dataObject2.DateTimeStamp = new System.DateTime(dataObject2.DateTimeStamp.Year, dataObject2.DateTimeStamp.Month, dataObject2.DateTimeStamp.Day, PRSFringeTimeStamp.Hour, PRSFringeTimeStamp.Minute, PRSFringeTimeStamp.Second);
            break;
            case "FRWID":
            dataObject2.Row_ID = (System.String)value;
            break;
            case "FRWVR":
            dataObject2.Row_Version = (System.String)value;
            break;
        }
    }
}

public object GetField(object dataObject, string fieldName)
{
    // Returns null for objects that are not PRSFringe and for unknown codes. Amounts come back as
    // they were stored, already rounded by SetField. Both stamp codes return the whole
    // DateTimeStamp.
    object value = null;
    var dataObject2 = dataObject as PRSFringe;
    if (dataObject2 != null)
        {
        switch(fieldName)
        {
            case "FFRGID":
                value = dataObject2.Fringe_ID;
                break;
            case "FDESC":
                value = dataObject2.Description;
                break;
            case "FPDESC":
                value = dataObject2.Printed_Description;
                break;
            case "FDGL":
                value = dataObject2.Distribute_To_GL;
                break;
            case "FDJC":
                value = dataObject2.Distribute_To_JC;
                break;
            case "FDEQ":
                value = dataObject2.Distribute_To_EQ;
                break;
            case "FDBL":
                value = dataObject2.Distribute_to_BL;
                break;
            case "FYTD":
                value = dataObject2.Retain_YTD;
                break;
            case "FAUTO":
                value = dataObject2.Auto_Employee;
                break;
            case "FCERT":
                value = dataObject2.Certified_Fringe;
                break;
            case "FRATES":
                value = dataObject2.Workers_Comp_Rates;
                break;
            case "FTFB":
                value = dataObject2.Taxable_Fringe_Benefits;
                break;
            case "FCRACCT":
                value = dataObject2.GL_Liability_Account;
                break;
            case "FDRACCT":
                value = dataObject2.GL_Expense_Account;
                break;
            case "FSSTYP":
                value = dataObject2.SuperStream_type;
                break;
            case "FFNDID":
                value = dataObject2.Fund_ID;
                break;
            case "FPHASE":
                value = dataObject2.JC_Cost_Code;
                break;
            case "FCAT":
                value = dataObject2.JC_Category;
                break;
            case "FCOST":
                value = dataObject2.EQ_Cost_Code;
                break;
            case "FCALC":
                value = dataObject2.Calc_Method;
                break;
            case "FAMT":
                value = dataObject2.Amount;
                break;
            case "FFID":
                value = dataObject2.Formula;
                break;
            case "FLIMIT":
                value = dataObject2.Limit;
                break;
            case "FTYPE":
                value = dataObject2.Benefit_Type;
                break;
            case "FOSTMP":
                value = dataObject2.Operator_Stamp;
                break;
            case "FDSTMP":
                value = dataObject2.DateTimeStamp;
                break;
            case "FTSTMP":
                value = dataObject2.DateTimeStamp;
                break;
            case "FRWID":
                value = dataObject2.Row_ID;
                break;
            case "FRWVR":
                value = dataObject2.Row_Version;
                break;
        }
            }
    return value;
}

public string GetFieldMapping(string propertyName)
{
    // Only a null name throws. An unknown property name returns null through TryGetValue, and so
    // do the stamp codes, which are not keys of FieldMappings.
    if (propertyName == null)
    {
        throw new ArgumentNullException("propertyName");
    }
    string s;
    FieldMappings.TryGetValue(propertyName, out s);
    return s;
}
}
}

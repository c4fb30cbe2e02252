/*
 * Copies values between a PRSDepartment entity and a set of short column codes, so that generic
 * load and save code can read and write department records by code. SetField and GetField switch
 * on the code to reach the matching property. FieldMappings and ReverseFieldMappings translate
 * between property names and codes. The DDSTMP and DTSTMP codes have no property of their own:
 * each one reads or writes half of the single DateTimeStamp property. BeginLoadData and
 * EndLoadData pass load notifications on to entities that accept them.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
public class PRSDepartmentDataMapper : IEnhancedDataMapper
{
private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

/// <summary>
/// Maps a property name to its column code and is read by GetFieldMapping. It has seven entries and
/// none for DDSTMP or DTSTMP, because no property carries either stamp half on its own.
/// </summary>
public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>(){{"Department", "DEPT"},{"Department_Name", "DNAME"},{"Earnings_Expense_Account", "DACCT"},{"Fringe_Expense_Account", "DBACCT"},{"Operator_Stamp", "DOSTMP"},{"Row_ID", "DRWID"},{"Row_Version", "DRWVR"}};

/// <summary>
/// The inverse of FieldMappings. When a column is added, both dictionaries need the entry or
/// lookups in one direction return nothing.
/// </summary>
public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>(){{"DEPT", "Department"},{"DNAME", "Department_Name"},{"DACCT", "Earnings_Expense_Account"},{"DBACCT", "Fringe_Expense_Account"},{"DOSTMP", "Operator_Stamp"},{"DRWID", "Row_ID"},{"DRWVR", "Row_Version"}};

public PRSDepartmentDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
{
    this._getFieldDefDelegate = getFieldDefDelegate;
}

public void BeginLoadData(object dataObject)
{
   // Objects that do not implement INotifyLoadData pass through without effect, so any object can
   // be given here.
   var dataObject2 = dataObject as Sage.Data.CRE.INotifyLoadData;
   if (dataObject2 != null)
   {
      dataObject2.BeginLoadData();
   }
}

public void EndLoadData(object dataObject)
{
   // Closes what BeginLoadData opened, with the same rule that other objects are skipped.
   var dataObject2 = dataObject as Sage.Data.CRE.INotifyLoadData;
   if (dataObject2 != null)
   {
      dataObject2.EndLoadData();
   }
}

public System.Collections.Generic.IEnumerable<string> GetFields()
{
    // Lists nine codes, two more than the mappings: DDSTMP and DTSTMP both point at DateTimeStamp.
    return new System.Collections.Generic.List<string>(){"DEPT", "DNAME", "DACCT", "DBACCT", "DOSTMP", "DDSTMP", "DTSTMP", "DRWID", "DRWVR"};
}

public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
{
   var ret = new List<string>();
    // Each supported key number yields exactly one column. Any other number, including the ones
    // between 0 and 12, throws NotImplementedException.
    switch(keyNum)
    {
        case 0:
            ret.Add("DEPT");
            break;
        case 12:
            ret.Add("DRWID");
            break;
        case 13:
            ret.Add("DRWVR");
            break;
        default:
        throw new NotImplementedException();
    }
    return ret;
}

public void SetField(object dataObject, string fieldName, object value)
{
    // Objects that are not PRSDepartment and unknown codes are ignored without error. The casts
    // unbox exactly, so a boxed int for a string or DateTime column throws InvalidCastException.
    // Null is accepted for string columns but throws NullReferenceException for the stamp codes.
    var dataObject2 = dataObject as PRSDepartment;
    if (dataObject2 != null)
    {
        switch (fieldName)
        {
            case "DEPT":
            dataObject2.Department = (System.String)value;
            break;
            case "DNAME":
            dataObject2.Department_Name = (System.String)value;
            break;
            case "DACCT":
            dataObject2.Earnings_Expense_Account = (System.String)value;
            break;
            case "DBACCT":
            dataObject2.Fringe_Expense_Account = (System.String)value;
            break;
            case "DOSTMP":
            dataObject2.Operator_Stamp = (System.String)value;
            break;
            case "DDSTMP":
            // Takes only year, month and day from value and keeps the current time of day. For
            // example, a current 14:30:05 plus a value on day D gives day D at 14:30:05.
            // Milliseconds are dropped and Kind becomes Unspecified.
            System.DateTime PRSDepartmentDateAndTimeStamp = (System.DateTime)value;
            dataObject2.DateTimeStamp = new System.DateTime(PRSDepartmentDateAndTimeStamp.Year, PRSDepartmentDateAndTimeStamp.Month, PRSDepartmentDateAndTimeStamp.Day, dataObject2.DateTimeStamp.Hour, dataObject2.DateTimeStamp.Minute, dataObject2.DateTimeStamp.Second);
            break;
            case "DTSTMP":
            // The mirror of DDSTMP: it keeps the date and takes hour, minute and second. Because
            // each code touches only its own half, setting both codes in either order gives the
            // full stamp.
            System.DateTime PRSDepartmentTimeStamp = (System.DateTime)value;
            dataObject2.DateTimeStamp = new System.DateTime(dataObject2.DateTimeStamp.Year, dataObject2.DateTimeStamp.Month, dataObject2.DateTimeStamp.Day, PRSDepartmentTimeStamp.Hour, PRSDepartmentTimeStamp.Minute, PRSDepartmentTimeStamp.Second);
            break;
            case "DRWID":
            dataObject2.Row_ID = (System.String)value;
            break;
            case "DRWVR":
            dataObject2.Row_Version = (System.String)value;
            break;
        }
    }
}

public object GetField(object dataObject, string fieldName)
{
    // Returns null for objects that are not PRSDepartment and for unknown codes. Both stamp codes
    // return the whole DateTimeStamp, so the caller must take the date or time part it needs.
    object value = null;
    var dataObject2 = dataObject as PRSDepartment;
    if (dataObject2 != null)
        {
        switch(fieldName)
        {
            case "DEPT":
                value = dataObject2.Department;
                break;
            case "DNAME":
                value = dataObject2.Department_Name;
                break;
            case "DACCT":
                value = dataObject2.Earnings_Expense_Account;
                break;
            case "DBACCT":
                value = dataObject2.Fringe_Expense_Account;
                break;
            case "DOSTMP":
                value = dataObject2.Operator_Stamp;
                break;
            case "DDSTMP":
                value = dataObject2.DateTimeStamp;
                break;
            case "DTSTMP":
                value = dataObject2.DateTimeStamp;
                break;
            case "DRWID":
                value = dataObject2.Row_ID;
                break;
            case "DRWVR":
                value = dataObject2.Row_Version;
                break;
        }
            }
    return value;
}

public string GetFieldMapping(string propertyName)
{
    // Only a null name throws. An unknown name leaves s at null through TryGetValue, so the method
    // returns null rather than throwing.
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

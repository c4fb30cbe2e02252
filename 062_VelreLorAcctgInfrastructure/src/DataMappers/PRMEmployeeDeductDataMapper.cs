/*
 * Translates between the PRMEmployeeDeduct entity and its storage columns, the names that start
 * with ED, for the Sage CRE transactional data layer. Callers get the column list from GetFields
 * and the index key columns from GetKeyFields. They then move values one column at a time with
 * SetField and GetField, optionally wrapped in BeginLoadData and EndLoadData. On load, money
 * columns are rounded to a decimal-place count. SetField finds that count by turning the column
 * back into a property name through ReverseFieldMappings and passing it to the injected FieldDef
 * delegate. Two columns, EDDSTMP and EDTSTMP, both feed the single DateTimeStamp property, and
 * each one writes only its own half of it.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Works only on PRMEmployeeDeduct instances. For any other object, every member that takes a
    /// dataObject does nothing, or returns null in the case of GetField.
    /// </summary>
    public class PRMEmployeeDeductDataMapper : Sage.Data.CRE.IEnhancedDataMapper
    {
        /// <summary>
        /// Takes a property name such as "Amount", not a column name, and returns the FieldDef
        /// whose NumericDecimalPlaces sets the rounding. It is never null-checked, so a null
        /// delegate only fails later, at the first money column passed to SetField.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
/// <summary>
/// Maps each of the 33 property names to its column name, and GetFieldMapping reads it.
/// DateTimeStamp has no entry, so the two stamp columns cannot be reached by property name.
/// </summary>
public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
        {"Employee", "EDEMPID"},
        {"Deduction_ID", "EDDEDID"},
        {"Calc_Method", "EDCALC"},
        {"Amount", "EDAMT"},
        {"Formula", "EDFID"},
        {"Automatic", "EDAUTO"},
        {"Frequency", "EDFREQ"},
        {"Limit", "EDLIMIT"},
        {"Period", "EDPER"},
        {"Sequence", "EDSEQ"},
        {"Prior_Year_Deduction", "EDPYDED"},
        {"YTD_Deduction", "EDYDED"},
        {"Prior_Qtr_Deduction", "EDPQDED"},
        {"QTD_Deduction", "EDQDED"},
        {"Prior_Month_Deduction", "EDPMDED"},
        {"MTD_Deduction", "EDMDED"},
        {"Transfer_Deduction", "EDTDED"},
        {"Bank_ID", "EDBNKI"},
        {"Bank_Account", "EDBNKA"},
        {"Account_Type", "EDATYPE"},
        {"Prenote_Only", "EDPNOTE"},
        {"Prenote_Date", "EDDATE"},
        {"Title_of_Account", "EDTITLE"},
        {"Institution_ID", "EDINSTI"},
        {"Branch_Routing_Number", "EDBNKBR"},
        {"Canadian_Bank_Account", "EDCBNKA"},
        {"Fund_ID", "EDFNDID"},
        {"Other_Contributor_Type", "EDOTHER"},
        {"Other_Contributor_Name", "EDOTHNM"},
        {"Fund_Member_ID", "EDMEMBR"},
        {"Operator_Stamp", "EDOSTMP"},
        {"Row_ID", "EDRWID"},
        {"Row_Version", "EDRWVR"}
    };
/// <summary>
/// The exact inverse of FieldMappings, and the two must be kept in step. SetField indexes this
/// dictionary directly only for the money columns, so a missing entry there throws
/// KeyNotFoundException. For the other columns a missing entry goes unnoticed.
/// </summary>
public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
        {"EDEMPID", "Employee"},
        {"EDDEDID", "Deduction_ID"},
        {"EDCALC", "Calc_Method"},
        {"EDAMT", "Amount"},
        {"EDFID", "Formula"},
        {"EDAUTO", "Automatic"},
        {"EDFREQ", "Frequency"},
        {"EDLIMIT", "Limit"},
        {"EDPER", "Period"},
        {"EDSEQ", "Sequence"},
        {"EDPYDED", "Prior_Year_Deduction"},
        {"EDYDED", "YTD_Deduction"},
        {"EDPQDED", "Prior_Qtr_Deduction"},
        {"EDQDED", "QTD_Deduction"},
        {"EDPMDED", "Prior_Month_Deduction"},
        {"EDMDED", "MTD_Deduction"},
        {"EDTDED", "Transfer_Deduction"},
        {"EDBNKI", "Bank_ID"},
        {"EDBNKA", "Bank_Account"},
        {"EDATYPE", "Account_Type"},
        {"EDPNOTE", "Prenote_Only"},
        {"EDDATE", "Prenote_Date"},
        {"EDTITLE", "Title_of_Account"},
        {"EDINSTI", "Institution_ID"},
        {"EDBNKBR", "Branch_Routing_Number"},
        {"EDCBNKA", "Canadian_Bank_Account"},
        {"EDFNDID", "Fund_ID"},
        {"EDOTHER", "Other_Contributor_Type"},
        {"EDOTHNM", "Other_Contributor_Name"},
        {"EDMEMBR", "Fund_Member_ID"},
        {"EDOSTMP", "Operator_Stamp"},
        {"EDRWID", "Row_ID"},
        {"EDRWVR", "Row_Version"}
    };
        public PRMEmployeeDeductDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Objects that do not implement INotifyLoadData are skipped silently. The matching
        /// EndLoadData call follows the same rule, so the two calls stay paired for objects that do
        /// implement it.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData target)
                target.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData target)
                target.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on every call, so callers can change the result without affecting the
        /// mapper. It holds 35 columns: the 33 mapped ones plus EDDSTMP and EDTSTMP, which have no
        /// property-name mapping but are still handled by SetField and GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "EDEMPID",
                "EDDEDID",
                "EDCALC",
                "EDAMT",
                "EDFID",
                "EDAUTO",
                "EDFREQ",
                "EDLIMIT",
                "EDPER",
                "EDSEQ",
                "EDPYDED",
                "EDYDED",
                "EDPQDED",
                "EDQDED",
                "EDPMDED",
                "EDMDED",
                "EDTDED",
                "EDBNKI",
                "EDBNKA",
                "EDATYPE",
                "EDPNOTE",
                "EDDATE",
                "EDTITLE",
                "EDINSTI",
                "EDBNKBR",
                "EDCBNKA",
                "EDFNDID",
                "EDOTHER",
                "EDOTHNM",
                "EDMEMBR",
                "EDOSTMP",
                "EDDSTMP",
                "EDTSTMP",
                "EDRWID",
                "EDRWVR",
            };
        }

        /// <summary>
        /// Each key number gives the columns of one index, in key order. For example,
        /// GetKeyFields(5) returns EDEMPID, EDSEQ, EDDEDID, so within one employee, rows sort by
        /// sequence before deduction ID.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();
            switch(keyNum)
            {
            case 0:
                keyFields.Add("EDEMPID");
                keyFields.Add("EDDEDID");
            break;
            case 5:
                keyFields.Add("EDEMPID");
                keyFields.Add("EDSEQ");
                keyFields.Add("EDDEDID");
            break;
            case 18:
                keyFields.Add("EDRWID");
            break;
            case 19:
                keyFields.Add("EDRWVR");
            break;
                // Only key numbers 0, 5, 18 and 19 are defined, and any other number throws
                // NotImplementedException.
                default:
            throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Every cast here is a direct unboxing cast, so value must be boxed as exactly the
        /// property's type. A boxed int sent for EDCALC (short) or EDSEQ (byte) throws
        /// InvalidCastException. A null sent for any value-type column throws, while a null for a
        /// string column is stored as null. A column name this switch does not know is ignored,
        /// with no error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is PRMEmployeeDeduct target)
            {
                switch(fieldName)
                {
                case "EDEMPID":
                target.Employee = (string) value;
                break;
                case "EDDEDID":
                target.Deduction_ID = (string) value;
                break;
                case "EDCALC":
                target.Calc_Method = (short) value;
                break;
                case "EDAMT":
                // The column name is turned back into "Amount" to look up the FieldDef. The double
                // is then rounded to that many places, so with a NumericDecimalPlaces of 2, a
                // loaded 12.3456 is stored at two decimal places. The other money columns below
                // repeat this pattern with their own FieldDef.
                var amountDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.Amount = AcctgMath.Round((double) value, amountDecimalPlaces);
                break;
                case "EDFID":
                target.Formula = (string) value;
                break;
                case "EDAUTO":
                target.Automatic = (bool) value;
                break;
                case "EDFREQ":
                target.Frequency = (short) value;
                break;
                case "EDLIMIT":
                var limitDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.Limit = AcctgMath.Round((double) value, limitDecimalPlaces);
                break;
                case "EDPER":
                target.Period = (short) value;
                break;
                case "EDSEQ":
                // Sequence is a byte, so the stored value must arrive boxed as a byte to unbox.
                target.Sequence = (byte) value;
                break;
                case "EDPYDED":
                var prior_Year_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.Prior_Year_Deduction = AcctgMath.Round((double) value, prior_Year_DeductionDecimalPlaces);
                break;
                case "EDYDED":
                var yTD_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.YTD_Deduction = AcctgMath.Round((double) value, yTD_DeductionDecimalPlaces);
                break;
                case "EDPQDED":
                var prior_Qtr_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.Prior_Qtr_Deduction = AcctgMath.Round((double) value, prior_Qtr_DeductionDecimalPlaces);
                break;
                case "EDQDED":
                var qTD_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.QTD_Deduction = AcctgMath.Round((double) value, qTD_DeductionDecimalPlaces);
                break;
                case "EDPMDED":
                var prior_Month_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.Prior_Month_Deduction = AcctgMath.Round((double) value, prior_Month_DeductionDecimalPlaces);
                break;
                case "EDMDED":
                var mTD_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.MTD_Deduction = AcctgMath.Round((double) value, mTD_DeductionDecimalPlaces);
                break;
                case "EDTDED":
                var transfer_DeductionDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                target.Transfer_Deduction = AcctgMath.Round((double) value, transfer_DeductionDecimalPlaces);
                break;
                case "EDBNKI":
                // Bank_ID and Branch_Routing_Number unbox as uint, and Institution_ID as ushort.
                // An int or a long from the store will not convert implicitly.
                target.Bank_ID = (uint) value;
                break;
                case "EDBNKA":
                target.Bank_Account = (string) value;
                break;
                case "EDATYPE":
                target.Account_Type = (short) value;
                break;
                case "EDPNOTE":
                target.Prenote_Only = (bool) value;
                break;
                case "EDDATE":
                // Prenote date is the only column that turns DBNull into null. A boxed DateTime or
                // a plain null passes through the DateTime? cast.
                if (value is DBNull)
                target.Prenote_Date = null;
                else
                target.Prenote_Date = (DateTime?) value;
                break;
                case "EDTITLE":
                target.Title_of_Account = (string) value;
                break;
                case "EDINSTI":
                target.Institution_ID = (ushort) value;
                break;
                case "EDBNKBR":
                target.Branch_Routing_Number = (uint) value;
                break;
                case "EDCBNKA":
                target.Canadian_Bank_Account = (string) value;
                break;
                case "EDFNDID":
                target.Fund_ID = (string) value;
                break;
                case "EDOTHER":
                target.Other_Contributor_Type = (bool) value;
                break;
                case "EDOTHNM":
                target.Other_Contributor_Name = (string) value;
                break;
                case "EDMEMBR":
                target.Fund_Member_ID = (string) value;
                break;
                case "EDOSTMP":
                target.Operator_Stamp = (string) value;
                break;
                case "EDDSTMP":
                // Takes only the year, month and day from the incoming value and keeps the hour,
                // minute and second already in DateTimeStamp. Because each of the two stamp
                // columns keeps the other's half, they can be loaded in either order. Milliseconds
                // are dropped, and the rebuilt value has DateTimeKind Unspecified.
                var dateValue_EDDSTMP = (DateTime) value;
                target.DateTimeStamp = new DateTime(dateValue_EDDSTMP.Year, dateValue_EDDSTMP.Month, dateValue_EDDSTMP.Day, target.DateTimeStamp.Hour, target.DateTimeStamp.Minute, target.DateTimeStamp.Second);
                break;
                case "EDTSTMP":
                // Takes only the time from the incoming value. For example, if DateTimeStamp holds
                // day D at 08:30:15 and EDTSTMP carries 17:05:40, the result is day D at 17:05:40.
                var timeValue_EDTSTMP = (DateTime) value;
                target.DateTimeStamp = new DateTime(target.DateTimeStamp.Year, target.DateTimeStamp.Month, target.DateTimeStamp.Day, timeValue_EDTSTMP.Hour, timeValue_EDTSTMP.Minute, timeValue_EDTSTMP.Second);
                break;
                case "EDRWID":
                target.Row_ID = (string) value;
                break;
                case "EDRWVR":
                target.Row_Version = (string) value;
                break;
                }
            }
        }

        /// <summary>
        /// Returns each property value boxed, without rounding it again. The result is null for an
        /// unknown column or a wrong object type. An unset prenote date comes back as null, not
        /// DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object retVal = null;
            if (dataObject is PRMEmployeeDeduct target)
            {
                switch(fieldName)
                {
                case "EDEMPID":
                retVal = target.Employee;
                break;
                case "EDDEDID":
                retVal = target.Deduction_ID;
                break;
                case "EDCALC":
                retVal = target.Calc_Method;
                break;
                case "EDAMT":
                retVal = target.Amount;
                break;
                case "EDFID":
                retVal = target.Formula;
                break;
                case "EDAUTO":
                retVal = target.Automatic;
                break;
                case "EDFREQ":
                retVal = target.Frequency;
                break;
                case "EDLIMIT":
                retVal = target.Limit;
                break;
                case "EDPER":
                retVal = target.Period;
                break;
                case "EDSEQ":
                retVal = target.Sequence;
                break;
                case "EDPYDED":
                retVal = target.Prior_Year_Deduction;
                break;
                case "EDYDED":
                retVal = target.YTD_Deduction;
                break;
                case "EDPQDED":
                retVal = target.Prior_Qtr_Deduction;
                break;
                case "EDQDED":
                retVal = target.QTD_Deduction;
                break;
                case "EDPMDED":
                retVal = target.Prior_Month_Deduction;
                break;
                case "EDMDED":
                retVal = target.MTD_Deduction;
                break;
                case "EDTDED":
                retVal = target.Transfer_Deduction;
                break;
                case "EDBNKI":
                retVal = target.Bank_ID;
                break;
                case "EDBNKA":
                retVal = target.Bank_Account;
                break;
                case "EDATYPE":
                retVal = target.Account_Type;
                break;
                case "EDPNOTE":
                retVal = target.Prenote_Only;
                break;
                case "EDDATE":
                retVal = target.Prenote_Date;
                break;
                case "EDTITLE":
                retVal = target.Title_of_Account;
                break;
                case "EDINSTI":
                retVal = target.Institution_ID;
                break;
                case "EDBNKBR":
                retVal = target.Branch_Routing_Number;
                break;
                case "EDCBNKA":
                retVal = target.Canadian_Bank_Account;
                break;
                case "EDFNDID":
                retVal = target.Fund_ID;
                break;
                case "EDOTHER":
                retVal = target.Other_Contributor_Type;
                break;
                case "EDOTHNM":
                retVal = target.Other_Contributor_Name;
                break;
                case "EDMEMBR":
                retVal = target.Fund_Member_ID;
                break;
                case "EDOSTMP":
                retVal = target.Operator_Stamp;
                break;
                case "EDDSTMP":
                // Both stamp columns return the whole DateTimeStamp, so the date part or time part
                // is left for the caller to pick out.
                retVal = target.DateTimeStamp;
                break;
                case "EDTSTMP":
                retVal = target.DateTimeStamp;
                break;
                case "EDRWID":
                retVal = target.Row_ID;
                break;
                case "EDRWVR":
                retVal = target.Row_Version;
                break;
                default:
                break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Looks up a property name, not a column name. A null name throws ArgumentNullException,
        /// while an unknown name, including DateTimeStamp, returns null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));
            // The bool result is ignored on purpose, because on a miss TryGetValue sets
            // fieldMapping to null, and that null is what the method returns.
            FieldMappings.TryGetValue(propertyName, out var fieldMapping);
            return fieldMapping;
        }
    }
}

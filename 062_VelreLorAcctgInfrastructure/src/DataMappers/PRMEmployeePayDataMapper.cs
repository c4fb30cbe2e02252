/*
 * Copies values between a PRMEmployeePay entity and the EP-prefixed table fields by field name.
 * SetField writes one field into the entity and GetField reads one out, each through a switch over
 * the field names. BeginLoadData and EndLoadData pass a load notification on to the object when it
 * supports one. GetFields and GetKeyFields tell the provider which fields and key layouts exist.
 * FieldMappings and ReverseFieldMappings pair each entity property with its field in both
 * directions and are kept in step by hand. SetField uses the reverse table to turn a field name
 * back into the property name that the injected field-definition delegate expects, so numeric
 * values can be rounded to that field's declared decimal places.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// This is the Employee Pay Table Data Mapper as defined in the TDM Documents
    /// </summary>
    public class PRMEmployeePayDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Resolves a property name, not a table field name, to its FieldDef. SetField reads only
        /// NumericDecimalPlaces from the result and calls this once for each rounded double field
        /// it sets.
        /// </summary>
        readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// For Each Entity Property, the TDM spec defines only one Field Table Name
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Employee", "EPEMPID" },
            { "Pay_Type", "EPPTYPE" },
            { "Pay_ID", "EPPAYID" },
            { "Calc_Method", "EPCALC" },
            { "Amount", "EPAMT" },
            { "Formula", "EPFID" },
            { "Automatic", "EPAUTO" },
            { "Frequency", "EPFREQ" },
            { "Limit", "EPLIMIT" },
            { "Period", "EPPER" },
            { "Sequence", "EPSEQ" },
            { "Prior_Year_Units", "EPPYUN" },
            { "YTD_Units", "EPYUN" },
            { "Prior_Year_Pay", "EPPYPAY" },
            { "YTD_Pay", "EPYPAY" },
            { "Prior_Qtr_Units", "EPPQUN" },
            { "QTD_Units", "EPQUN" },
            { "Prior_Qtr_Pay", "EPPQPAY" },
            { "QTD_Pay", "EPQPAY" },
            { "Prior_Month_Units", "EPPMUN" },
            { "MTD_Units", "EPMUN" },
            { "Prior_Month_Pay", "EPPMPAY" },
            { "MTD_Pay", "EPMPAY" },
            { "Fund_ID", "EPFNDID" },
            { "Fund_Member_ID", "EPMEMBR" },
            { "Operator_Stamp", "EPOSTMP" },
            { "Row_ID", "EPRWID" },
            { "Row_Version", "EPRWVR" }
     };

        /// <summary>
        /// For Each Entity Property, the TDM spec defines only one Field Table Name
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            { "EPEMPID",  "Employee" },
            { "EPPTYPE",  "Pay_Type" },
            { "EPPAYID",  "Pay_ID" },
            { "EPCALC",  "Calc_Method" },
            { "EPAMT",  "Amount" },
            { "EPFID",  "Formula" },
            { "EPAUTO",  "Automatic" },
            { "EPFREQ",  "Frequency" },
            { "EPLIMIT",  "Limit" },
            { "EPPER",  "Period" },
            { "EPSEQ",  "Sequence" },
            { "EPPYUN",  "Prior_Year_Units" },
            { "EPYUN",  "YTD_Units" },
            { "EPPYPAY",  "Prior_Year_Pay" },
            { "EPYPAY",  "YTD_Pay" },
            { "EPPQUN",  "Prior_Qtr_Units" },
            { "EPQUN",  "QTD_Units" },
            { "EPPQPAY",  "Prior_Qtr_Pay" },
            { "EPQPAY",  "QTD_Pay" },
            { "EPPMUN",  "Prior_Month_Units" },
            { "EPMUN",  "MTD_Units" },
            { "EPPMPAY",  "Prior_Month_Pay" },
            { "EPMPAY",  "MTD_Pay" },
            { "EPFNDID",  "Fund_ID" },
            { "EPMEMBR",  "Fund_Member_ID" },
            { "EPOSTMP",  "Operator_Stamp" },
            { "EPRWID",  "Row_ID" },
            { "EPRWVR",  "Row_Version" }
        };

        /// <summary>
        /// The delegate is stored without a null check. A null delegate therefore fails only when
        /// SetField reaches a rounded numeric field; the string, flag, integer and stamp cases
        /// never call it.
        /// </summary>
        public PRMEmployeePayDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #region IDataMapper Members

        /// <summary>
        /// This is used to notify the data object that it is about to be loaded.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        public void BeginLoadData(object dataObject)
        {
           // The as-cast yields null for objects that don't implement INotifyLoadData, so such
           // objects pass through with no notification and no error.
           INotifyLoadData objLoadNtfy = dataObject as INotifyLoadData;
           if(objLoadNtfy != null)
           {
               objLoadNtfy.BeginLoadData();
           }
        }

        /// <summary>
        /// This is used to notify the data object that it has been loaded.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        public void EndLoadData(object dataObject)
        {
           // Mirrors BeginLoadData with the same null check, so both calls do nothing for an
           // object lacking INotifyLoadData.
           INotifyLoadData objLoadNtfy = dataObject as INotifyLoadData;
           if(objLoadNtfy != null)
           {
               objLoadNtfy.EndLoadData();
           }
        }

        /// <summary>
        /// Gets the fields that this data mapper can set and retrieve. The
        /// data provider will not attempt to set or retrieve any fields that
        /// are not in the list of fields returned.
        /// </summary>
        /// <returns>The collection of fields for this object.</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls. It holds 30 names: the 28 that appear in FieldMappings plus EPDSTMP and
            // EPTSTMP. Those two have no entry in either mapping table and are handled in SetField
            // and GetField through the single DateTimeStamp property.
            return new List<string>
            {
                "EPEMPID",
                "EPPTYPE",
                "EPPAYID",
                "EPCALC",
                "EPAMT",
                "EPFID",
                "EPAUTO",
                "EPFREQ",
                "EPLIMIT",
                "EPPER",
                "EPSEQ",
                "EPPYUN",
                "EPYUN",
                "EPPYPAY",
                "EPYPAY",
                "EPPQUN",
                "EPQUN",
                "EPPQPAY",
                "EPQPAY",
                "EPPMUN",
                "EPMUN",
                "EPPMPAY",
                "EPMPAY",
                "EPFNDID",
                "EPMEMBR",
                "EPOSTMP",
                "EPDSTMP",
                "EPTSTMP",
                "EPRWID",
                "EPRWVR"
         };
        }

        /// <summary>
        /// Gets the key fields of a specific key from the data mapper.
        /// </summary>
        /// <param name="keyNum">The key.</param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Each call returns a fresh list whose order is the order of that key's fields.
            List<string> result = new List<string>();
            // Only key numbers 0, 4, 14 and 15 are defined. Key 0 is employee, pay type and pay
            // id; key 4 uses sequence in place of pay type; 14 and 15 are single-field keys on row
            // id and row version.
            switch (keyNum)
            {
                case 0:
                    result.Add("EPEMPID");
                    result.Add("EPPTYPE");
                    result.Add("EPPAYID");
                    break;
                case 4:
                    result.Add("EPEMPID");
                    result.Add("EPSEQ");
                    result.Add("EPPAYID");
                    break;
                case 14:
                    result.Add("EPRWID");
                    break;
                case 15:
                    result.Add("EPRWVR");
                    break;
                default:
                    // Any other key number, including negatives, throws NotImplementedException
                    // instead of returning an empty list, so callers must request only the four
                    // numbers above.
                    throw new NotImplementedException();
            }
            return result;
        }

        /// <summary>
        /// Sets the value of the specified field in the data object.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="value">The new value of the field.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object that is not a PRMEmployeePay is ignored without error. An unrecognised
            // field name is ignored too, since the switch has no default case.
            var employeePay = dataObject as PRMEmployeePay;
            // Only the rounded double cases fill decimalPlaces, and it is fresh for each call.
            int decimalPlaces = 0;
            if (employeePay != null)
            {
                // Each cast unboxes value directly, so value must arrive as exactly its case's
                // boxed type: string, Int16, byte, bool, double or DateTime. A boxed int for an
                // Int16 field raises InvalidCastException, and a null for a value-type field
                // raises NullReferenceException. Null is accepted only by the string fields.
                switch (fieldName)
                {
                    case "EPEMPID":
                        employeePay.Employee = (string)value;
                        break;
                    case "EPPTYPE":
                        employeePay.Pay_Type = (Int16)value;
                        break;
                    case "EPPAYID":
                        employeePay.Pay_ID = (string)value;
                        break;
                    case "EPCALC":
                        employeePay.Calc_Method = (Int16)value;
                        break;
                    case "EPAMT":
                        // The field name is turned back into its property name, Amount here,
                        // because the delegate looks definitions up by property name. A field
                        // missing from ReverseFieldMappings would throw KeyNotFoundException. If
                        // the definition gives 2 decimal places, an incoming 12.3456 is stored
                        // rounded to two places by AcctgMath.Round.
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Amount = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPFID":
                        employeePay.Formula = (string)value;
                        break;
                    case "EPAUTO":
                        employeePay.Automatic = (bool)value;
                        break;
                    case "EPFREQ":
                        employeePay.Frequency = (Int16)value;
                        break;
                    case "EPLIMIT":
                        // Same lookup-then-round path as Amount, using Limit's own decimal places,
                        // which may differ from Amount's.
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Limit = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPPER":
                        employeePay.Period = (Int16)value;
                        break;
                    case "EPSEQ":
                        // The byte cast means the sequence must arrive as a boxed byte, not as a
                        // wider integer.
                        employeePay.Sequence = (byte)value;
                        break;
                    // The prior and current year, quarter and month unit and pay totals below all
                    // follow the same lookup-then-round path, each using its own field's decimal
                    // places.
                    case "EPPYUN":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Prior_Year_Units = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPYUN":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.YTD_Units = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPPYPAY":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Prior_Year_Pay = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPYPAY":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.YTD_Pay = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPPQUN":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Prior_Qtr_Units = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPQUN":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.QTD_Units = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPPQPAY":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Prior_Qtr_Pay = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPQPAY":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.QTD_Pay = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPPMUN":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Prior_Month_Units = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPMUN":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.MTD_Units = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPPMPAY":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.Prior_Month_Pay = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPMPAY":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        employeePay.MTD_Pay = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "EPFNDID":
                        employeePay.Fund_ID = (string)value;
                        break;
                    case "EPMEMBR":
                        employeePay.Fund_Member_ID = (string)value;
                        break;
                    case "EPOSTMP":
                        employeePay.Operator_Stamp = (string)value;
                        break;
                    case "EPDSTMP":
                        // The date field supplies only year, month and day, while the hour, minute
                        // and second already in DateTimeStamp are kept. For a stamp at 14:30:05, a
                        // new date gives that new day at 14:30:05. The EPTSTMP case changes only
                        // the time, so the two fields can arrive in either order.
                        DateTime newValueDate = (DateTime)value;
                        // The six-argument DateTime constructor leaves milliseconds at zero and
                        // Kind unspecified, so any sub-second part or Kind in the existing stamp
                        // is lost on each write.
                        employeePay.DateTimeStamp = new DateTime(newValueDate.Year, newValueDate.Month, newValueDate.Day, employeePay.DateTimeStamp.Hour, employeePay.DateTimeStamp.Minute, employeePay.DateTimeStamp.Second);
                        break;
                    case "EPTSTMP":
                           // The time field supplies only hour, minute and second, keeping the
                           // date the stamp currently holds; any date part of the incoming value
                           // is ignored.
                           DateTime newValueTime = (DateTime)value;
                        // Rebuilding through the same six-argument constructor drops milliseconds
                        // and Kind here as well.
                        employeePay.DateTimeStamp = new DateTime(employeePay.DateTimeStamp.Year, employeePay.DateTimeStamp.Month, employeePay.DateTimeStamp.Day, newValueTime.Hour, newValueTime.Minute, newValueTime.Second);
                        break;
                    case "EPRWID":
                        // Row id and row version are stored as given, without rounding or checks;
                        // they also serve as the single-field keys 14 and 15.
                        employeePay.Row_ID = (string)value;
                        break;
                    case "EPRWVR":
                        employeePay.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        ///  Gets the value of the specified field in the data object.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The field's value.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for an object that is not a PRMEmployeePay and for a field name with no
            // case. A null result therefore doesn't tell an unknown field apart from a string
            // field that is null.
            PRMEmployeePay employeePay = dataObject as PRMEmployeePay;
            // Starts as null so both of those cases fall through to the final return unchanged.
            object value = null;
            if (employeePay != null)
            {
                switch (fieldName)
                {
                    case "EPEMPID":
                        value = employeePay.Employee;
                        break;
                    case "EPPTYPE":
                        value = employeePay.Pay_Type;
                        break;
                    case "EPPAYID":
                        value = employeePay.Pay_ID;
                        break;
                    case "EPCALC":
                        value = employeePay.Calc_Method;
                        break;
                    case "EPAMT":
                        // Numeric values are returned boxed in the property's own type with no
                        // rounding; rounding happens only when SetField writes them.
                        value = employeePay.Amount;
                        break;
                    case "EPFID":
                        value = employeePay.Formula;
                        break;
                    case "EPAUTO":
                        value = employeePay.Automatic;
                        break;
                    case "EPFREQ":
                        value = employeePay.Frequency;
                        break;
                    case "EPLIMIT":
                        value = employeePay.Limit;
                        break;
                    case "EPPER":
                        value = employeePay.Period;
                        break;
                    case "EPSEQ":
                        value = employeePay.Sequence;
                        break;
                    case "EPPYUN":
                        value = employeePay.Prior_Year_Units;
                        break;
                    case "EPYUN":
                        value = employeePay.YTD_Units;
                        break;
                    case "EPPYPAY":
                        value = employeePay.Prior_Year_Pay;
                        break;
                    case "EPYPAY":
                        value = employeePay.YTD_Pay;
                        break;
                    case "EPPQUN":
                        value = employeePay.Prior_Qtr_Units;
                        break;
                    case "EPQUN":
                        value = employeePay.QTD_Units;
                        break;
                    case "EPPQPAY":
                        value = employeePay.Prior_Qtr_Pay;
                        break;
                    case "EPQPAY":
                        value = employeePay.QTD_Pay;
                        break;
                    case "EPPMUN":
                        value = employeePay.Prior_Month_Units;
                        break;
                    case "EPMUN":
                        value = employeePay.MTD_Units;
                        break;
                    case "EPPMPAY":
                        value = employeePay.Prior_Month_Pay;
                        break;
                    case "EPMPAY":
                        value = employeePay.MTD_Pay;
                        break;
                    case "EPFNDID":
                        value = employeePay.Fund_ID;
                        break;
                    case "EPMEMBR":
                        value = employeePay.Fund_Member_ID;
                        break;
                    case "EPOSTMP":
                        value = employeePay.Operator_Stamp;
                        break;
                    // Both stamp fields return the whole DateTimeStamp, date and time together,
                    // with no splitting here, unlike SetField, which writes only the matching
                    // half.
                    case "EPDSTMP":
                        value = employeePay.DateTimeStamp;
                        break;
                    case "EPTSTMP":
                        value = employeePay.DateTimeStamp;
                        break;
                    case "EPRWID":
                        value = employeePay.Row_ID;
                        break;
                    case "EPRWVR":
                        value = employeePay.Row_Version;
                        break;
                }
            }
            // A single exit point, so an unknown field name and a non-matching object both give
            // null rather than an exception.
            return value;
        }

        #endregion

        #region IEnhancedDataMapper Members

        /// <summary>
        /// Gets the table field name that the given entity property maps to.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// The mapped field name, or null when the property has no mapping.
        /// </returns>
        public string GetFieldMapping(string propertyName)
        {
            // Dictionary lookups reject null keys anyway; this check reports the failure against
            // the parameter name instead.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string mappedName;
            // TryGetValue leaves mappedName null on a miss, so an unknown property, including
            // DateTimeStamp, which has no entry, yields null rather than an exception. The lookup
            // is case-sensitive: "Employee" returns EPEMPID, while "employee" returns null.
            FieldMappings.TryGetValue(propertyName, out mappedName);
            return mappedName;
        }

        #endregion
    }
}

/*
 * Converts a PRTCheckTax accounting entity to and from named database fields, so a generic data
 * layer can read and write it one field at a time. Loads are meant to be wrapped in BeginLoadData
 * and EndLoadData, which pass the notice to the entity when it supports it. GetFields and
 * GetKeyFields tell the caller which field names exist, and SetField and GetField move each value
 * in or out. The two public dictionaries translate property names to field names and back. For
 * numeric fields, SetField looks up the property's field definition through the delegate given to
 * the constructor and rounds to its decimal places.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Contains routines to convert data to and from a PRTCheckTax entity
    /// </summary>
    public class PRTCheckTaxDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Dictionary to handle mapping entity properties to database fields
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Employee", "CTEMPID" },
            { "Period_End_Date", "CTPEDT" },
            { "Check_Sequence", "CTCSEQ" },
            { "Tax_Level", "CTLEV" },
            { "Tax_ID", "CTTXID" },
            { "Amount", "CTAMT" },
            { "Taxable", "CTTXBL" },
            { "Subjectto", "CTSUBJ" },
            { "Liability_Account", "CTACCT" },
            { "Source", "CTSORCE" },
            { "Operator_Stamp", "CTOSTMP" },
            { "SUI_Hours", "CTSUIH" },
            { "SUI_Weeks", "CTSUIW" },
            { "Resident_State", "CTRESST" },
            { "Row_ID", "CTRWID" },
            { "Row_Version", "CTRWVR" }
        };

        /// <summary>
        /// Dictionary to handle mapping of database fields to entity properties
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            { "CTEMPID", "Employee" },
            { "CTPEDT", "Period_End_Date" },
            { "CTCSEQ", "Check_Sequence" },
            { "CTLEV", "Tax_Level" },
            { "CTTXID", "Tax_ID" },
            { "CTAMT", "Amount" },
            { "CTTXBL", "Taxable" },
            { "CTSUBJ", "Subjectto" },
            { "CTACCT", "Liability_Account" },
            { "CTSORCE", "Source" },
            { "CTOSTMP", "Operator_Stamp" },
            { "CTSUIH", "SUI_Hours" },
            { "CTSUIW", "SUI_Weeks" },
            { "CTRESST", "Resident_State" },
            { "CTRWID", "Row_ID" },
            { "CTRWVR", "Row_Version" }
        };

        /// <summary>
        /// Creates a new instance of the data mapper
        /// </summary>
        /// <param name="getFieldDefDelegate">Delegate to retrieve meta field definition information</param>
        public PRTCheckTaxDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is keyed by property name, not field name, and SetField only calls it
            // for the five numeric fields. It is not checked for null, so a null delegate fails
            // only when one of those fields is set.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Notifies the entity that data loading begins
        /// </summary>
        /// <param name="dataObject">Entity object</param>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null for a null argument or for an object that does not implement
            // INotifyLoadData, so the notice is then skipped silently.
            var entity = dataObject as INotifyLoadData;
            if (entity != null)
                entity.BeginLoadData();
        }

        /// <summary>
        /// Notifies the entity that data loading ends
        /// </summary>
        /// <param name="dataObject">Entity object</param>
        public void EndLoadData(object dataObject)
        {
            // Same silent skip as BeginLoadData for objects without INotifyLoadData.
            var entity = dataObject as INotifyLoadData;
            if (entity != null)
                entity.EndLoadData();
        }

        /// <summary>
        /// Returns an enumerable list of fields that the data mapper supports.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so callers may change the result freely. It holds
            // 18 names, two more than the dictionaries hold.
            var fields = new List<string>();

            fields.Add("CTEMPID");
            fields.Add("CTPEDT");
            fields.Add("CTCSEQ");
            fields.Add("CTLEV");
            fields.Add("CTTXID");
            fields.Add("CTAMT");
            fields.Add("CTTXBL");
            fields.Add("CTSUBJ");
            fields.Add("CTACCT");
            fields.Add("CTSORCE");
            fields.Add("CTOSTMP");
            // CTDSTMP and CTTSTMP have no entry in FieldMappings or ReverseFieldMappings, so
            // GetFieldMapping never returns them. Both read and write the single DateTimeStamp
            // property.
            fields.Add("CTDSTMP");
            fields.Add("CTTSTMP");
            fields.Add("CTSUIH");
            fields.Add("CTSUIW");
            fields.Add("CTRESST");

            fields.Add("CTRWID");
            fields.Add("CTRWVR");

            return fields;
        }

        /// <summary>
        /// Returns an enumerable list of key fields for the given index
        /// </summary>
        /// <param name="keyNum"></param>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            // Only key numbers 0, 21 and 22 are defined.
            switch (keyNum)
            {
                // Primary Key - BY EMPLOYEE, DATE then check seq...
                case 0:
                    // Order matters here: the primary key is employee, then period end date, check
                    // sequence, tax level and tax ID.
                    keyFields.Add("CTEMPID");
                    keyFields.Add("CTPEDT");
                    keyFields.Add("CTCSEQ");
                    keyFields.Add("CTLEV");
                    keyFields.Add("CTTXID");
                    break;
                // Row_ID
                case 21:
                    keyFields.Add("CTRWID");
                    break;
                // Row_Version
                case 22:
                    keyFields.Add("CTRWVR");
                    break;
                default:
                    // Any other key number, such as 1, throws instead of returning an empty list.
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Sets a field value
        /// </summary>
        /// <param name="dataObject">Entity object</param>
        /// <param name="fieldName">Field to set</param>
        /// <param name="value">Value for the field</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Filled in only by the numeric cases, each of which assigns it before use.
            int decimals;
            // A null argument, an object of another type, or an unknown field name makes the call
            // a silent no-op.
            var entity = dataObject as AccountingCore.Entities.PRTCheckTax;
            if (entity != null)
                switch (fieldName)
                {
                    case "CTEMPID":
                        entity.Employee = (string) value;
                        break;
                    case "CTPEDT":
                        // Only this field turns DBNull into null. The other cases unbox or cast
                        // directly, so they need a non-null value of the exact type; for example,
                        // a boxed int given for a short field throws InvalidCastException.
                        entity.Period_End_Date = value is DBNull ? null : (DateTime?) value;
                        break;
                    case "CTCSEQ":
                        entity.Check_Sequence = (short) value;
                        break;
                    case "CTLEV":
                        entity.Tax_Level = (short) value;
                        break;
                    case "CTTXID":
                        entity.Tax_ID = (string) value;
                        break;
                    case "CTAMT":
                        // The lookup goes through ReverseFieldMappings, so "CTAMT" becomes
                        // "Amount" before the delegate is called. If that definition reports 2
                        // decimal places, a stored 12.3456 is set as 12.35.
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Amount = AccountingCore.AcctgMath.Round((double) value, decimals);
                        break;
                    case "CTTXBL":
                        // Same property-name lookup and rounding as Amount, here for Taxable.
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Taxable = AccountingCore.AcctgMath.Round((double) value, decimals);
                        break;
                    case "CTSUBJ":
                        // Same lookup and rounding, for Subjectto.
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Subjectto = AccountingCore.AcctgMath.Round((double) value, decimals);
                        break;
                    case "CTACCT":
                        entity.Liability_Account = (string) value;
                        break;
                    case "CTSORCE":
                        // Source is unboxed as a short, like the sequence and level fields.
                        entity.Source = (short) value;
                        break;
                    case "CTOSTMP":
                        entity.Operator_Stamp = (string) value;
                        break;
                    case "CTDSTMP":
                        // Only the date half of the value is used.
                        var tmpdtDate = (DateTime) value;
                        // Takes year, month and day from the value and keeps the existing hour,
                        // minute and second. For example, a stamp at 10:15:30 given a value on
                        // another day becomes 10:15:30 on that day. Milliseconds are dropped.
                        // Because each of the two stamp cases keeps the other half, setting the
                        // date and time fields in either order gives the same combined stamp.
                        entity.DateTimeStamp = new DateTime(tmpdtDate.Year, tmpdtDate.Month, tmpdtDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "CTTSTMP":
                        var tmptmDate = (DateTime) value;
                        // The mirror of the date case: takes hour, minute and second from the
                        // value and keeps the existing year, month and day.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tmptmDate.Hour, tmptmDate.Minute, tmptmDate.Second);
                        break;
                    case "CTSUIH":
                        // SUI hours are rounded to the decimal places of the SUI_Hours definition.
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.SUI_Hours = AccountingCore.AcctgMath.Round((double) value, decimals);
                        break;
                    case "CTSUIW":
                        // SUI weeks are rounded the same way, using the SUI_Weeks definition.
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.SUI_Weeks = AccountingCore.AcctgMath.Round((double) value, decimals);
                        break;
                    case "CTRESST":
                        entity.Resident_State = (string) value;
                        break;

                    case "CTRWID":
                        // Row_ID and Row_Version are also keys 21 and 22 in GetKeyFields.
                        entity.Row_ID = (string) value;
                        break;
                    case "CTRWVR":
                        entity.Row_Version = (string) value;
                        break;
                }
        }

        /// <summary>
        /// Gets a field value
        /// </summary>
        /// <param name="dataObject">Entity object</param>
        /// <param name="fieldName">Field to get</param>
        /// <returns>Value of the field</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Stays null for an unknown field name or an object that is not a PRTCheckTax.
            // Value-type properties come back boxed.
            object value = null;
            var entity = dataObject as AccountingCore.Entities.PRTCheckTax;
            if (entity != null)
                switch (fieldName)
                {
                    case "CTEMPID":
                        value = entity.Employee;
                        break;
                    case "CTPEDT":
                        // A null Period_End_Date is returned as plain null, not DBNull, even
                        // though SetField expects DBNull for an empty date.
                        value = entity.Period_End_Date;
                        break;
                    case "CTCSEQ":
                        value = entity.Check_Sequence;
                        break;
                    case "CTLEV":
                        value = entity.Tax_Level;
                        break;
                    case "CTTXID":
                        value = entity.Tax_ID;
                        break;
                    case "CTAMT":
                        value = entity.Amount;
                        break;
                    case "CTTXBL":
                        value = entity.Taxable;
                        break;
                    case "CTSUBJ":
                        value = entity.Subjectto;
                        break;
                    case "CTACCT":
                        value = entity.Liability_Account;
                        break;
                    case "CTSORCE":
                        value = entity.Source;
                        break;
                    case "CTOSTMP":
                        value = entity.Operator_Stamp;
                        break;
                    case "CTDSTMP":
                        // Both stamp fields return the whole DateTimeStamp, date and time
                        // together; nothing here splits it into halves.
                        value = entity.DateTimeStamp;
                        break;
                    case "CTTSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "CTSUIH":
                        value = entity.SUI_Hours;
                        break;
                    case "CTSUIW":
                        value = entity.SUI_Weeks;
                        break;
                    case "CTRESST":
                        value = entity.Resident_State;
                        break;

                    case "CTRWID":
                        value = entity.Row_ID;
                        break;
                    case "CTRWVR":
                        value = entity.Row_Version;
                        break;
                }
            return value;
        }

        /// <summary>
        /// Gets the database field name for the given property name
        /// </summary>
        /// <param name="propertyName">Property to find</param>
        /// <returns>Field name for the database</returns>
        public string GetFieldMapping(string propertyName)
        {
            // A null name throws, while an unknown name is not an error.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string rtnValue;
            // TryGetValue leaves rtnValue null when the property has no mapping, so an unknown
            // property name returns null.
            FieldMappings.TryGetValue(propertyName, out rtnValue);
            return rtnValue;
        }

        #region Data Members

        /// <summary>
        /// Set once in the constructor and read only by SetField when it rounds numeric fields.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        #endregion
    }
}

/*
 * Copies values between a PRXTaxTable entity and a record whose columns have short field codes
 * such as TBID or TBLOW. A caller learns the columns and the key layouts from GetFields and
 * GetKeyFields. It then writes each column into the entity with SetField, between BeginLoadData
 * and EndLoadData, and reads columns back with GetField. Numeric columns are rounded to a
 * precision looked up through the injected delegate by property name. The separate date and time
 * columns both map onto the one DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRXTaxTableDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Takes a property name such as "Amount", not a field code, and returns the FieldDef whose
        /// NumericDecimalPlaces sets the rounding in SetField.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        // mapping property names to field names
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Tax_ID", "TBID"},
            {"Status", "TBSTAT"},
            {"Lower_Limit", "TBLOW"},
            {"Higher_Limit", "TBHIGH"},
            {"Amount", "TBAMT"},
            {"Percent", "TBPCT"},
            {"Formula", "TBFID"},
            {"Operator_Stamp" , "TBOSTP"},
            {"Row_ID", "TBRWID"},
            {"Row_Version", "TBRWVR" }
        };

        // mapping field names to property names
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"TBID", "Tax_ID"},
            {"TBSTAT", "Status"},
            {"TBLOW", "Lower_Limit"},
            {"TBHIGH", "Higher_Limit"},
            {"TBAMT", "Amount"},
            {"TBPCT", "Percent"},
            {"TBFID", "Formula"},
            {"TBOSTP", "Operator_Stamp"},
            {"TBRWID", "Row_ID"},
            {"TBRWVR", "Row_Version" }
        };

        public PRXTaxTableDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is stored without a null check, so a null one only fails once a numeric
            // field is set.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // An object that does not implement INotifyLoadData is skipped without error;
            // EndLoadData handles it the same way.
            INotifyLoadData notifyLoadDataObj = dataObject as INotifyLoadData;
            if (notifyLoadDataObj != null)
            {
                notifyLoadDataObj.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObj = dataObject as INotifyLoadData;
            if (notifyLoadDataObj != null)
            {
                notifyLoadDataObj.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call. It includes TBDSTP and TBTSTP, which have no
            // entries in either mapping dictionary.
            return new List<string>
            {
                "TBID",
                "TBSTAT",
                "TBLOW",
                "TBHIGH",
                "TBAMT",
                "TBPCT",
                "TBFID",
                "TBOSTP",
                "TBDSTP",
                "TBTSTP",
                "TBRWID",
                "TBRWVR"
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();
            // Key 0 is composite, in the order TBID, TBSTAT, TBLOW; keys 12 and 13 are
            // single-field. Any other key number throws NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    fields.Add("TBID");
                    fields.Add("TBSTAT");
                    fields.Add("TBLOW");
                    break;
                case 12:
                    fields.Add("TBRWID");
                    break;
                case 13:
                    fields.Add("TBRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-PRXTaxTable object, or a field name with no case below, leaves
            // everything unchanged and raises no error.
            PRXTaxTable obj = dataObject as PRXTaxTable;
            int decimalplaces = 0;

            if (obj != null)
            {
                switch (fieldName)
                {
                    case "TBID":
                        // A null value passes through the string cast as null, but a value of any
                        // other type throws InvalidCastException.
                        obj.Tax_ID = (string)value;
                        break;
                    case "TBSTAT":
                        obj.Status = (string)value;
                        break;
                    case "TBLOW":
                        // The field code is turned back into "Lower_Limit" to query the delegate.
                        // The value must be a boxed double, because unboxing a boxed int or
                        // decimal to double throws InvalidCastException.
                        decimalplaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Lower_Limit = AcctgMath.Round((double)value, decimalplaces);
                        break;
                    case "TBHIGH":
                        decimalplaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Higher_Limit = AcctgMath.Round((double)value, decimalplaces);
                        break;
                    case "TBAMT":
                        decimalplaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Amount = AcctgMath.Round((double)value, decimalplaces);
                        break;
                    case "TBPCT":
                        decimalplaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Percent = AcctgMath.Round((double)value, decimalplaces);
                        break;
                    case "TBFID":
                        obj.Formula = (string)value;
                        break;
                    case "TBOSTP":
                        obj.Operator_Stamp = (string)value;
                        break;
                    case "TBDSTP":
                        // Only the year, month and day are replaced; the stamp's existing hour,
                        // minute and second are kept. TBDSTP and TBTSTP can therefore arrive in
                        // either order, and sub-second parts are dropped.
                        DateTime dateVal = (DateTime)value;
                        obj.DateTimeStamp = new DateTime(dateVal.Year, dateVal.Month, dateVal.Day,
                            obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                        break;
                    case "TBTSTP":
                        DateTime timeVal = (DateTime)value;
                        // Mirrors the TBDSTP case. A stamp at 14:30:05 that receives a time of
                        // 09:15:00 keeps its own year, month and day but becomes 09:15:00.
                        obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day,
                            timeVal.Hour, timeVal.Minute, timeVal.Second);
                        break;
                    case "TBRWID":
                        obj.Row_ID = (string)value;
                        break;
                    case "TBRWVR":
                        obj.Row_Version = (string)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            PRXTaxTable obj = dataObject as PRXTaxTable;
            if (obj != null)
            {
                switch (fieldName)
                {
                    case "TBID":
                        return obj.Tax_ID;
                    case "TBSTAT":
                        return obj.Status;
                    case "TBLOW":
                        return obj.Lower_Limit;
                    case "TBHIGH":
                        return obj.Higher_Limit;
                    case "TBAMT":
                        return obj.Amount;
                    case "TBPCT":
                        return obj.Percent;
                    case "TBFID":
                        return obj.Formula;
                    case "TBOSTP":
                        return obj.Operator_Stamp;
                    // Both codes return the whole DateTimeStamp, so the caller gets date and time
                    // together for either field.
                    case "TBDSTP":
                    case "TBTSTP":
                        return obj.DateTimeStamp;
                    case "TBRWID":
                        return obj.Row_ID;
                    case "TBRWVR":
                        return obj.Row_Version;
                }
            }
            // A wrong object type or an unknown field code yields null, which cannot be told apart
            // from a property that holds null.
            return null;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            // The lookup is case-sensitive, and an unknown property, including DateTimeStamp,
            // returns null instead of throwing.
            FieldMappings.TryGetValue(propertyName, out string mapping);
            return mapping;
        }
    }
}

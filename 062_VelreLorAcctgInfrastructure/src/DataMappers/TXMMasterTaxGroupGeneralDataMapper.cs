/*
 * Maps TXMMasterTaxGroupGeneral objects to ten record columns and converts some values as they
 * come in. The constructor takes a delegate that returns a FieldDef for a property name. For
 * GRATE, SetField finds that property name through ReverseFieldMappings and passes the delegate's
 * decimal places to AcctgMath.Round, so the delegate must know Total_Group_Percent. GDSTAMP and
 * GTSTAMP share the single DateTimeStamp property: one sets its date and the other its time.
 * GetFieldMapping reads FieldMappings to turn a property name into a column name.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    [CLSCompliant(false)]
    public class TXMMasterTaxGroupGeneralDataMapper : Sage.Data.CRE.IDataMapper
    {
        /// <summary>
        /// Only SetField for GRATE calls it; the constructor stores it without a check, so a null
        /// delegate fails at that point with NullReferenceException and not at construction.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        #region Mapping
        /// <summary>
        /// Maps property names to column names for eight columns, with no entry for GDSTAMP or
        /// GTSTAMP; as a public field it can be changed by outside code, which changes what
        /// GetFieldMapping returns.
        /// </summary>
        public Dictionary<string, string> FieldMappings =
            new Dictionary<string, string>
            {
                {"Tax_Group", "GROUP"},
                {"Description", "GDESC"},
                {"Compound_Tax_Rates", "GCOMPND"},
                {"Total_Group_Percent", "GRATE"},
                {"State", "GSTATE"},
                {"Operator_Stamp", "GOSTAMP"},
                {"Row_ID", "GRWID"},
                {"Row_Version", "GRWVR"}
            };

        /// <summary>
        /// Maps column names back to property names, the inverse of FieldMappings; SetField indexes
        /// it with "GRATE", so removing that entry makes SetField throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings =
            new Dictionary<string, string>
            {
                {"GROUP", "Tax_Group"},
                {"GDESC", "Description"},
                {"GCOMPND", "Compound_Tax_Rates"},
                {"GRATE", "Total_Group_Percent"},
                {"GSTATE", "State"},
                {"GOSTAMP", "Operator_Stamp"},
                {"GRWID", "Row_ID"},
                {"GRWVR", "Row_Version"}
            };
        #endregion

        public TXMMasterTaxGroupGeneralDataMapper(Func<string, FieldDef> getFieldDefDelegate)
            : base()
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #region Members of IDataMapper

        public void BeginLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).EndLoadData();
            }
        }

        /// <summary>
        /// Lists ten columns, two more than the mapping dictionaries, because GDSTAMP and GTSTAMP
        /// both map onto DateTimeStamp.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> names = new List<string>();

            names.Add("GROUP");
            names.Add("GDESC");
            names.Add("GCOMPND");
            names.Add("GRATE");
            names.Add("GSTATE");
            names.Add("GOSTAMP");
            names.Add("GDSTAMP");
            names.Add("GTSTAMP");
            names.Add("GRWID");
            names.Add("GRWVR");

            return names;
        }

        /// <summary>
        /// Key 0 is GROUP, key 3 is GRWID and key 4 is GRWVR, one column each; other key numbers
        /// throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0:
                    names.Add("GROUP");
                    break;
                case 3:
                    names.Add("GRWID");
                    break;
                case 4:
                    names.Add("GRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            TXMMasterTaxGroupGeneral data = dataObject as TXMMasterTaxGroupGeneral;
            int numDigits = 0;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "GROUP":
                        data.Tax_Group = ((string)value);
                        break;
                    case "GDESC":
                        data.Description = ((string)value);
                        break;
                    case "GCOMPND":
                        data.Compound_Tax_Rates = (bool)value;
                        break;
                    // Turns GRATE into Total_Group_Percent, asks the delegate for its FieldDef,
                    // and passes that FieldDef's NumericDecimalPlaces with the value to
                    // AcctgMath.Round. The (double) unbox needs a boxed double: a decimal, float
                    // or int throws InvalidCastException, and null throws NullReferenceException.
                    case "GRATE":
                        numDigits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Group_Percent = AcctgMath.Round((double)value, numDigits);
                        break;
                    case "GSTATE":
                        data.State = ((string)value);
                        break;
                    case "GOSTAMP":
                        data.Operator_Stamp = ((string)value);
                        break;
                    // Takes only the date from value and keeps the hour, minute and second already
                    // stored in DateTimeStamp, so GDSTAMP and GTSTAMP can be set in either order.
                    // For example, a stamp at 08:15:30 that receives a GDSTAMP value on another
                    // day at 23:00 ends up on that new day at 08:15:30. Milliseconds are dropped,
                    // and the new DateTime has Kind Unspecified.
                    case "GDSTAMP":
                        DateTime dateValue;
                        dateValue = (DateTime)value;
                        data.DateTimeStamp = new DateTime(
                            dateValue.Year, dateValue.Month, dateValue.Day,
                            data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                        break;
                    // Works the other way from GDSTAMP: keeps the stored date and takes the hour,
                    // minute and second from value, again dropping milliseconds.
                    case "GTSTAMP":
                        dateValue = (DateTime)value;
                        data.DateTimeStamp = new DateTime(
                            data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day,
                            dateValue.Hour, dateValue.Minute, dateValue.Second);
                        break;
                    case "GRWID":
                        data.Row_ID = ((string)value);
                        break;
                    case "GRWVR":
                        data.Row_Version = ((string)value);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            TXMMasterTaxGroupGeneral data = dataObject as TXMMasterTaxGroupGeneral;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "GROUP":
                        valueObj = data.Tax_Group;
                        break;
                    case "GDESC":
                        valueObj = data.Description;
                        break;
                    case "GCOMPND":
                        valueObj = data.Compound_Tax_Rates;
                        break;
                    case "GRATE":
                        valueObj = data.Total_Group_Percent;
                        break;
                    case "GSTATE":
                        valueObj = data.State;
                        break;
                    case "GOSTAMP":
                        valueObj = data.Operator_Stamp;
                        break;
                    // Both stamp columns return the whole DateTimeStamp, date and time together,
                    // so a caller that reads GDSTAMP also gets the time part.
                    case "GDSTAMP":
                        valueObj = data.DateTimeStamp;
                        break;
                    case "GTSTAMP":
                        valueObj = data.DateTimeStamp;
                        break;
                    case "GRWID":
                        valueObj = data.Row_ID;
                        break;
                    case "GRWVR":
                        valueObj = data.Row_Version;
                        break;
                }
            }
            return valueObj;
        }

        /// <summary>
        /// Returns the column for a property name, or null when the name has no entry, as with
        /// DateTimeStamp; a null name throws ArgumentNullException.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            string result;
            this.FieldMappings.TryGetValue(propertyName, out result);
            return result;
        }
        #endregion

    }
}

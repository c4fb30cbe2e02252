/*
 * Maps a PRMEmployeeTax entity to and from a record keyed by short field codes, such as ETEMPID or
 * ETQTAX. FieldMappings and ReverseFieldMappings pair each entity property with its code, and
 * GetFields lists the codes the record carries. SetField and GetField copy single values in and
 * out by code. Before storing a numeric value, SetField turns its code back into a property name,
 * asks the injected delegate for that field's definition, and rounds to the definition's decimal
 * places. GetKeyFields names the codes that make up each numbered key, and
 * BeginLoadData/EndLoadData pass load notifications on to entities that accept them.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRMEmployeeTaxDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Property name to field code. GetFieldMapping reads this table. It has no entry for
        /// DateTimeStamp, which is stored under the two codes ETDSTMP and ETTSTMP.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
         {
             { "Employee", "ETEMPID" }
             , { "Tax_Level", "ETLEV" }
             , { "Tax_ID", "ETTXID" }
             , { "Adj_Method", "ETAMETH" }
             , { "Adj_Amount", "ETAAMT" }
             , { "Adj_Formula", "ETFID" }
             , { "Reciprocal_Tax", "ETRECIP" }
             , { "Prior_Year_Tax", "ETPYTAX" }
             , { "YTD_Tax", "ETYTAX" }
             , { "Prior_Year_Taxable", "ETPYTXB" }
             , { "YTD_Taxable", "ETYTXBL" }
             , { "Prior_Year_Subjectto", "ETPYSUB" }
             , { "YTD_Subjectto", "ETYSUBJ" }
             , { "Prior_Qtr_Tax", "ETPQTAX" }
             , { "QTD_Tax", "ETQTAX" }
             , { "Prior_Qtr_Taxable", "ETPQTXB" }
             , { "QTD_Taxable", "ETQTXBL" }
             , { "Prior_Qtr_Subjectto", "ETPQSUB" }
             , { "QTD_Subjectto", "ETQSUBJ" }
             , { "Prior_Month_Tax", "ETPMTAX" }
             , { "MTD_Tax", "ETMTAX" }
             , { "Prior_Month_Taxable", "ETPMTXB" }
             , { "MTD_Taxable", "ETMTXBL" }
             , { "Prior_Month_Subjectto", "ETPMSUB" }
             , { "MTD_Subjectto", "ETMSUBJ" }
             , { "Transfer_Tax", "ETTTAX" }
             , { "Transfer_Taxable", "ETTTXBL" }
             , { "Transfer_Subjto", "ETTSUBJ" }
             , { "Operator_Stamp", "ETOSTMP" }
             , { "Prior_QTD_SUI_Hours", "ETPQSUH" }
             , { "QTD_SUI_Hours", "ETQSUIH" }
             , { "Prior_QTD_SUI_Weeks", "ETPQSUW" }
             , { "QTD_SUI_Weeks", "ETQSUIW" }
             , { "Row_ID", "ETRWID" }
             , { "Row_Version", "ETRWVR" }
         };

        /// <summary>
        /// The exact inverse of FieldMappings. SetField indexes it for every numeric code to get
        /// the property name it passes to the field-definition delegate, so any numeric code
        /// missing here makes SetField throw KeyNotFoundException.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>
         {
             { "ETEMPID", "Employee" }
             , { "ETLEV", "Tax_Level" }
             , { "ETTXID", "Tax_ID" }
             , { "ETAMETH", "Adj_Method" }
             , { "ETAAMT", "Adj_Amount" }
             , { "ETFID", "Adj_Formula" }
             , { "ETRECIP", "Reciprocal_Tax" }
             , { "ETPYTAX", "Prior_Year_Tax" }
             , { "ETYTAX", "YTD_Tax" }
             , { "ETPYTXB", "Prior_Year_Taxable" }
             , { "ETYTXBL", "YTD_Taxable" }
             , { "ETPYSUB", "Prior_Year_Subjectto" }
             , { "ETYSUBJ", "YTD_Subjectto" }
             , { "ETPQTAX", "Prior_Qtr_Tax" }
             , { "ETQTAX", "QTD_Tax" }
             , { "ETPQTXB", "Prior_Qtr_Taxable" }
             , { "ETQTXBL", "QTD_Taxable" }
             , { "ETPQSUB", "Prior_Qtr_Subjectto" }
             , { "ETQSUBJ", "QTD_Subjectto" }
             , { "ETPMTAX", "Prior_Month_Tax" }
             , { "ETMTAX", "MTD_Tax" }
             , { "ETPMTXB", "Prior_Month_Taxable" }
             , { "ETMTXBL", "MTD_Taxable" }
             , { "ETPMSUB", "Prior_Month_Subjectto" }
             , { "ETMSUBJ", "MTD_Subjectto" }
             , { "ETTTAX", "Transfer_Tax" }
             , { "ETTTXBL", "Transfer_Taxable" }
             , { "ETTSUBJ", "Transfer_Subjto" }
             , { "ETOSTMP", "Operator_Stamp" }
             , { "ETPQSUH", "Prior_QTD_SUI_Hours" }
             , { "ETQSUIH", "QTD_SUI_Hours" }
             , { "ETPQSUW", "Prior_QTD_SUI_Weeks" }
             , { "ETQSUIW", "QTD_SUI_Weeks" }
             , { "ETRWID", "Row_ID" }
             , { "ETRWVR", "Row_Version" }
         };

        /// <summary>
        /// Given a property name such as "Adj_Amount", returns its FieldDef. Only
        /// NumericDecimalPlaces is read from the result.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// The delegate is stored without a null check. A null delegate only fails once SetField
        /// reaches a numeric field.
        /// </summary>
        public PRMEmployeeTaxDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Entities that don't implement INotifyLoadData are left untouched, so calling this on any
        /// object is harmless.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Mirrors BeginLoadData and is a no-op for objects without INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Every code in the mapping tables, plus ETDSTMP and ETTSTMP. Those two appear only here
        /// and in the SetField/GetField switches, because both feed the single DateTimeStamp
        /// property.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
                       {
                           "ETEMPID"
,"ETLEV"
,"ETTXID"
,"ETAMETH"
,"ETAAMT"
,"ETFID"
,"ETRECIP"
,"ETPYTAX"
,"ETYTAX"
,"ETPYTXB"
,"ETYTXBL"
,"ETPYSUB"
,"ETYSUBJ"
,"ETPQTAX"
,"ETQTAX"
,"ETPQTXB"
,"ETQTXBL"
,"ETPQSUB"
,"ETQSUBJ"
,"ETPMTAX"
,"ETMTAX"
,"ETPMTXB"
,"ETMTXBL"
,"ETPMSUB"
,"ETMSUBJ"
,"ETTTAX"
,"ETTTXBL"
,"ETTSUBJ"
,"ETOSTMP"
,"ETDSTMP"
,"ETTSTMP"
,"ETPQSUH"
,"ETQSUIH"
,"ETPQSUW"
,"ETQSUIW"
,"ETRWID"
,"ETRWVR"
                       };
        }

        /// <summary>
        /// Returns the field codes making up key number keyNum, in key order.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<String> keys = new List<String>();

            switch (keyNum)
            {
                // Key 0 is the composite Employee, Tax_Level, Tax_ID. A row is located only when
                // all three match.
                case 0:
                    keys.Add("ETEMPID");
                    keys.Add("ETLEV");
                    keys.Add("ETTXID");
                    break;
                // Keys 16 and 17 each hold a single column: the row identifier and the row
                // version.
                case 16:
                    keys.Add("ETRWID");
                    break;
                case 17:
                    keys.Add("ETRWVR");
                    break;
                // Any other key number is unsupported and throws NotImplementedException rather
                // than returning an empty list.
                default:
                    throw new NotImplementedException();
            }

            return keys;
        }

        /// <summary>
        /// Stores one value by field code. A dataObject that isn't a PRMEmployeeTax, or a code not
        /// listed below, is ignored without error. The value must be boxed as exactly the type its
        /// case casts to. For example, an int passed for ETLEV throws InvalidCastException, and
        /// null passed for a numeric or date field throws when unboxed.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entity = dataObject as PRMEmployeeTax;
            // Overwritten by every numeric case before use, so the 0 here is never used for
            // rounding.
            int decimalPlace = 0;

            if (entity == null)
                return;

            switch (fieldName)
            {
                // String casts accept null, so string properties can be cleared by passing null.
                case "ETEMPID" : entity.Employee = (string)value; break;
// Unboxing needs an exact short here and for ETAMETH; boxed int or long values are rejected.
case "ETLEV" : entity.Tax_Level = (short)value; break;
case "ETTXID" : entity.Tax_ID = (string)value; break;
case "ETAMETH" : entity.Adj_Method = (short)value; break;
// Every numeric case follows this same pattern: code to property name, then field definition, then
// rounding. A definition with 2 decimal places passes 2 to AcctgMath.Round, so 12.3456 is stored
// at two places rather than as received.
case "ETAAMT" :
    // The delegate is called afresh on every SetField, so a change in field definitions takes
    // effect on the next value set.
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    // The value must be a boxed double; a decimal or int in the box fails the cast before
    // rounding.
    entity.Adj_Amount = AcctgMath.Round((double)value,
                                        decimalPlace);
    break;
case "ETFID" : entity.Adj_Formula = (string)value; break;
case "ETRECIP" : entity.Reciprocal_Tax = (string)value; break;
case "ETPYTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Year_Tax = AcctgMath.Round((double)value,
                                            decimalPlace);
    break;
case "ETYTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.YTD_Tax = AcctgMath.Round((double)value,
                                     decimalPlace);
    break;
case "ETPYTXB" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Year_Taxable = AcctgMath.Round((double)value,
                                                decimalPlace);
    break;
case "ETYTXBL" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.YTD_Taxable = AcctgMath.Round((double)value,
                                         decimalPlace);
    break;
case "ETPYSUB" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Year_Subjectto = AcctgMath.Round((double)value,
                                                  decimalPlace);
    break;
case "ETYSUBJ" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.YTD_Subjectto = AcctgMath.Round((double)value,
                                           decimalPlace);
    break;
case "ETPQTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Qtr_Tax = AcctgMath.Round((double)value,
                                           decimalPlace);
    break;
case "ETQTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.QTD_Tax = AcctgMath.Round((double)value,
                                     decimalPlace);
    break;
case "ETPQTXB" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Qtr_Taxable = AcctgMath.Round((double)value,
                                               decimalPlace);
    break;
case "ETQTXBL" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.QTD_Taxable = AcctgMath.Round((double)value,
                                         decimalPlace);
    break;
case "ETPQSUB" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Qtr_Subjectto = AcctgMath.Round((double)value,
                                                 decimalPlace);
    break;
case "ETQSUBJ" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.QTD_Subjectto = AcctgMath.Round((double)value,
                                           decimalPlace);
    break;
case "ETPMTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Month_Tax = AcctgMath.Round((double)value,
                                             decimalPlace);
    break;
case "ETMTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.MTD_Tax = AcctgMath.Round((double)value,
                                     decimalPlace);
    break;
case "ETPMTXB" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Month_Taxable = AcctgMath.Round((double)value,
                                                 decimalPlace);
    break;
case "ETMTXBL" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.MTD_Taxable = AcctgMath.Round((double)value,
                                         decimalPlace);
    break;
case "ETPMSUB" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_Month_Subjectto = AcctgMath.Round((double)value,
                                                   decimalPlace);
    break;
case "ETMSUBJ" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.MTD_Subjectto = AcctgMath.Round((double)value,
                                           decimalPlace);
    break;
case "ETTTAX" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Transfer_Tax = AcctgMath.Round((double)value,
                                          decimalPlace);
    break;
case "ETTTXBL" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Transfer_Taxable = AcctgMath.Round((double)value,
                                              decimalPlace);
    break;
case "ETTSUBJ" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Transfer_Subjto = AcctgMath.Round((double)value,
                                             decimalPlace);
    break;
// Operator_Stamp is a plain string and is stored without change.
case "ETOSTMP" : entity.Operator_Stamp = (string)value; break;
// The date code replaces only the year, month and day of DateTimeStamp and keeps its hour, minute
// and second. If the stamp holds 14:30:05, setting ETDSTMP moves it to the new day at 14:30:05.
case "ETDSTMP" :
    // Any time of day on the incoming value is discarded.
    var valueDateStamp = (DateTime)value;
    // This constructor drops milliseconds and gives DateTimeKind.Unspecified, so a stamp set
    // through this mapper never keeps sub-second precision or its original Kind.
    entity.DateTimeStamp = new DateTime(valueDateStamp.Year,
                                        valueDateStamp.Month,
                                        valueDateStamp.Day,
                                        entity.DateTimeStamp.Hour,
                                        entity.DateTimeStamp.Minute,
                                        entity.DateTimeStamp.Second);
    break;
// The time code is the reverse: it keeps the stamp's date and takes hour, minute and second from
// the value. Because each code keeps the other's part, setting ETDSTMP and ETTSTMP in either order
// gives the same combined stamp.
case "ETTSTMP" :
    var valueTimeStamp = (DateTime)value;
    // Any date carried by the incoming time value is ignored.
    entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year,
                                        entity.DateTimeStamp.Month,
                                        entity.DateTimeStamp.Day,
                                        valueTimeStamp.Hour,
                                        valueTimeStamp.Minute,
                                        valueTimeStamp.Second);
    break;
// The SUI hours and weeks use the same rounding as the money fields, with precision taken from
// their own field definitions.
case "ETPQSUH" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_QTD_SUI_Hours = AcctgMath.Round((double)value,
                                                 decimalPlace);
    break;
case "ETQSUIH" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.QTD_SUI_Hours = AcctgMath.Round((double)value,
                                           decimalPlace);
    break;
case "ETPQSUW" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.Prior_QTD_SUI_Weeks = AcctgMath.Round((double)value,
                                                 decimalPlace);
    break;
case "ETQSUIW" :
    decimalPlace = _getFieldDefDelegate(ReverseFieldMappings[fieldName])
                       .NumericDecimalPlaces;
    entity.QTD_SUI_Weeks = AcctgMath.Round((double)value,
                                           decimalPlace);
    break;
// Row identity and version are stored as strings with no conversion; the same two codes form keys
// 16 and 17.
case "ETRWID" : entity.Row_ID = (string)value; break;
case "ETRWVR" : entity.Row_Version = (string)value; break;
            }
        }

        /// <summary>
        /// Reads one value by field code, boxed as the property's own type, and does no rounding or
        /// conversion. It returns null when dataObject isn't a PRMEmployeeTax or the code is
        /// unknown, so a null result doesn't by itself mean the property is null.
        /// </summary>
        public object GetField(object dataObject , string fieldName)
        {
            var entity = dataObject as PRMEmployeeTax;
            object value = null;

            if (entity == null)
                return value;

            switch (fieldName)
            {
                case "ETEMPID" : value = entity.Employee; break;
case "ETLEV" : value = entity.Tax_Level; break;
case "ETTXID" : value = entity.Tax_ID; break;
case "ETAMETH" : value = entity.Adj_Method; break;
case "ETAAMT" : value = entity.Adj_Amount; break;
case "ETFID" : value = entity.Adj_Formula; break;
case "ETRECIP" : value = entity.Reciprocal_Tax; break;
case "ETPYTAX" : value = entity.Prior_Year_Tax; break;
case "ETYTAX" : value = entity.YTD_Tax; break;
case "ETPYTXB" : value = entity.Prior_Year_Taxable; break;
case "ETYTXBL" : value = entity.YTD_Taxable; break;
case "ETPYSUB" : value = entity.Prior_Year_Subjectto; break;
case "ETYSUBJ" : value = entity.YTD_Subjectto; break;
case "ETPQTAX" : value = entity.Prior_Qtr_Tax; break;
case "ETQTAX" : value = entity.QTD_Tax; break;
case "ETPQTXB" : value = entity.Prior_Qtr_Taxable; break;
case "ETQTXBL" : value = entity.QTD_Taxable; break;
case "ETPQSUB" : value = entity.Prior_Qtr_Subjectto; break;
case "ETQSUBJ" : value = entity.QTD_Subjectto; break;
case "ETPMTAX" : value = entity.Prior_Month_Tax; break;
case "ETMTAX" : value = entity.MTD_Tax; break;
case "ETPMTXB" : value = entity.Prior_Month_Taxable; break;
case "ETMTXBL" : value = entity.MTD_Taxable; break;
case "ETPMSUB" : value = entity.Prior_Month_Subjectto; break;
case "ETMSUBJ" : value = entity.MTD_Subjectto; break;
case "ETTTAX" : value = entity.Transfer_Tax; break;
case "ETTTXBL" : value = entity.Transfer_Taxable; break;
case "ETTSUBJ" : value = entity.Transfer_Subjto; break;
case "ETOSTMP" : value = entity.Operator_Stamp; break;
// ETDSTMP and ETTSTMP both return the full DateTimeStamp, date and time together. The caller keeps
// whichever part the code stands for.
case "ETDSTMP" : value = entity.DateTimeStamp; break;
case "ETTSTMP" : value = entity.DateTimeStamp; break;
case "ETPQSUH" : value = entity.Prior_QTD_SUI_Hours; break;
case "ETQSUIH" : value = entity.QTD_SUI_Hours; break;
case "ETPQSUW" : value = entity.Prior_QTD_SUI_Weeks; break;
case "ETQSUIW" : value = entity.QTD_SUI_Weeks; break;
case "ETRWID" : value = entity.Row_ID; break;
case "ETRWVR" : value = entity.Row_Version; break;
            }

            return value;
        }
        /// <summary>
        /// Looks up the field code for an entity property name. A null name throws
        /// ArgumentNullException. An unknown name, including DateTimeStamp, returns null because
        /// TryGetValue leaves the out value at its default.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string fieldName;
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
}
}

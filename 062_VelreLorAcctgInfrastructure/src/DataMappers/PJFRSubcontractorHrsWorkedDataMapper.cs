/*
 * Maps PJFRSubcontractorHrsWorked entities to and from columns such as SHWID and SHHRSWD in the
 * same pattern as the field report mapper. SetField and GetField switch on the column name,
 * GetFields and GetKeyFields describe the columns and the numbered keys, and GetFieldMapping
 * resolves property names through FieldMappings. Unlike the other columns, SHHRSWD is rounded on
 * the way in. Its decimal places come from the field definition that the constructor's delegate
 * returns for the property name, which is found through ReverseFieldMappings. DateTimeStamp backs
 * both system stamp columns.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// DataMapper for PJFRSubcontractorHrsWorked.
    public class PJFRSubcontractorHrsWorkedDataMapper : IEnhancedDataMapper, IDataMapper
    {
        /// <summary>
        /// Supplies the field definition for a property name; SetField reads its
        /// NumericDecimalPlaces when rounding Hours_Worked.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Sub_Hrs_Wrkd_Index","SHWID"},
            {"Subcontract_Index","SHSUBID"},
            {"FR_Sub_Class","SHWCLS"},
            {"Head_Count","SHHDCNT"},
            {"Hours_Worked","SHHRSWD"},
            {"Operator_Stamp","SHSTMP"},
            {"Row_ID","SHRWID"},
            {"Row_Version","SHRWVR"},
        };

        /// <summary>
        /// Column-to-property lookup. SetField depends on it to turn SHHRSWD into Hours_Worked
        /// before asking the delegate for the definition, so without that entry the hours case
        /// throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"SHWID","Sub_Hrs_Wrkd_Index"},
            {"SHSUBID","Subcontract_Index"},
            {"SHWCLS","FR_Sub_Class"},
            {"SHHDCNT","Head_Count"},
            {"SHHRSWD","Hours_Worked"},
            {"SHSTMP","Operator_Stamp"},
            {"SHRWID","Row_ID"},
            {"SHRWVR","Row_Version"},
        };

        public PJFRSubcontractorHrsWorkedDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // Entities without INotifyLoadData are skipped silently, here and in EndLoadData.
            var notifyObject = dataObject as INotifyLoadData;
            if (notifyObject != null)
            {
                notifyObject.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyObject = dataObject as INotifyLoadData;
            if (notifyObject != null)
            {
                notifyObject.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // Ten columns, including SHDSTMP and SHTSTMP, which have no FieldMappings entry
            // because both map onto DateTimeStamp.
            return new List<string>
            {
                "SHWID" // Sub_Hrs_Wrkd_Index
                ,"SHSUBID" // Subcontract_Index
                ,"SHWCLS" // FR_Sub_Class
                ,"SHHDCNT" // Head_Count
                ,"SHHRSWD" // Hours_Worked
                ,"SHSTMP" // Operator_Stamp
                ,"SHDSTMP" // System_Date
                ,"SHTSTMP" // System_Time
                ,"SHRWID" // Row_ID
                ,"SHRWVR" // Row_Version
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Key numbers are sparse. Key 27 orders by subcontract and then by SHWID, and any
            // number not listed throws NotImplementedException.
            var _keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    _keyFields.Add("SHWID");//Sub_Hrs_Wrkd_Index
                    break;
                case 13:
                    _keyFields.Add("SHSUBID");//Subcontract_Index
                    break;
                case 27:
                    _keyFields.Add("SHSUBID");//Subcontract_Index
                    _keyFields.Add("SHWID");//Sub_Hrs_Wrkd_Index
                    break;
                case 48: 
                    _keyFields.Add("SHRWID"); //Row_ID
                    break;
                case 49:
                    _keyFields.Add("SHRWVR"); //Row_Version
                    break;
                default:
                    throw new NotImplementedException();
            }
            return _keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var financialObject = dataObject as PJFRSubcontractorHrsWorked;
            // Only the SHHRSWD case assigns this.
            var decimalPlaces = 0;
            if (financialObject != null)
            {
                switch (fieldName)
                {
                    case "SHWID":
                        financialObject.Sub_Hrs_Wrkd_Index = (double)value;
                        break;
                    case "SHSUBID":
                        financialObject.Subcontract_Index = (double)value;
                        break;
                    case "SHWCLS":
                        financialObject.FR_Sub_Class = (string)value;
                        break;
                    case "SHHDCNT":
                        // The value must be a boxed UInt16; a boxed int or any other numeric type
                        // fails the unboxing cast.
                        financialObject.Head_Count = (UInt16)value;
                        break;
                    case "SHHRSWD":
                        // The delegate is called with "Hours_Worked" and must return a FieldDef,
                        // since its NumericDecimalPlaces is read directly.
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The raw double is rounded before it is stored; with two decimal places,
                        // 7.456 is stored as 7.46.
                        financialObject.Hours_Worked = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "SHSTMP":
                        financialObject.Operator_Stamp = (string)value;
                        break;
                    case "SHDSTMP":
                    {
                        // Takes the date from value while keeping the stamp's hour, minute and
                        // second; fractions of a second are lost.
                        var t = (DateTime)value;
                        financialObject.DateTimeStamp = new DateTime(t.Year, t.Month, t.Day, financialObject.DateTimeStamp.Hour, financialObject.DateTimeStamp.Minute, financialObject.DateTimeStamp.Second);
                    }
                        break;
                    case "SHTSTMP":
                    {
                        // Takes hour, minute and second from value and keeps the stamp's date, so
                        // each stamp column changes only its own half.
                        var t = (DateTime)value;
                        financialObject.DateTimeStamp = new DateTime(financialObject.DateTimeStamp.Year, financialObject.DateTimeStamp.Month, financialObject.DateTimeStamp.Day, t.Hour, t.Minute, t.Second);
                    }
                        break;
                    case "SHRWID":
                        financialObject.Row_ID = (string)value; // Row_ID
                        break;
                    case "SHRWVR":
                        financialObject.Row_Version = (string)value; // Row_Version
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var tranObject = dataObject as PJFRSubcontractorHrsWorked;
            // Null is returned for a wrong object type or an unrecognised column name.
            object retvalue = null;
            if (tranObject != null)
            switch (fieldName)
            {
                case "SHWID":
                    retvalue = tranObject.Sub_Hrs_Wrkd_Index;
                    break;
                case "SHSUBID":
                    retvalue = tranObject.Subcontract_Index;
                    break;
                case "SHWCLS":
                    retvalue = tranObject.FR_Sub_Class;
                    break;
                case "SHHDCNT":
                    retvalue = tranObject.Head_Count;
                    break;
                case "SHHRSWD":
                    retvalue = tranObject.Hours_Worked;
                    break;
                case "SHSTMP":
                    retvalue = tranObject.Operator_Stamp;
                    break;
                // Both stamp columns return the whole DateTimeStamp.
                case "SHDSTMP":
                    retvalue = tranObject.DateTimeStamp;
                    break;
                case "SHTSTMP":
                    retvalue = tranObject.DateTimeStamp;
                    break;
                case "SHRWID":
                    retvalue = tranObject.Row_ID;
                    break;
                case "SHRWVR":
                    retvalue = tranObject.Row_Version;
                    break;
            }
            return retvalue;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldName;
            // Returns null for names without an entry, including DateTimeStamp; only a null name
            // throws.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}

/*
 * Translates between PJFRFieldReport objects and named record columns such as FRID or FRJOB, so a
 * generic data layer can read and write the entity one column at a time. SetField and GetField
 * switch on the column name and cast each boxed value to the property's type. GetFields lists
 * every column the mapper handles, GetKeyFields gives the ordered columns for each numbered key,
 * and GetFieldMapping turns a property name into its column through FieldMappings. The two system
 * stamp columns share one DateTimeStamp property, so writing them merges a date part or a time
 * part into it. BeginLoadData and EndLoadData forward to the entity only when it implements
 * INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// DataMapper for PJFRFieldReport.
    public class PJFRFieldReportDataMapper : IEnhancedDataMapper, IDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Property-name-to-column lookup used by GetFieldMapping. It has no entries for FRDSTMP
        /// and FRTSTMP, which exist only as columns backed by DateTimeStamp.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Field_Report_Index","FRID"},
            {"Job","FRJOB"},
            {"Finalized","FRFIN"},
            {"Description","FRDESC"},
            {"Date","FRDATE"},
            {"FR_Type","FRTYPE"},
            {"Number","FRNUM"},
            {"Start_Logging","FRLOG"},
            {"Created_By","FRCRBY"},
            {"Created_Date","FRCRDTE"},
            {"Created_Time","FRCRTME"},
            {"Operator_Stamp","FRSTMP"},
            {"Row_ID","FRRWID"},
            {"Row_Version","FRRWVR"},
        };

        /// <summary>
        /// Inverse of FieldMappings, from column to property name, with the same fourteen pairs; a
        /// column added or renamed in one dictionary needs the matching change in the other.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"FRID","Field_Report_Index"},
            {"FRJOB","Job"},
            {"FRFIN","Finalized"},
            {"FRDESC","Description"},
            {"FRDATE","Date"},
            {"FRTYPE","FR_Type"},
            {"FRNUM","Number"},
            {"FRLOG","Start_Logging"},
            {"FRCRBY","Created_By"},
            {"FRCRDTE","Created_Date"},
            {"FRCRTME","Created_Time"},
            {"FRSTMP","Operator_Stamp"},
            {"FRRWID","Row_ID"},
            {"FRRWVR","Row_Version"},
        };

        public PJFRFieldReportDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are passed over without error, so this
            // call does nothing for plain entities.
            var notifyObject = dataObject as INotifyLoadData;
            if (notifyObject != null)
            {
                notifyObject.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            // Counterpart of BeginLoadData, and likewise does nothing for entities without
            // INotifyLoadData.
            var notifyObject = dataObject as INotifyLoadData;
            if (notifyObject != null)
            {
                notifyObject.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // Sixteen columns, two more than FieldMappings holds, because FRDSTMP and FRTSTMP both
            // read and write the single DateTimeStamp property. A new list is built on every call.
            return new List<string>
            {
                "FRID" // Field_Report_Index
                ,"FRJOB" // Job
                ,"FRFIN" // Finalized
                ,"FRDESC" // Description
                ,"FRDATE" // Date
                ,"FRTYPE" // FR_Type
                ,"FRNUM" // Number
                ,"FRLOG" // Start_Logging
                ,"FRCRBY" // Created_By
                ,"FRCRDTE" // Created_Date
                ,"FRCRTME" // Created_Time
                ,"FRSTMP" // Operator_Stamp
                ,"FRDSTMP" // System_Date
                ,"FRTSTMP" // System_Time
                ,"FRRWID" // Row_ID
                ,"FRRWVR" // Row_Version
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Each numbered key yields its columns in order. Key 1 is the composite of Job, Date,
            // Type and Number, and key 19 orders by Date, Job, then FRID. The numbers are sparse,
            // and any number not listed throws NotImplementedException rather than returning an
            // empty list.
            var _keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    _keyFields.Add("FRID");//Field_Report_Index
                    break;
                case 1:
                    _keyFields.Add("FRJOB");//Job
                    _keyFields.Add("FRDATE");//Date
                    _keyFields.Add("FRTYPE");//FR_Type
                    _keyFields.Add("FRNUM");//Number
                    break;
                case 2:
                    _keyFields.Add("FRDATE");//Date
                    break;
                case 3:
                    _keyFields.Add("FRTYPE");//FR_Type
                    break;
                case 4:
                    _keyFields.Add("FRNUM");//Number
                    break;
                case 5:
                    _keyFields.Add("FRJOB");//Job
                    break;
                case 17:
                    _keyFields.Add("FRCRDTE");//Created_Date
                    _keyFields.Add("FRCRTME");//Created_Time
                    break;
                case 19:
                    _keyFields.Add("FRDATE");//Date
                    _keyFields.Add("FRJOB");//Job
                    _keyFields.Add("FRID");//Field_Report_Index
                    break;
                case 32:
                    _keyFields.Add("FRRWID"); //Row_ID
                    break;
                case 33:
                    _keyFields.Add("FRRWVR"); //Row_Version
                    break;
                default:
                    throw new NotImplementedException();
            }
            return _keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // Anything that is not a PJFRFieldReport, and any column name not listed below, is
            // ignored without error.
            var financialObject = dataObject as PJFRFieldReport;
            if (financialObject != null)
            {
                // Each case unboxes value straight to the property type, so the boxed value must
                // already be exactly that type. A DBNull throws InvalidCastException on every
                // column except the two created-date columns, which turn DBNull into null.
                switch (fieldName)
                {
                    case "FRID":
                        financialObject.Field_Report_Index = (double)value;
                        break;
                    case "FRJOB":
                        financialObject.Job = (string)value;
                        break;
                    case "FRFIN":
                        financialObject.Finalized = (bool)value;
                        break;
                    case "FRDESC":
                        financialObject.Description = (string)value;
                        break;
                    case "FRDATE":
                        financialObject.Date = (DateTime)value;
                        break;
                    case "FRTYPE":
                        financialObject.FR_Type = (string)value;
                        break;
                    case "FRNUM":
                        financialObject.Number = (string)value;
                        break;
                    case "FRLOG":
                        financialObject.Start_Logging = (bool)value;
                        break;
                    case "FRCRBY":
                        financialObject.Created_By = (string)value;
                        break;
                    case "FRCRDTE":
                        // Created_Date is nullable, so a database null becomes null instead of
                        // failing the cast below.
                        if (value is DBNull)
                        {
                            financialObject.Created_Date = null;
                        }
                        else
                        {
                            financialObject.Created_Date = (DateTime?)value;
                        }
                        break;
                    case "FRCRTME":
                        // Uses the same DBNull handling as FRCRDTE, for the nullable Created_Time.
                        if (value is DBNull)
                        {
                            financialObject.Created_Time = null;
                        }
                        else
                        {
                            financialObject.Created_Time = (DateTime?)value;
                        }
                        break;
                    case "FRSTMP":
                        financialObject.Operator_Stamp = (string)value;
                        break;
                    case "FRDSTMP":
                    {
                        // Keeps the time of day already in DateTimeStamp and takes only the
                        // calendar date from value. For example, a stamp at 08:15:00 written with
                        // a value dated on another day moves to that day, still at 08:15:00.
                        // Fractions of a second are dropped because only hours, minutes and
                        // seconds are copied.
                        var t = (DateTime)value;
                        financialObject.DateTimeStamp = new DateTime(t.Year, t.Month, t.Day, financialObject.DateTimeStamp.Hour, financialObject.DateTimeStamp.Minute, financialObject.DateTimeStamp.Second);
                    }
                        break;
                    case "FRTSTMP":
                    {
                        // Mirrors FRDSTMP: the stamp keeps its date and takes hour, minute and
                        // second from value, so a value of 14:30:45 gives the existing date at
                        // 14:30:45. The two stamp columns can be set in either order, since each
                        // writes only its own half.
                        var t = (DateTime)value;
                        financialObject.DateTimeStamp = new DateTime(financialObject.DateTimeStamp.Year, financialObject.DateTimeStamp.Month, financialObject.DateTimeStamp.Day, t.Hour, t.Minute, t.Second);
                    }
                        break;
                    case "FRRWID":
                        financialObject.Row_ID = (string)value; // Row_ID
                        break;
                    case "FRRWVR":
                        financialObject.Row_Version = (string)value; // Row_Version
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var tranObject = dataObject as PJFRFieldReport;
            // Stays null for an object of another type or an unknown column name.
            object retvalue = null;
            if (tranObject != null)
            switch (fieldName)
            {
                case "FRID":
                    retvalue = tranObject.Field_Report_Index;
                    break;
                case "FRJOB":
                    retvalue = tranObject.Job;
                    break;
                case "FRFIN":
                    retvalue = tranObject.Finalized;
                    break;
                case "FRDESC":
                    retvalue = tranObject.Description;
                    break;
                case "FRDATE":
                    retvalue = tranObject.Date;
                    break;
                case "FRTYPE":
                    retvalue = tranObject.FR_Type;
                    break;
                case "FRNUM":
                    retvalue = tranObject.Number;
                    break;
                case "FRLOG":
                    retvalue = tranObject.Start_Logging;
                    break;
                case "FRCRBY":
                    retvalue = tranObject.Created_By;
                    break;
                case "FRCRDTE":
                    retvalue = tranObject.Created_Date;
                    break;
                case "FRCRTME":
                    retvalue = tranObject.Created_Time;
                    break;
                case "FRSTMP":
                    retvalue = tranObject.Operator_Stamp;
                    break;
                // Both system stamp columns return the full DateTimeStamp, date and time together,
                // rather than just their own half.
                case "FRDSTMP":
                    retvalue = tranObject.DateTimeStamp;
                    break;
                case "FRTSTMP":
                    retvalue = tranObject.DateTimeStamp;
                    break;
                case "FRRWID":
                    retvalue = tranObject.Row_ID;
                    break;
                case "FRRWVR":
                    retvalue = tranObject.Row_Version;
                    break;
            }
            return retvalue;
        }

        public string GetFieldMapping(string propertyName)
        {
            // A null name throws here, while an unknown name only returns null below.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldName;
            // TryGetValue leaves fieldName null on a miss, so callers get null for properties such
            // as DateTimeStamp that have no entry here.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}

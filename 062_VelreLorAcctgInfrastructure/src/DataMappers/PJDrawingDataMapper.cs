/*
 * Translates between a PJDrawing entity and the drawing table's column codes, such as DRID and
 * DRJOB, for the IDataMapper contract. SetField writes one column onto the entity and GetField
 * reads one back, both switching on the column code. GetFields names every column the mapper
 * handles, and GetKeyFields gives the ordered column list of each numbered key. Most columns map
 * one-to-one to a property, but DRDSTMP and DRTSTMP both feed the single DateTimeStamp property:
 * one supplies its date part, the other its time part. BeginLoadData and EndLoadData only forward
 * to the object's INotifyLoadData hooks, so any bracketing of SetField calls between them is left
 * to the caller.
 */
using System;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Keeps no entity between calls, because the entity is passed into each method, so one
    /// instance can serve many PJDrawing objects.
    /// </summary>
    public class PJDrawingDataMapper : IDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps property name to column code and is read by GetFieldMapping. Keys use the default
        /// case-sensitive comparer, so "drawing_index" finds nothing. DateTimeStamp has no entry
        /// because it spans two columns, DRDSTMP and DRTSTMP.
        /// </summary>
        public System.Collections.Generic.Dictionary<String, String> FieldMappings = new System.Collections.Generic.Dictionary<String, String>()
        {
            { "Drawing_Index", "DRID" },
            { "Job_Index", "DRJOB" },
            { "Discipline", "DRDISC" },
            { "Number", "DRNUM" },
            { "Number_Sort_Key", "DRSORTN" },
            { "Draw_Revision", "DRREV" },
            { "Draw_Revision_Sort_Key", "DRSORTR" },
            { "Sketch", "DRSKTCH" },
            { "Sketch_Sort_Key", "DRSORTS" },
            { "Date", "DRDATE" },
            { "Drawing_Title", "DRTITLE" },
            { "Current", "DRCUR" },
            { "Comments", "DRCMNTS" },
            { "Cost_Impact", "DRCOST" },
            { "Amount", "DRAMT" },
            { "Schedule_Impact", "DRSCHED" },
            { "Time", "DRTIME" },
            { "Source_Type", "DRSRC" },
            { "Source_Number", "DRSRCN" },
            { "Source_Date", "DRSRCDT" },
            { "Source_Received_Date", "DRRECDT" },
            { "Percent_Complete", "DRPCT" },
            { "Status", "DRSTAT" },
            { "Status_Date", "DRSTDT" },
            { "Approved", "DRAPRVD" },
            { "Approved_Date", "DRAPDT" },
            { "Size", "DRSIZE" },
            { "Scale", "DRSCALE" },
            { "Area", "DRAREA" },
            { "Misc_1", "DRMISC1" },
            { "Misc_2", "DRMISC2" },
            { "Operator_Stamp", "DROSTMP" },
            { "Row_ID", "DRRWID" },
            { "Row_Version", "DRRWVR" }
        };

        /// <summary>
        /// Holds the inverse of FieldMappings, from column code to property name. An edit to one
        /// table needs the matching edit in the other, since nothing here keeps them in step. Like
        /// FieldMappings, it has no DRDSTMP or DRTSTMP entry.
        /// </summary>
        public System.Collections.Generic.Dictionary<String, String> ReverseFieldMappings = new System.Collections.Generic.Dictionary<String, String>()
        {
            { "DRID", "Drawing_Index" },
            { "DRJOB", "Job_Index" },
            { "DRDISC", "Discipline" },
            { "DRNUM", "Number" },
            { "DRSORTN", "Number_Sort_Key" },
            { "DRREV", "Draw_Revision" },
            { "DRSORTR", "Draw_Revision_Sort_Key" },
            { "DRSKTCH", "Sketch" },
            { "DRSORTS", "Sketch_Sort_Key" },
            { "DRDATE", "Date" },
            { "DRTITLE", "Drawing_Title" },
            { "DRCUR", "Current" },
            { "DRCMNTS", "Comments" },
            { "DRCOST", "Cost_Impact" },
            { "DRAMT", "Amount" },
            { "DRSCHED", "Schedule_Impact" },
            { "DRTIME", "Time" },
            { "DRSRC", "Source_Type" },
            { "DRSRCN", "Source_Number" },
            { "DRSRCDT", "Source_Date" },
            { "DRRECDT", "Source_Received_Date" },
            { "DRPCT", "Percent_Complete" },
            { "DRSTAT", "Status" },
            { "DRSTDT", "Status_Date" },
            { "DRAPRVD", "Approved" },
            { "DRAPDT", "Approved_Date" },
            { "DRSIZE", "Size" },
            { "DRSCALE", "Scale" },
            { "DRAREA", "Area" },
            { "DRMISC1", "Misc_1" },
            { "DRMISC2", "Misc_2" },
            { "DROSTMP", "Operator_Stamp" },
            { "DRRWID", "Row_ID" },
            { "DRRWVR", "Row_Version" }
        };

        /// <summary>
        /// Stores the FieldDef lookup; the two mapping tables are built by field initializers, not
        /// here.
        /// </summary>
        public PJDrawingDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards to INotifyLoadData.BeginLoadData when the object implements it, and does
        /// nothing otherwise, including for null, which fails the is test.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).BeginLoadData();
            }
        }

        /// <summary>
        /// Uses the same type test as BeginLoadData, so an object that skips one call skips the
        /// other too.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
           if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).EndLoadData();
            }
        }

        /// <summary>
        /// Lists 36 columns: the 34 of FieldMappings plus DRDSTMP and DRTSTMP, placed between
        /// DROSTMP and DRRWID. A new list is built on each call, so a caller may change it without
        /// affecting later calls.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            return new System.Collections.Generic.List<string>() { "DRID", "DRJOB", "DRDISC", "DRNUM", "DRSORTN", "DRREV", "DRSORTR", "DRSKTCH", "DRSORTS", "DRDATE", "DRTITLE", "DRCUR", "DRCMNTS", "DRCOST", "DRAMT", "DRSCHED", "DRTIME", "DRSRC", "DRSRCN", "DRSRCDT", "DRRECDT", "DRPCT", "DRSTAT", "DRSTDT", "DRAPRVD", "DRAPDT", "DRSIZE", "DRSCALE", "DRAREA", "DRMISC1", "DRMISC2", "DROSTMP", "DRDSTMP", "DRTSTMP", "DRRWID", "DRRWVR" };
        }

        /// <summary>
        /// Returns the columns of one numbered key in key order. Only keys 0, 20 to 25, 29, 89 and
        /// 90 are known; any other number throws NotImplementedException rather than returning an
        /// empty list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();

            switch (keyNum)
            {
                // Key 0 is the drawing id alone.
                case 0:
                    fields.Add("DRID");
                    break;
                // Keys 20 to 25 all start with DRJOB and end with DRSORTN, DRDATE, DRSORTR and
                // DRSKTCH, differing only in the columns placed between; key 20 places none. They
                // use the sort-key columns rather than DRNUM or DRREV, so ordering follows the
                // stored sort keys.
                case 20:
                    fields.Add("DRJOB");
                    fields.Add("DRSORTN");
                    fields.Add("DRDATE");
                    fields.Add("DRSORTR");
                    fields.Add("DRSKTCH");
                    break;
                // Same as key 20, with DRDISC inserted after the job.
                case 21:
                    fields.Add("DRJOB");
                    fields.Add("DRDISC");
                    fields.Add("DRSORTN");
                    fields.Add("DRDATE");
                    fields.Add("DRSORTR");
                    fields.Add("DRSKTCH");
                    break;
                // Same as key 20, with DRCUR inserted after the job.
                case 22:
                    fields.Add("DRJOB");
                    fields.Add("DRCUR");
                    fields.Add("DRSORTN");
                    fields.Add("DRDATE");
                    fields.Add("DRSORTR");
                    fields.Add("DRSKTCH");
                    break;
                // Combines keys 21 and 22: the job, then DRDISC, then DRCUR, then the shared tail.
                case 23:
                    fields.Add("DRJOB");
                    fields.Add("DRDISC");
                    fields.Add("DRCUR");
                    fields.Add("DRSORTN");
                    fields.Add("DRDATE");
                    fields.Add("DRSORTR");
                    fields.Add("DRSKTCH");
                    break;
                // The job, then DRSRC and DRSRCN, then DRDISC ahead of the shared tail.
                case 24:
                    fields.Add("DRJOB");
                    fields.Add("DRSRC");
                    fields.Add("DRSRCN");
                    fields.Add("DRDISC");
                    fields.Add("DRSORTN");
                    fields.Add("DRDATE");
                    fields.Add("DRSORTR");
                    fields.Add("DRSKTCH");
                    break;
                // The job, then DRSTAT and DRDISC ahead of the shared tail.
                case 25:
                    fields.Add("DRJOB");
                    fields.Add("DRSTAT");
                    fields.Add("DRDISC");
                    fields.Add("DRSORTN");
                    fields.Add("DRDATE");
                    fields.Add("DRSORTR");
                    fields.Add("DRSKTCH");
                    break;
                // Key 29 is the job column alone, with no sort tail.
                case 29:
                    fields.Add("DRJOB");
                    break;
                // Keys 89 and 90 each hold one row column: DRRWID and DRRWVR.
                case 89:
                    fields.Add("DRRWID");
                    break;
                case 90:
                    fields.Add("DRRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Writes one column value onto a PJDrawing and silently ignores other object types and
        /// unknown column names. Each branch casts value directly, so the boxed type must match
        /// exactly: a boxed Double for DRID, a Boolean for DRCUR, a UInt16 for DRPCT. A boxed int
        /// for DRID, or null for any value-type column, throws. String columns accept null and
        /// store it.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is VelreLor.AccountingCore.Entities.PJDrawing)
            {
                var entityTyped = dataObject as VelreLor.AccountingCore.Entities.PJDrawing;

                switch (fieldName)
                {
                    case "DRID":
                        entityTyped.Drawing_Index = (Double)value;
                        break;
                    case "DRJOB":
                        entityTyped.Job_Index = (Double)value;
                        break;
                    case "DRDISC":
                        entityTyped.Discipline = (String)value;
                        break;
                    case "DRNUM":
                        entityTyped.Number = (String)value;
                        break;
                    case "DRSORTN":
                        entityTyped.Number_Sort_Key = (String)value;
                        break;
                    case "DRREV":
                        entityTyped.Draw_Revision = (String)value;
                        break;
                    case "DRSORTR":
                        entityTyped.Draw_Revision_Sort_Key = (String)value;
                        break;
                    case "DRSKTCH":
                        entityTyped.Sketch = (String)value;
                        break;
                    case "DRSORTS":
                        entityTyped.Sketch_Sort_Key = (String)value;
                        break;
                    case "DRDATE":
                        // Because is binds tighter than ==, this reads (value is DBNull) == false,
                        // which is true for every value except DBNull. DBNull therefore becomes
                        // null, and null also gives null through the nullable cast. A DateTime is
                        // stored, and anything else, such as a string, throws
                        // InvalidCastException.
                        if (value is DateTime || value is DBNull == false)
                        {
							entityTyped.Date = (DateTime?)value;
                        }
						else
						{
							entityTyped.Date = null;
						}
                        break;
                    case "DRTITLE":
                        entityTyped.Drawing_Title = (String)value;
                        break;
                    case "DRCUR":
                        entityTyped.Current = (Boolean)value;
                        break;
                    case "DRCMNTS":
                        entityTyped.Comments = (String)value;
                        break;
                    case "DRCOST":
                        entityTyped.Cost_Impact = (Boolean)value;
                        break;
                    case "DRAMT":
                        entityTyped.Amount = (String)value;
                        break;
                    case "DRSCHED":
                        entityTyped.Schedule_Impact = (Boolean)value;
                        break;
                    case "DRTIME":
                        entityTyped.Time = (String)value;
                        break;
                    case "DRSRC":
                        entityTyped.Source_Type = (String)value;
                        break;
                    case "DRSRCN":
                        entityTyped.Source_Number = (String)value;
                        break;
                    case "DRSRCDT":
                        // Applies the same DBNull-to-null rule as DRDATE.
                        if (value is DateTime || value is DBNull == false)
                        {
							entityTyped.Source_Date = (DateTime?)value;
                        }
						else
						{
							entityTyped.Source_Date = null;
						}
                        break;
                    case "DRRECDT":
                        // Applies the same DBNull-to-null rule as DRDATE.
                        if (value is DateTime || value is DBNull == false)
                        {
							entityTyped.Source_Received_Date = (DateTime?)value;
                        }
						else
						{
							entityTyped.Source_Received_Date = null;
						}
                        break;
                    case "DRPCT":
						// Unboxing needs a boxed UInt16; a boxed int or short holding the same
						// number throws InvalidCastException.
						entityTyped.Percent_Complete = (UInt16)value;
                        break;
                    case "DRSTAT":
                        entityTyped.Status = (String)value;
                        break;
                    case "DRSTDT":
                        // Applies the same DBNull-to-null rule as DRDATE.
                        if (value is DateTime || value is DBNull == false)
                        {
							entityTyped.Status_Date = (DateTime?)value;
                        }
						else
						{
							entityTyped.Status_Date = null;
						}
                        break;
                    case "DRAPRVD":
                        entityTyped.Approved = (Boolean)value;
                        break;
                    case "DRAPDT":
                        // Applies the same DBNull-to-null rule as DRDATE.
                        if (value is DateTime || value is DBNull == false)
                        {
							entityTyped.Approved_Date = (DateTime?)value;
                        }
						else
						{
							entityTyped.Approved_Date = null;
						}
                        break;
                    case "DRSIZE":
                        entityTyped.Size = (String)value;
                        break;
                    case "DRSCALE":
                        entityTyped.Scale = (String)value;
                        break;
                    case "DRAREA":
                        entityTyped.Area = (String)value;
                        break;
                    case "DRMISC1":
                        entityTyped.Misc_1 = (String)value;
                        break;
                    case "DRMISC2":
                        entityTyped.Misc_2 = (String)value;
                        break;
                    case "DROSTMP":
                        entityTyped.Operator_Stamp = (String)value;
                        break;
                    // Replaces only the year, month and day, and keeps the stamp's current hour,
                    // minute and second, so DRDSTMP and DRTSTMP can arrive in either order and
                    // still combine. The rebuild drops any milliseconds, and the result's Kind is
                    // Unspecified.
                    case "DRDSTMP":
                        DateTime stampDateValue = (DateTime)value;
                        entityTyped.DateTimeStamp = new DateTime(stampDateValue.Year, stampDateValue.Month, stampDateValue.Day,
                            entityTyped.DateTimeStamp.Hour, entityTyped.DateTimeStamp.Minute, entityTyped.DateTimeStamp.Second);
                        break;
                    // Keeps the stamp's date and takes only the hour, minute and second from the
                    // value. For example, a stamp at 08:15:30 and a value at 17:45:10 give the
                    // stamp's own day at 17:45:10.
                    case "DRTSTMP":
                        DateTime stampTimeValue = (DateTime)value;
                        entityTyped.DateTimeStamp = new DateTime(entityTyped.DateTimeStamp.Year, entityTyped.DateTimeStamp.Month, entityTyped.DateTimeStamp.Day, 
							stampTimeValue.Hour, stampTimeValue.Minute, stampTimeValue.Second);
                        break;
                    case "DRRWID":
                        entityTyped.Row_ID = (String)value;
                        break;
                    case "DRRWVR":
                        entityTyped.Row_Version = (String)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one column from a PJDrawing and returns it boxed. Null comes back for other object
        /// types, for unknown column names, and for string or nullable properties that hold null,
        /// so a null result does not tell these cases apart.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object result = null;

            if (dataObject is VelreLor.AccountingCore.Entities.PJDrawing)
            {
                var entityTyped = dataObject as VelreLor.AccountingCore.Entities.PJDrawing;

                switch (fieldName)
                {
                    case "DRID":
                        result = entityTyped.Drawing_Index;
                        break;
                    case "DRJOB":
                        result = entityTyped.Job_Index;
                        break;
                    case "DRDISC":
                        result = entityTyped.Discipline;
                        break;
                    case "DRNUM":
                        result = entityTyped.Number;
                        break;
                    case "DRSORTN":
                        result = entityTyped.Number_Sort_Key;
                        break;
                    case "DRREV":
                        result = entityTyped.Draw_Revision;
                        break;
                    case "DRSORTR":
                        result = entityTyped.Draw_Revision_Sort_Key;
                        break;
                    case "DRSKTCH":
                        result = entityTyped.Sketch;
                        break;
                    case "DRSORTS":
                        result = entityTyped.Sketch_Sort_Key;
                        break;
                    // Returns the nullable date as is, so an empty date comes back as null, not
                    // DBNull, even though SetField accepted DBNull for it.
                    case "DRDATE":
                        result = entityTyped.Date;
                        break;
                    case "DRTITLE":
                        result = entityTyped.Drawing_Title;
                        break;
                    case "DRCUR":
                        result = entityTyped.Current;
                        break;
                    case "DRCMNTS":
                        result = entityTyped.Comments;
                        break;
                    case "DRCOST":
                        result = entityTyped.Cost_Impact;
                        break;
                    case "DRAMT":
                        result = entityTyped.Amount;
                        break;
                    case "DRSCHED":
                        result = entityTyped.Schedule_Impact;
                        break;
                    case "DRTIME":
                        result = entityTyped.Time;
                        break;
                    case "DRSRC":
                        result = entityTyped.Source_Type;
                        break;
                    case "DRSRCN":
                        result = entityTyped.Source_Number;
                        break;
                    case "DRSRCDT":
                        result = entityTyped.Source_Date;
                        break;
                    case "DRRECDT":
                        result = entityTyped.Source_Received_Date;
                        break;
                    case "DRPCT":
                        result = entityTyped.Percent_Complete;
                        break;
                    case "DRSTAT":
                        result = entityTyped.Status;
                        break;
                    case "DRSTDT":
                        result = entityTyped.Status_Date;
                        break;
                    case "DRAPRVD":
                        result = entityTyped.Approved;
                        break;
                    case "DRAPDT":
                        result = entityTyped.Approved_Date;
                        break;
                    case "DRSIZE":
                        result = entityTyped.Size;
                        break;
                    case "DRSCALE":
                        result = entityTyped.Scale;
                        break;
                    case "DRAREA":
                        result = entityTyped.Area;
                        break;
                    case "DRMISC1":
                        result = entityTyped.Misc_1;
                        break;
                    case "DRMISC2":
                        result = entityTyped.Misc_2;
                        break;
                    case "DROSTMP":
                        result = entityTyped.Operator_Stamp;
                        break;
                    // Both stamp columns return the whole DateTimeStamp, so DRDSTMP also carries
                    // the time and DRTSTMP the date.
                    case "DRDSTMP":
                    case "DRTSTMP":
                        result = entityTyped.DateTimeStamp;
                        break;
                    case "DRRWID":
                        result = entityTyped.Row_ID;
                        break;
                    case "DRRWVR":
                        result = entityTyped.Row_Version;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
  
        /// <summary>
        /// Looks up the column code for a property name in FieldMappings; for example,
        /// "Drawing_Index" gives "DRID". Null throws ArgumentNullException. A name with no entry,
        /// DateTimeStamp included, returns null, because TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string returnValue;

            FieldMappings.TryGetValue(propertyName, out returnValue);

            return returnValue;  
        }
    }
}

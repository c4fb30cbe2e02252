/*
 * Copies values between PJRFI objects and thirty named columns, column by column, on top of the
 * notes-and-attachments base for PJRFI keyed by PJRFIKey. SetField and GetField switch on the
 * column name, and the five date columns turn DBNull into a null property. Two stamp columns share
 * one DateTimeStamp property, the first holding its date and the second its time. GetKeyFields
 * defines four keys. FieldMappings and ReverseFieldMappings translate property names to column
 * names and back, and GetFieldMapping looks up a column by property name.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJRFIDataMapper : DataMapperNotesAndAttachmentsBase<PJRFI, PJRFIKey>, IEnhancedDataMapper
    {
        /// <summary>
        /// Holds the delegate passed to the constructor, which looks up a FieldDef by name. No
        /// member shown here reads it.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Stores the delegate as given, without checking it for null.
        /// </summary>
        public PJRFIDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        #region IDataMapper Members

        /// <summary>
        /// Forwards to INotifyLoadData when the object implements it and otherwise does nothing.
        /// EndLoadData follows the same rule.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.EndLoadData();
            }
        }

        /// <summary>
        /// Lists all thirty columns, including both stamp columns, and builds a new list on each
        /// call. FieldMappings has only twenty-eight entries, because the two stamp columns have no
        /// single property of their own.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "RID",
                "RJOB",
                "RNUM",
                "RDATE",
                "RCLOSE",
                "RSUB",
                "RURGEN",
                "RDRAW",
                "RSS",
                "RQUEST",
                "RREQDT",
                "RRECNUM",
                "RSCHIMP",
                "RTIME",
                "RCOST",
                "RAMT",
                "RANS",
                "RSTAT",
                "RANSDT",
                "RRETDT",
                "RFWDDT",
                "RCC",
                "RFRWD",
                "RSRTNUM",
                "RCEID",
                "ROPSTMP",
                "RDTSTMP",
                "RTMSTMP",
                "RRWID",
                "RRWVR"
            };
        }

        /// <summary>
        /// Four key numbers are defined: 0 is the RFI index, 4 is the job with the sort key in that
        /// order, and 83 and 84 are the row id and row version.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("RID");
                    break;
                case 4:
                    fields.Add("RJOB");
                    fields.Add("RSRTNUM");
                    break;
                case 83:
                    fields.Add("RRWID");
                    break;
                case 84:
                    fields.Add("RRWVR");
                    break;
                default:
                    // Any other key number, including 1 to 3, throws rather than returning an
                    // empty list.
                    throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// An object that isn't a PJRFI, or an unknown column name, is ignored silently. For
        /// columns other than the five dates, a DBNull value fails the cast and throws
        /// InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PJRFI;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "RID":
                        dataObj.RFI_Index = (double)value;
                        break;
                    case "RJOB":
                        dataObj.Job_Index = (double)value;
                        break;
                    case "RNUM":
                        dataObj.Number = (string)value;
                        break;
                    case "RDATE":
                        // DBNull is tested first because casting DBNull to DateTime? throws. A
                        // null reference or a boxed DateTime passes the cast and sets null or that
                        // date. The other four date columns follow the same pattern.
                        if (value is DBNull)
                            dataObj.Date = null;
                        else
                            dataObj.Date = (DateTime?)value;
                        break;
                    case "RCLOSE":
                        // The flag columns cast straight to bool, so they need a boxed bool and
                        // not a number or DBNull.
                        dataObj.Closed = (bool)value;
                        break;
                    case "RSUB":
                        dataObj.Subject = (string)value;
                        break;
                    case "RURGEN":
                        dataObj.Urgency = (string)value;
                        break;
                    case "RDRAW":
                        dataObj.Drawing_Reference = (string)value;
                        break;
                    case "RSS":
                        dataObj.Spec_Section = (string)value;
                        break;
                    case "RQUEST":
                        dataObj.Question = (string)value;
                        break;
                    case "RREQDT":
                        if (value is DBNull)
                            dataObj.Required_Date = null;
                        else
                            dataObj.Required_Date = (DateTime?)value;
                        break;
                    case "RRECNUM":
                        dataObj.Received_Number = (string)value;
                        break;
                    case "RSCHIMP":
                        dataObj.Schedule_Impact = (bool)value;
                        break;
                    case "RTIME":
                        dataObj.Time = (string)value;
                        break;
                    case "RCOST":
                        dataObj.Cost_Impact = (bool)value;
                        break;
                    case "RAMT":
                        dataObj.Amount = (string)value;
                        break;
                    case "RANS":
                        dataObj.Answer = (string)value;
                        break;
                    case "RSTAT":
                        dataObj.RFI_Status = (string)value;
                        break;
                    case "RANSDT":
                        if (value is DBNull)
                            dataObj.Answered_Date = null;
                        else
                            dataObj.Answered_Date = (DateTime?)value;
                        break;
                    case "RRETDT":
                        if (value is DBNull)
                            dataObj.Returned_Date = null;
                        else
                            dataObj.Returned_Date = (DateTime?)value;
                        break;
                    case "RFWDDT":
                        if (value is DBNull)
                            dataObj.Forwarded_Date = null;
                        else
                            dataObj.Forwarded_Date = (DateTime?)value;
                        break;
                    case "RCC":
                        dataObj.CC_Field = (string)value;
                        break;
                    case "RFRWD":
                        dataObj.Forward_Field = (string)value;
                        break;
                    case "RSRTNUM":
                        dataObj.RNUM_Sort_Key = (string)value;
                        break;
                    case "RCEID":
                        dataObj.Change_Request_Index = (double)value;
                        break;
                    case "ROPSTMP":
                        dataObj.Operator_Stamp = (string)value;
                        break;
                    case "RDTSTMP":
                        // Keeps the time of day already held and takes only the year, month and
                        // day from the value. For example, a held time of 09:15:40 survives, and
                        // any milliseconds become zero. Unlike the date columns above, DBNull is
                        // not handled here and throws.
                        var newDate = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(newDate.Year, newDate.Month, newDate.Day,
                            dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    case "RTMSTMP":
                        // Keeps the held date and takes the hour, minute and second from the
                        // value, so setting both stamp columns in either order gives the same full
                        // stamp.
                        var newTimeStamp = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month,
                            dataObj.DateTimeStamp.Day, newTimeStamp.Hour, newTimeStamp.Minute, newTimeStamp.Second);
                        break;
                    case "RRWID":
                        dataObj.Row_ID = (string)value;
                        break;
                    case "RRWVR":
                        dataObj.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns each property boxed. An unset nullable date comes back as a null reference,
        /// which looks the same as the null returned for an unknown column or an object of another
        /// type.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PJRFI;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "RID":
                        return dataObj.RFI_Index;
                    case "RJOB":
                        return dataObj.Job_Index;
                    case "RNUM":
                        return dataObj.Number;
                    case "RDATE":
                        return dataObj.Date;
                    case "RCLOSE":
                        return dataObj.Closed;
                    case "RSUB":
                        return dataObj.Subject;
                    case "RURGEN":
                        return dataObj.Urgency;
                    case "RDRAW":
                        return dataObj.Drawing_Reference;
                    case "RSS":
                        return dataObj.Spec_Section;
                    case "RQUEST":
                        return dataObj.Question;
                    case "RREQDT":
                        return dataObj.Required_Date;
                    case "RRECNUM":
                        return dataObj.Received_Number;
                    case "RSCHIMP":
                        return dataObj.Schedule_Impact;
                    case "RTIME":
                        return dataObj.Time;
                    case "RCOST":
                        return dataObj.Cost_Impact;
                    case "RAMT":
                        return dataObj.Amount;
                    case "RANS":
                        return dataObj.Answer;
                    case "RSTAT":
                        return dataObj.RFI_Status;
                    case "RANSDT":
                        return dataObj.Answered_Date;
                    case "RRETDT":
                        return dataObj.Returned_Date;
                    case "RFWDDT":
                        return dataObj.Forwarded_Date;
                    case "RCC":
                        return dataObj.CC_Field;
                    case "RFRWD":
                        return dataObj.Forward_Field;
                    case "RSRTNUM":
                        return dataObj.RNUM_Sort_Key;
                    case "RCEID":
                        return dataObj.Change_Request_Index;
                    case "ROPSTMP":
                        return dataObj.Operator_Stamp;
                    case "RDTSTMP":
                        // Both stamp columns return the full DateTimeStamp, so a caller that wants
                        // only the date or time part has to take it out itself.
                        return dataObj.DateTimeStamp;
                    case "RTMSTMP":
                        return dataObj.DateTimeStamp;
                    case "RRWID":
                        return dataObj.Row_ID;
                    case "RRWVR":
                        return dataObj.Row_Version;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps each property name to its column name. It is public and writable, so changes made
        /// by callers affect GetFieldMapping. Lookups use the default case-sensitive comparer.
        /// DateTimeStamp has no entry, because it spans two columns.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"RFI_Index", "RID"},
            {"Job_Index", "RJOB"},
            {"Number", "RNUM"},
            {"Date", "RDATE"},
            {"Closed", "RCLOSE"},
            {"Subject", "RSUB"},
            {"Urgency", "RURGEN"},
            {"Drawing_Reference", "RDRAW"},
            {"Spec_Section", "RSS"},
            {"Question", "RQUEST"},
            {"Required_Date", "RREQDT"},
            {"Received_Number", "RRECNUM"},
            {"Schedule_Impact", "RSCHIMP"},
            {"Time", "RTIME"},
            {"Cost_Impact", "RCOST"},
            {"Amount", "RAMT"},
            {"Answer", "RANS"},
            {"RFI_Status", "RSTAT"},
            {"Answered_Date", "RANSDT"},
            {"Returned_Date", "RRETDT"},
            {"Forwarded_Date", "RFWDDT"},
            {"CC_Field", "RCC"},
            {"Forward_Field", "RFRWD"},
            {"RNUM_Sort_Key", "RSRTNUM"},
            {"Change_Request_Index", "RCEID"},
            {"Operator_Stamp", "ROPSTMP"},
            {"Row_ID", "RRWID"},
            {"Row_Version", "RRWVR"}
        };

        /// <summary>
        /// The exact inverse of FieldMappings, with the same twenty-eight pairs, so an edit to one
        /// has to be mirrored in the other by hand. No member shown here reads it.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"RID", "RFI_Index"},
            {"RJOB", "Job_Index"},
            {"RNUM", "Number"},
            {"RDATE", "Date"},
            {"RCLOSE", "Closed"},
            {"RSUB", "Subject"},
            {"RURGEN", "Urgency"},
            {"RDRAW", "Drawing_Reference"},
            {"RSS", "Spec_Section"},
            {"RQUEST", "Question"},
            {"RREQDT", "Required_Date"},
            {"RRECNUM", "Received_Number"},
            {"RSCHIMP", "Schedule_Impact"},
            {"RTIME", "Time"},
            {"RCOST", "Cost_Impact"},
            {"RAMT", "Amount"},
            {"RANS", "Answer"},
            {"RSTAT", "RFI_Status"},
            {"RANSDT", "Answered_Date"},
            {"RRETDT", "Returned_Date"},
            {"RFWDDT", "Forwarded_Date"},
            {"RCC", "CC_Field"},
            {"RFRWD", "Forward_Field"},
            {"RSRTNUM", "RNUM_Sort_Key"},
            {"RCEID", "Change_Request_Index"},
            {"ROPSTMP", "Operator_Stamp"},
            {"RRWID", "Row_ID"},
            {"RRWVR", "Row_Version"}
        };

        /// <summary>
        /// Only a null name throws. An empty or unknown name falls through to the lookup below.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string ret;
            // When the property isn't mapped, TryGetValue leaves ret at null, so the method
            // returns null for unknown names, for example "DateTimeStamp", instead of throwing.
            this.FieldMappings.TryGetValue(propertyName, out ret);
            return ret;
        }
        #endregion
    }
}

/*
 * Maps a PJCorrespondence entity to and from 29 correspondence columns by switching on the column
 * name. Two dictionaries translate between property names and column names. GetFields lists every
 * column and GetKeyFields describes twenty key layouts. SetField converts and assigns incoming
 * values, turning DBNull into null for the four nullable date columns, and GetField reads them
 * back. The CDTSTP and CTMSTP columns both fold into the one DateTimeStamp property, each setting
 * only its half, so they can be applied in either order. Unknown column names and objects of other
 * types are ignored on set and yield null on get.
 */
#region Using

using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

#endregion

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Class that maps the structure of the actual job Correspondence data
    /// file from the SQL Server database to the PJCorrespondence entity that is
    /// used within the ApplicationProvider
    /// </summary>
    public class PJCorrespondenceDataMapper : DataMapperNotesAndAttachmentsBase<PJCorrespondence, 
                                                                                PJCorrespondenceKey>, IDataMapper
    {
        /// <summary>
        /// Constructor from the PJCorrespondenceDataMapper class, the 
        /// structure of which is used to map the job correspondence
        /// data file from the database to the entity that is used within
        /// the ApplicationProvider
        /// </summary>
        /// <param name="getFieldDefDelegate">
        /// function used to get information about the field being mapped
        /// </param>
        public PJCorrespondenceDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is kept in a readonly field, so the one given here stays fixed for the
            // life of the mapper.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #region Members

        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Dictionary that maps each entity property name to its database field name
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Correspondence_Index", "CID"},
            {"Job_Index", "CJOB"},
            {"Date", "CDATE"},
            {"Time", "CTIME"},
            {"File_Name", "CFILE"},
            {"From", "CFROM"},
            {"To", "CTO"},
            {"Cc", "CCC"},
            {"Subject", "CSUBJ"},
            {"Corr_Status", "CSTATUS"},
            {"Due_By", "CDUEBY"},
            {"Urgency", "CURGEN"},
            {"Completed_On", "CCOMPLE"},
            {"Resolution", "CRESOL"},
            {"Corr_Type", "CCORTYP"},
            {"Sent_Via", "CSNTVIA"},
            {"Comments", "CCOMM"},
            {"Spec_Section", "CSS"},
            {"Source", "CSRC"},
            {"To_Sort", "CTOS"},
            {"Cc_Sort", "CCCS"},
            {"Subject_Sort", "CSUBJS"},
            {"Resolution_Sort", "CRESOLS"},
            {"Comments_Sort", "CCOMMS"},
            {"Operator_Stamp", "COPSTP"},
            {"Row_ID", "CRWID"},
            {"Row_Version", "CRWVR"},
        };

        /// <summary>
        /// Dictionary that maps each database field name to its entity property name
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"CID", "Correspondence_Index"},
            {"CJOB", "Job_Index"},
            {"CDATE", "Date"},
            {"CTIME", "Time"},
            {"CFILE", "File_Name"},
            {"CFROM", "From"},
            {"CTO", "To"},
            {"CCC", "Cc"},
            {"CSUBJ", "Subject"},
            {"CSTATUS", "Corr_Status"},
            {"CDUEBY", "Due_By"},
            {"CURGEN", "Urgency"},
            {"CCOMPLE", "Completed_On"},
            {"CRESOL", "Resolution"},
            {"CCORTYP", "Corr_Type"},
            {"CSNTVIA", "Sent_Via"},
            {"CCOMM", "Comments"},
            {"CSS", "Spec_Section"},
            {"CSRC", "Source"},
            {"CTOS", "To_Sort"},
            {"CCCS", "Cc_Sort"},
            {"CSUBJS", "Subject_Sort"},
            {"CRESOLS", "Resolution_Sort"},
            {"CCOMMS", "Comments_Sort"},
            {"COPSTP", "Operator_Stamp"},
            {"CRWID", "Row_ID"},
            {"CRWVR", "Row_Version"},
        };
        #endregion

        #region IDataMapper Members

        /// <summary>
        /// Begins loading data from the database into the data object
        /// </summary>
        /// <param name="dataObject"></param>
        public void BeginLoadData(object dataObject)
        {
            // A null object, or one that does not implement INotifyLoadData, makes the cast yield
            // null, and the call is then skipped without error.
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.BeginLoadData();
        }

        /// <summary>
        /// Ends loading data from the database into the data object
        /// </summary>
        /// <param name="dataObject"></param>
        public void EndLoadData(object dataObject)
        {
            // Works like BeginLoadData: objects that are null or do not implement INotifyLoadData
            // are skipped.
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.EndLoadData();
        }

        /// <summary>
        /// Gets all of the fields that should have their values populated on
        /// retrieval from the database
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // Builds a fresh list on each call holding all 29 columns. This includes CDTSTP and
            // CTMSTP, which have no entry in FieldMappings because both share DateTimeStamp.
            // SetField and GetField have a case for every name listed here.
            return new List<string>
            {
                "CID",
                "CJOB",
                "CDATE",
                "CTIME",
                "CFILE",
                "CFROM",
                "CTO",
                "CCC",
                "CSUBJ",
                "CSTATUS",
                "CDUEBY",
                "CURGEN",
                "CCOMPLE",
                "CRESOL",
                "CCORTYP",
                "CSNTVIA",
                "CCOMM",
                "CSS",
                "CSRC",
                "CTOS",
                "CCCS",
                "CSUBJS",
                "CRESOLS",
                "CCOMMS",
                "COPSTP",
                "CDTSTP",
                "CTMSTP",
                "CRWID",
                "CRWVR"
            };
        }

        /// <summary>
        /// Returns a list of specific names of fields that makeup the key of the 
        /// the entity
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A new list is built per call, so a caller can modify the result without affecting
            // later calls.
            var fields = new List<string>();

            // Key 0 is CID alone. Keys 1 to 17 each start with CJOB, end with CID and carry one
            // varying column between them. Keys 18 and 19 are single-column keys on the row id and
            // row version. Every other number, negative ones included, reaches the default and
            // throws NotImplementedException.
            switch (keyNum)
            {
                // CID
                case 0:
                    fields.Add("CID");
                    break;
                // CJOB, CID
                case 1:
                    fields.Add("CJOB");
                    fields.Add("CID");
                    break;
                // CJOB, CDATE, CID
                case 2:
                    fields.Add("CJOB");
                    fields.Add("CDATE");
                    fields.Add("CID");
                    break;
                // CJOB, CTIME, CID
                case 3:
                    fields.Add("CJOB");
                    fields.Add("CTIME");
                    fields.Add("CID");
                    break;
                // CJOB, CFILE, CID
                case 4:
                    fields.Add("CJOB");
                    fields.Add("CFILE");
                    fields.Add("CID");
                    break;
                // CJOB, CFROM, CID
                case 5:
                    fields.Add("CJOB");
                    fields.Add("CFROM");
                    fields.Add("CID");
                    break;
                // CJOB, CTOS, CID
                case 6:
                    // Text keys use the sort columns (CTOS here, and CCCS, CSUBJS, CRESOLS and
                    // CCOMMS in keys 7, 8, 13 and 16) rather than the display columns CTO, CCC,
                    // CSUBJ, CRESOL and CCOMM.
                    fields.Add("CJOB");
                    fields.Add("CTOS");
                    fields.Add("CID");
                    break;
                // CJOB, CCCS, CID
                case 7:
                    fields.Add("CJOB");
                    fields.Add("CCCS");
                    fields.Add("CID");
                    break;
                // CJOB, CSUBJS, CID
                case 8:
                    fields.Add("CJOB");
                    fields.Add("CSUBJS");
                    fields.Add("CID");
                    break;
                // CJOB, CSTATUS, CID
                case 9:
                    fields.Add("CJOB");
                    fields.Add("CSTATUS");
                    fields.Add("CID");
                    break;
                // CJOB, CDUEBY, CID
                case 10:
                    fields.Add("CJOB");
                    fields.Add("CDUEBY");
                    fields.Add("CID");
                    break;
                // CJOB, CURGEN, CID
                case 11:
                    fields.Add("CJOB");
                    fields.Add("CURGEN");
                    fields.Add("CID");
                    break;
                // CJOB, CCOMPLE, CID
                case 12:
                    fields.Add("CJOB");
                    fields.Add("CCOMPLE");
                    fields.Add("CID");
                    break;
                // CJOB, CRESOLS, CID
                case 13:
                    fields.Add("CJOB");
                    fields.Add("CRESOLS");
                    fields.Add("CID");
                    break;
                // CJOB, CCORTYP, CID
                case 14:
                    fields.Add("CJOB");
                    fields.Add("CCORTYP");
                    fields.Add("CID");
                    break;
                // CJOB, CSNTVIA, CID
                case 15:
                    fields.Add("CJOB");
                    fields.Add("CSNTVIA");
                    fields.Add("CID");
                    break;
                // CJOB, CCOMMS, CID
                case 16:
                    fields.Add("CJOB");
                    fields.Add("CCOMMS");
                    fields.Add("CID");
                    break;
                // CJOB, CSS, CID
                case 17:
                    fields.Add("CJOB");
                    fields.Add("CSS");
                    fields.Add("CID");
                    break;
                // CRWID
                case 18:
                    // Keys 18 and 19 have no CJOB or CID part; each consists of one column only.
                    fields.Add("CRWID");
                    break;
                // CRWVR
                case 19:
                    fields.Add("CRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Will set the value of a property or field of an entity that corresponds 
        /// to a specific value within the database
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null object or one that is not a PJCorrespondence leaves everything unchanged.
            var item = dataObject as PJCorrespondence;
            if (item != null)
            {
                // Case labels match exactly and case-sensitively, so names must be spelled as in
                // GetFields; any other name falls through and nothing is set.
                switch (fieldName)
                {
                    case "CID":
                        // Unboxing requires value to be exactly a boxed double, which also applies
                        // to CJOB below; a boxed int, a decimal or DBNull throws
                        // InvalidCastException.
                        item.Correspondence_Index = (double)value;
                        break;
                    case "CJOB":
                        item.Job_Index = (double)value;
                        break;
                    case "CDATE":
                        // Only the four date columns CDATE, CTIME, CDUEBY and CCOMPLE turn DBNull
                        // into null; the string, numeric and stamp columns have no such branch.
                        if (value is DBNull)
                        {
                            item.Date = null;
                        }
                        else
                        {
                            // The cast to DateTime? accepts a boxed DateTime or null; any other
                            // type throws InvalidCastException.
                            item.Date = (DateTime?)value;
                        }
                        break;
                    case "CTIME":
                        if (value is DBNull)
                        {
                            item.Time = null;
                        }
                        else
                        {
                            item.Time = (DateTime?)value;
                        }
                        break;
                    case "CFILE":
                        // String columns accept only a string or null; the cast does not convert
                        // other types.
                        item.File_Name = (string)value;
                        break;
                    case "CFROM":
                        item.From = (string)value;
                        break;
                    case "CTO":
                        item.To = (string)value;
                        break;
                    case "CCC":
                        item.Cc = (string)value;
                        break;
                    case "CSUBJ":
                        item.Subject = (string)value;
                        break;
                    case "CSTATUS":
                        item.Corr_Status = (string)value;
                        break;
                    case "CDUEBY":
                        if (value is DBNull)
                        {
                            item.Due_By = null;
                        }
                        else
                        {
                            item.Due_By = (DateTime?)value;
                        }
                        break;
                    case "CURGEN":
                        item.Urgency = (string)value;
                        break;
                    case "CCOMPLE":
                        if (value is DBNull)
                        {
                            item.Completed_On = null;
                        }
                        else
                        {
                            item.Completed_On = (DateTime?)value;
                        }
                        break;
                    case "CRESOL":
                        item.Resolution = (string)value;
                        break;
                    case "CCORTYP":
                        item.Corr_Type = (string)value;
                        break;
                    case "CSNTVIA":
                        item.Sent_Via = (string)value;
                        break;
                    case "CCOMM":
                        item.Comments = (string)value;
                        break;
                    case "CSS":
                        item.Spec_Section = (string)value;
                        break;
                    case "CSRC":
                        // Source is stored as a short, so value must be a boxed Int16; a boxed
                        // Int32 holding the same number still fails to unbox.
                        item.Source = (short)value;
                        break;
                    case "CTOS":
                        item.To_Sort = (string)value;
                        break;
                    case "CCCS":
                        item.Cc_Sort = (string)value;
                        break;
                    case "CSUBJS":
                        item.Subject_Sort = (string)value;
                        break;
                    case "CRESOLS":
                        item.Resolution_Sort = (string)value;
                        break;
                    case "CCOMMS":
                        item.Comments_Sort = (string)value;
                        break;
                    case "COPSTP":
                        item.Operator_Stamp = (string)value;
                        break;
                    case "CDTSTP":
                        // Only the date part comes from value; the current time of day in
                        // DateTimeStamp is kept. For example, a stamp at 09:15:40 given a value at
                        // 00:00:00 on another day ends on that day at 09:15:40. Milliseconds are
                        // dropped and Kind becomes Unspecified, because the six-argument
                        // constructor is used.
                        var dto = (DateTime)value;
                        item.DateTimeStamp = new DateTime(dto.Year, dto.Month, dto.Day, item.DateTimeStamp.Hour,
                            item.DateTimeStamp.Minute, item.DateTimeStamp.Second);
                        break;
                    case "CTMSTP":
                        var tto = (DateTime)value;
                        // This is the mirror of CDTSTP: the date stays and only Hour, Minute and
                        // Second come from value. CDTSTP and CTMSTP together therefore rebuild the
                        // full stamp whichever one is applied first.
                        item.DateTimeStamp = new DateTime(item.DateTimeStamp.Year, item.DateTimeStamp.Month, item.DateTimeStamp.Day, tto.Hour,
                            tto.Minute, tto.Second);
                        break;
                    case "CRWID":
                        // Row_ID and Row_Version are handled as strings, unlike the double-valued
                        // index columns CID and CJOB.
                        item.Row_ID = (string)value;
                        break;
                    case "CRWVR":
                        item.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the value of a member property or field of an 
        /// entity object that corresponds to a field name
        /// of a database record
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Stays null for an object that is not a PJCorrespondence or for an unmapped name, so
            // a caller cannot tell an unknown name from an empty value.
            object value = null;

            var item = dataObject as PJCorrespondence;
            if (item != null)
            {
                switch (fieldName)
                {
                    case "CID":
                        // Returned as a boxed double, the same type that SetField unboxes for this
                        // column.
                        value = item.Correspondence_Index;
                        break;
                    case "CJOB":
                        value = item.Job_Index;
                        break;
                    case "CDATE":
                        // The nullable date properties give plain null when empty, not DBNull; the
                        // DBNull-to-null translation in SetField has no reverse step here.
                        value = item.Date;
                        break;
                    case "CTIME":
                        value = item.Time;
                        break;
                    case "CFILE":
                        value = item.File_Name;
                        break;
                    case "CFROM":
                        value = item.From;
                        break;
                    case "CTO":
                        value = item.To;
                        break;
                    case "CCC":
                        value = item.Cc;
                        break;
                    case "CSUBJ":
                        value = item.Subject;
                        break;
                    case "CSTATUS":
                        value = item.Corr_Status;
                        break;
                    case "CDUEBY":
                        value = item.Due_By;
                        break;
                    case "CURGEN":
                        value = item.Urgency;
                        break;
                    case "CCOMPLE":
                        value = item.Completed_On;
                        break;
                    case "CRESOL":
                        value = item.Resolution;
                        break;
                    case "CCORTYP":
                        value = item.Corr_Type;
                        break;
                    case "CSNTVIA":
                        value = item.Sent_Via;
                        break;
                    case "CCOMM":
                        value = item.Comments;
                        break;
                    case "CSS":
                        value = item.Spec_Section;
                        break;
                    case "CSRC":
                        // Boxed as a short, matching the type that SetField requires for CSRC.
                        value = item.Source;
                        break;
                    case "CTOS":
                        value = item.To_Sort;
                        break;
                    case "CCCS":
                        value = item.Cc_Sort;
                        break;
                    case "CSUBJS":
                        value = item.Subject_Sort;
                        break;
                    case "CRESOLS":
                        value = item.Resolution_Sort;
                        break;
                    case "CCOMMS":
                        value = item.Comments_Sort;
                        break;
                    case "COPSTP":
                        value = item.Operator_Stamp;
                        break;
                    case "CDTSTP":
                        // Both stamp columns return the complete DateTimeStamp, date and time
                        // together, not only the half that SetField writes for that column.
                        value = item.DateTimeStamp;
                        break;
                    case "CTMSTP":
                        value = item.DateTimeStamp;
                        break;
                    case "CRWID":
                        value = item.Row_ID;
                        break;
                    case "CRWVR":
                        value = item.Row_Version;
                        break;
                }
            }

            return value;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets an entity's field name mapping
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetFieldMapping(string propertyName)
        {
            // A null name is rejected here, since TryGetValue on a Dictionary would otherwise
            // throw its own ArgumentNullException for a null key.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            // The lookup uses the entity property name and is case-sensitive; an unknown name
            // leaves value null, and null is returned. DateTimeStamp has no entry, so it maps to
            // null even though CDTSTP and CTMSTP carry it.
            FieldMappings.TryGetValue(propertyName, out var value);

            return value;
        }
        #endregion
    }
}

/*
 * Three mappers move column values between data rows and in-memory entities: one for a job record
 * with all its columns, one for a trimmed job list, and one for a key-factory record. Each works
 * by matching a column-name string in a switch. The caller brackets a load with BeginLoadData and
 * EndLoadData, which are forwarded only when the target implements INotifyLoadData. Between those
 * calls, SetField casts each raw value into a property and GetField reads it back boxed. GetFields
 * and GetKeyFields say which columns and which index keys each mapper supports. Two stamp columns,
 * one for the date and one for the time, share a single DateTime property.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps a PJJob entity to its columns. It also keeps a property-name-to-column table so callers
    /// can turn entity property names into column names.
    /// </summary>
    public class PJJobDataMapper : IDataMapper
    {
        /// <summary>
        /// The `as` cast makes this a no-op for any object that does not implement INotifyLoadData,
        /// including null. No exception is raised for a wrong target type.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
                notifyLoadDataObject.BeginLoadData();
        }

        /// <summary>
        /// This is the closing half of the BeginLoadData pair. It follows the same rule: objects
        /// without INotifyLoadData, and null, are ignored.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
                notifyLoadDataObject.EndLoadData();
        }

        #region Field Mapping

        /// <summary>
        /// Maps entity property names to column names and is read only by GetFieldMapping. The keys
        /// use the dictionary's default ordinal, case-sensitive comparison, so "city" finds nothing
        /// where "City" finds "JCITY". No entry exists for OperatorStamp or DateTimeStamp, so the
        /// three stamp columns listed by GetFields cannot be reached through GetFieldMapping. The
        /// table is a public instance field, so a change made through one mapper is seen by every
        /// later lookup on that same instance only.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
          { "JobIndex", "JID" },
          { "Job", "JNUM" },
          { "Description", "JDESC" },
          { "JobName", "JNAME" },
          { "Status", "JSTATUS" },
          { "SecurityID", "JSECID" },
          { "Type", "JTYPE" },
          { "Size", "JSIZE" },
          { "MarketType", "JMARKET"},
          { "UnitDescription", "JUDESC"},
          { "EstimatedStartDate", "JESTSDT" },
          { "EstimatedCompletionDate", "JESTCDT" },
          { "EstimatedDuration", "JESTDUR" },
          { "RevisedStartDate", "JREVSDT" },
          { "RevisedCompletionDate", "JREVCDT" },
          { "RevisedDuration", "JREVDUR" },
          { "ActualStartDate", "JACTSDT" },
          { "ActualCompletionDate", "JACTCDT" },
          { "ActualDuration", "JACTDUR" },
          { "Address1", "JADDR1" },
          { "Address2", "JADDR2" },
          { "City", "JCITY" },
          { "State", "JSTATE" },
          { "PostalCode", "JZIP" },
          { "Phone", "JSPHN" },
          { "Fax", "JFPHN" },
          { "MiscPhone", "JPHN" },
          { "ScopeofWork", "JSCOPE" },
          { "SubmittalCopiestoSend", "JSCSND" },
          { "SubmittalCopiesForward", "JSCFWD" },
          { "SubmittalDefaultSendTo", "JSDEFCN" },
          { "RFIDaystoRespond", "JRDAYS" },
          { "RFIDefaultTo", "JRDEFCN" },
          { "ChangeRequestDefaultTo", "JRDEFTO" },
          { "ChangeOrderDefaultTo", "JCDEFTO" },
          { "ChangeOrderDefaultFrom", "JCDEFFR" },
          { "DualJob", "JDUAL" },
          { "UsePJChangeManagement", "JCOMETH" },
          { "MasterJobContactList", "JCNTLST" },
          { "MasterDistributionList", "JDSTLST"},
          { "RowID", "JRWID" },
          { "RowVersion", "JRWVR" }
        };
        #endregion
       

        /// <summary>
        /// Builds a new list on each call, so a caller may change the result without affecting
        /// later calls. The names match the cases handled by SetField and GetField, so adding a
        /// column means updating this list, both switches and, if a property name should resolve to
        /// it, FieldMappings.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "JID","JNUM","JDESC","JNAME","JSTATUS","JSECID","JTYPE","JSIZE","JMARKET","JUDESC",
                "JESTSDT", "JESTCDT", "JESTDUR", "JREVSDT", "JREVCDT", "JREVDUR", "JACTSDT", "JACTCDT", "JACTDUR",
                "JADDR1","JADDR2","JCITY","JSTATE","JZIP","JSPHN","JFPHN","JPHN","JSCOPE","JSCSND","JSCFWD","JSDEFCN",
                "JRDAYS","JRDEFCN","JRDEFTO","JCDEFTO","JCDEFFR","JDUAL","JCOMETH","JCNTLST","JDSTLST",
                "JOPSTMP","JDTSTMP","JTMSTMP", "JRWID", "JRWVR" };
        }

        /// <summary>
        /// Each supported key number stands for a single-column key. The numbering has gaps: 0, 1,
        /// 2, 6 and 7 are handled, while 3, 4, 5, negative numbers and anything above 7 reach the
        /// default branch. For example, keyNum 6 gives a one-element list holding "JNAME", and
        /// keyNum 3 throws.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {

            List<string> fields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    fields.Add("JID");
                    break;
                case 1:
                    fields.Add("JNUM");
                    break;
                case 2:
                    fields.Add("JDESC");
                    break;
                case 6:
                    fields.Add("JNAME");
                    break;
                case 7:
                    fields.Add("JCOMETH");
                    break;
                default:
                    // Unsupported key numbers fail loudly instead of returning an empty list. A
                    // caller that probes key numbers must catch NotImplementedException.
                    throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// The casts on value are unboxing conversions, so the boxed type must match exactly. A
        /// boxed int passed for JSIZE throws InvalidCastException, because only a boxed uint
        /// unboxes to uint. A null value is accepted for string columns but throws
        /// NullReferenceException for value-type columns such as JID or JDUAL. An unknown column
        /// name, or an object that is not a PJJob, leaves everything unchanged without an error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJJob entity = dataObject as PJJob;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        entity.JobIndex = (double)value;
                        break;
                    case "JNUM":
                        entity.Job = (string)value;
                        break;
                    case "JDESC":
                        entity.Description = (string)value;
                        break;
                    case "JNAME":
                        entity.JobName = (string)value;
                        break;
                    case "JSTATUS":
                        entity.Status = (short)value;
                        break;
                    case "JSECID":
                        entity.SecurityID = (string)value;
                        break;
                    case "JTYPE":
                        entity.Type = (string)value;
                        break;
                    case "JSIZE":
                        entity.Size = (uint)value;
                        break;
                    case "JMARKET":
                        entity.MarketType = (string)value;
                        break;
                    case "JUDESC":
                        entity.UnitDescription = (string)value;
                        break;
                    case "JESTSDT":
                        // The nullable date columns are the only ones that test for DBNull. A
                        // database null becomes a null property, and any other value must be a
                        // boxed DateTime, which `(DateTime?)` unboxes. A DBNull sent to a string
                        // or numeric column still reaches its cast and throws
                        // InvalidCastException.
                        if (value is DBNull)
                            entity.EstimatedStartDate = null;
                        else
                            entity.EstimatedStartDate = (DateTime?)value;
                        break;
                    case "JESTCDT":
                        if(value is DBNull)
                            entity.EstimatedCompletionDate = null;
                        else
                            entity.EstimatedCompletionDate = (DateTime?)value;
                        break;
                    case "JESTDUR":
                        // The duration columns expect a boxed uint, like JSIZE. A signed or wider
                        // integer from the row is rejected by the unboxing cast.
                        entity.EstimatedDuration = (uint)value;
                        break;
                    case "JREVSDT":
                        if (value is DBNull)
                            entity.RevisedStartDate = null;
                        else
                            entity.RevisedStartDate = (DateTime?)value;
                        break;
                    case "JREVCDT":
                        if (value is DBNull)
                            entity.RevisedCompletionDate = null;
                        else
                            entity.RevisedCompletionDate = (DateTime?)value;
                        break;
                    case "JREVDUR":
                        entity.RevisedDuration = (uint)value;
                        break;
                    case "JACTSDT":
                        if (value is DBNull)
                            entity.ActualStartDate = null;
                        else
                            entity.ActualStartDate = (DateTime?)value;
                        break;
                    case "JACTCDT":
                        if (value is DBNull)
                            entity.ActualCompletionDate = null;
                        else
                            entity.ActualCompletionDate = (DateTime?)value;
                        break;
                    case "JACTDUR":
                        entity.ActualDuration = (uint)value;
                        break;
                    case "JADDR1":
                        entity.Address1 = (string)value;
                        break;
                    case "JADDR2":
                        entity.Address2 = (string)value;
                        break;
                    case "JCITY":
                        entity.City = (string)value;
                        break;
                    case "JSTATE":
                        entity.State = (string)value;
                        break;
                    case "JZIP":
                        entity.PostalCode = (string)value;
                        break;
                    case "JSPHN":
                        entity.Phone = (string)value;
                        break;
                    case "JFPHN":
                        entity.Fax = (string)value;
                        break;
                    case "JPHN":
                        entity.MiscPhone = (string)value;
                        break;
                    case "JSCOPE":
                        entity.ScopeofWork = (string)value;
                        break;
                    case "JSCSND":
                        // Both submittal copy counts expect a boxed byte. JRDAYS below expects a
                        // boxed UInt16.
                        entity.SubmittalCopiestoSend = (byte)value;
                        break;
                    case "JSCFWD":
                        entity.SubmittalCopiesForward = (byte)value;
                        break;
                    case "JSDEFCN":
                        entity.SubmittalDefaultSendTo = (string)value;
                        break;
                    case "JRDAYS":
                        entity.RFIDaystoRespond = (UInt16)value;
                        break;
                    case "JRDEFCN":
                        entity.RFIDefaultTo = (string)value;
                        break;
                    case "JRDEFTO":
                        entity.ChangeRequestDefaultTo = (string)value;
                        break;
                    case "JCDEFTO":
                        entity.ChangeOrderDefaultTo = (string)value;
                        break;
                    case "JCDEFFR":
                        entity.ChangeOrderDefaultFrom = (string)value;
                        break;
                    case "JDUAL":
                        // Both JDUAL and JCOMETH unbox to bool. Any numeric 0 or 1 representation
                        // of a flag must already be converted to bool before this call.
                        entity.DualJob = (bool)value;
                        break;
                    case "JCOMETH":
                        entity.UsePJChangeManagement = (bool)value;
                        break;
                    case "JCNTLST":
                        entity.MasterJobContactList = (string)value;
                        break;
                    case "JDSTLST":
                        entity.MasterDistributionList = (string)value;
                        break;
                    case "JOPSTMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    case "JDTSTMP":
                        // This column carries only the date. Year, month and day come from the
                        // value, and the hour, minute and second already held by DateTimeStamp are
                        // kept. For example, a stamp at 14:30:05 on one day, given a value on
                        // another day, becomes 14:30:05 on the new day. Fractions of a second are
                        // dropped, and the rebuilt DateTime has an unspecified Kind.
                        DateTime dateTimeValue = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day,
                                                             entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "JTMSTMP":
                        // This column carries only the time and mirrors the JDTSTMP case. The date
                        // already in DateTimeStamp is kept, and hour, minute and second come from
                        // the value. Because each case keeps the other half, JDTSTMP and JTMSTMP
                        // may arrive in either order and still combine into one stamp.
                        DateTime timeValue = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
                                                             timeValue.Hour, timeValue.Minute, timeValue.Second);
                        break;
                    case "JRWID":
                        entity.RowID = (string)value;
                        break;
                    case "JRWVR":
                        entity.RowVersion = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns each property boxed in its own type, so a uint column comes back as a boxed uint
        /// and SetField's unboxing accepts it again. An empty nullable date comes back as null, not
        /// DBNull. Unknown column names and objects that are not PJJob also return null, so null
        /// alone does not show which case occurred.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJJob entity = dataObject as PJJob;
            object value = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        value = entity.JobIndex;
                        break;
                    case "JNUM":
                        value = entity.Job;
                        break;
                    case "JDESC":
                        value = entity.Description;
                        break;
                    case "JNAME":
                        value = entity.JobName;
                        break;
                    case "JSTATUS":
                        value = entity.Status;
                        break;
                    case "JSECID":
                        value = entity.SecurityID;
                        break;
                    case "JTYPE":
                        value = entity.Type;
                        break;
                    case "JSIZE":
                        value = entity.Size;
                        break;
                    case "JMARKET":
                        value = entity.MarketType;
                        break;
                    case "JUDESC":
                        value = entity.UnitDescription;
                        break;
                    case "JESTSDT":
                        value = entity.EstimatedStartDate;
                        break;
                    case "JESTCDT":
                        value = entity.EstimatedCompletionDate;
                        break;
                    case "JESTDUR":
                        value = entity.EstimatedDuration;
                        break;
                    case "JREVSDT":
                        value = entity.RevisedStartDate;
                        break;
                    case "JREVCDT":
                        value = entity.RevisedCompletionDate;
                        break;
                    case "JREVDUR":
                        value = entity.RevisedDuration;
                        break;
                    case "JACTSDT":
                        value = entity.ActualStartDate;
                        break;
                    case "JACTCDT":
                        value = entity.ActualCompletionDate;
                        break;
                    case "JACTDUR":
                        value = entity.ActualDuration;
                        break;
                    case "JADDR1":
                        value = entity.Address1;
                        break;
                    case "JADDR2":
                        value = entity.Address2;
                        break;
                    case "JCITY":
                        value = entity.City;
                        break;
                    case "JSTATE":
                        value = entity.State;
                        break;
                    case "JZIP":
                        value = entity.PostalCode;
                        break;
                    case "JSPHN":
                        value = entity.Phone;
                        break;
                    case "JFPHN":
                        value = entity.Fax;
                        break;
                    case "JPHN":
                        value = entity.MiscPhone;
                        break;
                    case "JSCOPE":
                        value = entity.ScopeofWork;
                        break;
                    case "JSCSND":
                        value = entity.SubmittalCopiestoSend;
                        break;
                    case "JSCFWD":
                        value = entity.SubmittalCopiesForward;
                        break;
                    case "JSDEFCN":
                        value = entity.SubmittalDefaultSendTo;
                        break;
                    case "JRDAYS":
                        value = entity.RFIDaystoRespond;
                        break;
                    case "JRDEFCN":
                        value = entity.RFIDefaultTo;
                        break;
                    case "JRDEFTO":
                        value = entity.ChangeRequestDefaultTo;
                        break;
                    case "JCDEFTO":
                        value = entity.ChangeOrderDefaultTo;
                        break;
                    case "JCDEFFR":
                        value = entity.ChangeOrderDefaultFrom;
                        break;
                    case "JDUAL":
                        value = entity.DualJob;
                        break;
                    case "JCOMETH":
                        value = entity.UsePJChangeManagement;
                        break;
                    case "JCNTLST":
                        value = entity.MasterJobContactList;
                        break;
                    case "JDSTLST":
                        value = entity.MasterDistributionList;
                        break;
                    case "JOPSTMP":
                        value = entity.OperatorStamp;
                        break;
                    case "JDTSTMP":
                        // Both stamp columns return the whole DateTimeStamp. The caller writing
                        // the row must take the date part for JDTSTMP and the time part for
                        // JTMSTMP.
                        value = entity.DateTimeStamp;
                        break;
                    case "JTMSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "JRWID":
                        value = entity.RowID;
                        break;
                    case  "JRWVR":
                        value = entity.RowVersion;
                        break;
                }              
            }
            return value;
        }

        /// <summary>
        /// Resolves an entity property name through FieldMappings; for example, "PostalCode" gives
        /// "JZIP". TryGetValue leaves the out value null when the name is absent, so unknown or
        /// wrongly cased names return null rather than throwing. Only a null argument raises an
        /// exception.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string mappedField;
            FieldMappings.TryGetValue(propertyName, out mappedField);
            return mappedField;
        }
    }

    /// <summary>
    /// Handles the PJJobList entity. It covers only the identifying and status columns of a job,
    /// with the same column names and value types that PJJobDataMapper uses for them.
    /// </summary>
    public class PJJobListDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to INotifyLoadData when the list entity implements it, and otherwise does
        /// nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
                notifyLoadDataObject.BeginLoadData();
        }

        /// <summary>
        /// Ends the load bracket opened by BeginLoadData, with the same skip for objects that lack
        /// INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
                notifyLoadDataObject.EndLoadData();
        }

        /// <summary>
        /// Lists the seven columns that SetField and GetField below handle. Asking for more columns
        /// than this would return rows whose extra values SetField silently skips.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "JID", "JNUM", "JDESC", "JNAME", "JSTATUS", "JSECID", "JTYPE" };
        }

        /// <summary>
        /// Only key numbers 0 and 1 are supported here. They resolve to the same single columns as
        /// in PJJobDataMapper, and every other number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {

            List<string> fields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    fields.Add("JID");
                    break;
                case 1:
                    fields.Add("JNUM");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// Uses the same exact unboxing casts as the full job mapper: JID needs a boxed double,
        /// JSTATUS a boxed short, and the rest strings. Unknown names and objects that are not
        /// PJJobList are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJJobList entity = dataObject as PJJobList;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        entity.JobIndex = (double)value;
                        break;
                    case "JNUM":
                        entity.Job = (string)value;
                        break;
                    case "JDESC":
                        entity.Description = (string)value;
                        break;
                    case "JNAME":
                        entity.JobName = (string)value;
                        break;
                    case "JSTATUS":
                        entity.Status = (short)value;
                        break;
                    case "JSECID":
                        entity.SecurityID = (string)value;
                        break;
                    case "JTYPE":
                        entity.Type = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the seven list properties boxed, or null for an unknown column or for an object
        /// that is not a PJJobList.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJJobList entity = dataObject as PJJobList;
            object value = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        value = entity.JobIndex;
                        break;
                    case "JNUM":
                        value = entity.Job;
                        break;
                    case "JDESC":
                        value = entity.Description;
                        break;
                    case "JNAME":
                        value = entity.JobName;
                        break;
                    case "JSTATUS":
                        value = entity.Status;
                        break;
                    case "JSECID":
                        value = entity.SecurityID;
                        break;
                    case "JTYPE":
                        value = entity.Type;
                        break;
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Handles the PJKeyFactory entity: a name, a double-valued last index and the operator, date
    /// and time stamps. It follows the same begin/end, set and get pattern as the job mappers.
    /// </summary>
    public class PJKeyFactoryDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to INotifyLoadData only when the key-factory entity implements it.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
                notifyLoadDataObject.BeginLoadData();
        }

        /// <summary>
        /// Closes the load bracket, ignoring objects without INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
                notifyLoadDataObject.EndLoadData();
        }

        /// <summary>
        /// Lists the five key-factory columns handled by SetField and GetField, including the split
        /// date and time stamp pair.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> { "KFNAME", "KFID", "KFOSTMP", "KFDSTMP", "KFTSTMP" };
        }

        /// <summary>
        /// KFNAME is the single key column, available only as key number 0. Any other number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {

            List<string> fields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    fields.Add("KFNAME");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// KFID must arrive as a boxed double, the same type JID uses for JobIndex. An
        /// integer-typed boxed value throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJKeyFactory entity = dataObject as PJKeyFactory;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "KFNAME":
                        entity.Name = (string)value;
                        break;
                    case "KFID":
                        entity.LastIndex = (double)value;
                        break;
                    case "KFOSTMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    case "KFDSTMP":
                        // Takes only the date from the value and keeps the stamp's current hour,
                        // minute and second. As in the job mapper, sub-second precision is lost
                        // when the DateTime is rebuilt.
                        DateTime dateTimeValue = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day,
                                                             entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "KFTSTMP":
                        // Takes only the hour, minute and second from the value and keeps the
                        // stamp's current date. Together with KFDSTMP, this lets the two columns
                        // be set in either order.
                        DateTime timeValue = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
                                                             timeValue.Hour, timeValue.Minute, timeValue.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns key-factory properties boxed, or null for unknown names and for objects that are
        /// not PJKeyFactory.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJKeyFactory entity = dataObject as PJKeyFactory;
            object value = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "KFNAME":
                        value = entity.Name;
                        break;
                    case "KFID":
                        value = entity.LastIndex;
                        break;
                    case "KFOSTMP":
                        value = entity.OperatorStamp;
                        break;
                    // KFDSTMP and KFTSTMP both return the full DateTimeStamp. The caller must
                    // split it into its date and time parts when writing the row.
                    case "KFDSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "KFTSTMP":
                        value = entity.DateTimeStamp;
                        break;
                }
            }
            return value;
        }
    }
}

/*
 * Maps meeting-minutes item entities to and from columns named by short codes, so a generic data
 * layer can read and write rows by column name. The caller gets the column list from GetFields and
 * the key segments from GetKeyFields. It then moves each value through SetField or GetField, which
 * switch on the column code and cast to the entity's property types. BeginLoadData and EndLoadData
 * bracket a load when the object supports notification. The two dictionaries translate between
 * property names and column codes, and GetFieldMapping looks names up in the forward table.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using AcctEntities = VelreLor.AccountingCore.Entities;


    public class PJDMeetingMinutesItemDataMapper : IDataMapper
    {



        #region Class Attributes

        /// <summary>
        /// Set once by the constructor and never reassigned.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;



        /// <summary>
        /// Property name to column code, read by GetFieldMapping. The three stamp columns (MIOPSTP,
        /// MIDTSTP, MITMSTP) have no entry here, so their properties map to nothing.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {
            { "MeetingMinutesIndex", "MIMID" },
            { "MeetingMinutesItmSeqnc", "MISEQ" },
            { "MeetingMinutesItemIndx", "MIID" },
            { "JobIndex", "MIJOB" },
            { "MeetingMinutesNumber", "MINUM" },
            { "Topic", "MITOPIC" },
            { "SpecSection", "MISPEC" },
            { "Subject", "MISUBJ" },
            { "Description", "MIDESC" },
            { "Urgency", "MIURG" },
            { "Misc", "MIMISC" },
            { "OpenDate", "MIOPNDT" },
            { "DueDate", "MIDUEDT" },
            { "Closed", "MICLOSD" },
            { "ClosedDate", "MICLSDT" },
            { "NewItem", "MINEW" },
            { "Row_ID", "MIRWID" },
            { "Row_Version", "MIRWVR" },
        };

        /// <summary>
        /// Column code to property name, the exact inverse of FieldMappings with the same 18 pairs.
        /// An edit to one table needs the matching edit to the other.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() {
            { "MIMID", "MeetingMinutesIndex" },
            { "MISEQ", "MeetingMinutesItmSeqnc" },
            { "MIID", "MeetingMinutesItemIndx" },
            { "MIJOB", "JobIndex" },
            { "MINUM", "MeetingMinutesNumber" },
            { "MITOPIC", "Topic" },
            { "MISPEC", "SpecSection" },
            { "MISUBJ", "Subject" },
            { "MIDESC", "Description" },
            { "MIURG", "Urgency" },
            { "MIMISC", "Misc" },
            { "MIOPNDT", "OpenDate" },
            { "MIDUEDT", "DueDate" },
            { "MICLOSD", "Closed" },
            { "MICLSDT", "ClosedDate" },
            { "MINEW", "NewItem" },
            { "MIRWID", "Row_ID" },
            { "MIRWVR", "Row_Version" }
        };



        #endregion // Class Attributes



        #region Constructors

        /// <summary>
        /// Stores the delegate as given, with no null check.
        /// </summary>
        public PJDMeetingMinutesItemDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #endregion // Constructors



        #region IDataMapper Members

        /// <summary>
        /// Forwards to the object's own BeginLoadData only when it implements INotifyLoadData. Any
        /// other object, or null, makes this a no-op.
        /// </summary>
        public void BeginLoadData(Object dataObject)
        {
            INotifyLoadData dataObjectInstance = dataObject as INotifyLoadData;
            if (dataObjectInstance != null)
            {
                dataObjectInstance.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart to BeginLoadData and the same no-op rule applies. It should be called after
        /// the last SetField of a load.
        /// </summary>
        public void EndLoadData(Object dataObject)
        {
            INotifyLoadData dataObjectInstance = dataObject as INotifyLoadData;
            if (dataObjectInstance != null)
            {
                dataObjectInstance.EndLoadData();
            }
        }

        /// <summary>
        /// Returns all 21 column codes that SetField and GetField handle. This includes the
        /// operator, date and time stamp columns that the mapping dictionaries omit.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>();

            fields.Add("MIMID");
            fields.Add("MISEQ");
            fields.Add("MIID");
            fields.Add("MIJOB");
            fields.Add("MINUM");
            fields.Add("MITOPIC");
            fields.Add("MISPEC");
            fields.Add("MISUBJ");
            fields.Add("MIDESC");
            fields.Add("MIURG");
            fields.Add("MIMISC");
            fields.Add("MIOPNDT");
            fields.Add("MIDUEDT");
            fields.Add("MICLOSD");
            fields.Add("MICLSDT");
            fields.Add("MINEW");
            fields.Add("MIOPSTP");
            fields.Add("MIDTSTP");
            fields.Add("MITMSTP");
            fields.Add("MIRWID");
            fields.Add("MIRWVR");

            return fields;
        }

        /// <summary>
        /// Returns the ordered column segments of the numbered key; only 0, 12 to 17 and 26 are
        /// defined. For example, key 17 yields MIJOB, MIMID, MINUM, so rows sort by job first.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fieldList = new List<string>();
            switch (keyNum)
            {
                case 0:
                    //Key: MIMID Duplicates: N Segments: 2 Desc: Item Number
                    fieldList.Add("MIMID");
                    fieldList.Add("MISEQ");
                    break;
                case 12:
                    //Key: MII1 Duplicates: N Segments: 2 Desc: By Minutes Index, Item Index Only
                    fieldList.Add("MIMID");
                    fieldList.Add("MIID");
                    break;
                case 13:
                    //Key: MII2 Duplicates: N Segments: 2 Desc: By Minutes Index, Min Number
                    fieldList.Add("MIMID");
                    fieldList.Add("MINUM");
                    break;
                case 14:
                    fieldList.Add("MIMID");
                    fieldList.Add("MITOPIC");
                    fieldList.Add("MINUM");
                    break;
                case 15:
                    fieldList.Add("MIMID");
                    fieldList.Add("MISPEC");
                    fieldList.Add("MINUM");
                    break;
                case 16:
                    fieldList.Add("MIMID");
                    fieldList.Add("MISUBJ");
                    fieldList.Add("MINUM");
                    break;
                case 17:
                    fieldList.Add("MIJOB");
                    fieldList.Add("MIMID");
                    fieldList.Add("MINUM");
                    break;
                case 26:
                    fieldList.Add("MIID");
                    break;

                default:
                    // Any key number not listed, such as 1 or 18, fails here instead of returning
                    // an empty list.
                    throw new NotImplementedException();
            }
            return fieldList;
        }

        public void SetField(Object dataObject, string fieldName, Object value)
        {
            // A non-entity or null object falls through, so the call does nothing.
            AcctEntities.PJDMeetingMinutesItem instance = dataObject as AcctEntities.PJDMeetingMinutesItem;
            if (instance != null)
            {
                // An unrecognised column code matches no case and is silently ignored. Each cast
                // must match the stored type exactly, otherwise it throws InvalidCastException.
                switch (fieldName)
                {
                    case "MIMID":
                        instance.MeetingMinutesIndex = (double)value;
                        break;
                    case "MISEQ":
                        instance.MeetingMinutesItmSeqnc = (string)value;
                        break;
                    case "MIID":
                        instance.MeetingMinutesItemIndx = (double)value;
                        break;
                    case "MIJOB":
                        instance.JobIndex = (double)value;
                        break;
                    case "MINUM":
                        instance.MeetingMinutesNumber = (string)value;
                        break;
                    case "MITOPIC":
                        instance.Topic = (string)value;
                        break;
                    case "MISPEC":
                        instance.SpecSection = (string)value;
                        break;
                    case "MISUBJ":
                        instance.Subject = (string)value;
                        break;
                    case "MIDESC":
                        instance.Description = (string)value;
                        break;
                    case "MIURG":
                        instance.Urgency = (string)value;
                        break;
                    case "MIMISC":
                        instance.Misc = (string)value;
                        break;
                    case "MIOPNDT":
                        // Only the three nullable date columns accept DBNull, which becomes an
                        // empty DateTime?. DBNull on a string, double or bool column fails its
                        // cast.
                        instance.OpenDate = value is System.DBNull ? new DateTime?() : (DateTime?)value;
                        break;
                    case "MIDUEDT":
                        instance.DueDate = value is System.DBNull ? new DateTime?() : (DateTime?)value;
                        break;
                    case "MICLOSD":
                        instance.Closed = (bool)value;
                        break;
                    case "MICLSDT":
                        instance.ClosedDate = value is System.DBNull ? new DateTime?() : (DateTime?)value;
                        break;
                    case "MINEW":
                        instance.NewItem = (bool)value;
                        break;
                    case "MIOPSTP":
                        instance.OperatorStamp = (string)value;
                        break;
                    case "MIDTSTP":
                        // The date and time columns share one DateTimeStamp, and each case
                        // replaces only its own half. This one takes year, month and day from the
                        // value and keeps the stamp's hour, minute and second. For example, a
                        // stamp at 08:30:15 keeps 08:30:15 under the new date. Sub-second parts
                        // are dropped.
                        DateTime tempDate = (DateTime)value;
                        instance.DateTimeStamp = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day,
                            instance.DateTimeStamp.Hour, instance.DateTimeStamp.Minute, instance.DateTimeStamp.Second);
                        break;
                    case "MITMSTP":
                        // Mirrors the MIDTSTP case: it keeps the stamp's date and takes hour,
                        // minute and second from the value. Because each case preserves the other
                        // half, the two columns can be loaded in either order.
                        DateTime tempTime = (DateTime)value;
                        instance.DateTimeStamp = new DateTime(instance.DateTimeStamp.Year, instance.DateTimeStamp.Month, instance.DateTimeStamp.Day,
                    tempTime.Hour, tempTime.Minute, tempTime.Second);
                        break;
                    case "MIRWID":
                        instance.Row_ID = (string)value;
                        break;
                    case "MIRWVR":
                        instance.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the property boxed as object, or null for a non-entity object or an unknown
        /// column code. An empty nullable date boxes to null as well.
        /// </summary>
        public object GetField(Object dataObject, string fieldName)
        {
            AcctEntities.PJDMeetingMinutesItem instance = dataObject as AcctEntities.PJDMeetingMinutesItem;
            Object returnField = null;
            if (instance != null)
            {
                switch (fieldName)
                {
                    case "MIMID":
                        returnField = instance.MeetingMinutesIndex;
                        break;
                    case "MISEQ":
                        returnField = instance.MeetingMinutesItmSeqnc;
                        break;
                    case "MIID":
                        returnField = instance.MeetingMinutesItemIndx;
                        break;
                    case "MIJOB":
                        returnField = instance.JobIndex;
                        break;
                    case "MINUM":
                        returnField = instance.MeetingMinutesNumber;
                        break;
                    case "MITOPIC":
                        returnField = instance.Topic;
                        break;
                    case "MISPEC":
                        returnField = instance.SpecSection;
                        break;
                    case "MISUBJ":
                        returnField = instance.Subject;
                        break;
                    case "MIDESC":
                        returnField = instance.Description;
                        break;
                    case "MIURG":
                        returnField = instance.Urgency;
                        break;
                    case "MIMISC":
                        returnField = instance.Misc;
                        break;
                    case "MIOPNDT":
                        returnField = instance.OpenDate;
                        break;
                    case "MIDUEDT":
                        returnField = instance.DueDate;
                        break;
                    case "MICLOSD":
                        returnField = instance.Closed;
                        break;
                    case "MICLSDT":
                        returnField = instance.ClosedDate;
                        break;
                    case "MINEW":
                        returnField = instance.NewItem;
                        break;
                    case "MIOPSTP":
                        returnField = instance.OperatorStamp;
                        break;
                    case "MIDTSTP":
                        // MIDTSTP and MITMSTP both return the whole DateTimeStamp, so the caller
                        // must take the date or time part it needs.
                        returnField = instance.DateTimeStamp;
                        break;
                    case "MITMSTP":
                        returnField = instance.DateTimeStamp;
                        break;
                    case "MIRWID":
                        returnField = instance.Row_ID;
                        break;
                    case "MIRWVR":
                        returnField = instance.Row_Version;
                        break;
                }
            }
            return returnField;
        }

        /// <summary>
        /// Converts a property name to its column code through FieldMappings. A name with no entry,
        /// such as OperatorStamp, returns null rather than throwing.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                // Only a null name is rejected. An empty or unknown name reaches the lookup and
                // yields null.
                throw new ArgumentNullException("propertyName");
            }
            string propertyMapping = null;
            this.FieldMappings.TryGetValue(propertyName, out propertyMapping);
            return propertyMapping;
        }

        #endregion // IDataMapper Members
    }
}

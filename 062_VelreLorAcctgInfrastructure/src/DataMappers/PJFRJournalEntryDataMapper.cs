/*
 * Maps PJFRJournalEntry objects to and from named columns such as JID and JDESC, for callers that
 * use the Sage.Data.CRE IEnhancedDataMapper members. GetFields lists the columns and GetKeyFields
 * gives the columns of each supported key number. SetField and GetField switch on a column name to
 * move one value into or out of the entity. FieldMappings and ReverseFieldMappings translate
 * between property and column names, and SetField uses the reverse table to ask the injected
 * field-definition delegate how many decimal places to round to. The date stamp column and the
 * time stamp column both write into the single DateTimeStamp property, and each replaces only its
 * own half.
 */
using System;
using System.Collections.Generic;
using Data = Sage.Data.CRE;
using CoreTran = Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJFRJournalEntryDataMapper : DataMapperNotesAndAttachmentsBase<PJFRJournalEntry, PJFRJournalEntryKey>, Data.IEnhancedDataMapper
    {
        /// <summary>
        /// Looks up a field definition by property name. Only SetField calls it, reading
        /// NumericDecimalPlaces to round JCUST4.
        /// </summary>
        private readonly Func<string, CoreTran.FieldDef> _getFieldDefDelegate;
        
        /// <summary>
        /// Maps property names to column names and is the only table GetFieldMapping reads.
        /// DateTimeStamp has no entry, so its lookup returns null even though GetFields lists
        /// JDSTAMP and JTSTAMP.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Journal_Entry_Index", "JID"},
            {"Field_Report_Index", "JFRID"},
            {"Journal_Entry_Description", "JDESC"},
            {"Journal_Cat", "JCAT"},
            {"Time", "JTIME"},
            {"FR_JRN_UD_Txt", "JCUST1"},
            {"FR_JRN_UD_Dt", "JCUST2"},
            {"FR_JRN_UD_Chk", "JCUST3"},
            {"FR_JRN_UD_Num", "JCUST4"},
            {"Operator_Stamp", "JSTAMP"},
            {"Row_ID", "JRWID"},
            {"Row_Version", "JRWVR"},
        };

        /// <summary>
        /// The inverse of FieldMappings. SetField uses it to turn JCUST4 into FR_JRN_UD_Num, the
        /// property name the field-definition delegate is keyed by, so a column added to one table
        /// must be added to the other.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            {"JID", "Journal_Entry_Index"},
            {"JFRID", "Field_Report_Index"},
            {"JDESC", "Journal_Entry_Description"},
            {"JCAT", "Journal_Cat"},
            {"JTIME", "Time"},
            {"JCUST1", "FR_JRN_UD_Txt"},
            {"JCUST2", "FR_JRN_UD_Dt"},
            {"JCUST3", "FR_JRN_UD_Chk"},
            {"JCUST4", "FR_JRN_UD_Num"},
            {"JSTAMP", "Operator_Stamp"},
            {"JRWID", "Row_ID"},
            {"JRWVR", "Row_Version"},
        };

        /// <summary>
        /// The delegate is stored as given and is called only when JCUST4 is set.
        /// </summary>
        public PJFRJournalEntryDataMapper(Func<string, CoreTran.FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards to the object when it implements INotifyLoadData and does nothing otherwise, so
        /// plain entities can still be loaded. It is the counterpart of EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var dataObjectAsINotifyLoadData = dataObject as Data.INotifyLoadData;

            if (dataObjectAsINotifyLoadData != null)
                dataObjectAsINotifyLoadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var dataObjectAsINotifyLoadData = dataObject as Data.INotifyLoadData;

            if (dataObjectAsINotifyLoadData != null)
                dataObjectAsINotifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on each call, so a caller can change it without affecting later calls.
        /// The order is fixed, and every column handled by SetField and GetField appears once.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            var fields = new List<string>();
            fields.Add("JID");
            fields.Add("JFRID");
            fields.Add("JDESC");
            fields.Add("JCAT");
            fields.Add("JTIME");
            fields.Add("JCUST1");
            fields.Add("JCUST2");
            fields.Add("JCUST3");
            fields.Add("JCUST4");
            fields.Add("JSTAMP");
            // JDSTAMP and JTSTAMP both map to DateTimeStamp. SetField shows how each one replaces
            // only its part.
            fields.Add("JDSTAMP");
            fields.Add("JTSTAMP");
            fields.Add("JRWID");
            fields.Add("JRWVR");
            
            return fields;
        }

        /// <summary>
        /// Only the key numbers in the cases below are known. Any other number throws
        /// NotImplementedException instead of returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("JID");
                    break;
                case 9:
                    fields.Add("JFRID");
                    break;
                // A two-column key with JFRID before JID, and callers that build key values depend
                // on this order.
                case 23:
                    fields.Add("JFRID");
                    fields.Add("JID");
                    break;
                case 40:
                    fields.Add("JRWID");
                    break;
                case 41:
                    fields.Add("JRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Unboxes the value straight to the property's type, so it must already be that exact
        /// type, such as a boxed double for JID. An object that is not a PJFRJournalEntry, or a
        /// column not listed below, leaves everything unchanged without error.
        /// </summary>
        public void SetField(Object dataObject, string fieldName, Object value)
        {
            var pJFRJournalEntry = dataObject as PJFRJournalEntry;
            var decimalPlaces = 0;

            if (pJFRJournalEntry != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        pJFRJournalEntry.Journal_Entry_Index = (Double)value;
                        break;
                    case "JFRID":
                        pJFRJournalEntry.Field_Report_Index = (Double)value;
                        break;
                    case "JDESC":
                        pJFRJournalEntry.Journal_Entry_Description = (String)value;
                        break;
                    case "JCAT":
                        pJFRJournalEntry.Journal_Cat = (String)value;
                        break;
                    case "JTIME":
                        pJFRJournalEntry.Time = (String)value;
                        break;
                    case "JCUST1":
                        pJFRJournalEntry.FR_JRN_UD_Txt = (String)value;
                        break;
                    case "JCUST2":
                        // Only this nullable date column turns DBNull into null.
                        if (value is DBNull)
                           pJFRJournalEntry.FR_JRN_UD_Dt = null;
                        else
                           pJFRJournalEntry.FR_JRN_UD_Dt = (DateTime?)value;
                        break;
                    case "JCUST3":
                        pJFRJournalEntry.FR_JRN_UD_Chk = (Boolean)value;
                        break;
                    case "JCUST4":
                        // The column name is turned into its property name to fetch the
                        // definition, and the value is rounded by AcctgMath.Round. If the
                        // definition reports 2 decimal places, for example, 2 is passed as the
                        // place count.
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        pJFRJournalEntry.FR_JRN_UD_Num = VelreLor.AccountingCore.AcctgMath.Round((Double)value,decimalPlaces);
                        break;
                    case "JSTAMP":
                        pJFRJournalEntry.Operator_Stamp = (String)value;
                        break;
                    // Takes the year, month and day from the value and keeps the stored hour,
                    // minute and second, so a stored 14:30:05 stays 14:30:05 on the new date.
                    // Sub-second parts are dropped because this constructor takes whole seconds.
                    case "JDSTAMP":
                    {
                        var date = (DateTime)value;
                        pJFRJournalEntry.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, pJFRJournalEntry.DateTimeStamp.Hour, pJFRJournalEntry.DateTimeStamp.Minute, pJFRJournalEntry.DateTimeStamp.Second);
                    }
                        break;
                    case "JTSTAMP":
                    {
                        // The mirror of JDSTAMP: it keeps the stored date and takes only the clock
                        // time from the value. Setting the two columns in either order therefore
                        // produces the full stamp.
                        var time = (DateTime)value;
                        pJFRJournalEntry.DateTimeStamp = new DateTime(pJFRJournalEntry.DateTimeStamp.Year, pJFRJournalEntry.DateTimeStamp.Month, pJFRJournalEntry.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    }
                        break;
                    case "JRWID":
                        pJFRJournalEntry.Row_ID = (String)value;
                        break;
                    case "JRWVR":
                        pJFRJournalEntry.Row_Version = (String)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object of the wrong type or for an unknown column. Value-type
        /// properties come back boxed.
        /// </summary>
        public Object GetField(Object dataObject, string fieldName)
        {
            var pJFRJournalEntry = dataObject as PJFRJournalEntry;

            Object value = null;
            
            if (pJFRJournalEntry != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        value = pJFRJournalEntry.Journal_Entry_Index;
                        break;
                    case "JFRID":
                        value = pJFRJournalEntry.Field_Report_Index;
                        break;
                    case "JDESC":
                        value = pJFRJournalEntry.Journal_Entry_Description;
                        break;
                    case "JCAT":
                        value = pJFRJournalEntry.Journal_Cat;
                        break;
                    case "JTIME":
                        value = pJFRJournalEntry.Time;
                        break;
                    case "JCUST1":
                        value = pJFRJournalEntry.FR_JRN_UD_Txt;
                        break;
                    case "JCUST2":
                        value = pJFRJournalEntry.FR_JRN_UD_Dt;
                        break;
                    case "JCUST3":
                        value = pJFRJournalEntry.FR_JRN_UD_Chk;
                        break;
                    case "JCUST4":
                        value = pJFRJournalEntry.FR_JRN_UD_Num;
                        break;
                    case "JSTAMP":
                        value = pJFRJournalEntry.Operator_Stamp;
                        break;
                    // Both stamp columns return the whole DateTimeStamp, date and time together,
                    // not just the part SetField writes for that column.
                    case "JDSTAMP":
                        value = pJFRJournalEntry.DateTimeStamp;
                        break;
                    case "JTSTAMP":
                        value = pJFRJournalEntry.DateTimeStamp;
                        break;
                    case "JRWID":
                        value = pJFRJournalEntry.Row_ID;
                        break;
                    case "JRWVR":
                        value = pJFRJournalEntry.Row_Version;
                        break;
                }
            }
            
            return value;
        }

        /// <summary>
        /// Throws for a null name but returns null for any name FieldMappings lacks, because
        /// TryGetValue leaves the out value at its default.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string value;
            this.FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}

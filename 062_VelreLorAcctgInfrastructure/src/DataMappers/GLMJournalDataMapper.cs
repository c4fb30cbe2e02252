/*
 * Maps GLMJournal entities to and from records whose columns are named by short codes such as
 * JJRNNUM and JTITLE. FieldMappings and ReverseFieldMappings translate property names to column
 * codes and back, and GetFieldMapping reads the first of these. GetFields lists every column the
 * mapper handles, and GetKeyFields gives the column for a chosen key. SetField and GetField switch
 * on the column code to move one boxed value into or out of the entity. The single DateTimeStamp
 * property is spread over two columns: JDSTMP carries its date and JTSTMP its time.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The column codes in the two switch statements, in GetFields and in the dictionaries are
    /// separate literals that must agree. A code missing from a switch is skipped on write and
    /// reads back as null.
    /// </summary>
    public class GLMJournalDataMapper : DataMapperNotesAndAttachmentsBase<GLMJournal, GLMJournalKey>
    {
        /// <summary>
        /// Set once by the constructor to whatever the caller passes; it is not checked for null.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public GLMJournalDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Holds nine property-to-column pairs. DateTimeStamp has no pair here, so GetFieldMapping
        /// returns null for it.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
                                                          {
                                                              {"Journal_Number", "JJRNNUM"},
                                                              {"Journal_Title", "JTITLE"},
                                                              {"Journal_Abbr", "JABBR"},
                                                              {"Offsetting_Entry_Journal", "JINTRCO"},
                                                              {"Increment_Reference_1", "JINCREF"},
                                                              {"Journal_Type", "JTYPE"},
                                                              {"Operator_Stamp", "JOSTMP"},
                                                              {"Row_ID", "JRWID"},
                                                              {"Row_Version", "JRWVR"}
                                                          };

        /// <summary>
        /// Inverse of FieldMappings, keyed by column code. Each pair must mirror one in
        /// FieldMappings, or lookups in the two directions will disagree.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
                                                                 {
                                                                     {"JJRNNUM", "Journal_Number"},
                                                                     {"JTITLE", "Journal_Title"},
                                                                     {"JABBR", "Journal_Abbr"},
                                                                     {"JINTRCO", "Offsetting_Entry_Journal"},
                                                                     {"JINCREF", "Increment_Reference_1"},
                                                                     {"JTYPE", "Journal_Type"},
                                                                     {"JOSTMP", "Operator_Stamp"},
                                                                     // Date_TimeStamp spans two fields, so handled special.
                                                                     {"JRWID", "Row_ID"},
                                                                     {"JRWVR", "Row_Version"}
                                                                 };

        /// <summary>
        /// Passes the call on only when the object implements INotifyLoadData. Any other object,
        /// null included, is left alone.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart of BeginLoadData, with the same type check and the same silent skip.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list of eleven codes on each call. JDSTMP and JTSTMP are in the list even
        /// though neither dictionary has them, because SetField and GetField route both through
        /// DateTimeStamp.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
                   {
                       "JJRNNUM",
                       "JTITLE",
                       "JABBR",
                       "JINTRCO",
                       "JINCREF",
                       "JTYPE",
                       "JOSTMP",
                       "JDSTMP",
                       "JTSTMP",
                       "JRWID",
                       "JRWVR"
                   };
        }

        /// <summary>
        /// Each supported key maps to a one-column list: the journal number, the row id, or the row
        /// version.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var returnValue = new List<string>();
            switch (keyNum)
            {
                case (int) Keys.KeyNum:
                    returnValue.Add("JJRNNUM");
                    break;
                case (int) Keys.Key2:
                    returnValue.Add("JRWID");
                    break;
                case (int) MapperKeys.RowVersion:
                    returnValue.Add("JRWVR");
                    break;
                default:
                    // Any key number other than these three throws instead of returning an empty
                    // list.
                    throw new NotImplementedException();
            }
            return returnValue;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject that is not a GLMJournal, null included, is ignored without error.
            var im = dataObject as GLMJournal;
            if (im == null)
            {
                return;
            }

            // Each cast unboxes, so value must be boxed as exactly the property's type. For
            // example, an int 5 sent for JJRNNUM throws InvalidCastException because that field
            // needs a byte, and null throws for every non-string field. An unknown field name
            // falls through and changes nothing.
            switch (fieldName)
            {
                case "JJRNNUM":
                    im.Journal_Number = (byte) value;
                    break;
                case "JTITLE":
                    im.Journal_Title = (string) value;
                    break;
                case "JABBR":
                    im.Journal_Abbr = (string) value;
                    break;
                case "JINTRCO":
                    im.Offsetting_Entry_Journal = (bool) value;
                    break;
                case "JINCREF":
                    im.Increment_Reference_1 = (bool) value;
                    break;
                case "JTYPE":
                    im.Journal_Type = (short) value;
                    break;
                case "JOSTMP":
                    im.Operator_Stamp = (string) value;
                    break;
                case "JDSTMP":
                    // Replaces only the date part and keeps the stored hour, minute and second.
                    // For example, if the stamp holds day D at 14:30:05 and the value falls on day
                    // E, the result is day E at 14:30:05. Fractions of a second are dropped, so
                    // JDSTMP and JTSTMP can be applied in either order with the same result.
                    var newDate = (DateTime) value;
                    im.DateTimeStamp = new DateTime(newDate.Year, newDate.Month, newDate.Day,
                                                    im.DateTimeStamp.Hour,
                                                    im.DateTimeStamp.Minute,
                                                    im.DateTimeStamp.Second);
                    break;
                case "JTSTMP":
                    // Mirror of the JDSTMP case: it keeps the stored year, month and day and takes
                    // only the hour, minute and second from value.
                    var newTime = (DateTime) value;
                    im.DateTimeStamp = new DateTime(im.DateTimeStamp.Year, im.DateTimeStamp.Month, im.DateTimeStamp.Day,
                                                    newTime.Hour,
                                                    newTime.Minute,
                                                    newTime.Second);
                    break;
                case "JRWID":
                    im.Row_ID = (string) value;
                    break;
                case "JRWVR":
                    im.Row_Version = (string) value;
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null when dataObject is not a GLMJournal or when fieldName is unknown.
            // Value-type properties come back boxed as their own types.
            var im = dataObject as GLMJournal;
            object value = null;

            if (im != null)
            {
                switch (fieldName)
                {
                    case "JJRNNUM":
                        value = im.Journal_Number;
                        break;
                    case "JTITLE":
                        value = im.Journal_Title;
                        break;
                    case "JABBR":
                        value = im.Journal_Abbr;
                        break;
                    case "JINTRCO":
                        value = im.Offsetting_Entry_Journal;
                        break;
                    case "JINCREF":
                        value = im.Increment_Reference_1;
                        break;
                    case "JTYPE":
                        value = im.Journal_Type;
                        break;
                    case "JOSTMP":
                        value = im.Operator_Stamp;
                        break;
                    // Both date and time columns return the whole DateTimeStamp, not only their
                    // own part of it.
                    case "JDSTMP":
                        value = im.DateTimeStamp;
                        break;
                    case "JTSTMP":
                        value = im.DateTimeStamp;
                        break;
                    case "JRWID":
                        value = im.Row_ID;
                        break;
                    case "JRWVR":
                        value = im.Row_Version;
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Returns null for any property not in FieldMappings and throws only when the name is
        /// null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }
            string returnValue;
            FieldMappings.TryGetValue(propertyName, out returnValue);
            return returnValue;
        }
    }
}

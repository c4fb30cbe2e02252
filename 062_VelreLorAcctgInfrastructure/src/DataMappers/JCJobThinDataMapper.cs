/*
 * Maps a JCJobThin entity to and from stored records keyed by short field codes such as JOB and
 * JDESC. GetFields and GetKeyFields list the codes a store may read, and SetField and GetField
 * move values through switch statements on those codes. FieldMappings links entity property names
 * to codes for GetFieldMapping. BeginLoadData and EndLoadData pass load notifications to the
 * entity when it supports them. The JDSTAMP and JTSTAMP codes share one DateTimeStamp property,
 * each carrying half of it.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// This class is used to map the business object to and from the stored data.
    /// </summary>
    public class JCJobThinDataMapper : IDataMapper
    {
        /// <summary>
        /// Performs any initialization prior to loading data
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The notification is forwarded only when the object implements INotifyLoadData; any
            // other object, or null, is skipped without error.
            var entity = dataObject as INotifyLoadData;
            if (entity != null)
                entity.BeginLoadData();
        }

        /// <summary>
        /// Performs any cleanup required after the loading of data
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var entity = dataObject as INotifyLoadData;
            if (entity != null)
                entity.EndLoadData();
        }

        /// <summary>
        /// Gets all the stored fields supported by this object. 
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so callers may change it freely. These twelve
            // codes are exactly the ones SetField and GetField handle.
            return new List<string>
                {
                    "JOB",
                    "JDESC",
                    "JSTATUS",
                    "JCOMETH",
                    "JEXTRAS",
                    "JCERT",
                    "JCRTPRJ",
                    "JOSTAMP",
                    "JDSTAMP",
                    "JTSTAMP",
                    "JRWID",
                    "JRWVR"
                };
        }

        /// <summary>
        /// Gets all the stored fields that comprise key 
        /// </summary> 
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Each key number gives an ordered list of codes. Key 27 is composite: JCOMETH comes
            // first, then JOB.
            List<string> fields = new List<string>();
            switch (keyNum)
            {
                case 0: // Primary
                    fields.Add("JOB");
                    break;
                case 9:
                    // JCNT, JORDER1 and JORDER2 appear only here. They are not among the codes
                    // GetField handles, so GetField returns null for them.
                    fields.Add("JCNT");
                    break;
                case 16:
                    fields.Add("JORDER1");
                    break;
                case 17:
                    fields.Add("JORDER2");
                    break;
                case 23:
                    fields.Add("JDESC");
                    break;
                case 27:
                    fields.Add("JCOMETH");
                    fields.Add("JOB");
                    break;
                case 55:
                    fields.Add("JRWID");
                    break;
                case 56:
                    fields.Add("JRWVR");
                    break;
                default:
                    // Any key number not listed, negative ones included, throws rather than
                    // returning an empty list.
                    throw new NotSupportedException();
            }
            return fields;
        }

        /// <summary>
        /// Sets a stored field to a value. 
        /// </summary> 
        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object that is not a JCJobThin is ignored. A field code with no matching case is
            // also ignored.
            JCJobThin entity = dataObject as JCJobThin;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        // The casts unbox or convert directly, so the value must already have the
                        // exact type. A null reaches a string property as null, but a null for a
                        // short, bool or DateTime property throws.
                        entity.Job = (string)value;
                        break;
                    case "JDESC":
                        entity.Description = (string)value;
                        break;
                    case "JSTATUS":
                        entity.Status = (short)value;
                        break;
                    case "JCOMETH":
                        entity.Use_PJ_Change_Management = (bool)value;
                        break;
                    case "JEXTRAS":
                        entity.Extras = (short)value;
                        break;
                    case "JCERT":
                        entity.Daily_Entry_Control = (short)value;
                        break;
                    case "JCRTPRJ":
                        entity.Certified_Project = (string)value;
                        break;
                    case "JOSTAMP":
                        entity.Operator_Stamp = (string)value;
                        break;
                    case "JDSTAMP":
                        var v1 = (DateTime)value;
                        // Only the date part is replaced, and the existing hour, minute and second
                        // are kept. Milliseconds are dropped and the result's Kind is Unspecified.
                        entity.DateTimeStamp = new DateTime(v1.Year, v1.Month, v1.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "JTSTAMP":
                        var v2 = (DateTime)value;
                        // Only the time is replaced, and the existing date is kept. For example, a
                        // stored stamp at 14:05:30 given a value at 09:15:00 keeps its date and
                        // becomes 09:15:00. Because each case keeps the other half, JDSTAMP and
                        // JTSTAMP can be set in either order.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, v2.Hour, v2.Minute, v2.Second);
                        break;
                    case "JRWID":
                        entity.Row_ID = (string)value;
                        break;
                    case "JRWVR":
                        entity.Row_Version = (string)value;
                        break;

                }
            }
        }

        /// <summary>
        /// Gets the value of a stored field. 
        /// </summary> 
        public object GetField(object dataObject, string fieldName)
        {
            JCJobThin entity = dataObject as JCJobThin;
            // The result stays null for a non-JCJobThin object and for an unknown code. It never
            // throws.
            object value = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        value = entity.Job;
                        break;
                    case "JDESC":
                        value = entity.Description;
                        break;
                    case "JSTATUS":
                        value = entity.Status;
                        break;
                    case "JCOMETH":
                        value = entity.Use_PJ_Change_Management;
                        break;
                    case "JEXTRAS":
                        value = entity.Extras;
                        break;
                    case "JCERT":
                        value = entity.Daily_Entry_Control;
                        break;
                    case "JCRTPRJ":
                        value = entity.Certified_Project;
                        break;
                    case "JOSTAMP":
                        value = entity.Operator_Stamp;
                        break;
                    case "JDSTAMP":
                        // Both stamp codes return the whole DateTimeStamp, time and date alike.
                        // The reader picks out whichever part it stores.
                        value = entity.DateTimeStamp;
                        break;
                    case "JTSTAMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "JRWID":
                        value = entity.Row_ID;
                        break;
                    case "JRWVR":
                        value = entity.Row_Version;
                        break;

                }
            }
            return value;
        }

        /// <summary>
        /// Gets the stored field that maps to the specified property name. 
        /// </summary> 
        public string GetFieldMapping(string propertyName)
        {
            // Only a null name throws. Any other name missing from the dictionary falls through to
            // the lookup.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldName;
            // When the lookup misses, TryGetValue leaves fieldName null, so unknown properties map
            // to null. DateTimeStamp is one such property, since it has no entry. Lookups are
            // case-sensitive under the default comparer.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }

        /// <summary>
        /// List of mappings between a property and field name
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Job", "JOB"},
            {"Description", "JDESC"},
            {"Status", "JSTATUS"},
            {"Use_PJ_Change_Management", "JCOMETH"},
            {"Extras", "JEXTRAS"},
            {"Daily_Entry_Control", "JCERT"},
            {"Certified_Project", "JCRTPRJ"},
            {"Operator_Stamp", "JOSTAMP"},
            {"Row_ID", "JRWID"},
            {"Row_Version", "JRWVR"}
        };

    }
}

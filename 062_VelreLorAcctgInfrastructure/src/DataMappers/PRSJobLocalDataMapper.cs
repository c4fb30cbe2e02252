/*
 * Copies values between a PRSJobLocal entity and a flat set of column names, so generic code can
 * read and write the entity by column instead of by property. GetFields lists the columns,
 * GetKeyFields gives the columns behind each supported key number, and SetField and GetField
 * switch on a column name to move a boxed value into or out of the matching property.
 * BeginLoadData and EndLoadData pass a load start or end on to the object when it implements
 * INotifyLoadData. GetFieldMapping goes the other way, from a property name to its column.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRSJobLocalDataMapper : IDataMapper
    {
        readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Keyed by entity property name and read by GetFieldMapping. The date and time stamp
        /// columns have no entry here, because both share the single DateTimeStamp property.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Union_ID", "JLUNID" },
            { "Job", "JLJOB" },
            { "Union_Local", "JLLOCID" },
            { "Operator_Stamp", "JLOSTMP" },
            { "Row_ID", "JLRWID" },
            { "Row_Version", "JLRWVR" },
        };

        /// <summary>
        /// The exact inverse of FieldMappings, entry for entry, mapping each column back to its
        /// property name.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            { "JLUNID", "Union_ID" },
            { "JLJOB", "Job" },
            { "JLLOCID", "Union_Local" },
            { "JLOSTMP", "Operator_Stamp" },
            { "JLRWID", "Row_ID" },
            { "JLRWVR", "Row_Version" },
        };

        public PRSJobLocalDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // Objects that don't implement INotifyLoadData, including null, are passed over
            // without error; EndLoadData below follows the same rule.
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null) loadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null) loadData.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // Builds a new list on each call, so a caller can change it freely. It holds two more
            // columns than the dictionaries, JLDSTMP and JLTSTMP, which together make up
            // DateTimeStamp.
            return new List<string>()
            {
                "JLUNID",
                "JLJOB",
                "JLLOCID",
                "JLOSTMP",
                "JLDSTMP",
                "JLTSTMP",
                "JLRWID",
                "JLRWVR",
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keys = new List<string>();
            // Key 0 is the composite of union and job, and keys 28 and 29 each use one column.
            switch (keyNum)
            {
                case 0:
                    keys.Add("JLUNID");
                    keys.Add("JLJOB");
                    break;

                case 28:
                    keys.Add("JLRWID");
                    break;

                case 29:
                    keys.Add("JLRWVR");
                    break;

                default:
                    // An unsupported key number throws instead of returning an empty list.
                    throw new NotImplementedException();
            }
            return keys;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            PRSJobLocal entity = dataObject as PRSJobLocal;
            // An object of any other type, or null, is ignored without error.
            if (entity == null) return;

            // A field name that matches no case is ignored. Each cast unboxes to the exact type,
            // so a value boxed as another type throws InvalidCastException.
            switch (fieldName)
            {
                case "JLUNID":
                    entity.Union_ID = (string)value;
                    break;

                case "JLJOB":
                    entity.Job = (string)value;
                    break;

                case "JLLOCID":
                    entity.Union_Local = (string)value;
                    break;

                case "JLOSTMP":
                    entity.Operator_Stamp = (string)value;
                    break;

                case "JLDSTMP":
                    // This sets only the date part and keeps the stamp's current hour, minute and
                    // second. JLTSTMP does the reverse, so the date and time columns can be
                    // applied in either order and still combine. For example, if the stamp's time
                    // is 08:15:30, it keeps 08:15:30 while the date changes. Milliseconds are
                    // dropped and the Kind becomes Unspecified.
                    DateTime tempDate = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                    break;

                case "JLTSTMP":
                    DateTime tempTime = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tempTime.Hour, tempTime.Minute, tempTime.Second);
                    break;

                case "JLRWID":
                    entity.Row_ID = (string)value;
                    break;

                case "JLRWVR":
                    entity.Row_Version = (string)value;
                    break;
              
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var entity = dataObject as PRSJobLocal;
            // Stays null when the object isn't a PRSJobLocal or the field name is unknown.
            object result = null;

            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JLUNID":
                        result = entity.Union_ID;
                        break;

                    case "JLJOB":
                        result = entity.Job;
                        break;

                    case "JLLOCID":
                        result = entity.Union_Local;
                        break;

                    case "JLOSTMP":
                        result = entity.Operator_Stamp;
                        break;

                    // The date and time columns both return the whole DateTimeStamp, not just
                    // their own part.
                    case "JLDSTMP":
                        result = entity.DateTimeStamp;
                        break;

                    case "JLTSTMP":
                        result = entity.DateTimeStamp;
                        break;

                    case "JLRWID":
                        result = entity.Row_ID;
                        break;

                    case "JLRWVR":
                        result = entity.Row_Version;
                        break;
                }
            }

            return result;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string propertyMapping;
            // TryGetValue leaves propertyMapping null for a name that isn't mapped, so an unknown
            // property, or DateTimeStamp, returns null rather than throwing.
            FieldMappings.TryGetValue(propertyName, out propertyMapping);
            return propertyMapping;
        }
    }
}

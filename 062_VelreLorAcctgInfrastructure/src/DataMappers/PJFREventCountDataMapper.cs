using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Defines how fields from an <b>PJFREventCount</b> data object is mapped to a database record.
    /// </summary>
    public class PJFREventCountDataMapper : IDataMapper
    {
        /// <summary />
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Event_Index", "EVID" },
            { "Field_Report_Index", "EVFRID" },
        };

        #region IDataMapper Members

        /// <summary>
        /// Requests that notification of the beginning of a series of data loads be provided to the data mapper.
        /// </summary>
        /// <param name="dataObject">The data object being populated.</param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped without error.
            INotifyLoadData blo = dataObject as INotifyLoadData;

            if (blo != null)
            {
                blo.BeginLoadData();
            }
        }

        /// <summary>
        /// Requests that notification of the end of a series of data loads be provided to the data mapper.
        /// </summary>
        /// <param name="dataObject">The data object being populated.</param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData blo = dataObject as INotifyLoadData;

            if (blo != null)
            {
                blo.EndLoadData();
            }
        }

        /// <summary>
        /// Gets the list of file fields to be included in select queries.
        /// </summary>
        /// <returns>An enumeration of the field names.</returns>
        public IEnumerable<string> GetFields()
        {
            // Both stamp fields are selected so that SetField can rebuild one timestamp from the
            // date part and the time part.
            return new List<string>() { "EVID", "EVFRID", "EVDSTMP", "EVTSTMP" };
        }

        /// <summary>
        /// Determines which fields will be used for each direct access key pattern.
        /// </summary>
        /// <param name="keyNum">The direct access key number.</param>
        /// <returns>A list of field names in the direct access key.  If a desired access key does not exist, a NotImplementedException should be thrown.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> returnFields = new List<string>();

            // Each supported key number maps to a fixed list of fields. Any other number throws
            // NotImplementedException, as the interface contract asks.
            switch (keyNum)
            {
                case 0:
                    returnFields.Add("EVID");
                    break;

                case 7:
                    returnFields.Add("EVFRID");
                    break;

                // This is a composite key. The field report index comes first, then the event
                // index, and the order matters for the key pattern.
                case 21:
                    returnFields.Add("EVFRID");
                    returnFields.Add("EVID");
                    break;

                case 36:
                    returnFields.Add("EVRWID");
                    break;

                case 37:
                    returnFields.Add("EVRWVR");
                    break;


                default:
                    throw new NotImplementedException();
            }

            return returnFields;
        }

        /// <summary>
        /// Assigns the value of a database field to the appropriate PJFREventCount property.
        /// </summary>
        /// <param name="dataObject">The data object being populated.</param>
        /// <param name="fieldName">The field name of the database column being processed</param>
        /// <param name="value">The value of the database column being processed</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // If the object is not a PJFREventCount, the call does nothing. Unrecognized field
            // names are ignored.
            PJFREventCount entity = dataObject as PJFREventCount;

            if (entity != null)
            {
                // set the field
                switch (fieldName)
                {
                    case "EVID":
                        // The value must be a boxed double. A null or another numeric type makes
                        // the cast throw.
                        entity.Event_Index = (double)value;
                        break;

                    case "EVFRID":
                        entity.Field_Report_Index = (double)value;
                        break;

                    case "EVDSTMP":
                        DateTime dateval = (DateTime)value;
                        // Only the day is replaced and the existing time of day is kept, so
                        // loading the time field before or after this one gives the same result.
                        entity.DateTimeStamp = new DateTime(dateval.Year, dateval.Month, dateval.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;

                    case "EVTSTMP":
                        DateTime timeval = (DateTime)value;
                        // For a time value of 08:15:40, the current day is kept and the stamp
                        // becomes 08:15:40 on that day. Milliseconds are dropped.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, timeval.Hour, timeval.Minute, timeval.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Retrieves the value of a property to assign to a specific database field.
        /// </summary>
        /// <param name="dataObject">The data object being saved.</param>
        /// <param name="fieldName">The name of the field mapped to the desired property.</param>
        /// <returns>The value to assign to the specified field.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            PJFREventCount entity = dataObject as PJFREventCount;
            // Stays null for a wrong object type or an unknown field name.
            object returnValue = null;

            if (entity != null)
            {
                switch (fieldName)
                {
                    case "EVID":
                        returnValue = entity.Event_Index;
                        break;

                    case "EVFRID":
                        returnValue = entity.Field_Report_Index;
                        break;

                    case "EVDSTMP":
                        // The date field and the time field both return the full timestamp.
                        returnValue = entity.DateTimeStamp;
                        break;

                    case "EVTSTMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the name of the table field where data will be stored.
        /// </summary>
        /// <param name="propertyName">The name of the property within an object</param>
        /// <returns>
        /// The name of the field where the property's data will be stored.
        /// </returns>
        public string GetFieldMapping(string propertyName)
        {
            // A null key would make the dictionary lookup throw, so it is rejected here with a
            // clearer exception.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string fieldName;

            // An unmapped property name returns null rather than throwing.
            FieldMappings.TryGetValue(propertyName, out fieldName);

            return fieldName;
        }

        #endregion
    }
}

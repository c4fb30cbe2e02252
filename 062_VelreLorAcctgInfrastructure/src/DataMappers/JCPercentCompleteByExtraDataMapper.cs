namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;

    /// <summary>
    /// Maps unformatted field data from JCM database to JCPercentCompleteByExtra
    /// </summary>
    public class JCPercentCompleteByExtraDataMapper : IDataMapper
    {
        /// <summary>
        /// Mapping of property names to field names
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
				{ "Job", "XJOB" },
				{ "Extra", "EXTRA" },
				{ "Description", "XDESC" },
				{ "Percent_Complete", "XPCTCP" }
			};

        /// <summary>
        /// Notifies the data object that the load has begun
        /// </summary>
        /// <param name="dataObject">The data object to notify</param>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData asLoadNotifyableObject = dataObject as INotifyLoadData;
            if (asLoadNotifyableObject != null)
            {
                asLoadNotifyableObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Notifies the data object that the load has finished
        /// </summary>
        /// <param name="dataObject">The data object to notify</param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData asLoadNotifyableObject = dataObject as INotifyLoadData;
            if (asLoadNotifyableObject != null)
            {
                asLoadNotifyableObject.EndLoadData();
            }
        }

        /// <summary>
        /// Returns a collection of the fields that should be read from the database.
        /// </summary>
        /// <returns>Collection of fields that should be read from the database</returns>
        public IEnumerable<string> GetFields()
        {
            // XDSTAMP and XTSTAMP are read so that SetField can merge them into DateTimeStamp.
            // They have no entry in FieldMappings.
            return new List<string> {
                "XJOB",
                "EXTRA",
                "XDESC",
                "XPCTCP",
                "XDSTAMP",
                "XTSTAMP"
            };
        }

        /// <summary>
        ///  Returns a collection of the 'key' fields for a certain key
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Each case gives an index's fields in key order. Index 0 is the job followed by the
            // extra.
            var keyFields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    keyFields.Add("XJOB");
                    keyFields.Add("EXTRA");
                    break;
                case 10:
                    // XCNT is not read by GetFields, and SetField ignores it.
                    keyFields.Add("XCNT");
                    break;
                case 57:
                    keyFields.Add("XRWID");
                    break;
                case 58:
                    keyFields.Add("XRWVR");
                    break;
                default:
                    // Any index number not listed here throws NotImplementedException.
                    throw new System.NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Sets the field on the data object with a formatted value
        /// </summary>
        /// <param name="dataObject">The data object to set a property on</param>
        /// <param name="fieldName">The property name to assign the value of</param>
        /// <param name="value">The value that should be assigned</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or wrongly typed object, or an unknown field name, is ignored without error.
            JCPercentCompleteByExtra setObject = dataObject as JCPercentCompleteByExtra;
            if (setObject != null)
            {
                switch (fieldName)
                {
                    case "XJOB":
                        setObject.Job = (string)value;
                        return;
                    case "EXTRA":
                        setObject.Extra = (string)value;
                        return;
                    case "XDESC":
                        setObject.Description = (string)value;
                        return;
                    case "XPCTCP":
                        // The value must be an exact boxed double. Null or another numeric type
                        // throws.
                        setObject.Percent_Complete = (double)value;
                        return;
                    case "XDSTAMP":
                        {
                            DateTime value_XDSTAMP = (DateTime)value;
                            // The date comes from XDSTAMP and the existing time is kept, so the
                            // stamp fields can be set in either order. For example, an existing
                            // 14:30:05 stays with the new date. Milliseconds are dropped.
                            setObject.DateTimeStamp = new DateTime(value_XDSTAMP.Year, value_XDSTAMP.Month, value_XDSTAMP.Day, setObject.DateTimeStamp.Hour, setObject.DateTimeStamp.Minute, setObject.DateTimeStamp.Second);
                        }
                        return;
                    case "XTSTAMP":
                        {
                            DateTime value_XTSTAMP = (DateTime)value;
                            // The time comes from XTSTAMP and the existing date is kept. For
                            // example, 09:15:42 is applied to the date already present.
                            setObject.DateTimeStamp = new DateTime(setObject.DateTimeStamp.Year, setObject.DateTimeStamp.Month, setObject.DateTimeStamp.Day, value_XTSTAMP.Hour, value_XTSTAMP.Minute, value_XTSTAMP.Second);
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// Gets a formatted value from a data object for saving to the database.
        /// </summary>
        /// <param name="dataObject">The data object to get a value from</param>
        /// <param name="fieldName">Name of the field to get the value for</param>
        /// <returns>The value to be saved in the database</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a wrong object type or an unknown field name.
            JCPercentCompleteByExtra getObject = dataObject as JCPercentCompleteByExtra;
            object value = null;
            if (getObject != null)
            {
                switch (fieldName)
                {
                    case "XJOB":
                        value = getObject.Job;
                        break;
                    case "EXTRA":
                        value = getObject.Extra;
                        break;
                    case "XDESC":
                        value = getObject.Description;
                        break;
                    case "XPCTCP":
                        value = getObject.Percent_Complete;
                        break;
                    // Both stamp fields return the same full DateTime.
                    case "XDSTAMP":
                        value = getObject.DateTimeStamp;
                        break;
                    case "XTSTAMP":
                        value = getObject.DateTimeStamp;
                        break;
                    default:
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Gets the field name corresponding to the property name
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetFieldMapping(string propertyName)
        {
            // Rejecting null here keeps TryGetValue from throwing on a null key.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string result;
            // Unmapped names, including the stamp fields, give null.
            FieldMappings.TryGetValue(propertyName, out result);
            return result;
        }
    }
}

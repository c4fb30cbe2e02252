namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;

    /// <summary>
    /// Maps unformatted field data from JCM database to JCPercentCompleteByCategory
    /// </summary>
    public class JCPercentCompleteByCategoryDataMapper : IDataMapper
    {
        /// <summary>
        /// Mapping of property names to field names
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
				{ "Job", "CJOB" },
				{ "Extra", "CEXTRA" },
				{ "Cost_Code", "CPHASE" },
				{ "Category", "CAT" },
				{ "Description", "CDESC" },
				{ "Percent_Complete", "CPCTCP" }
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
            // CDSTAMP and CTSTAMP are read only so that SetField can put DateTimeStamp back
            // together. They have no property mapping.
            return new List<string> {
                "CJOB",
                "CEXTRA",
                "CPHASE",
                "CAT",
                "CDESC",
                "CPCTCP",
                "CDSTAMP",
                "CTSTAMP"
            };
        }

        /// <summary>
        ///  Returns a collection of the 'key' fields for a certain key
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Field order within each case is the key order of that index. Index 15 puts CAT
            // second, while index 0 puts it last.
            var keyFields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    keyFields.Add("CJOB");
                    keyFields.Add("CEXTRA");
                    keyFields.Add("CPHASE");
                    keyFields.Add("CAT");
                    break;
                case 15:
                    keyFields.Add("CJOB");
                    keyFields.Add("CAT");
                    keyFields.Add("CEXTRA");
                    keyFields.Add("CPHASE");
                    break;
                case 61:
                    keyFields.Add("CRWID");
                    break;
                case 62:
                    keyFields.Add("CRWVR");
                    break;
                // Any index number not listed here throws NotImplementedException.
                default:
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
            JCPercentCompleteByCategory setObject = dataObject as JCPercentCompleteByCategory;
            if (setObject != null)
            {
                switch (fieldName)
                {
                    case "CJOB":
                        setObject.Job = (string)value;
                        return;
                    case "CEXTRA":
                        setObject.Extra = (string)value;
                        return;
                    case "CPHASE":
                        setObject.Cost_Code = (string)value;
                        return;
                    case "CAT":
                        setObject.Category = (string)value;
                        return;
                    case "CDESC":
                        setObject.Description = (string)value;
                        return;
                    case "CPCTCP":
                        // The value must be an exact boxed double. Null or any other numeric type
                        // throws.
                        setObject.Percent_Complete = (double)value;
                        return;
                    case "CDSTAMP":
                        {
                            DateTime value_CDSTAMP = (DateTime)value;
                            // Sets the date from CDSTAMP while keeping the existing time, so the
                            // result does not depend on which stamp field comes first. For
                            // example, a time of 14:30:05 is kept with the new date. Milliseconds
                            // are lost.
                            setObject.DateTimeStamp = new DateTime(value_CDSTAMP.Year, value_CDSTAMP.Month, value_CDSTAMP.Day, setObject.DateTimeStamp.Hour, setObject.DateTimeStamp.Minute, setObject.DateTimeStamp.Second);
                        }
                        return;
                    case "CTSTAMP":
                        {
                            DateTime value_CTSTAMP = (DateTime)value;
                            // Sets the time from CTSTAMP while keeping the existing date. For
                            // example, 09:15:42 lands on the date already set.
                            setObject.DateTimeStamp = new DateTime(setObject.DateTimeStamp.Year, setObject.DateTimeStamp.Month, setObject.DateTimeStamp.Day, value_CTSTAMP.Hour, value_CTSTAMP.Minute, value_CTSTAMP.Second);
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
            JCPercentCompleteByCategory getObject = dataObject as JCPercentCompleteByCategory;
            object value = null;
            if (getObject != null)
            {
                switch (fieldName)
                {
                    case "CJOB":
                        value = getObject.Job;
                        break;
                    case "CEXTRA":
                        value = getObject.Extra;
                        break;
                    case "CPHASE":
                        value = getObject.Cost_Code;
                        break;
                    case "CAT":
                        value = getObject.Category;
                        break;
                    case "CDESC":
                        value = getObject.Description;
                        break;
                    case "CPCTCP":
                        value = getObject.Percent_Complete;
                        break;
                    // Both stamp fields return the full combined DateTime.
                    case "CDSTAMP":
                        value = getObject.DateTimeStamp;
                        break;
                    case "CTSTAMP":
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

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;

    /// <summary>
    /// Maps unformatted field data from JCM database to JCPercentCompleteAndProductionUnitsInPlaceByCostCode
    /// </summary>
    public class JCPercentCompleteAndProductionUnitsInPlaceByCostCodeDataMapper : IDataMapper
    {
        /// <summary>
        /// Mapping of property names to field names
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
				{ "Job", "PJOB" },
				{ "Extra", "PEXTRA" },
				{ "Cost_Code", "PHASE" },
				{ "Description", "PDESC" },
				{ "Percent_Complete", "PPCTCP" },
				{ "Production_Unit_Desc", "PPUDESC" },
				{ "JTD_Production_Units", "PPUIPLC" }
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
            // The two stamp fields have no property mapping. They are read so that SetField can
            // rebuild DateTimeStamp from its date and time halves.
            return new List<string> {
                "PJOB",
                "PEXTRA",
                "PHASE",
                "PDESC",
                "PPCTCP",
                "PPUDESC",
                "PPUIPLC",
                "PDSTAMP",
                "PTSTAMP"
            };
        }

        /// <summary>
        ///  Returns a collection of the 'key' fields for a certain key
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Each case lists an index's fields in key order, and that order must match the stored
            // index. Index 14 leads with PHASE while index 0 leads with PJOB, so reordering would
            // change which index is meant.
            var keyFields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    keyFields.Add("PJOB");
                    keyFields.Add("PEXTRA");
                    keyFields.Add("PHASE");
                    break;
                case 11:
                    // PCNT and PCNI are not among the fields read, and SetField ignores them.
                    keyFields.Add("PCNT");
                    keyFields.Add("PCNI");
                    keyFields.Add("PJOB");
                    keyFields.Add("PEXTRA");
                    keyFields.Add("PHASE");
                    break;
                case 14:
                    keyFields.Add("PHASE");
                    keyFields.Add("PJOB");
                    keyFields.Add("PEXTRA");
                    break;
                case 59:
                    keyFields.Add("PRWID");
                    break;
                case 60:
                    keyFields.Add("PRWVR");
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
            JCPercentCompleteAndProductionUnitsInPlaceByCostCode setObject = dataObject as JCPercentCompleteAndProductionUnitsInPlaceByCostCode;
            if (setObject != null)
            {
                switch (fieldName)
                {
                    case "PJOB":
                        // String fields take null as null. A value of another type throws
                        // InvalidCastException.
                        setObject.Job = (string)value;
                        return;
                    case "PEXTRA":
                        setObject.Extra = (string)value;
                        return;
                    case "PHASE":
                        setObject.Cost_Code = (string)value;
                        return;
                    case "PDESC":
                        setObject.Description = (string)value;
                        return;
                    case "PPCTCP":
                        // Unboxing needs an exact boxed double. A null, an int or a decimal throws
                        // here.
                        setObject.Percent_Complete = (double)value;
                        return;
                    case "PPUDESC":
                        setObject.Production_Unit_Desc = (string)value;
                        return;
                    case "PPUIPLC":
                        // Needs the same exact boxed double as Percent_Complete.
                        setObject.JTD_Production_Units = (double)value;
                        return;
                    case "PDSTAMP":
                        {
                            DateTime value_PDSTAMP = (DateTime)value;
                            // Takes the date from PDSTAMP and keeps the object's existing time, so
                            // the two stamp fields can arrive in either order. For example, an
                            // existing time of 14:30:05 survives the new date. Milliseconds are
                            // dropped.
                            setObject.DateTimeStamp = new DateTime(value_PDSTAMP.Year, value_PDSTAMP.Month, value_PDSTAMP.Day, setObject.DateTimeStamp.Hour, setObject.DateTimeStamp.Minute, setObject.DateTimeStamp.Second);
                        }
                        return;
                    case "PTSTAMP":
                        {
                            DateTime value_PTSTAMP = (DateTime)value;
                            // Takes the time from PTSTAMP and keeps the object's existing date.
                            // For example, a time of 09:15:42 is set on the date already present,
                            // to whole seconds.
                            setObject.DateTimeStamp = new DateTime(setObject.DateTimeStamp.Year, setObject.DateTimeStamp.Month, setObject.DateTimeStamp.Day, value_PTSTAMP.Hour, value_PTSTAMP.Minute, value_PTSTAMP.Second);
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
            JCPercentCompleteAndProductionUnitsInPlaceByCostCode getObject = dataObject as JCPercentCompleteAndProductionUnitsInPlaceByCostCode;
            object value = null;
            if (getObject != null)
            {
                switch (fieldName)
                {
                    case "PJOB":
                        value = getObject.Job;
                        break;
                    case "PEXTRA":
                        value = getObject.Extra;
                        break;
                    case "PHASE":
                        value = getObject.Cost_Code;
                        break;
                    case "PDESC":
                        value = getObject.Description;
                        break;
                    case "PPCTCP":
                        value = getObject.Percent_Complete;
                        break;
                    case "PPUDESC":
                        value = getObject.Production_Unit_Desc;
                        break;
                    case "PPUIPLC":
                        value = getObject.JTD_Production_Units;
                        break;
                    // Both stamp fields return the same full DateTime, and the writer of each
                    // field takes the part it needs from it.
                    case "PDSTAMP":
                        value = getObject.DateTimeStamp;
                        break;
                    case "PTSTAMP":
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
            // A null name would make TryGetValue throw, so it is rejected here with the parameter
            // name.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string result;
            // Names with no entry, including the stamp fields, give null.
            FieldMappings.TryGetValue(propertyName, out result);
            return result;
        }
    }
}

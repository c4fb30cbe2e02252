using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data mapper for Field_Report_Work_Activities_Count.
    /// </summary>
    public class PJFRWorkActivitiesCountDataMapper : IDataMapper
    {
        /// <summary>
        /// Called by the meta data provider when it starts a data load.
        /// </summary>
        /// <param name="dataObject">Object containing loaded data.</param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData get no load notification, and no error
            // is raised.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
            {
                obj.BeginLoadData();
            }
        }

        /// <summary>
        /// Called by the meta data provider when it completes a data load.
        /// </summary>
        /// <param name="dataObject">Object containing loaded data.</param>
        public void EndLoadData(object dataObject)
        {
            // This must be paired with BeginLoadData for the same object. Only INotifyLoadData
            // objects are told the load has finished.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
            {
                obj.EndLoadData();
            }
        }

        /// <summary>
        /// Initializes the dictionary containing field mappings.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Wrk_Activity_Index", "WRID"},
            {"Field_Report_Index", "WRFRID"},
        };

        /// <summary>
        /// returns a list of all fields the provider is supposed to load/save.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call. WRDSTMP and WRTSTMP both map to the single
            // DateTimeStamp property.
            return new List<string>
            {
                "WRID",
                "WRFRID",
                "WRDSTMP",
                "WRTSTMP",
            };
        }

        /// <summary>
        /// retrieves a list of fields which represent the key for a given key number and index.
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> results = new List<string>();

            // Key numbers are sparse, and each one stands for a fixed index. In key 30, the field
            // report sorts before the activity index.
            switch (keyNum)
            {
                case 0:
                    results.Add("WRID");
                    break;
                case 16:
                    results.Add("WRFRID");
                    break;
                case 30:
                    results.Add("WRFRID");
                    results.Add("WRID");
                    break;
                case 54:
                    results.Add("WRRWID");
                    break;
                case 55:
                    results.Add("WRRWVR");
                    break;
                default:
                    // Any key number not listed here throws, rather than returning an empty key.
                    throw new System.NotImplementedException();
            }

            return results;
        }

        /// <summary>
        /// Sets a value for the specified field name.
        /// </summary>
        /// <param name="dataObject">Object to update.</param>
        /// <param name="fieldName">Field to set.</param>
        /// <param name="value">Value to set the field.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJFRWorkActivitiesCount entity = dataObject as PJFRWorkActivitiesCount;
            if (entity != null)
            {
                // A field name that is not listed is ignored silently.
                switch (fieldName)
                {
                    case "WRID":
                    {
                        // This is an unboxing cast, so the value must be a boxed double. A null or
                        // a boxed int throws InvalidCastException.
                        entity.Wrk_Activity_Index = (double) value;
                        break;
                    }
                    case "WRFRID":
                    {
                        entity.Field_Report_Index = (double) value;
                        break;
                    }
                    case "WRDSTMP":
                    {
                        // Only the date part is replaced and the stored time is kept, so the order
                        // of the date and time fields does not matter. For example, 2022-01-10
                        // over 1900-01-01 10:20:30 gives 2022-01-10 10:20:30. Milliseconds are
                        // dropped.
                        var date = (System.DateTime) value;
                        entity.DateTimeStamp = new System.DateTime(date.Year, date.Month,
                            date.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    }
                    case "WRTSTMP":
                    {
                        // Only the time is replaced, down to whole seconds, and the stored date is
                        // kept. For example, 16:00:00 over 2022-01-10 10:20:30 gives 2022-01-10
                        // 16:00:00.
                        var time = (System.DateTime) value;
                        entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year,
                            entity.DateTimeStamp.Month,
                            entity.DateTimeStamp.Day,
                            time.Hour,
                            time.Minute,
                            time.Second);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value of a property, or null if property not found.
        /// </summary>
        /// <param name="dataObject">Object to retrieve data from.</param>
        /// <param name="fieldName">Field to retrieve.</param>
        /// <returns>Object representing the property requested.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            PJFRWorkActivitiesCount entity = dataObject as PJFRWorkActivitiesCount;
            object result = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "WRID":
                    {
                        result = entity.Wrk_Activity_Index;
                        break;
                    }
                    case "WRFRID":
                    {
                        result = entity.Field_Report_Index;
                        break;
                    }
                    // Both fields return the whole DateTimeStamp, and the caller takes the date or
                    // time part.
                    case "WRDSTMP":
                    case "WRTSTMP":
                    {
                        result = entity.DateTimeStamp;
                        break;
                    }
                }
            }
            // This is null for an entity of the wrong type or a field name that is not listed.
            return result;
        }

        /// <summary>
        /// Gets the field mapping between property name and table field.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Field the property name is mapped to.</returns>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }

            string fieldName;

            // A property name that is not mapped returns null instead of throwing.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}

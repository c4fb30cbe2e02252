using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data mapper for Field_Report_Weather_Site_Condition_Count.
    /// </summary>
    public class PJFRWeatherSiteConditionCountDataMapper : IDataMapper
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
            {"FR_Weather_Index", "WTID"},
            {"Field_Report_Index", "WTFRID"},
        };

        /// <summary>
        /// returns a list of all fields the provider is supposed to load/save.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call. WTDSTMP and WTTSTMP both map to the single
            // DateTimeStamp property.
            return new List<string>
            {
                "WTID",
                "WTFRID",
                "WTDSTMP",
                "WTTSTMP",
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

            // Key numbers are sparse, and each one stands for a fixed index. In key 29, the field
            // report sorts before the weather index.
            switch (keyNum)
            {
                case 0:
                    results.Add("WTID");
                    break;
                case 15:
                    results.Add("WTFRID");
                    break;
                case 29:
                    results.Add("WTFRID");
                    results.Add("WTID");
                    break;
                case 52:
                    results.Add("WTRWID");
                    break;
                case 53:
                    results.Add("WTRWVR");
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
            PJFRWeatherSiteConditionCount entity = dataObject as PJFRWeatherSiteConditionCount;
            if (entity != null)
            {
                // A field name that is not listed is ignored silently.
                switch (fieldName)
                {
                    case "WTID":
                    {
                        // This is an unboxing cast, so the value must be a boxed double. A null or
                        // a boxed int throws InvalidCastException.
                        entity.FR_Weather_Index = (double) value;
                        break;
                    }
                    case "WTFRID":
                    {
                        entity.Field_Report_Index = (double) value;
                        break;
                    }
                    case "WTDSTMP":
                    {
                        // Only the date part is replaced and the stored time is kept, so the order
                        // of the date and time fields does not matter. For example, 2019-11-20
                        // over 1900-01-01 06:00:45 gives 2019-11-20 06:00:45. Milliseconds are
                        // dropped.
                        var date = (System.DateTime) value;
                        entity.DateTimeStamp = new System.DateTime(date.Year, date.Month,
                            date.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    }
                    case "WTTSTMP":
                    {
                        // Only the time is replaced, down to whole seconds, and the stored date is
                        // kept. For example, 12:10:05 over 2019-11-20 06:00:45 gives 2019-11-20
                        // 12:10:05.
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
            PJFRWeatherSiteConditionCount entity = dataObject as PJFRWeatherSiteConditionCount;
            object result = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "WTID":
                    {
                        result = entity.FR_Weather_Index;
                        break;
                    }
                    case "WTFRID":
                    {
                        result = entity.Field_Report_Index;
                        break;
                    }
                    // Both fields return the whole DateTimeStamp, and the caller takes the date or
                    // time part.
                    case "WTDSTMP":
                    case "WTTSTMP":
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

using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data mapper for Field_Report_Subcontractor_Count.
    /// </summary>
    public class PJFRSubcontractorCountDataMapper : IDataMapper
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
            {"Subcontractor_Index", "SUBID"},
            {"Field_Report_Index", "SFRID"},
        };

        /// <summary>
        /// returns a list of all fields the provider is supposed to load/save.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so callers may change it freely. The date and time
            // fields both map to the single DateTimeStamp property.
            return new List<string>
            {
                "SUBID",
                "SFRID",
                "SDSTAMP",
                "STSTAMP",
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

            // Key numbers are sparse, and each one stands for a fixed index. Field order inside a
            // composite key sets the sort order: 26 sorts by field report first, then
            // subcontractor.
            switch (keyNum)
            {
                case 0:
                    results.Add("SUBID");
                    break;
                case 12:
                    results.Add("SFRID");
                    break;
                case 26:
                    results.Add("SFRID");
                    results.Add("SUBID");
                    break;
                case 46:
                    results.Add("SRWID");
                    break;
                case 47:
                    results.Add("SRWVR");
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
            PJFRSubcontractorCount entity = dataObject as PJFRSubcontractorCount;
            if (entity != null)
            {
                // A field name that is not listed is ignored silently, and the entity is left
                // unchanged.
                switch (fieldName)
                {
                    case "SUBID":
                    {
                        // This is an unboxing cast, so the value must be a boxed double. A null or
                        // a boxed int throws InvalidCastException.
                        entity.Subcontractor_Index = (double) value;
                        break;
                    }
                    case "SFRID":
                    {
                        entity.Field_Report_Index = (double) value;
                        break;
                    }
                    case "SDSTAMP":
                    {
                        // Only the date part is replaced and the stored time of day is kept, so
                        // the date and time fields can arrive in either order. For example, a date
                        // of 2020-03-05 over a stored 1900-01-01 14:30:15 gives 2020-03-05
                        // 14:30:15. Milliseconds are dropped.
                        var date = (System.DateTime) value;
                        entity.DateTimeStamp = new System.DateTime(date.Year, date.Month,
                            date.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    }
                    case "STSTAMP":
                    {
                        // Only the time of day is replaced, down to whole seconds, and the stored
                        // date is kept. For example, 09:05:07 over 2020-03-05 14:30:15 gives
                        // 2020-03-05 09:05:07.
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
            PJFRSubcontractorCount entity = dataObject as PJFRSubcontractorCount;
            object result = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "SUBID":
                    {
                        result = entity.Subcontractor_Index;
                        break;
                    }
                    case "SFRID":
                    {
                        result = entity.Field_Report_Index;
                        break;
                    }
                    // Both fields return the whole DateTimeStamp, so the caller takes the date or
                    // time part it needs.
                    case "SDSTAMP":
                    case "STSTAMP":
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

            // A property name that is not mapped returns null instead of throwing. Only the two
            // index properties are mapped.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}

using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data mapper for Field_Report_Visitor_Count.
    /// </summary>
    public class PJFRVisitorCountDataMapper : IDataMapper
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
            {"Visitor_Index", "VSID"},
            {"Field_Report_Index", "VSFRID"},
        };

        /// <summary>
        /// returns a list of all fields the provider is supposed to load/save.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call. VSDSTMP and VSTSTMP both map to the single
            // DateTimeStamp property.
            return new List<string>
            {
                "VSID",
                "VSFRID",
                "VSDSTMP",
                "VSTSTMP",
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

            // Key numbers are sparse, and each one stands for a fixed index. In key 28, the field
            // report sorts before the visitor.
            switch (keyNum)
            {
                case 0:
                    results.Add("VSID");
                    break;
                case 14:
                    results.Add("VSFRID");
                    break;
                case 28:
                    results.Add("VSFRID");
                    results.Add("VSID");
                    break;
                case 50:
                    results.Add("VSRWID");
                    break;
                case 51:
                    results.Add("VSRWVR");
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
            PJFRVisitorCount entity = dataObject as PJFRVisitorCount;
            if (entity != null)
            {
                // A field name that is not listed is ignored silently.
                switch (fieldName)
                {
                    case "VSID":
                    {
                        // This is an unboxing cast, so the value must be a boxed double. A null or
                        // a boxed int throws InvalidCastException.
                        entity.Visitor_Index = (double) value;
                        break;
                    }
                    case "VSFRID":
                    {
                        entity.Field_Report_Index = (double) value;
                        break;
                    }
                    case "VSDSTMP":
                    {
                        // Only the date part is replaced and the stored time is kept, so the order
                        // of the date and time fields does not matter. For example, 2021-07-01
                        // over 1900-01-01 08:15:00 gives 2021-07-01 08:15:00. Milliseconds are
                        // dropped.
                        var date = (System.DateTime) value;
                        entity.DateTimeStamp = new System.DateTime(date.Year, date.Month,
                            date.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    }
                    case "VSTSTMP":
                    {
                        // Only the time is replaced, down to whole seconds, and the stored date is
                        // kept. For example, 17:45:30 over 2021-07-01 08:15:00 gives 2021-07-01
                        // 17:45:30.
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
            PJFRVisitorCount entity = dataObject as PJFRVisitorCount;
            object result = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "VSID":
                    {
                        result = entity.Visitor_Index;
                        break;
                    }
                    case "VSFRID":
                    {
                        result = entity.Field_Report_Index;
                        break;
                    }
                    // Both fields return the whole DateTimeStamp, and the caller takes the date or
                    // time part.
                    case "VSDSTMP":
                    case "VSTSTMP":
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

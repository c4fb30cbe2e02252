/*
 * Maps PJJobContactList entities to and from table field codes for a data provider. FieldMappings
 * and GetFieldMapping translate property names into codes, and GetFields lists the codes to load
 * and save. GetKeyFields names the codes that make up each numbered key, and SetField and GetField
 * move values by code through switch statements. BeginLoadData and EndLoadData bracket a load by
 * passing the call on to entities that implement INotifyLoadData. The separate date and time codes
 * share one DateTimeStamp property, so SetField merges them into it.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data mapper for Job_Contact_List.
    /// </summary>
    public class PJJobContactListDataMapper : IDataMapper
    {
        /// <summary>
        /// Called by the meta data provider when it starts a data load.
        /// </summary>
        /// <param name="dataObject">Object containing loaded data.</param>
        public void BeginLoadData(object dataObject)
        {
            // An object that does not implement INotifyLoadData, or a null one, makes the cast
            // yield null, so the call does nothing and raises no error.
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
            // Pairs with BeginLoadData and uses the same cast, so only entities that got the begin
            // call through INotifyLoadData get this end call.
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
            {"Job_Index", "JCLJID"},
            {"Contact_Sequence", "JCLID"},
            {"Contact_ID", "JCLCNID"},
            {"Title", "JCLTITL"},
            {"Role", "JCLROLE"},
            {"Phone", "JCLPHN"},
            {"Mobile_Phone", "JCLMPHN"},
            {"Fax", "JCLFAX"},
            {"Spec_Section", "JCLSS"},
            {"Job_Number", "JCLJNUM"},
            {"Operator_Stamp", "JCLOPST"},
            {"Row_ID", "JCLRWID"},
            {"Row_Version", "JCLRWVR"},
        };

        /// <summary>
        /// returns a list of all fields the provider is supposed to load/save.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // Builds a new list of fifteen codes on each call. JCLDTST and JCLTMST are listed here
            // but have no FieldMappings entry, so they are reachable only by code through GetField
            // and SetField.
            return new List<string>
            {
                "JCLJID",
                "JCLID",
                "JCLCNID",
                "JCLTITL",
                "JCLROLE",
                "JCLPHN",
                "JCLMPHN",
                "JCLFAX",
                "JCLSS",
                "JCLJNUM",
                "JCLOPST",
                "JCLDTST",
                "JCLTMST",
                "JCLRWID",
                "JCLRWVR",
            };
        }

        /// <summary>
        /// retrieves a list of fields which represent the key for a given key number and index.
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A fresh list per call means a caller that changes the returned sequence cannot
            // affect later lookups.
            List<string> results = new List<string>();

            switch (keyNum)
            {
                // The order of the Add calls sets the order of the key segments, so key 0 sorts by
                // job index first and then by contact sequence.
                case 0:
                    results.Add("JCLJID");
                    results.Add("JCLID");
                    break;
                case 3:
                    results.Add("JCLJID");
                    results.Add("JCLCNID");
                    break;
                // Key 4 holds the same two codes as key 3 in reverse order, so the two keys differ
                // only in which code leads.
                case 4:
                    results.Add("JCLCNID");
                    results.Add("JCLJID");
                    break;
                case 5:
                    results.Add("JCLJID");
                    results.Add("JCLROLE");
                    break;
                // Keys 10 and 11 are single-code keys on the row id and the row version.
                case 10:
                    results.Add("JCLRWID");
                    break;
                case 11:
                    results.Add("JCLRWVR");
                    break;
                // Any key number not handled above, such as 1, 2 or 6, throws instead of returning
                // an empty list, so callers may pass only 0, 3, 4, 5, 10 or 11.
                default:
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
            // A null or wrongly typed data object is ignored without error, and an unknown field
            // code falls through the switch, leaving the entity unchanged.
            PJJobContactList entity = dataObject as PJJobContactList;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JCLJID":
                    {
                        // This is an unboxing cast, so value must be a boxed double. A boxed int
                        // throws InvalidCastException and null throws NullReferenceException.
                        entity.Job_Index = (double) value;
                        break;
                    }
                    case "JCLID":
                    {
                        entity.Contact_Sequence = (double) value;
                        break;
                    }
                    case "JCLCNID":
                    {
                        // A string cast accepts null, so text fields such as this one can be
                        // cleared by passing null.
                        entity.Contact_ID = (string) value;
                        break;
                    }
                    case "JCLTITL":
                    {
                        entity.Title = (string) value;
                        break;
                    }
                    case "JCLROLE":
                    {
                        entity.Role = (string) value;
                        break;
                    }
                    case "JCLPHN":
                    {
                        entity.Phone = (string) value;
                        break;
                    }
                    case "JCLMPHN":
                    {
                        entity.Mobile_Phone = (string) value;
                        break;
                    }
                    case "JCLFAX":
                    {
                        entity.Fax = (string) value;
                        break;
                    }
                    case "JCLSS":
                    {
                        entity.Spec_Section = (string) value;
                        break;
                    }
                    case "JCLJNUM":
                    {
                        entity.Job_Number = (string) value;
                        break;
                    }
                    case "JCLOPST":
                    {
                        entity.Operator_Stamp = (string) value;
                        break;
                    }
                    case "JCLDTST":
                    {
                        // Takes only year, month and day from value and keeps the hour, minute and
                        // second already stored. For example, if the stamp holds 14:30:05, setting
                        // a new date gives that date at 14:30:05. The new DateTime has zero
                        // milliseconds and an unspecified Kind.
                        var date = (System.DateTime) value;
                        entity.DateTimeStamp = new System.DateTime(date.Year, date.Month,
                            date.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    }
                    case "JCLTMST":
                    {
                        var time = (System.DateTime) value;
                        // Takes only the time of day from value and keeps the stored date, so the
                        // date and time codes can be set in either order and still combine. For
                        // example, setting 09:15:00 keeps the existing day and yields that day at
                        // 09:15:00.
                        entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year,
                            entity.DateTimeStamp.Month,
                            entity.DateTimeStamp.Day,
                            time.Hour,
                            time.Minute,
                            time.Second);
                        break;
                    }
                    // Row id and row version are handled as plain strings here, with the same null
                    // behaviour as the other text fields.
                    case "JCLRWID":
                    {
                        entity.Row_ID = (string) value;
                        break;
                    }
                    case "JCLRWVR":
                    {
                        entity.Row_Version = (string) value;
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
            PJJobContactList entity = dataObject as PJJobContactList;
            // Stays null when the object is not a PJJobContactList or the code is not handled, so
            // a null return does not tell those cases apart from a null text property.
            object result = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JCLJID":
                    {
                        // Numeric properties come back as boxed doubles, which matches the
                        // unboxing casts that SetField expects for the same codes.
                        result = entity.Job_Index;
                        break;
                    }
                    case "JCLID":
                    {
                        result = entity.Contact_Sequence;
                        break;
                    }
                    case "JCLCNID":
                    {
                        result = entity.Contact_ID;
                        break;
                    }
                    case "JCLTITL":
                    {
                        result = entity.Title;
                        break;
                    }
                    case "JCLROLE":
                    {
                        result = entity.Role;
                        break;
                    }
                    case "JCLPHN":
                    {
                        result = entity.Phone;
                        break;
                    }
                    case "JCLMPHN":
                    {
                        result = entity.Mobile_Phone;
                        break;
                    }
                    case "JCLFAX":
                    {
                        result = entity.Fax;
                        break;
                    }
                    case "JCLSS":
                    {
                        result = entity.Spec_Section;
                        break;
                    }
                    case "JCLJNUM":
                    {
                        result = entity.Job_Number;
                        break;
                    }
                    case "JCLOPST":
                    {
                        result = entity.Operator_Stamp;
                        break;
                    }
                    // Both codes return the full DateTimeStamp, date and time together, so callers
                    // must take the part they need.
                    case "JCLDTST":
                    case "JCLTMST":
                    {
                        result = entity.DateTimeStamp;
                        break;
                    }
                    case "JCLRWID":
                    {
                        result = entity.Row_ID;
                        break;
                    }
                    case "JCLRWVR":
                    {
                        result = entity.Row_Version;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the field mapping between property name and table field.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Field the property name is mapped to.</returns>
        public string GetFieldMapping(string propertyName)
        {
            // Only null is rejected. A name with no mapping is not an error and simply yields
            // null.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }

            string fieldName;

            // TryGetValue sets fieldName to null on a miss. Lookups are case-sensitive, and
            // DateTimeStamp has no entry, so asking for it returns null.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}

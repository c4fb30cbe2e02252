/*
 * Translates between PRSPayRate entities and the flat field codes that the data access layer reads
 * and writes. Two dictionaries pair each property name with its field code in both directions.
 * GetFields lists the codes to load, and GetKeyFields picks the codes that identify a record for a
 * given key number. During a load the caller brackets SetField calls with BeginLoadData and
 * EndLoadData, and SetField casts each raw value to its property type, rounding the two rate
 * fields with a precision looked up through the field-definition delegate. GetField reads values
 * back out, and GetFieldMapping turns a property name into its field code.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Holds no per-record state, since the dictionaries and the delegate are shared by every call,
    /// so one instance can load and read any number of PRSPayRate objects. RTDSTMP and RTTSTMP
    /// appear in GetFields, SetField and GetField but in neither dictionary, so property-name
    /// lookups never produce them.
    /// </summary>
    public class PRSPayRateDataMapper : IDataMapper
    {
        /// <summary>
        /// Set once by the constructor and invoked only when SetField handles RTRATE or RTFRG, so
        /// every other field loads without calling it.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps the attribute name to the field name used by the data access layer.
        /// ReverseFieldMappings also holds the field names of this Dictionary.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Pay_Rate_Key", "RTID"},
            {"Pay_Table_Key", "RTKEY"},
            {"Employee", "RTEMPL"},
            {"Job", "RTJOB"},
            {"Extra", "RTEXTRA"},
            {"JC_Cost_Code", "RTPHASE"},
            {"JC_Category", "RTCAT"},
            {"Equipment", "RTEQUIP"},
            {"EQ_Type", "RTEQTYP"},
            {"Department", "RTDEPT"},
            {"Certified_Class", "RTCCLS"},
            {"Certified", "RTCERT"},
            {"WC_Code", "RTWCCD"},
            {"Union_ID", "RTUNION"},
            {"Union_Local", "RTLOCAL"},
            {"Union_Class", "RTCLASS"},
            {"State", "RTSTATE"},
            {"Shift", "RTSHIFT"},
            {"Day_of_Week", "RTDAY"},
            {"Misc_1", "RTMISC1"},
            {"Misc_2", "RTMISC2"},
            {"Rate", "RTRATE"},
            {"Formula", "RTFID"},
            {"Fringe_Rate", "RTFRG"},
            {"Operator_Stamp", "RTOSTMP"},
            {"Row_ID", "RTRWID"},
            {"Row_Version", "RTRWVR"}
        };

        /// <summary>
        /// Maps the field name used by the data access layer to the attribute name.
        /// FieldMappings also holds the key/value pairs of this Dictionary.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"RTID", "Pay_Rate_Key"},
            {"RTKEY", "Pay_Table_Key"},
            {"RTEMPL", "Employee"},
            {"RTJOB", "Job"},
            {"RTEXTRA", "Extra"},
            {"RTPHASE", "JC_Cost_Code"},
            {"RTCAT", "JC_Category"},
            {"RTEQUIP", "Equipment"},
            {"RTEQTYP", "EQ_Type"},
            {"RTDEPT", "Department"},
            {"RTCCLS", "Certified_Class"},
            {"RTCERT", "Certified"},
            {"RTWCCD", "WC_Code"},
            {"RTUNION", "Union_ID"},
            {"RTLOCAL", "Union_Local"},
            {"RTCLASS", "Union_Class"},
            {"RTSTATE", "State"},
            {"RTSHIFT", "Shift"},
            {"RTDAY", "Day_of_Week"},
            {"RTMISC1", "Misc_1"},
            {"RTMISC2", "Misc_2"},
            {"RTRATE", "Rate"},
            {"RTFID", "Formula"},
            {"RTFRG", "Fringe_Rate"},
            {"RTOSTMP", "Operator_Stamp"},
            {"RTRWID", "Row_ID"},
            {"RTRWVR", "Row_Version"}
        };

        /// <summary>
        /// Initializes a new instance of the PRSPayRateDataMapper class.
        /// </summary>
        /// <param name="getFieldDefDelegate">A reference to the Collection.GetFieldDef method, used to look up FieldDefs when
        /// loading data.</param>
        public PRSPayRateDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // No lookup happens here; the delegate is first called during SetField, so the field
            // definitions only need to be reachable by the time a rate field is loaded.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Indicates load of object data has begin.
        /// </summary>
        /// <param name="dataObject">The object that will be loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null both for a null dataObject and for objects that don't
            // implement INotifyLoadData, so those get no notification and raise no exception.
            var dataObjectNotify = dataObject as INotifyLoadData;
            if (dataObjectNotify != null)
                dataObjectNotify.BeginLoadData();
        }

        /// <summary>
        /// Indicates load of object data is completed.
        /// </summary>
        /// <param name="dataObject">The object that was be loaded.</param>
        public void EndLoadData(object dataObject)
        {
            // Mirrors BeginLoadData; calling it after SetField has been applied for every field
            // gives the object a matched begin/end pair around the load.
            var dataObjectNotify = dataObject as INotifyLoadData;
            if (dataObjectNotify != null)
                dataObjectNotify.EndLoadData();
        }

        /// <summary>
        /// Gets all the fields the data access layer should load for a PRSPayRate object.
        /// </summary>
        /// <returns>Enumerable of strings of all the field names that map to PRSPayRate properties.</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so callers may change it freely. It holds the 27
            // codes from FieldMappings plus RTDSTMP and RTTSTMP, 29 in all; SetField merges those
            // two into one DateTimeStamp.
            return new List<string>
            {
                "RTID",
                "RTKEY",
                "RTEMPL",
                "RTJOB",
                "RTEXTRA",
                "RTPHASE",
                "RTCAT",
                "RTEQUIP",
                "RTEQTYP",
                "RTDEPT",
                "RTCCLS",
                "RTCERT",
                "RTWCCD",
                "RTUNION",
                "RTLOCAL",
                "RTCLASS",
                "RTSTATE",
                "RTSHIFT",
                "RTDAY",
                "RTMISC1",
                "RTMISC2",
                "RTRATE",
                "RTFID",
                "RTFRG",
                "RTOSTMP",
                "RTDSTMP",
                "RTTSTMP",
                "RTRWID",
                "RTRWVR"
            };
        }

        /// <summary>
        /// Gets all the fields the data access layer should use to identify a unique record by a key number.
        /// </summary>
        /// <param name="keyNum">Key number of the record.</param>
        /// <returns>Enumerable of strings of all the field names that determine the key number for a PRSPayRate object.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Only the three key numbers handled below are accepted, and they are not contiguous,
            // so asking for key 1 through 23 throws rather than returning an empty list.
            var keyFields = new List<string>();
            switch (keyNum)
            {
                // Key 0 is composite: a record is identified by RTID and RTKEY together, returned
                // in that order.
                case 0:
                    keyFields.AddRange(new List<string>
                    {
                        "RTID",
                        "RTKEY"
                    }
                    );
                    break;
                // Keys 24 and 25 each use one field, the row ID or the row version respectively.
                case 24:
                    keyFields.AddRange(new List<string>
                    {
                        "RTRWID"
                    }
                    );
                    break;
                case 25:
                    keyFields.AddRange(new List<string>
                    {
                        "RTRWVR"
                    }
                    );
                    break;
                default:
                    // Any other key number, negative values included, ends here.
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Sets the value for the given field. The value gets transformed if necessary before being assigned to the property.
        /// </summary>
        /// <param name="dataObject">The PRSPayRate object the value carries.</param>
        /// <param name="fieldName">The field name of the value passed in.</param>
        /// <param name="value">The field value to be loaded into the object.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-PRSPayRate dataObject makes entity null, so the whole call then does
            // nothing and raises no error.
            var entity = dataObject as PRSPayRate;
            //Needed for date/datetime fields
            var dateTime = new DateTime();
            // ReSharper disable once NotAccessedVariable - Needed for numeric fields
            int decPlaces = 0;
            if (entity != null)
            {
                // Field codes not listed here fall through silently and leave the entity
                // unchanged.
                switch (fieldName)
                {
                    case "RTID":
                        // String casts accept null, so an empty source value loads as a null
                        // property; the bool, short, double and DateTime casts further down unbox,
                        // and so throw on null or on any boxed type other than the exact one
                        // named.
                        entity.Pay_Rate_Key = (string) value;
                        break;
                    case "RTKEY":
                        entity.Pay_Table_Key = (string) value;
                        break;
                    case "RTEMPL":
                        entity.Employee = (string) value;
                        break;
                    case "RTJOB":
                        entity.Job = (string) value;
                        break;
                    case "RTEXTRA":
                        entity.Extra = (string) value;
                        break;
                    case "RTPHASE":
                        entity.JC_Cost_Code = (string) value;
                        break;
                    case "RTCAT":
                        entity.JC_Category = (string) value;
                        break;
                    case "RTEQUIP":
                        entity.Equipment = (string) value;
                        break;
                    case "RTEQTYP":
                        entity.EQ_Type = (string) value;
                        break;
                    case "RTDEPT":
                        entity.Department = (string) value;
                        break;
                    case "RTCCLS":
                        entity.Certified_Class = (string) value;
                        break;
                    case "RTCERT":
                        // Unboxing needs a boxed bool; an integer flag such as 1 would throw
                        // InvalidCastException here.
                        entity.Certified = (bool) value;
                        break;
                    case "RTWCCD":
                        entity.WC_Code = (string) value;
                        break;
                    case "RTUNION":
                        entity.Union_ID = (string) value;
                        break;
                    case "RTLOCAL":
                        entity.Union_Local = (string) value;
                        break;
                    case "RTCLASS":
                        entity.Union_Class = (string) value;
                        break;
                    case "RTSTATE":
                        entity.State = (string) value;
                        break;
                    case "RTSHIFT":
                        entity.Shift = (string) value;
                        break;
                    case "RTDAY":
                        // Likewise needs exactly a boxed short; a boxed int holding the same
                        // number fails to unbox.
                        entity.Day_of_Week = (short) value;
                        break;
                    case "RTMISC1":
                        entity.Misc_1 = (string) value;
                        break;
                    case "RTMISC2":
                        entity.Misc_2 = (string) value;
                        break;
                    case "RTRATE":
                        // ReverseFieldMappings turns "RTRATE" into "Rate", and that property name,
                        // not the field code, is what the delegate receives; the returned
                        // FieldDef's NumericDecimalPlaces gives the precision.
                        decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The raw double and the decimal-place count both go to AcctgMath.Round,
                        // and its result, not the raw value, is what the entity stores.
                        entity.Rate = AcctgMath.Round((double) value, decPlaces);
                        break;
                    case "RTFID":
                        entity.Formula = (string) value;
                        break;
                    case "RTFRG":
                        // Same lookup as RTRATE, going through "Fringe_Rate"; the FieldDef is
                        // fetched again on every call, so no precision is kept between records.
                        decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Fringe_Rate = AcctgMath.Round((double) value, decPlaces);
                        break;
                    case "RTOSTMP":
                        entity.Operator_Stamp = (string) value;
                        break;
                    case "RTDSTMP":
                        // Date and time arrive as separate fields but share the single
                        // DateTimeStamp property; this case takes year, month and day from the
                        // value and keeps the hour, minute and second already on the entity.
                        dateTime = (DateTime) value;
                        // Because each of the two cases keeps the other half, RTDSTMP and RTTSTMP
                        // may be set in either order with the same result. This constructor takes
                        // whole seconds only, so any milliseconds are dropped and the Kind becomes
                        // Unspecified.
                        entity.DateTimeStamp = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day,
                            entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "RTTSTMP":
                        // Example: if the entity already holds a date at 00:00:00 from RTDSTMP, a
                        // value whose time is 14:30:05 gives that same date at 14:30:05; the
                        // value's own date part is ignored.
                        dateTime = (DateTime) value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month,
                            entity.DateTimeStamp.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
                        break;
                    case "RTRWID":
                        entity.Row_ID = (string) value;
                        break;
                    case "RTRWVR":
                        entity.Row_Version = (string) value;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the value for the given field name from the passed in object.
        /// </summary>
        /// <param name="dataObject">The PRSPayRate object with the value.</param>
        /// <param name="fieldName">The field name of the value wanted.</param>
        /// <returns>The value of the field name passed in.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Starts as null so that an unknown field code or a non-PRSPayRate object returns null
            // instead of throwing.
            object returnValue = null;
            var entity = dataObject as PRSPayRate;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "RTID":
                        returnValue = entity.Pay_Rate_Key;
                        break;
                    case "RTKEY":
                        returnValue = entity.Pay_Table_Key;
                        break;
                    case "RTEMPL":
                        returnValue = entity.Employee;
                        break;
                    case "RTJOB":
                        returnValue = entity.Job;
                        break;
                    case "RTEXTRA":
                        returnValue = entity.Extra;
                        break;
                    case "RTPHASE":
                        returnValue = entity.JC_Cost_Code;
                        break;
                    case "RTCAT":
                        returnValue = entity.JC_Category;
                        break;
                    case "RTEQUIP":
                        returnValue = entity.Equipment;
                        break;
                    case "RTEQTYP":
                        returnValue = entity.EQ_Type;
                        break;
                    case "RTDEPT":
                        returnValue = entity.Department;
                        break;
                    case "RTCCLS":
                        returnValue = entity.Certified_Class;
                        break;
                    case "RTCERT":
                        returnValue = entity.Certified;
                        break;
                    case "RTWCCD":
                        returnValue = entity.WC_Code;
                        break;
                    case "RTUNION":
                        returnValue = entity.Union_ID;
                        break;
                    case "RTLOCAL":
                        returnValue = entity.Union_Local;
                        break;
                    case "RTCLASS":
                        returnValue = entity.Union_Class;
                        break;
                    case "RTSTATE":
                        returnValue = entity.State;
                        break;
                    case "RTSHIFT":
                        returnValue = entity.Shift;
                        break;
                    case "RTDAY":
                        returnValue = entity.Day_of_Week;
                        break;
                    case "RTMISC1":
                        returnValue = entity.Misc_1;
                        break;
                    case "RTMISC2":
                        returnValue = entity.Misc_2;
                        break;
                    case "RTRATE":
                        // Returns the value SetField already rounded; nothing is rounded again on
                        // the way out.
                        returnValue = entity.Rate;
                        break;
                    case "RTFID":
                        returnValue = entity.Formula;
                        break;
                    case "RTFRG":
                        returnValue = entity.Fringe_Rate;
                        break;
                    case "RTOSTMP":
                        returnValue = entity.Operator_Stamp;
                        break;
                    // The date and time codes both return the whole DateTimeStamp, so each of
                    // those two fields receives the same combined value and any splitting is left
                    // to the caller.
                    case "RTDSTMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                    case "RTTSTMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                    case "RTRWID":
                        returnValue = entity.Row_ID;
                        break;
                    case "RTRWVR":
                        returnValue = entity.Row_Version;
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the field name associate with the property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The field name associated with the property name.</returns>
        public string GetFieldMapping(string propertyName)
        {
            // Only null is rejected; an empty or unknown name passes on to the lookup.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string fieldName;
            // The TryGetValue result is ignored: on a miss it sets fieldName to null, so names
            // missing from FieldMappings, such as DateTimeStamp, map to null, while "Rate" returns
            // "RTRATE".
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}

/*
 * Maps a PJChangeRequestTotal entity to and from short database column codes for the Sage CRE data
 * layer through the IEnhancedDataMapper members. Two dictionaries translate between entity
 * property names and column codes. GetFields and GetKeyFields list the codes the layer may read
 * and which codes form each key. SetField and GetField move one value at a time between a code and
 * the entity. SetField rounds each cost and price total to the decimal places the injected
 * field-definition delegate reports, and builds the single DateTimeStamp from separate date and
 * time columns.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using AccountingCore.Entities;
    using AccountingCore;

    /// <summary>
    /// Data Mapper class for Multiple Change Request total input
    /// </summary>
    public class PJChangeRequestTotalDataMapper : IEnhancedDataMapper
    {

        /// <summary>
        /// Field Mappings of database column name to class property
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Change_Request_Index",     "CETID" }, //double            
            { "Total_Cost",               "CETTEST" }, //double            
            { "Total_Price",              "CETTPCE" }, //double            
            { "Total_Labor_Cost",         "CETTLE" }, //double            
            { "Total_Material_Cost",      "CETTME" }, //double            
            { "Total_Subcontract_Cost",   "CETTSE" }, //double            
            { "Total_Equipment_Cost",     "CETTEE" }, //double            
            { "Total_Overhead_Cost",      "CETTOE" }, //double            
            { "Total_Other_Cost",         "CETTOTE" }, //double            
            { "Subtotal_Cost",            "CETSE" }, //double            
            { "Total_Labor_Price",        "CETTLP" }, //double            
            { "Total_Material_Price",     "CETTMP" }, //double            
            { "Total_Subcontract_Price",  "CETTSP" }, //double            
            { "Total_Equipment_Price",    "CETTEP" }, //double            
            { "Total_Overhead_Price",     "CETTOP" }, //double            
            { "Total_Other_Price",        "CETTOTP" }, //double            
            { "Subtotal_Price",           "CETSP" }, //double            
            { "Total_Addon_Cost",         "CETTAC" }, //double            
            { "Total_Addon_Price",        "CETTAP" }, //double            
            { "Operator_Stamp",           "CETOSTP" }, //string            
            { "Row_ID",                   "CETRWID" }, //string            
            { "Row_Version",              "CETRWVR" } //string            
        };

        /// <summary>
        /// Reverse Field Mappings of database column name to class property
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            { "CETID",    "Change_Request_Index" }, //double            
            { "CETTEST",  "Total_Cost" }, //double            
            { "CETTPCE",  "Total_Price" }, //double            
            { "CETTLE",   "Total_Labor_Cost" }, //double            
            { "CETTME",   "Total_Material_Cost" }, //double            
            { "CETTSE",   "Total_Subcontract_Cost" }, //double            
            { "CETTEE",   "Total_Equipment_Cost" }, //double            
            { "CETTOE",   "Total_Overhead_Cost" }, //double            
            { "CETTOTE",  "Total_Other_Cost" }, //double            
            { "CETSE",    "Subtotal_Cost" }, //double            
            { "CETTLP",   "Total_Labor_Price" }, //double            
            { "CETTMP",   "Total_Material_Price" }, //double            
            { "CETTSP",   "Total_Subcontract_Price" }, //double            
            { "CETTEP",   "Total_Equipment_Price" }, //double            
            { "CETTOP",   "Total_Overhead_Price" }, //double            
            { "CETTOTP",  "Total_Other_Price" }, //double            
            { "CETSP",    "Subtotal_Price" }, //double            
            { "CETTAC",   "Total_Addon_Cost" }, //double            
            { "CETTAP",   "Total_Addon_Price" }, //double            
            { "CETOSTP",  "Operator_Stamp" }, //string            
            { "CETRWID",  "Row_ID" }, //string            
            { "CETRWVR",  "Row_Version" } //string            
        };

        /// <summary>
        /// Supplies the FieldDef for an entity property name. SetField reads only its
        /// NumericDecimalPlaces and passes the name found in ReverseFieldMappings, so the delegate
        /// is keyed by property names such as Total_Cost rather than by column codes.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Constructor method for mapper.
        /// </summary>
        /// <param name="getFieldDefDelegate">The GetFieldDefDelegate.</param>
        public PJChangeRequestTotalDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is stored without a null check; it is first invoked when SetField
            // handles one of the rounded cost or price columns.
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>begins the load data.</summary>
        /// <param name="dataObject">An object representing the data record.</param>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null for any object that does not implement INotifyLoadData,
            // including a null dataObject, so plain entities are passed over silently.
            var dataObjectEvents = dataObject as INotifyLoadData;
            if (dataObjectEvents != null)
            {
                // Forwarded once per call. SetField never calls this or EndLoadData, so bracketing
                // a batch of SetField calls is up to the caller.
                dataObjectEvents.BeginLoadData();
            }
        }

        /// <summary>ends the load data.</summary>
        /// <param name="dataObject">An object representing the data record.</param>
        public void EndLoadData(object dataObject)
        {
            // Same pattern as BeginLoadData: a null object or one without INotifyLoadData makes
            // this a no-op.
            var blankDataEvents = dataObject as INotifyLoadData;
            if (blankDataEvents != null)
            {
                blankDataEvents.EndLoadData();
            }
        }

        /// <summary>Gets the fields.</summary>
        /// <returns>
        /// A list of all of the fields this mapper supports.
        /// </returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call. It holds the 22 codes found in the mapping
            // dictionaries plus CETDSTP and CETTSTP, which have no entry in FieldMappings or
            // ReverseFieldMappings; SetField and GetField handle those two directly against
            // DateTimeStamp.
            return new List<string>
            {
                "CETID", 
                "CETTEST", 
                "CETTPCE", 
                "CETTLE", 
                "CETTME", 
                "CETTSE", 
                "CETTEE", 
                "CETTOE", 
                "CETTOTE", 
                "CETSE", 
                "CETTLP", 
                "CETTMP", 
                "CETTSP", 
                "CETTEP", 
                "CETTOP", 
                "CETTOTP", 
                "CETSP", 
                "CETTAC", 
                "CETTAP", 
                "CETOSTP", 
                "CETDSTP", 
                "CETTSTP",                 
                "CETRWID",      // ROW ID 
                "CETRWVR"       // ROW VERSION
            };
        }

        /// <summary>Gets the key fields.</summary>
        /// <param name="keyNum">The key number to return.</param>
        /// <returns>
        /// A list of fields that comprise the key.
        /// </returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Every supported key is a single column, so the list holds exactly one code when the
            // method returns.
            var keys = new List<string>();
            switch (keyNum)
            {
                case 0:  // Primary Key
                    keys.Add("CETID");
                    break;
                // Row_ID and Row_Version each serve as a key of their own, separate from the
                // primary key on CETID.
                case 97:  // Row ID
                    keys.Add("CETRWID");
                    break;
                case 98:  // Row Version
                    keys.Add("CETRWVR");
                    break;
                default:
                    // Any key number other than 0, 97 or 98 throws rather than returning an empty
                    // list, so callers must ask only for these three numbers.
                    throw new NotImplementedException();
            }

            return keys;
        }

        /// <summary>
        /// Sets the specified field's value on the specified data object.
        /// </summary>
        /// <param name="dataObject">An object representing the data record.</param>
        /// <param name="fieldName">The field name, which comes from FieldMapping dictionary.</param>
        /// <param name="value">The field value.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject that is null or not a PJChangeRequestTotal leaves nothing changed and
            // raises no error.
            var data = dataObject as PJChangeRequestTotal;
            // Holds the decimal-place count for the rounded cases only; it stays 0 for the index,
            // string and timestamp columns, which are not rounded.
            int decimals = 0;
            if (data != null)
            {
                // The switch has one case for each of the 24 codes GetFields lists. Matching is
                // exact and case-sensitive, so a lower-case or unknown code falls through and
                // nothing is set.
                switch (fieldName)
                {
                    case "CETID": // Change_Request_Index
                        // The index is the primary-key column (key 0) and is stored without
                        // rounding. Unboxing with (double) needs a boxed double: a boxed int or
                        // decimal throws InvalidCastException and a null value throws
                        // NullReferenceException, as in every double case below.
                        data.Change_Request_Index = (double)value;
                        break;
                    case "CETTEST": // Total_Cost
                        // Two lookups pick the precision: CETTEST maps through
                        // ReverseFieldMappings to Total_Cost, the delegate returns that property's
                        // FieldDef, and its NumericDecimalPlaces becomes the rounding digits. The
                        // indexer throws KeyNotFoundException for a code absent from
                        // ReverseFieldMappings, so a new rounded column needs an entry there as
                        // well as a case here.
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // Rounding happens only on the way in; GetField returns the stored,
                        // already rounded value unchanged.
                        data.Total_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTPCE": // Total_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTLE": // Total_Labor_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Labor_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTME": // Total_Material_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Material_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTSE": // Total_Subcontract_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Subcontract_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTEE": // Total_Equipment_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Equipment_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTOE": // Total_Overhead_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Overhead_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTOTE": // Total_Other_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Other_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETSE": // Subtotal_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // Subtotals and totals are each rounded on their own from the incoming
                        // column value; nothing here recomputes one from its components.
                        data.Subtotal_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTLP": // Total_Labor_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Labor_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTMP": // Total_Material_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Material_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTSP": // Total_Subcontract_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Subcontract_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTEP": // Total_Equipment_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Equipment_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTOP": // Total_Overhead_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Overhead_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTOTP": // Total_Other_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Other_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETSP": // Subtotal_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Subtotal_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTAC": // Total_Addon_Cost
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        data.Total_Addon_Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETTAP": // Total_Addon_Price
                        decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // Every rounded case follows the same three steps: code to property name,
                        // property name to FieldDef, then round to its decimal places.
                        data.Total_Addon_Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "CETOSTP": // Operator_Stamp
                        // A direct reference cast: a null value is stored as null, while a
                        // non-string value throws InvalidCastException. Row_ID and Row_Version
                        // below behave the same.
                        data.Operator_Stamp = (string)value;
                        break;
                    case "CETDSTP": // Date_Time_Stamp
                        // CETDSTP supplies only the date. Year, month and day come from the
                        // incoming value, while hour, minute and second are kept from the current
                        // DateTimeStamp, so the date and time columns can arrive in either order
                        // and still combine into one timestamp.
                        var d = (DateTime)value;
                        // The six-argument DateTime constructor drops any fraction of a second and
                        // gives an Unspecified Kind, whatever the Kind of the incoming value or
                        // the stored stamp.
                        data.DateTimeStamp = new DateTime(d.Year,
                            d.Month,
                            d.Day,
                            data.DateTimeStamp.Hour,
                            data.DateTimeStamp.Minute,
                            data.DateTimeStamp.Second);
                        break;
                    case "CETTSTP": // Date_Time_Stamp
                        var t = (DateTime)value;
                        // CETTSTP is the mirror case: hour, minute and second come from the
                        // incoming value and the date is kept from DateTimeStamp. If the date
                        // column was set first, this call completes the timestamp; if this comes
                        // first, the later CETDSTP call keeps this time of day.
                        data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year,
                            data.DateTimeStamp.Month,
                            data.DateTimeStamp.Day,
                            t.Hour,
                            t.Minute,
                            t.Second);
                        break;
                    case "CETRWID": // Row_ID
                        // Row_ID and Row_Version are stored exactly as received; they also serve
                        // as the single-column keys 97 and 98 in GetKeyFields.
                        data.Row_ID = (string)value;
                        break;
                    case "CETRWVR": // Row_Version
                        data.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>Gets the specified field's value on the specified data object.</summary>
        /// <param name="dataObject">An object representing the data record.</param>
        /// <param name="fieldName">The field name, which comes from FieldMapping dictionary.</param>
        /// <returns>The field value</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Stays null when the object is not a PJChangeRequestTotal or the code matches no
            // case, so a caller cannot tell a missing field from a null string column.
            object returnValue = null;
            var data = dataObject as PJChangeRequestTotal;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "CETID": // Change_Request_Index
                        // Double properties come back boxed as double, the exact type that
                        // SetField's (double) unboxing expects, so a value read here can be
                        // written back through SetField.
                        returnValue = data.Change_Request_Index;
                        break;
                    case "CETTEST": // Total_Cost
                        returnValue = data.Total_Cost;
                        break;
                    case "CETTPCE": // Total_Price
                        returnValue = data.Total_Price;
                        break;
                    case "CETTLE": // Total_Labor_Cost
                        returnValue = data.Total_Labor_Cost;
                        break;
                    case "CETTME": // Total_Material_Cost
                        returnValue = data.Total_Material_Cost;
                        break;
                    case "CETTSE": // Total_Subcontract_Cost
                        returnValue = data.Total_Subcontract_Cost;
                        break;
                    case "CETTEE": // Total_Equipment_Cost
                        returnValue = data.Total_Equipment_Cost;
                        break;
                    case "CETTOE": // Total_Overhead_Cost
                        returnValue = data.Total_Overhead_Cost;
                        break;
                    case "CETTOTE": // Total_Other_Cost
                        returnValue = data.Total_Other_Cost;
                        break;
                    case "CETSE": // Subtotal_Cost
                        returnValue = data.Subtotal_Cost;
                        break;
                    case "CETTLP": // Total_Labor_Price
                        returnValue = data.Total_Labor_Price;
                        break;
                    case "CETTMP": // Total_Material_Price
                        returnValue = data.Total_Material_Price;
                        break;
                    case "CETTSP": // Total_Subcontract_Price
                        returnValue = data.Total_Subcontract_Price;
                        break;
                    case "CETTEP": // Total_Equipment_Price
                        returnValue = data.Total_Equipment_Price;
                        break;
                    case "CETTOP": // Total_Overhead_Price
                        returnValue = data.Total_Overhead_Price;
                        break;
                    case "CETTOTP": // Total_Other_Price
                        returnValue = data.Total_Other_Price;
                        break;
                    case "CETSP": // Subtotal_Price
                        returnValue = data.Subtotal_Price;
                        break;
                    case "CETTAC": // Total_Addon_Cost
                        returnValue = data.Total_Addon_Cost;
                        break;
                    case "CETTAP": // Total_Addon_Price
                        returnValue = data.Total_Addon_Price;
                        break;
                    case "CETOSTP": // Operator_Stamp
                        returnValue = data.Operator_Stamp;
                        break;
                    case "CETDSTP": // Date_Time_Stamp
                        // Both stamp codes return the full DateTimeStamp, date and time together.
                        // When that value is written back through SetField under CETDSTP, only its
                        // date part is used.
                        returnValue = data.DateTimeStamp;
                        break;
                    case "CETTSTP": // Date_Time_Stamp
                        // Same value as CETDSTP; SetField keeps only its time of day under
                        // CETTSTP.
                        returnValue = data.DateTimeStamp;
                        break;
                    case "CETRWID": // Row_ID
                        returnValue = data.Row_ID;
                        break;
                    case "CETRWVR": // Row_Version
                        returnValue = data.Row_Version;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>Gets the field mapping.</summary>
        /// <param name="propertyName">The field name as defined in the business object or entity (i.e. 'Total_Cost').</param>
        /// <returns>The field name in the database (i.e. 'CETTEST')</returns>
        public string GetFieldMapping(string propertyName)
        {
            // Only null is rejected up front; any other name goes to the dictionary lookup.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string mapping;
            // TryGetValue leaves mapping null when the name is absent, so an unmapped property
            // such as DateTimeStamp yields null instead of throwing. The dictionary uses the
            // default case-sensitive string comparer, so Total_Cost returns CETTEST while
            // total_cost returns null.
            FieldMappings.TryGetValue(propertyName, out mapping);
            return mapping;
        }
    }
}

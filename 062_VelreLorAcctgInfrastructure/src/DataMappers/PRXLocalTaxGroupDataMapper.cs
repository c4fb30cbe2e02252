/*
 * Moves values between a PRXLocalTaxGroup entity and named storage fields whose names start with
 * TGC. GetField and SetField switch on the field name. On a field name they don't know, or an
 * object of another type, SetField does nothing and GetField returns null. GetFields lists
 * seventeen names, but FieldMappings and ReverseFieldMappings hold only fifteen pairs each. The
 * two stamp fields TGCDSTP and TGCTSTP have no property entry because both are backed by the
 * single DateTimeStamp property. BeginLoadData and EndLoadData pass load notifications on to
 * entities that accept them.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRXLocalTaxGroupDataMapper : IEnhancedDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps entity property names to field names using the default case-sensitive string
        /// comparer. GetFieldMapping reads only this dictionary, so a property absent here, such as
        /// DateTimeStamp, maps to null; being public and mutable, runtime edits change its answers.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Local", "TGCITY" },
            { "Description", "TGCDESC" },
            { "Tax_1", "TGCTX1" },
            { "Tax_2", "TGCTX2" },
            { "Tax_3", "TGCTX3" },
            { "Tax_4", "TGCTX4" },
            { "Tax_5", "TGCTX5" },
            { "Tax_6", "TGCTX6" },
            { "Tax_7", "TGCTX7" },
            { "Tax_8", "TGCTX8" },
            { "Tax_9", "TGCTX9" },
            { "Tax_10", "TGCTX10" },
            { "Operator_Stamp", "TGCOSTP" },
            { "Row_ID", "TGCRWID" },
            { "Row_Version", "TGCRWVR" }
        };

        /// <summary>
        /// Inverse of FieldMappings with the same fifteen pairs; adding a key to one dictionary
        /// needs the mirrored entry in the other to keep them in step.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            { "TGCITY", "Local" },
            { "TGCDESC", "Description" },
            { "TGCTX1", "Tax_1" },
            { "TGCTX2", "Tax_2" },
            { "TGCTX3", "Tax_3" },
            { "TGCTX4", "Tax_4" },
            { "TGCTX5", "Tax_5" },
            { "TGCTX6", "Tax_6" },
            { "TGCTX7", "Tax_7" },
            { "TGCTX8", "Tax_8" },
            { "TGCTX9", "Tax_9" },
            { "TGCTX10", "Tax_10" },
            { "TGCOSTP", "Operator_Stamp" },
            { "TGCRWID", "Row_ID" },
            { "TGCRWVR", "Row_Version" },
        };

        /// <summary>
        /// Stores the field-definition lookup as given, without calling it or checking it for null.
        /// </summary>
        public PRXLocalTaxGroupDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Does nothing when the object does not implement INotifyLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData isNotifyLoadData = dataObject as INotifyLoadData;
            if (isNotifyLoadData != null)
                isNotifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Uses the same type test as BeginLoadData, so only INotifyLoadData objects are notified.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData isNotifyLoadData = dataObject as INotifyLoadData;

            if (isNotifyLoadData != null)

                isNotifyLoadData.EndLoadData();
        }

        /// <summary>
        ///   Returns an <see cref="T:System.Collections.Generic.IEnumerable`1" /> collection of field names for the specified entity.</summary>
        /// <returns>
        ///   <see cref="T:System.Collections.Generic.IEnumerable`1" /></returns>
        public IEnumerable<string> GetFields()
        {
            // Builds a new list on each call, so callers may change it freely; both stamp fields
            // appear even though they share one property.
            return new List<string> { 
            "TGCITY", "TGCDESC", "TGCTX1", "TGCTX2", "TGCTX3", "TGCTX4", "TGCTX5", "TGCTX6", "TGCTX7", "TGCTX8", "TGCTX9", "TGCTX10", 
            "TGCOSTP", "TGCDSTP", "TGCTSTP",
            "TGCRWID", "TGCRWVR" };
        }

        /// <summary>
        ///   Returns an <see cref="T:System.Collections.Generic.IEnumerable`1" /> collection of key fields based on the key number.</summary>
        /// <returns>
        ///   <see cref="T:System.Collections.Generic.IEnumerable`1" /></returns>
        /// <param name="keyNum">
        ///   Key number.</param>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();

            // Each supported key is a single field: key 0 is TGCITY, key 6 the row ID and key 7
            // the row version.
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("TGCITY");
                    break;

                case 6:
                    keyFields.Add("TGCRWID");
                    break;

                case 7:
                    keyFields.Add("TGCRWVR");
                    break;

                // Any other number, including 1 through 5, throws rather than returning an empty
                // list.
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        ///   Sets the value of the specified field name for the specified data object.</summary>
        /// <param name="dataObject">
        ///   Data object.</param>
        /// <param name="fieldName">
        ///   Field name.</param>
        /// <param name="value">
        ///   Value.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or differently typed object makes the cast yield null, and the method returns
            // without change.
            var obj = (dataObject as PRXLocalTaxGroup);
            if (obj == null)
                return;

            // With no default branch, an unknown field name, or a known one in different letter
            // case, leaves the object unchanged.
            switch (fieldName)
            {
                case "TGCITY":
                    // The direct cast stores null for a null value but throws InvalidCastException
                    // for a non-string; the same holds for every string field below.
                    obj.Local = (string)value;
                    break;
                case "TGCDESC":
                    obj.Description = (string)value;
                    break;
                case "TGCTX1":
                    obj.Tax_1 = (string)value;
                    break;
                case "TGCTX2":
                    obj.Tax_2 = (string)value;
                    break;
                case "TGCTX3":
                    obj.Tax_3 = (string)value;
                    break;
                case "TGCTX4":
                    obj.Tax_4 = (string)value;
                    break;
                case "TGCTX5":
                    obj.Tax_5 = (string)value;
                    break;
                case "TGCTX6":
                    obj.Tax_6 = (string)value;
                    break;
                case "TGCTX7":
                    obj.Tax_7 = (string)value;
                    break;
                case "TGCTX8":
                    obj.Tax_8 = (string)value;
                    break;
                case "TGCTX9":
                    obj.Tax_9 = (string)value;
                    break;
                case "TGCTX10":
                    obj.Tax_10 = (string)value;
                    break;
                case "TGCOSTP":
                    obj.Operator_Stamp = (string)value;
                    break;
                // Replaces only the date half of DateTimeStamp and keeps its hour, minute and
                // second; a null value fails to unbox and throws.
                case "TGCDSTP":
                    DateTime ts = (DateTime)value;
                    // The six-argument constructor drops milliseconds and gives Kind Unspecified:
                    // a stamp at 08:15:42.500 becomes the new day at 08:15:42.000.
                    obj.DateTimeStamp = new DateTime(ts.Year, ts.Month, ts.Day,
                        obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                    break;
                // Mirror of the date case: keeps the stored day and takes the time from the value,
                // so 08:15:42 becomes 23:59:01 when the value carries 23:59:01.
                case "TGCTSTP":
                    DateTime ts1 = (DateTime)value;
                    obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day,
                        ts1.Hour, ts1.Minute, ts1.Second);
                    break;
                case "TGCRWID":
                    obj.Row_ID = (string)value;
                    break;
                case "TGCRWVR":
                    obj.Row_Version = (string)value;
                    break;
            }
        }

        /// <summary>
        ///   Gets the value for the specified field name of the specified data object.</summary>
        /// <returns>
        ///   Field value.</returns>
        /// <param name="dataObject">
        ///   Data object.</param>
        /// <param name="fieldName">
        ///   Field name.</param>
        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for a null or non-PRXLocalTaxGroup object, the same result as an
            // unknown field name.
            var obj = (dataObject as PRXLocalTaxGroup);
            object value = null;
            if (obj == null)
                return value;

            switch (fieldName)
            {
                case "TGCITY":
                    value = obj.Local;
                    break;
                case "TGCDESC":
                    value = obj.Description;
                    break;
                case "TGCTX1":
                    value = obj.Tax_1;
                    break;
                case "TGCTX2":
                    value = obj.Tax_2;
                    break;
                case "TGCTX3":
                    value = obj.Tax_3;
                    break;
                case "TGCTX4":
                    value = obj.Tax_4;
                    break;
                case "TGCTX5":
                    value = obj.Tax_5;
                    break;
                case "TGCTX6":
                    value = obj.Tax_6;
                    break;
                case "TGCTX7":
                    value = obj.Tax_7;
                    break;
                case "TGCTX8":
                    value = obj.Tax_8;
                    break;
                case "TGCTX9":
                    value = obj.Tax_9;
                    break;
                case "TGCTX10":
                    value = obj.Tax_10;
                    break;
                case "TGCOSTP":
                    value = obj.Operator_Stamp;
                    break;
                // Both stamp fields return the whole boxed DateTimeStamp, date and time together.
                case "TGCDSTP":
                    value = obj.DateTimeStamp;
                    break;
                case "TGCTSTP":
                    value = obj.DateTimeStamp;
                    break;
                case "TGCRWID":
                    value = obj.Row_ID;
                    break;
                case "TGCRWVR":
                    value = obj.Row_Version;
                    break;
            }

            return value;
        }

        /// <summary>
        ///   Returns the field mapping corresponding to the specified property name.</summary>
        /// <returns>
        ///   If this data mapper provides a mapping for the specified property, returns a string containing a field name corresponding to the specifed property; otherwise, returns <see langword="null" />.</returns>
        /// <param name="propertyName">
        ///   Name of an entity property.</param>
        public string GetFieldMapping(string propertyName)
        {
            // Checked here so the exception names propertyName instead of the parameter name
            // Dictionary.TryGetValue would report for a null key.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string value;
            // TryGetValue leaves value null when the property is absent, so unmapped names return
            // null instead of throwing.
            this.FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }

}

/*
 * Moves values between a PRXStateTaxGroup entity and named storage fields whose names start with
 * TGS. GetField and SetField switch on the field name. A field name outside their cases is ignored
 * on write and read back as null, and so is an object of another type. GetFields reports seventeen
 * names, while the two mapping dictionaries hold fifteen pairs each. That is because TGSDSTP and
 * TGSTSTP split the single DateTimeStamp property into its date and time halves. Load
 * notifications from BeginLoadData and EndLoadData reach only entities that implement
 * INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRXStateTaxGroupDataMapper : IEnhancedDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps property names to field names with case-sensitive keys. GetFieldMapping reads only
        /// this public, mutable dictionary, so DateTimeStamp and any name not listed map to null.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "State", "TGST" },
            { "Description", "TGSDESC" },
            { "Tax_1", "TGSTX1" },
            { "Tax_2", "TGSTX2" },
            { "Tax_3", "TGSTX3" },
            { "Tax_4", "TGSTX4" },
            { "Tax_5", "TGSTX5" },
            { "Tax_6", "TGSTX6" },
            { "Tax_7", "TGSTX7" },
            { "Tax_8", "TGSTX8" },
            { "Tax_9", "TGSTX9" },
            { "Tax_10", "TGSTX10" },
            { "Operator_Stamp", "TGSOSTP" },
            { "Row_ID", "TGSRWID" },
            { "Row_Version", "TGSRWVR" },
         };

        /// <summary>
        /// Holds the same fifteen pairs reversed; an entry added to FieldMappings needs its mirror
        /// added here too.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            { "TGST", "State" },
            { "TGSDESC", "Description" },
            { "TGSTX1", "Tax_1" },
            { "TGSTX2", "Tax_2" },
            { "TGSTX3", "Tax_3" },
            { "TGSTX4", "Tax_4" },
            { "TGSTX5", "Tax_5" },
            { "TGSTX6", "Tax_6" },
            { "TGSTX7", "Tax_7" },
            { "TGSTX8", "Tax_8" },
            { "TGSTX9", "Tax_9" },
            { "TGSTX10", "Tax_10" },
            { "TGSOSTP", "Operator_Stamp" },
            { "TGSRWID", "Row_ID" },
            { "TGSRWVR", "Row_Version" },
        };

        /// <summary>
        /// Keeps the field-definition lookup as passed, with no null check and no call.
        /// </summary>
        public PRXStateTaxGroupDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Objects that don't implement INotifyLoadData pass through without any effect.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData isNotifyLoadData = dataObject as INotifyLoadData;
            if (isNotifyLoadData != null)
                isNotifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Notifies only INotifyLoadData objects, matching BeginLoadData.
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
            // Returns a fresh list per call. The order is key, description, ten tax fields, three
            // stamps, then row ID and version.
            return new List<string> { 
                "TGST", "TGSDESC", "TGSTX1", "TGSTX2", "TGSTX3", "TGSTX4", "TGSTX5", "TGSTX6", "TGSTX7", "TGSTX8", "TGSTX9", "TGSTX10", 
                "TGSOSTP", "TGSDSTP", "TGSTSTP",
                "TGSRWID", "TGSRWVR" };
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

            // Each supported key has one field: key 0 is TGST, key 4 the row ID and key 5 the row
            // version.
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("TGST");
                    break;

                case 4:
                    keyFields.Add("TGSRWID");
                    break;

                case 5:
                    keyFields.Add("TGSRWVR");
                    break;

                // Every other number, including 1 to 3 and 6 upward, throws
                // NotImplementedException.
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
            // A null or foreign object yields null from the cast and the method returns with
            // nothing set.
            var obj = (dataObject as PRXStateTaxGroup);
            if (obj == null)
                return;

            // With no default branch, unrecognised or differently cased field names are silently
            // skipped.
            switch (fieldName)
            {
                case "TGST":
                    // A null value stores null, while a non-string value throws
                    // InvalidCastException, as for every string field below.
                    obj.State = (string)value;
                    break;
                case "TGSDESC":
                    obj.Description = (string)value;
                    break;
                case "TGSTX1":
                    obj.Tax_1 = (string)value;
                    break;
                case "TGSTX2":
                    obj.Tax_2 = (string)value;
                    break;
                case "TGSTX3":
                    obj.Tax_3 = (string)value;
                    break;
                case "TGSTX4":
                    obj.Tax_4 = (string)value;
                    break;
                case "TGSTX5":
                    obj.Tax_5 = (string)value;
                    break;
                case "TGSTX6":
                    obj.Tax_6 = (string)value;
                    break;
                case "TGSTX7":
                    obj.Tax_7 = (string)value;
                    break;
                case "TGSTX8":
                    obj.Tax_8 = (string)value;
                    break;
                case "TGSTX9":
                    obj.Tax_9 = (string)value;
                    break;
                case "TGSTX10":
                    obj.Tax_10 = (string)value;
                    break;
                case "TGSOSTP":
                    obj.Operator_Stamp = (string)value;
                    break;
                // Sets the date half of DateTimeStamp and keeps its existing hour, minute and
                // second; unboxing a null value throws.
                case "TGSDSTP":
                    DateTime ts = (DateTime)value;
                    // Milliseconds are lost and Kind becomes Unspecified: a stamp at 17:30:05.250
                    // given a new date ends up at 17:30:05.000 on that date.
                    obj.DateTimeStamp = new DateTime(ts.Year, ts.Month, ts.Day,
                        obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                    break;
                // Keeps the stored date and takes hour, minute and second from the value, so
                // 17:30:05 given a value of 06:00:00 becomes 06:00:00 on the same day.
                case "TGSTSTP":
                    DateTime ts1 = (DateTime)value;
                    obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day,
                        ts1.Hour, ts1.Minute, ts1.Second);
                    break;
                case "TGSRWID":
                    obj.Row_ID = (string)value;
                    break;
                case "TGSRWVR":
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
            // A null or non-PRXStateTaxGroup object returns null, the same as an unknown field
            // name.
            var obj = (dataObject as PRXStateTaxGroup);
            object value = null;
            if (obj == null)
                return value;

            switch (fieldName)
            {
                case "TGST":
                    value = obj.State;
                    break;
                case "TGSDESC":
                    value = obj.Description;
                    break;
                case "TGSTX1":
                    value = obj.Tax_1;
                    break;
                case "TGSTX2":
                    value = obj.Tax_2;
                    break;
                case "TGSTX3":
                    value = obj.Tax_3;
                    break;
                case "TGSTX4":
                    value = obj.Tax_4;
                    break;
                case "TGSTX5":
                    value = obj.Tax_5;
                    break;
                case "TGSTX6":
                    value = obj.Tax_6;
                    break;
                case "TGSTX7":
                    value = obj.Tax_7;
                    break;
                case "TGSTX8":
                    value = obj.Tax_8;
                    break;
                case "TGSTX9":
                    value = obj.Tax_9;
                    break;
                case "TGSTX10":
                    value = obj.Tax_10;
                    break;
                case "TGSOSTP":
                    value = obj.Operator_Stamp;
                    break;
                // Both stamp field names return the full boxed DateTimeStamp rather than only its
                // date or time part.
                case "TGSDSTP":
                    value = obj.DateTimeStamp;
                    break;
                case "TGSTSTP":
                    value = obj.DateTimeStamp;
                    break;
                case "TGSRWID":
                    value = obj.Row_ID;
                    break;
                case "TGSRWVR":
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
            // The explicit check makes the exception name propertyName; a null key would otherwise
            // make TryGetValue throw, reporting its own parameter.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string value;
            // An absent property leaves value null, so unmapped names return null and never throw.
            this.FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}

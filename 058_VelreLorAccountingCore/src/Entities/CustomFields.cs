/*
 * Holds one record's custom fields: a key dictionary and a dictionary of field entries, each built
 * from IDataField metadata. A field entry keeps a link to its owning record, and setting its value
 * calls back into the owner. The owner then raises a property change named after the field.
 * ApplyMetaData can be run again on an entry, and each run replaces its settings and list values.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.MetaData;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The user-defined (custom) fields of one record: its key values by field name and each
    /// field's value with the metadata that describes it.
    /// </summary>
    public class CustomFields : EntityBase<IDictionary<string, object>>
    {
        public CustomFields()
        {
            // Both dictionaries start empty, so UDCCTID reads null until a key with that name is
            // added.
            PrimaryKey = new Dictionary<string, object>();
            Fields = new Dictionary<string, CustomFieldData>();
        }

        /// <summary>
        /// The key field of company custom fields.
        /// </summary>
        public string UDCCTID
        {
            // A null PrimaryKey, a missing key, or a value that is not a string all give null
            // here.
            get { return PrimaryKey != null && PrimaryKey.TryGetValue(nameof(UDCCTID), out var value) ? value as string : null; }
        }

        public Dictionary<string, CustomFieldData> Fields { get; set; }

        /// <summary>
        /// One custom field: its value and how it is shown and edited.
        /// </summary>
        public class CustomFieldData
        {
            /// <summary>
            /// May be null, and then setting CurrentValue stores the value without raising any
            /// notice.
            /// </summary>
            private readonly CustomFields _owner;
            private object _currentValue;

            public CustomFieldData(CustomFields owner)
            {
                _owner = owner;
                FieldListValues = new List<string>();
            }

            /// <summary>
            /// The chained constructor runs first, so FieldListValues exists before ApplyMetaData
            /// clears it.
            /// </summary>
            public CustomFieldData(CustomFields owner, IDataField metadata) : this(owner)
            {
                ApplyMetaData(metadata);
            }

            /// <summary>
            /// Setting the value marks the owning record changed.
            /// </summary>
            public object CurrentValue
            {
                get { return _currentValue; }
                // The value is stored before the notice, so a handler sees the new value. The
                // notice carries FieldName as it is at that moment: a field named "Color" raises
                // "Color".
                set { _currentValue = value; _owner?.OnFieldChanged(FieldName); }
            }

            /// <summary>
            /// Setting this raises no notice, and nothing here keeps it in step with CurrentValue.
            /// </summary>
            public string CurrentValueString { get; set; }

            public string FieldName { get; set; }

            public string FieldDescription { get; set; }

            public string FieldType { get; set; }

            public int DefaultWidth { get; set; }

            public bool IsKey { get; set; }

            public bool AllCaps { get; set; }

            public bool ElapsedTime { get; set; }

            public bool Required { get; set; }

            public bool RightJustify { get; set; }

            public int NumberOfDigits { get; set; }

            public int NumericDecimalPlaces { get; set; }

            public bool NumericCommas { get; set; }

            public bool NumericNonZero { get; set; }

            public bool NumericPrintZero { get; set; }

            public bool NumericSigned { get; set; }

            public bool NumericTotal { get; set; }

            public bool NumericPercent { get; set; }

            public List<string> FieldListValues { get; set; }

            /// <summary>
            /// Copies the field's description, type and options from its metadata, and the list
            /// values from the first column of its list data.
            /// </summary>
            public void ApplyMetaData(IDataField metadata)
            {
                FieldName = metadata.BaseColumnName;
                FieldDescription = metadata.FieldDescription;
                FieldType = metadata.FieldType;
                DefaultWidth = metadata.DefaultWidth;
                IsKey = metadata.PrimaryKeyField;
                AllCaps = metadata.AlphaCapitals;
                ElapsedTime = metadata.TimeElapsed;
                Required = metadata.Required;
                RightJustify = metadata.AlphaRightJustify;
                NumberOfDigits = metadata.FieldLength;
                NumericDecimalPlaces = metadata.NumericDecimalPlaces;
                NumericCommas = metadata.NumericCommas;
                NumericNonZero = metadata.NumericNonZero;
                NumericPrintZero = metadata.NumericPrintZero;
                NumericSigned = metadata.NumericSigned;
                NumericTotal = metadata.NumericTotal;
                NumericPercent = metadata.NumericPercent;
                // Clearing first makes a repeat call replace the old list values rather than add
                // to them.
                FieldListValues.Clear();
                if (metadata.ListData != null && metadata.ListData.Tables.Count > 0)
                {
                    // Only the first table is read, and only the first column of each row; rows
                    // with no columns are skipped.
                    FieldListValues.AddRange(metadata.ListData.Tables[0].Rows.Cast<DataRow>()
                        .Where(row => row.ItemArray.Length > 0)
                        .Select(row => row.ItemArray[0].ToString()));
                }
            }
        }

        /// <summary>
        /// The nested CustomFieldData calls this private method through its owner reference, so
        /// field edits reach EntityBase's OnPropertyChanged.
        /// </summary>
        private void OnFieldChanged(string fieldName)
        {
            OnPropertyChanged(fieldName);
        }
    }
}

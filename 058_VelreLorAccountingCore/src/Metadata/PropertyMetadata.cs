using System;
using System.Collections.Concurrent;
using VelreLor.AccountingCore.Entities;
using Sage.Data.MetaData;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// Class containing Property metadata.
    /// </summary>
    public class PropertyMetadata
    {
        /// <summary>
        /// Initializes a new instance of <see cref="PropertyMetadata"/>.
        /// </summary>
        public PropertyMetadata()
        {
            // Without a data field this always marks the metadata as an ordinary property.
            MetadataType = "Property";
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PropertyMetadata"/> using an <seealso cref="IDataField"/>.
        /// </summary>
        /// <param name="dataField">The <seealso cref="IDataField"/> this class will be based on.</param>
        public PropertyMetadata(IDataField dataField)
        {
            if (dataField == null)
            {
                throw new ArgumentNullException(nameof(dataField));
            }

            // Custom fields take their type name from FieldType; other fields use the CLR type
            // name of DataType, which is null if DataType is null.
            MetadataType = dataField.CustomField ? "CustomField" : "Property";
            CustomField = dataField.CustomField;
            AllCaps = dataField.AlphaCapitals;
            CustomDescription = dataField.FieldDescription;
            // This is null for anything other than a radio, list or combo custom field that has
            // list data.
            CustomList = PropertyMetaDataHelper.ConvertCustomFieldListData(dataField);
            FieldLabel = dataField.FieldDescription;
            FieldType = dataField.CustomField ? dataField.FieldType : dataField.DataType?.ToString();
            FieldCode = dataField.CorrespondenceCode;
            // The formatted length adds SectionNumber to FieldLength, for example a 10-character
            // field with 2 sections allows 12.
            FormattedMaxLength = dataField.FieldLength + dataField.SectionNumber;
            Name = dataField.FieldName;
            RequiredField = dataField.Required;
            RightJustify = dataField.AlphaRightJustify;
            UnformattedMaxLength = dataField.FieldLength;
            Commas = dataField.NumericCommas;
            DecimalPlaces = dataField.NumericDecimalPlaces;
            DisallowZero = dataField.NumericNonZero;
            Percent = dataField.NumericPercent;
            // This flag is the inverse of the source flag: a field that prints zero is not left
            // blank.
            LeaveBlankIfZero = !dataField.NumericPrintZero;
            Signed = dataField.NumericSigned;
            TotalThisField = dataField.NumericTotal;

            // Reference types and a missing DataType leave DefaultValue null; value types get
            // their zero value, for example 0 for Int32.
            if (dataField?.DataType != null)
            {
                DefaultValue = TypeExtension.GetDefaultValue(dataField.DataType);
            }
        }

        /// <summary>
        /// Gets the <see cref="MetadataType"/>. This will either be Property or CustomField.
        /// </summary>
        public string MetadataType { get; }

        /// <summary>
        /// Gets or sets if this FieldMetaData is for a CustomField.
        /// </summary>
        public bool CustomField { get; set; }

        /// <summary>
        /// Gets or sets if numeric input has a sign (+ or -).
        /// </summary>
        public bool Signed { get; set; }

        /// <summary>
        /// Gets or sets if numeric input is a percentage.
        /// </summary>
        public bool Percent { get; set; }

        /// <summary>
        /// Gets or sets if display aggregated total of all records.
        /// </summary>
        public bool TotalThisField { get; set; }

        /// <summary>
        /// Gets or sets if numeric input is entered/displayed with commas (thousands separators).
        /// </summary>
        public bool Commas { get; set; }

        /// <summary>
        /// Gets or sets if can't have zero input.
        /// </summary>
        public bool DisallowZero { get; set; }

        /// <summary>
        /// Gets or sets if don't show numeric zero input.
        /// </summary>
        public bool LeaveBlankIfZero { get; set; }

        /// <summary>
        /// Gets or sets the decimal places displayed.
        /// </summary>
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// Gets or sets the date format.
        /// </summary>
        public string DateEntryFormat { get; set; }

        /// <summary>
        /// Gets or sets the time format.
        /// </summary>
        public string TimeEntryFormat { get; set; }

        /// <summary>
        /// Gets or sets the time type.
        /// </summary>
        public string TimeType { get; set; }

        /// <summary>
        /// Gets or sets the phone number format.
        /// </summary>
        public string PhoneEntryFormat { get; set; }

        /// <summary>
        /// Gets or sets the capitalization of typed alpha characters is forced to upper case.
        /// </summary>
        public bool? AllCaps { get; set; }

        /// <summary>
        /// Gets or sets the custom field description.
        /// </summary>
        public string CustomDescription { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="TSCustomList"/> containing argument values.
        /// </summary>
        public TSCustomList CustomList { get; set; }

        /// <summary>
        /// Gets or sets the property default value.
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the example formats displayed.
        /// </summary>
        public string ExampleFormat { get; set; }

        /// <summary>
        /// Gets or sets the example formats with section names displayed.
        /// </summary>
        public string ExampleFormatWithSectionNames { get; set; }

        /// <summary>
        /// Gets or sets the correspondence code.
        /// </summary>
        public int FieldCode { get; set; }

        /// <summary>
        /// Gets or sets the property label.
        /// </summary>
        public string FieldLabel { get; set; }

        /// <summary>
        /// Gets or sets the property type.
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// Gets or sets the maximum length of this field.
        /// </summary>
        public int? FormattedMaxLength { get; set; }

        /// <summary>
        /// Gets or sets the business entity property name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets whether the field is required.
        /// </summary>
        public bool? RequiredField { get; set; }

        /// <summary>
        /// Gets or sets if alphabetic character input is right-justified.
        /// </summary>
        public bool? RightJustify { get; set; }

        /// <summary>
        /// Gets or sets the maximum, unformatted length.
        /// </summary>
        public int? UnformattedMaxLength { get; set; }

        /// <summary>
        /// Gets or sets whether this custom field uses the customizable list of values.
        /// </summary>
        public bool? UsesCustomizableList { get; set; }

        /// <summary>
        /// Gets or sets whether the field is visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Gets or sets whether the field is read-only.
        /// </summary>
        public bool? ReadOnly { get; set; } = false;

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>New instance of <see cref="PropertyMetadata"/>.</returns>
        public PropertyMetadata Clone()
        {
            // This is a shallow copy, so the clone shares CustomList and any other reference
            // values with the original.
            return (PropertyMetadata)MemberwiseClone();
        }

        /// <summary>
        /// Helper methods for getting type information.
        /// </summary>
        private static class TypeExtension
        {
            /// <summary>
            /// Defaults are cached per type and shared across all threads; ConcurrentDictionary
            /// makes the lookup thread-safe, though the factory may run more than once for the same
            /// type.
            /// </summary>
            static ConcurrentDictionary<Type, object> typeDefaults = new ConcurrentDictionary<Type, object>();

            /// <summary>
            /// Get the default value for a type. If a value type, we'll call the default constructor. Else null. 
            /// </summary>
            /// <param name="type">The type to get the default value for.</param>
            /// <returns>The default value of <paramref name="type"/>.</returns>
            public static object GetDefaultValue(Type type)
            {
                // We only deal with value types here.
                return !type.IsValueType ? null : typeDefaults.GetOrAdd(type, Activator.CreateInstance);
            }
        }
    }
}

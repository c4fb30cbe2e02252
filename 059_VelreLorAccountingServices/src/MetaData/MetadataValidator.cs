/*
 * Checks property values against per-property metadata held in a dictionary keyed by PropertyInfo,
 * and returns readable error strings built from ValidationMessages templates. Most checks come in
 * two forms: one takes an entity and reads the value by reflection, and the other takes a value
 * that has already been read; entity forms usually look up the metadata and forward to the value
 * forms. ValidateMetadata runs the required, length and custom-list checks over every property of
 * T. ValidateProperty runs the same three checks for one loose value. The readonly and
 * changed-value checks compare a stored entity with an incoming one. The class holds no state
 * besides its two injected services.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.MetaData
{
    /// <summary>
    /// Validates metadata
    /// </summary>
    public class MetadataValidator : IMetadataValidator
    {

        /// <summary>
        /// Used only in the string branch of the unformatted length check, which passes the text
        /// through UnformatText with the metadata field code before measuring its length.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;
        /// <summary>
        /// Entries are looked up by PropertyInfo. FieldType holds a CLR type name produced by
        /// typeof(x).ToString(), such as "System.String", and every type branch below compares
        /// against that form.
        /// </summary>
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Constructor for Metadata validator interface
        /// </summary>
        /// <param name="customDescriptionService"></param>
        /// <param name="metadataDictionary"></param>
        public MetadataValidator(ICustomDescriptionService customDescriptionService,
                                IMetadataDictionary metadataDictionary)
        {
            // Both services are rejected here when null, so the checks below use them without null
            // tests.
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
        }
        
        /// <summary>
        /// Will check if a field is flagged as required
        /// and check if it is valid for database
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns>bool</returns>
        public bool FieldIsSet<T>(T entity, PropertyInfo propertyInfo)
        {

            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }
            
            // The value is read by reflection and judged by the value overload, so both overloads
            // follow the same rules for what counts as set.
            var propertyValue = propertyInfo.GetValue(entity, null);
            return FieldIsSet(propertyValue, propertyInfo);
        }

        /// <summary>
        /// Validates whether a property on an entity is set or not
        /// 
        /// Some care must be taken on the objects sent to this method 
        /// because it is required to match the field
        /// type with the correct value
        /// </summary>
        /// <param name="propertyValue">A result of PropertyInfo.GetValue() </param>
        /// <param name="propertyInfo"></param>
        /// <returns>True or false to whether the field value is considered set or not</returns>
        public bool FieldIsSet(object propertyValue, PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
                throw new ArgumentNullException(nameof(propertyInfo));

            // This also covers every nullable type. A null value is never set, whatever the
            // metadata says.
            if (propertyValue == null) return false;  //Null is not set

            // A property with no non-null metadata entry is also reported as not set.
            if (!PropertyHasMetadata(propertyInfo)) return false;

            // The branch is chosen by the metadata FieldType string, not by the runtime type of
            // the value. Each cast assumes they agree; for example, a boxed decimal under
            // FieldType "System.Double" throws InvalidCastException at the cast.
            var propertyMetadata = _metadataDictionary[propertyInfo];

            if (propertyMetadata.FieldType.Equals(typeof(string).ToString()))
            {
                if (!string.IsNullOrEmpty((string)propertyValue)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(DateTime).ToString()))
            {
                // DateTime.MinValue, which is default(DateTime), counts as unset. Any other date
                // counts as set.
                if (!((DateTime)propertyValue == default(DateTime))) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(DateTime?).ToString()))
            {
                // Nulls have already returned false above, so any value that reaches a nullable
                // branch counts as set. That includes 0, 0.0 and false.
                if ((DateTime?)propertyValue != null) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(double).ToString()))
            {
                var doubleValue = (double)propertyValue;
                // Only a value equal to 0.0 is unset. NaN does not equal 0.0, so NaN counts as
                // set.
                if (!doubleValue.Equals(0.0)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(double?).ToString()))
            {
                var doubleValue = (double?)propertyValue;
                if (!doubleValue.Equals(null)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(decimal).ToString()))
            {
                // The decimal is converted to double before the zero test. Both 0m and 0.00m are
                // unset, while 0.0001m converts to a nonzero double and is set.
                if (!Convert.ToDouble(propertyValue, CultureInfo.CurrentCulture).Equals(0.0)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(decimal?).ToString()))
            {
                if (!((decimal?)propertyValue).Equals(null)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(bool).ToString()))
            {
                // The boxed comparison is true only when the value is false, so false counts as
                // unset and true counts as set.
                if (!((bool)propertyValue).Equals((bool?)false)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(bool?).ToString()))
            {
                if (!((bool?)propertyValue).Equals(null)) return true;
            }
            else if (propertyMetadata.FieldType.Equals(typeof(ArrayList).ToString()))
            {
                // Any non-null ArrayList counts as set, including an empty one.
                if (!((ArrayList)propertyValue).Equals(null)) return true;
            }

            // Reached for zero, empty or default values, and for any FieldType with no branch
            // above. For example, an int field never counts as set.
            return false;
        }

        /// <summary>
        /// Applies only to non-nullable double, decimal or ushort properties that have metadata;
        /// every other property returns no messages. The message names the property by
        /// CustomDescription, falling back to the property name.
        /// </summary>
        public IEnumerable<string> MetadataFormattedDoubleFieldCheck<T>(T entity, PropertyInfo propertyInfo)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (!PropertyHasMetadata(propertyInfo))
            {
                return Enumerable.Empty<string>();
            }

            // This tests the declared CLR type, not the metadata FieldType. A double? property is
            // therefore skipped.
            if (propertyInfo.PropertyType != typeof(double) && propertyInfo.PropertyType != typeof(decimal) && propertyInfo.PropertyType != typeof(ushort))
            {
                return Enumerable.Empty<string>();
            }

            var propertyMetadata = this._metadataDictionary[propertyInfo];
            string propertyName = propertyMetadata.CustomDescription ?? propertyInfo.Name;
            object rawValue = propertyInfo.GetValue(entity, null);
            return MetadataFormattedDoubleFieldCheck(propertyMetadata, propertyName, rawValue);
        }


        /// <summary>
        /// Check double value against metadata
        /// Note: This is for validating a single value, not when it is a field of an entity.
        /// </summary>
        /// <param name="metadata"></param>
        /// <param name="propertyName"></param>
        /// <param name="rawValue"></param>
        /// <returns></returns>
        public IEnumerable<string> MetadataFormattedDoubleFieldCheck(PropertyMetadata metadata, string propertyName, object rawValue)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException(nameof(metadata));
            }

            // UnformattedMaxLength counts integer and decimal digits together. For example, a
            // maximum of 7 with 2 decimal places leaves 5 integer places, and the format shown in
            // messages is "XXXXX.XX".
            var unformattedMaxLength = metadata.UnformattedMaxLength;
            var totalDecimalLength = metadata.DecimalPlaces;
            if (!unformattedMaxLength.HasValue)
            {
                return Enumerable.Empty<string>();
            }

            var decimalPlaces = totalDecimalLength;
            var maxIntegerPlaces = unformattedMaxLength.Value - totalDecimalLength;

            decimal decimalValue;
            try
            {
                // A string value is parsed with the current culture. A null value converts to 0,
                // so it is then subject to the zero rule. Only FormatException becomes a message;
                // InvalidCastException or OverflowException from the conversion propagate to the
                // caller.
                decimalValue = Convert.ToDecimal(rawValue, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                var formattedMaxLength = new string('X', maxIntegerPlaces) + "." + new string('X', decimalPlaces);
                return new[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldRequiredFormatNotMet, propertyName, formattedMaxLength) };
            }

            // The sign test runs before the zero test, and each failing test returns at once, so
            // at most one message comes back.
            if (decimalValue < 0 && !metadata.Signed)
            {
                return new[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.SignedValueNotAllowed, propertyName) };
            }
            if (decimalValue == 0 && metadata.DisallowZero)
            {
                return new[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.ZeroValueNotAllowed, propertyName) };
            }

            // Invariant formatting makes '.' the only separator. For example, with 5 integer
            // places and 2 decimal places, 123.456m gives "123" and "456"; 3 decimals exceed 2, so
            // the format message is returned. The integer part keeps a leading minus sign: -12345m
            // gives "-12345", whose length of 6 exceeds 5. Trailing zeros in a decimal count as
            // places, so 1.500m has 3.
            var decimalValueSignStripped = decimalValue.ToString(CultureInfo.InvariantCulture).Split('.');
            int actualDecimalPlacesCount = (decimalValueSignStripped.Length == 2) ? decimalValueSignStripped[1].Length : 0;
            int actualIntegerPlacesCount = decimalValueSignStripped[0].Length;

            if (actualDecimalPlacesCount > decimalPlaces || actualIntegerPlacesCount > maxIntegerPlaces)
            {
                var formattedMaxLength = new string('X', maxIntegerPlaces) + "." + new string('X', decimalPlaces);
                return new[] {
                    string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.FieldRequiredFormatNotMet, propertyName, formattedMaxLength)
                };
            }

            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Will check the following metadata on a single field
        /// --not newable check ---
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns>IEnumerable <string></returns>
        public IEnumerable<string> MetadataFormattedFieldLengthCheck<T>(T entity, PropertyInfo propertyInfo)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }
            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            // Only string values are measured against FormattedMaxLength. The `as string` cast
            // turns any other value into null, and null passes.
            if (PropertyHasMetadata(propertyInfo))
            {
                var PropertyMetadata = _metadataDictionary[propertyInfo];
                var PropertyFormattedMaximumLength = PropertyMetadata.FormattedMaxLength;
                if (!PropertyFormattedMaximumLength.HasValue)
                {
                    return Enumerable.Empty<string>();
                }

                var PropertyValue = propertyInfo.GetValue(entity, null) as string;
                if (PropertyValue != null && PropertyValue.Length > PropertyFormattedMaximumLength.Value)
                {
                    // Unlike the other checks, this message uses CustomDescription alone, with no
                    // fallback to the property name.
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.InvalidFieldLength,
                        PropertyMetadata.CustomDescription,
                        PropertyValue.Length,
                        PropertyFormattedMaximumLength.Value) };
                }
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// This MetaData checker will check when the Metadata field is flagged for a CustomList
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public IEnumerable<string> MetadataIsInCustomListCheck<T>(T input, PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (PropertyHasMetadata(propertyInfo))
            {
                var PropertyMetadata = _metadataDictionary[propertyInfo];
                var PropertyCustomList = PropertyMetadata.CustomList;

                // A null input is reported as not in the list before the list itself is examined,
                // when the metadata has a custom list.
                if (input == null && PropertyCustomList != null)
                {
                    return new[] {
                        string.Format(
                            CultureInfo.InvariantCulture,
                            ValidationMessages.NotInCustomList,
                            PropertyMetadata.CustomDescription ?? propertyInfo.Name,
                            input) };
                }

                string PropertyValue;
                // The input can be the value itself as a string (ValidateProperty passes it this
                // way, null for a null value) or an entity whose property is read by reflection.
                if (input == null || input is string)
                {
                    PropertyValue = input as string;
                }
                else
                {
                    // A property value that is not a string becomes null here. It is then reported
                    // as not in the list unless the list matches null.
                    PropertyValue = propertyInfo.GetValue(input, null) as string;
                }

                // The order of these tests matters. No custom list means the check passes, a list
                // object whose List is null gives NoCustomlist, and an empty List gives
                // CustomListEmpty. Only after that is the value matched, with the invariant
                // culture and ignoring case, so "abc" matches "ABC".
                if (PropertyCustomList == null)
                {
                    return Enumerable.Empty<string>();
                }
                else if (PropertyCustomList.List == null)
                {
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.NoCustomlist,
                        PropertyMetadata.CustomDescription ?? propertyInfo.Name) };
                }
                else if (!PropertyCustomList.List.Any())
                {
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.CustomListEmpty,
                        PropertyMetadata.CustomDescription ?? propertyInfo.Name) };
                }
                else if (!PropertyCustomList.List.Contains(PropertyValue, StringComparer.InvariantCultureIgnoreCase))
                {
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.NotInCustomList,
                        PropertyMetadata.CustomDescription ?? propertyInfo.Name,
                        PropertyValue
                    ) };
                }
            }
            return Enumerable.Empty<string>();
        }
        
        /// <summary>
        /// Check if property value is in a static class of possible values
        /// Useful for cotypes
        /// In: T entity, PropertyInfo propertyInfo, Type staticListClass
        /// Returns: IEnumerable <string>
        /// </summary>
        public IEnumerable<string> MetadataIsInStaticCustomListCheck<T>(T entity, PropertyInfo propertyInfo, Type staticListClass)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            // The metadata entry only decides whether the check runs. The allowed values come from
            // the public fields of staticListClass, read with a null target, so they are expected
            // to be static string fields.
            if (PropertyHasMetadata(propertyInfo))
            {
                // Select is deferred, so Any and Contains below each read the fields again through
                // reflection.
                var staticListValues = new TSCustomList {
                    List = staticListClass.GetFields().Select(field => (string)field.GetValue(null)) };

                if (!staticListValues.List.Any())
                {
                    // This message uses the property name only; CustomDescription is not consulted
                    // here.
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.CustomListEmpty,
                        propertyInfo.Name) };
                }
                else
                {
                    var PropertyValue = propertyInfo.GetValue(entity, null) as string;
                    // Contains uses the default comparer, so unlike MetadataIsInCustomListCheck
                    // this match is case-sensitive.
                    if (!staticListValues.List.Contains(PropertyValue))
                    {
                        return new[] { string.Format(
                            CultureInfo.InvariantCulture,
                            ValidationMessages.NotInCustomList,
                            propertyInfo.Name, PropertyValue
                        ) };
                    }
                }
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Checks to see if the property value changes and if the value changes
        /// it checks to see if that value is in the custom list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dbEntity"></param>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public IEnumerable<string> MetadataIsInCustomListOrDatabaseEntityCheck<T>(T dbEntity, T entity, PropertyInfo propertyInfo)
        {
            if (dbEntity == null)
            {
                throw new ArgumentNullException(nameof(dbEntity));
            }
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }
            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            // The static object.Equals treats two nulls as equal and otherwise calls Equals on the
            // first value, so boxed values compare by value. An unchanged value skips the list
            // check even if it is not in the list.
            if (!Equals(
                    propertyInfo.GetValue(dbEntity, null),
                    propertyInfo.GetValue(entity, null)))
            {
                // The incoming entity is passed on, so the list check reads the new value by
                // reflection.
                return MetadataIsInCustomListCheck(entity, propertyInfo);
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Check that a property hasn't been changed on an entity which is marked Readonly in the metadata
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dbEntity"></param>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns>IEnumerable <string></returns>
        public IEnumerable<string> MetadataReadonlyFieldCheck<T>(T dbEntity, T entity, PropertyInfo propertyInfo)
        {
            if (dbEntity == null)
            {
                throw new ArgumentNullException(nameof(dbEntity));
            }
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }
            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (PropertyHasMetadata(propertyInfo))
            {
                var PropertyMetadata = _metadataDictionary[propertyInfo];

                // Both values are read before any comparison, and both appear in the ReadonlyField
                // message as the old and new values.
                object dbPropertyValue = propertyInfo.GetValue(dbEntity, null);
                object PropertyValue = propertyInfo.GetValue(entity, null);

                bool hasBeenChanged = false;
                if (dbPropertyValue == null || PropertyValue == null)
                {
                    // These are object references, so the test is true exactly when one side is
                    // null and the other is not. Two nulls count as unchanged.
                    if (dbPropertyValue != PropertyValue)
                    {
                        hasBeenChanged = true;
                    }
                }
                else if (PropertyMetadata.FieldType.Equals(typeof(string).ToString()))
                {
                    // The typed branches follow the metadata FieldType, and any other type is
                    // compared with object.Equals. Every property that has metadata is checked
                    // this way.
                    if ((string)dbPropertyValue != (string)PropertyValue)
                    {
                        hasBeenChanged = true;
                    }
                }
                else if (PropertyMetadata.FieldType.Equals(typeof(DateTime).ToString()))
                {
                    if ((DateTime)dbPropertyValue != (DateTime)PropertyValue)
                    {
                        hasBeenChanged = true;
                    }
                }
                else if (PropertyMetadata.FieldType.Equals(typeof(double).ToString()))
                {
                    // Double.Equals treats NaN as equal to NaN, so NaN on both sides counts as
                    // unchanged.
                    if (!((double)dbPropertyValue).Equals((double)PropertyValue))
                    {
                        hasBeenChanged = true;
                    }
                }
                else if (PropertyMetadata.FieldType.Equals(typeof(bool).ToString()))
                {
                    if (!((bool)dbPropertyValue).Equals((bool)PropertyValue))
                    {
                        hasBeenChanged = true;
                    }
                }
                else if (!Equals(dbPropertyValue, PropertyValue))
                {
                    hasBeenChanged = true;
                }
                if (hasBeenChanged)
                {
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.ReadonlyField,
                        PropertyMetadata.CustomDescription ?? propertyInfo.Name,
                        dbPropertyValue,
                        PropertyValue) };
                }
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Reviews an entity of a type to check if it matches what the metadata expects
        /// Goes through each type and returns a list of strings where invalid
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns>IEnumerable <string></returns>
        public IEnumerable<string> MetadataRequiredFieldCheck<T>(T entity, PropertyInfo propertyInfo)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (PropertyHasMetadata(propertyInfo))
            {
                var PropertyMetadata = _metadataDictionary[propertyInfo];

                var PropertyRequiredField = PropertyMetadata.RequiredField;
                // A null RequiredField is treated the same as false: no requirement applies.
                if (!PropertyRequiredField.HasValue)
                {
                    return Enumerable.Empty<string>();
                }

                // Emptiness is judged by FieldIsSet. A required bool that is false, or a required
                // double that is 0, is therefore reported as missing.
                if (PropertyRequiredField.Value && !this.FieldIsSet(entity, propertyInfo))
                {
                    return new[] { string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.RequiredField,
                        (PropertyMetadata.CustomDescription ?? propertyInfo.Name)
                    )};
                }
            }
            return Enumerable.Empty<string>();
        }

        public IEnumerable<string> MetadataRequiredFieldCheck(PropertyInfo propertyInfo, object propertyValue)
        {
            if (propertyInfo == null) throw new ArgumentNullException(nameof(propertyInfo));

            // The metadata is indexed directly, without PropertyHasMetadata, so callers must
            // ensure an entry exists. A null entry would throw NullReferenceException when
            // RequiredField is read.
            var propertyMetadata = _metadataDictionary[propertyInfo];
            var propertyRequiredField = propertyMetadata.RequiredField;

            if (!propertyRequiredField.HasValue)
            {
                return Enumerable.Empty<string>();
            }

            // The value is judged as passed, so ValidateProperty can check a value before it is
            // assigned to any entity.
            if (propertyRequiredField.Value && !FieldIsSet(propertyValue, propertyInfo))
            {
                return new[] { string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.RequiredField,
                    (propertyMetadata.CustomDescription ?? propertyInfo.Name)
                ) };
            }

            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Unformatted field length check
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public IEnumerable<string> MetadataUnformattedFieldLengthCheck<T>(T entity, PropertyInfo propertyInfo)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (!PropertyHasMetadata(propertyInfo))
            {
                return Enumerable.Empty<string>();
            }

            var PropertyMetadata = _metadataDictionary[propertyInfo];
            string properyName = PropertyMetadata.CustomDescription ?? propertyInfo.Name;
            object PropertyValue = propertyInfo.GetValue(entity, null);
            // The message name falls back from CustomDescription to the property name before the
            // value overload is called.
            return MetadataUnformattedFieldLengthCheck(PropertyMetadata, properyName, PropertyValue);
        }


        /// <summary>
        /// Unformatted field length check
        /// Validate a value against its metadata.
        /// Note: This is for validating a single value, not when it is a field of an entity.
        /// </summary>
        public IEnumerable<string> MetadataUnformattedFieldLengthCheck(PropertyMetadata metadata, string propertyName, object propertyValue)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException(nameof(metadata));
            }

            var unformattedMaxLength = metadata.UnformattedMaxLength;
            
            // when we don't have a max length defined for validation then there is nothing to check so return empty string.
            if (!unformattedMaxLength.HasValue)
            {
                return Enumerable.Empty<string>();
            }

            //get the string value to validate
            var valueString = string.Empty;

            if (metadata.FieldType.Equals(typeof(double).ToString()) || metadata.FieldType.Equals(typeof(decimal).ToString()))
            {
                // The decimal point is removed so that only digits and any sign are counted. For
                // example, 123.45 becomes "12345", whose length of 5 exceeds a maximum of 4 and
                // produces InvalidFieldLength with 5 and 4.
                valueString = propertyValue?.ToString()?.Replace(".", string.Empty);
            }
            else if (metadata.FieldType.Equals(typeof(string).ToString()))
            {
                valueString = propertyValue as string;
                // A FieldCode of 0 means the text is measured as given. Otherwise the description
                // service strips formatting for that field code first.
                if (metadata.FieldCode != 0)
                {
                    valueString = _customDescriptionService.UnformatText(metadata.FieldCode, 0, valueString);
                }
            } 
            else
            {
                // we cannot validate this type so return empty string.
                return Enumerable.Empty<string>();
            }

            List<string> messages = null;

            // now compare the string length to the unformatted max allowed.
            if (propertyValue != null)
            {
                // A null value skips every measurement and returns no messages.
                if (valueString.Length > unformattedMaxLength.Value)
                {
                    messages = new List<string>() {
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidFieldLength,
                            propertyName, valueString.Length, unformattedMaxLength.Value)
                    };
                }

                //now validate capitals required.
                if (metadata.AllCaps == true && valueString != valueString.ToUpper(CultureInfo.CurrentCulture))
                {
                    if (messages == null)
                    {
                        messages = new List<string>();
                    }
                    messages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CapitalsRequired, propertyName));
                }

                if (messages != null)
                {
                    return messages;
                }
            }

            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Field length check
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public IEnumerable<string> MetadataFieldLengthCheck<T>(T entity, PropertyInfo propertyInfo)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (!PropertyHasMetadata(propertyInfo))
            {
                return Enumerable.Empty<string>();
            }

            var propertyMetadata = _metadataDictionary[propertyInfo];
            var propertyValue = propertyInfo.GetValue(entity, null);
            // Null or empty text skips the check. Types the unformatted check cannot measure also
            // convert to null here, so they return nothing.
            if (string.IsNullOrEmpty(ConvertToValidateableString(propertyValue, propertyMetadata.FieldType)))
            {
                return Enumerable.Empty<string>();
            }
            // This delegates to the entity overload, which reads the value again and adds the
            // description fallback for the message name.
            return MetadataUnformattedFieldLengthCheck(entity, propertyInfo);
        }

        /// <summary>
        /// Check length of a property value against it's metadata.
        /// </summary>
        /// <param name="metadata"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public IEnumerable<string> MetadataFieldLengthCheck(PropertyMetadata metadata, string propertyName, object propertyValue)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException(nameof(metadata));
            }
            // There is no empty-text pre-check here. The unformatted check itself returns nothing
            // for a null value.
            return MetadataUnformattedFieldLengthCheck(metadata, propertyName, propertyValue);
        }

        /// <summary>
        /// Uses the checks above to validate all the metadata from the serviceLocatorEntity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertiesToSkip"></param>
        /// <returns></returns>
        public IEnumerable<string> ValidateMetadata<T>(T entity, params string[] propertiesToSkip)
        {
            var errors = new List<string>();
            // Properties come from the static type T, not from the runtime type of the entity.
            // GetProperties has no guaranteed order, so errors are grouped per property in
            // whatever order it returns.
            foreach (var propertyInfo in typeof(T).GetProperties())
            {
                // Skip names are matched exactly and are case-sensitive.
                if (propertiesToSkip.Contains(propertyInfo.Name))
                {
                    continue;
                }

                // For each property the checks run in the same order: required, then length, then
                // custom list.
                var missingRequiredFields = MetadataRequiredFieldCheck(entity, propertyInfo);
                foreach (var missingField in missingRequiredFields)
                {
                    errors.Add(missingField);
                }

                var fieldLengthChecks = MetadataFieldLengthCheck(entity, propertyInfo);
                foreach (var invalidField in fieldLengthChecks)
                {
                    errors.Add(invalidField);
                }

                var isInCustomListChecks = MetadataIsInCustomListCheck(entity, propertyInfo);
                foreach (var invalidField in isInCustomListChecks)
                {
                    errors.Add(invalidField);
                }
            }
            return errors;
        }

        public IEnumerable<string> ValidateProperty(object propertyValue, PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
            { 
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            var errors = new List<string>();
            // A null metadata entry here reaches MetadataFieldLengthCheck, which throws
            // ArgumentNullException.
            var propertyMetadata = _metadataDictionary[propertyInfo];

            errors.AddRange(this.MetadataRequiredFieldCheck(propertyInfo, propertyValue));
            // The length message is given the raw property name, while the required and
            // custom-list messages use CustomDescription when it is present.
            errors.AddRange(this.MetadataFieldLengthCheck(propertyMetadata, propertyInfo.Name, propertyValue));
            // The value is passed on as text. A non-string value is compared by its ToString()
            // form, and a null value is reported as not in the list when the metadata has one.
            errors.AddRange(this.MetadataIsInCustomListCheck(propertyValue?.ToString(), propertyInfo));
            return errors;
        }

        public bool IsValueInCustomList(PropertyInfo propertyInfo, string value)
        {
            // The null-conditional steps make a null entry, custom list or List all return false
            // instead of throwing.
            var customValues = _metadataDictionary[propertyInfo]?.CustomList?.List;
            // The match uses the invariant culture and ignores case, the same as
            // MetadataIsInCustomListCheck.
            return customValues != null && customValues.Contains(value, StringComparer.InvariantCultureIgnoreCase);
        }

        private bool PropertyHasMetadata(PropertyInfo propertyInfo)
        {
            // Both tests are needed: a key whose entry is null counts as having no metadata.
            return _metadataDictionary.ContainsKey(propertyInfo) && _metadataDictionary[propertyInfo] != null;
        }

        private string ConvertToValidateableString(object propertyValue, string type)
        {
            // This matches the type selection of MetadataUnformattedFieldLengthCheck but does no
            // unformatting or point removal. Any FieldType other than double, decimal or string
            // returns null.
            if (type.Equals(typeof(double).ToString()) || type.Equals(typeof(decimal).ToString()))
            {
                return propertyValue?.ToString();
            }
            if (type.Equals(typeof(string).ToString()))
            {
                return propertyValue as string;
            }
            return null;
        }
    }
}

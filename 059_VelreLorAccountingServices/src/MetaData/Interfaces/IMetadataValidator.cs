/*
 * Declares metadata-driven checks on entity properties: required, length, formatted double, custom
 * list, readonly and whole-entity validation. Most checks are generic over the entity and pick the
 * property by PropertyInfo. The checks return string sequences, while FieldIsSet and
 * IsValueInCustomList return bools.
 */
using System.Collections.Generic;
using System.Reflection;

namespace VelreLor.AccountingServices.MetaData.Interfaces
{
    public interface IMetadataValidator
    {
        bool FieldIsSet<T>(T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataFormattedDoubleFieldCheck<T>(T entity, PropertyInfo propertyInfo);
        /// <summary>
        /// This overload takes metadata, a property name and a raw value directly, with no entity
        /// or PropertyInfo.
        /// </summary>
        IEnumerable<string> MetadataFormattedDoubleFieldCheck(VelreLor.AccountingCore.Metadata.PropertyMetadata metadata, string propertyName, object rawValue);
        IEnumerable<string> MetadataFormattedFieldLengthCheck<T>(T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataIsInCustomListCheck<T>(T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataIsInStaticCustomListCheck<T>(T entity, PropertyInfo propertyInfo, System.Type staticListClass);
        /// <summary>
        /// Takes both the stored and the incoming entity, so the check can compare the two; the
        /// readonly check below takes the same pair.
        /// </summary>
        IEnumerable<string> MetadataIsInCustomListOrDatabaseEntityCheck<T>(T dbEntity, T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataReadonlyFieldCheck<T>(T dbEntity, T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataRequiredFieldCheck<T>(T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataUnformattedFieldLengthCheck<T>(T entity, PropertyInfo propertyInfo);
        IEnumerable<string> MetadataUnformattedFieldLengthCheck(VelreLor.AccountingCore.Metadata.PropertyMetadata metadata, string propertyName, object propertyValue);
        IEnumerable<string> MetadataFieldLengthCheck<T>(T entity, PropertyInfo propertyInfo);
        /// <summary>
        /// Because of params, callers can list property names to skip inline, or pass none at all.
        /// </summary>
        IEnumerable<string> ValidateMetadata<T>(T entity, params string[] propertiesToSkip);
        IEnumerable<string> ValidateProperty(object propertyValue, PropertyInfo propertyInfo);
        bool IsValueInCustomList(PropertyInfo propertyInfo, string value);
    }
}

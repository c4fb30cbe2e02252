using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.MetaData;

namespace VelreLor.AccountingServices.PJ.ChangeManagement.ChangeRequest
{
    /// <summary>
    /// Generics Change Request processor
    /// </summary>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    /// <typeparam name="TEntityKey">The type of the entity key.</typeparam>
    public class PJCRValidator<TEntity, TEntityKey> : Interfaces.Service.PJ.Validator.IPJCRValidator<TEntity, TEntityKey>
        where TEntity : IEntityBase<TEntityKey>
    {

        private readonly IEnhancedRepository<TEntity, TEntityKey> _repository;

        private List<ValidatorRule<double>> _indexRules;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJCRValidator{TEntity, TEntityKey}"/> class.
        /// </summary>
        /// <param name="metadataDictionary">The metadata dictionary.</param>
        /// <param name="repository">The repository.</param>
        /// <exception cref="ArgumentNullException">
        /// repository
        /// or
        /// metadataDictionary
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public PJCRValidator(IMetadataDictionary metadataDictionary, IEnhancedRepository<TEntity, TEntityKey> repository)
        {
            this._repository = repository ?? throw new ArgumentNullException(nameof(repository));
            this.MetadataDict = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
        }

        /// <summary>
        /// Gets the metadata dictionary.
        /// </summary>
        /// <value>
        /// The metadata dictionary.
        /// </value>
        public IMetadataDictionary MetadataDict { get; }

        /// <summary>
        /// Determines whether the entity is concurrent.
        /// </summary>
        /// <param name="dbDateTime">The database date time.</param>
        /// <param name="entityDateTime">The entity date time.</param>
        /// <returns>
        ///   <c>true</c> if [is entity concurrent] [the specified database date time]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // Times must match exactly, to the tick and with the same Kind comparison
            // DateTime.Equals uses; any difference is treated as a concurrent change.
            if (dbDateTime.Equals(entityDateTime))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the entity exists in database.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        ///   <c>true</c> if [is entity in database] [the specified key]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEntityInDatabase(TEntityKey key)
        {
            return _repository.Exists(key);
        }

        /// <summary>
        /// Determines whether the specified property information is valid.
        /// </summary>
        /// <param name="propertyInfo">The property information.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if the specified property information is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsIndexValid(PropertyInfo propertyInfo, double value)
        {
            // The rules are kept in a field and replaced on every call, so concurrent calls on one
            // instance share that field.
            _indexRules = GetRulesForIndexMetaData(propertyInfo);

            var returnOK = true;

            // do we have any rules for this property
            if (_indexRules != null)
            {
                // All rules must pass; an empty rule list passes any value.
                returnOK = _indexRules.All(r => r.Test(value));
            }

            return returnOK;
        }

        /// <summary>
        /// Determines whether the specified property information is valid.
        /// </summary>
        /// <param name="propertyInfo">The property information.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if the specified property information is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFieldValid(PropertyInfo propertyInfo, string value)
        {
            var rules = GetRulesForMetaData<string>(propertyInfo);

            var returnOK = true;

            // do we have any rules for this property
            if (rules != null)
            {
                // we have a rule for this property. See if the test passes for this value
                returnOK = rules.All(r => r.Test(value));
            }

            return returnOK;
        }

        /// <summary>
        /// Gets the client validation metadata.
        /// </summary>
        /// <param name="propertyInfo">The property information.</param>
        /// <returns>A list of index validator rules for the property info.</returns>
        /// <exception cref="System.InvalidOperationException">Unable to access metadata for {propertyInfo.Name}".</exception>
        private List<ValidatorRule<double>> GetRulesForIndexMetaData(PropertyInfo propertyInfo)
        {
            var validationRules = new List<ValidatorRule<double>>();

            // Metadata must exist for every property validated; a missing entry is a configuration
            // error and throws instead of passing.
            PropertyMetadata fieldDef = MetadataDict[propertyInfo];

            if (fieldDef == null)
            {
                throw new InvalidOperationException(FormattableString.Invariant($"Unable to access metadata for {propertyInfo.Name}"));
            }

            if (fieldDef.RequiredField != null)
            {
                if (fieldDef.RequiredField.Value)
                {
                    // A required index must be at least 1, so 0 and negative values fail.
                    validationRules.Add(new ValidatorRule<double> { Test = i => i >= 1, Message = "Invalid " + propertyInfo.Name });
                }
            }

            if (fieldDef.FormattedMaxLength != null)
            {
                validationRules.Add(new ValidatorRule<double>
                {
                    Test = i => i.ToString(CultureInfo.InvariantCulture).Length <= fieldDef.FormattedMaxLength,
                    Message = propertyInfo.Name + " out of range"
                });
            }

            return validationRules;
        }

        /// <summary>
        /// Gets the client validation metadata.
        /// </summary>
        /// <typeparam name="TMetadata">The type of the metadata.</typeparam>
        /// <param name="propertyInfo">The property information.</param>
        /// <returns>A list of validator rules for the property info.</returns>
        /// <exception cref="System.InvalidOperationException">Unable to access metadata for {propertyInfo.Name}".</exception>
        private List<ValidatorRule<TMetadata>> GetRulesForMetaData<TMetadata>(PropertyInfo propertyInfo)
        {
            var validationRules = new List<ValidatorRule<TMetadata>>();

            PropertyMetadata fieldDef = MetadataDict[propertyInfo];

            if (fieldDef == null)
            {
                throw new InvalidOperationException(FormattableString.Invariant($"Unable to access metadata for {propertyInfo.Name}"));
            }

            if (fieldDef.RequiredField != null)
            {
                // Required and length rules are only built for string types; for any other type
                // argument the list is empty and every value passes.
                if (fieldDef.RequiredField.Value && typeof(TMetadata) == typeof(string))
                {
                    // A required string fails when null, empty or only whitespace.
                    validationRules.Add(new ValidatorRule<TMetadata> { Test = i => !string.IsNullOrWhiteSpace(i as string), Message = "Invalid " + propertyInfo.Name });
                }
            }

            if (fieldDef.FormattedMaxLength != null && typeof(TMetadata) == typeof(string))
            {
                validationRules.Add(new ValidatorRule<TMetadata>
                {
                    Test = i => ValidateMaxLength(i as string, fieldDef),
                    Message = propertyInfo.Name + " out of range"
                });
            }

            return validationRules;
        }

        /// <summary>
        /// Validates the length for a string value using string metadata.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <param name="metadata">The metadata.</param>
        /// <returns><c>true</c> if the length is valid or <c>false</c> otherwise.</returns>
        private bool ValidateMaxLength(string val, PropertyMetadata metadata)
        {
            // An empty value passes the length test; whether it is allowed at all is left to the
            // required rule.
            if (string.IsNullOrEmpty(val))
            {
                return true;
            }

            return val.ToString(CultureInfo.InvariantCulture).Length <= metadata.FormattedMaxLength;
        }
    }
}

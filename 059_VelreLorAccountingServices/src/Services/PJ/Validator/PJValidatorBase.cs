namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Extensions;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
    using VelreLor.AccountingServices.MetaData;
    using VelreLor.AccountingServices.MetaData.Interfaces;
    using VelreLor.AccountingServices.Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Base class for PJ validators
    /// </summary>
    /// <typeparam name="TEntity">Entity's type</typeparam>
    /// <typeparam name="TEntityKey">Entity's key type</typeparam>
    public abstract class PJValidatorBase<TEntity, TEntityKey> : ValidatorBase<TEntity>, IPJFRValidator<TEntity, TEntityKey>
       where TEntity : IEntityBase<TEntityKey>
    {
        /// <summary>
        /// Holds the rules built by the last IsIndexValid call; each call replaces them, so
        /// concurrent calls on one instance share this field.
        /// </summary>
        private List<ValidatorRule<double>> _indexRules;

        /// <summary>
        /// Constructor for the PJValidatorBase class
        /// </summary>
        /// <param name="repository">repository injected</param>
        /// <param name="customDescriptionService">custom description service</param>
        /// <param name="metadataValidator">metadata validator injected</param>
        protected PJValidatorBase(IEnhancedRepository<TEntity, TEntityKey> repository, ICustomDescriptionService customDescriptionService, IMetadataValidator metadataValidator) : base(customDescriptionService, metadataValidator)
        {
            // The argument passed to the exception is the formatted message rather than a bare
            // parameter name.
            EntityRepository = repository ?? throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "repository"));
        }

        /// <summary>
        /// Entity's repository
        /// </summary>
        protected IEnhancedRepository<TEntity, TEntityKey> EntityRepository { get; }

        /// <summary>
        /// Checks if an entity is concurrent
        /// </summary>
        /// <param name="dbDateTime">date from the database</param>
        /// <param name="entityDateTime">entity's date</param>
        /// <returns>Whether the entity is concurrent</returns>
        public bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // Exact DateTime equality, so a stored stamp that differs by a single tick counts as
            // not concurrent.
            return dbDateTime.Equals(entityDateTime);
        }

        /// <summary>
        /// Checks if an entity is in the database
        /// </summary>
        /// <param name="key">entity's key</param>
        /// <returns>Whether the entity is in the database</returns>
        public bool IsEntityInDatabase(TEntityKey key)
        {
            return EntityRepository.Exists(key);
        }

        /// <summary>
        /// Checks if an entity is in the database and outputs the full entity from the database
        /// </summary>
        /// <param name="key">entity's key</param>
        /// <param name="dbEntity">output parameter stores the full entity from the database if it is present</param>
        /// <returns>Whether the entity is in the database</returns>
        public bool IsEntityInDatabase(TEntityKey key, out TEntity dbEntity)
        {
            // A null result from Get is taken to mean the key has no row; dbEntity is then null
            // for the caller.
            dbEntity = EntityRepository.Get(key);

            return dbEntity != null;
        }

        /// <summary>
        /// Validates that an index is valid
        /// <param name="propertyInfo">propertyInfo for index</param>
        /// <param name="value">index</param>
        /// <returns>Whether the index is valid</returns>
        /// </summary>
        public bool IsIndexValid(PropertyInfo propertyInfo, double value)
        {
            // Rules are rebuilt on every call because the messages and the metadata check capture
            // this propertyInfo.
            _indexRules = GetRulesForIndex(propertyInfo);
            var valid = true;

            if (_indexRules != null)
            {
                // All stops at the first failing rule, so the metadata rule only runs (and logs)
                // for values of 1 or more.
                valid = _indexRules.All(r => r.Test(value));
            }

            return valid;
        }

        /// <summary>
        /// Ensures timestamp property is being read only 
        /// <param name="dbEntity">entity in the database</param>
        /// <param name="entity">entity being set</param>
        /// <param name="propertyName">propertyName</param>
        /// <returns>StringList containing error messages</returns>
        /// </summary>
        public IEnumerable<string> ValidateDateTimeStamp(TEntity dbEntity, TEntity entity, string propertyName)
        {
            if (dbEntity == null)
            {
                throw new ArgumentNullException(nameof(dbEntity));
            }

            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // Throws NullReferenceException further down if propertyName does not name a public
            // instance property of the entity's runtime type.
            var item = entity.GetType().GetProperty(propertyName);
            List<string> errorMessage = new List<string>();

            var dbValue = item.GetValue(dbEntity, null);
            var inputValue = item.GetValue(entity, null);

            // If either side is null, the check compares object references: two nulls pass, and
            // one null fails.
            if (dbValue == null || inputValue == null)
            {
                // Both values are boxed, so two non-null values would never be reference-equal;
                // only the two-null case reaches here with equal references.
                if (dbValue != inputValue)
                {
                    errorMessage.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ReadonlyField, item.Name, dbValue, inputValue));
                }

                return errorMessage;
            }

            // Unboxing cast, so this throws InvalidCastException if the property is not a DateTime
            // (or non-null DateTime?).
            if ((DateTime)dbValue != (DateTime)inputValue)
            {
                errorMessage.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ReadonlyField, item.Name, dbValue, inputValue));
            }

            return errorMessage;
        }

        private List<ValidatorRule<double>> GetRulesForIndex(PropertyInfo propertyInfo)
        {
            return new List<ValidatorRule<double>>
            {
                new ValidatorRule<double>
                {
                    // Indexes are doubles here; 0 and negatives fail, and any value of 1 or more
                    // is handed to the metadata rule.
                    Test = i => i >= 1,
                    Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, propertyInfo),
                },
                new ValidatorRule<double>
                    {
                        Test = i => {
                            // Metadata errors are only logged as warnings; the caller sees just
                            // the rule's generic Invalid message.
                            var errors = _metadataValidator.ValidateProperty(i, propertyInfo);
                            if (errors != null && errors.Any())
                            {
                                foreach (var msg in errors)
                                {
                                    VelreLor.AccountingServices.Logging.AccountingServiceEventSource.Log.Warning("PJValidatorBase", "IsIndexValid", msg);
                                }

                                return false;
                            }

                            return true;
                        },
                        Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, propertyInfo),
                    },
            };
        }

        /// <summary>
        /// Validate an ABContact.  Checks if the contact is populated;
        /// if it is then check's if it is formatted properly;
        /// and if both properties of the contact are validated, then checks it with the existence function
        /// </summary>
        /// <param name="contact">the contact ID</param>
        /// <param name="propertyName">the name of the property on the entity</param>
        /// <param name="existenceFunction">Function to check for the existence of the contact</param>
        /// <returns>An IEnumerable&lt;string&gt;</returns>
        protected IEnumerable<string> ValidateContactID(ABContactKey contact, string propertyName, Func<ABContactKey, string, IEnumerable<string>> existenceFunction)
        {
            // An absent or blank contact is optional and yields no errors, so the existence check
            // is skipped.
            if (string.IsNullOrWhiteSpace(contact?.Contact_ID))
            {
                return Enumerable.Empty<string>();
            }

            // Checks the ID against ABContact.Contact_ID's metadata, since the DTO property has a
            // different name.
            var existingError = _metadataValidator.ValidateProperty(contact?.Contact_ID, typeof(ABContact).GetProperty(nameof(ABContact.Contact_ID)));
            if (existingError != null && existingError.Any())
            {
                // Replaces the ABContact property name with the caller's property name so messages
                // point at the submitted field.
                return existingError?.Select(x => x?.Replace(nameof(ABContact.Contact_ID), propertyName));
            }

            // Returns null when no existence function is given; callers that AddRange the result
            // would then throw.
            return existenceFunction?.Invoke(contact, propertyName?.CamelCaseToSeparated());
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingServices.MetaData;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.JC.Validator
{
    /// <summary>
    /// A shared base for the job-cost validators, which checks that a key exists in the repository
    /// and that field and index values meet their metadata rules.
    /// </summary>
    public class JCValidator<TEntity, TEntityKey> :
        ValidatorBase<TEntity>, IJCValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        private readonly IRepository<TEntity, TEntityKey> repository;
        private List<ValidatorRule<double>> _indexRules;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCValidator" /> class.
        /// </summary>
        /// <param name="metadataValidator">The metadata validator.</param>
        /// <param name="repository">The repository to be used with the entity type.</param>
        /// <param name="customDescriptionService">Custom Description Service</param>
        /// <exception cref="ArgumentNullException">metadataValidator</exception>
        /// <exception cref="System.ArgumentNullException">metadataValidator</exception>
        public JCValidator(IMetadataValidator metadataValidator, IRepository<TEntity, TEntityKey> repository,
            ICustomDescriptionService customDescriptionService)
            : base(customDescriptionService, metadataValidator)
        {
            if (metadataValidator == null) throw new ArgumentNullException("metadataValidator");
            if (repository == null) throw new ArgumentNullException("repository");

            this.repository = repository;
        }

        /// <summary>
        /// Determines whether the specified database date time is concurrent.
        /// </summary>
        /// <param name="dbDateTime">The database date time.</param>
        /// <param name="entityDateTime">The entity date time.</param>
        /// <returns></returns>
        public bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // Exact equality, tick for tick, is required, so any difference in precision between
            // the stored and entity timestamps counts as not concurrent.
            if (dbDateTime.Equals(entityDateTime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Evaluates an entity key against the rules for repository columns.
        /// </summary>
        /// <param name="key">The entity key.</param>
        public bool IsEntityInDatabase(TEntityKey key)
        {
            // The rules list is never null, so the null guard below never changes the result, and
            // existence comes down to repository.Get(key) returning a non-null value.
            var rules = GetRepositoryRules();

            var result = true;
            if (rules != null)
                result = rules.All(r => r.Test(key));

            return result;
        }

        /// <summary>
        /// Evaluates an index value against the rules for that index.
        /// </summary>
        /// <param name="propertyInfo">The information about the property.</param>
        /// <param name="value">The value.</param>
        public bool IsIndexValid(PropertyInfo propertyInfo, double value)
        {
            // The rules are rebuilt on every call and kept in a field, so the field holds the
            // rules for the last property checked and is shared between callers of the same
            // instance.
            _indexRules = GetRulesForIndex(propertyInfo);

            var result = true;
            if (_indexRules != null)
                result = _indexRules.All(r => r.Test(value));

            return result;
        }

        /// <summary>
        /// Evaluates a field against the metadata rules for that field.
        /// </summary>
        /// <param name="propertyInfo">The information about the property.</param>
        /// <param name="value">The value.</param>
        public bool IsFieldValid(PropertyInfo propertyInfo, string value)
        {
            var rules = GetRulesForMetaData<string>(propertyInfo);

            var result = true;
            if (rules != null)
                result = rules.All(r => r.Test(value));

            return result;
        }

        private List<ValidatorRule<TEntityKey>> GetRepositoryRules()
        {
            var rules = new List<ValidatorRule<TEntityKey>>
            {
                new ValidatorRule<TEntityKey>
                {
                    // The key passed here is the one given to IsEntityInDatabase, so any exception
                    // from the repository propagates to the caller.
                    Test = key => repository.Get(key) != null,
                    Message = "Entity does not exist"
                }
            };

            return rules;
        }

        private List<ValidatorRule<double>> GetRulesForIndex(PropertyInfo propertyInfo)
        {
            var rules = new List<ValidatorRule<double>>
            {
                new ValidatorRule<double>
                {
                    // verify index is not zero. There was a bug discovered that the ViewModel can set the ItemIndex property to 0 causing issues down the line when the
                    // ViewModel is passed to the service. This rule prevents that bug.
                    Test = i => i >= 1,
                    Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, propertyInfo)
                },
                new ValidatorRule<double>
                {
                    Test = i =>
                    {
                        // Any non-empty result fails the rule, and each message is logged as a
                        // warning instead of being thrown or returned.
                        var result = _metadataValidator.ValidateProperty(i, propertyInfo);
                        if (result != null && result.Any())
                        {
                            foreach (var message in result)
                            {
                                AccountingServiceEventSource.Log.Warning("JCValidator", "IsIndexValid", message);
                            }
                            return false;
                        }
                        return true;
                    },
                    Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, propertyInfo)
                }
            };
            return rules;
        }

        private List<ValidatorRule<TMetadata>> GetRulesForMetaData<TMetadata>(PropertyInfo propertyInfo)
        {
            var rules = new List<ValidatorRule<TMetadata>>
            {
                new ValidatorRule<TMetadata>
                {
                    Test = input =>
                    {
                        var result = _metadataValidator.ValidateProperty(input, propertyInfo);
                        if (result != null && result.Any())
                        {
                            foreach (var message in result)
                            {
                                AccountingServiceEventSource.Log.Warning("JCValidator", "IsFieldValid", message);
                            }
                            return false;
                        }
                        return true;
                    },
                    Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, propertyInfo)
                }
            };
            return rules;
        }
    }
}

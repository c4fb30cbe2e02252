using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.AB.Interfaces;

namespace VelreLor.AccountingServices.AB
{
    /// <summary>
    /// Implementation of ABCompanyCustomFieldsService interface.
    /// </summary>
    public class ABCompanyCustomFieldsService : IABCompanyCustomFieldsService
    {
        /// <summary>
        /// Company custom fields keyed by UDCCTID.
        /// </summary>
        private readonly ICustomFieldsRepository _customFieldsRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="ABCompanyCustomFieldsService" /> class.
        /// </summary>
        /// <param name="container">Unity Container</param>
        /// <exception cref="System.ArgumentNullException">container</exception>
        /// <exception cref="ArgumentNullException">container</exception>
        public ABCompanyCustomFieldsService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // Resolves the repository registered under the name "3". The invariant culture keeps
            // that name the same under every locale.
            _customFieldsRepository = container.Resolve<ICustomFieldsRepository>(3.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ABCompanyCustomFieldsService" /> class.
        /// </summary>
        /// <param name="customFieldsRepository">The custom fields repository.</param>
        /// <exception cref="System.ArgumentNullException">customFieldsRepository</exception>
        protected ABCompanyCustomFieldsService(ICustomFieldsRepository customFieldsRepository)
        {
            ValidateParameter.IsNotNull(customFieldsRepository, nameof(customFieldsRepository));

            _customFieldsRepository = customFieldsRepository;
        }

        public void Add(CustomFields entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // The entity's key must already contain UDCCTID before it is added.
            if (!entity.PrimaryKey.ContainsKey(nameof(entity.UDCCTID)))
            {
                throw new ArgumentException(nameof(entity.PrimaryKey));
            }
            _customFieldsRepository.ObjectAdd(entity);
        }

        /// <summary>
        /// Builds the same single-entry UDCCTID key that Add requires.
        /// </summary>
        public CustomFields Get(double key)
        {
            var primaryKey = new Dictionary<string, object>();
            primaryKey.Add(nameof(CustomFields.UDCCTID), key);

            return _customFieldsRepository.Get(primaryKey);
        }

        public void Remove(double key)
        {
            var primaryKey = new Dictionary<string, object>();
            primaryKey.Add(nameof(CustomFields.UDCCTID), key);

            _customFieldsRepository.Remove(primaryKey);
        }

        /// <summary>
        /// Null is not checked here and is passed to the repository as-is.
        /// </summary>
        public void Update(CustomFields entity)
        {
            _customFieldsRepository.ObjectUpdate(entity);
        }
    }
}

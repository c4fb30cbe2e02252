/*
 * Reads, removes, adds and updates the custom fields of one RFI through the custom fields
 * repository, addressing them by a one-entry key dictionary that maps RCID to the RFI index.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// The custom fields of RFIs, keyed by the RFI index under RCID.
    /// </summary>
    public class PJRFICustomFieldsService : IPJRFICustomFieldsService
    {
        private const string KeyName = "RCID";

        private readonly ICustomFieldsRepository _customFieldsRepository;

        public PJRFICustomFieldsService(ICustomFieldsRepository customFieldsRepository)
        {
            _customFieldsRepository = customFieldsRepository ?? throw new ArgumentNullException(nameof(customFieldsRepository));
        }

        public CustomFields Get(double key)
        {
            // The index is boxed into the dictionary as the RCID value, and Remove builds the same
            // key.
            return _customFieldsRepository.Get(new Dictionary<string, object> { { KeyName, key } });
        }

        public void Remove(double key)
        {
            _customFieldsRepository.Remove(new Dictionary<string, object> { { KeyName, key } });
        }

        public void Add(CustomFields entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // Add and Update use the repository's object overloads, which take the entity itself
            // rather than a key dictionary.
            _customFieldsRepository.ObjectAdd(entity);
        }

        public void Update(CustomFields entity)
        {
            _customFieldsRepository.ObjectUpdate(entity);
        }
    }
}

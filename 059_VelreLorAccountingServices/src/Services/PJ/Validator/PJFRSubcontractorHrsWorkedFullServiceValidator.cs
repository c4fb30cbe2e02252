/*
 * Validates hours-worked rows that belong to a subcontractor: existence by Sub_Hrs_Wrkd_Index, get
 * and remove requests, and saves. Exists checks three things in order and throws at the first
 * failure: a null key (code 3), an invalid index (code 2) and a row missing from the database
 * (code 5); remove and the update path both rely on it. Save checks that the parent subcontractor
 * exists through a lazily built subcontractor validator, then the numeric fields, the
 * classification and an add-or-update branch. It collects messages and throws them together with
 * code 7.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Full service validator for PJFRSubcontractorHrsWorked
    /// </summary>
    public class PJFRSubcontractorHrsWorkedFullServiceValidator : PJFRValidatorBase<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>,
                                                                  IPJFRSubcontractorHrsWorkedFullServiceValidator
    {
        #region Private Members

        /// <summary>
        /// Lazy, so this validator and the subcontractor validator can be built without building
        /// each other; only ValidateSave reads .Value.
        /// </summary>
        private readonly Lazy<IPJFRSubcontractorFullServiceValidator> _subcontractorFullServiceValidator;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRSubcontractorHrsWorkedFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">The PJ field report repository.</param>
        /// <param name="pjFRFieldReportParentContextRepository">The PJ field report parent context repository.</param>
        /// <param name="rolesProviderService">Role Provider Service.</param>
        /// <param name="pjFRSubcontractorHrsWorkedRepository">The PJ FR Subcontractor Hrs Worked Repository.</param>
        /// <param name="subcontractorFullServiceValidator">The Subcontractor Full Service Validator</param>
        /// <param name="customDescriptionService">The Custom Description Service</param>
        /// <param name="metadataValidator">The metadata validator.</param>
        public PJFRSubcontractorHrsWorkedFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
                                                              IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
                                                              IRolesProviderService rolesProviderService,
                                                              IPJFRSubcontractorHrsWorkedRepository pjFRSubcontractorHrsWorkedRepository,
                                                              Lazy<IPJFRSubcontractorFullServiceValidator> subcontractorFullServiceValidator,
                                                              ICustomDescriptionService customDescriptionService,
                                                              IMetadataValidator metadataValidator) : base(pjFRFieldReportRepository,
                                                                                                           pjFRFieldReportParentContextRepository, rolesProviderService, pjFRSubcontractorHrsWorkedRepository,
                                                                                                           customDescriptionService, metadataValidator)
        {
            _subcontractorFullServiceValidator = subcontractorFullServiceValidator ?? throw new ArgumentNullException(nameof(subcontractorFullServiceValidator));
        }

        #endregion

        #region IPJFRSubcontractorHrsWorkedFullServiceValidator Members

        /// <summary>
        /// Checks whether the given key exists and is valid
        /// </summary>
        /// <param name="key">Key to check</param>
        /// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">
        /// Key is null, key's index is not valid, or key is not in the database
        /// </exception>
        /// <returns><see cref="PJFRSubcontractorHrsWorked"/> that exists</returns>
        public PJFRSubcontractorHrsWorked Exists(PJFRSubcontractorHrsWorkedKey key)
        {
            // A null key is rejected with code 3. This is the only message here formatted with
            // InvariantCulture.
            if (key == null)
            {
                throw new ServiceValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey,
                                                                   nameof(PJFRSubcontractorHrsWorked)), 3);
            }
            // Index validity is checked before the database lookup, so a malformed index never
            // reaches the repository.
            if (!IsIndexValid(typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(key.Sub_Hrs_Wrkd_Index)),
                              key.Sub_Hrs_Wrkd_Index))
            {
                // The collection initializer adds a RecordKey entry holding the failed key to the
                // exception's ErrorInfo, so callers can see which record failed.
                throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture,
                                                                   ValidationMessages.InvalidSubcontractorHrsWorked),
                                                     2)
                      {
                          ErrorInfo =
                              {
                                  {
                                      "RecordKey", key
                                  }
                              }
                      };
            }
            // The out parameter carries the stored row, which is the method's return value on
            // success.
            if (!IsEntityInDatabase(key, out PJFRSubcontractorHrsWorked entity))
            {
                throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, nameof(key.Sub_Hrs_Wrkd_Index)),
                                                     5)
                      {
                          ErrorInfo =
                              {
                                  {
                                      "RecordKey", key
                                  }
                              }
                      };
            }

            return entity;
        }

        /// <summary>
        /// Performs security and metadata validation on the Key of an entity
        /// </summary>
        /// <param name="key">Key to be validated for Get functionality</param>
        public void ValidateGet(PJFRSubcontractorHrsWorkedKey key)
        {
            // Only the key's shape is checked, with a plain ValidationException; a well-formed
            // index for a row that doesn't exist passes here.
            if (key == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, nameof(PJFRSubcontractorHrsWorked)));
            }
            if (!IsIndexValid(typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(key.Sub_Hrs_Wrkd_Index)), 
                              key.Sub_Hrs_Wrkd_Index))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidSubcontractorHrsWorked));
            }
        }

        /// <summary>
        /// Checks if the Subcontractor Hrs Worked exists and is legal to remove.
        /// </summary>
        /// <param name="subcontractorHrsWorkedIndex">Index for the Subcontractor Hrs Worked.</param>
        /// <exception cref="ServiceValidationException">subcontractorHrsWorkedIndex doesn't belong to an existing Subcontractor Hrs Worked</exception>
        /// <exception cref="ServiceValidationException">subcontractorHrsWorkedIndex index not valid</exception>
        public void ValidateRemove(double subcontractorHrsWorkedIndex)
        {
            // The key built here is never null, so a failure is always code 2 (invalid index) or
            // code 5 (missing row).
            Exists(new PJFRSubcontractorHrsWorkedKey { Sub_Hrs_Wrkd_Index = subcontractorHrsWorkedIndex });
        }

        /// <summary>
        /// Validates an entity for add and update
        /// </summary>
        /// <param name="entity">Instance of the PJFRSubcontractorHrsWorked entity to be validated</param>
        public void ValidateSave(PJFRSubcontractorHrsWorked entity)
        {
            // A null entity is the one save failure thrown at once with code 3 rather than added
            // to the list.
            if (entity == null)
            {
                throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid,
                                                                   nameof(PJFRSubcontractorHrsWorked)), 3);
            }

            List<string> exceptions = new List<string>();

            // Check the subcontractor
            try
            {
                // The row's Subcontract_Index is looked up as a Subcontractor_Index, so each hours
                // row must point at an existing subcontractor.
                _subcontractorFullServiceValidator.Value.Exists(
                    new PJFRSubcontractorKey { Subcontractor_Index = entity.Subcontract_Index });
            }
            catch (Exception e)
            {
                // Any exception from the parent lookup is kept only as its message, so a missing
                // subcontractor becomes one list entry instead of ending validation.
                exceptions.Add(e.Message);
            }
            
            // Zero counts as "not entered"; for example, a Head_Count of 0 skips the format check
            // and 3 is checked.
            if (!Equals(entity.Head_Count, (double)0))
            {
                exceptions.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(entity.Head_Count))));
            }

            // The same zero-skip rule applies to Hours_Worked.
            if (!Equals(entity.Hours_Worked, (double)0))
            {
                exceptions.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(entity.Hours_Worked))));
            }

            // The length check runs even when FR_Sub_Class is empty; the list checks further down
            // skip empty values.
            exceptions.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.FR_Sub_Class)));

            // A nonzero index takes the update path. There a failing Exists throws straight out of
            // ValidateSave, so the messages gathered above are not reported with it.
            exceptions.AddRange(!Equals(entity.Sub_Hrs_Wrkd_Index, (double)0) ? ValidateUpdate(entity) : ValidateAdd(entity));
            
            if (exceptions.Any())
            {
                // Every message gathered so far is thrown together as code 7.
                throw new ServiceValidationException(string.Empty, string.Empty, exceptions, 7);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A new row has no stored record, so a non-empty FR_Sub_Class can only be checked against
        /// the custom list.
        /// </summary>
        private IEnumerable<string> ValidateAdd(PJFRSubcontractorHrsWorked entity)
        {
            List<string> exceptions = new List<string>();

            if (!string.IsNullOrEmpty(entity.FR_Sub_Class))
            {
                exceptions.AddRange(MetadataIsInCustomListCheck(entity, nameof(entity.FR_Sub_Class)));
            }

            return exceptions;
        }

        private IEnumerable<string> ValidateUpdate(PJFRSubcontractorHrsWorked entity)
        {
            List<string> exceptions = new List<string>();
            // Loads the stored row. This throws code 2 or 5 if the index is invalid or the row is
            // missing.
            PJFRSubcontractorHrsWorked ret = Exists(entity.PrimaryKey);

            if (!string.IsNullOrEmpty(entity.FR_Sub_Class))
            {
                // Unlike the add path, this check also receives the stored row, so the current
                // FR_Sub_Class can take part in the check.
                exceptions.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(ret, entity, nameof(entity.FR_Sub_Class)));
            }

            return exceptions;
        }

        #endregion
    }
}

/*
 * Validates subcontractor rows on a field report for get, list, remove and save requests, and
 * reports any that don't exist. Save gathers messages from the observation checks in the base
 * class, the field-format checks, the hours-worked list check, the add-or-update branch and the
 * contact check into one list, then throws them together. Existence lookups go through the base
 * class's Exists with the Subcontractor_Index property. The field-report and contact validators
 * are held as Lazy, so they are only built when a list request or a save first reads .Value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Service validator for PJFRSubcontractor Entity.
    /// </summary>
    public class PJFRSubcontractorFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRSubcontractor, PJFRSubcontractorKey, PJFRSubcontractorSave>, IPJFRSubcontractorFullServiceValidator
    {
        #region Private Members

        private readonly IPJFRSubcontractorHrsWorkedListValidator _pjfrSubcontractorHrsWorkedListValidator;
        /// <summary>
        /// Resolved on first .Value; only ValidateGetList touches it.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        /// <summary>
        /// Resolved on first .Value; only ValidateSave touches it, through the method group it
        /// passes for the contact check.
        /// </summary>
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRSubcontractorFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">The pj FR field report repository.</param>
        /// <param name="pjFRFieldReportParentContextRepository">The pj FR field report parent context repository.</param>
        /// <param name="rolesProviderService">Roles provider service</param>
        /// <param name="pjFRSubcontractorRepository">The pj FR Subcontractor Repository</param>
        /// <param name="pjFRFieldReportFullServiceValidator">The PJ FR Field Report Full Service Validator</param>
        /// <param name="abContactServiceValidator">The AB Contact Service Validator</param>
        /// <param name="subcontractorHoursWorkedListValidator">The Subcontractor Hours Worked List Validator</param>
        /// <param name="customDescriptionService">The Custom Description Service</param>
        /// <param name="metadataValidator">The metadata validator.</param>
        public PJFRSubcontractorFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
                                                     IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
                                                     IRolesProviderService rolesProviderService,
                                                     IPJFRSubcontractorRepository pjFRSubcontractorRepository,
                                                     Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
                                                     Lazy<IABContactServiceValidator> abContactServiceValidator,
                                                     IPJFRSubcontractorHrsWorkedListValidator subcontractorHoursWorkedListValidator,
                                                     ICustomDescriptionService customDescriptionService,
                                                     IMetadataValidator metadataValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, pjFRSubcontractorRepository, customDescriptionService, metadataValidator)
        {
            // Written as an explicit if-throw, but it behaves the same as the null-coalescing
            // throws on the next lines.
            if (pjFRFieldReportFullServiceValidator == null)
            {
                throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            }
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator;
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
            _pjfrSubcontractorHrsWorkedListValidator = subcontractorHoursWorkedListValidator ?? throw new ArgumentNullException(nameof(subcontractorHoursWorkedListValidator));
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Exists Method for PJFRSubcontractor
        /// </summary>
        /// <param name="key">PJFRSubcontractorKey</param>
        /// <param name="minimumCheck"></param>
        /// <returns>PJFRSubcontractor</returns>
        public PJFRSubcontractor Exists(PJFRSubcontractorKey key, bool minimumCheck = false)
        {
            // Passes the PJFRSubcontractor Subcontractor_Index property, a delegate that reads the
            // key's index, and the InvalidSubcontractor message to the base Exists; minimumCheck
            // is forwarded unchanged.
            return Exists(key, typeof(PJFRSubcontractor).GetProperty(nameof(key.Subcontractor_Index)), () => key.Subcontractor_Index,
                ValidationMessages.InvalidSubcontractor, minimumCheck);
        }

        /// <summary>
        /// Validates the given PJFRSubcontractorKey for Get operations
        /// </summary>
        /// <param name="key">PJFRSubcontractorKey</param>
        public void ValidateGet(PJFRSubcontractorKey key)
        {
            // The returned entity is discarded; this call is made only for whatever Exists raises.
            Exists(key);
        }

        /// <summary>
        /// Validates PJFRSubcontractor for GetList operations
        /// </summary>
        /// <param name="observationListDTO">Observation List to validate</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // A null DTO fails at once with a ValidationException, before the sort field or field
            // report are looked at.
            if (observationListDTO == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }

            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // Wraps the request's frid in a field-report key, so the list is checked against the
            // field report it claims to belong to.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>Validates the remove.</summary>
        /// <param name="observationDeleteDTO">The observation delete dto.</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            //Retrieve entity, make sure it's a valid index and exists
            ValidateRemoveObservation<PJFRSubcontractor>(index => Exists(new PJFRSubcontractorKey { Subcontractor_Index = index }), subcontractor => subcontractor.Field_Report_Index, observationDeleteDTO);
        }

        /// <summary>Validates the save.</summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException"></exception>
        public override void ValidateSave(PJFRSubcontractorSave entity)
        {
            // The observation-level messages from the base class come first in the list; later
            // checks only append, so the caller gets every problem in a single exception.
            List<string> exceptions = ValidateSaveObservation(entity).ToList();
            // The null-conditional means a null save DTO ends up in the null-Subcontractor message
            // below instead of failing with a NullReferenceException here.
            PJFRSubcontractor subcontractor = entity?.Subcontractor;
            
            if (subcontractor == null)
            {
                exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(entity.Subcontractor)));
            }
            else
            {
                exceptions.AddRange(MetadataUnformattedFieldLengthCheck(subcontractor, nameof(subcontractor.Trade)));
                exceptions.AddRange(MetadataUnformattedFieldLengthCheck(subcontractor, nameof(subcontractor.FR_SUB_UD_Txt)));

                // Zero counts as "not entered", so only nonzero values are format-checked; for
                // example 0 is skipped and 12.5 is checked.
                if (!Equals(subcontractor.FR_SUB_UD_Num, (double)0))
                {
                    exceptions.AddRange(MetadataFormattedDoubleFieldCheck(subcontractor, typeof(PJFRSubcontractor).GetProperty(nameof(subcontractor.FR_SUB_UD_Num))));
                }

                //Validate the full list of subcontractor hours worked
                exceptions.AddRange(_pjfrSubcontractorHrsWorkedListValidator.ValidateList(entity?.HoursWorked));

                // A nonzero index means an existing row, which goes through the update path and
                // its stored-record comparisons; for example, index 0 takes ValidateAdd and index
                // 42 takes ValidateUpdate.
                exceptions.AddRange(!Equals(subcontractor.Subcontractor_Index, (double)0) ? ValidateUpdate(subcontractor) : ValidateAdd(subcontractor));
            }
            
            // subcontractor contact id validator
            exceptions.AddRange(ValidateContactID(entity?.SubcontractorContact, nameof(entity.Subcontractor), _abContactServiceValidator.Value.ExistsAndIsCompanyContact));
            
            if (exceptions.Any())
            {
                // Code 7 carries the whole gathered list; both leading arguments are empty
                // strings.
                throw new ServiceValidationException(string.Empty, string.Empty, exceptions, 7);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A new row has no stored record, so Trade can only be checked against the custom list.
        /// </summary>
        private IEnumerable<string> ValidateAdd(PJFRSubcontractor entity)
        {
            List<string> exceptions = new List<string>();

            // An empty or null Trade is accepted without a list check.
            if (!string.IsNullOrEmpty(entity.Trade))
            {
                exceptions.AddRange(MetadataIsInCustomListCheck(entity, typeof(PJFRSubcontractor).GetProperty(nameof(entity.Trade))));
            }

            return exceptions;
        }

        /// <summary>
        /// Loads the stored row by primary key, then compares it with the incoming values so that
        /// fields meant to stay fixed can't be changed.
        /// </summary>
        private IEnumerable<string> ValidateUpdate(PJFRSubcontractor entity)
        {
            List<string> exceptions = new List<string>();
            // The stored record is the baseline for every comparison below.
            PJFRSubcontractor ret = Exists(entity.PrimaryKey);

            // Each read-only check compares the stored value with the incoming one, so moving a
            // row to another field report is reported here.
            exceptions.AddRange(MetadataReadonlyFieldCheck(ret, entity, nameof(entity.Field_Report_Index)));

            if (!string.IsNullOrEmpty(entity.Trade))
            {
                // Unlike the add path, this check also receives the stored record, so the row's
                // current Trade can take part in the check.
                exceptions.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(ret, entity, nameof(entity.Trade)));
            }

            exceptions.AddRange(MetadataReadonlyFieldCheck(ret, entity, nameof(entity.Operator_Stamp)));

            // The timestamp is checked by its own method rather than as a plain read-only field.
            exceptions.AddRange(ValidateDateTimeStamp(ret, entity, nameof(entity.DateTimeStamp)));

            exceptions.AddRange(MetadataReadonlyFieldCheck(ret, entity, nameof(entity.Row_ID)));
            exceptions.AddRange(MetadataReadonlyFieldCheck(ret, entity, nameof(entity.Row_Version)));

            return exceptions;
        }
        #endregion
    }
}

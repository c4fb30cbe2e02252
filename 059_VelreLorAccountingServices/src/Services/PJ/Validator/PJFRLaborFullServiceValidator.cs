/*
 * Validates requests against field-report labor rows before a service reads, lists, removes or
 * saves them. Get, list and remove throw as soon as a check fails. A save instead collects every
 * message in one list: first the shared observation checks from the base class, then per-field
 * metadata checks, then comparisons against the stored row when updating, then the employee
 * contact check. The labor-specific Exists is the one lookup used by get, remove and update, so
 * all three report a missing row with the same invalid-labor message. The two lazily injected
 * validators are built only when a list or save call first reads their Value.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;


using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Properties;

using VelreLor.AccountingServices.MetaData.Interfaces;

using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Validator class for PJFRLabor business services.
    /// </summary>
    /// <seealso cref="PJFRObservationServiceValidatorBase{PJFRLabor, PJFRLaborKey, PJFRLaborFull}" />
    /// <seealso cref="IPJFRLaborFullServiceValidator" />
    public class PJFRLaborFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRLabor, PJFRLaborKey, PJFRLaborFull>, IPJFRLaborFullServiceValidator
    {
        #region Private Members
        /// <summary>
        /// Reached through Value only in ValidateGetList, to confirm that the report named in a
        /// list request exists.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        /// <summary>
        /// Supplies ExistsAndIsPersonContact, which ValidateSave passes to ValidateContactID for
        /// the employee.
        /// </summary>
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRLaborFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">PJFRFieldReport repository</param>
        /// <param name="pjFRFieldReportParentContextRepository">PJFRFieldReportParentContext repository</param>
        /// <param name="rolesProviderService">Role provider service</param>
        /// <param name="pjFRLaborRepository">PJFRLabor repository</param>
        /// <param name="pjFRFieldReportFullServiceValidator">PJFRFieldReport FullService Validator</param>
        /// <param name="abContactServiceValidator">ABContact Service Validator</param>
        public PJFRLaborFullServiceValidator(
            IPJFRFieldReportRepository pjFRFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IPJFRLaborRepository pjFRLaborRepository,
            Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
            Lazy<IABContactServiceValidator> abContactServiceValidator,
            ICustomDescriptionService customDescriptionService,
            IMetadataValidator metadataValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, pjFRLaborRepository, customDescriptionService, metadataValidator)
        {
            // A null argument is rejected when the validator is built, not later when a list or
            // save call would first read Value.
            this._pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            this._abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
        }
        #endregion

        #region Validation methods
        /// <summary>
        /// Labor lookup shared by get, remove and update. The base Exists receives the Labor_Index
        /// property, a closure that reads the key's index and the invalid-labor message, and
        /// minimumCheck is passed through unchanged.
        /// </summary>
        public PJFRLabor Exists(PJFRLaborKey key, bool minimumCheck = false)
        {
            return this.Exists(
                key,
                typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Labor_Index)),
                () => key.Labor_Index,
                ValidationMessages.InvalidLabor,
                minimumCheck);
        }

        /// <summary>
        /// Validates the Get is valid.
        /// </summary>
        /// <param name="key">The key.</param>
        public void ValidateGet(PJFRLaborKey key)
        {
            // The returned row is not used; a get depends only on the outcome of the lookup.
            this.Exists(key);
        }

        /// <summary>
        /// Validates the get list is valid.
        /// </summary>
        /// <param name="observationListDTO">The PJFObservationListDTO.</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                // A null request stops here with a single ValidationException naming the DTO type,
                // before the sort field or report index is read.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }

            // The requested sort column is checked by name against the entity's properties,
            // ignoring case.
            this.EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // The list's frid is wrapped in a report key so the field report validator can confirm
            // the parent report.
            this._pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates the remove is valid.
        /// </summary>
        /// <param name="observationDeleteDTO">The PJFObservationDeleteDTO.</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The base remove logic receives two callbacks: one loads the labor row for an index
            // through Exists, and the other reads that row's Field_Report_Index.
            this.ValidateRemoveObservation(
                laborIndex => this.Exists(new PJFRLaborKey { Labor_Index = laborIndex }),
                labor => labor.Field_Report_Index,
                observationDeleteDTO);
        }

        /// <summary>
        /// Validates the save is valid.
        /// </summary>
        /// <param name="fullEntity">The PJFRLaborFull.</param>
        public override void ValidateSave(PJFRLaborFull fullEntity)
        {
            // The shared observation errors start a mutable list, so the labor, update and contact
            // checks below can add to it.
            List<string> validationErrors = this.ValidateSaveObservation(fullEntity).ToList();

            // The null-conditional access means a null fullEntity gives a null labor and the
            // null-labor message, not an exception.
            PJFRLabor labor = fullEntity?.Labor;
            if (labor == null)
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRLabor)));
            }
            else
            {
                // Each of the three numeric fields is format-checked only when it is not equal to
                // 0.0, so a zero never produces a format error. For example, 0.0 regular hours
                // skips the check, while 7.5 is checked against metadata.
                if (!object.Equals(labor.Regular_Hours_Worked, 0.0))
                {
                    validationErrors.AddRange(this.MetadataFormattedDoubleFieldCheck(labor, typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Regular_Hours_Worked))));
                }
                if (!object.Equals(labor.Overtime_Hours_Worked, 0.0))
                {
                    validationErrors.AddRange(this.MetadataFormattedDoubleFieldCheck(labor, typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Overtime_Hours_Worked))));
                }
                if (!object.Equals(labor.FR_LBR_UD_Num, 0.0))
                {
                    validationErrors.AddRange(this.MetadataFormattedDoubleFieldCheck(labor, typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.FR_LBR_UD_Num))));
                }

                // The text field's length is checked on every save, whether it is empty or not.
                validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(labor, nameof(PJFRLabor.FR_LBR_UD_Txt)));

                // The update comparisons run only when object.Equals reports that Labor_Index
                // differs from the boxed 0.0.
                if (!object.Equals(labor.Labor_Index, 0.0))
                {
                    validationErrors.AddRange(this.ValidateUpdate(labor));
                }
            }

            // Runs whether or not labor was null. A missing fullEntity, Employee or ABContact
            // passes a null key, and nameof gives the label "Employee".
            validationErrors.AddRange(this.ValidateContactID(
                   fullEntity?.Employee?.ABContact?.PrimaryKey,
                  nameof(fullEntity.Employee),
                  _abContactServiceValidator.Value.ExistsAndIsPersonContact
                ));

            // All collected messages are raised together in one ServiceValidationException, so a
            // caller sees every failure from a single save, not only the first.
            if (validationErrors.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, validationErrors, 7);
            }
        }

        /// <summary>
        /// Validations required for updating an entity.
        /// </summary>
        /// <param name="entity">Labor to update</param>
        /// <returns>List of validation errors</returns>
        private IEnumerable<string> ValidateUpdate(PJFRLabor entity)
        {
            List<string> validationErrors = new List<string>();
            // Loads the stored row for the incoming key; the readonly checks below compare each
            // protected field against it.
            PJFRLabor existingEntity = this.Exists(entity.PrimaryKey);

            // On this path the report index is length-checked only during updates.
            validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRLabor.Field_Report_Index)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRLabor.Field_Report_Index)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRLabor.Operator_Stamp)));
            // The date-time stamp goes through its own comparison helper instead of the generic
            // readonly check.
            validationErrors.AddRange(this.ValidateDateTimeStamp(existingEntity, entity, nameof(PJFRLabor.DateTimeStamp)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRLabor.Row_ID)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRLabor.Row_Version)));

            return validationErrors;
        }
        #endregion
    }
}

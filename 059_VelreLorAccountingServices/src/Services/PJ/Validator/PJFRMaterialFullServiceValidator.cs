/*
 * Validates requests against field-report material rows before a service reads, lists, removes or
 * saves them. Get, list and remove throw as soon as a check fails. A save collects messages from
 * the shared observation checks, the material field checks, an add-or-update branch chosen by
 * Material_Index and three contact checks, then throws them together. The add and update branches
 * check the unit of measure differently: the add check sees only the new row, while the update
 * check also receives the stored row, loaded through Exists. The lazily injected validators are
 * built only when a list or save call first reads their Value.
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
    /// Validator class for PJFRMaterial business services.
    /// </summary>
    /// <seealso cref="PJFRObservationServiceValidatorBase{PJFRMaterial, PJFRMaterialKey, PJFRMaterialFull}" />
    /// <seealso cref="IPJFRMaterialFullServiceValidator" />
    public class PJFRMaterialFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRMaterial, PJFRMaterialKey, PJFRMaterialFull>, IPJFRMaterialFullServiceValidator
    {
        #region Private Members
        /// <summary>
        /// Used only by ValidateGetList, to confirm the parent field report.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        /// <summary>
        /// Supplies both contact predicates: the company check for freight company and
        /// purchased-from, and the person check for received-by.
        /// </summary>
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRMaterialFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">PJFRFieldReport repository</param>
        /// <param name="pjFRFieldReportParentContextRepository">PJFRFieldReportParentContext repository</param>
        /// <param name="rolesProviderService">Role provider service</param>
        /// <param name="pjFRMaterialRepository">PJFRMaterial repository</param>
        /// <param name="pjFRFieldReportFullServiceValidator">PJFRFieldReport FullService Validator</param>
        /// <param name="abContactServiceValidator">ABContact Service Validator</param>
        public PJFRMaterialFullServiceValidator(
            IPJFRFieldReportRepository pjFRFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IPJFRMaterialRepository pjFRMaterialRepository,
            Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
            Lazy<IABContactServiceValidator> abContactServiceValidator,
            ICustomDescriptionService customDescriptionService,
            IMetadataValidator metadataValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, pjFRMaterialRepository, customDescriptionService, metadataValidator)
        {
            // A null argument fails at construction, not on the first list or save call.
            this._pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            this._abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
        }
        #endregion

        #region Validation methods
        /// <summary>
        /// Material lookup shared by get, remove and update. The base Exists receives the
        /// Material_Index property, a closure over the key's index and the invalid-material
        /// message, and minimumCheck is passed through.
        /// </summary>
        public PJFRMaterial Exists(PJFRMaterialKey key, bool minimumCheck = false)
        {
            return this.Exists(
                key,
                typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Material_Index)),
                () => key.Material_Index,
                ValidationMessages.InvalidMaterial,
                minimumCheck);
        }

        /// <summary>
        /// Validates the Get is valid.
        /// </summary>
        /// <param name="key">The key.</param>
        public void ValidateGet(PJFRMaterialKey key)
        {
            // The return value is discarded; a get depends only on the lookup.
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
                // A null request stops at once with one message naming the DTO type, before its
                // fields are read.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }

            // The sort field is checked by name against the entity's properties, ignoring case.
            this.EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // The frid is wrapped in a report key so the parent report is confirmed before
            // listing.
            this._pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates the remove is valid.
        /// </summary>
        /// <param name="observationDeleteDTO">The PJFObservationDeleteDTO.</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The base remove logic receives a loader that finds the row by index and an accessor
            // for the row's report index.
            this.ValidateRemoveObservation(
                observationIndex => this.Exists(new PJFRMaterialKey { Material_Index = observationIndex }),
                material => material.Field_Report_Index,
                observationDeleteDTO);
        }

        /// <summary>
        /// Validates the save is valid.
        /// </summary>
        /// <param name="fullEntity">The PJFRMaterialFull.</param>
        public override void ValidateSave(PJFRMaterialFull fullEntity)
        {
            // The shared observation errors start a mutable list that the later checks add to.
            List<string> validationErrors = this.ValidateSaveObservation(fullEntity).ToList();

            PJFRMaterial material = fullEntity?.Material;
            if (material == null)
            {
                // The message names the Material property of the full entity and is formatted with
                // the invariant culture.
                validationErrors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRMaterialFull.Material)));
            }
            else
            {
                // These text length checks run on every save, whatever the value.
                validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Ticket_Number)));
                validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Received_Time)));

                // Quantity and the numeric user-defined field are format-checked only when they
                // are not 0.0, so a zero quantity never fails here. A value such as 12.5 is
                // checked against metadata.
                if (!object.Equals(material.Quantity, 0.0))
                {
                    validationErrors.AddRange(this.MetadataFormattedDoubleFieldCheck(material, typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Quantity))));
                }

                validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Description)));
                validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Purchase_Order)));
                validationErrors.AddRange(this.MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.FR_MAT_UD_Txt)));

                if (!object.Equals(material.FR_MAT_UD_Num, 0.0))
                {
                    validationErrors.AddRange(this.MetadataFormattedDoubleFieldCheck(material, typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.FR_MAT_UD_Num))));
                }

                // Material_Index chooses the branch: a value equal to 0.0 under object.Equals goes
                // to ValidateAdd, and anything else goes to ValidateUpdate, which also looks up
                // the stored row. This line is reached only when material is non-null, so
                // fullEntity?.Material here is the same object as material.
                validationErrors.AddRange(object.Equals(fullEntity?.Material.Material_Index, 0.0)
                    ? this.ValidateAdd(material)
                    : this.ValidateUpdate(material));
            }

            // The three contact checks run even when material is null. A missing link passes a
            // null key, and each check is labelled with its property name.
            validationErrors.AddRange(this.ValidateContactID(
                 fullEntity?.FreightCompany?.ABContact?.PrimaryKey,
                nameof(fullEntity.FreightCompany),
                _abContactServiceValidator.Value.ExistsAndIsCompanyContact
              ));

            validationErrors.AddRange(this.ValidateContactID(
                 fullEntity?.PurchasedFrom?.ABContact?.PrimaryKey,
                nameof(fullEntity.PurchasedFrom),
                _abContactServiceValidator.Value.ExistsAndIsCompanyContact
              ));

            // Received-by must be a person contact, unlike the two company links above.
            validationErrors.AddRange(this.ValidateContactID(
                 fullEntity?.ReceivedBy?.ABContact?.PrimaryKey,
                nameof(fullEntity.ReceivedBy),
                _abContactServiceValidator.Value.ExistsAndIsPersonContact
              ));

            if (validationErrors.Any())
            {
                // All messages are thrown together, so one save reports every failure.
                throw new ServiceValidationException(string.Empty, string.Empty, validationErrors, 7);
            }
        }

        /// <summary>
        /// Validations required for adding a new entity.
        /// </summary>
        /// <param name="entity">Material to add</param>
        /// <returns>List of validation errors</returns>
        private IEnumerable<string> ValidateAdd(PJFRMaterial entity)
        {
            List<string> validationErrors = new List<string>();

            // A null or empty unit of measure skips the list check, so a blank unit is accepted on
            // add.
            if (!string.IsNullOrEmpty(entity.Quantity_UOM))
            {
                // On add, a non-empty unit must pass the custom-list check for Quantity_UOM.
                validationErrors.AddRange(this.MetadataIsInCustomListCheck(entity, typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Quantity_UOM))));
            }

            return validationErrors;
        }

        /// <summary>
        /// Validations required for updating an entity.
        /// </summary>
        /// <param name="entity">Material to update</param>
        /// <returns>List of validation errors</returns>
        private IEnumerable<string> ValidateUpdate(PJFRMaterial entity)
        {
            List<string> validationErrors = new List<string>();
            // Loads the stored row; the unit check and the readonly comparisons below use it.
            PJFRMaterial existingEntity = this.Exists(entity.PrimaryKey);

            if (!string.IsNullOrEmpty(entity.Quantity_UOM))
            {
                // Unlike the add check, which sees only the new row, this check receives both the
                // stored and the incoming rows.
                validationErrors.AddRange(this.MetadataIsInCustomListOrDatabaseEntityCheck(existingEntity, entity, nameof(PJFRMaterial.Quantity_UOM)));
            }

            // Report index, stamp, row id and row version must match the stored row; the client
            // may not change them.
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRMaterial.Field_Report_Index)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRMaterial.Operator_Stamp)));
            // The date-time stamp has its own comparison helper instead of the generic readonly
            // check.
            validationErrors.AddRange(this.ValidateDateTimeStamp(existingEntity, entity, nameof(PJFRMaterial.DateTimeStamp)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRMaterial.Row_ID)));
            validationErrors.AddRange(this.MetadataReadonlyFieldCheck(existingEntity, entity, nameof(PJFRMaterial.Row_Version)));

            return validationErrors;
        }
        #endregion
    }
}

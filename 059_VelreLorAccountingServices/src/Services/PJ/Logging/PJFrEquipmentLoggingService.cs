namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;

    using VelreLor.AcctgInfrastructure.Repositories;
    using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Metadata;

    /// <summary>
    /// Provides functionality for audit logging for field report equipment records
    /// </summary>
    public class PJFREquipmentLoggingService : PJFieldReportLoggingServiceBaseModel<PJFREquipmentFull>
    {
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFREquipmentLoggingService" /> class.
        /// </summary>
        /// <param name="metadataDictionary">metadata dictionary</param>
        /// <param name="auditSetupRepository">audit setup repository</param>
        public PJFREquipmentLoggingService(
            IMetadataDictionary metadataDictionary,
            IAuditSetupRepository auditSetupRepository)
        {
            this._metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            this.AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // These names are what the base logger uses to find the table's audit setup, so they
            // must match the stored table name exactly.
            this.PervasiveTableName = "PJF_FIELDREPORTS_EQUIPMENT";
            this.PervasiveTableHumanReadableName = "FieldReportEquipment";
        }

        /// <summary>
        /// Gets the audit setup repository.
        /// </summary>
        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        /// <summary>
        /// Gets the Pervasive table's human readable name.
        /// </summary>
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// Gets the Pervasive table name.
        /// </summary>
        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// Gets the field report index value.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The field report index value.</returns>
        protected sealed override double GetFieldReportIndex(PJFREquipmentFull entity)
        {
            // Throws if Equipment is null; the title cannot be built without it.
            return entity.Equipment.Field_Report_Index;
        }

        /// <summary>
        /// Get the fields that will be output in the title of the log message.
        /// </summary>
        /// <param name="entity">The item logged against.</param>
        /// <returns>Query fields to display in the title of the log message.</returns>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFREquipmentFull entity)
        {
            // The labels come from the PJFREquipment metadata, and the values are null-guarded on
            // Equipment. Description and Equipment themselves are not guarded, so a null string in
            // either still throws.
            Tuple<string, string> descriptionPair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Description))].FieldLabel, entity.Equipment?.Description.ToString(CultureInfo.InvariantCulture));
            Tuple<string, string> equipmentPair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Equipment))].FieldLabel, entity.Equipment?.Equipment.ToString(CultureInfo.InvariantCulture));
            Tuple<string, string> fieldReportIndexPair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Field_Report_Index))].FieldLabel, entity.Equipment?.Field_Report_Index.ToString(CultureInfo.InvariantCulture));
            Tuple<string, string> equipmentIndexPair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Equipment_Index))].FieldLabel, entity.Equipment?.Equipment_Index.ToString(CultureInfo.InvariantCulture));

            // This order is the order in which the key fields appear in the log title.
            return new List<Tuple<string, string>>()
            {
                descriptionPair,
                equipmentPair,
                fieldReportIndexPair,
                equipmentIndexPair,
            };
        }

        /// <summary>
        /// Gets the modified fields to log.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The modified fields to log.</returns>
        /// <remarks>
        /// To ensure the correct state of the individual modified fields, this method begins by creating a new dictionary
        /// of order dependent log display values and then passing that dictionary down to each of the individual log calls.
        /// </remarks>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFREquipmentFull entity)
        {
            // Keys are display positions 0 to 11, one per row in the log, so every slot has to be
            // filled in order.
            Dictionary<int, Tuple<string, string, string>> dictionary = new Dictionary<int, Tuple<string, string, string>>();
            /* -------------------------------------------------------------------------------------- -
            | NOTE: If you are editing this to add new fields, be sure adjust the ordinal values below |
            *- --------------------------------------------------------------------------------------- */
            int ordinals = -1;
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Description))], entity.Equipment.Description));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Equipment))], entity.Equipment.Equipment));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Active_Hours))], entity.Equipment.Active_Hours));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Idle_Hours))], entity.Equipment.Idle_Hours));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Reading))], entity.Equipment.Reading));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Reading_Unit_Of_Measure))], entity.Equipment.Reading_Unit_Of_Measure));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.Ownership_or_Rental))], entity.Equipment.Ownership_or_Rental));

            // The slot is reserved even when there is no renting party, so later fields keep their
            // ordinals and the value is null.
            dictionary.Add(++ordinals, null);
            if (entity.RentingParty != null)
            {
                // The renting party is read from the contact name; a renting party with no
                // ABContact logs a null name.
                dictionary[ordinals] = new Tuple<string, string, string>("Renting Party", entity.RentingParty.ABContact?.Contact_name, null);
            }

            // The user-defined fields come after the renting party at positions 8 to 11.
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.FR_EQP_UD_Txt))], entity.Equipment.FR_EQP_UD_Txt));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.FR_EQP_UD_Dt))], entity.Equipment.FR_EQP_UD_Dt));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.FR_EQP_UD_Chk))], entity.Equipment.FR_EQP_UD_Chk));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREquipment).GetProperty(nameof(entity.Equipment.FR_EQP_UD_Num))], entity.Equipment.FR_EQP_UD_Num));
            return dictionary;
        }
    }
}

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
    /// Provides functionality for audit logging for field report event records
    /// </summary>
    public class PJFREventLoggingService : PJFieldReportLoggingServiceBaseModel<PJFREventFull>
    {
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFREventLoggingService" /> class.
        /// </summary>
        /// <param name="metadataDictionary">metadata dictionary</param>
        /// <param name="auditSetupRepository">audit setup repository</param>
        public PJFREventLoggingService(
           IMetadataDictionary metadataDictionary,
            IAuditSetupRepository auditSetupRepository)
        {
            this._metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            this.AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // These must match the stored audit table name for event logging to be found.
            this.PervasiveTableName = "PJF_FIELDREPORTS_EVENT";
            this.PervasiveTableHumanReadableName = "FieldReportEvent";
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
        protected sealed override double GetFieldReportIndex(PJFREventFull entity)
        {
            // Throws if Event is null.
            return entity.Event.Field_Report_Index;
        }

        /// <summary>
        /// Get the fields that will be output in the title of the log message.
        /// </summary>
        /// <param name="entity">The item logged against.</param>
        /// <returns>Query fields to display in the title of the log message.</returns>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFREventFull entity)
        {
            // Unlike the equipment logger, the Event values are not null-guarded, so an entity
            // without Event throws here.
            Tuple<string, string> typePair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREvent).GetProperty(nameof(entity.Event.FR_Event_Type))].FieldLabel, entity.Event.FR_Event_Type.ToString(CultureInfo.InvariantCulture));
            Tuple<string, string> fieldReportIndexPair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREvent).GetProperty(nameof(entity.Event.Field_Report_Index))].FieldLabel, entity.Event.Field_Report_Index.ToString(CultureInfo.InvariantCulture));
            Tuple<string, string> eventIndexPair = new Tuple<string, string>(this._metadataDictionary[typeof(PJFREvent).GetProperty(nameof(entity.Event.Event_Index))].FieldLabel, entity.Event.Event_Index.ToString(CultureInfo.InvariantCulture));

            return new List<Tuple<string, string>>() { typePair, fieldReportIndexPair, eventIndexPair };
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
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFREventFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> dictionary = new Dictionary<int, Tuple<string, string, string>>();
            /* -------------------------------------------------------------------------------------- -
            | NOTE: If you are editing this to add new fields, be sure adjust the ordinal values below |
            *- --------------------------------------------------------------------------------------- */
            int ordinals = -1;

            // Position 0 is always present and is null when there is no employee, so the later
            // ordinals never shift.
            dictionary.Add(++ordinals, null);
            if (entity.Employee != null)
            {
                dictionary[ordinals] = new Tuple<string, string, string>("Employee", entity.Employee.ABContact?.Contact_name, null);
            }

            // Position 1 is the party involved, which is also null when absent.
            dictionary.Add(++ordinals, null);
            if (entity.PartyInvolved != null)
            {
                dictionary[ordinals] = new Tuple<string, string, string>("Party Involved", entity.PartyInvolved.ABContact?.Contact_name, null);
            }

            // Property names are given here as strings rather than with nameof, so renaming a
            // property on PJFREvent will not be caught at compile time.
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("From_Time")], entity.Event.From_Time));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("To_Time")], entity.Event.To_Time));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("FR_Event_Type")], entity.Event.FR_Event_Type));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("Equipment")], entity.Event.Equipment));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("Equipment_Description")], entity.Event.Equipment_Description));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("FR_EVT_UD_Chk")], entity.Event.FR_EVT_UD_Chk));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("FR_EVT_UD_Dt")], entity.Event.FR_EVT_UD_Dt));
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("FR_EVT_UD_Num")], entity.Event.FR_EVT_UD_Num));
            // The last entry is position 10; a new field needs the next ordinal so the order of
            // existing rows does not change.
            dictionary.Add(++ordinals, this.GetFieldModificationInfo(this._metadataDictionary[typeof(PJFREvent).GetProperty("FR_EVT_UD_Txt")], entity.Event.FR_EVT_UD_Txt));

            return dictionary;
        }
    }
}

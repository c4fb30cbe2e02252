namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using AccountingCore.Entities;
    using AccountingCore.Interfaces.Repository_Interfaces;
    using AccountingCore.Metadata;
    using AcctgInfrastructure.Repositories;

    /// <summary>
    /// Logging service for <see cref="PJFRVisitorFull"/>.
    /// </summary>
    public class PJFRVisitorLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRVisitorFull>
    {
        /// <summary>
        /// Metadata dictionary for the <see cref="PJFRVisitor"/> entity.
        /// </summary>
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRVisitorLoggingService"/> class.
        /// </summary>
        /// <param name="metadataDictionary">Metadata dictionary for <see cref="PJFRVisitorFull"/> entity.</param>
        /// <param name="auditSetupRepository">audit setup repository to check the table audit config</param>
        public PJFRVisitorLoggingService(
            IMetadataDictionary metadataDictionary,
            IAuditSetupRepository auditSetupRepository)
        {
            // Both dependencies are checked here so a missing registration fails when the service
            // is built, not later while a log entry is being written.
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // The table name and readable name are fixed per section; the readable name is the
            // text shown in log titles, so renaming it changes the wording of every new entry for
            // this section.
            PervasiveTableName = "PJF_FIELDREPORTS_VISITOR";
            PervasiveTableHumanReadableName = "FieldReportVisitor";
        }

        /// <summary>
        /// Gets Audit setup repository 
        /// </summary>
        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        /// <summary>
        /// Gets PelraRo table Human-Readable name
        /// </summary>
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// Gets PelraRo table name
        /// </summary>
        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// This function is used to the Field Report Index of the Visitor entity.
        /// </summary>
        /// <param name="entity">Model recieved from the controller</param>
        /// <returns><see cref="PJFRVisitorFull"/> The index of the Field Report entity.</returns>
        protected sealed override double GetFieldReportIndex(PJFRVisitorFull entity)
        {
            // Field Report references are in a one-to-one relationship so we can easily get the index from the first object.
            return entity.Visitor.Field_Report_Index;
        }

        /// <summary>
        /// This method will get all the key fields for a deleted Visitor entity.
        /// </summary>
        /// <param name="entity">Model recieved from the controller.</param>
        /// <returns><see cref="PJFRVisitorFull"/> Dictionary containing all the key fields for a deleted Visitor entity.</returns>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRVisitorFull entity)
        {
            // The visiting company label is a literal rather than a metadata label, and its value
            // may be null when no company or contact is attached. The other three entries read
            // Visitor directly, so Visitor must not be null.
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>("Visiting Company", entity.VisitingCompany?.ABContact?.Contact_name),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Visitor_Names))].FieldLabel,
                    entity.Visitor.Visitor_Names.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Field_Report_Index))].FieldLabel,
                    entity.Visitor.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Visitor_Index))].FieldLabel,
                    entity.Visitor.Visitor_Index.ToString(CultureInfo.InvariantCulture)),
            };

            // List order is the order in which the key fields appear for a deleted visitor.
            return keyFields;
        }

        /// <summary>
        /// This is a helper to get all the modified fields for <see cref="PJFRVisitorFull"/> that are required to be logged.
        /// </summary>
        /// <param name="entity">the model received from the controller.</param>
        /// <returns>A <see cref="Dictionary{int,string}"/> of modified fields that are required to be logged.</returns>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRVisitorFull entity)
        {
            // Keys run from 0 upward in the order fields are added, so moving a line changes where
            // that field sits in the log. Every slot is always added, even when it holds null, so
            // each field keeps the same key whatever the entity contains.
            var modifiedFieldsDictionary = new Dictionary<int, Tuple<string, string, string>>();
            var i = -1;
            // The three contact slots are added as null first and filled only when the related
            // contact exists. A missing contact leaves null in its slot, which keeps the keys of
            // the later fields unchanged. A contact without an ABContact logs a null name.
            modifiedFieldsDictionary.Add(++i, null); if (entity.VisitingCompany != null) { modifiedFieldsDictionary[i] = new Tuple<string, string, string>("Visiting Company", entity.VisitingCompany.ABContact?.Contact_name, null); }
            modifiedFieldsDictionary.Add(++i, null); if (entity.PersonVisited != null) { modifiedFieldsDictionary[i] = new Tuple<string, string, string>("Person Visited", entity.PersonVisited.ABContact?.Contact_name, null); }
            modifiedFieldsDictionary.Add(++i, null); if (entity.InternalFollowUpContact != null) { modifiedFieldsDictionary[i] = new Tuple<string, string, string>("Internal Follow-up Contact", entity.InternalFollowUpContact.ABContact?.Contact_name, null); }
            // The field labels come from metadata looked up by property name through reflection,
            // so renaming a property on PJFRVisitor also changes the lookup key.
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Arrival_Time))], entity.Visitor.Arrival_Time)); // Time
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Departure_Time))], entity.Visitor.Departure_Time)); // Time
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Visitor_Names))], entity.Visitor.Visitor_Names));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.FR_VST_UD_Chk))], entity.Visitor.FR_VST_UD_Chk));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.FR_VST_UD_Dt))], entity.Visitor.FR_VST_UD_Dt));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.FR_VST_UD_Num))], entity.Visitor.FR_VST_UD_Num));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.FR_VST_UD_Txt))], entity.Visitor.FR_VST_UD_Txt));
            return modifiedFieldsDictionary;
        }
    }
}

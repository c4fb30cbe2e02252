namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using AccountingCore.Entities;
    using AccountingCore.Interfaces.Repository_Interfaces;
    using AccountingCore.Metadata;
    using AcctgInfrastructure.Repositories;

    /// <summary>
    /// Logging service for <see cref="PJFRWorkActivitiesFull"/>.
    /// </summary>
    public class PJFRWorkActivitiesLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRWorkActivitiesFull>
    {
        /// <summary>
        /// Metadata dictionary for the <see cref="PJFRWorkActivities"/> entity.
        /// </summary>
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRWorkActivitiesLoggingService"/> class.
        /// </summary>
        /// <param name="metadataDictionary">Metadata dictionary for <see cref="PJFRWorkActivitiesFull"/> entity.</param>
        /// <param name="auditSetupRepository">audit setup repository to check the table audit config</param>
        public PJFRWorkActivitiesLoggingService(
            IMetadataDictionary metadataDictionary,
            IAuditSetupRepository auditSetupRepository)
        {
            // Both dependencies must be non-null, otherwise construction throws.
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // The readable name, not the table name, is the text used in log titles for this
            // section.
            PervasiveTableName = "PJF_FIELDREPORTS_WORK_ACTIVITIES";
            PervasiveTableHumanReadableName = "FieldReportWorkActivitiesAndProgress";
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
        /// This function is used to the Field Report Index of the Work Activities entity.
        /// </summary>
        /// <param name="entity">Model recieved from the controller</param>
        /// <returns><see cref="PJFRWorkActivitiesFull"/> The index of the Field Report entity.</returns>
        protected sealed override double GetFieldReportIndex(PJFRWorkActivitiesFull entity)
        {
            // Field Report references are in a one-to-one relationship so we can easily get the index from the first object.
            return entity.WorkActivities.Field_Report_Index;
        }

        /// <summary>
        /// This method will get all the key fields for a deleted Work Activities entity.
        /// </summary>
        /// <param name="entity">Model recieved from the controller.</param>
        /// <returns><see cref="PJFRWorkActivitiesFull"/> Dictionary containing all the key fields for a deleted Work Activities entity.</returns>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRWorkActivitiesFull entity)
        {
            // Start and End dates are nullable. A missing date is written as the default DateTime
            // value in invariant format, rather than as an empty value.
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Start_Date))].FieldLabel,
                    entity.WorkActivities.Start_Date.GetValueOrDefault().ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.End_Date))].FieldLabel,
                    entity.WorkActivities.End_Date.GetValueOrDefault().ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Description))].FieldLabel,
                    entity.WorkActivities.Description.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Field_Report_Index))].FieldLabel,
                    entity.WorkActivities.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Wrk_Activity_Index))].FieldLabel,
                    entity.WorkActivities.Wrk_Activity_Index.ToString(CultureInfo.InvariantCulture))
            };

            // List order fixes how the key fields of a deleted work activity appear: the dates
            // first, then the description and the two indexes.
            return keyFields;
        }

        /// <summary>
        /// This is a helper to get all the modified fields for <see cref="PJFRWorkActivitiesFull"/> that are required to be logged.
        /// </summary>
        /// <param name="entity">the model received from the controller.</param>
        /// <returns>A <see cref="Dictionary{int,string}"/> of modified fields that are required to be logged.</returns>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRWorkActivitiesFull entity)
        {
            // Keys are assigned from 0 in add order and every field is always added, so a field's
            // key depends only on its position in this list.
            var modifiedFieldsDictionary = new Dictionary<int, Tuple<string, string, string>>();
            var i = -1;
            // The dates are passed as nullable values here. Unlike the key fields, they are not
            // defaulted.
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Start_Date))], entity.WorkActivities.Start_Date));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.End_Date))], entity.WorkActivities.End_Date));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Description))], entity.WorkActivities.Description));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Extra))], entity.WorkActivities.Extra));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Cost_Code))], entity.WorkActivities.Cost_Code));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Category))], entity.WorkActivities.Category));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Percent_Complete))], entity.WorkActivities.Percent_Complete));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Production_Units_in_Place))], entity.WorkActivities.Production_Units_in_Place));
            // The user-defined fields come last, in the order text, date, check, number.
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.FR_WAP_UD_Txt))], entity.WorkActivities.FR_WAP_UD_Txt));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.FR_WAP_UD_Dt))], entity.WorkActivities.FR_WAP_UD_Dt));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.FR_WAP_UD_Chk))], entity.WorkActivities.FR_WAP_UD_Chk));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.FR_WAP_UD_Num))], entity.WorkActivities.FR_WAP_UD_Num));
            return modifiedFieldsDictionary;
        }
    }
}

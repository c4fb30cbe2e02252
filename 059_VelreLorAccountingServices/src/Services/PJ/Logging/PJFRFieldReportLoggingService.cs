/*
 * Supplies the record-specific details that the generic field report logging base class needs for
 * PJFRFieldReport rows. Its shape matches the other field report logging services. The constructor
 * stores the audit repository and fixes the table name and readable label, and the sealed get-only
 * overrides expose them. From one PJFRFieldReportFull, the remaining overrides produce the field
 * report index, five labelled key values and a numbered set of fields to log. Every label except
 * "Prepared By" is read from the metadata dictionary by looking up the PJFRFieldReport property it
 * describes.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    /// <summary>
    /// PJFRFieldReport logging service class, describes how to disable pervasive table 
    /// and logs create/update/delete operations for PJFRFieldReport entity
    /// </summary>
    public class PJFRFieldReportLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRFieldReportFull>
    {
        /// <summary>
        /// Maps a PJFRFieldReport property to its metadata. The FieldLabel of each lookup becomes
        /// the label text in the logged tuples.
        /// </summary>
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Both arguments are checked for null and throw ArgumentNullException when missing. The
        /// table name and label are constants for this record type.
        /// </summary>
        public PJFRFieldReportLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
        {
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_FIELD_REPORT";
            PervasiveTableHumanReadableName = "FieldReport";
        }

        /// <summary>
        /// These are assigned only in the constructor. Sealing them prevents a subclass of this
        /// class from replacing the values.
        /// </summary>
        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
        protected sealed override string PervasiveTableHumanReadableName { get; }
        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// The header row is itself the field report, so its own Field_Report_Index is returned as
        /// a double.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRFieldReportFull entity)
        {
            return entity.FieldReport.Field_Report_Index;
        }

        /// <summary>
        /// Every value here comes from the wrapped FieldReport, so it must be set. Unlike the child
        /// record services, there is no contact entry. Values are formatted with the invariant
        /// culture, so dates and numbers read the same whatever the server's culture.
        /// </summary>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRFieldReportFull entity)
        {
            return new List<Tuple<string, string>>
            {
                new Tuple<string, string>(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Job))].FieldLabel, entity.FieldReport.Job.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new Tuple<string, string>(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.FR_Type))].FieldLabel, entity.FieldReport.FR_Type.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new Tuple<string, string>(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Date))].FieldLabel, entity.FieldReport.Date.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new Tuple<string, string>(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Number))].FieldLabel, entity.FieldReport.Number.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new Tuple<string, string>(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Field_Report_Index))].FieldLabel, entity.FieldReport.Field_Report_Index.ToString(System.Globalization.CultureInfo.InvariantCulture))
            };
        }

        /// <summary>
        /// Keys run from 0 to 6. Key 0 is reserved for the preparer, and the six header fields
        /// follow in the order written.
        /// </summary>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRFieldReportFull entity)
        {
	        var data = new Dictionary<int, Tuple<string, string, string>>();
	        int counter = -1;

	        // The null placeholder keeps key 0 occupied even when no preparer is set, so Finalized
	        // stays at key 1 in both cases. When a preparer exists, the tuple holds "Prepared By",
	        // the contact name (null if the contact is missing) and a null third value.
	        data.Add(++counter, null);
	        if (entity.PreparedBy != null)
	        {
		        data[counter] = new Tuple<string, string, string>("Prepared By", entity.PreparedBy.ABContact?.Contact_name, null);
	        }
            
            // Each field's metadata and current value go to the inherited
            // GetFieldModificationInfo. Inserting a line here shifts the key of every field after
            // it.
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Finalized))], entity.FieldReport.Finalized));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Job))], entity.FieldReport.Job));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Description))], entity.FieldReport.Description));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Date))], entity.FieldReport.Date));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.FR_Type))], entity.FieldReport.FR_Type));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Number))], entity.FieldReport.Number));

            return data;
        }

    }
}

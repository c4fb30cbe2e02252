/*
 * Supplies the record-specific details that the generic field report logging base class needs for
 * PJFRExtra rows. The constructor fixes the audit repository, the table name and the readable
 * table label, and the sealed get-only overrides expose them. The other overrides turn one
 * PJFRExtraFull into three things: its field report index, a list of labelled key values, and a
 * numbered set of fields to log. Each label is read from the metadata dictionary by looking up the
 * PJFRExtra property it describes.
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
    /// PJFRExtra logging service class, describes how to disable pervasive table 
    /// and logs create/update/delete operations for PJFRExtra entity
    /// </summary>
    public class PJFRExtraLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRExtraFull>
    {
        /// <summary>
        /// Maps a PJFRExtra property to its metadata. Labels are looked up here on every call and
        /// are not cached.
        /// </summary>
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Both dependencies are required. A null argument throws ArgumentNullException before the
        /// remaining properties are set.
        /// </summary>
        public PJFRExtraLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
        {
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_EXTRA";
            PervasiveTableHumanReadableName = "FieldReportExtraWorkOrderChangeOrder";
        }

        /// <summary>
        /// These are get-only and assigned once in the constructor. Being sealed, they cannot be
        /// overridden again by a subclass of this class.
        /// </summary>
        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
        protected sealed override string PervasiveTableHumanReadableName { get; }
        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// Reads the index from the wrapped Extra row, which must not be null. The value is
        /// returned as a double.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRExtraFull entity)
        {
            return entity.Extra.Field_Report_Index;
        }

        /// <summary>
        /// Each tuple pairs a display label with its value as text. Subcontractor uses a fixed
        /// label, and its value is null when either the subcontractor or its contact is missing;
        /// the entry is still included. The other values are formatted with the invariant culture,
        /// so the text does not change with the server's regional settings.
        /// </summary>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRExtraFull entity)
        {
            return new List<Tuple<string, string>>
            {
	            new Tuple<string, string>("Subcontractor", entity.Subcontractor?.ABContact?.Contact_name),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Extra_Type))].FieldLabel, entity.Extra.Extra_Type.ToString(System.Globalization.CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Description))].FieldLabel, entity.Extra.Description.ToString(System.Globalization.CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Field_Report_Index))].FieldLabel, entity.Extra.Field_Report_Index.ToString(System.Globalization.CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Extra_Index))].FieldLabel, entity.Extra.Extra_Index.ToString(System.Globalization.CultureInfo.InvariantCulture))
			};
        }


        /// <summary>
        /// Unlike the other overrides, this one is not sealed. Keys run from 0 to 7 in a fixed
        /// order, and key 0 is reserved for the subcontractor.
        /// </summary>
        protected override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRExtraFull entity)
        {
            var data = new Dictionary<int, Tuple<string, string, string>>();
            int counter = -1;

            // Key 0 is first added as null so that later keys keep their positions. With no
            // subcontractor, Extra_Type still lands on key 1. When a subcontractor is present, the
            // tuple holds the label, the contact name (null if there is no contact) and a null
            // third value.
            data.Add(++counter, null);
	        if (entity.Subcontractor != null)
	        {
				data[counter] = new Tuple<string, string, string>("Subcontractor", entity.Subcontractor.ABContact?.Contact_name, null);
			}

            // Each remaining field is passed, together with its metadata, to the inherited
            // GetFieldModificationInfo, and the tuple it returns is stored under the next key. The
            // order of these lines fixes each field's key.
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Extra_Type))], entity.Extra.Extra_Type));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Identification_Number))], entity.Extra.Identification_Number));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.Description))], entity.Extra.Description));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.FR_XWC_UD_Txt))], entity.Extra.FR_XWC_UD_Txt));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.FR_XWC_UD_Dt))], entity.Extra.FR_XWC_UD_Dt));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.FR_XWC_UD_Chk))], entity.Extra.FR_XWC_UD_Chk));
            data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRExtra).GetProperty(nameof(PJFRExtra.FR_XWC_UD_Num))], entity.Extra.FR_XWC_UD_Num));

            return data;
        }
    }
}

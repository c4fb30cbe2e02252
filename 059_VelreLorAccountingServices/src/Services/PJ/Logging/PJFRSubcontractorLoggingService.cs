/*
 * Builds the audit-log input for field-report subcontractor rows. The constructor fixes the table
 * name and its display name. The overrides read the wrapped Subcontractor record and its optional
 * SubcontractorContact to give the field-report index, three key pairs and six numbered field
 * entries. The subcontractor's name appears twice, once as a key and once as a logged entry, both
 * under the literal label "Subcontractor" rather than a metadata label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
	public class PJFRSubcontractorLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRSubcontractorFull>
	{
		private readonly IMetadataDictionary _metadataDictionary;

		/// <summary>
		/// A null for either dependency throws ArgumentNullException.
		/// </summary>
		public PJFRSubcontractorLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
		{
			_metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
			AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
			PervasiveTableName = "PJF_FIELDREPORTS_SUBCONTRACTOR";
			PervasiveTableHumanReadableName = "FieldReportSubcontractor";
		}

		protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

		protected sealed override string PervasiveTableHumanReadableName { get; }

		protected sealed override string PervasiveTableName { get; }

		/// <summary>
		/// The index comes from the wrapped Subcontractor record, which must be non-null here and
		/// in the other overrides.
		/// </summary>
		protected sealed override double GetFieldReportIndex(PJFRSubcontractorFull entity) => entity.Subcontractor.Field_Report_Index;

		/// <summary>
		/// The name pair uses null-conditional access at both levels, so a missing contact or
		/// ABContact gives a null value instead of throwing. The other two values are formatted
		/// with the invariant culture.
		/// </summary>
		protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRSubcontractorFull entity)
		{
			return new List<Tuple<string, string>>
			{
				new Tuple<string, string>("Subcontractor", entity.SubcontractorContact?.ABContact?.Contact_name),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.Field_Report_Index))].FieldLabel, entity.Subcontractor.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.Subcontractor_Index))].FieldLabel, entity.Subcontractor.Subcontractor_Index.ToString(CultureInfo.InvariantCulture)),
			};
		}

		/// <summary>
		/// Key 0 is reserved by a null placeholder and filled only when a contact exists, so Trade
		/// is always key 1 and FR_SUB_UD_Num is key 5. The contact entry's third tuple item is
		/// null.
		/// </summary>
		protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog (PJFRSubcontractorFull entity)
		{
			var modifiedFields = new Dictionary<int, Tuple<string, string, string>>();
			var index = -1;
			
			modifiedFields.Add(++index, null);
			if (entity.SubcontractorContact != null) {
				// Like the key field, this reads ABContact with a null check, so a contact
				// lacking one logs a null name.
				modifiedFields[index] = new Tuple<string, string, string>("Subcontractor", entity.SubcontractorContact.ABContact?.Contact_name, null);
			}

			// Each remaining entry comes from GetFieldModificationInfo, given the metadata entry
			// and current value of a PJFRSubcontractor property.
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.Trade))], entity.Subcontractor.Trade));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.FR_SUB_UD_Txt))], entity.Subcontractor.FR_SUB_UD_Txt));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.FR_SUB_UD_Dt))], entity.Subcontractor.FR_SUB_UD_Dt));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.FR_SUB_UD_Chk))], entity.Subcontractor.FR_SUB_UD_Chk));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractor).GetProperty(nameof(PJFRSubcontractor.FR_SUB_UD_Num))], entity.Subcontractor.FR_SUB_UD_Num));
			
			return modifiedFields;
		}
	}
}

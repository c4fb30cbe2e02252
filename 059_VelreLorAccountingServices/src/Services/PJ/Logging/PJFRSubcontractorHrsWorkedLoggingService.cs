/*
 * Builds the audit-log input for subcontractor hours-worked rows, using
 * PJFSubcontractorHrsWorkedLoggingServiceBaseModel rather than the field-report base of the other
 * loggers. The entity arrives unwrapped, so the overrides read its properties directly. They
 * return Subcontract_Index as the parent index, three key pairs, and three numbered field entries,
 * with labels from _metadataDictionary.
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
	public class PJFRSubcontractorHrsWorkedLoggingService : PJFSubcontractorHrsWorkedLoggingServiceBaseModel<PJFRSubcontractorHrsWorked>
	{
		private readonly IMetadataDictionary _metadataDictionary;

		/// <summary>
		/// A null for either dependency throws ArgumentNullException before the table names are
		/// set.
		/// </summary>
		public PJFRSubcontractorHrsWorkedLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
		{
			_metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
			AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
			PervasiveTableName = "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED";
			PervasiveTableHumanReadableName = "FieldReportSubcontractorHoursWorked";
		}

		protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

		protected sealed override string PervasiveTableHumanReadableName { get; }

		protected sealed override string PervasiveTableName { get; }

		/// <summary>
		/// Subcontract_Index is returned as the double the base member declares, rather than a
		/// field-report index.
		/// </summary>
		protected sealed override double GetSubcontractorIndex(PJFRSubcontractorHrsWorked entity) => entity.Subcontract_Index;

		/// <summary>
		/// FR_Sub_Class is both a key and a logged field. Values are formatted with the invariant
		/// culture so the text is culture-independent.
		/// </summary>
		protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRSubcontractorHrsWorked entity)
		{
			return new List<Tuple<string, string>>
			{
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(PJFRSubcontractorHrsWorked.FR_Sub_Class))].FieldLabel, entity.FR_Sub_Class.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(PJFRSubcontractorHrsWorked.Subcontract_Index))].FieldLabel, entity.Subcontract_Index.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(PJFRSubcontractorHrsWorked.Sub_Hrs_Wrkd_Index))].FieldLabel, entity.Sub_Hrs_Wrkd_Index.ToString(CultureInfo.InvariantCulture)),
			};
		}

		/// <summary>
		/// From the index starting at -1 and pre-incremented, the keys are 0 for FR_Sub_Class, 1
		/// for Head_Count and 2 for Hours_Worked.
		/// </summary>
		protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog (PJFRSubcontractorHrsWorked entity)
		{
			var modifiedFields = new Dictionary<int, Tuple<string, string, string>>();
			var index = -1;
			
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(PJFRSubcontractorHrsWorked.FR_Sub_Class))], entity.FR_Sub_Class));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(PJFRSubcontractorHrsWorked.Head_Count))], entity.Head_Count));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRSubcontractorHrsWorked).GetProperty(nameof(PJFRSubcontractorHrsWorked.Hours_Worked))], entity.Hours_Worked));
			
			return modifiedFields;
		}
	}
}

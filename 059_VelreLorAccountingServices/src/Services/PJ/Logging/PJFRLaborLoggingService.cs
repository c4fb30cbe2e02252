/*
 * Supplies the record-specific details that the generic field report logging base class needs for
 * PJFRLabor rows. The constructor fixes the audit repository, table name and readable label,
 * exposed through sealed get-only overrides. From one PJFRLaborFull, the other overrides give the
 * owning field report index, a list of labelled key values headed by the employee's name, and a
 * numbered set of fields to log. Labels other than "Employee" come from the metadata dictionary by
 * looking up the PJFRLabor property they describe.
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
	/// PJFRLabor logging service class, describes how to disable pervasive table 
	/// and logs create/update/delete operations for PJFRLabor entity
	/// </summary>
	public class PJFRLaborLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRLaborFull>
	{
		/// <summary>
		/// Maps a PJFRLabor property to the metadata whose FieldLabel is used in the logged tuples.
		/// </summary>
		private readonly IMetadataDictionary _metadataDictionary;

		/// <summary>
		/// Both arguments are required and throw ArgumentNullException when null.
		/// </summary>
		public PJFRLaborLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
		{
			_metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
			AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
			PervasiveTableName = "PJF_FIELDREPORTS_LABOR";
			PervasiveTableHumanReadableName = "FieldReportLabor";
		}

		/// <summary>
		/// These are assigned once in the constructor and sealed against further overriding.
		/// </summary>
		protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
		protected sealed override string PervasiveTableHumanReadableName { get; }
		protected sealed override string PervasiveTableName { get; }

		/// <summary>
		/// Returns the owning field report index from the wrapped Labor row as a double.
		/// </summary>
		protected sealed override double GetFieldReportIndex(PJFRLaborFull entity)
		{
			return entity.Labor.Field_Report_Index;
		}

		/// <summary>
		/// The Employee value is null when either the employee or its contact is missing, but the
		/// entry is kept. The indexes are formatted with the invariant culture.
		/// </summary>
		protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRLaborFull entity)
		{
			return new List<Tuple<string, string>>
			{
				new Tuple<string, string>("Employee", entity.Employee?.ABContact?.Contact_name),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Field_Report_Index))].FieldLabel, entity.Labor.Field_Report_Index.ToString(System.Globalization.CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Labor_Index))].FieldLabel, entity.Labor.Labor_Index.ToString(System.Globalization.CultureInfo.InvariantCulture))
			};
		}


		/// <summary>
		/// Keys run from 0 to 6, with key 0 reserved for the employee.
		/// </summary>
		protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRLaborFull entity)
		{
			var data = new Dictionary<int, Tuple<string, string, string>>();
			int counter = -1;

			// Key 0 is first stored as null so that Regular_Hours_Worked stays at key 1 whether or
			// not an employee is set. When an employee exists, the tuple holds "Employee", the
			// contact name (null without a contact) and a null third value.
			data.Add(++counter, null);
			if (entity.Employee != null)
			{
				data[counter] = new Tuple<string, string, string>("Employee", entity.Employee.ABContact?.Contact_name, null);
			}
			// The hours and the remaining fields go through the inherited GetFieldModificationInfo
			// in a fixed order that decides their keys.
			data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Regular_Hours_Worked))], entity.Labor.Regular_Hours_Worked));
			data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.Overtime_Hours_Worked))], entity.Labor.Overtime_Hours_Worked));
			data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.FR_LBR_UD_Txt))], entity.Labor.FR_LBR_UD_Txt));
			data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.FR_LBR_UD_Dt))], entity.Labor.FR_LBR_UD_Dt));
			data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.FR_LBR_UD_Chk))], entity.Labor.FR_LBR_UD_Chk));
			data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRLabor).GetProperty(nameof(PJFRLabor.FR_LBR_UD_Num))], entity.Labor.FR_LBR_UD_Num));
			return data;
		}
	}
}

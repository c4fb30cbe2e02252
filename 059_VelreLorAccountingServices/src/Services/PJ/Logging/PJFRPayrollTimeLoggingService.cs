/*
 * Builds the audit-log input for field-report payroll time rows, in the same shape as the material
 * logger. The constructor fixes the table name and its display name. The overrides read the
 * wrapped PayrollTime record to give the field-report index, three labelled key values and
 * thirteen numbered field entries. Every label is taken from _metadataDictionary through the
 * PropertyInfo of the matching PJFRPayrollTime property. There are no contact placeholders, so
 * every entry comes from GetFieldModificationInfo.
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
	public class PJFRPayrollTimeLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRPayrollTimeFull>
	{
		private readonly IMetadataDictionary _metadataDictionary;

		/// <summary>
		/// A null for either dependency throws ArgumentNullException, so the overrides can use both
		/// without checks.
		/// </summary>
		public PJFRPayrollTimeLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
		{
			_metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
			AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
			PervasiveTableName = "PJF_FIELDREPORTS_PAYROLL_TIME";
			PervasiveTableHumanReadableName = "FieldReportPayrollTime";
		}

		protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

		protected sealed override string PervasiveTableHumanReadableName { get; }

		protected sealed override string PervasiveTableName { get; }

		/// <summary>
		/// This reads through the PayrollTime member, which must be non-null here and in the other
		/// overrides.
		/// </summary>
		protected sealed override double GetFieldReportIndex(PJFRPayrollTimeFull entity) => entity.PayrollTime.Field_Report_Index;

		/// <summary>
		/// Three pairs of metadata label and value text, each formatted with the invariant culture
		/// so the text does not depend on the thread's culture. PR_Employee_ID is both a key and
		/// one of the logged fields.
		/// </summary>
		protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRPayrollTimeFull entity)
		{
			return new List<Tuple<string, string>>
			{
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Field_Report_Index))].FieldLabel, entity.PayrollTime.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Payroll_Index))].FieldLabel, entity.PayrollTime.Payroll_Index.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.PR_Employee_ID))].FieldLabel, entity.PayrollTime.PR_Employee_ID.ToString(CultureInfo.InvariantCulture)),
			};
		}

		/// <summary>
		/// The index starts at -1 and is pre-incremented, so Units_of_Work is key 0 and
		/// FR_PRT_UD_Chk is key 12. Inserting a line here shifts the key of every later field by
		/// one.
		/// </summary>
		protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog (PJFRPayrollTimeFull entity)
		{
			var modifiedFields = new Dictionary<int, Tuple<string, string, string>>();
			var index = -1;
			
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Units_of_Work))], entity.PayrollTime.Units_of_Work));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Payroll_Pay_ID))], entity.PayrollTime.Payroll_Pay_ID));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.PR_Employee_ID))], entity.PayrollTime.PR_Employee_ID));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Payroll_Date))], entity.PayrollTime.Payroll_Date));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Extra))], entity.PayrollTime.Extra));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Cost_Code))], entity.PayrollTime.Cost_Code));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Category))], entity.PayrollTime.Category));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.App_of_Origin_Batch))], entity.PayrollTime.App_of_Origin_Batch));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.Sent_to_Payroll))], entity.PayrollTime.Sent_to_Payroll));
			// The four user-defined fields are added in text, number, date, check order. The
			// material logger uses check, date, number, text. Only the keys depend on this order.
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.FR_PRT_UD_Txt))], entity.PayrollTime.FR_PRT_UD_Txt));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.FR_PRT_UD_Num))], entity.PayrollTime.FR_PRT_UD_Num));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.FR_PRT_UD_Dt))], entity.PayrollTime.FR_PRT_UD_Dt));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRPayrollTime).GetProperty(nameof(PJFRPayrollTime.FR_PRT_UD_Chk))], entity.PayrollTime.FR_PRT_UD_Chk));
			
			return modifiedFields;
		}
	}
}

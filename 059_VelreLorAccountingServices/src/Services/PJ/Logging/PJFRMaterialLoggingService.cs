/*
 * Builds the audit-log input for field-report material rows. The constructor fixes the table name
 * and its display name. The overrides then give the base class three things, all read from the
 * entity's Material record and its three contact links: the field-report index, a list of labelled
 * key values, and a numbered set of field entries. Each field label comes from
 * _metadataDictionary, looked up by the PropertyInfo of the matching PJFRMaterial property. Calls
 * share no state beyond the two injected dependencies and the two fixed names.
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
	public class PJFRMaterialLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRMaterialFull>
	{
		private readonly IMetadataDictionary _metadataDictionary;

		/// <summary>
		/// Both dependencies are required, and a null for either throws ArgumentNullException, so
		/// no instance exists with either one missing.
		/// </summary>
		public PJFRMaterialLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
		{
			_metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
			AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
			PervasiveTableName = "PJF_FIELDREPORTS_MATERIAL";
			PervasiveTableHumanReadableName = "FieldReportMaterial";
		}

		/// <summary>
		/// These get-only overrides are assigned once in the constructor and cannot change
		/// afterwards.
		/// </summary>
		protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

		protected sealed override string PervasiveTableHumanReadableName { get; }

		protected sealed override string PervasiveTableName { get; }

		/// <summary>
		/// The index is read from the wrapped Material record, so the Material record must be
		/// non-null here and in the other overrides.
		/// </summary>
		protected sealed override double GetFieldReportIndex(PJFRMaterialFull entity) => entity.Material.Field_Report_Index;

		/// <summary>
		/// Each pair is a metadata label and its value as text. The invariant culture keeps numeric
		/// text the same under any thread culture: a fractional index such as 12.5 never becomes
		/// "12,5".
		/// </summary>
		protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRMaterialFull entity)
		{
			return new List<Tuple<string, string>>
			{
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Ticket_Number))].FieldLabel, entity.Material.Ticket_Number.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Description))].FieldLabel, entity.Material.Description.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Field_Report_Index))].FieldLabel, entity.Material.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Material_Index))].FieldLabel, entity.Material.Material_Index.ToString(CultureInfo.InvariantCulture))
			};
		}

		/// <summary>
		/// The index starts at -1 and each Add pre-increments it, so keys run 0, 1, 2 and so on.
		/// Keys 0 to 2 belong to the contacts, so Ticket_Number is always key 3 and FR_MAT_UD_Txt
		/// is key 12, giving 13 entries.
		/// </summary>
		protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog (PJFRMaterialFull entity)
		{
			var modifiedFields = new Dictionary<int, Tuple<string, string, string>>();
			var index = -1;
			
			// The null placeholder reserves the key even when the contact link is absent. The
			// indexer below then overwrites that existing key, which Add would reject as a
			// duplicate.
			modifiedFields.Add(++index, null);
			if (entity.ReceivedBy != null) {
				// A contact without an ABContact logs a null name.
				modifiedFields[index] = new Tuple<string, string, string>("Received By", entity.ReceivedBy.ABContact?.Contact_name, null);
			}

			modifiedFields.Add(++index, null);
			if (entity.PurchasedFrom != null) {
				modifiedFields[index] = new Tuple<string, string, string>("Purchased From", entity.PurchasedFrom.ABContact?.Contact_name, null);
			}

			modifiedFields.Add(++index, null);
			if (entity.FreightCompany != null) {
				modifiedFields[index] = new Tuple<string, string, string>("Freight Company", entity.FreightCompany.ABContact?.Contact_name, null);
			}

			// Each remaining entry is whatever GetFieldModificationInfo returns for a metadata
			// entry and the current value, and its position in this sequence sets its key.
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Ticket_Number))], entity.Material.Ticket_Number));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Received_Time))], entity.Material.Received_Time));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Quantity))], entity.Material.Quantity));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Quantity_UOM))], entity.Material.Quantity_UOM));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Description))], entity.Material.Description));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.Purchase_Order))], entity.Material.Purchase_Order));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.FR_MAT_UD_Chk))], entity.Material.FR_MAT_UD_Chk));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.FR_MAT_UD_Dt))], entity.Material.FR_MAT_UD_Dt));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.FR_MAT_UD_Num))], entity.Material.FR_MAT_UD_Num));
			modifiedFields.Add(++index, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRMaterial).GetProperty(nameof(PJFRMaterial.FR_MAT_UD_Txt))], entity.Material.FR_MAT_UD_Txt));
			
			return modifiedFields;
		}
	}
}

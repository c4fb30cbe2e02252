/*
 * Converts equipment entities into time-entry equipment response DTOs for lookup results. The base
 * class's MapToList feeds each entity of a sequence through Map in order, and returns null for a
 * null sequence.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Convert Model to TimeEntryEquipmentResponseDTO
    /// </summary>
    public class EQMEquipmentLookUpDataMapper : LookUpDataMapperBase<EQEquipment, TimeEntryEquipmentResponseDTO>, IEQMEquipmentLookUpDataMapper
    {
        protected override TimeEntryEquipmentResponseDTO Map(EQEquipment eqEquipment)
        {
            // A null entity throws instead of being skipped, so one null element fails the whole
            // MapToList call and no partial list is returned.
            if (eqEquipment == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            return new TimeEntryEquipmentResponseDTO
            {
                Attached_to = eqEquipment.Attached_to,
                Category = eqEquipment.Category,
                Cost_Code = eqEquipment.Cost_Code,
                Description = eqEquipment.Description,
                Employee = eqEquipment.Employee,
                Equipment = eqEquipment.Equipment,
                Equipment_Type = eqEquipment.Equipment_Type,
                Job = eqEquipment.Job,
                Make = eqEquipment.Make,
                Model = eqEquipment.Model,
                Status = eqEquipment.Status
            };
        }
    }
}

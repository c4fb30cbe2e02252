/*
 * Converts equipment lines of a field report between the API's request and response DTOs and the
 * accounting entities, in both directions. ToEquipmentSave turns one save request into a
 * PJFREquipmentSave holding the equipment record, a parent context with the report's index and
 * timestamp, and an optional renting-party key. ToEquipmentGet goes the other way, reading the
 * entity, its parent context and its renting party back into one flat response DTO. The two
 * methods share no state and can be called in any order.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    /// <summary>
    /// Both methods return null instead of throwing when their input is missing: the save side on a
    /// null request, and the get side when the wrapper, its Entity or its FieldReportParentContext
    /// is null. On save, FieldReportIndex is written twice, into the equipment record and into the
    /// parent context, so both name the same report. A custom date keeps only its date part, so a
    /// value at 14:30 is stored at midnight of that day. A renting party that is null, empty or
    /// whitespace becomes no contact at all. On get, the custom date becomes a short date string in
    /// the current culture and both indexes are cast to long. The renting party's ID is read
    /// through PJDocumentContact only when the party is present.
    /// </summary>
    public static class PJFEquipmentMapperExtensions
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        //
        //   Save - Save FieldReportEquipment entities from PJFEquipmentSaveRequestDTO objects 
        //
        public static PJFREquipmentSave ToEquipmentSave(this PJFEquipmentSaveRequestDTO pjfEquipmentSaveRequestDto)
            => 
                pjfEquipmentSaveRequestDto is null
                    ? null
                    : new PJFREquipmentSave {
                        Equipment = new PJFREquipment {
                            Active_Hours = pjfEquipmentSaveRequestDto.ActiveHours,
                            Description = pjfEquipmentSaveRequestDto.Description,
                            Equipment = pjfEquipmentSaveRequestDto.Equipment,
                            Equipment_Index = pjfEquipmentSaveRequestDto.Index,
                            Field_Report_Index = pjfEquipmentSaveRequestDto.FieldReportIndex,
                            FR_EQP_UD_Dt = pjfEquipmentSaveRequestDto.CustomDate == null
                                ? null
                                : pjfEquipmentSaveRequestDto.CustomDate.GetValueOrDefault().Date,
                            FR_EQP_UD_Chk = pjfEquipmentSaveRequestDto.IsCustomChecked,
                            FR_EQP_UD_Num = pjfEquipmentSaveRequestDto.CustomNumber,
                            FR_EQP_UD_Txt = pjfEquipmentSaveRequestDto.CustomText,
                            Idle_Hours = pjfEquipmentSaveRequestDto.IdleHours,
                            Notes = pjfEquipmentSaveRequestDto.Notes,
                            Ownership_or_Rental = pjfEquipmentSaveRequestDto.OwnershipOrRental,
                            Reading = pjfEquipmentSaveRequestDto.Reading,
                            Reading_Unit_Of_Measure = pjfEquipmentSaveRequestDto.ReadingUnitOfMeasure,
                        },
                        FieldReportParentContext = new PJFRFieldReportParentContext {
                            DateTimeStamp = pjfEquipmentSaveRequestDto.FieldReportDateTimeStamp,
                            Field_Report_Index = pjfEquipmentSaveRequestDto.FieldReportIndex
                        },
                        RentingParty = string.IsNullOrWhiteSpace(pjfEquipmentSaveRequestDto.RentingParty)
                            ? null
                            : new ABContactKey {Contact_ID = pjfEquipmentSaveRequestDto.RentingParty}
                    };

        ///////////////////////////////////////////////////////////////////////////////////////////
        //
        //   Get - Get PJFEquipmentGetResponseDTO objects from FieldReportEquipment entities 
        //
        public static PJFEquipmentGetResponseDTO ToEquipmentGet(this PJFREquipmentFull fullEntity)
            =>
                fullEntity?.Entity is null || fullEntity?.FieldReportParentContext is null
                    ? null
                    : new PJFEquipmentGetResponseDTO {
                        ActiveHours = fullEntity.Entity.Active_Hours,
                        CustomDate = fullEntity.Entity.FR_EQP_UD_Dt?.ToShortDateString(),
                        CustomNumber = fullEntity.Entity.FR_EQP_UD_Num,
                        CustomText = fullEntity.Entity.FR_EQP_UD_Txt,
                        Description = fullEntity.Entity.Description,
                        Equipment = fullEntity.Equipment.Equipment,
                        FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                        FieldReportIndex = (long) fullEntity.FieldReportParentContext.Field_Report_Index,
                        IdleHours = fullEntity.Entity.Idle_Hours,
                        Index = (long) fullEntity.Entity.Equipment_Index,
                        IsCustomChecked = fullEntity.Entity.FR_EQP_UD_Chk,
                        Notes = fullEntity.Entity.Notes,
                        OwnershipOrRental = fullEntity.Entity.Ownership_or_Rental,
                        Reading = fullEntity.Entity.Reading,
                        ReadingUnitOfMeasure = fullEntity.Entity.Reading_Unit_Of_Measure,
                        RentingParty = fullEntity.RentingParty?.PJDocumentContact.Contact_ID
                };
    }
}

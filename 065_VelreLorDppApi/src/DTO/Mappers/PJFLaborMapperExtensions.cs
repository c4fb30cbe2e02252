/*
 * Maps labor lines of a field report between API DTOs and accounting entities. ToLaborSave turns a
 * save request into a PJFRLaborFull made of the labor record, a parent context and an optional
 * employee contact. ToLaborGet reads such a wrapper back into a flat response DTO and takes the
 * labor fields from its Entity member.
 */
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    public static class PJFLaborMapperExtensions
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        //
        //   Save - Get PJFRLaborFull entities from PJFLaborSaveRequestDTO objects 
        //
        public static PJFRLaborFull ToLaborSave(this PJFLaborSaveRequestDTO laborSaveRequestDto) {
            // A null request yields null rather than an empty wrapper, so callers must check the
            // result.
            if (laborSaveRequestDto is null) {
                return null;
            }

            // Read once and written to both the labor record and the parent context, so the two
            // always name the same report.
            var fieldReportIndex = laborSaveRequestDto.FieldReportIndex;

            // The custom date is cut to midnight of its day. An employee ID that is null, empty or
            // whitespace gives a null Employee rather than a contact with a blank ID.
            return new PJFRLaborFull {
                Labor = new PJFRLabor {
                    FR_LBR_UD_Num = laborSaveRequestDto.CustomNumber,
                    FR_LBR_UD_Chk = laborSaveRequestDto.IsCustomChecked,
                    FR_LBR_UD_Dt =
                        laborSaveRequestDto.CustomDate is null ? null : laborSaveRequestDto.CustomDate.GetValueOrDefault().Date,
                    FR_LBR_UD_Txt = laborSaveRequestDto.CustomText,
                    Regular_Hours_Worked = laborSaveRequestDto.RegularHoursWorked,
                    Overtime_Hours_Worked = laborSaveRequestDto.OvertimeHoursWorked,
                    Field_Report_Index = fieldReportIndex,
                    Labor_Index = laborSaveRequestDto.Index,
                    Notes = laborSaveRequestDto.Notes
                },
                FieldReportParentContext = new PJFRFieldReportParentContext {
                    DateTimeStamp = laborSaveRequestDto.FieldReportDateTimeStamp,
                    Field_Report_Index = fieldReportIndex
                },
                Employee = string.IsNullOrWhiteSpace(laborSaveRequestDto.Employee)
                    ? null
                    : new PJContact {ABContact = new ABContact {Contact_ID = laborSaveRequestDto.Employee}}
            };
        }

        ///////////////////////////////////////////////////////////////////////////////////////////
        //
        //   Get - Get PJFLaborGetResponseDTO objects from PJFRLaborFull entities 
        //
        public static PJFLaborGetResponseDTO ToLaborGet(this PJFRLaborFull fullEntity) {
            // Returns null when the wrapper, its Entity or its parent context is missing. Employee
            // is checked separately, further down, for its own field only.
            if (fullEntity?.Entity is null || fullEntity?.FieldReportParentContext is null) {
                return null;
            }

            // Indexes are cast to long, the custom date becomes a current-culture short date
            // string, and a missing Employee gives a null ID.
            return new PJFLaborGetResponseDTO {
                CustomDate = fullEntity.Entity.FR_LBR_UD_Dt?.ToShortDateString(),
                CustomNumber = fullEntity.Entity.FR_LBR_UD_Num,
                CustomText = fullEntity.Entity.FR_LBR_UD_Txt,
                Employee = fullEntity.Employee?.PJDocumentContact.Contact_ID,
                FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                FieldReportIndex = (long) fullEntity.FieldReportParentContext.Field_Report_Index,
                Index = (long) fullEntity.Entity.Labor_Index,
                IsCustomChecked = fullEntity.Entity.FR_LBR_UD_Chk,
                Notes = fullEntity.Entity.Notes,
                OvertimeHoursWorked = fullEntity.Entity.Overtime_Hours_Worked,
                RegularHoursWorked = fullEntity.Entity.Regular_Hours_Worked
            };
        }
    }
}

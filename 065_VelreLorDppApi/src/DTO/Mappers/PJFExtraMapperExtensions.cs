/*
 * Converts field-report extra records between the API's request and response DTOs and the
 * accounting-core entity wrapper. ToExtraFull turns a save request into a PJFRExtraFull that
 * carries the parent field report's index and timestamp, an optional subcontractor contact and the
 * extra's own fields. ToExtraGet goes the other way for reads, flattening the entity, its parent
 * context and the subcontractor into one response DTO. Both methods return null instead of
 * throwing when their input is missing, so callers must check the result.
 */
namespace VelreLor.DppApi.DTO.Mappers
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.DppApi.DTO.FieldReports;
    using VelreLor.DppApi.DTO.FieldReports.GetResponse;
    using System;

    public static class PJFExtraMapperExtensions
    {
        /// <summary>
        /// The field report index is copied into both the parent context and the extra itself, so
        /// the two refer to the same report. The custom date keeps only its day part: a value at
        /// 14:30 is stored at midnight of the same day.
        /// </summary>
        public static PJFRExtraFull ToExtraFull(this PJFExtraSaveRequestDTO pjfExtraSaveRequestDTO)
        {
            if (pjfExtraSaveRequestDTO == null)
            {
                return null;
            }

            return new PJFRExtraFull()
            {
                FieldReportParentContext = new PJFRFieldReportParentContext()
                {
                    Field_Report_Index = pjfExtraSaveRequestDTO.FieldReportIndex,
                    DateTimeStamp = pjfExtraSaveRequestDTO.FieldReportDateTimeStamp,
                },
                Subcontractor = !string.IsNullOrWhiteSpace(pjfExtraSaveRequestDTO.Subcontractor) ? new PJContact()
                                                                                                         {
                                                                                                             ABContact = new ABContact()
                                                                                                                         {
                                                                                                                             Contact_ID = pjfExtraSaveRequestDTO.Subcontractor
                                                                                                                         },
                                                                                                         }
                                : null,
                Extra = new PJFRExtra
                            {
                                Extra_Index = pjfExtraSaveRequestDTO.Index,
                                Field_Report_Index = pjfExtraSaveRequestDTO.FieldReportIndex,
                                Description = pjfExtraSaveRequestDTO.Description,
                                Extra_Type = pjfExtraSaveRequestDTO.ExtraType,
                                Identification_Number = pjfExtraSaveRequestDTO.IdentificationNumber,
                                FR_XWC_UD_Txt = pjfExtraSaveRequestDTO.CustomText,
                                FR_XWC_UD_Dt = pjfExtraSaveRequestDTO.CustomDate?.Date,
                                FR_XWC_UD_Chk = pjfExtraSaveRequestDTO.IsCustomChecked,
                                FR_XWC_UD_Num = pjfExtraSaveRequestDTO.CustomNumber,
                                Notes = pjfExtraSaveRequestDTO.Notes, 
                            },
            };
        }

        /// <summary>
        /// Returns null unless both the entity and its parent context are present, but the
        /// subcontractor may be absent. The custom date becomes a string through ToShortDateString,
        /// so its format follows the current culture, and a missing date stays null.
        /// </summary>
        public static PJFExtraGetResponseDTO ToExtraGet(this PJFRExtraFull fullEntity)
        {
            if (fullEntity?.Entity == null || fullEntity?.FieldReportParentContext == null)
            {
                return null;
            }

            // Subcontractor reads PJDocumentContact.Contact_ID, and only Subcontractor itself is
            // null-checked. A subcontractor that is present must therefore carry a
            // PJDocumentContact, or this mapping throws.
            var dto = new PJFExtraGetResponseDTO
                          {
                              CustomDate =
                                  fullEntity.Entity.FR_XWC_UD_Dt.HasValue
                                      ? fullEntity.Entity.FR_XWC_UD_Dt.Value.ToShortDateString() : null,
                              CustomNumber = fullEntity.Entity.FR_XWC_UD_Num,
                              CustomText = fullEntity.Entity.FR_XWC_UD_Txt,
                              Description = fullEntity.Entity.Description,
                              ExtraType = fullEntity.Entity.Extra_Type,
                              FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                              FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                              IdentificationNumber = fullEntity.Entity.Identification_Number,
                              Index = (long)fullEntity.Entity.Extra_Index,
                              IsCustomChecked = fullEntity.Entity.FR_XWC_UD_Chk,
                              Notes = fullEntity.Entity.Notes,
                              Subcontractor = fullEntity.Subcontractor?.PJDocumentContact.Contact_ID,
                          };

            return dto;
        }
    }
}

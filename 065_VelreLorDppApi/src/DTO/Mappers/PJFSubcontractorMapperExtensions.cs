/*
 * Maps subcontractor entries on a field report between API DTOs and accounting entities.
 * ToSubcontractorSave turns a save request into a PJFRSubcontractorSave that carries the parent
 * field report context, the subcontractor row, its hours-worked rows and an optional contact key.
 * ToSubcontractorGet goes the other way from a loaded PJFRSubcontractorFull, building the
 * hours-worked list inline. ToSubcontractorHoursWorkedResponseDto maps a single hours-worked row
 * to a smaller response. Each mapper returns null for a null input instead of throwing.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;


namespace VelreLor.DppApi.DTO.Mappers
{
   public static class PJFSubcontractorMapperExtensions
   {
       /// <summary>
       /// CustomDate keeps only its day portion, so a value with a time of day is stored at
       /// midnight, and the other custom fields, Trade and Notes pass through unchanged.
       /// </summary>
       public static PJFRSubcontractorSave ToSubcontractorSave(this PJFSubcontractorSaveRequestDTO subcontractorSaveRequestDto)
       {
           if (subcontractorSaveRequestDto == null)
           {
               // A null request maps to null rather than to an empty save object.
               return null;
           }

           // The context and the subcontractor row both take FieldReportIndex from the request,
           // which keeps the row tied to the same field report as its context.
           var fieldReportParentContext = new PJFRFieldReportParentContext()
                                          {
                                              DateTimeStamp = subcontractorSaveRequestDto.FieldReportDateTimeStamp,
                                              Field_Report_Index = subcontractorSaveRequestDto.FieldReportIndex
                                          };

           // HoursWorked uses Select, so its rows are only built when the result is enumerated,
           // and a null list in the request stays null rather than becoming empty; a blank or
           // whitespace contact id gives no ABContactKey at all.
           return new PJFRSubcontractorSave
                  {
                      FieldReportParentContext = fieldReportParentContext,                  
                      Subcontractor = new PJFRSubcontractor
                                      {
                                          Field_Report_Index = subcontractorSaveRequestDto.FieldReportIndex,
                                          Subcontractor_Index = subcontractorSaveRequestDto.Index,
                                          FR_SUB_UD_Chk = subcontractorSaveRequestDto.IsCustomChecked,
                                          FR_SUB_UD_Dt =  subcontractorSaveRequestDto.CustomDate?.Date, //clear the time,
                                          FR_SUB_UD_Num = subcontractorSaveRequestDto.CustomNumber,
                                          FR_SUB_UD_Txt =  subcontractorSaveRequestDto.CustomText,
                                          Trade = subcontractorSaveRequestDto.Trade,
                                          Notes = subcontractorSaveRequestDto.Notes,
                                      },
                      HoursWorked = subcontractorSaveRequestDto.HoursWorked?.Select(h => new PJFRSubcontractorHrsWorked
                                                                                   {
                                                                                       FR_Sub_Class = h.Classification,
                                                                                       Head_Count = h.HeadCount,
                                                                                       Hours_Worked = h.HoursWorked,
                                                                                       Sub_Hrs_Wrkd_Index = h.SubcontractorHoursWorkedIndex

                                                                                   }),                 
                      SubcontractorContact = string.IsNullOrWhiteSpace(subcontractorSaveRequestDto.SubcontractorContact) ? null : new ABContactKey
                                                                                                     {
                                                                                                         Contact_ID = subcontractorSaveRequestDto.SubcontractorContact
                                                                                                     }
                     

                  };
       }

       /// <summary>
       /// Copies only the hours-worked index and the classification of one row; head count and
       /// hours are not set by this mapper.
       /// </summary>
       public static PJFSubcontractorHoursWorkedResponseDTO ToSubcontractorHoursWorkedResponseDto(this PJFRSubcontractorHrsWorked pjfrSubcontractorHrsWorked)
       {
           if (pjfrSubcontractorHrsWorked == null)
           {
               // A null row maps to null, so a caller mapping a list gets a null entry for each
               // null row rather than an exception.
               return null;
           }

           return new PJFSubcontractorHoursWorkedResponseDTO
           {
               SubcontractorHoursWorkedIndex = (long)pjfrSubcontractorHrsWorked.Sub_Hrs_Wrkd_Index,
               Classification = pjfrSubcontractorHrsWorked.FR_Sub_Class,
           };
       }

       public static PJFSubcontractorGetResponseDTO ToSubcontractorGet(this PJFRSubcontractorFull fullEntity)
       {
           // The guard requires both the subcontractor entity and its parent context, since the
           // key fields below come from one or the other.
           if (fullEntity?.Entity == null || fullEntity?.FieldReportParentContext == null)
           {
               return null;
           }

           // HoursWorked is again a lazy Select, so a null source list gives a null list and the
           // rows are only mapped when enumerated; CustomDate comes back as culture-dependent
           // short date text, and SubcontractorContact is the Contact_ID read through
           // PJDocumentContact when a contact is present, else null.
           return new PJFSubcontractorGetResponseDTO
                  {
                      CustomDate = fullEntity.Entity.FR_SUB_UD_Dt?.ToShortDateString(),
                      CustomNumber = fullEntity.Entity.FR_SUB_UD_Num,
                      CustomText = fullEntity.Entity.FR_SUB_UD_Txt,
                      FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                      FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                      HoursWorked = fullEntity.HoursWorked?.Select(hw => new PJFSubcontractorHoursWorkedDTO
                                                                    {
                                                                        Classification = hw.FR_Sub_Class,
                                                                        HeadCount = hw.Head_Count,
                                                                        HoursWorked = hw.Hours_Worked,
                                                                        SubcontractorHoursWorkedIndex = (long)hw.Sub_Hrs_Wrkd_Index
                                                                    }),
                      Index = (long)fullEntity.Entity.Subcontractor_Index,     //Primary Key
                      IsCustomChecked = fullEntity.Entity.FR_SUB_UD_Chk,
                      Notes = fullEntity.Entity.Notes,
                      SubcontractorContact = fullEntity.SubcontractorContact?.PJDocumentContact.Contact_ID,
                      Trade = fullEntity.Entity.Trade
                      
                  };
       }
   }
}

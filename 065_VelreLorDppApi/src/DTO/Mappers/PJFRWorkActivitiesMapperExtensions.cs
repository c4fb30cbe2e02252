/*
 * Maps field-report work activities between API DTOs and accounting-core entities.
 * ToWorkActivitiesSave builds a PJFRWorkActivitiesSave from a save request: a parent context that
 * names the field report by index and timestamp, the activity row itself, and an optional
 * responsible-company contact. ToWorkActivitiesGet flattens a PJFRWorkActivitiesFull for reads. It
 * also adds the current percent complete and production units, which come from the wrapper rather
 * than from the stored row. Both methods return null for missing input.
 */
namespace VelreLor.DppApi.DTO.Mappers
{
    using System;
    using System.Linq;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.DppApi.DTO.FieldReports;
    using VelreLor.DppApi.DTO.FieldReports.GetResponse;

    public static class PJFRWorkActivitiesMapperExtensions
    {
        /// <summary>
        /// FieldReportIndex is written to the parent context and to the activity row, so both refer
        /// to the same report. Only the custom date is normalised: CustomDate?.Date drops the time
        /// of day, while Start_Date and End_Date are copied as given.
        /// </summary>
        public static PJFRWorkActivitiesSave ToWorkActivitiesSave(this PJFWorkActivitiesSaveRequestDTO workActivitiesSaveRequestDto)
        {
            if (workActivitiesSaveRequestDto == null)
            {
                return null;
            }

            // ResponsibleCompany follows the same rule as the subcontractor on extras. A null,
            // empty or whitespace ID gives null. Any other ID gives a PJContact whose ABContact
            // holds the ID and whose PJDocumentContact is left unset.
            return new PJFRWorkActivitiesSave
                   {
                       FieldReportParentContext = new PJFRFieldReportParentContext
                                                  {
                                                      DateTimeStamp = workActivitiesSaveRequestDto.FieldReportDateTimeStamp,
                                                      Field_Report_Index = workActivitiesSaveRequestDto.FieldReportIndex,
                                                  },
                       WorkActivities = new PJFRWorkActivities
                                    {
                                        Field_Report_Index = workActivitiesSaveRequestDto.FieldReportIndex,
                                        Wrk_Activity_Index = workActivitiesSaveRequestDto.Index,
                                        Notes = workActivitiesSaveRequestDto.Notes,
                                        FR_WAP_UD_Chk = workActivitiesSaveRequestDto.IsCustomChecked,
                                        FR_WAP_UD_Num = workActivitiesSaveRequestDto.CustomNumber,
                                        FR_WAP_UD_Dt = workActivitiesSaveRequestDto.CustomDate?.Date,
                                        FR_WAP_UD_Txt = workActivitiesSaveRequestDto.CustomText,
                                        Percent_Complete = workActivitiesSaveRequestDto.PercentComplete, 
                                        Production_Units_in_Place = workActivitiesSaveRequestDto.ProductionUnitsInPlace, 
                                        Category = workActivitiesSaveRequestDto.Category,
                                        Cost_Code = workActivitiesSaveRequestDto.CostCode,
                                        Description = workActivitiesSaveRequestDto.Description,
                                        End_Date = workActivitiesSaveRequestDto.EndDate,
                                        Start_Date = workActivitiesSaveRequestDto.StartDate,
                                        Extra = workActivitiesSaveRequestDto.Extra,
                                    },
                       ResponsibleCompany = !string.IsNullOrWhiteSpace(workActivitiesSaveRequestDto.ResponsibleCompany) 
                                                ? new PJContact
                                                  {
                                                      ABContact = new ABContact
                                                                  {
                                                                      Contact_ID = workActivitiesSaveRequestDto.ResponsibleCompany
                                                                  },
                                                  }
                                                : null,
                   };
        }

        /// <summary>
        /// Returns null when either the entity or its parent context is missing. Two kinds of
        /// progress reach the DTO: PercentComplete and ProductionUnitsInPlace from the stored row,
        /// and CurrentPercentComplete and CurrentProductionUnitsInPlace from the wrapper itself.
        /// </summary>
        public static PJFWorkActivitiesGetResponseDTO ToWorkActivitiesGet(this PJFRWorkActivitiesFull fullEntity)
        {
            if(fullEntity?.Entity == null || fullEntity?.FieldReportParentContext == null)
            {
                return null; 
            }

            // The custom date becomes a culture-dependent short date string, or null when absent,
            // and both indexes are cast to long. ResponsibleCompany is null-checked but its
            // PJDocumentContact is not, so a company that is present must carry one.
            var dto = new PJFWorkActivitiesGetResponseDTO
                      {
                          Category = fullEntity.Entity.Category,
                          CostCode = fullEntity.Entity.Cost_Code,
                          CurrentPercentComplete = fullEntity.CurrentPercentComplete, 
                          CurrentProductionUnitsInPlace = fullEntity.CurrentProductionUnitsInPlace,
                          CustomDate = fullEntity.Entity.FR_WAP_UD_Dt.HasValue ? fullEntity.Entity.FR_WAP_UD_Dt.Value.ToShortDateString() : null,
                          CustomNumber = fullEntity.Entity.FR_WAP_UD_Num,
                          CustomText = fullEntity.Entity.FR_WAP_UD_Txt,
                          Description = fullEntity.Entity.Description,
                          EndDate = fullEntity.Entity.End_Date,
                          Extra = fullEntity.Entity.Extra,
                          FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                          FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                          Index = (long)fullEntity.Entity.Wrk_Activity_Index,
                          IsCustomChecked = fullEntity.Entity.FR_WAP_UD_Chk,
                          Notes = fullEntity.Entity.Notes,
                          PercentComplete = fullEntity.Entity.Percent_Complete,
                          ProductionUnitsInPlace = fullEntity.Entity.Production_Units_in_Place,
                          ResponsibleCompany = fullEntity.ResponsibleCompany?.PJDocumentContact.Contact_ID,
                          StartDate = fullEntity.Entity.Start_Date
                      };

            return dto;
        }
    }
}

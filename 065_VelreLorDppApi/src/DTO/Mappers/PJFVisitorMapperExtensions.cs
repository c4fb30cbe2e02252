/*
 * Converts field report visitor records between accounting entities and API DTOs. ToVisitorGet
 * flattens the visitor entity, its parent field report context and three optional contact wrappers
 * into one response, taking the report index and stamp from the parent. ToVisitorFull builds the
 * reverse wrapper from a save request, making a contact object only for each non-blank contact ID
 * and putting the report index on both the parent context and the visitor record. No state is
 * shared between calls.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    public static class PJFVisitorMapperExtensions
    {
        /// <summary>
        /// Converts <see cref="PJFRVisitor"/> into GetResponse Dto <see cref="PJFVisitorGetResponseDTO"/>.
        /// </summary>
        /// <param name="fullEntity">Entity to convert.</param>
        /// <returns>GetResponse DTO.</returns>
        public static PJFVisitorGetResponseDTO ToVisitorGet(this PJFRVisitorFull fullEntity)
        {
            // Both the visitor entity and the parent context are required, because the response
            // reads the field report index and stamp from the parent; if either is missing the
            // result is null.
            if (fullEntity?.Entity == null || fullEntity?.FieldReportParentContext == null)
            {
                return null;
            }

            // CustomDate is turned into a string with ToShortDateString, so its format follows the
            // current culture. Each contact ID is read through PJDocumentContact, which is only
            // null-checked at the wrapper level.
            return new PJFVisitorGetResponseDTO()
            {
                ArrivalTime = fullEntity.Entity.Arrival_Time,
                CustomDate = fullEntity.Entity.FR_VST_UD_Dt?.ToShortDateString(),
                CustomNumber = fullEntity.Entity.FR_VST_UD_Num,
                CustomText = fullEntity.Entity.FR_VST_UD_Txt,
                DepartureTime = fullEntity.Entity.Departure_Time,
                FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                Index = (long) fullEntity.Entity.Visitor_Index,
                InternalFollowUp = fullEntity.InternalFollowUpContact?.PJDocumentContact.Contact_ID,
                IsCustomChecked = fullEntity.Entity.FR_VST_UD_Chk,
                Notes = fullEntity.Entity.Notes,
                PersonVisited = fullEntity.PersonVisited?.PJDocumentContact.Contact_ID,
                VisitingCompany = fullEntity.VisitingCompany?.PJDocumentContact.Contact_ID,
                Visitors = fullEntity.Entity.Visitor_Names
            };
        }

        /// <summary>
        /// Builds the save-side wrapper from a request; a null request gives null.
        /// </summary>
        public static PJFRVisitorFull ToVisitorFull(this PJFVisitorSaveRequestDTO pjfVisitorSaveRequestDTO)
        {
            if (pjfVisitorSaveRequestDTO == null)
            {
                return null;
            }

            // FieldReportIndex is written to both the parent context and the visitor record so the
            // two agree. CustomDate?.Date drops the time of day: 14:30 on a day becomes midnight
            // of that day. A blank or whitespace-only contact ID yields a null contact, and a
            // non-blank one is wrapped in ABContact, while the read side takes IDs from
            // PJDocumentContact.
            return new PJFRVisitorFull()
            {
                FieldReportParentContext = new PJFRFieldReportParentContext
                {
                    Field_Report_Index = pjfVisitorSaveRequestDTO.FieldReportIndex,
                    DateTimeStamp = pjfVisitorSaveRequestDTO.FieldReportDateTimeStamp
                },
                InternalFollowUpContact = string.IsNullOrWhiteSpace(pjfVisitorSaveRequestDTO.InternalFollowUp)
                    ? null
                    : new PJContact
                    {
                        ABContact = new ABContact
                        {
                            Contact_ID = pjfVisitorSaveRequestDTO.InternalFollowUp
                        }
                    },
                PersonVisited = string.IsNullOrWhiteSpace(pjfVisitorSaveRequestDTO.PersonVisited)
                    ? null
                    : new PJContact
                    {
                        ABContact = new ABContact
                        {
                            Contact_ID = pjfVisitorSaveRequestDTO.PersonVisited
                        }
                    },
                VisitingCompany = string.IsNullOrWhiteSpace(pjfVisitorSaveRequestDTO.VisitingCompany)
                    ? null
                    : new PJContact
                    {
                        ABContact = new ABContact
                        {
                            Contact_ID = pjfVisitorSaveRequestDTO.VisitingCompany
                        }
                    },
                Visitor = new PJFRVisitor
                {
                    Visitor_Index = pjfVisitorSaveRequestDTO.Index,
                    Arrival_Time = pjfVisitorSaveRequestDTO.ArrivalTime,
                    Departure_Time = pjfVisitorSaveRequestDTO.DepartureTime,
                    Visitor_Names = pjfVisitorSaveRequestDTO.Visitors,
                    FR_VST_UD_Txt = pjfVisitorSaveRequestDTO.CustomText,
                    FR_VST_UD_Dt = pjfVisitorSaveRequestDTO.CustomDate?.Date,
                    FR_VST_UD_Chk = pjfVisitorSaveRequestDTO.IsCustomChecked,
                    FR_VST_UD_Num = pjfVisitorSaveRequestDTO.CustomNumber,
                    Notes = pjfVisitorSaveRequestDTO.Notes,
                    Field_Report_Index = pjfVisitorSaveRequestDTO.FieldReportIndex
                }
            };
        }
    }
}

/*
 * Converts field-report events between the API's request and response shapes and the accounting
 * entity graph. ToEventSave turns an incoming save request into a PJFREventFull holding the event
 * fields, optional contact references and the parent report context. ToEventGet flattens a loaded
 * PJFREventFull into a response DTO. The two methods share no state and need no call order.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    public static class PJFEventMapperExtensions
    {
        public static PJFREventFull ToEventSave(this PJFEventSaveRequestDTO eventSaveRequestDto)
        {
            // A null request gives null rather than an exception.
            if (eventSaveRequestDto == null)
            {
                return null;
            }

            // FieldReportIndex is written twice, into the event and into the parent context.
            // CustomDate keeps only its date part, so an afternoon time on a given day is stored
            // as midnight of that day. Employee and PartyInvolved stay null when the ID is null,
            // empty or whitespace-only; otherwise only Contact_ID is set, inside a new PJContact
            // and ABContact pair.
            return new PJFREventFull
            {
                Event = new PJFREvent
                {
                    FR_EVT_UD_Num = eventSaveRequestDto.CustomNumber,
                    FR_EVT_UD_Chk = eventSaveRequestDto.IsCustomChecked,
                    FR_EVT_UD_Dt = eventSaveRequestDto.CustomDate?.Date,
                    FR_EVT_UD_Txt = eventSaveRequestDto.CustomText,
                    Equipment = eventSaveRequestDto.Equipment,
                    To_Time = eventSaveRequestDto.ToTime,
                    From_Time = eventSaveRequestDto.FromTime,
                    FR_Event_Type = eventSaveRequestDto.EventType,
                    Field_Report_Index = eventSaveRequestDto.FieldReportIndex,
                    Event_Index = eventSaveRequestDto.Index,
                    Equipment_Description = eventSaveRequestDto.EquipmentDescription,
                    Notes = eventSaveRequestDto.Notes
                },
                Employee = string.IsNullOrWhiteSpace(eventSaveRequestDto.Employee) 
                    ? null 
                    : new PJContact
                    {
                        ABContact = new ABContact
                        {
                            Contact_ID = eventSaveRequestDto.Employee
                        }
                    },
                PartyInvolved = string.IsNullOrWhiteSpace(eventSaveRequestDto.PartyInvolved)
                    ? null
                    : new PJContact
                    {
                        ABContact = new ABContact
                        {
                            Contact_ID = eventSaveRequestDto.PartyInvolved
                        }
                    },
                FieldReportParentContext = new PJFRFieldReportParentContext
                {
                    Field_Report_Index = eventSaveRequestDto.FieldReportIndex,
                    DateTimeStamp = eventSaveRequestDto.FieldReportDateTimeStamp
                }
            };
        }

        public static PJFEventGetResponseDTO ToEventGet(this PJFREventFull fullEntity)
        {
            // Null is returned when the wrapper, its Entity or its parent context is missing,
            // because the mapping below reads both without further checks.
            if (fullEntity?.Entity == null || fullEntity.FieldReportParentContext == null)
            {
                return null;
            }

            // Event fields come from Entity, while the report index and timestamp come from
            // FieldReportParentContext. CustomDate becomes text through ToShortDateString, whose
            // format follows the current culture, and it never shows a time because save kept only
            // the date part. Employee and PartyInvolved are read from PJDocumentContact.Contact_ID
            // and are null when the contact itself is null.
            return new PJFEventGetResponseDTO
            {
                CustomDate = fullEntity.Entity.FR_EVT_UD_Dt?.ToShortDateString(),
                CustomNumber = fullEntity.Entity.FR_EVT_UD_Num,
                CustomText = fullEntity.Entity.FR_EVT_UD_Txt,
                Employee = fullEntity.Employee?.PJDocumentContact.Contact_ID,
                Equipment = fullEntity.Entity.Equipment,
                EquipmentDescription = fullEntity.Entity.Equipment_Description,
                EventType = fullEntity.Entity.FR_Event_Type,
                FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                FromTime = fullEntity.Entity.From_Time,
                Index = (long)fullEntity.Entity.Event_Index,
                IsCustomChecked = fullEntity.Entity.FR_EVT_UD_Chk,
                Notes = fullEntity.Entity.Notes,
                PartyInvolved = fullEntity.PartyInvolved?.PJDocumentContact.Contact_ID,
                ToTime = fullEntity.Entity.To_Time
            };
        }
    }
}

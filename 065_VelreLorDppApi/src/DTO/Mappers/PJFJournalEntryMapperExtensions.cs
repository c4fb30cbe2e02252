/*
 * Converts field-report journal entries between the API's request and response shapes and the
 * accounting entity graph. ToJournalEntryFull wraps a save request's fields and its parent report
 * context in a PJFRJournalEntryFull. ToJournalEntryGet flattens a loaded PJFRJournalEntryFull back
 * into a response DTO, and the two methods share no state.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    public static class PJFJournalEntryMapperExtensions
    {
        public static PJFRJournalEntryFull ToJournalEntryFull(this PJFJournalEntrySaveRequestDTO journalEntrySaveRequestDto)
        {
            // A null request maps to null instead of throwing.
            if (journalEntrySaveRequestDto == null)
            {
                return null;
            }

            // No contacts are attached here. The report index goes into both the parent context
            // and the journal entry, and CustomDate is cut to its date part before storage.
            return new PJFRJournalEntryFull
            {
                FieldReportParentContext = new PJFRFieldReportParentContext
                {
                    DateTimeStamp = journalEntrySaveRequestDto.FieldReportDateTimeStamp,
                    Field_Report_Index = journalEntrySaveRequestDto.FieldReportIndex
                },
                JournalEntry = new PJFRJournalEntry
                {
                    Field_Report_Index = journalEntrySaveRequestDto.FieldReportIndex,
                    Journal_Entry_Index = journalEntrySaveRequestDto.Index,
                    Time = journalEntrySaveRequestDto.Time,
                    FR_JRN_UD_Chk = journalEntrySaveRequestDto.IsCustomChecked,
                    FR_JRN_UD_Dt = journalEntrySaveRequestDto.CustomDate?.Date,
                    FR_JRN_UD_Num = journalEntrySaveRequestDto.CustomNumber,
                    FR_JRN_UD_Txt = journalEntrySaveRequestDto.CustomText,
                    Journal_Cat = journalEntrySaveRequestDto.Category,
                    Journal_Entry_Description = journalEntrySaveRequestDto.Description,
                    Notes = journalEntrySaveRequestDto.Notes
                }
            };
        }

        public static PJFJournalEntryGetResponseDTO ToJournalEntryGet(this PJFRJournalEntryFull fullEntity)
        {
            // Null comes back when the wrapper, its Entity or its parent context is absent, since
            // both are dereferenced below.
            if (fullEntity?.Entity == null || fullEntity.FieldReportParentContext == null)
            {
                return null;
            }

            // Category and Description come from Journal_Cat and Journal_Entry_Description. Time
            // passes through unchanged, while CustomDate becomes a short date string in the
            // current culture's format. Both indexes are cast to long, and the report index is
            // taken from the parent context rather than from the entity.
            return new PJFJournalEntryGetResponseDTO
            {
                Category = fullEntity.Entity.Journal_Cat,
                CustomDate = fullEntity.Entity.FR_JRN_UD_Dt?.ToShortDateString(),
                CustomNumber = fullEntity.Entity.FR_JRN_UD_Num,
                CustomText = fullEntity.Entity.FR_JRN_UD_Txt,
                Description = fullEntity.Entity.Journal_Entry_Description,
                FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                Index = (long)fullEntity.Entity.Journal_Entry_Index,
                IsCustomChecked = fullEntity.Entity.FR_JRN_UD_Chk,
                Notes = fullEntity.Entity.Notes,
                Time = fullEntity.Entity.Time
            };
        }
    }
}

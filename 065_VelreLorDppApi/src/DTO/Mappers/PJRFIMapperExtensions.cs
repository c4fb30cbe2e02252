/*
 * Converts requests for information between API DTOs and the accounting-core PJRFI entity with its
 * contacts. ToRfiGet flattens a PJRFIFull, reading each contact's ID from its PJDocumentContact
 * and copying the custom fields into a string dictionary. ToRfiSave builds a PJRFISave and routes
 * every contact role through CreatePJContact, which tags each contact with the usage type for its
 * role. Blank contact IDs are dropped rather than saved as empty contacts.
 */
namespace VelreLor.DppApi.DTO.Mappers
{
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;
    using System.Linq;
    using DTO.RFIs;

    public static class PJRFIMapperExtensions
    {
        /// <summary>
        /// Returns null only when the wrapper or its PJRFI row is missing; every other part may be
        /// absent. A missing job gives PjJob 0 rather than null, while missing CC or forwarded-to
        /// lists stay null.
        /// </summary>
        public static PJRFIGetResponseDTO ToRfiGet(this PJRFIFull rfiFull)
        {
            if (rfiFull?.PJRFI == null)
            {
                return null;
            }

            var customFields = new Dictionary<string, string>();
            // Values are converted with ToString, and a null value stays null. Add throws on a
            // repeated key, so each key in Fields must be distinct.
            if(rfiFull.CustomFields?.Fields != null)
            {
                foreach (var keyValuePair in rfiFull.CustomFields.Fields)
                {
                    customFields.Add(keyValuePair.Key, keyValuePair.Value?.ToString());
                }
            }

            // CC and ForwardedTo are deferred Select queries over the wrapper's contact lists.
            // They are evaluated when the DTO's sequences are enumerated, not here.
            var rfiGetDto = new PJRFIGetResponseDTO
                        {
                            AnsweredBy = rfiFull.AnsweredByContact?.PJDocumentContact.Contact_ID,
                            Amount = rfiFull.PJRFI.Amount,
                            Answer = rfiFull.PJRFI.Answer,
                            AnsweredDate = rfiFull.PJRFI.Answered_Date,
                            CC  = rfiFull.CCContacts?.Select(c => c.PJDocumentContact.Contact_ID),
                            ChangeRequestIndex = (long)rfiFull.PJRFI.Change_Request_Index,
                            CustomFields = customFields,
                            Date = rfiFull.PJRFI.Date,
                            DateTimeStamp = rfiFull.PJRFI.DateTimeStamp,
                            DrawingReference = rfiFull.PJRFI.Drawing_Reference,
                            ForwardedDate = rfiFull.PJRFI.Forwarded_Date,
                            ForwardedTo = rfiFull.ForwardedToContacts?.Select(c => c.PJDocumentContact.Contact_ID),
                            Index = (long)rfiFull.PJRFI.RFI_Index,
                            IsClosed = rfiFull.PJRFI.Closed,
                            IsCostImpacting = rfiFull.PJRFI.Cost_Impact,
                            IsScheduleImpacting = rfiFull.PJRFI.Schedule_Impact,
                            Notes = rfiFull.PJRFI.Notes,
                            Number = rfiFull.PJRFI.Number,
                            PjJob = (long?) rfiFull.PJJob?.JobIndex ?? 0,
                            Question = rfiFull.PJRFI.Question,
                            ReceivedFrom = rfiFull.ReceivedFromContact?.PJDocumentContact.Contact_ID,
                            ReceivedNumber = rfiFull.PJRFI.Received_Number,
                            RequiredBy = rfiFull.PJRFI.Required_Date,
                            ReturnedDate = rfiFull.PJRFI.Returned_Date,
                            SpecSection = rfiFull.PJRFI.Spec_Section,
                            Status = rfiFull.PJRFI.RFI_Status,
                            Subject = rfiFull.PJRFI.Subject,
                            SubmittedBy = rfiFull.SubmittedByContact?.PJDocumentContact.Contact_ID,
                            TimeImpact = rfiFull.PJRFI.Time,
                            To = rfiFull.ToContact?.PJDocumentContact.Contact_ID,
                            Urgency = rfiFull.PJRFI.Urgency,
                        };

            return rfiGetDto;
        }

        /// <summary>
        /// Returns null for a null request. Each single contact becomes null when its ID is blank.
        /// Custom fields become null when missing or empty, whereas the CC and forwarded-to lists
        /// become an empty sequence instead.
        /// </summary>
        public static PJRFISave ToRfiSave(this PJRFISaveRequestDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // For CC and ForwardedTo, blank entries are filtered out: ["A", " ", null] yields one
            // contact for "A", and a list holding only blanks gives an empty sequence. These
            // remain lazy queries, so each enumeration creates new PJContact objects. The
            // request's ForwardDate feeds Forwarded_Date, and PjJob feeds Job_Index.
            var rfiSave = new PJRFISave() 
            { 
                AnsweredByContact = CreatePJContact((short)AccountingCore.Enums.PJ.DocumentContactUsageTypes.RFIAnsweredBy, dto.AnsweredBy),
                CCContacts = dto.CC == null || dto.CC.Any(contact => !string.IsNullOrWhiteSpace(contact)) == false ? 
                                Enumerable.Empty<PJContact>() :
                                dto.CC.Where(contact => !string.IsNullOrWhiteSpace(contact))
                                        .Select(c => CreatePJContact((short)AccountingCore.Enums.PJ.DocumentContactUsageTypes.RFICC, c)),
                CustomFields = dto.CustomFields == null || dto.CustomFields.Any() == false ? null : 
                dto.CustomFields.Select(kv => new AccountingCore.DTO.KeyValuePairDTO(kv.Key, kv.Value)),
                ForwardedToContacts = dto.ForwardedTo == null || dto.ForwardedTo.Any(contact => !string.IsNullOrWhiteSpace(contact)) == false?
                                        Enumerable.Empty<PJContact>() :
                                        dto.ForwardedTo.Where(contact => !string.IsNullOrWhiteSpace(contact))
                                                .Select(c => CreatePJContact((short)AccountingCore.Enums.PJ.DocumentContactUsageTypes.RFIForwardedTo, c)),
                ReceivedFromContact = CreatePJContact((short)AccountingCore.Enums.PJ.DocumentContactUsageTypes.RFIReceived, dto.ReceivedFrom),
                ToContact = CreatePJContact((short)AccountingCore.Enums.PJ.DocumentContactUsageTypes.RFIModel, dto.To),
                SubmittedByContact = CreatePJContact((short)AccountingCore.Enums.PJ.DocumentContactUsageTypes.RFISubmittedBy, dto.SubmittedBy), 
                PJRFI = new PJRFI() 
                { 
                    Amount = dto.Amount,
                    Answer = dto.Answer,
                    Answered_Date = dto.AnsweredDate,
                    Change_Request_Index = dto.ChangeRequestIndex,
                    Closed = dto.IsClosed,
                    Cost_Impact = dto.IsCostImpacting,
                    Date = dto.Date,
                    DateTimeStamp = dto.DateTimeStamp,
                    Drawing_Reference = dto.DrawingReference,
                    Forwarded_Date = dto.ForwardDate,
                    Job_Index = dto.PjJob,
                    Notes = dto.Notes,
                    Number = dto.Number,
                    Question = dto.Question,
                    Received_Number = dto.ReceivedNumber,
                    Required_Date = dto.RequiredBy,
                    RFI_Index = dto.Index,
                    Returned_Date = dto.ReturnedDate,
                    RFI_Status = dto.Status,
                    Subject = dto.Subject,
                    Schedule_Impact = dto.IsScheduleImpacting,
                    Spec_Section = dto.SpecSection,
                    Time = dto.TimeImpact,
                    Urgency = dto.Urgency,
                } 
            };

            return rfiSave;
        }

        /// <summary>
        /// Returns null for a null, empty or whitespace ID, which is how optional roles are left
        /// unset. Otherwise the same ID goes into both ABContact and PJDocumentContact, and only
        /// the document contact carries the usage type. ToRfiGet later reads the ID back from
        /// PJDocumentContact.
        /// </summary>
        private static PJContact CreatePJContact(short contactUsage, string contactId)
        {
            if(string.IsNullOrWhiteSpace(contactId))
            {
                return null;
            }

            return new PJContact()
            {
                ABContact = new ABContact()
                {
                    Contact_ID = contactId,
                },
                PJDocumentContact = new PJDocumentContact()
                {
                    Contact_ID = contactId, 
                    Contact_Usage = contactUsage, 
                },
            };
        }
    }
}

/*
 * Maps commitment change orders field by field in both directions, with no repository access.
 * ToItemDTO and ToSaveDTO return null for a null entity and share the status and stamp helpers.
 * CopyToEntity writes only part of the entity: the index, total, amounts, operator and date-time
 * stamps and row ID are not set there.
 */
using System;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Copies commitment change orders between the entity and the DTOs. The status is a number in the file and its
    /// description in the save DTO; the date and time stamps are written in the current culture, as the validators
    /// parse them.
    /// </summary>
    public class PJDCommitmentChangeOrderMapper : IPJDCommitmentChangeOrderMapper
    {
        /// <summary>
        /// The read view carries both the stored status number and its description, plus the amount
        /// and revision fields that the save DTO omits.
        /// </summary>
        public PJDCommitmentChangeOrderItemDTO ToItemDTO(PJDCommitmentChangeOrder entity)
        {
            if (entity == null) return null;
            return new PJDCommitmentChangeOrderItemDTO
            {
                CommitmentCOIndex = entity.Commitment_CO_Index,
                JobIndex = entity.Job_Index,
                Job = entity.Job,
                CommitmentIndex = entity.Commitment_Index,
                Commitment = entity.Commitment,
                Vendor = entity.Vendor,
                Description = entity.Description,
                Number = entity.Number,
                NumberSortKey = entity.Number_Sort_Key,
                Date = entity.Date,
                ScheduleImpact = entity.Schedule_Impact,
                RevisedCompletionDate = entity.Revised_Completion_Date,
                Scope = entity.Scope,
                SignedDate = entity.Signed_Date,
                CCOMiscText = entity.CCO_Misc_Text,
                Status = entity.Status,
                StatusText = StatusText(entity.Status),
                ReleaseToAccounting = entity.Release_to_Accounting,
                ReviseCommitment = entity.Revise_Commitment,
                Total = entity.Total,
                RevisedCommitmentDate = entity.Revised_Commitment_Date,
                RevisedCommitmentTime = entity.Revised_Commitment_Time,
                NotIssuedAmount = entity.Not_Issued_Amount,
                PendingAmount = entity.Pending_Amount,
                ApprovedAmount = entity.Approved_Amount,
                PrevApprovedStatus = entity.Prev_Approved_Status,
                ActualStatus = entity.Actual_Status,
                OperatorStamp = entity.Operator_Stamp,
                DateStamp = DateStamp(entity.DateTimeStamp),
                TimeStamp = TimeStamp(entity.DateTimeStamp),
                RowID = entity.Row_ID,
                Notes = entity.Notes
            };
        }

        /// <summary>
        /// Status goes out as its description, which CopyToEntity turns back into a number on the
        /// way in; the notes travel as CommitmentCoNotes.
        /// </summary>
        public PJDCommitmentChangeOrderSaveDTO ToSaveDTO(PJDCommitmentChangeOrder entity)
        {
            if (entity == null) return null;
            return new PJDCommitmentChangeOrderSaveDTO
            {
                CommitmentCOIndex = entity.Commitment_CO_Index,
                JobIndex = entity.Job_Index,
                Job = entity.Job,
                CommitmentIndex = entity.Commitment_Index,
                Commitment = entity.Commitment,
                Vendor = entity.Vendor,
                Description = entity.Description,
                Number = entity.Number,
                NumberSortKey = entity.Number_Sort_Key,
                Date = entity.Date,
                ScheduleImpact = entity.Schedule_Impact,
                RevisedCompletionDate = entity.Revised_Completion_Date,
                Scope = entity.Scope,
                SignedDate = entity.Signed_Date,
                CCOMiscText = entity.CCO_Misc_Text,
                Status = StatusText(entity.Status),
                ReleaseToAccounting = entity.Release_to_Accounting,
                ReviseCommitment = entity.Revise_Commitment,
                Total = entity.Total,
                CommitmentCoNotes = entity.Notes,
                OperatorStamp = entity.Operator_Stamp,
                DateStamp = DateStamp(entity.DateTimeStamp),
                TimeStamp = TimeStamp(entity.DateTimeStamp),
                RowID = entity.Row_ID
            };
        }

        public void CopyToEntity(PJDCommitmentChangeOrderSaveDTO dto, PJDCommitmentChangeOrder entity)
        {
            // A null job index becomes 0, the value GetByCCOIndex treats as having no job.
            entity.Job_Index = dto.JobIndex ?? 0;
            entity.Job = dto.Job;
            entity.Commitment_Index = dto.CommitmentIndex;
            entity.Commitment = dto.Commitment;
            entity.Vendor = dto.Vendor;
            entity.Description = dto.Description;
            entity.Number = dto.Number;
            entity.Number_Sort_Key = dto.NumberSortKey;
            entity.Date = dto.Date;
            entity.Schedule_Impact = dto.ScheduleImpact;
            entity.Revised_Completion_Date = dto.RevisedCompletionDate;
            entity.Scope = dto.Scope;
            entity.Signed_Date = dto.SignedDate;
            entity.CCO_Misc_Text = dto.CCOMiscText;
            // The status text is matched back to its number, and text that matches no description
            // is stored as NotIssued.
            entity.Status = StatusValue(dto.Status);
            entity.Release_to_Accounting = dto.ReleaseToAccounting;
            entity.Revise_Commitment = dto.ReviseCommitment;
            entity.Notes = dto.CommitmentCoNotes;
        }

        /// <summary>
        /// The single DateTimeStamp is split into two strings, the current culture's short date
        /// pattern and its long time pattern, so their shape follows the thread's culture.
        /// </summary>
        internal static string DateStamp(DateTime stamp) => stamp.ToString("d", CultureInfo.CurrentCulture);

        internal static string TimeStamp(DateTime stamp) => stamp.ToString("T", CultureInfo.CurrentCulture);

        private static string StatusText(short status)
        {
            // A value outside the enum maps to null instead of to a bare number.
            return Enum.IsDefined(typeof(PJCommitmentChangeOrderStatusEnum), (int)status)
                ? ((PJCommitmentChangeOrderStatusEnum)status).GetDescription()
                : null;
        }

        private static short StatusValue(string statusText)
        {
            // Descriptions are compared ordinally, ignoring case. When nothing matches,
            // FirstOrDefault yields the enum's zero value, which the next line replaces with
            // NotIssued, so unknown text is stored as NotIssued.
            var status = Enum.GetValues(typeof(PJCommitmentChangeOrderStatusEnum)).Cast<PJCommitmentChangeOrderStatusEnum>()
                .FirstOrDefault(s => string.Equals(s.GetDescription(), statusText, StringComparison.OrdinalIgnoreCase));
            return (short)(status == 0 ? PJCommitmentChangeOrderStatusEnum.NotIssued : status);
        }
    }
}

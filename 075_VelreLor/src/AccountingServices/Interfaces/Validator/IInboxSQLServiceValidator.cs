/*
 * Declares void checks for inbox list searches, saves and deletes. Saving has two checks: one on
 * the incoming DTO alone and one against the stored original item. Deletion is split into a check
 * on the Guid and a check on a status string.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IInboxSQLServiceValidator
    {
        void ValidateGetInboxListRequest(InboxListSearchDTO request);

        void ValidateSaveInboxItemRequest(InboxItemDTO inboxItemDTO);

        void ValidateSaveInboxItem(InboxItemDTO inboxItemDTO, InboxItem originalInboxItem);

        void ValidateDeleteInboxItemRequest(Guid id);

        void ValidateDeleteInboxItemStatus(string status);
    }
}

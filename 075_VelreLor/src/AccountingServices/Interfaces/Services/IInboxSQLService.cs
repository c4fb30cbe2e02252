/*
 * Declares the inbox operations: listing items by search, saving, upserting, reading and deleting
 * one item, checking for unread items, and cancelling an item.
 */
using System;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Inbox service over the SQL inbox repository.
    /// </summary>
    public interface IInboxSQLService
    {
        InboxListReturnDTO GetInboxList(InboxListSearchDTO searchDTO);

        InboxItem SaveInboxItem(InboxItemDTO inboxItemDTO);

        InboxItem UpsertInboxItem(InboxItem inboxItem);

        void DeleteInboxItem(Guid id);

        bool HasUnreadItems();

        InboxItem GetInboxItemById(Guid inboxItemId);

        InboxItemDTO GetInboxItemDtoById(Guid inboxItemId);

        /// <summary>
        /// The item is identified by its operation id, not by its Guid.
        /// </summary>
        void CancelInboxItem(string operationId);
    }
}

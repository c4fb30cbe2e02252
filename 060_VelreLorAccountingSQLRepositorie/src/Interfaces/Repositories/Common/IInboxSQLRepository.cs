using VelreLor.AccountingSQLRepositories.DTO;
using Sage.GeneratedORM.Common;
using System;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
    /// <summary>
    /// Interface for querying the common.tInboxItem_Child and associated Table-Valued Functions
    /// in the SageClientCommon DB.
    /// </summary>
    public interface IInboxSQLRepository
    {
        /// <summary>
        /// Gets a list of Inbox Items.
        /// </summary>
        /// <param name="searchDTO">The search dto.</param>
        /// <returns></returns>
        InboxListReturnDTO GetInboxList(InboxListSearchDTO searchDTO);

        /// <summary>
        /// Toggle the has_unread flag for the inbox parent table.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        void SetHasUnreadItems(bool value);

        /// <summary>
        /// Creates a new InboxItem_child or updates an existing one.
        /// </summary>
        /// <param name="inboxItem">The inbox item.</param>
        /// <returns></returns>
        InboxItem SaveInboxItem(InboxItem inboxItem);

        /// <summary>
        /// Gets an InboxItem_child record by Identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        InboxItem GetInboxItemById(Guid id);

        /// <summary>
        /// Gets an Inbox object.
        /// </summary>
        /// <returns></returns>
        Inbox GetInbox();

        /// <summary>
        /// Associates the business entity to the inbox by modifying the inbox_item_child's `fkey_inbox_id` field
        /// to point at the `_id` field of the inbox_child object.
        /// </summary>
        /// <param name="inboxItemId">The inbox item identifier.</param>
        void AssociateInboxItemToInbox(Guid inboxItemId);

        /// <summary>
        /// Associates the attachment to inbox item.
        /// </summary>
        /// <param name="attachmentId">The attachment identifier.</param>
        /// <param name="inboxItemId">The inbox item identifier.</param>
        void AssociateAttachmentToInboxItem(Guid attachmentId, Guid inboxItemId);

        /// <summary>
        /// Creates the inbox if not existing.
        /// </summary>
        void CreateInboxIfNotExisting();

        /// <summary>
        /// Deletes the inbox item.
        /// </summary>
        /// <param name="inboxItem">The inbox item.</param>
        void DeleteInboxItem(InboxItem inboxItem);

        /// <summary>
        /// Gets the has_unread_items flag of the inbox parent entity.
        /// </summary>
        /// <returns></returns>
        bool HasUnreadItems();
    }
}

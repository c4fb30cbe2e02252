using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.GeneratedORM.Common;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.WorkerEngineClient;
using VelreLor.WorkerEngineClient.Interfaces;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL.Common;
using Sage.ALLAREL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Class for SQL Inbox service
    /// </summary>
    public class InboxSQLService : IInboxSQLService
    {
        private readonly IInboxSQLRepository _repository;
        private readonly IInboxSQLServiceValidator _validator;
        private readonly IServer _server;

        /// <summary>
        /// Constructor, uses IUnityContainer to resolve its dependencies.
        /// </summary>
        public InboxSQLService(IUnityContainer container)
        {
            // All dependencies come from the container when the service is built.
            _repository = container.Resolve<IInboxSQLRepository>();
            _validator = container.Resolve<IInboxSQLServiceValidator>();
            _server = container.Resolve<IServer>();
        }

        /// <summary>
        /// Gets the inbox list
        /// </summary>
        /// <param name="searchDTO">The inbox search dto</param>
        /// <returns>Inbox list with return DTOs populated</returns>
        public InboxListReturnDTO GetInboxList(InboxListSearchDTO searchDTO)
        {
            _validator.ValidateGetInboxListRequest(searchDTO);

            //Set flag that user has seen them
            var result = _repository.GetInboxList(searchDTO);
            // Listing the inbox counts as reading it, so the unread flag is cleared after every
            // successful list call.
            _repository.SetHasUnreadItems(false);

            return result;
        }

        /// <summary>
        /// Save an InboxItem.  Validations are performed and any errors are returned as Exceptions per the service model.  
        /// There are two potential errors:
        /// An AttachmentId is required if the InboxItem is being CREATED
        /// If an InboxItem in the database already exists and already has an attachment, it's an error.
        /// </summary>
        /// <returns>The inbox item saved if there were no validation errors</returns>
        public InboxItem SaveInboxItem(InboxItemDTO inboxItemDTO)
        {
            // The request is checked before the lookup, because the lookup reads the request's Id.
            _validator.ValidateSaveInboxItemRequest(inboxItemDTO);
            //We need to get the InboxItem in case this is an update instead of a create
            var inboxItem = _repository.GetInboxItemById(inboxItemDTO.Id.GetValueOrDefault());
            _validator.ValidateSaveInboxItem(inboxItemDTO, inboxItem);
           
            // Merges the DTO into the existing item when there is one.
            var suda = inboxItemDTO.ToSUDA(inboxItem);
            suda = _repository.SaveInboxItem(suda);
            
            // Both associations use the saved item's id, so they must follow the save.
            _repository.AssociateInboxItemToInbox(suda._Id);
            // A missing AttachmentId is passed as the empty Guid.
            _repository.AssociateAttachmentToInboxItem(inboxItemDTO.AttachmentId.GetValueOrDefault(), suda._Id);

			// Set a flag that the user has unread items so it will show the notification
            _repository.SetHasUnreadItems(true);

            // Reads the item back so the caller gets the stored state after the associations.
            return _repository.GetInboxItemById(suda._Id);
        }

        /// <summary>
        /// Save an inbox item
        /// </summary>
        public InboxItem UpsertInboxItem(InboxItem inboxItem)
        {
            // Unlike SaveInboxItem, this applies no validation, associations or unread flag.
            return _repository.SaveInboxItem(inboxItem);
        }

        /// <summary>
        /// Deletes an InboxItem and cancels its operation if it is still queued or in process
        /// </summary>
        /// <param name="id">Id of the inboxItem.</param>
        public void DeleteInboxItem(Guid id)
        {
            // A missing item is ignored with no error.
            _validator.ValidateDeleteInboxItemRequest(id);
            var inboxItem = _repository.GetInboxItemById(id);
            if (inboxItem != null)
            {
                // Enum.Parse throws if the stored status is not an InboxItemStatus name.
                var status = (InboxItemStatus)Enum.Parse(typeof(InboxItemStatus), inboxItem.Status);
                if (inboxItem.OperationId != null)
                {
                    // The background operation is cancelled only while it is queued or running;
                    // finished items are just deleted.
                    if (status == InboxItemStatus.Queued || status == InboxItemStatus.InProgress)
                    {
                        CancelInboxItem(inboxItem.OperationId);
                    }
                }
                // This status check runs after any cancellation, so a cancelled operation stays
                // cancelled even if it then throws.
                _validator.ValidateDeleteInboxItemStatus(inboxItem?.Status);
                _repository.DeleteInboxItem(inboxItem);
            }
        }

        /// <summary>
        /// Checks if the current user has unread items in his inbox
        /// </summary>
        /// <returns>Returns true if the user has unread items</returns>
        public bool HasUnreadItems()
        {
            return _repository.HasUnreadItems();
        }

        /// <summary>
        /// Gets an inbox item from the database.
        /// </summary>
        /// <param name="inboxItemId">The Id of the inbox item</param>
        /// <returns>Returns a InboxItem object</returns>
        public InboxItem GetInboxItemById(Guid inboxItemId)
        {
            return _repository.GetInboxItemById(inboxItemId);
        }

        /// <summary>
        /// Gets an inbox item in DTO format
        /// </summary>
        public InboxItemDTO GetInboxItemDtoById(Guid inboxItemId)
        {
            // Throws if no item exists for the id, unless ToItemDTO handles null.
            return _repository.GetInboxItemById(inboxItemId).ToItemDTO();
        }

        /// <summary>
        /// Cancel the operation
        /// </summary>
        public void CancelInboxItem(string operationId)
        {
            // A new worker engine client is created for each cancel call.
            IBackgroundOperation workerEngineClient = new VelreLor.WorkerEngineClient.WorkerEngineClient(_server);
            workerEngineClient.CancelOperation(operationId);
        }
    }
}

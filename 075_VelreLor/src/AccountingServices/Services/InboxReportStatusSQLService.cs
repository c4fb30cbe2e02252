/*
 * Tracks a report generation through one inbox item. Creation saves a new item that carries the
 * report's name and description, the task type "Report", the given status and the company, links
 * it to the inbox and returns its id. Each other method loads the item by that id, changes its
 * fields and saves it back. Completion also stamps the generated date, links the report attachment
 * and flags the inbox as having unread items.
 */
using System;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Inbox item of a report generation: created when the report is queued, then given the worker engine
    /// operation, its status and, once done, the generated report attachment.
    /// </summary>
    public class InboxReportStatusSQLService : IInboxReportStatusSQLService
    {
        private readonly IInboxSQLRepository _repository;

        public InboxReportStatusSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IInboxSQLRepository>();
        }

        public Guid CreateReportInboxItemWithInitialStatus(ReportDefinition report, string companyId, InboxItemStatus status)
        {
            var inboxItem = _repository.SaveInboxItem(new InboxItem
            {
                Name = report.Name,
                Description = report.Description,
                TaskType = nameof(Report),
                Status = status.ToString(),
                CompanyId = companyId
            });
            // Uses the id that the repository returned from the save, so the item has to be saved
            // before it can be linked to the inbox.
            _repository.AssociateInboxItemToInbox(inboxItem._Id);
            return inboxItem._Id;
        }

        public void SetInboxItemStatus(Guid inboxItemId, InboxItemStatus status)
        {
            var inboxItem = _repository.GetInboxItemById(inboxItemId);
            // The status is stored as the enum name string, so InboxItemStatus.Complete is stored
            // as "Complete".
            inboxItem.Status = status.ToString();
            _repository.SaveInboxItem(inboxItem);
        }

        public void SetInboxItemOperationId(Guid inboxItemId, string operationId)
        {
            var inboxItem = _repository.GetInboxItemById(inboxItemId);
            inboxItem.OperationId = operationId;
            _repository.SaveInboxItem(inboxItem);
        }

        public void SetReportInboxItemCompleted(Guid inboxItemId, AttachmentDTO reportAttachment)
        {
            var inboxItem = _repository.GetInboxItemById(inboxItemId);
            inboxItem.Status = InboxItemStatus.Complete.ToString();
            // Local server time, not UTC.
            inboxItem.GeneratedDate = DateTime.Now;
            _repository.SaveInboxItem(inboxItem);
            // This runs after the save, so the Complete status is already written if linking the
            // attachment fails.
            _repository.AssociateAttachmentToInboxItem(reportAttachment.Id, inboxItemId);
            // The finished report shows as unread, as any item that SaveInboxItem adds.
            _repository.SetHasUnreadItems(true);
        }
    }
}

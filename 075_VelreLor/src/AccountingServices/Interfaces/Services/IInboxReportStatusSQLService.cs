using System;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Keeps the inbox item of a queued report generation up to date.
    /// </summary>
    public interface IInboxReportStatusSQLService
    {
        Guid CreateReportInboxItemWithInitialStatus(ReportDefinition report, string companyId, InboxItemStatus status);

        void SetInboxItemStatus(Guid inboxItemId, InboxItemStatus status);

        void SetInboxItemOperationId(Guid inboxItemId, string operationId);

        void SetReportInboxItemCompleted(Guid inboxItemId, AttachmentDTO reportAttachment);
    }
}

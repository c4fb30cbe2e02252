/*
 * Carries the fields of one inbox item. Its id, generated date and attachment id are nullable, and
 * its status is an InboxItemStatus value.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    // Dto containing all mandatory properties
    // to create an inbox item

    public class InboxItemDTO
    {
        public Guid? Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime? GeneratedDate { get; set; }

        public string OperationId { get; set; }

        public string OperationType { get; set; }

        public Guid? AttachmentId { get; set; }

        public InboxItemStatus Status { get; set; }

        /// <summary>
        /// RowVersion is held as a raw byte array with no default, so it is null until set.
        /// </summary>
        public byte[] RowVersion { get; set; }

        public string CompanyId { get; set; }

        public string AttachmentUrl { get; set; }
    }
}

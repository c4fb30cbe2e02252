/*
 * Declares the attachment operations that the services layer offers over SQL. These cover linking
 * an attachment to a row of a table and removing that link, uploading and downloading files,
 * reading, counting, listing and searching attachments, and replacing an attachment's metadata.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.SQL.Common;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Attachment service over the SQL attachment repository.
    /// </summary>
    public interface IAttachmentSQLService
    {
        bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowId);

        Attachment DownloadAttachment(Guid id, bool asThumbnail);

        AttachmentDTO GetAttachment(Guid id);

        long GetCount(AttachmentCountCriteriaDTO countCriteria);

        IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria);

        bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId);

        AttachmentRepositorySearchDTO Search(AttachmentSearchDTO dto);

        Attachment UpdateMetadata(Guid attachmentId, ICollection<Sage.SQL.Common.MetaData> metadata);

        /// <summary>
        /// There are two upload overloads, and this one also takes the uploading user's name along
        /// with the upload itself.
        /// </summary>
        AttachmentDTO UploadAttachment(AttachmentUpload dto, string uploadingUsersName);

        AttachmentDTO UploadAttachment(AttachmentUpload dto);
    }
}

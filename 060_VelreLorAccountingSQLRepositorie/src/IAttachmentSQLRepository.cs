using System;
using System.Collections.Generic;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.SQL.Common;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Defines the methods that are necessary for Attachment SQL Repository
    /// </summary>
    public interface IAttachmentSQLRepository
    {
        /// <summary>
        /// Uploads the attachment and then after it is saved, retrieves the file extension and a view link.
        /// </summary>
        /// <param name="attachment">The attachment.</param>
        /// <returns>AttachmentDTO.</returns>
        AttachmentDTO UploadAttachment(Attachment attachment);

        /// <summary>
        /// Updates the meta data of the given attachment object.
        /// </summary>
        /// <param name="attachmentId">The attachment identifier.</param>
        /// <param name="metadata">The metadata.</param>
        /// <returns>Attachment object</returns>
        Attachment UpdateMetadata(Guid attachmentId, ICollection<MetaData> metadata);

        /// <summary>
        /// Associates the attachment to the given record.
        /// </summary>
        /// <param name="attachmentId">The attachment identifier.</param>
        /// <param name="table">The table.</param>
        /// <param name="rowID">The row identifier.</param>
        /// <returns>bool is associated</returns>
        bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowID);

        /// <summary>
        /// Removes the attachments association to the given record.
        /// </summary>
        /// <param name="attachmentId">The attachment identifier.</param>
        /// <param name="table">The table.</param>
        /// <param name="rowId">The row identifier.</param>
        /// <returns>bool association removed</returns>
        bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId);

        /// <summary>
        /// Searches Attachments in the database by given search criteria. If null is given
        /// it will return based on last received attachments. The searchable keywords included
        /// 1 - filename
        /// 2 - extension
        /// </summary>
        /// <param name="attachmentSearchDTO">The attachment search data transfer object.</param>
        /// <returns>AttachmentRepositorySearchDTO.</returns>
        AttachmentRepositorySearchDTO Search(AttachmentSearchDTO attachmentSearchDTO);

        /// <summary>
        /// Retrieves an attachment by the provided identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>AttachmentDTO.</returns>
        AttachmentDTO GetAttachment(Guid id);

        /// <summary>
        /// Downloads the attachment.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="asThumbnail">if set to <c>true</c> [as thumbnail].</param>
        /// <returns>Attachment</returns>
        Attachment DownloadAttachment(Guid id, bool asThumbnail);

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="listCriteria">The list criteria.</param>
        /// <returns>IEnumerable&lt;AttachmentDTO&gt;.</returns>
        IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria);

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <param name="countCriteria">The count criteria.</param>
        /// <returns>System.Int64.</returns>
        long GetCount(AttachmentCountCriteriaDTO countCriteria);
    }
}

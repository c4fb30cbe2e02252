/*
 * Exposes attachment operations by forwarding each call to an IAttachmentSQLRepository, which is
 * resolved once from a Unity container with the useGlobalDatabase flag passed as a parameter
 * override. Most methods pass their arguments straight through. The criteria, search and metadata
 * methods first reject a null argument with ArgumentNullException. The upload path builds an
 * Attachment from an AttachmentUpload, copies the caller's metadata and then appends a fixed set
 * of system entries taken from the file name, media type, thumbnail and content length before
 * handing it to the repository.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.SQL.Common;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// SQL implementation of AttachmentService.
    /// </summary>
    public class AttachmentSQLService : IAttachmentSQLService
    {
        /// <summary>
        /// Set only in the constructor and used by every method, so the choice of company or global
        /// database is fixed for the life of an instance.
        /// </summary>
        private readonly IAttachmentSQLRepository _repository;

        /// <summary>
        /// Constructor, uses the company database.
        /// </summary>
        public AttachmentSQLService(IUnityContainer container) : this(container, false) { }

        /// <summary>
        /// Constructor, resolves the repository for the company or the global database.
        /// </summary>
        public AttachmentSQLService(IUnityContainer container, bool useGlobalDatabase) { _repository = container.Resolve<IAttachmentSQLRepository>(new ParameterOverride("useGlobalDatabase", useGlobalDatabase)); }

        public bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowId) { return _repository.AssociateAttachment(attachmentId, table, rowId); }

        public Attachment DownloadAttachment(Guid id, bool asThumbnail) { return _repository.DownloadAttachment(id, asThumbnail); }

        public AttachmentDTO GetAttachment(Guid id) { return _repository.GetAttachment(id); }

        public long GetCount(AttachmentCountCriteriaDTO countCriteria)
        {
            // A null criteria object is rejected here, before any repository call is made.
            if (countCriteria == null) throw new ArgumentNullException(nameof(countCriteria));
            return _repository.GetCount(countCriteria);
        }

        public IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria)
        {
            if (listCriteria == null) throw new ArgumentNullException(nameof(listCriteria));
            return _repository.GetList(listCriteria);
        }

        public bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId) { return _repository.RemoveAssociation(attachmentId, table, rowId); }

        public AttachmentRepositorySearchDTO Search(AttachmentSearchDTO dto)
        {
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            return _repository.Search(dto);
        }

        public Attachment UpdateMetadata(Guid attachmentId, ICollection<Sage.SQL.Common.MetaData> metadata)
        {
            // Only the metadata collection is checked; attachmentId is passed on as given,
            // including Guid.Empty.
            if (metadata == null) throw new ArgumentNullException(nameof(metadata));
            return _repository.UpdateMetadata(attachmentId, metadata);
        }

        /// <summary>
        /// Overloaded version that accepts a username (string)
        /// </summary>
        public AttachmentDTO UploadAttachment(AttachmentUpload dto, string uploadingUsersName)
        {
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            // Passes the file name and local file name, plus two fixed "--" strings, to the
            // Attachment constructor.
            var attachment = new Attachment(dto.FileName, dto.LocalFileName, "--", "--");
            // A null name, as sent by the single-argument overload, leaves all four user fields as
            // the Attachment constructor set them.
            if (uploadingUsersName != null)
            {
                attachment.AccessedBy = uploadingUsersName;
                attachment.CreatedBy = uploadingUsersName;
                attachment.ModifiedBy = uploadingUsersName;
                attachment.User = uploadingUsersName;
            }

            // Caller entries are added first, so the system entries always follow them in the
            // list. A caller entry with the same Name as a system entry is kept alongside it.
            foreach (var kvp in dto.Metadata)
                attachment.MetaData.Add(kvp);
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "sys-mediatype", Text = dto.MediaType });
            // The file name is split with Path helpers: for "invoice.pdf" this entry and
            // "filename" get "invoice", and sys-fileextension gets ".pdf" with its dot.
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "sys-originalfilename", Text = Path.GetFileNameWithoutExtension(dto.FileName) });
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "sys-fileextension", Text = Path.GetExtension(dto.FileName) });
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "sys-thumbnail", Binary = dto.Thumbnail });
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "filename", Text = Path.GetFileNameWithoutExtension(dto.FileName) });
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "description" });
            // Contents?.Length leaves Integer null when no contents were given; a 2048-byte array
            // stores 2048.
            attachment.MetaData.Add(new Sage.SQL.Common.MetaData { Name = "sys-filesize", Integer = dto.Contents?.Length });

            return _repository.UploadAttachment(attachment);
        }

        /// <summary>
        /// Original version that lacked the username parameter.
        /// </summary>
        public AttachmentDTO UploadAttachment(AttachmentUpload dto)
        {
            // Delegates with a null username, so no user fields are set.
            return UploadAttachment(dto, null);
        }
    }
}

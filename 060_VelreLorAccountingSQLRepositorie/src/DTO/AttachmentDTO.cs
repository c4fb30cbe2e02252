using VelreLor.AccountingCore.DTO;
using Sage.SQL.Common;
using Sage.ALLAREL;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    /// <summary>
    /// Flat view of an attachment, built either from a full Attachment or from a search view row.
    /// </summary>
    public class AttachmentDTO
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public AttachmentDTO()
        {
        }

        /// <summary>
        /// Constructor generating properties from an Attachment instance.
        /// </summary>
        /// <param name="attachment">Attachment instance</param>
        public AttachmentDTO(Attachment attachment)
        {
            if (attachment == null)
            {
                throw new ArgumentNullException("attachment");
            }
            this.Id = attachment._Id;

            CreatedBy = attachment.CreatedBy;
            // A missing created date becomes DateTime.MinValue, because CreatedDate here is not
            // nullable.
            CreatedDate = attachment.CreatedDate.GetValueOrDefault();
            AccessedDate = attachment.AccessedDate;
            AccessedBy = attachment.AccessedBy;            

            // Every metadata entry is kept in Metadata; only the known names below are also lifted
            // into typed properties. If a name occurs twice, the last one read wins.
            foreach (MetaData metaData in attachment.MetaData.Values)
            {
                AttachmentMetadataDTO metaDataDTO = new AttachmentMetadataDTO(metaData);

                Metadata.Add(metaDataDTO);

                // Names are matched exactly and are case-sensitive, so "Description" would not
                // fill the Description property.
                switch (metaDataDTO.Name)
                {
                    case "description":
                        Description = metaDataDTO.Text;
                        break;
                    case "sys-fileextension":
                        FileExtension = metaDataDTO.Text;
                        break;
                    case "filename":
                        Name = metaDataDTO.Text;
                        break;                    
                    case "sys-originalfilename":
                        OriginalName = metaDataDTO.Text;
                        break;
                    case "sys-filesize":
                        // The size comes from the integer slot of the entry, not its text.
                        FileSize = metaDataDTO.Integer;
                        break;                    
                    default:
                        break;

                }
            }
        }

        /// <summary>
        /// Constructor generating properties from an AttachmentRepositorySearchView instance produced from a Search SQL View.
        /// </summary>
        /// <param name="attachmentSearchRow">AttachmentRepositorySearchView instance</param>
        public AttachmentDTO(AttachmentRepositorySearchView attachmentSearchRow)
        {
            // There is no null check here, and .Value throws if the row has no created date,
            // unlike the Attachment constructor.
            this.Id = attachmentSearchRow._Id;

            CreatedBy = attachmentSearchRow.CreatedBy;
            CreatedDate = attachmentSearchRow.CreatedDate.Value;
            AccessedDate = attachmentSearchRow.AccessedDate;
            AccessedBy = attachmentSearchRow.AccessedBy;
           
            // A search row has no metadata list, no original name and no file size, so those stay
            // at their defaults.
            Name = attachmentSearchRow.filename;
            FileExtension = attachmentSearchRow.sys_fileextension;
            Description = attachmentSearchRow.Description;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets and sets Attachment Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Created on first read, so Metadata never returns null unless it is explicitly set to
        /// null; even then the next read gives a fresh empty list.
        /// </summary>
        private List<AttachmentMetadataDTO> _metadata;
        /// <summary>
        /// Gets and sets list of Attachment Metadata
        /// </summary>
        public List<AttachmentMetadataDTO> Metadata
        {
            get
            {
                if (_metadata == null)
                {
                    _metadata = new List<AttachmentMetadataDTO>();
                }
                return _metadata;
            }
            set
            {
                _metadata = value;
            }
        }

        /// <summary>
        /// Same lazy creation as Metadata, so References can be added to without initialising it
        /// first.
        /// </summary>
        private List<EntityReferenceDTO> _references;
        /// <summary>
        /// Gets and sets list of Attachment References
        /// </summary>
        public List<EntityReferenceDTO> References
        {
            get
            {
                if (_references == null)
                {
                    _references = new List<EntityReferenceDTO>();
                }
                return _references;
            }
            set
            {
                _references = value;
            }
        }

        #region Attachment properties
        /// <summary>
        /// Gets and sets Attachment description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets and sets Attachment created by
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets and sets Attachment created date
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets and sets Attachment name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets and sets Attachment original name
        /// </summary>
        public string OriginalName { get; set; }

        /// <summary>
        /// Gets and sets Attachment file extension
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets and sets Attachment file size in bytes
        /// </summary>
        public long? FileSize { get; set; }

        /// <summary>
        /// Gets and sets Attachment accessed date
        /// </summary>
        public DateTime? AccessedDate { get; set; }

        /// <summary>
        /// Gets and sets Attachment accessed by
        /// </summary>
        public string AccessedBy { get; set; }
        #endregion
        #endregion
    }
}

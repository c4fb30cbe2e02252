using Sage.SQL.Common;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	/// <summary>
	/// A stored report with its file, tags, groups, metadata and the roles allowed to see it.
	/// </summary>
	public class ReportDefinition
	{
        public Guid? ID { get; set; }

        /// <summary>
        /// AttachmentId
        /// </summary>
        public Guid? AttachmentId { get; set; }

		public string Description { get; set; }
		
		public string Instructions { get; set; }
		
		public string Name { get; set; }

		public string CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }
		
		public string FileName { get; set; }

        public Guid? TaskId { get; set; }

        /// <summary>
        /// Tags list
        /// </summary>
        public List<string> Tags { get; set; }

        /// <summary>
        /// Groups list
        /// </summary>
        public List<ReportGroupDTO> Groups { get; set; }

        /// <summary>
        /// Metadata list
        /// </summary>
        public List<ReportMetadataDTO> Metadata { get; set; }

        /// <summary>
        /// IsFavorite is to determine the IsFavorite MetaData
        /// </summary>
        public bool IsFavorite { get; set; }

		/// <summary>
		/// Sent back on save or delete so a concurrent change can be detected.
		/// </summary>
		public byte[] RowVersion { get; set; }

		public List<RoleDTO> Roles { get; set; }
	}
}

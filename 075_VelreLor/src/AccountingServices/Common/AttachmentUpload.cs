using System.Collections.Generic;
using Sage.SQL.Common;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Data for an attachment upload
    /// </summary>
    public class AttachmentUpload
    {
        /// <summary>
        /// Backing field for Metadata, which is created lazily.
        /// </summary>
        private IList<Sage.SQL.Common.MetaData> _metadata;

        /// <summary>
        /// File contents
        /// </summary>
        public byte[] Contents { get; set; }

        /// <summary>
        /// File name
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Local file name
        /// </summary>
        public string LocalFileName { get; set; }

        /// <summary>
        /// Media type
        /// </summary>
        public string MediaType { get; set; }

        /// <summary>
        /// Additional metadata, created on first use
        /// </summary>
        public IList<Sage.SQL.Common.MetaData> Metadata
        {
            // Reading never returns null, so callers can add to it directly; assigning null resets
            // it to a new empty list on the next read.
            get { return _metadata ?? (_metadata = new List<Sage.SQL.Common.MetaData>()); }
            set { _metadata = value; }
        }

        /// <summary>
        /// Thumbnail image
        /// </summary>
        public byte[] Thumbnail { get; set; }
    }
}

/*
 * Pairs an attachment id with a collection of MetaData entries. The collection is null until a
 * caller sets it.
 */
using Sage.SQL.Common;
using System;
using System.Collections.Generic;
using System.Web;

namespace VelreLor.Mobile.WebAPI.Models.Common
{
    public class AttachmentMetadataCriteria
    {
        public Guid AttachmentId { get; set; }
        [CLSCompliant(false)]
        public ICollection<MetaData> Metadata { get; set; }
    }
}

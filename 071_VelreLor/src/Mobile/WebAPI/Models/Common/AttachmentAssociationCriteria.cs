/*
 * Carries an attachment id together with a row id and a TableEnumeration value, as plain settable
 * properties.
 */
using System;
using System.Web;
using Sage.ALLAREL.dbo;

namespace VelreLor.Mobile.WebAPI.Models.Common
{
    public class AttachmentAssociationCriteria
    {
        public Guid AttachmentId { get; set; }
        public string RowId { get; set; }
        [CLSCompliant(false)]
        public TableEnumeration Table { get; set; }
    }
}

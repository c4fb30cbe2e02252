/*
 * Entity holding a report's filter logic text and its visibility, linked to the report by
 * ReportId.
 */
using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models
{
    [Entity(EntityProviderKey.Dictionary.TelteraReportFilter)]
    public class ReportFilter : Entity
    {
        #region Properties
        private string _logic;
        [HashCodeMember]
        [EntityMember]
        public string Logic
        {
            // Returned trimmed, and null stays null; the stored value keeps any whitespace it was
            // given.
            get { return _logic?.Trim(); }
            set { _logic = value; }
        }

        private bool _visible;
        [EntityMember]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        private Guid _reportId;
        [EntityMember]
        public Guid ReportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }
        #endregion

        public override void ResetId()
        {
            // Clears the ids kept by the base, then sets ReportId to Guid.Empty, since the field
            // is not nullable.
            base.ResetId();
            ReportId = Guid.Empty;
        }
    }
}

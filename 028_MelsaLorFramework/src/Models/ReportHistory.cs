/*
 * Entity storing one saved copy of a report: its id, name, description, definition text and
 * version number, plus status and access values.
 */
using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// This class contains the report history information, which is stored in a new report history table.
    /// </summary>
    [Entity(EntityProviderKey.Dictionary.TelteraReportHistory)]
    public class ReportHistory : Entity
    {
        #region Properties
        private Guid _reportId;
        [EntityMember]
        public Guid ReportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }
        private string _reportName;
        [EntityMember]
        public string ReportName
        {
            // ReportName, Description, Definition and Status are returned trimmed, so leading or
            // trailing whitespace never reaches callers; null stays null.
            get { return _reportName?.Trim(); }
            set { _reportName = value; }
        }

        private string _description;
        [EntityMember]
        public string Description
        {
            get { return _description?.Trim(); }
            set { _description = value; }
        }

        private string _definition;
        [EntityMember]
        public string Definition
        {
            get { return _definition?.Trim(); }
            set { _definition = value; }
        }

        /// <summary>The version of the report this history row keeps.</summary>
        [EntityMember]
        public int Version { get; set; }

        /// <summary>
        /// Status, Inaccessible and AccessPriority carry no EntityMember attribute, unlike the
        /// properties above them.
        /// </summary>
        private string _status;
        public string Status
        {
            get { return _status?.Trim(); }
            set { _status = value; }
        }

        private bool _isInaccessible;
        /// <summary>
        /// Exposed as Inaccessible although its backing field is _isInaccessible.
        /// </summary>
        public bool Inaccessible
        {
            get { return _isInaccessible; }
            set { _isInaccessible = value; }
        }
        private int _accessPriority;
        public int AccessPriority
        {
            get { return _accessPriority; }
            set { _accessPriority = value; }
        }
        #endregion
    }
}

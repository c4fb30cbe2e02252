/*
 * Groups the fields of one copy result: success and edit flags, a list of ModelError entries,
 * source and new Guids, a tenant string, a message, a sub-report flag, a destination name and a
 * type string. Every member is a plain property over a private field with no validation, so any
 * mix of values can be set.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class CopyStatus
    {
        public CopyStatus()
        {
        }
        private bool _status;

        public bool Status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        private bool _isEdit;

        public bool IsEdit
        {
            get { return this._isEdit; }
            set { this._isEdit = value; }
        }

        /// <summary>
        /// Message starts null because the constructor creates no list, so a caller must assign one
        /// before adding entries.
        /// </summary>
        private List<ModelError> _message;

        public List<ModelError> Message
        {
            get { return this._message; }
            set { this._message = value; }
        }

        /// <summary>
        /// NewId and SourceId are non-nullable Guids, so an unset value reads as Guid.Empty rather
        /// than null.
        /// </summary>
        private Guid _newId;

        public Guid NewId
        {
            get { return _newId; }
            set { _newId = value; }
        }

        private Guid _sourceId;

        public Guid SourceId
        {
            get { return this._sourceId; }
            set { this._sourceId = value; }
        }

        /// <summary>
        /// TenantId is a string here, not a Guid like the two ids above, and is stored untrimmed.
        /// </summary>
        private string _tenantId;

        public string TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        private string _copyMessage;

        public string CopyMessage
        {
            get { return this._copyMessage; }
            set { this._copyMessage = value; }
        }

        private bool _hasSubReport;

        public bool HasSubReport
        {
            get { return this._hasSubReport; }
            set { this._hasSubReport = value; }
        }

        private string _destinationName;

        public string DestinationName
        {
            get { return this._destinationName; }
            set { this._destinationName = value; }
        }

        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}

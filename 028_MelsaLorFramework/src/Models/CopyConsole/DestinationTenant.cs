/*
 * Describes one destination: an optional Guid Id, a string TenantId, role and database mapping
 * lists, an Overwrite setting and a LineNumber, all plain properties.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class DestinationTenant
    {
        public DestinationTenant()
        {

        }

        /// <summary>
        /// Id is nullable and reads null when unset, while TenantId is a separate string; nothing
        /// here keeps the two consistent.
        /// </summary>
        private Guid? _id;

        public Guid? Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        private string _tenantId;

        public string TenantId
        {
            get { return this._tenantId; }
            set { this._tenantId = value; }
        }

        /// <summary>
        /// RoleMappings, DatabaseMappings and Overwrite all start null because the empty
        /// constructor creates nothing, so callers must assign them before reading through them.
        /// </summary>
        private List<RoleMapping> _roleMappings;

        public List<RoleMapping> RoleMappings
        {
            get { return this._roleMappings; }
            set { this._roleMappings = value; }
        }

        private List<DatabaseMapping> _databaseMappings;

        public List<DatabaseMapping> DatabaseMappings
        {
            get { return this._databaseMappings; }
            set { this._databaseMappings = value; }
        }

        private Overwrite _overwrite;

        public Overwrite Overwrite
        {
            get { return this._overwrite; }
            set { this._overwrite = value; }
        }

        /// <summary>
        /// LineNumber defaults to 0 and is never range-checked.
        /// </summary>
        private int _lineNumber;

        public int LineNumber
        {
            get { return this._lineNumber; }
            set { this._lineNumber = value; }
        }
    }
}

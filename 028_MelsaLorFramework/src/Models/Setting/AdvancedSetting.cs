using System;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Teltera advanced setting domain object
    /// </summary>
    public class AdvancedSetting
    {
        #region Public properties

        private Guid _id;
        /// <summary>
        /// Identifier
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// Name of entity
        /// </summary>
        public string Name
        {
            // The getter trims while the stored field keeps any surrounding whitespace.
            // Comparisons through the property therefore ignore padding, and null stays null.
            get { return _name != null ? _name.Trim() : _name; }
            set { _name = value; }
        }

        private string _entityValue;
        /// <summary>
        /// Value of entity
        /// </summary>
        public string Value
        {
            // Trimmed on read like Name; a null value is returned unchanged.
            get { return _entityValue != null ? _entityValue.Trim() : _entityValue; }
            set { _entityValue = value; }
        }

        private string _defaultValue;
        /// <summary>
        /// Default value of entity
        /// </summary>
        public string DefaultValue
        {
            // Returned untrimmed, unlike Name and Value.
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        private string _type;
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private Guid? _tenantId;
        /// <summary>
        /// Id of tenant
        /// </summary>
        public Guid? TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        private bool _deleted;
        /// <summary>
        /// Deleted flag
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        private DateTime? _modified;
        /// <summary>
        /// Modified stp
        /// </summary>
        public DateTime? Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        #endregion
    }
}

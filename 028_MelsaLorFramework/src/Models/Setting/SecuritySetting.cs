/*
 * Gathers a tenant's security display settings as a plain data object with no logic. Four settings
 * come in pairs, each with a current value and a default value: the tenant field value, whether
 * the tenant field shows, and whether additive fields are made visible or filterable
 * automatically. Nothing here copies a default into its value, so callers decide when the default
 * applies. TenantId and Modified are nullable, TenantFields stays null until assigned, and the
 * booleans read false until set.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Setting
{
    public class SecuritySetting
    {
        private string _tenantFieldValue;
        private string _tenantFieldDefaultValue;
        private bool _showTenantFieldValue;
        private bool _showTenantFieldDefaultValue;
        private bool _setAdditiveFieldAutoVisibleValue;
        private bool _setAdditiveFieldAutoVisibleDefaultValue;
        private bool _setAdditiveFieldAutoFilterableValue;
        private bool _setAdditiveFieldAutoFilterableDefaultValue;
        private Guid? _tenantId;
        private List<TenantField> _tenantFields;
        private bool _allowShowTenant;
        private DateTime? _modifed;

        public string TenantFieldValue
        {
            get { return _tenantFieldValue; }
            set { _tenantFieldValue = value; }
        }

        public string TenantFieldDefaultValue
        {
            get { return _tenantFieldDefaultValue; }
            set { _tenantFieldDefaultValue = value; }
        }

        public bool ShowTenantFieldValue
        {
            get { return _showTenantFieldValue; }
            set { _showTenantFieldValue = value; }
        }

        public bool ShowTenantFieldDefaultValue
        {
            get { return _showTenantFieldDefaultValue; }
            set { _showTenantFieldDefaultValue = value; }
        }

        public bool SetAdditiveFieldAutoVisibleValue
        {
            get { return _setAdditiveFieldAutoVisibleValue; }
            set { _setAdditiveFieldAutoVisibleValue = value; }
        }

        public bool SetAdditiveFieldAutoVisibleDefaultValue
        {
            get { return _setAdditiveFieldAutoVisibleDefaultValue; }
            set { _setAdditiveFieldAutoVisibleDefaultValue = value; }
        }

        public bool SetAdditiveFieldAutoFilterableValue
        {
            get { return _setAdditiveFieldAutoFilterableValue; }
            set { _setAdditiveFieldAutoFilterableValue = value; }
        }

        public bool SetAdditiveFieldAutoFilterableDefaultValue
        {
            get { return _setAdditiveFieldAutoFilterableDefaultValue; }
            set { _setAdditiveFieldAutoFilterableDefaultValue = value; }
        }

        public Guid? TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        /// <summary>
        /// The getter hands back the stored list itself, so changes made through it alter this
        /// object's list.
        /// </summary>
        public List<TenantField> TenantFields
        {
            get { return _tenantFields; }
            set { _tenantFields = value; }
        }

        public bool AllowShowTenant
        {
            get { return _allowShowTenant; }
            set { _allowShowTenant = value; }
        }

        public DateTime? Modified
        {
            get { return _modifed; }
            set { _modifed = value; }
        }
        /// <summary>
        /// Unlike the other members this is an auto-property, so it has no named backing field to
        /// set directly.
        /// </summary>
        public bool DisplayFieldAccessFlag { get; set; }
    }
}

using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// ARMProcessingSettings
    /// </summary>
    public class ARMProcessingSettings : EntityBase<Int16>
    {

        /// <summary>
        /// Holds the one value for this settings record.
        /// </summary>
        private struct ARMProcessingSettingsData
        {
            internal string _LastBatch;
        }

        private ARMProcessingSettingsData _data;

        /// <summary>
        /// Primary Key build from one or more fields of class.
        ///</summary>
        public override Int16 PrimaryKey
        {
            // Always returns 0 and the setter ignores the value given, so every instance has the
            // same key and there is one settings row per company.
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// The last Batch ID selected in A/R Processing
        /// </summary>
        public string LastBatch
        {
            get
            {
                return _data._LastBatch;
            }
            // Raises no change notification, so bound views will not refresh when this value
            // changes.
            set
            {
                _data._LastBatch = value;
            }
        }

    }
}

namespace VelreLor.AccountingCore.Entities
{
    using System;

    /// <summary>General AR Trnx settings</summary>
    public class ARTGeneralSettings : EntityBase<System.Int16>
    {
        private struct ARTGeneralSettingsData
        {
            /// <summary>
            /// Unsigned 32-bit, the same width as ARTransactionKey.Run.
            /// </summary>
            internal System.UInt32 _LastRun;
        }

        private ARTGeneralSettings.ARTGeneralSettingsData _data;

        /// <summary>Gets or sets the primary key.</summary>
        /// <value>The primary key.</value>
        public override System.Int16 PrimaryKey
        {
            get 
            {
                // Always 0, because there is a single settings row and the key is constant.
                return 0; 
            }
            // Assignments are ignored and raise no change event.
            set
            {
                // Primary key only applies to original selection
            }
        }

        /// <summary>Run number, reset if daily</summary>
        public System.UInt32 LastRun
        {
            get { return _data._LastRun; }
            set
            {
                _data._LastRun = value;
                this.OnPropertyChanged("LastRun");
            }
        }

        /// <summary>Instantiate a new AR TRNX settings</summary>
        public ARTGeneralSettings() :
            base()
        {
        }
    }
}

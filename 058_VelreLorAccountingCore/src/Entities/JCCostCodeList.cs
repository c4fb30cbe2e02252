namespace VelreLor.AccountingCore.Entities
{
    /// <summary>JCCostCodeList class</summary>
    public class JCCostCodeList : EntityBase<JCJobCostCodeKey>
    {
        /// <summary>CRE Data Values</summary>
        private JCCostCodeListData _data;

        /// <summary>CRE Primary Key Value</summary>
        public override JCJobCostCodeKey PrimaryKey
        {
            //Return Primary Key Value As The Class
            get { return new JCJobCostCodeKey { Job = Job, Extra = Extra, CostCode = CostCode }; }
            //Set Primary Key Values From Class
            set
            {
                // The key is applied one part at a time through the property setters, so listeners
                // get a Job, Extra and CostCode notice before the closing PrimaryKey notice.
                Job = value.Job;
                Extra = value.Extra;
                CostCode = value.CostCode;
                // The combined PrimaryKey notice comes only after all three parts are set, so a
                // listener that reads the key on this notice sees the complete new key.
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>Gets or sets the Job</summary>
        public string Job
        {
            get
            {
                // The getter returns null until a value is set, since a string field in a new
                // struct starts as null.
                return _data.Job;
            }
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        /// <summary>Gets or sets the Extra</summary>
        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        /// <summary>Gets or sets the CostCode</summary>
        public string CostCode
        {
            get
            {
                return _data.CostCode;
            }
            set
            {
                _data.CostCode = value;
                OnPropertyChanged("CostCode");
            }
        }

        /// <summary>Gets or sets the Description</summary>
        public string Description
        {
            get
            {
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>Gets or sets the GroupCostCode</summary>
        public bool GroupCostCode
        {
            get
            {
                return _data.GroupCostCode;
            }
            set
            {
                _data.GroupCostCode = value;
                OnPropertyChanged("GroupCostCode");
            }
        }

        /// <summary>Gets or sets the Status</summary>
        public short Status
        {
            get
            {
                return _data.Status;
            }
            set
            {
                // Status is stored as given, and any short value is accepted here.
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>CRE Data Structure Containing Properties</summary>
        private struct JCCostCodeListData
        {
            /// <summary>
            /// Job, Extra and CostCode here are the same three values that make up
            /// JCJobCostCodeKey, and the key is rebuilt from them on each read.
            /// </summary>
            internal string Job;
            internal string Extra;
            internal string CostCode;
            internal string Description;
            internal bool GroupCostCode;
            internal short Status;
        }
    }
}

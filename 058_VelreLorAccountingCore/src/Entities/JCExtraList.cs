namespace VelreLor.AccountingCore.Entities
{
    /// <summary>JCExtraList class</summary>
    public class JCExtraList : EntityBase<JCJobExtraKey>
    {
        /// <summary>CRE Data Values</summary>
        private JCExtraListData _data;

        /// <summary>CRE Primary Key Value</summary>
        public override JCJobExtraKey PrimaryKey
        {
            //Return Primary Key Value As The Class
            get { return new JCJobExtraKey { Job = Job, Extra = Extra }; }
            //Set Primary Key Values From Class
            set
            {
                // Job is set before Extra, so a listener on the Job notice still sees the old
                // Extra.
                Job = value.Job;
                Extra = value.Extra;
                // The PrimaryKey notice follows the Job and Extra notices, so the key read here
                // holds both new parts.
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>Gets or sets the Job</summary>
        public string Job
        {
            get
            {
                // The key getter builds a new JCJobExtraKey on each read, so changing that
                // returned object leaves this record unchanged.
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

        /// <summary>Gets or sets the Status</summary>
        public short Status
        {
            get
            {
                return _data.Status;
            }
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>CRE Data Structure Containing Properties</summary>
        private struct JCExtraListData
        {
            /// <summary>
            /// Job and Extra together form the primary key of this record.
            /// </summary>
            internal string Job;
            internal string Extra;
            internal string Description;
            internal short Status;
        }
    }
}

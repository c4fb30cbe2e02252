/*
 * Change-notifying entity holding a job index, a job string, a Master_Job_Contact_List string and
 * a timestamp in a private struct. It is keyed by Job_Index alone, through a key object rebuilt on
 * each read of PrimaryKey.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJJobJCLIdKey
    {
        public double Job_Index { get; set; }
    }


    public class PJJobJCLId : EntityBase<PJJobJCLIdKey>
    {
        struct PJJobJCLIdData
        {
            internal double Job_Index;
            internal string Job;
            internal string Master_Job_Contact_List;
            internal DateTime DateTimeStamp;
        }
        PJJobJCLIdData _data;

        public override PJJobJCLIdKey PrimaryKey
        {
            get { return new PJJobJCLIdKey() { Job_Index = Job_Index }; }
            set
            {
                // Sets through Job_Index, so the Job_Index event fires and then PrimaryKey's. A
                // null key throws NullReferenceException before any change.
                Job_Index = value.Job_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Job_Index
        {
            get { return _data.Job_Index; }
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
            }
        }

        public string Job
        {
            get { return _data.Job; }
            set
            {
                // Job and Job_Index are stored independently. Setting one does not update the
                // other.
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        public string Master_Job_Contact_List
        {
            get { return _data.Master_Job_Contact_List; }
            set
            {
                _data.Master_Job_Contact_List = value;
                OnPropertyChanged("Master_Job_Contact_List");
            }
        }

        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
    }
}

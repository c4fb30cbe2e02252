/*
 * A job header entity that also supports IEditableObject edit transactions. Column values sit in a
 * private struct. BeginEdit copies that struct into a backup, CancelEdit copies it back, and
 * EndEdit discards the backup. The _inTxn flag guards each step, so calls made outside an open
 * edit do nothing. Struct assignment copies every field, so setters called during the edit leave
 * the backup untouched.
 */
using System;
using System.ComponentModel;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRHeaderJob : EntityBase<PJFRHeaderJobKey>, IEditableObject
    {
        /// <summary>The indexes the repository reads by, numbered as the data mapper's GetKeyFields numbers them.</summary>
        public enum KeyNum
        {
            PJFRHeaderJob = 0,
            IndexKey_Job = 1
        }

        struct PJFRHeaderJobData
        {
            internal double JobIndex;
            internal string Job;
            internal string Description;
            internal string JobName;
            internal short Status;
            internal bool DualJob;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
        /// <summary>
        /// _backupData only means something while _inTxn is true; EndEdit resets it to defaults.
        /// </summary>
        PJFRHeaderJobData _data, _backupData;
        bool _inTxn = false;

        public override PJFRHeaderJobKey PrimaryKey
        {
            get { return new PJFRHeaderJobKey() { JobIndex = JobIndex }; }
            set
            {
                JobIndex = value.JobIndex;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double JobIndex
        {
            get { return _data.JobIndex; }
            set
            {
                _data.JobIndex = value;
                OnPropertyChanged("JobIndex");
            }
        }

        public string Job
        {
            get { return _data.Job; }
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        public string Description
        {
            get { return _data.Description; }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public string JobName
        {
            get { return _data.JobName; }
            set
            {
                _data.JobName = value;
                OnPropertyChanged("JobName");
            }
        }

        public short Status
        {
            get { return _data.Status; }
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        public bool DualJob
        {
            get { return _data.DualJob; }
            set
            {
                _data.DualJob = value;
                OnPropertyChanged("DualJob");
            }
        }

        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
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

        public void BeginEdit()
        {
            // A second BeginEdit while an edit is open is ignored. The snapshot stays the one from
            // the first call, and CancelEdit rolls back to it.
            if (!_inTxn)
            {
                _backupData = _data;
                _inTxn = true;
            }
        }
        public void CancelEdit()
        {
            if (_inTxn)
            {
                // Restores the fields directly, bypassing the setters, so no property-changed
                // events fire for the rolled-back values. Bound views keep showing the edited
                // values until they refresh.
                _data = _backupData;
                _inTxn = false;
            }
        }
        public void EndEdit()
        {
            if (_inTxn)
            {
                // Resets the snapshot to default values. Changes made since BeginEdit are kept.
                _backupData = new PJFRHeaderJobData();
                _inTxn = false;
            }
        }
    }
}

/*
 * Holds submittal counts for one job (total, submitted and approved) keyed by JobIndex, plus
 * operator and timestamp fields. Each property reads and writes a field of the private struct
 * _data, then calls OnPropertyChanged with a property name.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalTotalsByJob : EntityBase<double>
    {
        private PJDSubmittalTotalsByJobData _data;

        public override double PrimaryKey
        {
            get
            {
                return _data.JobIndex;
            }
            set
            {
                // PrimaryKey and JobIndex share _data.JobIndex. Setting PrimaryKey to 12 makes
                // JobIndex read 12, but only the PrimaryKey notification is raised; setting
                // JobIndex likewise raises only JobIndex.
                _data.JobIndex = value;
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

        /// <summary>
        /// The counts are ushort (0 to 65535), and nothing here keeps NumberApproved at or below
        /// NumberSubmitted or NumberofSubmittal.
        /// </summary>
        public ushort NumberofSubmittal
        {
            get { return _data.NumberofSubmittal; }
            set
            {
                _data.NumberofSubmittal = value;
                OnPropertyChanged("NumberofSubmittal");
            }
        }

        public ushort NumberSubmitted
        {
            get { return _data.NumberSubmitted; }
            set
            {
                _data.NumberSubmitted = value;
                OnPropertyChanged("NumberSubmitted");
            }
        }

        public ushort NumberApproved
        {
            get { return _data.NumberApproved; }
            set
            {
                _data.NumberApproved = value;
                OnPropertyChanged("NumberApproved");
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
        /// <summary>
        /// Struct defaults apply until a setter runs: zero index and counts, a null OperatorStamp
        /// and a DateTime.MinValue stamp.
        /// </summary>
        private struct PJDSubmittalTotalsByJobData
        {
            internal double JobIndex;
            internal ushort NumberofSubmittal;
            internal ushort NumberSubmitted;
            internal ushort NumberApproved;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
    }
}

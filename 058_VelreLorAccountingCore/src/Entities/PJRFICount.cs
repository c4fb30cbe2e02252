/*
 * RFI count entity whose key is a bare double rather than a key class, so PrimaryKey hands the
 * value back directly with no object to build. Its fields sit in a private struct behind
 * change-notifying setters.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJRFICount : EntityBase<double>
    {
        struct PJRFICountData
        {
            internal double JobIndex;
            internal double RFIIndex;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
        PJRFICountData _data;

        public override double PrimaryKey
        {
            // PrimaryKey and RFIIndex read and write the same field, _data.RFIIndex. Each setter
            // raises only its own name, so a listener on one misses changes made through the
            // other. For example, setting PrimaryKey to 5 makes RFIIndex read 5 with no RFIIndex
            // event.
            get { return _data.RFIIndex; }
            set
            {
                _data.RFIIndex = value;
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

        public double RFIIndex
        {
            get { return _data.RFIIndex; }
            set
            {
                _data.RFIIndex = value;
                OnPropertyChanged("RFIIndex");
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
    }
}

/*
 * Stores a payroll index, a field report index and a timestamp as one private struct behind
 * change-notifying properties. PrimaryKey reads and writes only Payroll_Index, through a key
 * object created anew on each get.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRPayrollTimeCountKey
    {
        public double Payroll_Index { get; set; }
    }

    public class PJFRPayrollTimeCount : EntityBase<PJFRPayrollTimeCountKey>
    {
        /// <summary>
        /// Holding the three columns in a struct keeps them in a single value field, defaulting to
        /// zeros and DateTime.MinValue.
        /// </summary>
        struct PJFRPayrollTimeCountData
        {
            internal double Payroll_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRPayrollTimeCountData _data;

        public override PJFRPayrollTimeCountKey PrimaryKey
        {
            get { return new PJFRPayrollTimeCountKey() { Payroll_Index = Payroll_Index }; }
            set
            {
                // The Payroll_Index setter runs here, so its event precedes PrimaryKey's. A null
                // key throws NullReferenceException before any write.
                Payroll_Index = value.Payroll_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Payroll_Index
        {
            get { return _data.Payroll_Index; }
            set
            {
                // A direct set raises only Payroll_Index, not PrimaryKey.
                _data.Payroll_Index = value;
                OnPropertyChanged("Payroll_Index");
            }
        }

        public double Field_Report_Index
        {
            get { return _data.Field_Report_Index; }
            set
            {
                _data.Field_Report_Index = value;
                OnPropertyChanged("Field_Report_Index");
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

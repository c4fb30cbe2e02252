/*
 * Holds a labor index, a field report index and a timestamp in one private struct, behind
 * properties that raise a change event named after themselves. PrimaryKey wraps Labor_Index in a
 * new PJFRLaborCountKey on each read and unwraps it on write.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// No Equals override, so key objects compare by reference; compare Labor_Index values instead.
    /// </summary>
    public class PJFRLaborCountKey
    {
        public double Labor_Index { get; set; }
    }

    public class PJFRLaborCount : EntityBase<PJFRLaborCountKey>
    {
        struct PJFRLaborCountData
        {
            internal double Labor_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRLaborCountData _data;

        public override PJFRLaborCountKey PrimaryKey
        {
            get { return new PJFRLaborCountKey() { Labor_Index = Labor_Index }; }
            set
            {
                // Routes through the Labor_Index setter, so that event fires before PrimaryKey's.
                // A null key throws NullReferenceException before any change.
                Labor_Index = value.Labor_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Labor_Index
        {
            get { return _data.Labor_Index; }
            set
            {
                _data.Labor_Index = value;
                OnPropertyChanged("Labor_Index");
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

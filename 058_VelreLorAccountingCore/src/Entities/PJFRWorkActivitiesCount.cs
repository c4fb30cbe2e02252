/*
 * Keeps a work activity index, a field report index and a timestamp in a private struct behind
 * properties that raise a named change event on every set. PrimaryKey exposes Wrk_Activity_Index
 * as a separate key object.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRWorkActivitiesCountKey
    {
        /// <summary>
        /// With no Equals override, key objects compare by reference; compare Wrk_Activity_Index
        /// values instead.
        /// </summary>
        public double Wrk_Activity_Index { get; set; }
    }


    public class PJFRWorkActivitiesCount : EntityBase<PJFRWorkActivitiesCountKey>
    {
        struct PJFRWorkActivitiesCountData
        {
            internal double Wrk_Activity_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRWorkActivitiesCountData _data;

        public override PJFRWorkActivitiesCountKey PrimaryKey
        {
            get { return new PJFRWorkActivitiesCountKey() { Wrk_Activity_Index = Wrk_Activity_Index }; }
            set
            {
                // Routes through the Wrk_Activity_Index setter, so its event precedes
                // PrimaryKey's. A null key throws NullReferenceException before any write.
                Wrk_Activity_Index = value.Wrk_Activity_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Wrk_Activity_Index
        {
            get { return _data.Wrk_Activity_Index; }
            set
            {
                // A direct set raises only this property's event, not PrimaryKey.
                _data.Wrk_Activity_Index = value;
                OnPropertyChanged("Wrk_Activity_Index");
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

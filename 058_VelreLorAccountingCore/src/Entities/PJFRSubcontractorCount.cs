/*
 * Wraps a subcontractor index, a field report index and a timestamp in a private struct, and
 * raises a named change event from every setter. PrimaryKey exposes Subcontractor_Index as a
 * separate key object, built fresh per read and unpacked per write.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRSubcontractorCountKey
    {
        /// <summary>
        /// This key class has no Equals override, so two key objects with equal indexes compare
        /// unequal; compare the double values instead.
        /// </summary>
        public double Subcontractor_Index { get; set; }
    }

    public class PJFRSubcontractorCount : EntityBase<PJFRSubcontractorCountKey>
    {
        struct PJFRSubcontractorCountData
        {
            internal double Subcontractor_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRSubcontractorCountData _data;

        public override PJFRSubcontractorCountKey PrimaryKey
        {
            get { return new PJFRSubcontractorCountKey() { Subcontractor_Index = Subcontractor_Index }; }
            set
            {
                // Writes via the Subcontractor_Index setter, so listeners get that event and then
                // PrimaryKey's. A null key throws NullReferenceException before any change.
                Subcontractor_Index = value.Subcontractor_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Subcontractor_Index
        {
            get { return _data.Subcontractor_Index; }
            set
            {
                _data.Subcontractor_Index = value;
                OnPropertyChanged("Subcontractor_Index");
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

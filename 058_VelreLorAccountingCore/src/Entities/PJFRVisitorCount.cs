/*
 * Holds a visitor index, a field report index and a timestamp in a private struct, with a change
 * event raised by every setter. PrimaryKey turns Visitor_Index into a new key object on read and
 * copies the key's value back on write.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRVisitorCountKey
    {
        public double Visitor_Index { get; set; }
    }


    public class PJFRVisitorCount : EntityBase<PJFRVisitorCountKey>
    {
        struct PJFRVisitorCountData
        {
            internal double Visitor_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRVisitorCountData _data;

        public override PJFRVisitorCountKey PrimaryKey
        {
            // A fresh key object per read; changing it does not touch this entity.
            get { return new PJFRVisitorCountKey() { Visitor_Index = Visitor_Index }; }
            set
            {
                // Goes through Visitor_Index, raising its event before PrimaryKey's. A null key
                // throws NullReferenceException first.
                Visitor_Index = value.Visitor_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Visitor_Index
        {
            get { return _data.Visitor_Index; }
            set
            {
                // A direct set here raises only Visitor_Index, not PrimaryKey.
                _data.Visitor_Index = value;
                OnPropertyChanged("Visitor_Index");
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

/*
 * Keeps a material index, a field report index and a timestamp in a private struct, each exposed
 * through a property that raises a change event on every set. The key class carries only
 * Material_Index, which PrimaryKey copies out and back in.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRMaterialCountKey
    {
        public double Material_Index { get; set; }
    }

    public class PJFRMaterialCount : EntityBase<PJFRMaterialCountKey>
    {
        struct PJFRMaterialCountData
        {
            internal double Material_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        /// <summary>
        /// Until set, this holds zero indexes and DateTime.MinValue for the stamp.
        /// </summary>
        PJFRMaterialCountData _data;

        public override PJFRMaterialCountKey PrimaryKey
        {
            // A new key object comes back on each read, so mutating it leaves this entity
            // unchanged.
            get { return new PJFRMaterialCountKey() { Material_Index = Material_Index }; }
            set
            {
                // Assigning through Material_Index raises that event and then PrimaryKey's. A null
                // key throws NullReferenceException first.
                Material_Index = value.Material_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Material_Index
        {
            get { return _data.Material_Index; }
            set
            {
                _data.Material_Index = value;
                OnPropertyChanged("Material_Index");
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

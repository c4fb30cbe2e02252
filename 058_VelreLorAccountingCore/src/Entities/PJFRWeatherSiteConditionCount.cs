/*
 * Entity holding a weather index and a field report index in a private struct, built on the
 * notes-and-attachments base. The two indexes and the timestamp notify on change like the other
 * entities do. Links and Notes, however, are auto-properties outside the struct and raise no event
 * when set.
 */
using System;
using System.Collections;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRWeatherSiteConditionCountKey
    {
        public double FR_Weather_Index { get; set; }
    }


    public class PJFRWeatherSiteConditionCount : EntityBaseNotesAndAttachments<PJFRWeatherSiteConditionCountKey>
    {
        struct PJFRWeatherSiteConditionCountData
        {
            internal double FR_Weather_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRWeatherSiteConditionCountData _data;

        public override PJFRWeatherSiteConditionCountKey PrimaryKey
        {
            // A new key object is returned on each read, so editing it leaves this entity
            // unchanged.
            get { return new PJFRWeatherSiteConditionCountKey() { FR_Weather_Index = FR_Weather_Index }; }
            set
            {
                // Runs the FR_Weather_Index setter, so that event fires before PrimaryKey's. A
                // null key throws NullReferenceException before any change.
                FR_Weather_Index = value.FR_Weather_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double FR_Weather_Index
        {
            get { return _data.FR_Weather_Index; }
            set
            {
                _data.FR_Weather_Index = value;
                OnPropertyChanged("FR_Weather_Index");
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

        /// <summary>
        /// Starts null. Nothing here creates the ArrayList, so callers must assign one before
        /// adding links.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Setting Notes does not call OnPropertyChanged, so bound views are not told of the
        /// change.
        /// </summary>
        public override string Notes { get; set; }
    }
}

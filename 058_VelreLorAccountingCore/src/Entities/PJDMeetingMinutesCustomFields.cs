/*
 * Holds a custom-fields record keyed by a plain double rather than by a key object. PrimaryKey and
 * MeetingMinutesIndex read and write the same struct field, so either setter changes both values,
 * but each raises only its own property name.
 */
using System.Collections.Concurrent;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// An object representing the PJDMeetingMinutesCustomFields entity
    /// </summary>
    public class PJDMeetingMinutesCustomFields : EntityBase<double>
    {
        private PJDMeetingMinutesCustomFieldsData _data;

        public override double PrimaryKey
        {
            get { return  _data.MeetingMinutesIndex; }
            // With no value set, both PrimaryKey and MeetingMinutesIndex read 0.
            set { _data.MeetingMinutesIndex = value; OnPropertyChanged("PrimaryKey"); }
        }

        /// <summary>
        /// The MeetingMinutesIndex property of the PJDMeetingMinutesCustomFields entity
        /// </summary>
        public double MeetingMinutesIndex
        {
            get { return this._data.MeetingMinutesIndex; }
            set { this._data.MeetingMinutesIndex = value; OnPropertyChanged("MeetingMinutesIndex"); }
        }

        private struct PJDMeetingMinutesCustomFieldsData
        {
            internal double MeetingMinutesIndex;
        }
    }
}

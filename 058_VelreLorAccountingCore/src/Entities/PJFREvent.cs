/*
 * Models one event record as an observable entity. Most of its values sit in a private struct, and
 * each public property reads from that struct. On set, a property writes to the struct and then
 * raises a change notification carrying the property's own name. The primary key is not stored
 * separately: it is rebuilt from Event_Index on every read and written back into it on set. A
 * static map turns property names into readable labels for error messages. A helper reads that
 * map, rejects null and returns null for names it lacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFREvent : EntityBaseNotesAndAttachments<PJFREventKey>
    {
        /// <summary>
        /// Backing store for every property except Links and Notes. Because it is a struct held in
        /// a field, the setters change it in place on this instance.
        /// </summary>
        private PJFREventData _data;

        public override PJFREventKey PrimaryKey
        {
            // Builds a new key object on every read. Changing Event_Index on a key you got from
            // here does not change this entity; assign a key back to PrimaryKey to apply it.
            get => new PJFREventKey() { Event_Index = Event_Index };
            set
            {
                // Going through the Event_Index setter raises its notification first, then the
                // next line raises one for PrimaryKey, so listeners get two events. A null key
                // throws here before anything changes.
                Event_Index = value.Event_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// This dictionary is used to map the name of a property to
        /// the string consumers should be attached for each property.
        /// </summary>
        /// <remarks>
        /// consuming code should use this method instead of the dictionary itself. This will
        /// protect against one of the main risks of this strategy should the name of a property
        /// change.
        /// </remarks>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary =
            new Dictionary<string, string>()
            {
                { nameof(Event_Index), "Event Index"},
                { nameof(Field_Report_Index), "Field Report Index"},
                { nameof(FR_Event_Type), "Event Type"},
                { nameof(From_Time), "From Time"},
                { nameof(To_Time), "To Time"},
                { nameof(Equipment), "Equipment" },
                { nameof(Equipment_Description), "Equipment Description" },
                { nameof(FR_EVT_UD_Txt), "Custom Text" },
                { nameof(FR_EVT_UD_Dt), "Custom Date" },
                { nameof(FR_EVT_UD_Chk), "Custom Checkbox" },
                { nameof(FR_EVT_UD_Num), "Custom Number" },
                { nameof(Operator_Stamp), "Operator Stamp"},
                { nameof(Row_ID), "Row ID" },
                { nameof(Row_Version), "Row Version" },
            };
        
        /// <summary>
        /// Get a "human readable" version of a property name. This is different
        /// from the display name. Display name is intended for a UI facing consumer.
        /// "Human readable" primarily exists for error messages.
        /// </summary>
        /// <param name="propertyName">A machine friendly view of the name of a property.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Dictionary lookups throw on a null key anyway. Checking first makes the exception
            // name this parameter.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }
                                 
            // A name with no entry leaves result at its default, so the method returns null
            // instead of throwing. For example, "DateTimeStamp", "Links" and "Notes" have no entry
            // and yield null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var result);

            return result;
        }

        #region Private types

        /// <summary>
        /// Has one field per notifying property, including DateTimeStamp, which has no label in the
        /// description map.
        /// </summary>
        private struct PJFREventData
        {
            internal double Event_Index;
            internal double Field_Report_Index;
            internal string FR_Event_Type;
            /// <summary>
            /// From_Time and To_Time are plain text. Nothing here parses them or checks that
            /// From_Time comes before To_Time.
            /// </summary>
            internal string From_Time;
            internal string To_Time;
            internal string Equipment;
            internal string Equipment_Description;
            internal string FR_EVT_UD_Txt;
            /// <summary>
            /// Only the custom date is nullable. An unset custom checkbox reads false and an unset
            /// custom number reads 0.
            /// </summary>
            internal DateTime? FR_EVT_UD_Dt;
            internal bool FR_EVT_UD_Chk;
            internal double FR_EVT_UD_Num;
            internal string Operator_Stamp;
            /// <summary>
            /// Reads as DateTime.MinValue until it is assigned.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Event_Index is the only part of PrimaryKey, yet setting it directly raises a
        /// notification only for Event_Index, not for PrimaryKey.
        /// </summary>
        [PervasiveIdentifier("EVID")]
        public double Event_Index
        {
            get => _data.Event_Index;
            set
            {
                _data.Event_Index = value;
                OnPropertyChanged(nameof(Event_Index));
            }
        }

        [PervasiveIdentifier("EVFRID")]
        public double Field_Report_Index
        {
            get => _data.Field_Report_Index;
            set
            {
                _data.Field_Report_Index = value;
                OnPropertyChanged(nameof(Field_Report_Index));
            }
        }
        
        [PervasiveIdentifier("EVTYPE")]
        public string FR_Event_Type
        {
            get => _data.FR_Event_Type;
            set
            {
                _data.FR_Event_Type = value;
                OnPropertyChanged(nameof(FR_Event_Type));
            }
        }

        [PervasiveIdentifier("EVFRTME")]
        public string From_Time
        {
            get => _data.From_Time;
            set
            {
                _data.From_Time = value;
                OnPropertyChanged(nameof(From_Time));
            }
        }

        [PervasiveIdentifier("EVTOTME")]
        public string To_Time
        {
            get => _data.To_Time;
            set
            {
                _data.To_Time = value;
                OnPropertyChanged(nameof(To_Time));
            }
        }

        [PervasiveIdentifier("EVEQUIP")]
        public string Equipment
        {
            get => _data.Equipment;
            set
            {
                _data.Equipment = value;
                OnPropertyChanged(nameof(Equipment));
            }
        }

        [PervasiveIdentifier("EVEQDES")]
        public string Equipment_Description
        {
            get => _data.Equipment_Description;
            set
            {
                _data.Equipment_Description = value;
                OnPropertyChanged(nameof(Equipment_Description));
            }
        }

        [PervasiveIdentifier("EVCUST1")]
        public string FR_EVT_UD_Txt
        {
            get => _data.FR_EVT_UD_Txt;
            set
            {
                _data.FR_EVT_UD_Txt = value;
                OnPropertyChanged(nameof(FR_EVT_UD_Txt));
            }
        }

        [PervasiveIdentifier("EVCUST2")]
        public DateTime? FR_EVT_UD_Dt
        {
            get => _data.FR_EVT_UD_Dt;
            set
            {
                _data.FR_EVT_UD_Dt = value;
                OnPropertyChanged(nameof(FR_EVT_UD_Dt));
            }
        }

        [PervasiveIdentifier("EVCUST3")]
        public bool FR_EVT_UD_Chk
        {
            get => _data.FR_EVT_UD_Chk;
            set
            {
                _data.FR_EVT_UD_Chk = value;
                OnPropertyChanged(nameof(FR_EVT_UD_Chk));
            }
        }

        [PervasiveIdentifier("EVCUST4")]
        public double FR_EVT_UD_Num
        {
            get => _data.FR_EVT_UD_Num;
            set
            {
                _data.FR_EVT_UD_Num = value;
                OnPropertyChanged(nameof(FR_EVT_UD_Num));
            }
        }

        [PervasiveIdentifier("EVSTMP")]
        public string Operator_Stamp
        {
            get => _data.Operator_Stamp;
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged(nameof(Operator_Stamp));
            }
        }

        [PervasiveIdentifier("EVDSTMP")]
        public override DateTime DateTimeStamp
        {
            get => _data.DateTimeStamp;
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        [PervasiveIdentifier("EVRWID")]
        public override string Row_ID
        {
            get => _data.Row_ID;
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged(nameof(Row_ID));
            }
        }

        [PervasiveIdentifier("EVRWVR")]
        public string Row_Version
        {
            get => _data.Row_Version;
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged(nameof(Row_Version));
            }
        }

        /// <summary>
        /// Links and Notes are auto-properties outside the struct, and setting them raises no
        /// change notification.
        /// </summary>
        public override ArrayList Links { get; set; }

        public override string Notes { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFREvent"/> object.
        /// </summary>
        public PJFREvent()
        {
        }

        #endregion
    }
}

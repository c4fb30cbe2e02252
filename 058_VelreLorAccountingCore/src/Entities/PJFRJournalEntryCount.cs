/*
 * Entity pairing a journal entry index with a field report index, plus a timestamp, all held in
 * one private struct. Its key is a small class holding only Journal_Entry_Index. PrimaryKey builds
 * one on read and copies its value through the Journal_Entry_Index setter on write, so a write
 * raises Journal_Entry_Index and then PrimaryKey.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRJournalEntryCountKey
    {
        public double Journal_Entry_Index { get; set; }
    }


    public class PJFRJournalEntryCount : EntityBase<PJFRJournalEntryCountKey>
    {
        /// <summary>The indexes the repository reads by, numbered as the data mapper's GetKeyFields numbers them.</summary>
        public enum KeyNum
        {
            PJFRJournalEntryCount = 0,
            /// <summary>
            /// The values are not consecutive. Each must equal the number the mapper assigns, so
            /// editing one changes which index a read uses.
            /// </summary>
            IndexKey_FieldReport = 9
        }

        struct PJFRJournalEntryCountData
        {
            internal double Journal_Entry_Index;
            internal double Field_Report_Index;
            internal DateTime DateTimeStamp;
        }
        PJFRJournalEntryCountData _data;

        public override PJFRJournalEntryCountKey PrimaryKey
        {
            get { return new PJFRJournalEntryCountKey() { Journal_Entry_Index = Journal_Entry_Index }; }
            set
            {
                // A null key throws NullReferenceException here before any field changes.
                Journal_Entry_Index = value.Journal_Entry_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Journal_Entry_Index
        {
            get { return _data.Journal_Entry_Index; }
            set
            {
                // Setting this property directly raises only its own event, not PrimaryKey.
                _data.Journal_Entry_Index = value;
                OnPropertyChanged("Journal_Entry_Index");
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

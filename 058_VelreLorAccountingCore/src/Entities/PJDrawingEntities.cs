/*
 * Defines a drawing record and its single-index key as a change-notifying entity. Every column
 * lives in one private struct, and each public property reads or writes its own field of that
 * struct and then raises a property-changed event named after itself. The key object is built
 * fresh on each read of PrimaryKey and taken apart on write, so it holds no state of its own. A
 * new instance starts from the struct defaults: zero numbers, null strings and dates, false flags,
 * and DateTime.MinValue for DateTimeStamp.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// This class has no Equals or GetHashCode override, so two key objects with the same
    /// Drawing_Index compare unequal by reference. Compare the Drawing_Index values instead.
    /// </summary>
    public class PJDrawingKey
    {
        public double Drawing_Index { get; set; }
    }


    /// <summary>
    /// Identity comes from Drawing_Index alone. The setters never compare old and new values, so
    /// assigning the value a property already holds still raises its event.
    /// </summary>
    public class PJDrawing : EntityBase<PJDrawingKey>
    {
        /// <summary>
        /// Holding every column in one struct keeps the entity's whole state in a single field. No
        /// other member of the class stores column data.
        /// </summary>
        struct PJDrawingData
        {
            internal double Drawing_Index;
            internal double Job_Index;
            internal string Discipline;
            internal string Number;
            internal string Number_Sort_Key;
            internal string Draw_Revision;
            internal string Draw_Revision_Sort_Key;
            internal string Sketch;
            internal string Sketch_Sort_Key;
            internal DateTime? Date;
            internal string Drawing_Title;
            internal bool Current;
            internal string Comments;
            internal bool Cost_Impact;
            internal string Amount;
            internal bool Schedule_Impact;
            internal string Time;
            internal string Source_Type;
            internal string Source_Number;
            internal DateTime? Source_Date;
            internal DateTime? Source_Received_Date;
            internal ushort Percent_Complete;
            internal string Status;
            internal DateTime? Status_Date;
            internal bool Approved;
            internal DateTime? Approved_Date;
            internal string Size;
            internal string Scale;
            internal string Area;
            internal string Misc_1;
            internal string Misc_2;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
        /// <summary>
        /// The only backing store. It stays default(PJDrawingData) until setters run, so string
        /// properties return null rather than empty on a new instance.
        /// </summary>
        PJDrawingData _data;

        /// <summary>
        /// The getter returns a new key object on every read. Changing the returned object's
        /// Drawing_Index does not alter this entity; assign a key back to PrimaryKey to change it.
        /// </summary>
        public override PJDrawingKey PrimaryKey
        {
            get { return new PJDrawingKey() { Drawing_Index = Drawing_Index }; }
            set
            {
                // This goes through the Drawing_Index property, so two events fire in order:
                // Drawing_Index, then PrimaryKey. A null key throws NullReferenceException here
                // before anything changes.
                Drawing_Index = value.Drawing_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// This is the same field that PrimaryKey reads. Setting it here raises only Drawing_Index
        /// and not PrimaryKey, so listeners watching PrimaryKey miss changes made this way.
        /// </summary>
        public double Drawing_Index
        {
            get { return _data.Drawing_Index; }
            set
            {
                _data.Drawing_Index = value;
                OnPropertyChanged("Drawing_Index");
            }
        }

        public double Job_Index
        {
            get { return _data.Job_Index; }
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
            }
        }

        public string Discipline
        {
            get { return _data.Discipline; }
            set
            {
                _data.Discipline = value;
                OnPropertyChanged("Discipline");
            }
        }

        public string Number
        {
            get { return _data.Number; }
            set
            {
                _data.Number = value;
                OnPropertyChanged("Number");
            }
        }

        /// <summary>
        /// The sort-key columns are separate fields that are set on their own. Nothing here derives
        /// or updates them when Number, Draw_Revision or Sketch change.
        /// </summary>
        public string Number_Sort_Key
        {
            get { return _data.Number_Sort_Key; }
            set
            {
                _data.Number_Sort_Key = value;
                OnPropertyChanged("Number_Sort_Key");
            }
        }

        public string Draw_Revision
        {
            get { return _data.Draw_Revision; }
            set
            {
                _data.Draw_Revision = value;
                OnPropertyChanged("Draw_Revision");
            }
        }

        public string Draw_Revision_Sort_Key
        {
            get { return _data.Draw_Revision_Sort_Key; }
            set
            {
                _data.Draw_Revision_Sort_Key = value;
                OnPropertyChanged("Draw_Revision_Sort_Key");
            }
        }

        public string Sketch
        {
            get { return _data.Sketch; }
            set
            {
                _data.Sketch = value;
                OnPropertyChanged("Sketch");
            }
        }

        public string Sketch_Sort_Key
        {
            get { return _data.Sketch_Sort_Key; }
            set
            {
                _data.Sketch_Sort_Key = value;
                OnPropertyChanged("Sketch_Sort_Key");
            }
        }

        /// <summary>
        /// Nullable, like every other date column except DateTimeStamp. Null means no value, not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Date
        {
            get { return _data.Date; }
            set
            {
                _data.Date = value;
                OnPropertyChanged("Date");
            }
        }

        public string Drawing_Title
        {
            get { return _data.Drawing_Title; }
            set
            {
                _data.Drawing_Title = value;
                OnPropertyChanged("Drawing_Title");
            }
        }

        public bool Current
        {
            get { return _data.Current; }
            set
            {
                _data.Current = value;
                OnPropertyChanged("Current");
            }
        }

        public string Comments
        {
            get { return _data.Comments; }
            set
            {
                _data.Comments = value;
                OnPropertyChanged("Comments");
            }
        }

        public bool Cost_Impact
        {
            get { return _data.Cost_Impact; }
            set
            {
                _data.Cost_Impact = value;
                OnPropertyChanged("Cost_Impact");
            }
        }

        /// <summary>
        /// Amount, like Time, is held as a string with no parsing or format check. Any text is
        /// accepted, including null and empty.
        /// </summary>
        public string Amount
        {
            get { return _data.Amount; }
            set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public bool Schedule_Impact
        {
            get { return _data.Schedule_Impact; }
            set
            {
                _data.Schedule_Impact = value;
                OnPropertyChanged("Schedule_Impact");
            }
        }

        public string Time
        {
            get { return _data.Time; }
            set
            {
                _data.Time = value;
                OnPropertyChanged("Time");
            }
        }

        public string Source_Type
        {
            get { return _data.Source_Type; }
            set
            {
                _data.Source_Type = value;
                OnPropertyChanged("Source_Type");
            }
        }

        public string Source_Number
        {
            get { return _data.Source_Number; }
            set
            {
                _data.Source_Number = value;
                OnPropertyChanged("Source_Number");
            }
        }

        public DateTime? Source_Date
        {
            get { return _data.Source_Date; }
            set
            {
                _data.Source_Date = value;
                OnPropertyChanged("Source_Date");
            }
        }

        public DateTime? Source_Received_Date
        {
            get { return _data.Source_Received_Date; }
            set
            {
                _data.Source_Received_Date = value;
                OnPropertyChanged("Source_Received_Date");
            }
        }

        /// <summary>
        /// A ushort takes 0 to 65535, and no check holds it to 100. A negative int cannot be
        /// assigned without an explicit cast.
        /// </summary>
        public ushort Percent_Complete
        {
            get { return _data.Percent_Complete; }
            set
            {
                _data.Percent_Complete = value;
                OnPropertyChanged("Percent_Complete");
            }
        }

        public string Status
        {
            get { return _data.Status; }
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        public DateTime? Status_Date
        {
            get { return _data.Status_Date; }
            set
            {
                _data.Status_Date = value;
                OnPropertyChanged("Status_Date");
            }
        }

        public bool Approved
        {
            get { return _data.Approved; }
            set
            {
                _data.Approved = value;
                OnPropertyChanged("Approved");
            }
        }

        public DateTime? Approved_Date
        {
            get { return _data.Approved_Date; }
            set
            {
                _data.Approved_Date = value;
                OnPropertyChanged("Approved_Date");
            }
        }

        public string Size
        {
            get { return _data.Size; }
            set
            {
                _data.Size = value;
                OnPropertyChanged("Size");
            }
        }

        public string Scale
        {
            get { return _data.Scale; }
            set
            {
                _data.Scale = value;
                OnPropertyChanged("Scale");
            }
        }

        public string Area
        {
            get { return _data.Area; }
            set
            {
                _data.Area = value;
                OnPropertyChanged("Area");
            }
        }

        public string Misc_1
        {
            get { return _data.Misc_1; }
            set
            {
                _data.Misc_1 = value;
                OnPropertyChanged("Misc_1");
            }
        }

        public string Misc_2
        {
            get { return _data.Misc_2; }
            set
            {
                _data.Misc_2 = value;
                OnPropertyChanged("Misc_2");
            }
        }

        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Overrides the base member, so code working through EntityBase reads this record's own
        /// stamp. Unlike the other dates it is not nullable and defaults to DateTime.MinValue.
        /// </summary>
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
        /// Overrides the base Row_ID. Row_Version below is a plain property, so code typed as the
        /// base cannot reach it.
        /// </summary>
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }

        public string Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
    }
}

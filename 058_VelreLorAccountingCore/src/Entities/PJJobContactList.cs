/*
 * Job contact list row keyed by two doubles taken together, Job_Index and Contact_Sequence. Every
 * column sits in one private struct behind properties that raise a change event named after
 * themselves. PrimaryKey packs both parts into a new key object on read and writes them back one
 * at a time on write. Listeners therefore see Job_Index, then Contact_Sequence, then PrimaryKey.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PrimaryKey always reads and writes both parts together. Without an Equals override, two key
    /// objects with equal parts still compare unequal by reference.
    /// </summary>
    public class PJJobContactListKey
    {
        public double Job_Index { get; set; }
        public double Contact_Sequence { get; set; }
    }


    public class PJJobContactList : EntityBase<PJJobContactListKey>
    {
        struct PJJobContactListData
        {
            internal double Job_Index;
            internal double Contact_Sequence;
            internal string Contact_ID;
            internal string Title;
            internal string Role;
            internal string Phone;
            internal string Mobile_Phone;
            internal string Fax;
            internal string Spec_Section;
            /// <summary>
            /// Job_Number is a separate string column. Nothing here ties it to Job_Index, so
            /// changing one leaves the other as it was.
            /// </summary>
            internal string Job_Number;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
        /// <summary>
        /// Starts as default(PJJobContactListData): both key parts zero, strings null, and
        /// DateTimeStamp at DateTime.MinValue.
        /// </summary>
        PJJobContactListData _data;

        public override PJJobContactListKey PrimaryKey
        {
            // A new key object is built per read, so mutating it does not alter this row.
            get { return new PJJobContactListKey() { Job_Index = Job_Index, Contact_Sequence = Contact_Sequence }; }
            set
            {
                // Between these two writes the entity briefly holds the new Job_Index with the old
                // Contact_Sequence, and a Job_Index listener sees that mixed pair. A null key
                // throws before either part is set.
                Job_Index = value.Job_Index;
                Contact_Sequence = value.Contact_Sequence;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public double Job_Index
        {
            get { return _data.Job_Index; }
            set
            {
                // Setting a key part directly raises only that part's event. PrimaryKey listeners
                // are not told.
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
            }
        }

        public double Contact_Sequence
        {
            get { return _data.Contact_Sequence; }
            set
            {
                _data.Contact_Sequence = value;
                OnPropertyChanged("Contact_Sequence");
            }
        }

        public string Contact_ID
        {
            get { return _data.Contact_ID; }
            set
            {
                _data.Contact_ID = value;
                OnPropertyChanged("Contact_ID");
            }
        }

        public string Title
        {
            get { return _data.Title; }
            set
            {
                _data.Title = value;
                OnPropertyChanged("Title");
            }
        }

        public string Role
        {
            get { return _data.Role; }
            set
            {
                _data.Role = value;
                OnPropertyChanged("Role");
            }
        }

        public string Phone
        {
            get { return _data.Phone; }
            set
            {
                _data.Phone = value;
                OnPropertyChanged("Phone");
            }
        }

        public string Mobile_Phone
        {
            get { return _data.Mobile_Phone; }
            set
            {
                _data.Mobile_Phone = value;
                OnPropertyChanged("Mobile_Phone");
            }
        }

        public string Fax
        {
            get { return _data.Fax; }
            set
            {
                _data.Fax = value;
                OnPropertyChanged("Fax");
            }
        }

        public string Spec_Section
        {
            get { return _data.Spec_Section; }
            set
            {
                _data.Spec_Section = value;
                OnPropertyChanged("Spec_Section");
            }
        }

        public string Job_Number
        {
            get { return _data.Job_Number; }
            set
            {
                _data.Job_Number = value;
                OnPropertyChanged("Job_Number");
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
        /// Overrides the base Row_ID. Row_Version below does not override anything, so base-typed
        /// code cannot see it.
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

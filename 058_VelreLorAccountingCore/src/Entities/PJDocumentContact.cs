using System;
using System.Collections.Concurrent;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// An object representing the composite key of the PJDocumentContact entity
    /// </summary>
    public class PJDocumentContactKey
    {
        /// <summary>
        /// The Document_Index property of the PJDocumentContact entity
        /// </summary>
        public double Document_Index { get; set; }
        /// <summary>
        /// The Contact_Usage property of the PJDocumentContact entity
        /// </summary>
        public short Contact_Usage { get; set; }
        /// <summary>
        /// The Display_Sequence property of the PJDocumentContact entity
        /// </summary>
        public uint Display_Sequence { get; set; }
    }

    /// <summary>
    /// An object representing the PJDocumentContact entity
    /// </summary>
    public class PJDocumentContact : EntityBase<PJDocumentContactKey>
    {
        /// <summary>
        /// Links a contact to a document. The key is Document_Index, Contact_Usage and
        /// Display_Sequence, so one contact may appear more than once under different usages or
        /// positions.
        /// </summary>
        private PJDocumentContactData _data;

        public override PJDocumentContactKey PrimaryKey
        {
            get
            {
                // A fresh key object is built on each read, so editing it does not change this
                // record; assign PrimaryKey to move the record to a new key.
                return new PJDocumentContactKey()
                {
                    Document_Index = this.Document_Index,
                    Contact_Usage = this.Contact_Usage,
                    Display_Sequence = this.Display_Sequence
                };
            }
            set
            {
                // A null key throws before any field changes. The three parts are copied in key
                // order, each raising its own notice before the PrimaryKey notice.
                this.Document_Index = value.Document_Index;
                this.Contact_Usage = value.Contact_Usage;
                this.Display_Sequence = value.Display_Sequence;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// The Document_Index property of the PJDocumentContact entity
        /// </summary>
        public double Document_Index
        {
            get { return _data.Document_Index; }
            set { _data.Document_Index = value; OnPropertyChanged("Document_Index"); }
        }

        /// <summary>
        /// The Contact_Usage property of the PJDocumentContact entity
        /// </summary>
        public short Contact_Usage
        {
            get { return _data.Contact_Usage; }
            // Contact_Usage is a short, so values are limited to -32768 through 32767 by type.
            set { _data.Contact_Usage = value; OnPropertyChanged("Contact_Usage"); }
        }

        /// <summary>
        /// The Display_Sequence property of the PJDocumentContact entity
        /// </summary>
        public uint Display_Sequence
        {
            get { return _data.Display_Sequence; }
            // Display_Sequence is a uint, so it cannot be negative. Code that subtracts from it
            // wraps to a large value unless it runs in a checked context, for example 0 - 1 gives
            // 4294967295.
            set { _data.Display_Sequence = value; OnPropertyChanged("Display_Sequence"); }
        }

        /// <summary>
        /// The Contact_ID property of the PJDocumentContact entity
        /// </summary>
        public string Contact_ID
        {
            get { return _data.Contact_ID; }
            // Contact_ID is a string and is not part of the key, so the same contact id can be
            // stored under several keys.
            set { _data.Contact_ID = value; OnPropertyChanged("Contact_ID"); }
        }

        /// <summary>
        /// The Job_Index property of the PJDocumentContact entity
        /// </summary>
        public double Job_Index
        {
            get { return _data.Job_Index; }
            // Job_Index is stored on its own and is not part of the key, so it can differ from the
            // job of the document it points to unless callers keep them matched.
            set { _data.Job_Index = value; OnPropertyChanged("Job_Index"); }
        }

        /// <summary>
        /// The Document_Type property of the PJDocumentContact entity
        /// </summary>
        public short Document_Type
        {
            get { return _data.Document_Type; }
            // Document_Type is a short stored separately from the many index fields below; nothing
            // here ties it to which of those indexes is filled.
            set { _data.Document_Type = value; OnPropertyChanged("Document_Type"); }
        }

        /// <summary>
        /// The Transmittal_Index property of the PJDocumentContact entity
        /// </summary>
        public double Transmittal_Index
        {
            get { return _data.Transmittal_Index; }
            // Each document kind has its own index field, all doubles that start at zero. Nothing
            // here requires exactly one of them to be set.
            set { _data.Transmittal_Index = value; OnPropertyChanged("Transmittal_Index"); }
        }

        /// <summary>
        /// The RFI_Index property of the PJDocumentContact entity
        /// </summary>
        public double RFI_Index
        {
            get { return _data.RFI_Index; }
            set { _data.RFI_Index = value; OnPropertyChanged("RFI_Index"); }
        }

        /// <summary>
        /// The Submittal_Index property of the PJDocumentContact entity
        /// </summary>
        public double Submittal_Index
        {
            get { return _data.Submittal_Index; }
            set { _data.Submittal_Index = value; OnPropertyChanged("Submittal_Index"); }
        }

        /// <summary>
        /// The Meeting_Minutes_Index property of the PJDocumentContact entity
        /// </summary>
        public double Meeting_Minutes_Index
        {
            get { return _data.Meeting_Minutes_Index; }
            set { _data.Meeting_Minutes_Index = value; OnPropertyChanged("Meeting_Minutes_Index"); }
        }

        /// <summary>
        /// The Meeting_Minutes_Item_Index property of the PJDocumentContact entity
        /// </summary>
        public double Meeting_Minutes_Item_Index
        {
            get { return _data.Meeting_Minutes_Item_Index; }
            // Item and attendee indexes sit beside Meeting_Minutes_Index, so a link can point to
            // the minutes as a whole, or also to one item or attendee.
            set { _data.Meeting_Minutes_Item_Index = value; OnPropertyChanged("Meeting_Minutes_Item_Index"); }
        }

        /// <summary>
        /// The Meeting_Minutes_Attendee_Index property of the PJDocumentContact entity
        /// </summary>
        public double Meeting_Minutes_Attendee_Index
        {
            get { return _data.Meeting_Minutes_Attendee_Index; }
            set { _data.Meeting_Minutes_Attendee_Index = value; OnPropertyChanged("Meeting_Minutes_Attendee_Index"); }
        }

        /// <summary>
        /// The Drawing_Index property of the PJDocumentContact entity
        /// </summary>
        public double Drawing_Index
        {
            get { return _data.Drawing_Index; }
            set { _data.Drawing_Index = value; OnPropertyChanged("Drawing_Index"); }
        }

        /// <summary>
        /// The Correspondence_ID property of the PJDocumentContact entity
        /// </summary>
        public double Correspondence_ID
        {
            get { return _data.Correspondence_ID; }
            // Despite its name, Correspondence_ID is a double like the other indexes, not a
            // string.
            set { _data.Correspondence_ID = value; OnPropertyChanged("Correspondence_ID"); }
        }

        /// <summary>
        /// The Change_Request_Index property of the PJDocumentContact entity
        /// </summary>
        public double Change_Request_Index
        {
            get { return _data.Change_Request_Index; }
            set { _data.Change_Request_Index = value; OnPropertyChanged("Change_Request_Index"); }
        }

        /// <summary>
        /// The Change_Request_Detail_Index property of the PJDocumentContact entity
        /// </summary>
        public double Change_Request_Detail_Index
        {
            get { return _data.Change_Request_Detail_Index; }
            set { _data.Change_Request_Detail_Index = value; OnPropertyChanged("Change_Request_Detail_Index"); }
        }

        /// <summary>
        /// The Change_Order_Index property of the PJDocumentContact entity
        /// </summary>
        public double Change_Order_Index
        {
            get { return _data.Change_Order_Index; }
            set { _data.Change_Order_Index = value; OnPropertyChanged("Change_Order_Index"); }
        }

        /// <summary>
        /// The Commitment_CO_Index property of the PJDocumentContact entity
        /// </summary>
        public double Commitment_CO_Index
        {
            get { return _data.Commitment_CO_Index; }
            set { _data.Commitment_CO_Index = value; OnPropertyChanged("Commitment_CO_Index"); }
        }

        /// <summary>
        /// The Commitment_CO_Detail_Index property of the PJDocumentContact entity
        /// </summary>
        public double Commitment_CO_Detail_Index
        {
            get { return _data.Commitment_CO_Detail_Index; }
            set { _data.Commitment_CO_Detail_Index = value; OnPropertyChanged("Commitment_CO_Detail_Index"); }
        }

        /// <summary>
        /// The FR_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double FR_Key_Index
        {
            get { return _data.FR_Key_Index; }
            set { _data.FR_Key_Index = value; OnPropertyChanged("FR_Key_Index"); }
        }

        /// <summary>
        /// The Equipment_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Equipment_Key_Index
        {
            get { return _data.Equipment_Key_Index; }
            set { _data.Equipment_Key_Index = value; OnPropertyChanged("Equipment_Key_Index"); }
        }

        /// <summary>
        /// The Event_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Event_Key_Index
        {
            get { return _data.Event_Key_Index; }
            set { _data.Event_Key_Index = value; OnPropertyChanged("Event_Key_Index"); }
        }

        /// <summary>
        /// The Extra_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Extra_Key_Index
        {
            get { return _data.Extra_Key_Index; }
            set { _data.Extra_Key_Index = value; OnPropertyChanged("Extra_Key_Index"); }
        }

        /// <summary>
        /// The Labor_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Labor_Key_Index
        {
            get { return _data.Labor_Key_Index; }
            set { _data.Labor_Key_Index = value; OnPropertyChanged("Labor_Key_Index"); }
        }

        /// <summary>
        /// The Material_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Material_Key_Index
        {
            get { return _data.Material_Key_Index; }
            set { _data.Material_Key_Index = value; OnPropertyChanged("Material_Key_Index"); }
        }

        /// <summary>
        /// The FR_SUB_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double FR_SUB_Key_Index
        {
            get { return _data.FR_SUB_Key_Index; }
            set { _data.FR_SUB_Key_Index = value; OnPropertyChanged("FR_SUB_Key_Index"); }
        }

        /// <summary>
        /// The Visitor_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Visitor_Key_Index
        {
            get { return _data.Visitor_Key_Index; }
            set { _data.Visitor_Key_Index = value; OnPropertyChanged("Visitor_Key_Index"); }
        }

        /// <summary>
        /// The Work_Act_Key_Index property of the PJDocumentContact entity
        /// </summary>
        public double Work_Act_Key_Index
        {
            get { return _data.Work_Act_Key_Index; }
            set { _data.Work_Act_Key_Index = value; OnPropertyChanged("Work_Act_Key_Index"); }
        }

        /// <summary>
        /// The Operator_Stamp property of the PJDocumentContact entity
        /// </summary>
        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            // Spelled Operator_Stamp here, unlike OperatorStamp on the other records, so code that
            // binds by property name must use this spelling.
            set { _data.Operator_Stamp = value; OnPropertyChanged("Operator_Stamp"); }
        }

        /// <summary>
        /// The DateTimeStamp property of the PJDocumentContact entity
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }

        /// <summary>
        /// The Row_ID property of the PJDocumentContact entity
        /// </summary>
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set { _data.Row_ID = value; OnPropertyChanged("Row_ID"); }
        }

        /// <summary>
        /// The Row_Version property of the PJDocumentContact entity
        /// </summary>
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set { _data.Row_Version = value; OnPropertyChanged("Row_Version"); }
        }

        /// <summary>
        /// Backing store for the link; a new record reads zero for every index, null strings and
        /// DateTime.MinValue for the stamp.
        /// </summary>
        private struct PJDocumentContactData
        {
            internal double Document_Index;
            internal short Contact_Usage;
            internal uint Display_Sequence;
            internal string Contact_ID;
            internal double Job_Index;
            internal short Document_Type;
            internal double Transmittal_Index;
            internal double RFI_Index;
            internal double Submittal_Index;
            internal double Meeting_Minutes_Index;
            internal double Meeting_Minutes_Item_Index;
            internal double Meeting_Minutes_Attendee_Index;
            internal double Drawing_Index;
            internal double Correspondence_ID;
            internal double Change_Request_Index;
            internal double Change_Request_Detail_Index;
            internal double Change_Order_Index;
            internal double Commitment_CO_Index;
            internal double Commitment_CO_Detail_Index;
            internal double FR_Key_Index;
            internal double Equipment_Key_Index;
            internal double Event_Key_Index;
            internal double Extra_Key_Index;
            internal double Labor_Key_Index;
            internal double Material_Key_Index;
            internal double FR_SUB_Key_Index;
            internal double Visitor_Key_Index;
            internal double Work_Act_Key_Index;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}

/*
 * Holds one change request record as a change-notifying entity, together with its key class. Every
 * property value except Links and Notes lives in the private struct _data: getters read one field,
 * and setters write it and then pass the property name to OnPropertyChanged. PrimaryKey is rebuilt
 * from Change_Request_Index on each read and written back through that property's setter. The
 * nested KeyNum enum lists numbered index identifiers for the record; no code in this file reads
 * it.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key object carrying only Change_Request_Index. Its parameterless constructor does nothing,
    /// so a new key holds 0 until the index is set, as PrimaryKey does through an object
    /// initializer.
    /// </summary>
    public class PJDCRChangeRequestTabKey
    {
        #region Fields And Properties
        public double Change_Request_Index { get; set; }	
        #endregion

        #region Constructors
        public PJDCRChangeRequestTabKey()
        {
        }
        #endregion
    }

    public class PJDCRChangeRequestTab : EntityBaseNotesAndAttachments<PJDCRChangeRequestTabKey>
    {
        /// <summary>
        /// Index numbers of the change request record (CE) in the project data file.
        /// </summary>
        public enum KeyNum
        {
            /// <summary>
            /// Every member has an explicit value and the values are not consecutive, so a member's
            /// number, not its position in the list, is what it carries; inserting a new member
            /// between others does not shift existing values.
            /// </summary>
            CEIDX = 0,
            Parent_IDX = 31,
            Needing_Revenue_Status_IDX = 32,
            Source_Type_IDX = 33,
            Status_IDX = 34,
            Parent_Alternate = 41,
            Change_Order_Tab_IDX = 46,
            Job_Alt = 47,
            Jobid_Alt = 48,
            CENUM_IDX = 53,
            Jobid_Seq_Alt = 54,
            Parent_IDN = 56,
            Parent_Status_Alternate_IDX = 57,
            Status_Alternate_IDX = 58,
            Change_Order_IDX = 62,
            ChangeRequestTypeIndex = 64,
            CERWID_Index = 91,
            CERWVR_Index = 92,
        }

        #region Fields And Properties
        /// <summary>
        /// Value-type storage for all record fields except Links and Notes. A new entity starts
        /// with 0 in the numeric fields, null in the strings and nullable dates, and
        /// DateTime.MinValue in DateTimeStamp.
        /// </summary>
        private PJDCRChangeRequestTabData _data;

        /// <summary>
        /// Reading returns a new key each time, so edits to the returned object do not reach the
        /// entity. Setting needs a non-null key and results in two OnPropertyChanged calls, first
        /// "Change_Request_Index" and then "PrimaryKey".
        /// </summary>
        public override PJDCRChangeRequestTabKey PrimaryKey
        {
            get
            {
                return new PJDCRChangeRequestTabKey
{
Change_Request_Index = Change_Request_Index,
};
            }
            set
            {
                 Change_Request_Index = value.Change_Request_Index;
OnPropertyChanged("PrimaryKey");
            }
        }

        public double Change_Request_Index
        {
            get
            {
                return _data.Change_Request_Index;
            }
            
            set
            {
                _data.Change_Request_Index = value;
                OnPropertyChanged("Change_Request_Index");
            }
        }

        
        /// <summary>
        /// Type, Status, Prelink_Status, Actual_Revenue_Status and Preapproved_Rev_Status are
        /// stored as short and accept any short value; this class checks none of them against a
        /// list of allowed codes.
        /// </summary>
        public short Type
        {
            get
            {
                return _data.Type;
            }
            
            set
            {
                _data.Type = value;
                OnPropertyChanged("Type");
            }
        }

        
        public string Job
        {
            get
            {
                return _data.Job;
            }
            
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        
        /// <summary>
        /// Kept as a plain double with no check here that it matches any other record's index.
        /// </summary>
        public double Change_Order_Index
        {
            get
            {
                return _data.Change_Order_Index;
            }
            
            set
            {
                _data.Change_Order_Index = value;
                OnPropertyChanged("Change_Order_Index");
            }
        }

        
        public string Number
        {
            get
            {
                return _data.Number;
            }
            
            set
            {
                _data.Number = value;
                OnPropertyChanged("Number");
            }
        }

        
        public string Description
        {
            get
            {
                return _data.Description;
            }
            
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        
        public DateTime? Date
        {
            get
            {
                return _data.Date;
            }

            set
            {
                // Null clears the stored date and any other value is stored unchanged;
                // OnPropertyChanged is called either way, even when the value did not change.
                if(value == null)
                {
                    _data.Date= null;
                }
                else
                    _data.Date=value;
                OnPropertyChanged("Date");
            }
        }

        
        public string Source_Type
        {
            get
            {
                return _data.Source_Type;
            }
            
            set
            {
                _data.Source_Type = value;
                OnPropertyChanged("Source_Type");
            }
        }

        
        public string Source_Type_Number
        {
            get
            {
                return _data.Source_Type_Number;
            }
            
            set
            {
                _data.Source_Type_Number = value;
                OnPropertyChanged("Source_Type_Number");
            }
        }

        
        public string Schedule_Impact
        {
            get
            {
                return _data.Schedule_Impact;
            }
            
            set
            {
                _data.Schedule_Impact = value;
                OnPropertyChanged("Schedule_Impact");
            }
        }

        
        public string Scope
        {
            get
            {
                return _data.Scope;
            }
            
            set
            {
                _data.Scope = value;
                OnPropertyChanged("Scope");
            }
        }

        
        public short Status
        {
            get
            {
                return _data.Status;
            }
            
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        
        /// <summary>
        /// Prelink_Status is stored independently of Status; setting one leaves the other
        /// untouched.
        /// </summary>
        public short Prelink_Status
        {
            get
            {
                return _data.Prelink_Status;
            }
            
            set
            {
                _data.Prelink_Status = value;
                OnPropertyChanged("Prelink_Status");
            }
        }

        
        public short Actual_Revenue_Status
        {
            get
            {
                return _data.Actual_Revenue_Status;
            }
            
            set
            {
                _data.Actual_Revenue_Status = value;
                OnPropertyChanged("Actual_Revenue_Status");
            }
        }

        
        public short Preapproved_Rev_Status
        {
            get
            {
                return _data.Preapproved_Rev_Status;
            }
            
            set
            {
                _data.Preapproved_Rev_Status = value;
                OnPropertyChanged("Preapproved_Rev_Status");
            }
        }

        
        /// <summary>
        /// Stored exactly as assigned and not computed from other fields here. Being a double, it
        /// holds decimal fractions inexactly: 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double Approved_Price
        {
            get
            {
                return _data.Approved_Price;
            }
            
            set
            {
                _data.Approved_Price = value;
                OnPropertyChanged("Approved_Price");
            }
        }

        
        /// <summary>
        /// Independent of Date; setting Date does not set or clear this value.
        /// </summary>
        public DateTime? Prelink_Est_Sent_Date
        {
            get
            {
                return _data.Prelink_Est_Sent_Date;
            }

            set
            {
                if(value == null)
                {
                    _data.Prelink_Est_Sent_Date= null;
                }
                else
                    _data.Prelink_Est_Sent_Date=value;
                OnPropertyChanged("Prelink_Est_Sent_Date");
            }
        }

        
        public string Cc
        {
            get
            {
                return _data.Cc;
            }
            
            set
            {
                _data.Cc = value;
                OnPropertyChanged("Cc");
            }
        }

        
        public string Operator_Stamp
        {
            get
            {
                return _data.Operator_Stamp;
            }
            
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        
        /// <summary>
        /// Overrides the base member but stores in _data; it is not nullable, so an unset entity
        /// reports DateTime.MinValue.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        
        /// <summary>
        /// Row_ID overrides a base member while Row_Version below exists only in this class, so
        /// code working through the base type sees Row_ID alone.
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return _data.Row_ID;
            }
            
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }

        
        public string Row_Version
        {
            get
            {
                return _data.Row_Version;
            }
            
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        #endregion
    
        /// <summary>
        /// Auto-properties outside _data; assigning them makes no OnPropertyChanged call.
        /// </summary>
        public override ArrayList Links { get; set; }	
        public override string Notes { get; set; }	
    
        /// <summary>
        /// One field per stored property, with matching names; each property reads and writes only
        /// its own field.
        /// </summary>
        private struct PJDCRChangeRequestTabData
        {		
            internal double Change_Request_Index;
            internal short Type;
            internal string Job;
            internal double Change_Order_Index;
            internal string Number;
            internal string Description;
            internal DateTime? Date;
            internal string Source_Type;
            internal string Source_Type_Number;
            internal string Schedule_Impact;
            internal string Scope;
            internal short Status;
            internal short Prelink_Status;
            internal short Actual_Revenue_Status;
            internal short Preapproved_Rev_Status;
            internal double Approved_Price;
            internal DateTime? Prelink_Est_Sent_Date;
            internal string Cc;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}

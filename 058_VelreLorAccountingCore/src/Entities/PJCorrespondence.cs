/*
 * Holds one correspondence record as a change-notifying entity whose stored values, apart from
 * Links and Notes, live in the private struct _data. Each property getter reads one field of that
 * struct. Each setter writes the field and then passes the property's own name to
 * OnPropertyChanged. PrimaryKey is not stored: it is rebuilt from Correspondence_Index on every
 * read, and writing it goes through the Correspondence_Index setter. Links and Notes are plain
 * auto-properties kept outside the struct, so they take part in neither the struct nor the change
 * calls.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class PJCorrespondence : EntityBaseNotesAndAttachments<PJCorrespondenceKey>
    {
        #region Fields And Properties
        /// <summary>
        /// _data is a mutable struct held in a field, so a setter such as _data.Subject = value
        /// changes it in place, while reading it into a local or another field takes a full copy. A
        /// new entity starts from the struct's defaults: 0 for the double and short fields, null
        /// for the strings and nullable dates, and DateTime.MinValue for DateTimeStamp.
        /// </summary>
        private PJCorrespondenceData _data;

        /// <summary>
        /// Returns a fresh key object on each read, so changing a returned key's
        /// Correspondence_Index does not alter this entity; read PrimaryKey again after setting it
        /// to see the stored value.
        /// </summary>
        public override PJCorrespondenceKey PrimaryKey
        {
            get
            {
                return new PJCorrespondenceKey
{
Correspondence_Index = Correspondence_Index,
};
            }
            set
            {
                 // The key passed in must not be null, since its Correspondence_Index is read
                 // directly. Assigning through the Correspondence_Index setter means one
                 // PrimaryKey assignment produces two OnPropertyChanged calls, first with
                 // "Correspondence_Index" and then with "PrimaryKey".
                 Correspondence_Index = value.Correspondence_Index;
OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Stored as a double, so an index of 42 is held as 42.0 and copied unchanged into the key
        /// that PrimaryKey builds.
        /// </summary>
        public double Correspondence_Index
        {
            get
            {
                return _data.Correspondence_Index;
            }
            
            // The setter does not compare the new value with the old one, so assigning the same
            // number again still calls OnPropertyChanged. The literal passed there must match the
            // property name; renaming the property without the string leaves the two out of step.
            set
            {
                _data.Correspondence_Index = value;
                OnPropertyChanged("Correspondence_Index");
            }
        }

        
        public double Job_Index
        {
            get
            {
                return _data.Job_Index;
            }
            
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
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
                // A null value clears the stored date, and any other value is stored unchanged;
                // OnPropertyChanged follows in both cases.
                if(value == null)
                {
                    _data.Date= null;
                }
                else
                    _data.Date=value;
                OnPropertyChanged("Date");
            }
        }

        
        /// <summary>
        /// Time is a separate nullable DateTime from Date; nothing here combines the two, so
        /// setting one leaves the other as it was.
        /// </summary>
        public DateTime? Time
        {
            get
            {
                return _data.Time;
            }

            set
            {
                if(value == null)
                {
                    _data.Time= null;
                }
                else
                    _data.Time=value;
                OnPropertyChanged("Time");
            }
        }

        
        /// <summary>
        /// String setters store the value as given, including null or empty, with no trimming or
        /// length check.
        /// </summary>
        public string File_Name
        {
            get
            {
                return _data.File_Name;
            }
            
            set
            {
                _data.File_Name = value;
                OnPropertyChanged("File_Name");
            }
        }

        
        public string From
        {
            get
            {
                return _data.From;
            }
            
            set
            {
                _data.From = value;
                OnPropertyChanged("From");
            }
        }

        
        public string To
        {
            get
            {
                return _data.To;
            }
            
            set
            {
                _data.To = value;
                OnPropertyChanged("To");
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

        
        public string Subject
        {
            get
            {
                return _data.Subject;
            }
            
            set
            {
                _data.Subject = value;
                OnPropertyChanged("Subject");
            }
        }

        
        public string Corr_Status
        {
            get
            {
                return _data.Corr_Status;
            }
            
            set
            {
                _data.Corr_Status = value;
                OnPropertyChanged("Corr_Status");
            }
        }

        
        public DateTime? Due_By
        {
            get
            {
                return _data.Due_By;
            }

            set
            {
                if(value == null)
                {
                    _data.Due_By= null;
                }
                else
                    _data.Due_By=value;
                OnPropertyChanged("Due_By");
            }
        }

        
        public string Urgency
        {
            get
            {
                return _data.Urgency;
            }
            
            set
            {
                _data.Urgency = value;
                OnPropertyChanged("Urgency");
            }
        }

        
        public DateTime? Completed_On
        {
            get
            {
                return _data.Completed_On;
            }

            set
            {
                if(value == null)
                {
                    _data.Completed_On= null;
                }
                else
                    _data.Completed_On=value;
                OnPropertyChanged("Completed_On");
            }
        }

        
        public string Resolution
        {
            get
            {
                return _data.Resolution;
            }
            
            set
            {
                _data.Resolution = value;
                OnPropertyChanged("Resolution");
            }
        }

        
        public string Corr_Type
        {
            get
            {
                return _data.Corr_Type;
            }
            
            set
            {
                _data.Corr_Type = value;
                OnPropertyChanged("Corr_Type");
            }
        }

        
        public string Sent_Via
        {
            get
            {
                return _data.Sent_Via;
            }
            
            set
            {
                _data.Sent_Via = value;
                OnPropertyChanged("Sent_Via");
            }
        }

        
        public string Comments
        {
            get
            {
                return _data.Comments;
            }
            
            set
            {
                _data.Comments = value;
                OnPropertyChanged("Comments");
            }
        }

        
        public string Spec_Section
        {
            get
            {
                return _data.Spec_Section;
            }
            
            set
            {
                _data.Spec_Section = value;
                OnPropertyChanged("Spec_Section");
            }
        }

        
        /// <summary>
        /// Source is a short, so it holds -32768 to 32767, and a caller with an int must cast
        /// explicitly before assigning.
        /// </summary>
        public short Source
        {
            get
            {
                return _data.Source;
            }
            
            set
            {
                _data.Source = value;
                OnPropertyChanged("Source");
            }
        }

        
        /// <summary>
        /// To_Sort is stored apart from To and is not derived from it here: setting To leaves
        /// To_Sort unchanged, so code that changes To has to set To_Sort itself if the two are to
        /// agree. The same holds for Cc_Sort, Subject_Sort, Resolution_Sort and Comments_Sort
        /// against their plain fields.
        /// </summary>
        public string To_Sort
        {
            get
            {
                return _data.To_Sort;
            }
            
            set
            {
                _data.To_Sort = value;
                OnPropertyChanged("To_Sort");
            }
        }

        
        public string Cc_Sort
        {
            get
            {
                return _data.Cc_Sort;
            }
            
            set
            {
                _data.Cc_Sort = value;
                OnPropertyChanged("Cc_Sort");
            }
        }

        
        public string Subject_Sort
        {
            get
            {
                return _data.Subject_Sort;
            }
            
            set
            {
                _data.Subject_Sort = value;
                OnPropertyChanged("Subject_Sort");
            }
        }

        
        public string Resolution_Sort
        {
            get
            {
                return _data.Resolution_Sort;
            }
            
            set
            {
                _data.Resolution_Sort = value;
                OnPropertyChanged("Resolution_Sort");
            }
        }

        
        public string Comments_Sort
        {
            get
            {
                return _data.Comments_Sort;
            }
            
            set
            {
                _data.Comments_Sort = value;
                OnPropertyChanged("Comments_Sort");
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
        /// Overrides the base member but keeps its value in _data like the other fields; unlike the
        /// dates above it is not nullable, so an entity that never had it set reports
        /// DateTime.MinValue.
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
        /// Row_ID overrides a base member while Row_Version below is declared only in this class,
        /// so code holding the entity through its base type can reach Row_ID but not Row_Version.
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
        /// Both are auto-properties with their own compiler-made backing fields outside _data;
        /// assigning them makes no OnPropertyChanged call.
        /// </summary>
        public override ArrayList Links { get; set; }	
        public override string Notes { get; set; }	
    
        /// <summary>
        /// Holds every value behind the stored properties above; field names match property names
        /// one to one, and each property reads and writes only its own field.
        /// </summary>
        private struct PJCorrespondenceData
        {		
            internal double Correspondence_Index;
            internal double Job_Index;
            internal DateTime? Date;
            internal DateTime? Time;
            internal string File_Name;
            internal string From;
            internal string To;
            internal string Cc;
            internal string Subject;
            internal string Corr_Status;
            internal DateTime? Due_By;
            internal string Urgency;
            internal DateTime? Completed_On;
            internal string Resolution;
            internal string Corr_Type;
            internal string Sent_Via;
            internal string Comments;
            internal string Spec_Section;
            internal short Source;
            internal string To_Sort;
            internal string Cc_Sort;
            internal string Subject_Sort;
            internal string Resolution_Sort;
            internal string Comments_Sort;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}

/*
 * Holds one commitment change order record as a change-notifying entity that also supports
 * IEditableObject transactions, with its key class. All property values except Links and Notes
 * live in the private struct _data, which getters read and setters write before passing the
 * property name to OnPropertyChanged. BeginEdit copies the whole struct into _backupData,
 * CancelEdit copies it back, and EndEdit discards the copy. The _inTxn flag ties the three
 * together, so each call acts only in the matching state. Because PrimaryKey is rebuilt from
 * Commitment_CO_Index and written through its setter, CancelEdit rolls back key changes too.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key object with one double index; a new key holds 0 until the caller sets
    /// Commitment_CO_Index.
    /// </summary>
    public class PJDCommitmentChangeOrderKey
    {
        #region Fields And Properties
        public double Commitment_CO_Index { get; set; }	
        #endregion

        #region Constructors
        public PJDCommitmentChangeOrderKey()
        {
        }
        #endregion
    }

    /// <summary>
    /// Besides the base entity, this class implements IEditableObject, so callers can open an edit
    /// with BeginEdit and then either keep it with EndEdit or undo it with CancelEdit.
    /// </summary>
    public class PJDCommitmentChangeOrder : EntityBaseNotesAndAttachments<PJDCommitmentChangeOrderKey>, IEditableObject
    {
        #region Fields And Properties
        /// <summary>
        /// _data is the only state an edit transaction covers. Because it is a struct, assigning it
        /// to _backupData copies every field at once. The strings inside are shared rather than
        /// duplicated, but string contents cannot change in place, so the snapshot still holds the
        /// old values.
        /// </summary>
        private PJDCommitmentChangeOrderData _data;

        /// <summary>
        /// Reading returns a new key each time, so editing the returned object does not change the
        /// entity.
        /// </summary>
        public override PJDCommitmentChangeOrderKey PrimaryKey
        {
            get
            {
                return new PJDCommitmentChangeOrderKey
{
Commitment_CO_Index = Commitment_CO_Index,
};
            }
            set
            {
                 // Needs a non-null key. Since it writes through the Commitment_CO_Index setter
                 // into _data, a key changed after BeginEdit is restored by CancelEdit. The
                 // assignment produces two OnPropertyChanged calls: "Commitment_CO_Index", then
                 // "PrimaryKey".
                 Commitment_CO_Index = value.Commitment_CO_Index;
OnPropertyChanged("PrimaryKey");
            }
        }

        public double Commitment_CO_Index
        {
            get
            {
                return _data.Commitment_CO_Index;
            }
            
            set
            {
                _data.Commitment_CO_Index = value;
                OnPropertyChanged("Commitment_CO_Index");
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

        
        public double Commitment_Index
        {
            get
            {
                return _data.Commitment_Index;
            }
            
            set
            {
                _data.Commitment_Index = value;
                OnPropertyChanged("Commitment_Index");
            }
        }

        
        public string Commitment
        {
            get
            {
                return _data.Commitment;
            }
            
            set
            {
                _data.Commitment = value;
                OnPropertyChanged("Commitment");
            }
        }

        
        public string Vendor
        {
            get
            {
                return _data.Vendor;
            }
            
            set
            {
                _data.Vendor = value;
                OnPropertyChanged("Vendor");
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

        
        /// <summary>
        /// Stored apart from Number and not derived from it here; setting Number leaves
        /// Number_Sort_Key unchanged, so callers set both if they are to agree.
        /// </summary>
        public string Number_Sort_Key
        {
            get
            {
                return _data.Number_Sort_Key;
            }
            
            set
            {
                _data.Number_Sort_Key = value;
                OnPropertyChanged("Number_Sort_Key");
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
                // OnPropertyChanged is called in both cases.
                if(value == null)
                {
                    _data.Date= null;
                }
                else
                    _data.Date=value;
                OnPropertyChanged("Date");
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

        
        public DateTime? Revised_Completion_Date
        {
            get
            {
                return _data.Revised_Completion_Date;
            }

            set
            {
                if(value == null)
                {
                    _data.Revised_Completion_Date= null;
                }
                else
                    _data.Revised_Completion_Date=value;
                OnPropertyChanged("Revised_Completion_Date");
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

        
        public DateTime? Signed_Date
        {
            get
            {
                return _data.Signed_Date;
            }

            set
            {
                if(value == null)
                {
                    _data.Signed_Date= null;
                }
                else
                    _data.Signed_Date=value;
                OnPropertyChanged("Signed_Date");
            }
        }

        
        public string CCO_Misc_Text
        {
            get
            {
                return _data.CCO_Misc_Text;
            }
            
            set
            {
                _data.CCO_Misc_Text = value;
                OnPropertyChanged("CCO_Misc_Text");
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
        /// Release_to_Accounting and Revise_Commitment start false and are stored flags only;
        /// setting them changes no other field.
        /// </summary>
        public bool Release_to_Accounting
        {
            get
            {
                return _data.Release_to_Accounting;
            }
            
            set
            {
                _data.Release_to_Accounting = value;
                OnPropertyChanged("Release_to_Accounting");
            }
        }

        
        public bool Revise_Commitment
        {
            get
            {
                return _data.Revise_Commitment;
            }
            
            set
            {
                _data.Revise_Commitment = value;
                OnPropertyChanged("Revise_Commitment");
            }
        }

        
        /// <summary>
        /// Stored as assigned and not computed here from Not_Issued_Amount, Pending_Amount or
        /// Approved_Amount; setting any of those leaves Total as it was, and setting Total leaves
        /// them as they were.
        /// </summary>
        public double Total
        {
            get
            {
                return _data.Total;
            }
            
            set
            {
                _data.Total = value;
                OnPropertyChanged("Total");
            }
        }

        
        public DateTime? Revised_Commitment_Date
        {
            get
            {
                return _data.Revised_Commitment_Date;
            }

            set
            {
                if(value == null)
                {
                    _data.Revised_Commitment_Date= null;
                }
                else
                    _data.Revised_Commitment_Date=value;
                OnPropertyChanged("Revised_Commitment_Date");
            }
        }

        
        /// <summary>
        /// Kept separately from Revised_Commitment_Date; nothing here combines the two, so setting
        /// one leaves the other unchanged.
        /// </summary>
        public DateTime? Revised_Commitment_Time
        {
            get
            {
                return _data.Revised_Commitment_Time;
            }

            set
            {
                if(value == null)
                {
                    _data.Revised_Commitment_Time= null;
                }
                else
                    _data.Revised_Commitment_Time=value;
                OnPropertyChanged("Revised_Commitment_Time");
            }
        }

        
        public double Not_Issued_Amount
        {
            get
            {
                return _data.Not_Issued_Amount;
            }
            
            set
            {
                _data.Not_Issued_Amount = value;
                OnPropertyChanged("Not_Issued_Amount");
            }
        }

        
        public double Pending_Amount
        {
            get
            {
                return _data.Pending_Amount;
            }
            
            set
            {
                _data.Pending_Amount = value;
                OnPropertyChanged("Pending_Amount");
            }
        }

        
        public double Approved_Amount
        {
            get
            {
                return _data.Approved_Amount;
            }
            
            set
            {
                _data.Approved_Amount = value;
                OnPropertyChanged("Approved_Amount");
            }
        }

        
        /// <summary>
        /// Prev_Approved_Status and Actual_Status are stored independently of Status; assigning
        /// Status does not copy the earlier value into Prev_Approved_Status.
        /// </summary>
        public short Prev_Approved_Status
        {
            get
            {
                return _data.Prev_Approved_Status;
            }
            
            set
            {
                _data.Prev_Approved_Status = value;
                OnPropertyChanged("Prev_Approved_Status");
            }
        }

        
        public short Actual_Status
        {
            get
            {
                return _data.Actual_Status;
            }
            
            set
            {
                _data.Actual_Status = value;
                OnPropertyChanged("Actual_Status");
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
        /// Overrides the base member but lives in _data, so it takes part in edit rollback; it is
        /// not nullable and reads DateTime.MinValue until set.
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
        /// Row_ID overrides a base member; Row_Version below is declared only here. Both are in
        /// _data and are rolled back by CancelEdit.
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
        /// These auto-properties sit outside _data, so BeginEdit does not snapshot them and
        /// CancelEdit does not restore them; their assignments also make no OnPropertyChanged call.
        /// </summary>
        public override ArrayList Links { get; set; }	
        public override string Notes { get; set; }	
    
        /// <summary>
        /// Only the first call of a transaction takes the snapshot; a second BeginEdit before
        /// EndEdit or CancelEdit is ignored. Example: Total is 100, BeginEdit, Total = 150,
        /// BeginEdit again, Total = 200; CancelEdit then gives 100, not 150.
        /// </summary>
        public void BeginEdit()
        {
            if (!_inTxn)
            {
                _backupData = _data;
                _inTxn = true;
            }
        }
    
        /// <summary>
        /// Outside a transaction this does nothing. Inside one, it copies the snapshot back over
        /// _data in a single assignment that bypasses the setters, so no OnPropertyChanged call is
        /// made for the values that revert.
        /// </summary>
        public void CancelEdit()
        {
            if (_inTxn)
            {
                _data = _backupData;
                _inTxn = false;
            }
        }
    
        /// <summary>
        /// Keeps the current _data and overwrites _backupData with a default struct, dropping its
        /// references to the old strings; with no transaction open it does nothing. After EndEdit,
        /// CancelEdit has no effect until BeginEdit is called again.
        /// </summary>
        public void EndEdit()
        {
            if (_inTxn)
            {
                _backupData = new PJDCommitmentChangeOrderData();
                _inTxn = false;
            }
        }
    
        /// <summary>
        /// Snapshot of _data taken by BeginEdit; its contents matter only while _inTxn is true.
        /// </summary>
        private PJDCommitmentChangeOrderData _backupData;
        /// <summary>
        /// True from BeginEdit until the next EndEdit or CancelEdit; starts false, so a new entity
        /// is outside any transaction.
        /// </summary>
        private bool _inTxn;
        /// <summary>
        /// One field per stored property with matching names. The struct is copied whole for edit
        /// snapshots, so a new field added here is covered by BeginEdit and CancelEdit without
        /// further code.
        /// </summary>
        private struct PJDCommitmentChangeOrderData
        {		
            internal double Commitment_CO_Index;
            internal double Job_Index;
            internal string Job;
            internal double Commitment_Index;
            internal string Commitment;
            internal string Vendor;
            internal string Description;
            internal string Number;
            internal string Number_Sort_Key;
            internal DateTime? Date;
            internal string Schedule_Impact;
            internal DateTime? Revised_Completion_Date;
            internal string Scope;
            internal DateTime? Signed_Date;
            internal string CCO_Misc_Text;
            internal short Status;
            internal bool Release_to_Accounting;
            internal bool Revise_Commitment;
            internal double Total;
            internal DateTime? Revised_Commitment_Date;
            internal DateTime? Revised_Commitment_Time;
            internal double Not_Issued_Amount;
            internal double Pending_Amount;
            internal double Approved_Amount;
            internal short Prev_Approved_Status;
            internal short Actual_Status;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}

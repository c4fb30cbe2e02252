using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Primary key for the JCMCommitmentForList object.
    /// </summary>
    public class JCMCommitmentForListKey
    {
        public String Commitment { get; set; }
    }


    /// <summary>
    /// The entity business object class for Select Commithether to Put on List. This provides access to the business rules and state
    /// of a Select Commithether to Put on List object.
    /// </summary>
    public class JCMCommitmentForList : EntityBase<JCMCommitmentForListKey>
    {
        #region Private Fields
        /// <summary>
        /// Held as a struct, so a new entity starts with every string null, every flag false,
        /// CommitmentType zero, Date null and DateTimeStamp at DateTime.MinValue until values are
        /// assigned.
        /// </summary>
        private JCMCommitmentForListData _data;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for the JCMCommitmentForList class.
        /// </summary>
        public JCMCommitmentForList() { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Primary key for the JCMCommitmentForList object.
        /// </summary>
        public override JCMCommitmentForListKey PrimaryKey
        {
            // Each read builds a fresh key object, so changing a property on the returned key has
            // no effect on the entity; assign the whole key back through the setter instead.
            get { return new JCMCommitmentForListKey() { 
                        Commitment =  this.Commitment };}
            // A null key throws NullReferenceException here before any field changes.
            set 
            { 
                // Going through the Commitment property raises a "Commitment" notification first,
                // then "PrimaryKey" follows, so listeners see both for one key change.
                this.Commitment = value.Commitment; 
                OnPropertyChanged("PrimaryKey");
            }
        }


        /// <summary>
        /// Commitment for Select Commitment
        /// </summary>
        public String Commitment
        {
            get{return _data.Commitment;}
            // The notification is raised on every assignment, even when the new value equals the
            // old one.
            set
            {
                _data.Commitment = value;
                OnPropertyChanged("Commitment");
            }
        }

        /// <summary>
        /// Commitment Type for Select Commitment
        /// </summary>
        public Int16 CommitmentType
        {
            get{return _data.CommitmentType;}
            set
            {
                _data.CommitmentType = value;
                OnPropertyChanged("CommitmentType");
            }
        }

        /// <summary>
        /// Description for Select Commitment
        /// </summary>
        public String Description
        {
            get{return _data.Description;}
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Vendor for Select Commitment
        /// </summary>
        public String  Vendor
        {
            get{return _data.Vendor;}
            set
            {
                _data.Vendor = value;
                OnPropertyChanged("Vendor");
            }
        }

        /// <summary>
        /// Date for Select Commitment
        /// </summary>
        public DateTime? Date
        {
            // Null means no date was given; it is kept apart from DateTime.MinValue.
            get{return _data.Date;}
            set
            {
                _data.Date = value;
                OnPropertyChanged("Date");
            }
        }

        /// <summary>
        /// Job for Select Commitment
        /// </summary>
        public String Job
        {
            get{return _data.Job;}
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        /// <summary>
        /// ReleasetoAccounting for Select Commitment
        /// </summary>
        public Boolean ReleasetoAccounting
        {
            get{return _data.ReleasetoAccounting;}
            set
            {
                _data.ReleasetoAccounting = value;
                OnPropertyChanged("ReleasetoAccounting");
            }
        }

        /// <summary>
        /// CommittedtoJC for Select Commitment
        /// </summary>
        public Boolean CommittedtoJC
        {
            get{return _data.CommittedtoJC;}
            set
            {
                _data.CommittedtoJC = value;
                OnPropertyChanged("CommittedtoJC");
            }
        }

        /// <summary>
        /// OnHold for Select Commitment
        /// </summary>
        public Boolean OnHold
        {
            get{return _data.OnHold;}
            set
            {
                _data.OnHold = value;
                OnPropertyChanged("OnHold");
            }
        }

        /// <summary>
        /// Closed for Select Commitment
        /// </summary>
        public Boolean Closed
        {
            get{return _data.Closed;}
            set
            {
                _data.Closed = value;
                OnPropertyChanged("Closed");
            }
        }

        /// <summary>
        /// Printed for Select Commitment
        /// </summary>
        public Boolean Printed
        {
            get{return _data.Printed;}
            set
            {
                _data.Printed = value;
                OnPropertyChanged("Printed");
            }
        }

        /// <summary>
        /// The DateTimeStamp for the Select Commithether to Put on List record.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // DateTimeStamp is not part of PrimaryKey, so two records with the same Commitment
            // compare as the same key whatever their stamps.
            get{return _data.DateTimeStamp;}
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// The RowID for the Select Commithether to Put on List record.
        /// </summary>
        public String RowID
        {
            // RowID is not part of PrimaryKey; changing it does not raise a "PrimaryKey"
            // notification.
            get{return _data.RowID;}
            set
            {
                _data.RowID = value;
                OnPropertyChanged("RowID");
            }
        }

        #endregion

        #region Private Structs
        /// <summary>
        /// Because the fields live in this struct inside the entity, every property reads and
        /// writes one private copy, and nothing outside the entity can share or alias it.
        /// </summary>
        private struct JCMCommitmentForListData
        {
            internal String Commitment;

            internal Int16 CommitmentType;

            internal String Description;

            internal String  Vendor;

            internal DateTime? Date;

            internal String Job;

            internal Boolean ReleasetoAccounting;

            internal Boolean CommittedtoJC;

            internal Boolean OnHold;

            internal Boolean Closed;

            internal Boolean Printed;

            internal DateTime DateTimeStamp;

            internal String RowID;

        }
        #endregion
    }
}

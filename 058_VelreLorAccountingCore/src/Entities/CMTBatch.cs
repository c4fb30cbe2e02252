using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Cash Management Batch Entity
    /// </summary>
    public class CMTBatch : EntityBase<CMTBatchKey>
    {
        /// <summary>
        /// All property values live in this one struct, so a new entity starts with every field at
        /// its default: null strings, zero numbers, null nullable dates and a zero BatchSource,
        /// which is not one of the named Source values.
        /// </summary>
        private CMTBatchData _data;

        #region Properties
        /// <summary>
        /// Composite Primary Key
        /// </summary>
        public override CMTBatchKey PrimaryKey
        {
            get
            {
                // A new key object is built on every read, so changing a field of the returned key
                // does not change this entity; assign a whole key through the setter instead.
                return new CMTBatchKey { ApplicationofOrigin = this.ApplicationofOrigin, 
                                         Batch = this.Batch, 
                                         BatchSource = this.BatchSource,
                                         DPOriginalLocation = this.DPOriginalLocation };
            }
            set
            {
                // Each field setter raises its own change notice first, and the PrimaryKey notice
                // comes last, after all four parts are in place. A listener that reacts to the key
                // therefore never sees a half-updated key.
                this.ApplicationofOrigin = value.ApplicationofOrigin;
                this.Batch = value.Batch;
                this.BatchSource = value.BatchSource;
                this.DPOriginalLocation = value.DPOriginalLocation;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Identifies the source application that created the original data for a record.
        /// </summary>
        public string ApplicationofOrigin
        {
            get 
            {
                return this._data.ApplicationofOrigin; 
            }
            set
            {
                _data.ApplicationofOrigin = value;
                OnPropertyChanged("ApplicationofOrigin");
            }
        }

        /// <summary>
        /// The batch number. One of source fields used to create unique batch.
        /// </summary>
        public string Batch
        {
            get 
            {
                return this._data.Batch; 
            }
            set
            {
                _data.Batch = value;
                OnPropertyChanged("Batch");
            }
        }

        /// <summary>
        /// The source of the batch creation. One of source fields used to create unique batch.
        /// </summary>
        public Source BatchSource
        {
            get 
            {
                return this._data.BatchSource; 
            }
            set
            {
                _data.BatchSource = value;
                OnPropertyChanged("BatchSource");
            }
        }

        /// <summary>
        /// The original data location within the source application that created this record.
        /// </summary>
        public string DPOriginalLocation
        {
            get 
            {
                return this._data.DPOriginalLocation; 
            }
            set
            {
                _data.DPOriginalLocation = value;
                OnPropertyChanged("DPOriginalLocation");
            }
        }

        /// <summary>
        /// Description based off of Source Enum for given batch.
        /// </summary>
        public string SourceDescription
        {
            get 
            {
                return this._data.SourceDescription; 
            }
            set
            {
                _data.SourceDescription = value;
                OnPropertyChanged("SourceDescription");
            }
        }

        /// <summary>
        /// The type of batch; eg, Cash Receipts, Misc. Payments, Recurring, Checks, Adjustments.
        /// </summary>
        public Int16 BatchType
        {
            get 
            {
                return this._data.BatchType; 
            }
            set
            {
                _data.BatchType = value;
                OnPropertyChanged("BatchType");
            }
        }

        /// <summary>
        /// Description of the batch.
        /// </summary>
        public string BatchDescription
        {
            get 
            {
                return this._data.BatchDescription; 
            }
            set
            {
                _data.BatchDescription = value;
                OnPropertyChanged("BatchDescription");
            }
        }

        /// <summary>
        /// The date that the batch was posted.
        /// </summary>
        public DateTime? Date
        {
            get 
            {
                return this._data.Date; 
            }
            set
            {
                _data.Date = value;
                OnPropertyChanged("Date");
            }
        }

        /// <summary>
        /// The total number of records that are being received or have been posted, depending on the Hold field setting.
        /// </summary>
        public uint Count
        {
            get 
            {
                return this._data.Count; 
            }
            set
            {
                _data.Count = value;
                OnPropertyChanged("Count");
            }
        }

        /// <summary>
        /// The total amount of the batch.
        /// </summary>
        public Double Amount
        {
            get 
            {
                return this._data.Amount; 
            }
            set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// The posted count sits beside Count and is not tied to it here. Nothing in this class
        /// keeps CountPosted at or below Count.
        /// </summary>
        public uint CountPosted
        {
            get 
            {
                return this._data.CountPosted; 
            }
            set
            {
                _data.CountPosted = value;
                OnPropertyChanged("CountPosted");
            }
        }

        /// <summary>
        /// Amount and AmountPosted are doubles, so totals summed from many lines can pick up binary
        /// rounding error. Compare them with a tolerance rather than with exact equality.
        /// </summary>
        public Double AmountPosted
        {
            get 
            {
                return this._data.AmountPosted; 
            }
            set
            {
                _data.AmountPosted = value;
                OnPropertyChanged("AmountPosted");
            }
        }

        public string OperatorStamp
        {
            get 
            {
                return this._data.OperatorStamp; 
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// This overrides the stamp declared on EntityBase, so the base class can read and write it
        /// for every entity.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get 
            {
                return this._data.DateTimeStamp; 
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        #endregion

        /// <summary>
        /// Adding a field here also needs a matching wrapper property that raises
        /// OnPropertyChanged, or changes to that field will not be announced.
        /// </summary>
        private struct CMTBatchData
        {
            internal string ApplicationofOrigin;
            internal string Batch;
            internal Source BatchSource;
            internal string DPOriginalLocation;
            internal string SourceDescription;
            internal Int16 BatchType;
            internal string BatchDescription;
            internal DateTime? Date;
            internal uint Count;
            internal Double Amount;
            internal uint CountPosted;
            internal Double AmountPosted;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }

        /// <summary>
        /// The values start at 1, so a default (zero) BatchSource is outside the named set.
        /// BatchSource is part of the batch key, so renumbering these values changes the keys of
        /// batches that are already stored.
        /// </summary>
        public enum Source
        {
            InterfaceTransaction = 1,
            EditRegister = 2,
            Reconcile = 3,
            SetupAssistant = 4,
            BankTransfers = 5,
            // Batches that Accounts Payable hands to CM are interface transactions.
            AccountsPayable = InterfaceTransaction
        }
    }
}

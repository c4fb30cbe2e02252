/*
 * Carries the header data of a change order on a commitment: two keys, job and extra, a date,
 * verbal and written notice details, three amounts, a print flag, a status and scope text. Every
 * setter only stores its value, and OnPropertyChanged is protected and called from nowhere in this
 * class, so setting a property raises no PropertyChanged event. The class is internal, so only
 * code in the same assembly can create it, though it can be handed out through ICommitmentCO.
 * BeginLoadData sets the load flag, EndLoadData clears it and HasDataLoaded reads it.
 */
using System;
using System.ComponentModel;
using Sage.Data.CRE;
using Sage.Diagnostics;
using System.Data.SqlClient;

namespace VelreLor.Accounting.Domain
{
    internal class CommitmentCO : ICommitmentCO, INotifyPropertyChanged, INotifyLoadData
    {
        #region ICommitmentCO Members

        /// <summary>
        /// CommitmentKey and CommitmentCOKey are the same pair of key properties that
        /// CommitmentCOItem carries, and this class does not check that either of them is set.
        /// </summary>
        private string _CommitmentKey;
        public string CommitmentKey
        {
            get
            {
                return this._CommitmentKey;
            }
            set
            {
                this._CommitmentKey = value;
            }
        }

        private string _CommitmentCOKey;
        public string CommitmentCOKey
        {
            get
            {
                return this._CommitmentCOKey;
            }
            set
            {
                this._CommitmentCOKey = value;
            }
        }

        private string _Description;
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

        /// <summary>
        /// Nullable, so a new instance starts with null rather than DateTime.MinValue, and null can
        /// stand for no date entered.
        /// </summary>
        private DateTime? _Date;
        public DateTime? Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this._Date = value;
            }
        }

        private string _Job;
        public string Job
        {
            get
            {
                return this._Job;
            }
            set
            {
                this._Job = value;
            }
        }

        private string _Extra;
        public string Extra
        {
            get
            {
                return this._Extra;
            }
            set
            {
                this._Extra = value;
            }
        }

        private string _ChangeOrder;
        public string ChangeOrder
        {
            get
            {
                return this._ChangeOrder;
            }
            set
            {
                this._ChangeOrder = value;
            }
        }

        private string _Type;
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        /// <summary>
        /// The flag and its From and Date values are set independently, so nothing here keeps the
        /// date null when the flag is false or asks for a name when it is true.
        /// </summary>
        private bool _VerbalNoticeReceived;
        public bool VerbalNoticeReceived
        {
            get
            {
                return this._VerbalNoticeReceived;
            }
            set
            {
                this._VerbalNoticeReceived = value;
            }
        }

        private string _VerbalNoticeReceivedFrom;
        public string VerbalNoticeReceivedFrom
        {
            get
            {
                return this._VerbalNoticeReceivedFrom;
            }
            set
            {
                this._VerbalNoticeReceivedFrom = value;
            }
        }

        private DateTime? _VerbalNoticeReceivedDate;
        public DateTime? VerbalNoticeReceivedDate
        {
            get
            {
                return this._VerbalNoticeReceivedDate;
            }
            set
            {
                this._VerbalNoticeReceivedDate = value;
            }
        }

        /// <summary>
        /// Works like the verbal notice trio: the flag, the sender and the nullable date are each
        /// stored on their own.
        /// </summary>
        private bool _WrittenNoticeReceived;
        public bool WrittenNoticeReceived
        {
            get
            {
                return this._WrittenNoticeReceived;
            }
            set
            {
                this._WrittenNoticeReceived = value;
            }
        }

        private string _WrittenNoticeReceivedFrom;
        public string WrittenNoticeReceivedFrom
        {
            get
            {
                return this._WrittenNoticeReceivedFrom;
            }
            set
            {
                this._WrittenNoticeReceivedFrom = value;
            }
        }

        private DateTime? _WrittenNoticeReceivedDate;
        public DateTime? WrittenNoticeReceivedDate
        {
            get
            {
                return this._WrittenNoticeReceivedDate;
            }
            set
            {
                this._WrittenNoticeReceivedDate = value;
            }
        }

        private string _PreparedBy;
        public string PreparedBy
        {
            get
            {
                return this._PreparedBy;
            }
            set
            {
                this._PreparedBy = value;
            }
        }

        /// <summary>
        /// QuoteAmount, TaxAmount and Amount are each stored as given, and none is derived from the
        /// others, so changing TaxAmount leaves Amount as it was.
        /// </summary>
        private Double _QuoteAmount;
        public Double QuoteAmount
        {
            get
            {
                return this._QuoteAmount;
            }
            set
            {
                this._QuoteAmount = value;
            }
        }

        private Double _TaxAmount;
        public Double TaxAmount
        {
            get
            {
                return this._TaxAmount;
            }
            set
            {
                this._TaxAmount = value;
            }
        }

        /// <summary>
        /// As a double, a sum of amounts can pick up small binary rounding errors (0.1 + 0.2 gives
        /// 0.30000000000000004), so comparing totals needs a tolerance or rounding first.
        /// </summary>
        private Double _Amount;
        public Double Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                this._Amount = value;
            }
        }

        /// <summary>
        /// Printed is a plain flag, and setting it does not touch Status or any other field.
        /// </summary>
        private bool _Printed;
        public bool Printed
        {
            get
            {
                return this._Printed;
            }
            set
            {
                this._Printed = value;
            }
        }

        /// <summary>
        /// A short code stored as given, and no set of allowed values is checked here.
        /// </summary>
        private short _Status;
        public short Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this._Status = value;
            }
        }

        private string _ScopeOfWork;
        public string ScopeOfWork
        {
            get
            {
                return this._ScopeOfWork;
            }
            set
            {
                this._ScopeOfWork = value;
            }
        }

        #endregion

        #region INotifyLoadData Members
        /// <summary>
        /// False on a new instance, and it stays independent of the property values because no
        /// setter reads or changes it.
        /// </summary>
        bool _loadingData;

        public void BeginLoadData()
        {
            this._loadingData = true;
        }

        public void EndLoadData()
        {
            this._loadingData = false;
        }

        public bool HasDataLoaded()
        {
            return this._loadingData;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only this class or a subclass can call it, and with no subscriber it does nothing.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        } 
        #endregion
    }
}

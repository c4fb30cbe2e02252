/*
 * Holds one line of a commitment change order: the two keys it shares with CommitmentCO, an item
 * number, job, extra, cost code and category, and four double amounts. Each public property reads
 * and writes a private auto-property of the same name with a leading underscore, so each property
 * has one stored value. No setter calls OnPropertyChanged, so this class never raises the
 * PropertyChanged event itself. The load flag is a separate plain field handled by BeginLoadData,
 * EndLoadData and HasDataLoaded.
 */
using System;
using System.ComponentModel;
using Sage.Data.CRE;
using Sage.Diagnostics;
using System.Data.SqlClient;

namespace VelreLor.Accounting.Domain
{
    public class CommitmentCOItem : ICommitmentCOItem, INotifyPropertyChanged, INotifyLoadData
    {
        #region ICommitmentCOItem Members

        /// <summary>
        /// This is a private auto-property rather than a field, and its type must match the public
        /// CommitmentKey, so changing one means changing both.
        /// </summary>
        private string _CommitmentKey { get; set; }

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

        private string _CommitmentCOKey { get; set; }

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

        /// <summary>
        /// A short, so item numbers run from -32768 to 32767, and nothing here checks for
        /// duplicates or ordering across items.
        /// </summary>
        private short _ItemNumber { get; set; }

        public short ItemNumber
        {
            get
            {
                return this._ItemNumber;
            }
            set
            {
                this._ItemNumber = value;
            }
        }

        private string _Job { get; set; }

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

        private string _Extra { get; set; }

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

        /// <summary>
        /// CostCode and Category are plain strings stored as given, and both null and empty are
        /// accepted.
        /// </summary>
        private string _CostCode { get; set; }

        public string CostCode
        {
            get
            {
                return this._CostCode;
            }
            set
            {
                this._CostCode = value;
            }
        }

        private string _Category { get; set; }

        public string Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }

        /// <summary>
        /// Units, Tax, Amount and QuoteAmount are independent doubles. Amount is not computed from
        /// Units or Tax here, so the caller must set each one.
        /// </summary>
        private double _Units { get; set; }

        public double Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                this._Units = value;
            }
        }

        private double _Tax { get; set; }

        public double Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                this._Tax = value;
            }
        }

        private double _Amount { get; set; }

        public double Amount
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

        private double _QuoteAmount { get; set; }

        public double QuoteAmount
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

        #endregion

        #region INotifyLoadData Members
        /// <summary>
        /// Unlike the other members, this is a plain field, and it starts false on each new
        /// instance.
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
        /// The delegate is copied to a local so that a handler removed between the check and the
        /// call cannot cause a null invocation.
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

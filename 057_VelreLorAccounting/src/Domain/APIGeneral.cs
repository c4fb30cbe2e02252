/*
 * Holds one numeric value, LastInvLWQuickReceive, and raises PropertyChanged each time it is set.
 * It also keeps a load flag that callers toggle with BeginLoadData and EndLoadData.
 */
using System;
using System.ComponentModel;
using Sage.Data.CRE;
using Sage.Diagnostics;
using System.Data.SqlClient;

namespace VelreLor.Accounting.Domain 
{
    public class APIGeneral : IAPIGeneral, INotifyPropertyChanged, INotifyLoadData 
    {
        #region IAPIGeneral Members

        private double _LastInvLWQuickReceive;
        public double LastInvLWQuickReceive
        {
            get
            {
                return this._LastInvLWQuickReceive;
            }
            set
            {
                this._LastInvLWQuickReceive = value;
                // Raised on every set, even when the new value equals the old one and even while
                // the load flag is set.
                this.OnPropertyChanged("LastInvLWQuickReceive");
            }
        }

        #endregion

        #region INotifyLoadData Members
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
            // Returns true only between a BeginLoadData call and the next EndLoadData call, and
            // false on a new instance.
            return this._loadingData;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String name)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        } 
        #endregion
    }
}

/*
 * Holds a customer's code, name, status and GL prefix, and raises PropertyChanged with the
 * property's name whenever any of the four is set. A separate load flag is set by BeginLoadData,
 * cleared by EndLoadData and read back by HasDataLoaded.
 */
using System;
using System.ComponentModel;
using Sage.Data.CRE;
using Sage.Diagnostics;
using System.Data.SqlClient;

namespace VelreLor.Accounting.Domain
{
    public class ARCustomerGLSubset : IARCustomer
    {
        #region IARCustomer Members

        private string _Customer;
        public string Customer
        {
            get
            {
                return this._Customer;
            }
            set
            {
                this._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }

        private string _Name;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Status is a short, so it holds -32768 to 32767, and the setter stores any value it is
        /// given without checking it.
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
                this.OnPropertyChanged("Status");
            }
        }

        private string _GLPrefix;
        public string GLPrefix
        {
            get
            {
                return this._GLPrefix;
            }
            set
            {
                this._GLPrefix = value;
                this.OnPropertyChanged("GLPrefix");
            }
        }

        #endregion

        #region INotifyLoadData Members
        /// <summary>
        /// Starts false, so HasDataLoaded returns false on a new instance until BeginLoadData is
        /// called.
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
        /// With no subscribers the call does nothing. The name passed is the literal string written
        /// in each setter, so renaming a property means changing that string as well.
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

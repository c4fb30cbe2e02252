using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// Plain list entry for a credit card.
	/// </summary>
	public class CreditCardListItem : ICreditCardListItem, INotifyLoadData
	{
        private double _CreditCardID;
        public double CreditCardID 
		{
            get { return this._CreditCardID; }
			set { this._CreditCardID = value; }
		}

        private string _CreditCard;
        public string CreditCard 
		{
            get { return this._CreditCard; }
			set { this._CreditCard = value; }
		}

        private string _Name;
        public string Name 
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        private string _Vendor;
        public string Vendor 
        {
            get { return this._Vendor; }
            set { this._Vendor = value; }
        }

        private bool _Inactive;
        public bool Inactive 
        {
            get { return this._Inactive; }
            set { this._Inactive = value; }
        }

        /// <summary>
        /// Set only between BeginLoadData and EndLoadData.
        /// </summary>
        private bool _loadingData = false;
        /// <summary>
        /// Begins loading data.
        /// </summary>
		public void BeginLoadData()
		{
			this._loadingData = true;
		}

        /// <summary>
        /// Ends loading data.
        /// </summary>
		public void EndLoadData()
		{
			this._loadingData = false;
		}

        /// <summary>
        /// Determines whether this instance has data loaded.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance has data loaded; otherwise, <c>false</c>.
        /// </returns>
		public bool HasDataLoaded()
		{
			// Returns true only while a load is in progress, between BeginLoadData and
			// EndLoadData. It returns false before the first load and after EndLoadData.
			return this._loadingData;
		}
	}
}

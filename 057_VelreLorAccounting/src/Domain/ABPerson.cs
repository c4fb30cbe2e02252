/*
 * Holds one person record: name, sort key, business, mobile and fax numbers, extension, email, a
 * CompanyContactID, an inactive flag and operator and time stamps. Every property simply stores
 * and returns its field without checks, so null or empty strings pass through unchanged. The
 * INotifyLoadData methods only toggle a flag, and HasDataLoaded returns true while a load is open
 * between BeginLoadData and EndLoadData, not after it.
 */
using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class ABPerson : IABPerson, INotifyLoadData
	{
		#region Fields

		private string _ContactID;
		private string _PersonName;
		private string _SortAs;
		private string _BusinessPhone;
		private string _BusinessFax;
		private string _MobilePhone;
		private string _EmailAddress;
		private string _CompanyContactID;
		private bool _Inactive;
		private string _BusinessExtension;
		private string _OperatorStamp;
		private DateTime _DateTimeStamp;

		/// <summary>
		/// Only BeginLoadData and EndLoadData change this flag.
		/// </summary>
		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
        public string ContactID {
			get{ return _ContactID; }
			set{ _ContactID = value; }
		}
				public string PersonName {
			get{ return _PersonName; }
			set{ _PersonName = value; }
		}
				public string SortAs {
			get{ return _SortAs; }
			set{ _SortAs = value; }
		}
				public string BusinessPhone {
			get{ return _BusinessPhone; }
			set{ _BusinessPhone = value; }
		}
				public string BusinessFax {
			get{ return _BusinessFax; }
			set{ _BusinessFax = value; }
		}
				public string MobilePhone {
			get{ return _MobilePhone; }
			set{ _MobilePhone = value; }
		}
				public string EmailAddress {
			get{ return _EmailAddress; }
			set{ _EmailAddress = value; }
		}
				/// <summary>
				/// Kept as a plain string; nothing here checks that it matches any
				/// ABCompany.ContactID.
				/// </summary>
				public string CompanyContactID {
			get{ return _CompanyContactID; }
			set{ _CompanyContactID = value; }
		}
				public bool Inactive {
			get{ return _Inactive; }
			set{ _Inactive = value; }
		}
				public string BusinessExtension {
			get{ return _BusinessExtension; }
			set{ _BusinessExtension = value; }
		}
				public string OperatorStamp {
			get{ return _OperatorStamp; }
			set{ _OperatorStamp = value; }
		}
				public DateTime DateTimeStamp {
			get{ return _DateTimeStamp; }
			set{ _DateTimeStamp = value; }
		}
				
		#endregion
        
        #region INotifyLoadData
        public void BeginLoadData() {
            _loadingData = true;
        }
        public void EndLoadData() {
            _loadingData = false;
        }
        public bool HasDataLoaded() {
            return _loadingData;
        }
		#endregion
	}
}

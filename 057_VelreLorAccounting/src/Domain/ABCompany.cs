/*
 * Holds one company record (contact IDs, name, sort key, type, phone, fax, email, inactive flag,
 * operator and time stamps) as plain get/set properties with no validation or change tracking. The
 * INotifyLoadData methods only toggle a flag. HasDataLoaded reports that flag as it stands, so it
 * returns true only between BeginLoadData and EndLoadData, and false before any load and after
 * EndLoadData.
 */
using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class ABCompany : IABCompany, INotifyLoadData
	{
		#region Fields

		private string _ContactID;
		private string _CompanyName;
		private string _SortAs;
		private string _Type;
		private string _PrimaryContactID;
		private string _PrimaryPhone;
		private string _PrimaryFax;
		private string _EmailAddress;
		private bool _Inactive;
		private string _OperatorStamp;
		private DateTime _DataTimeStamp;

		/// <summary>
		/// Set by BeginLoadData and cleared by EndLoadData; no property setter reads it.
		/// </summary>
		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
        public string ContactID {
			get{ return _ContactID; }
			set{ _ContactID = value; }
		}
				public string CompanyName {
			get{ return _CompanyName; }
			set{ _CompanyName = value; }
		}
				public string SortAs {
			get{ return _SortAs; }
			set{ _SortAs = value; }
		}
				public string Type {
			get{ return _Type; }
			set{ _Type = value; }
		}
				public string PrimaryContactID {
			get{ return _PrimaryContactID; }
			set{ _PrimaryContactID = value; }
		}
				public string PrimaryPhone {
			get{ return _PrimaryPhone; }
			set{ _PrimaryPhone = value; }
		}
				public string PrimaryFax {
			get{ return _PrimaryFax; }
			set{ _PrimaryFax = value; }
		}
				public string EmailAddress {
			get{ return _EmailAddress; }
			set{ _EmailAddress = value; }
		}
				public bool Inactive {
			get{ return _Inactive; }
			set{ _Inactive = value; }
		}
				public string OperatorStamp {
			get{ return _OperatorStamp; }
			set{ _OperatorStamp = value; }
		}
				/// <summary>
				/// Spelled DataTimeStamp here, unlike DateTimeStamp in ABContact and ABPerson.
				/// </summary>
				public DateTime DataTimeStamp {
			get{ return _DataTimeStamp; }
			set{ _DataTimeStamp = value; }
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

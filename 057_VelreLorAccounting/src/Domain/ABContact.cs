/*
 * Holds one contact record (ID, name, a short type code, inactive flag, operator and time stamps)
 * as plain properties. It carries the same load flag as the other records, so HasDataLoaded is
 * true only between BeginLoadData and EndLoadData.
 */
using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class ABContact : IABContact, INotifyLoadData
	{
		#region Fields

		private string _ContactID;
		private string _ContactName;
		private short _Type;
		private bool _Inactive;
		private string _OperatorStamp;
		private DateTime _DateTimeStamp;

		/// <summary>
		/// Stays false until BeginLoadData runs.
		/// </summary>
		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
        public string ContactID {
			get{ return _ContactID; }
			set{ _ContactID = value; }
		}
				public string ContactName {
			get{ return _ContactName; }
			set{ _ContactName = value; }
		}
				/// <summary>
				/// Type is a short code here, whereas ABCompany stores Type as a string.
				/// </summary>
				public short Type {
			get{ return _Type; }
			set{ _Type = value; }
		}
				public bool Inactive {
			get{ return _Inactive; }
			set{ _Inactive = value; }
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

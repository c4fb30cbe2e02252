/*
 * Holds EFT file settings (company and originator IDs, data centre, institution and branch routing
 * numbers for returns and settlement, two account numbers, and two output switches) as plain
 * properties. The load flag is true only between BeginLoadData and EndLoadData.
 */
using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	/// <summary>
	/// Marked not CLS-compliant because several public properties use uint, ushort and byte, which
	/// CLS-compliant languages need not support.
	/// </summary>
	[System.CLSCompliant(false)]
	public class APEFTSettings : IAPEFTSettings, INotifyLoadData
	{
		#region Fields

		private string _CompanyName;
		private string _OriginatorsID;
		private uint _DestinationDataCentre;
		/// <summary>
		/// ushort holds 0 to 65535 and uint 0 to 4294967295; larger identifiers cannot be stored in
		/// these fields.
		/// </summary>
		private ushort _ReturnsInstitutionID;
		private uint _ReturnsBranchRoutingNumber;
		private string _ReturnsAccountNumber;
		private ushort _SettlementInstitutionID;
		private uint _SettlementBranchRoutingNumber;
		/// <summary>
		/// As a byte this holds only 0 to 255, while ReturnsAccountNumber is a string.
		/// </summary>
		private byte _SettlementAccountNumber;
		private bool _IncludeOptionalHardReturn;
		private bool _IncludeItemTrace;

		/// <summary>
		/// Only BeginLoadData and EndLoadData write this flag; no property reads it.
		/// </summary>
		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
			public string CompanyName {
			get{ return _CompanyName; }
			set{ _CompanyName = value; }
		}
				public string OriginatorsID {
			get{ return _OriginatorsID; }
			set{ _OriginatorsID = value; }
		}
		public uint DestinationDataCentre {
			get{ return _DestinationDataCentre; }
			set{ _DestinationDataCentre = value; }
		}
		public ushort ReturnsInstitutionID {
			get{ return _ReturnsInstitutionID; }
			set{ _ReturnsInstitutionID = value; }
		}
		public uint ReturnsBranchRoutingNumber {
			get{ return _ReturnsBranchRoutingNumber; }
			set{ _ReturnsBranchRoutingNumber = value; }
		}
				public string ReturnsAccountNumber {
			get{ return _ReturnsAccountNumber; }
			set{ _ReturnsAccountNumber = value; }
		}
		public ushort SettlementInstitutionID {
			get{ return _SettlementInstitutionID; }
			set{ _SettlementInstitutionID = value; }
		}
		public uint SettlementBranchRoutingNumber {
			get{ return _SettlementBranchRoutingNumber; }
			set{ _SettlementBranchRoutingNumber = value; }
		}
		public byte SettlementAccountNumber {
			get{ return _SettlementAccountNumber; }
			set{ _SettlementAccountNumber = value; }
		}
				public bool IncludeOptionalHardReturn {
			get{ return _IncludeOptionalHardReturn; }
			set{ _IncludeOptionalHardReturn = value; }
		}
				public bool IncludeItemTrace {
			get{ return _IncludeItemTrace; }
			set{ _IncludeItemTrace = value; }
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

/*
 * Holds a set of PREFT settings as plain get/set properties over private fields. They cover
 * company name, originator id, destination data centre, the returns and settlement institution,
 * branch routing and account values, and two flags for an optional hard return and item trace. No
 * property validates or converts its value. The INotifyLoadData members keep only a loading flag
 * that callers set and clear around a data load.
 */
using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
	[CLSCompliant(false)]
	public class PREFTSettings : IPREFTSettings, INotifyLoadData
	{
		private string _CompanyName;
		private string _OriginatorsID;
		/// <summary>
		/// The numeric fields use unsigned types, so a negative value cannot be stored; each
		/// defaults to zero until it is set.
		/// </summary>
		private UInt32 _DestinationDataCentre;
		private UInt16 _ReturnsInstitutionID;
		private UInt32 _ReturnsBranchRoutingNumber;
		private string _ReturnsAccountNumber;
		private UInt16 _SettlementInstitutionID;
		private UInt32 _SettlementBranchRoutingNumber;
		private byte _SettlementAccountNumber;
		private bool _IncludeOptionalHardReturn;
		private bool _IncludeItemTrace;

		#region IPREFTSettings Members

		public string CompanyName
		{
			get { return _CompanyName; }
			set { _CompanyName = value; }
		}

		public string OriginatorsID
		{
			get { return _OriginatorsID; }
			set { _OriginatorsID = value; }
		}

		public UInt32 DestinationDataCentre
		{
			get { return _DestinationDataCentre; }
			set { _DestinationDataCentre = value; }
		}

		public UInt16 ReturnsInstitutionID
		{
			get { return _ReturnsInstitutionID; }
			set { _ReturnsInstitutionID = value; }
		}

		public UInt32 ReturnsBranchRoutingNumber
		{
			get { return _ReturnsBranchRoutingNumber; }
			set { _ReturnsBranchRoutingNumber = value; }
		}

		public string ReturnsAccountNumber
		{
			get { return _ReturnsAccountNumber; }
			set { _ReturnsAccountNumber = value; }
		}

		public UInt16 SettlementInstitutionID
		{
			get { return _SettlementInstitutionID; }
			set { _SettlementInstitutionID = value; }
		}

		public UInt32 SettlementBranchRoutingNumber
		{
			get { return _SettlementBranchRoutingNumber; }
			set { _SettlementBranchRoutingNumber = value; }
		}

		public byte SettlementAccountNumber
		{
			get { return _SettlementAccountNumber; }
			set { _SettlementAccountNumber = value; }
		}

		public bool IncludeOptionalHardReturn
		{
			get { return _IncludeOptionalHardReturn; }
			set { _IncludeOptionalHardReturn = value; }
		}

		public bool IncludeItemTrace
		{
			get { return _IncludeItemTrace; }
			set { _IncludeItemTrace = value; }
		}
		#endregion


		#region INotifyLoadData

		/// <summary>
		/// Starts false and is changed only by BeginLoadData and EndLoadData.
		/// </summary>
		private bool _loadingData = false;

		public void BeginLoadData()
		{
			_loadingData = true;
		}

		public void EndLoadData()
		{
			_loadingData = false;
		}

		/// <summary>
		/// Returns true only between BeginLoadData and EndLoadData; it is false before the first
		/// call and after EndLoadData.
		/// </summary>
		public bool HasDataLoaded()
		{
			return _loadingData;
		}
		#endregion

	}
}

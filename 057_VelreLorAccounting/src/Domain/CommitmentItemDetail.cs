/*
 * Holds one commitment line item: job, extra, cost code, category and tax group references, units,
 * unit cost, amount, invoiced and paid totals, retainage percent, an optional delivery date, and
 * stamps. Each property stores its value as given. No amount is computed from units and unit cost,
 * and nothing keeps AmountInvoiced or AmountPaid within Amount. The load flag is true only between
 * BeginLoadData and EndLoadData.
 */
using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class CommitmentItemDetail : ICommitmentItemDetail, INotifyLoadData
	{
		#region Fields

		private string _Commitment;
		private ushort _ItemNumber;
		private string _Description;
		private double _RetainagePercent;
		private DateTime? _DeliveryDate;
		private string _ScopeOfWork;
		private string _Job;
		private string _Extra;
		private string _CostCode;
		private string _Category;
		private string _TaxGroup;
		private double _Tax;
		private double _Units;
		private double _UnitCost;
		private string _UnitDescription;
		private double _Amount;
		private double _AmountInvoiced;
		private double _AmountPaid;
		private string _OperatorStamp;
		private DateTime _DateTimeStamp;

		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
			public string Commitment {
			get{ return _Commitment; }
			set{ _Commitment = value; }
		}
		/// <summary>
		/// The attribute is needed because ItemNumber is a ushort, an unsigned type outside the
		/// CLS; its range is 0 to 65535.
		/// </summary>
		[System.CLSCompliant(false)]
		public ushort ItemNumber {
			get{ return _ItemNumber; }
			set{ _ItemNumber = value; }
		}
				public string Description {
			get{ return _Description; }
			set{ _Description = value; }
		}
				/// <summary>
				/// Stored as given; nothing here fixes whether 10 percent is written as 10 or 0.1.
				/// </summary>
				public double RetainagePercent {
			get{ return _RetainagePercent; }
			set{ _RetainagePercent = value; }
		}
				/// <summary>
				/// Nullable, so null stands for no delivery date. DateTimeStamp, by contrast,
				/// always holds a value and defaults to DateTime.MinValue.
				/// </summary>
				public DateTime? DeliveryDate {
			get{ return _DeliveryDate; }
			set{ _DeliveryDate = value; }
		}
				public string ScopeOfWork {
			get{ return _ScopeOfWork; }
			set{ _ScopeOfWork = value; }
		}
				public string Job {
			get{ return _Job; }
			set{ _Job = value; }
		}
				public string Extra {
			get{ return _Extra; }
			set{ _Extra = value; }
		}
				public string CostCode {
			get{ return _CostCode; }
			set{ _CostCode = value; }
		}
				public string Category {
			get{ return _Category; }
			set{ _Category = value; }
		}
				public string TaxGroup {
			get{ return _TaxGroup; }
			set{ _TaxGroup = value; }
		}
				public double Tax {
			get{ return _Tax; }
			set{ _Tax = value; }
		}
				public double Units {
			get{ return _Units; }
			set{ _Units = value; }
		}
				public double UnitCost {
			get{ return _UnitCost; }
			set{ _UnitCost = value; }
		}
				public string UnitDescription {
			get{ return _UnitDescription; }
			set{ _UnitDescription = value; }
		}
				/// <summary>
				/// Setting Units or UnitCost does not update Amount. For example, Units 4 and
				/// UnitCost 2.5 leave Amount at whatever was last assigned, not 10.
				/// </summary>
				public double Amount {
			get{ return _Amount; }
			set{ _Amount = value; }
		}
				public double AmountInvoiced {
			get{ return _AmountInvoiced; }
			set{ _AmountInvoiced = value; }
		}
				public double AmountPaid {
			get{ return _AmountPaid; }
			set{ _AmountPaid = value; }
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

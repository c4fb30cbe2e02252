using System;

namespace VelreLor.AccountingCore.Entities {
	/// <summary>
	/// Detail line of a commitment change order, linked to its header by CommitmentCOIndex and to
	/// change request rows by the index fields.
	/// </summary>
	public class PJCommitmentCoDetail : EntityBase<PJCommitmentCoDetailKey> {

		/// <summary>
		/// Field codes of the detail record, by property name (the data mapper's switch labels and key fields).
		/// </summary>
		public static class FieldProperty {
			public const string CommitmentCODetailIndx = "CCDID";
			public const string CommitmentCOIndex = "CCDCCID";
			public const string Description = "CCDDESC";
			public const string Units = "CCDUNIT";
			public const string UnitCost = "CCDUNCT";
			public const string UnitDescription = "CCDUNTD";
			public const string TaxGroup = "CCDTAXG";
			public const string PreTaxAmount = "CCDPTAX";
			public const string Tax = "CCDTAX";
			public const string Amount = "CCDAMT";
			public const string JobIndex = "CCDJID";
			public const string Job = "CCDJOB";
			public const string Extra = "CCDEXTR";
			public const string CostCode = "CCDCTCD";
			public const string Category = "CCDCAT";
			public const string ReferenceNo = "CCDREF";
			public const string PriceDate = "CCDPRDT";
			public const string SourceType = "CCDSRC";
			public const string SourceNumber = "CCDSRCN";
			public const string Reason = "CCDREAS";
			public const string BackCharge = "CCDMCB";
			public const string MiscText = "CCDMTXT";
			public const string MiscDate = "CCDMDAT";
			public const string MiscList = "CCDMLST";
			public const string MiscAmount = "CCDMAMT";
			public const string CommitmentItemIndex = "CCDCIID";
			public const string Commitment = "CCDC";
			public const string CommitmentItem = "CCDCI";
			public const string ChangeOrderIndex = "CCDCOID";
			public const string ChangeRequestIndex = "CCDCRID";
			public const string ChangeRequestDetlIndex = "CCDCDID";
			public const string LastUsedNonCostedTax = "CCDLNCT";
			public const string UserPreTaxAmount = "CCDUPTA";
			public const string UserAmount = "CCDUAMT";
			public const string Row_ID = "CCDRWID";
			public const string Row_Version = "CCDRWVR";
			public const string OperatorStamp = "CCDOSTP";
			public const string DateTimeStamp = "CCDDSTP";
			public const string TimeStamp = "CCDTSTP";
		}

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJCommitmentCoDetailKey PrimaryKey {
			// Returns a new key each call, carrying only CommitmentCODetailIndx.
			get 
            {
                return new PJCommitmentCoDetailKey
                {
                    CommitmentCODetailIndx = CommitmentCODetailIndx
                };
            }
			// Reads value.CommitmentCODetailIndx, so a null key throws.
			set {
				CommitmentCODetailIndx = value.CommitmentCODetailIndx;
                OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Private struct that holds all column values for the detail line.
		/// </summary>
		private struct PJCommitmentCoDetailData {
			internal double CommitmentCODetailIndx;
			internal double CommitmentCOIndex;
			internal string Description;
			internal double Units;
			internal double UnitCost;
			internal string UnitDescription;
			internal string TaxGroup;
			internal double PreTaxAmount;
			internal double Tax;
			internal double Amount;
			internal double JobIndex;
			internal string Job;
			internal string Extra;
			internal string CostCode;
			internal string Category;
			internal string ReferenceNo;
			internal DateTime? PriceDate;
			internal string SourceType;
			internal string SourceNumber;
			internal string Reason;
			internal bool BackCharge;
			internal string MiscText;
			internal DateTime? MiscDate;
			internal string MiscList;
			internal double MiscAmount;
			internal double CommitmentItemIndex;
			internal string Commitment;
			internal ushort CommitmentItem;
			internal double ChangeOrderIndex;
			internal double ChangeRequestIndex;
			internal double ChangeRequestDetlIndex;
			internal double LastUsedNonCostedTax;
			internal bool UserPreTaxAmount;
			internal bool UserAmount;
			internal string OperatorStamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Starts zeroed, with null strings and dates, until values are assigned.
		/// </summary>
		private PJCommitmentCoDetailData _data;

		/// <summary>
		/// Column Name: CommitmentCODetailIndx
		/// Type: l_autoinc
		/// Required: False
		/// </summary>
		public double CommitmentCODetailIndx {
			// The autoinc column is 0 until assigned, so new unsaved lines share the same key.
			get { return _data.CommitmentCODetailIndx; }
			set {
				_data.CommitmentCODetailIndx = value;
                OnPropertyChanged("CommitmentCODetailIndx");
			}
		}

		/// <summary>
		/// Column Name: CommitmentCOIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double CommitmentCOIndex {
			// Parent header index, which must match a PJCommitmentCo.CommitmentCOIndex.
			get { return _data.CommitmentCOIndex; }
			set {
				_data.CommitmentCOIndex = value;
                OnPropertyChanged("CommitmentCOIndex");
			}
		}

		/// <summary>
		/// Column Name: Description
		/// Type: char
		/// Required: True
		/// </summary>
		public string Description {
			get { return _data.Description; }
			set {
				_data.Description = value;
                OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// Column Name: Units
		/// Type: float
		/// Required: True
		/// </summary>
		public double Units {
			// Units times UnitCost is not computed here; for example, 3 × 12.50 = 37.50 must be
			// set into PreTaxAmount by the caller.
			get { return _data.Units; }
			set {
				_data.Units = value;
                OnPropertyChanged("Units");
			}
		}

		/// <summary>
		/// Column Name: UnitCost
		/// Type: money
		/// Required: True
		/// </summary>
		public double UnitCost {
			get { return _data.UnitCost; }
			set {
				_data.UnitCost = value;
                OnPropertyChanged("UnitCost");
			}
		}

		/// <summary>
		/// Column Name: UnitDescription
		/// Type: char
		/// Required: True
		/// </summary>
		public string UnitDescription {
			get { return _data.UnitDescription; }
			set {
				_data.UnitDescription = value;
                OnPropertyChanged("UnitDescription");
			}
		}

		/// <summary>
		/// Column Name: TaxGroup
		/// Type: char
		/// Required: True
		/// </summary>
		public string TaxGroup {
			get { return _data.TaxGroup; }
			set {
				_data.TaxGroup = value;
                OnPropertyChanged("TaxGroup");
			}
		}

		/// <summary>
		/// Column Name: PreTaxAmount
		/// Type: money
		/// Required: True
		/// </summary>
		public double PreTaxAmount {
			// PreTaxAmount, Tax and Amount are stored separately; nothing here enforces Amount =
			// PreTaxAmount + Tax.
			get { return _data.PreTaxAmount; }
			set {
				_data.PreTaxAmount = value;
                OnPropertyChanged("PreTaxAmount");
			}
		}

		/// <summary>
		/// Column Name: Tax
		/// Type: money
		/// Required: True
		/// </summary>
		public double Tax {
			get { return _data.Tax; }
			set {
				_data.Tax = value;
                OnPropertyChanged("Tax");
			}
		}

		/// <summary>
		/// Column Name: Amount
		/// Type: money
		/// Required: True
		/// </summary>
		public double Amount {
			get { return _data.Amount; }
			set {
				_data.Amount = value;
                OnPropertyChanged("Amount");
			}
		}

		/// <summary>
		/// Column Name: JobIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double JobIndex {
			get { return _data.JobIndex; }
			set {
				_data.JobIndex = value;
                OnPropertyChanged("JobIndex");
			}
		}

		/// <summary>
		/// Column Name: Job
		/// Type: char
		/// Required: True
		/// </summary>
		public string Job {
			get { return _data.Job; }
			set {
				_data.Job = value;
                OnPropertyChanged("Job");
			}
		}

		/// <summary>
		/// Column Name: Extra
		/// Type: char
		/// Required: True
		/// </summary>
		public string Extra {
			get { return _data.Extra; }
			set {
				_data.Extra = value;
                OnPropertyChanged("Extra");
			}
		}

		/// <summary>
		/// Column Name: CostCode
		/// Type: char
		/// Required: True
		/// </summary>
		public string CostCode {
			get { return _data.CostCode; }
			set {
				_data.CostCode = value;
                OnPropertyChanged("CostCode");
			}
		}

		/// <summary>
		/// Column Name: Category
		/// Type: char
		/// Required: True
		/// </summary>
		public string Category {
			get { return _data.Category; }
			set {
				_data.Category = value;
                OnPropertyChanged("Category");
			}
		}

		/// <summary>
		/// Column Name: ReferenceNo
		/// Type: char
		/// Required: False
		/// </summary>
		public string ReferenceNo {
			get { return _data.ReferenceNo; }
			set {
				_data.ReferenceNo = value;
                OnPropertyChanged("ReferenceNo");
			}
		}

		/// <summary>
		/// Column Name: PriceDate
		/// Type: date
		/// Required: False
		/// </summary>
		public DateTime? PriceDate {
			get { return _data.PriceDate; }
			set {
				_data.PriceDate = value;
                OnPropertyChanged("PriceDate");
			}
		}

		/// <summary>
		/// Column Name: SourceType
		/// Type: char
		/// Required: False
		/// </summary>
		public string SourceType {
			get { return _data.SourceType; }
			set {
				_data.SourceType = value;
                OnPropertyChanged("SourceType");
			}
		}

		/// <summary>
		/// Column Name: SourceNumber
		/// Type: char
		/// Required: False
		/// </summary>
		public string SourceNumber {
			get { return _data.SourceNumber; }
			set {
				_data.SourceNumber = value;
                OnPropertyChanged("SourceNumber");
			}
		}

		/// <summary>
		/// Column Name: Reason
		/// Type: char
		/// Required: False
		/// </summary>
		public string Reason {
			get { return _data.Reason; }
			set {
				_data.Reason = value;
                OnPropertyChanged("Reason");
			}
		}

		/// <summary>
		/// Column Name: BackCharge
		/// Type: bit
		/// Required: True
		/// </summary>
		public bool BackCharge {
			get { return _data.BackCharge; }
			set {
				_data.BackCharge = value;
                OnPropertyChanged("BackCharge");
			}
		}

		/// <summary>
		/// Column Name: MiscText
		/// Type: char
		/// Required: False
		/// </summary>
		public string MiscText {
			get { return _data.MiscText; }
			set {
				_data.MiscText = value;
                OnPropertyChanged("MiscText");
			}
		}

		/// <summary>
		/// Column Name: MiscDate
		/// Type: date
		/// Required: False
		/// </summary>
		public DateTime? MiscDate {
			get { return _data.MiscDate; }
			set {
				_data.MiscDate = value;
                OnPropertyChanged("MiscDate");
			}
		}

		/// <summary>
		/// Column Name: MiscList
		/// Type: char
		/// Required: False
		/// </summary>
		public string MiscList {
			get { return _data.MiscList; }
			set {
				_data.MiscList = value;
                OnPropertyChanged("MiscList");
			}
		}

		/// <summary>
		/// Column Name: MiscAmount
		/// Type: money
		/// Required: True
		/// </summary>
		public double MiscAmount {
			get { return _data.MiscAmount; }
			set {
				_data.MiscAmount = value;
                OnPropertyChanged("MiscAmount");
			}
		}

		/// <summary>
		/// Column Name: CommitmentItemIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double CommitmentItemIndex {
			get { return _data.CommitmentItemIndex; }
			set {
				_data.CommitmentItemIndex = value;
                OnPropertyChanged("CommitmentItemIndex");
			}
		}

		/// <summary>
		/// Column Name: Commitment
		/// Type: char
		/// Required: True
		/// </summary>
		public string Commitment {
			get { return _data.Commitment; }
			set {
				_data.Commitment = value;
                OnPropertyChanged("Commitment");
			}
		}

		/// <summary>
		/// Column Name: CommitmentItem
		/// Type: smallint
		/// Required: True
		/// </summary>
		public ushort CommitmentItem {
			// CommitmentItem is held as ushort even though the column is smallint, so negative
			// smallint values do not fit.
			get { return _data.CommitmentItem; }
			set {
				_data.CommitmentItem = value;
                OnPropertyChanged("CommitmentItem");
			}
		}

		/// <summary>
		/// Column Name: ChangeOrderIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double ChangeOrderIndex {
			// ChangeOrderIndex, ChangeRequestIndex and ChangeRequestDetlIndex are plain doubles
			// with no link check.
			get { return _data.ChangeOrderIndex; }
			set {
				_data.ChangeOrderIndex = value;
                OnPropertyChanged("ChangeOrderIndex");
			}
		}

		/// <summary>
		/// Column Name: ChangeRequestIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double ChangeRequestIndex {
			get { return _data.ChangeRequestIndex; }
			set {
				_data.ChangeRequestIndex = value;
                OnPropertyChanged("ChangeRequestIndex");
			}
		}

		/// <summary>
		/// Column Name: ChangeRequestDetlIndex
		/// Type: integer
		/// Required: True
		/// </summary>
		public double ChangeRequestDetlIndex {
			get { return _data.ChangeRequestDetlIndex; }
			set {
				_data.ChangeRequestDetlIndex = value;
                OnPropertyChanged("ChangeRequestDetlIndex");
			}
		}

		/// <summary>
		/// Column Name: LastUsedNonCostedTax
		/// Type: money
		/// Required: True
		/// </summary>
		public double LastUsedNonCostedTax {
			// Stored money value that is carried as given, with no recalculation here.
			get { return _data.LastUsedNonCostedTax; }
			set {
				_data.LastUsedNonCostedTax = value;
                OnPropertyChanged("LastUsedNonCostedTax");
			}
		}

		/// <summary>
		/// Column Name: UserPreTaxAmount
		/// Type: bit
		/// Required: True
		/// </summary>
		public bool UserPreTaxAmount {
			// UserPreTaxAmount and UserAmount are plain flags stored alongside the amounts, with
			// nothing here acting on them.
			get { return _data.UserPreTaxAmount; }
			set {
				_data.UserPreTaxAmount = value;
                OnPropertyChanged("UserPreTaxAmount");
			}
		}

		/// <summary>
		/// Column Name: UserAmount
		/// Type: bit
		/// Required: True
		/// </summary>
		public bool UserAmount {
			get { return _data.UserAmount; }
			set {
				_data.UserAmount = value;
                OnPropertyChanged("UserAmount");
			}
		}

		/// <summary>
		/// Column Name: OperatorStamp
		/// Type: char
		/// Required: True
		/// </summary>
		public string OperatorStamp {
			get { return _data.OperatorStamp; }
			set {
				_data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
			}
		}

		/// <summary>
		/// Column Name: DateTimeStamp
		/// Type: timestamp
		/// Required: True
		/// </summary>
		public override DateTime DateTimeStamp {
			// Overrides the base timestamp.
			get { return _data.DateTimeStamp; }
			set {
				_data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Column Name: Row_ID
		/// Type: char
		/// Required: True
		/// </summary>
		public override string Row_ID {
			get { return _data.Row_ID; }
			set {
				_data.Row_ID = value;
                OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Column Name: Row_Version
		/// Type: char
		/// Required: True
		/// </summary>
		public string Row_Version {
			// Not an override, unlike Row_ID.
			get { return _data.Row_Version; }
			set {
				_data.Row_Version = value;
                OnPropertyChanged("Row_Version");
			}
		}
		#endregion
	}

	/// <summary>
	/// Key record for detail lines.
	/// </summary>
	public class PJCommitmentCoDetailKey {
		public double CommitmentCODetailIndx { get; set; }
	}

}

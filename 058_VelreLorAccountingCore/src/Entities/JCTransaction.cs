using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Seven-part key; a transaction is identified only by all seven values taken together.
	/// </summary>
	public class JCTransactionKey
	{
		/// <summary>
		/// JOB The number that identifies the job. Job numbers are customer assigned, Required
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Job { get; set; }
		/// <summary>
		/// EXTRA This field use the first six letters of the vendor number or customer number to be used as work order ID. Used in JC06200.If JC06200 is not used this may be all zeros.
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String Extra { get; set; }
		/// <summary>
		/// COST_CODE The code that identifies the general category of work. Professional's work category, Required
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String CostCode { get; set; }
		/// <summary>
		/// CATEGORY Category to be used for cost accumulation. Not always used, but must always be supplied in transactions. May be blank when no category is to be used. Term for work category for non-construction firms.
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category { get; set; }
		/// <summary>
		/// TYPE Id of the type. This identifies the kind of information contained in the transaction identifiers associated category record. Identifies the transaction record., Required
		/// </summary>
		public VelreLor.AccountingCore.Enums.JC.JCTransactionTypes TransactionType { get; set; }
		/// <summary>
		/// RUN This is the Run number that posted this transaction to the job. Used to identify an element of this primary key.
		/// </summary>
		public System.UInt32 Run { get; set; }
		/// <summary>
		/// ITEM The item number is the unique identifier for this transaction.. Used to identify an element of this primary key.
		/// </summary>
		public System.UInt32 Sequence { get; set; }
	}
	/// <summary>
	/// Cost transaction record. Its seven key fields are also ordinary settable properties.
	/// </summary>
	public class JCTransaction : EntityBase<JCTransactionKey>
	{
		/// <summary>
		/// All fields sit in one struct; this record has no Clone method.
		/// </summary>
		private struct JCTransactionData
		{
			internal System.String Job;
			internal System.String Extra;
			internal System.String CostCode;
			internal System.String Category;
			internal VelreLor.AccountingCore.Enums.JC.JCTransactionTypes TransactionType;
			internal System.UInt32 Run;
			internal System.UInt32 Sequence;
			/// <summary>
			/// Both dates are nullable, so a missing date reads as null rather than a default
			/// DateTime.
			/// </summary>
			internal System.Nullable<System.DateTime> TransactionDate;
			internal System.Nullable<System.DateTime> AccountingDate;
			internal System.String Description;
			internal System.Double Units;
			internal System.Double UnitCost;
			internal System.Double Amount;
			internal System.String DebitAccount;
			internal System.String CreditAccount;
			internal System.Byte GLJournal;
			internal System.String ApplicationofOrigin;
			internal System.String Batch;
			internal System.Int16 Source;
			internal System.Double Noncosted_Tax;
			internal System.String Vendor;
			internal System.String Commitment;
			internal System.UInt16 Commitment_Line_Item;
			internal VelreLor.AccountingCore.Enums.JC.JCAmountTypes AmountType;
			internal System.String Tax_ID;
			internal System.String Contract;
			internal System.String ContractItem;
			internal System.Double Change_Request_Index;
			internal System.Double Change_Request_Detail_Index;
			internal System.Double Addon_Index;
			internal System.Double Change_Order_Index;
			internal System.Double Commitment_CO_Index;
			internal System.Double CCOD_Index;
			internal System.String ChangeMgmtURL;
			internal System.String ChangeMgmtRef1;
			internal System.String ChangeMgmtRef2;
			internal System.String OperatorStamp;
			internal System.DateTime DateTimeStamp;
		}

		private JCTransactionData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override JCTransactionKey PrimaryKey
		{
			// Builds a new key from the current field values on every read; changing the returned
			// key does not change this record.
			get
			{
				return new JCTransactionKey
				{
					Job = this.Job,
					Extra = this.Extra,
					CostCode = this.CostCode,
					Category = this.Category,
					TransactionType = this.TransactionType,
					Run = this.Run,
					Sequence = this.Sequence
				};
			}
			// Each key field setter raises its own event in this order, and PrimaryKey is raised
			// last, so listeners receive eight events in all. A null value throws before any field
			// is written.
			set
			{
				this.Job = value.Job;
				this.Extra = value.Extra;
				this.CostCode = value.CostCode;
				this.Category = value.Category;
				this.TransactionType = value.TransactionType;
				this.Run = value.Run;
				this.Sequence = value.Sequence;

				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// JOB The number that identifies the job. Job numbers are customer assigned, Required
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Job
		{
			get
			{
				return _data.Job;
			}
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
		}
		/// <summary>
		/// EXTRA This field use the first six letters of the vendor number or customer number to be used as work order ID. Used in JC06200.If JC06200 is not used this may be all zeros.
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String Extra
		{
			get
			{
				return _data.Extra;
			}
			set
			{
				_data.Extra = value;
				OnPropertyChanged("Extra");
			}
		}
		/// <summary>
		/// COST_CODE The code that identifies the general category of work. Professional's work category, Required
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String CostCode
		{
			get
			{
				return _data.CostCode;
			}
			set
			{
				_data.CostCode = value;
				OnPropertyChanged("CostCode");
			}
		}
		/// <summary>
		/// CATEGORY Category to be used for cost accumulation. Not always used, but must always be supplied in transactions. May be blank when no category is to be used. Term for work category for non-construction firms.
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category
		{
			get
			{
				return _data.Category;
			}
			set
			{
				_data.Category = value;
				OnPropertyChanged("Category");
			}
		}
		/// <summary>
		/// TYPE Id of the type. This identifies the kind of information contained in the transaction identifiers associated category record. Identifies the transaction record., Required
		/// </summary>
		public VelreLor.AccountingCore.Enums.JC.JCTransactionTypes TransactionType
		{
			get
			{
				return _data.TransactionType;
			}
			set
			{
				_data.TransactionType = value;
				OnPropertyChanged("TransactionType");
			}
		}
		/// <summary>
		/// RUN This is the Run number that posted this transaction to the job. Used to identify an element of this primary key.
		/// </summary>
		public System.UInt32 Run
		{
			get
			{
				return _data.Run;
			}
			// Stored as given; nothing here keeps it in step with LastRun in JCTGeneralSettings.
			set
			{
				_data.Run = value;
				OnPropertyChanged("Run");
			}
		}
		/// <summary>
		/// ITEM The item number is the unique identifier for this transaction.. Used to identify an element of this primary key.
		/// </summary>
		public System.UInt32 Sequence
		{
			get
			{
				return _data.Sequence;
			}
			set
			{
				_data.Sequence = value;
				OnPropertyChanged("Sequence");
			}
		}
		/// <summary>
		/// TRANSACTION_DATE Transaction date. Date of transaction for detail entries.
		/// </summary>
		public System.Nullable<System.DateTime> TransactionDate
		{
			get
			{
				return _data.TransactionDate;
			}
			set
			{
				_data.TransactionDate = value;
				OnPropertyChanged("TransactionDate");
			}
		}
		/// <summary>
		/// ACCOUNTING_DATE Accounting Date. The date used to post the transaction to the GL system
		/// </summary>
		public System.Nullable<System.DateTime> AccountingDate
		{
			get
			{
				return _data.AccountingDate;
			}
			set
			{
				_data.AccountingDate = value;
				OnPropertyChanged("AccountingDate");
			}
		}
		/// <summary>
		/// DESCRIPTION Description of transaction
		/// Max length: 30
		/// Format: ^\s*$
		/// </summary>
		public System.String Description
		{
			get
			{
				return _data.Description;
			}
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}
		/// <summary>
		/// UNITS Number of units - Equipment
		/// </summary>
		public System.Double Units
		{
			get
			{
				return _data.Units;
			}
			set
			{
				_data.Units = value;
				OnPropertyChanged("Units");
			}
		}
		/// <summary>
		/// UNIT_COST Unit amount or cost
		/// </summary>
		public System.Double UnitCost
		{
			get
			{
				return _data.UnitCost;
			}
			set
			{
				_data.UnitCost = value;
				OnPropertyChanged("UnitCost");
			}
		}
		/// <summary>
		/// AMOUNT Amount or cost of units
		/// </summary>
		public System.Double Amount
		{
			get
			{
				return _data.Amount;
			}
			// Stored on its own; it is not recomputed from Units times UnitCost, nor are those
			// updated when this changes.
			set
			{
				_data.Amount = value;
				OnPropertyChanged("Amount");
			}
		}
		/// <summary>
		/// DEBIT_ACCOUNT Debit account number
		/// Max length: 18
		/// Format: ^\s*$
		/// </summary>
		public System.String DebitAccount
		{
			get
			{
				return _data.DebitAccount;
			}
			set
			{
				_data.DebitAccount = value;
				OnPropertyChanged("DebitAccount");
			}
		}
		/// <summary>
		/// CREDIT_ACCOUNT Credit account number
		/// Max length: 18
		/// Format: ^\s*$
		/// </summary>
		public System.String CreditAccount
		{
			get
			{
				return _data.CreditAccount;
			}
			set
			{
				_data.CreditAccount = value;
				OnPropertyChanged("CreditAccount");
			}
		}
		/// <summary>
		/// G/L_Journal G/L Journal number
		/// </summary>
		public System.Byte GLJournal
		{
			get
			{
				return _data.GLJournal;
			}
			set
			{
				_data.GLJournal = value;
				OnPropertyChanged("GLJournal");
			}
		}
		/// <summary>
		/// APPLICATION_OF_ORIGIN Application of origin
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String ApplicationofOrigin
		{
			get
			{
				return _data.ApplicationofOrigin;
			}
			set
			{
				_data.ApplicationofOrigin = value;
				OnPropertyChanged("ApplicationofOrigin");
			}
		}
		/// <summary>
		/// BATCH Batch identifer
		/// Max length: 10
		/// Format: ^\s*$
		/// </summary>
		public System.String Batch
		{
			get
			{
				return _data.Batch;
			}
			set
			{
				_data.Batch = value;
				OnPropertyChanged("Batch");
			}
		}
		/// <summary>
		/// SOURCE Indicates the transaction source type
		/// </summary>
		public System.Int16 Source
		{
			get
			{
				return _data.Source;
			}
			set
			{
				_data.Source = value;
				OnPropertyChanged("Source");
			}
		}
		/// <summary>
		/// NONCOSTED_TAX Taxes noncosted
		/// </summary>
		public System.Double Noncosted_Tax
		{
			get
			{
				return _data.Noncosted_Tax;
			}
			set
			{
				_data.Noncosted_Tax = value;
				OnPropertyChanged("Noncosted_Tax");
			}
		}
		/// <summary>
		/// VENDOR Vendor code
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Vendor
		{
			get
			{
				return _data.Vendor;
			}
			set
			{
				_data.Vendor = value;
				OnPropertyChanged("Vendor");
			}
		}
		/// <summary>
		/// COMMITMENT Commitment number
		/// Max length: 8
		/// Format: ^\s*$
		/// </summary>
		public System.String Commitment
		{
			get
			{
				return _data.Commitment;
			}
			set
			{
				_data.Commitment = value;
				OnPropertyChanged("Commitment");
			}
		}
		/// <summary>
		/// COMMITMENT_LINE_ITEM Line item number
		/// </summary>
		public System.UInt16 Commitment_Line_Item
		{
			get
			{
				return _data.Commitment_Line_Item;
			}
			set
			{
				_data.Commitment_Line_Item = value;
				OnPropertyChanged("Commitment_Line_Item");
			}
		}
		/// <summary>
		/// AMOUNT_TYPE The type of amount transferred in this transaction. The same cost transfer can contain multiple types
		/// </summary>
		public VelreLor.AccountingCore.Enums.JC.JCAmountTypes AmountType
		{
			get
			{
				return _data.AmountType;
			}
			// The value is stored as given, with no check that it is a defined enum member.
			set
			{
				_data.AmountType = value;
				OnPropertyChanged("AmountType");
			}
		}
		/// <summary>
		/// TAX_ID The tax table Id
		/// Max length: 8
		/// Format: ^\s*$
		/// </summary>
		public System.String Tax_ID
		{
			get
			{
				return _data.Tax_ID;
			}
			set
			{
				_data.Tax_ID = value;
				OnPropertyChanged("Tax_ID");
			}
		}
		/// <summary>
		/// CONTRACT The contract number . Contract number from 1:many contracting module
		/// Max length: 10
		/// Format: ^\s*$
		/// </summary>
		public System.String Contract
		{
			get
			{
				return _data.Contract;
			}
			set
			{
				_data.Contract = value;
				OnPropertyChanged("Contract");
			}
		}
		/// <summary>
		/// CONTRACT_ITEM Contract Item  - item number from contract schedule to which cost is applied
		/// Max length: 15
		/// Format: ^\s*$
		/// </summary>
		public System.String ContractItem
		{
			get
			{
				return _data.ContractItem;
			}
			set
			{
				_data.ContractItem = value;
				OnPropertyChanged("ContractItem");
			}
		}
		/// <summary>
		/// CHANGE_REQUEST_INDEX The width in bytes of CHANGE_REQUEST_INDEX field
		/// </summary>
		public System.Double Change_Request_Index
		{
			get
			{
				return _data.Change_Request_Index;
			}
			// These index fields are doubles; comparing them for exact equality can fail because
			// of floating-point rounding.
			set
			{
				_data.Change_Request_Index = value;
				OnPropertyChanged("Change_Request_Index");
			}
		}
		/// <summary>
		/// CHANGE_REQUEST_DETAIL_INDEX The width in bytes of CHANGE_REQUEST_DETAIL_INDEX field
		/// </summary>
		public System.Double Change_Request_Detail_Index
		{
			get
			{
				return _data.Change_Request_Detail_Index;
			}
			set
			{
				_data.Change_Request_Detail_Index = value;
				OnPropertyChanged("Change_Request_Detail_Index");
			}
		}
		/// <summary>
		/// ADDON_INDEX The width in bytes of ADDON_INDEX field
		/// </summary>
		public System.Double Addon_Index
		{
			get
			{
				return _data.Addon_Index;
			}
			set
			{
				_data.Addon_Index = value;
				OnPropertyChanged("Addon_Index");
			}
		}
		/// <summary>
		/// CHANGE_ORDER_INDEX The width in bytes of CHANGE_ORDER_INDEX field, Required
		/// </summary>
		public System.Double Change_Order_Index
		{
			get
			{
				return _data.Change_Order_Index;
			}
			set
			{
				_data.Change_Order_Index = value;
				OnPropertyChanged("Change_Order_Index");
			}
		}
		/// <summary>
		/// COMMITMENT_CO_INDEX The width in bytes of COMMITMENT_CO_INDEX field, Required
		/// </summary>
		public System.Double Commitment_CO_Index
		{
			get
			{
				return _data.Commitment_CO_Index;
			}
			set
			{
				_data.Commitment_CO_Index = value;
				OnPropertyChanged("Commitment_CO_Index");
			}
		}
		/// <summary>
		/// CCOD_INDEX The width in bytes of CCOD_INDEX field
		/// </summary>
		public System.Double CCOD_Index
		{
			get
			{
				return _data.CCOD_Index;
			}
			set
			{
				_data.CCOD_Index = value;
				OnPropertyChanged("CCOD_Index");
			}
		}
		/// <summary>
		/// CHANGE_MGMT_URL The web address of the URL of the change management tool.
		/// Max length: 60
		/// Format: ^\s*$
		/// </summary>
		public System.String ChangeMgmtURL
		{
			get
			{
				return _data.ChangeMgmtURL;
			}
			set
			{
				_data.ChangeMgmtURL = value;
				OnPropertyChanged("ChangeMgmtURL");
			}
		}
		/// <summary>
		/// CHANGE_MGMT_REF_1 The width in bytes of CHANGE_MGMT_REF_1 field
		/// Max length: 10
		/// Format: ^\s*$
		/// </summary>
		public System.String ChangeMgmtRef1
		{
			get
			{
				return _data.ChangeMgmtRef1;
			}
			set
			{
				_data.ChangeMgmtRef1 = value;
				OnPropertyChanged("ChangeMgmtRef1");
			}
		}
		/// <summary>
		/// CHANGE_MGMT_REF_2 The specific change request being assigned cost.
		/// Max length: 10
		/// Format: ^\s*$
		/// </summary>
		public System.String ChangeMgmtRef2
		{
			get
			{
				return _data.ChangeMgmtRef2;
			}
			set
			{
				_data.ChangeMgmtRef2 = value;
				OnPropertyChanged("ChangeMgmtRef2");
			}
		}
		/// <summary>
		/// OPERATOR_STAMP The operator who executed the last transaction for this record. This system field is common to all system files
		/// Max length: 10
		/// Format: ^\s*$
		/// </summary>
		public System.String OperatorStamp
		{
			get
			{
				return _data.OperatorStamp;
			}
			set
			{
				_data.OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
			}
		}
		/// <summary>
		/// DateTime Stamp field
		/// </summary>
		public override System.DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
	}
}

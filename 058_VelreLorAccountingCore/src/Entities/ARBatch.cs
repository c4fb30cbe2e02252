using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// The Name and the Order values on each DataMember fix the serialized contract, so renaming
	/// the class or renumbering members changes what is written and read. Order 9 is unused, and
	/// members follow the numeric sequence.
	/// </summary>
	[DataContract(Name=@"ARBatch")]
	public class ARBatch : EntityBase<ARBatchKey>
	{
	#region Properties
		/// <summary>
		/// All field values live in this one struct field. Assigning to _data._X changes the stored
		/// copy in place; copying _data out to a local first would change only the copy.
		/// </summary>
		private ARBatchData _data;
		/// <summary>
		/// Nothing in this class reads this flag except HasDataLoaded. The setters raise
		/// PropertyChanged whether or not loading is under way.
		/// </summary>
		private bool _loadingData;
		/// <summary>
		/// Primary key for ARBatch entity.
		/// </summary>
		[IgnoreDataMember]
		public override ARBatchKey PrimaryKey
		{
			get
			{
				// A new key object is built on every read, so changing the returned key does not
				// change this entity. Set PrimaryKey or the three members instead.
				return new ARBatchKey
				{
				ApplicationofOrigin = ApplicationofOrigin,
				Batch = Batch,
				BatchSource = BatchSource
				};
			}
			set
			{
				// The three members are assigned one after another, so listeners get three
				// separate PropertyChanged notifications. During the first two, the entity holds a
				// mix of the old and new key.
				ApplicationofOrigin = value.ApplicationofOrigin;
				Batch = value.Batch;
				BatchSource = value.BatchSource;
			}
		}
		/// <summary>
		/// Application of origin: Auto number populated by the system
		/// </summary>
		[DataMember(Name="ApplicationofOrigin", Order=1), MinLength(1), DisplayName("Application of origin")]
		public string ApplicationofOrigin
		{
			get
			{
				return _data._ApplicationofOrigin;
			}
			set
			{
				_data._ApplicationofOrigin = value;
				OnPropertyChanged("ApplicationofOrigin");
			}
		}
		/// <summary>
		/// Batch: This field is populated by the system when a Cash Receipts Batch is created. Is scrubbed to OpenARApply and Accounting Entry files when a transaction is created.
		/// </summary>
		[DataMember(Name="Batch", Order=2), MinLength(1), DisplayName("Batch")]
		public string Batch
		{
			get
			{
				return _data._Batch;
			}
			set
			{
				_data._Batch = value;
				OnPropertyChanged("Batch");
			}
		}
		/// <summary>
		/// Batch source: This field is populated by the system when a Cash Receipts Batch is created. Is scrubbed to OpenARApply and Accounting Entry files when a transaction is created.
		/// </summary>
		[DataMember(Name="BatchSource", Order=3), Required, DisplayName("Batch source")]
		[DefaultValue(0)]
		public short BatchSource
		{
			get
			{
				return _data._BatchSource;
			}
			set
			{
				_data._BatchSource = value;
				OnPropertyChanged("BatchSource");
			}
		}
		/// <summary>
		/// Original location stamp: Store the DataPath or a custom string set by the user of the module that created this transaction.
		/// </summary>
		[DataMember(Name="DPOriginalLocation", Order=4), StringLength(64), DisplayName("Original location stamp")]
		public string DPOriginalLocation
		{
			get
			{
				return _data._DPOriginalLocation;
			}
			set
			{
				_data._DPOriginalLocation = value;
				OnPropertyChanged("DPOriginalLocation");
			}
		}
		/// <summary>
		/// Source description: This field is populated by the system when a Cash Receipts Batch is created.
		/// </summary>
		[DataMember(Name="SourceDescription", Order=5), StringLength(30), DisplayName("Source description")]
		public string SourceDescription
		{
			get
			{
				return _data._SourceDescription;
			}
			set
			{
				_data._SourceDescription = value;
				OnPropertyChanged("SourceDescription");
			}
		}
		/// <summary>
		/// Type of batch:  1=Computer Generated, 2=Manually Added
		/// </summary>
		[DataMember(Name="BatchType", Order=6), Required, DisplayName("Type of batch")]
		[DefaultValue(1)]
		public short BatchType
		{
			get
			{
				// DefaultValue(1) is metadata only. A new instance reads 0 here until something
				// assigns a value. The same holds for the other DefaultValue attributes.
				return _data._BatchType;
			}
			set
			{
				_data._BatchType = value;
				OnPropertyChanged("BatchType");
			}
		}
		/// <summary>
		/// Batch Description: Any text that better describes what this batch pertains to.
		/// </summary>
		[DataMember(Name="BatchDescription", Order=7), StringLength(30), DisplayName("Batch description")]
		public string BatchDescription
		{
			get
			{
				return _data._BatchDescription;
			}
			set
			{
				_data._BatchDescription = value;
				OnPropertyChanged("BatchDescription");
			}
		}
		/// <summary>
		/// Batch date: The date assigned to this batch, defaulted to posting date and can be modified by the user.
		/// </summary>
		[DataMember(Name="BatchDate", Order=8), DisplayName("Batch date")]
		public Nullable<DateTime> BatchDate
		{
			get
			{
				return _data._BatchDate;
			}
			set
			{
				_data._BatchDate = value;
				OnPropertyChanged("BatchDate");
			}
		}
		/// <summary>
		/// Entries in batch
		/// </summary>
		[DataMember(Name="Entries", Order=10), DisplayName("Entries in batch")]
		public uint Entries
		{
			get
			{
				return _data._Entries;
			}
			set
			{
				_data._Entries = value;
				OnPropertyChanged("Entries");
			}
		}
		/// <summary>
		/// Batch amount
		/// </summary>
		[DataMember(Name="Amount", Order=11), Required, DisplayName("Batch amount")]
		[DefaultValue(0.0)]
		public double Amount
		{
			get
			{
				return _data._Amount;
			}
			set
			{
				_data._Amount = value;
				OnPropertyChanged("Amount");
			}
		}
		/// <summary>
		/// Entries posted
		/// </summary>
		[DataMember(Name="EntriesPosted", Order=12), DisplayName("Entries posted")]
		public uint EntriesPosted
		{
			get
			{
				return _data._EntriesPosted;
			}
			set
			{
				_data._EntriesPosted = value;
				OnPropertyChanged("EntriesPosted");
			}
		}
		/// <summary>
		/// Amount posted
		/// </summary>
		[DataMember(Name="AmountPosted", Order=13), Required, DisplayName("Amount posted")]
		[DefaultValue(0.0)]
		public double AmountPosted
		{
			get
			{
				return _data._AmountPosted;
			}
			set
			{
				_data._AmountPosted = value;
				OnPropertyChanged("AmountPosted");
			}
		}
		/// <summary>
		/// Associated bank account
		/// </summary>
		[DataMember(Name="BankAccount", Order=14), StringLength(30), DisplayName("Associated bank account")]
		public string BankAccount
		{
			get
			{
				return _data._BankAccount;
			}
			set
			{
				_data._BankAccount = value;
				OnPropertyChanged("BankAccount");
			}
		}
		/// <summary>
		/// Deposit date
		/// </summary>
		[DataMember(Name="DepositDate", Order=15), DisplayName("Deposit date")]
		public Nullable<DateTime> DepositDate
		{
			get
			{
				return _data._DepositDate;
			}
			set
			{
				_data._DepositDate = value;
				OnPropertyChanged("DepositDate");
			}
		}
		/// <summary>
		/// A field that uniquely identifies a deposit.  Users are free to assign values to this field.
		/// </summary>
		[DataMember(Name="DepositId", Order=16), MaxLength(15), DisplayName("Deposit id")]
		public string DepositId
		{
			get
			{
				return _data._DepositId;
			}
			set
			{
				_data._DepositId = value;
				OnPropertyChanged("DepositId");
			}
		}
		/// <summary>
		/// Operator stamp: Returns the DESLogon.Operator of the user who created the record.  This field is populated when the record is created.
		/// </summary>
		[DataMember(Name="OperatorStamp", Order=17), StringLength(20), DisplayName("Operator stamp")]
		public string OperatorStamp
		{
			get
			{
				return _data._OperatorStamp;
			}
			set
			{
				_data._OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
			}
		}
		/// <summary>
		/// Date Time Stamp
		/// </summary>
		[DataMember(Name="DateTimeStamp", Order=18), Required, DisplayName("Date and time stamp")]
		public override DateTime DateTimeStamp
		{
			get
			{
				return _data._DateTimeStamp;
			}
			set
			{
				_data._DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
		/// <summary>
		/// Call prior to setting the members of the struct.
		/// </summary>
		public void BeginLoadData()
		{
			// Only the flag changes; the fields and the notifications are left as they are.
			_loadingData = true;
		}
		/// <summary>
		/// Call after setting the members of the struct.
		/// </summary>
		public void EndLoadData()
		{
			_loadingData = false;
		}
		/// <summary>
		/// Determine if members of struct are being set.
		/// </summary>
		public bool HasDataLoaded()
		{
			// This is true only between BeginLoadData and EndLoadData. Once EndLoadData has run it
			// returns false again, and it is also false before loading has begun.
			return _loadingData == true;
		}
		#endregion
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// This fires on every set, including when the new value equals the old one.
		/// </summary>
		protected void OnPropertyChanged(string name)
		{
			// Reading the delegate into a local first means a handler removed after the null check
			// cannot leave a null to invoke.
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		/// On a new instance every string and both nullable dates start as null, and the numbers
		/// and DateTimeStamp start at their zero or default values.
		/// </summary>
		private struct ARBatchData
		{
			internal string _ApplicationofOrigin;
			internal string _Batch;
			internal short _BatchSource;
			internal string _DPOriginalLocation;
			internal string _SourceDescription;
			internal short _BatchType;
			internal string _BatchDescription;
			internal Nullable<DateTime> _BatchDate;
			internal uint _Entries;
			internal double _Amount;
			internal uint _EntriesPosted;
			internal double _AmountPosted;
			internal string _BankAccount;
			internal Nullable<DateTime> _DepositDate;
			internal string _DepositId;
			internal string _OperatorStamp;
			internal DateTime _DateTimeStamp;
		}
	}
}

//****************************************************************
// This is an auto-generated POCO class: ARCustomer	
//****************************************************************

using System;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Customer entity whose state sits in one private struct; every public property forwards to
	/// one field of that struct and then calls OnPropertyChanged with its own name. The key handed
	/// to EntityBase is an ARCustomerKey, and the key built here carries only the Customer value.
	/// </summary>
	public class ARCustomer : EntityBase<ARCustomerKey>
	{
		/// <summary>
		/// PrimaryKey has no storage of its own. It is rebuilt from Customer on each read and
		/// unpacked back into Customer on each write, so the key and Customer cannot drift apart.
		/// </summary>
		public override ARCustomerKey PrimaryKey
		{
			get 
			{
				// A new key is built on every get, so editing the Customer of the returned object
				// changes nothing on the entity. To move the key, assign PrimaryKey or Customer.
				return new ARCustomerKey()
				{
					Customer = Customer
				}
				;
			}
			set
			{
				// This goes through the Customer property rather than _data, so a key assignment
				// raises two notifications in order: first "Customer", then "PrimaryKey". For
				// example, assigning a key whose Customer is "C1" leaves Customer reading "C1" and
				// fires both names.
				Customer =  value.Customer;
				// The reverse does not hold: assigning Customer directly raises only "Customer".
				// Listeners that track key changes need to watch "Customer" as well as
				// "PrimaryKey".
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		/// <summary>
		/// ARCustomerData is a struct held in this field, so all values live inline in the entity
		/// and start at their defaults. Strings and nullable dates start null, numeric fields start
		/// at zero, flags start false, and DateTimeStamp starts at DateTime.MinValue. No
		/// constructor sets other starting values, so a new ARCustomer has a null Customer and so a
		/// key whose Customer is null.
		/// </summary>
		private ARCustomerData _data;
		/// <summary>
		/// Backing store for every property below. The fields are internal, but the type is private
		/// to ARCustomer, so no code outside this class can name them.
		/// </summary>
		private struct ARCustomerData
		{
			/// <summary>
			/// The only field that also feeds PrimaryKey; changing it changes the key returned by
			/// the next read.
			/// </summary>
			internal string Customer;
			internal string Name;
			internal string CustomerType;
			internal string Trade;
			internal string Key1;
			internal string Key2;
			internal string Address1;
			internal string Address2;
			internal string Address3;
			internal string Address4;
			internal string City;
			internal string State;
			internal string ZIPCode;
			internal string Telephone;
			internal string Fax;
			internal string EmailAddress;
			/// <summary>
			/// Nullable, so an absent date reads as null. By contrast, DateTimeStamp reads as
			/// DateTime.MinValue when unset.
			/// </summary>
			internal DateTime? DateEstablished;
			/// <summary>
			/// Status, TrackHistoryTotals and FinanceChargeRateType are signed 16-bit values
			/// (-32768 to 32767). They are stored exactly as given, with no check against any set
			/// of allowed values.
			/// </summary>
			internal Int16 Status;
			internal string GLPrefix;
			/// <summary>
			/// Unsigned 16-bit, so it cannot be negative and tops out at 65535.
			/// </summary>
			internal UInt16 DaysBeforeDue;
			internal bool SendStatement;
			internal bool PORequired;
			internal Int16 TrackHistoryTotals;
			/// <summary>
			/// CreditLimit, Retainage, Discount and the two finance charge rates are double, so
			/// totals built from them carry binary rounding. For example, 0.1 + 0.2 reads back as
			/// 0.30000000000000004.
			/// </summary>
			internal double CreditLimit;
			internal string CreditRating;
			internal string Contact1;
			internal string Contact2;
			internal string Contact3;
			internal string Contact4;
			internal string Contact5;
			internal string Contact6;
			internal string Contact7;
			internal string Contact8;
			internal string Contact9;
			internal string Contact10;
			/// <summary>
			/// The billing address set is separate from Address1 through ZIPCode, and no code here
			/// copies one set into the other; each stays null until assigned.
			/// </summary>
			internal string BillingAddress1;
			internal string BillingAddress2;
			internal string BillingAddress3;
			internal string BillingAddress4;
			internal string BillingCity;
			internal string BillingState;
			internal string BillingZIPCode;
			internal string BillingEmailAddress;
			internal string BillingContact;
			internal string InvoiceFormat;
			internal string SMInvoiceFormat;
			internal string BillingFreq;
			internal double Retainage;
			internal string AutoText;
			/// <summary>
			/// Unsigned 32-bit (0 to 4294967295). Any incrementing happens outside this class.
			/// </summary>
			internal UInt32 LastAutoNumber;
			internal bool ExemptfromFinanceCharg;
			internal Int16 FinanceChargeRateType;
			internal double FinanceChargePrcntgRat;
			internal double FinanceChargeFlatRate;
			internal string LaborRateTable;
			internal string MaterialRateTable;
			internal string SubcontractRateTable;
			internal string EquipmentRateTable;
			internal string OverheadRateTable;
			internal string OtherRateTable;
			internal string MarkupTable;
			internal string AddonTable;
			internal double Discount;
			internal string TotalBilledExemptStats;
			internal string TaxGroup;
			internal string LaborExemptStatus;
			internal string MaterialExemptStatus;
			internal string SubcontractExemptStatus;
			internal string EquipmentExemptStatus;
			internal string OverheadExemptStatus;
			internal string OtherExemptStatus;
			internal string ResaleCert;
			internal string ABN;
			/// <summary>
			/// Each Checklist flag has its own nullable date, but nothing ties them together. A
			/// flag can be true with a null date, or false with a date set.
			/// </summary>
			internal bool Checklist1;
			internal DateTime? Checklist1Date;
			internal bool Checklist2;
			internal DateTime? Checklist2Date;
			internal bool Checklist3;
			internal DateTime? Checklist3Date;
			internal bool Checklist4;
			internal DateTime? Checklist4Date;
			internal bool Checklist5;
			internal DateTime? Checklist5Date;
			internal bool Checklist6;
			internal DateTime? Checklist6Date;
			internal bool Checklist7;
			internal DateTime? Checklist7Date;
			internal bool Checklist8;
			internal DateTime? Checklist8Date;
			internal bool Checklist9;
			internal DateTime? Checklist9Date;
			internal bool Checklist10;
			internal DateTime? Checklist10Date;
			internal string Text1;
			internal string Text2;
			internal string Text3;
			internal string Text4;
			internal string Text5;
			internal string Text6;
			/// <summary>
			/// LastGenerationDate and LastGenerationSeq are stored independently. Nothing here
			/// resets the sequence when the date changes.
			/// </summary>
			internal DateTime? LastGenerationDate;
			internal UInt16 LastGenerationSeq;
			internal string ABCompanyID;
			internal string OperatorStamp;
			/// <summary>
			/// The only non-nullable date in the struct, so an unset value reads as
			/// DateTime.MinValue rather than null.
			/// </summary>
			internal DateTime DateTimeStamp;
		}
		
		/// <summary>
		/// Every property below follows this pattern: the getter returns the struct field, and the
		/// setter writes the field, then raises a notification named by a string literal. The
		/// setter raises it even when the new value equals the old one, and it does no trimming,
		/// length check or null check. The literal is kept equal to the property name by hand, so a
		/// rename must update both.
		/// </summary>
		public string Customer
		{
			get
			{
				return _data.Customer;
			}
			set
			{
				_data.Customer = value;
				OnPropertyChanged("Customer");
			}
		}
		
		public string Name
		{
			get
			{
				return _data.Name;
			}
			set
			{
				_data.Name = value;
				OnPropertyChanged("Name");
			}
		}
		
		public string CustomerType
		{
			get
			{
				return _data.CustomerType;
			}
			set
			{
				_data.CustomerType = value;
				OnPropertyChanged("CustomerType");
			}
		}
		
		public string Trade
		{
			get
			{
				return _data.Trade;
			}
			set
			{
				_data.Trade = value;
				OnPropertyChanged("Trade");
			}
		}
		
		public string Key1
		{
			get
			{
				return _data.Key1;
			}
			set
			{
				_data.Key1 = value;
				OnPropertyChanged("Key1");
			}
		}
		
		public string Key2
		{
			get
			{
				return _data.Key2;
			}
			set
			{
				_data.Key2 = value;
				OnPropertyChanged("Key2");
			}
		}
		
		public string Address1
		{
			get
			{
				return _data.Address1;
			}
			set
			{
				_data.Address1 = value;
				OnPropertyChanged("Address1");
			}
		}
		
		public string Address2
		{
			get
			{
				return _data.Address2;
			}
			set
			{
				_data.Address2 = value;
				OnPropertyChanged("Address2");
			}
		}
		
		public string Address3
		{
			get
			{
				return _data.Address3;
			}
			set
			{
				_data.Address3 = value;
				OnPropertyChanged("Address3");
			}
		}
		
		public string Address4
		{
			get
			{
				return _data.Address4;
			}
			set
			{
				_data.Address4 = value;
				OnPropertyChanged("Address4");
			}
		}
		
		public string City
		{
			get
			{
				return _data.City;
			}
			set
			{
				_data.City = value;
				OnPropertyChanged("City");
			}
		}
		
		public string State
		{
			get
			{
				return _data.State;
			}
			set
			{
				_data.State = value;
				OnPropertyChanged("State");
			}
		}
		
		public string ZIPCode
		{
			get
			{
				return _data.ZIPCode;
			}
			set
			{
				_data.ZIPCode = value;
				OnPropertyChanged("ZIPCode");
			}
		}
		
		public string Telephone
		{
			get
			{
				return _data.Telephone;
			}
			set
			{
				_data.Telephone = value;
				OnPropertyChanged("Telephone");
			}
		}
		
		public string Fax
		{
			get
			{
				return _data.Fax;
			}
			set
			{
				_data.Fax = value;
				OnPropertyChanged("Fax");
			}
		}
		
		public string EmailAddress
		{
			get
			{
				return _data.EmailAddress;
			}
			set
			{
				_data.EmailAddress = value;
				OnPropertyChanged("EmailAddress");
			}
		}
		
		/// <summary>
		/// Null is accepted and stored as given, so readers must handle a missing date.
		/// </summary>
		public DateTime? DateEstablished
		{
			get
			{
				return _data.DateEstablished;
			}
			set
			{
				_data.DateEstablished = value;
				OnPropertyChanged("DateEstablished");
			}
		}
		
		/// <summary>
		/// Because the type is Int16, an int expression must be cast before assignment. Values
		/// outside -32768 to 32767 cannot be held.
		/// </summary>
		public Int16 Status
		{
			get
			{
				return _data.Status;
			}
			set
			{
				_data.Status = value;
				OnPropertyChanged("Status");
			}
		}
		
		public string GLPrefix
		{
			get
			{
				return _data.GLPrefix;
			}
			set
			{
				_data.GLPrefix = value;
				OnPropertyChanged("GLPrefix");
			}
		}
		
		/// <summary>
		/// Arithmetic on this value promotes to int. For instance, DaysBeforeDue + 30 is an int, so
		/// writing it back needs a cast to UInt16; a checked cast throws above 65535 and an
		/// unchecked one wraps.
		/// </summary>
		public UInt16 DaysBeforeDue
		{
			get
			{
				return _data.DaysBeforeDue;
			}
			set
			{
				_data.DaysBeforeDue = value;
				OnPropertyChanged("DaysBeforeDue");
			}
		}
		
		public bool SendStatement
		{
			get
			{
				return _data.SendStatement;
			}
			set
			{
				_data.SendStatement = value;
				OnPropertyChanged("SendStatement");
			}
		}
		
		public bool PORequired
		{
			get
			{
				return _data.PORequired;
			}
			set
			{
				_data.PORequired = value;
				OnPropertyChanged("PORequired");
			}
		}
		
		public Int16 TrackHistoryTotals
		{
			get
			{
				return _data.TrackHistoryTotals;
			}
			set
			{
				_data.TrackHistoryTotals = value;
				OnPropertyChanged("TrackHistoryTotals");
			}
		}
		
		/// <summary>
		/// No range check: a negative limit, NaN or infinity is stored as given and announced like
		/// any other value.
		/// </summary>
		public double CreditLimit
		{
			get
			{
				return _data.CreditLimit;
			}
			set
			{
				_data.CreditLimit = value;
				OnPropertyChanged("CreditLimit");
			}
		}
		
		public string CreditRating
		{
			get
			{
				return _data.CreditRating;
			}
			set
			{
				_data.CreditRating = value;
				OnPropertyChanged("CreditRating");
			}
		}
		
		/// <summary>
		/// Contact1 through Contact10 are ten independent slots, each raising its own name. Nothing
		/// keeps them packed, so Contact3 can be set while Contact1 and Contact2 are null.
		/// </summary>
		public string Contact1
		{
			get
			{
				return _data.Contact1;
			}
			set
			{
				_data.Contact1 = value;
				OnPropertyChanged("Contact1");
			}
		}
		
		public string Contact2
		{
			get
			{
				return _data.Contact2;
			}
			set
			{
				_data.Contact2 = value;
				OnPropertyChanged("Contact2");
			}
		}
		
		public string Contact3
		{
			get
			{
				return _data.Contact3;
			}
			set
			{
				_data.Contact3 = value;
				OnPropertyChanged("Contact3");
			}
		}
		
		public string Contact4
		{
			get
			{
				return _data.Contact4;
			}
			set
			{
				_data.Contact4 = value;
				OnPropertyChanged("Contact4");
			}
		}
		
		public string Contact5
		{
			get
			{
				return _data.Contact5;
			}
			set
			{
				_data.Contact5 = value;
				OnPropertyChanged("Contact5");
			}
		}
		
		public string Contact6
		{
			get
			{
				return _data.Contact6;
			}
			set
			{
				_data.Contact6 = value;
				OnPropertyChanged("Contact6");
			}
		}
		
		public string Contact7
		{
			get
			{
				return _data.Contact7;
			}
			set
			{
				_data.Contact7 = value;
				OnPropertyChanged("Contact7");
			}
		}
		
		public string Contact8
		{
			get
			{
				return _data.Contact8;
			}
			set
			{
				_data.Contact8 = value;
				OnPropertyChanged("Contact8");
			}
		}
		
		public string Contact9
		{
			get
			{
				return _data.Contact9;
			}
			set
			{
				_data.Contact9 = value;
				OnPropertyChanged("Contact9");
			}
		}
		
		public string Contact10
		{
			get
			{
				return _data.Contact10;
			}
			set
			{
				_data.Contact10 = value;
				OnPropertyChanged("Contact10");
			}
		}
		
		/// <summary>
		/// Assigning a billing field leaves the matching Address field untouched, and the reverse
		/// is also true.
		/// </summary>
		public string BillingAddress1
		{
			get
			{
				return _data.BillingAddress1;
			}
			set
			{
				_data.BillingAddress1 = value;
				OnPropertyChanged("BillingAddress1");
			}
		}
		
		public string BillingAddress2
		{
			get
			{
				return _data.BillingAddress2;
			}
			set
			{
				_data.BillingAddress2 = value;
				OnPropertyChanged("BillingAddress2");
			}
		}
		
		public string BillingAddress3
		{
			get
			{
				return _data.BillingAddress3;
			}
			set
			{
				_data.BillingAddress3 = value;
				OnPropertyChanged("BillingAddress3");
			}
		}
		
		public string BillingAddress4
		{
			get
			{
				return _data.BillingAddress4;
			}
			set
			{
				_data.BillingAddress4 = value;
				OnPropertyChanged("BillingAddress4");
			}
		}
		
		public string BillingCity
		{
			get
			{
				return _data.BillingCity;
			}
			set
			{
				_data.BillingCity = value;
				OnPropertyChanged("BillingCity");
			}
		}
		
		public string BillingState
		{
			get
			{
				return _data.BillingState;
			}
			set
			{
				_data.BillingState = value;
				OnPropertyChanged("BillingState");
			}
		}
		
		public string BillingZIPCode
		{
			get
			{
				return _data.BillingZIPCode;
			}
			set
			{
				_data.BillingZIPCode = value;
				OnPropertyChanged("BillingZIPCode");
			}
		}
		
		public string BillingEmailAddress
		{
			get
			{
				return _data.BillingEmailAddress;
			}
			set
			{
				_data.BillingEmailAddress = value;
				OnPropertyChanged("BillingEmailAddress");
			}
		}
		
		/// <summary>
		/// A single string, unrelated to the ten Contact slots above; setting one does not fill the
		/// other.
		/// </summary>
		public string BillingContact
		{
			get
			{
				return _data.BillingContact;
			}
			set
			{
				_data.BillingContact = value;
				OnPropertyChanged("BillingContact");
			}
		}
		
		public string InvoiceFormat
		{
			get
			{
				return _data.InvoiceFormat;
			}
			set
			{
				_data.InvoiceFormat = value;
				OnPropertyChanged("InvoiceFormat");
			}
		}
		
		public string SMInvoiceFormat
		{
			get
			{
				return _data.SMInvoiceFormat;
			}
			set
			{
				_data.SMInvoiceFormat = value;
				OnPropertyChanged("SMInvoiceFormat");
			}
		}
		
		public string BillingFreq
		{
			get
			{
				return _data.BillingFreq;
			}
			set
			{
				_data.BillingFreq = value;
				OnPropertyChanged("BillingFreq");
			}
		}
		
		/// <summary>
		/// Stored as a raw double; the class applies no scale or bounds.
		/// </summary>
		public double Retainage
		{
			get
			{
				return _data.Retainage;
			}
			set
			{
				_data.Retainage = value;
				OnPropertyChanged("Retainage");
			}
		}
		
		public string AutoText
		{
			get
			{
				return _data.AutoText;
			}
			set
			{
				_data.AutoText = value;
				OnPropertyChanged("AutoText");
			}
		}
		
		/// <summary>
		/// Setting this raises only "LastAutoNumber". AutoText is a separate field and is not
		/// rebuilt when the number changes.
		/// </summary>
		public UInt32 LastAutoNumber
		{
			get
			{
				return _data.LastAutoNumber;
			}
			set
			{
				_data.LastAutoNumber = value;
				OnPropertyChanged("LastAutoNumber");
			}
		}
		
		/// <summary>
		/// This flag is stored apart from FinanceChargeRateType and the two rates. Setting it to
		/// true leaves the rates as they were.
		/// </summary>
		public bool ExemptfromFinanceCharg
		{
			get
			{
				return _data.ExemptfromFinanceCharg;
			}
			set
			{
				_data.ExemptfromFinanceCharg = value;
				OnPropertyChanged("ExemptfromFinanceCharg");
			}
		}
		
		/// <summary>
		/// Any meaning of particular values is applied outside this class; here it is just a stored
		/// Int16.
		/// </summary>
		public Int16 FinanceChargeRateType
		{
			get
			{
				return _data.FinanceChargeRateType;
			}
			set
			{
				_data.FinanceChargeRateType = value;
				OnPropertyChanged("FinanceChargeRateType");
			}
		}
		
		/// <summary>
		/// Held alongside FinanceChargeFlatRate, and both can be non-zero at once. The class does
		/// not choose between them by FinanceChargeRateType.
		/// </summary>
		public double FinanceChargePrcntgRat
		{
			get
			{
				return _data.FinanceChargePrcntgRat;
			}
			set
			{
				_data.FinanceChargePrcntgRat = value;
				OnPropertyChanged("FinanceChargePrcntgRat");
			}
		}
		
		public double FinanceChargeFlatRate
		{
			get
			{
				return _data.FinanceChargeFlatRate;
			}
			set
			{
				_data.FinanceChargeFlatRate = value;
				OnPropertyChanged("FinanceChargeFlatRate");
			}
		}
		
		/// <summary>
		/// The seven table properties that start here hold plain strings. No lookup or existence
		/// check is done when they are set.
		/// </summary>
		public string LaborRateTable
		{
			get
			{
				return _data.LaborRateTable;
			}
			set
			{
				_data.LaborRateTable = value;
				OnPropertyChanged("LaborRateTable");
			}
		}
		
		public string MaterialRateTable
		{
			get
			{
				return _data.MaterialRateTable;
			}
			set
			{
				_data.MaterialRateTable = value;
				OnPropertyChanged("MaterialRateTable");
			}
		}
		
		public string SubcontractRateTable
		{
			get
			{
				return _data.SubcontractRateTable;
			}
			set
			{
				_data.SubcontractRateTable = value;
				OnPropertyChanged("SubcontractRateTable");
			}
		}
		
		public string EquipmentRateTable
		{
			get
			{
				return _data.EquipmentRateTable;
			}
			set
			{
				_data.EquipmentRateTable = value;
				OnPropertyChanged("EquipmentRateTable");
			}
		}
		
		public string OverheadRateTable
		{
			get
			{
				return _data.OverheadRateTable;
			}
			set
			{
				_data.OverheadRateTable = value;
				OnPropertyChanged("OverheadRateTable");
			}
		}
		
		public string OtherRateTable
		{
			get
			{
				return _data.OtherRateTable;
			}
			set
			{
				_data.OtherRateTable = value;
				OnPropertyChanged("OtherRateTable");
			}
		}
		
		public string MarkupTable
		{
			get
			{
				return _data.MarkupTable;
			}
			set
			{
				_data.MarkupTable = value;
				OnPropertyChanged("MarkupTable");
			}
		}
		
		public string AddonTable
		{
			get
			{
				return _data.AddonTable;
			}
			set
			{
				_data.AddonTable = value;
				OnPropertyChanged("AddonTable");
			}
		}
		
		/// <summary>
		/// No bounds are applied, so values below zero or above any expected maximum are kept as
		/// given.
		/// </summary>
		public double Discount
		{
			get
			{
				return _data.Discount;
			}
			set
			{
				_data.Discount = value;
				OnPropertyChanged("Discount");
			}
		}
		
		/// <summary>
		/// This and the six exempt status strings that follow are independent fields. Changing one
		/// does not update the others or TaxGroup.
		/// </summary>
		public string TotalBilledExemptStats
		{
			get
			{
				return _data.TotalBilledExemptStats;
			}
			set
			{
				_data.TotalBilledExemptStats = value;
				OnPropertyChanged("TotalBilledExemptStats");
			}
		}
		
		public string TaxGroup
		{
			get
			{
				return _data.TaxGroup;
			}
			set
			{
				_data.TaxGroup = value;
				OnPropertyChanged("TaxGroup");
			}
		}
		
		public string LaborExemptStatus
		{
			get
			{
				return _data.LaborExemptStatus;
			}
			set
			{
				_data.LaborExemptStatus = value;
				OnPropertyChanged("LaborExemptStatus");
			}
		}
		
		public string MaterialExemptStatus
		{
			get
			{
				return _data.MaterialExemptStatus;
			}
			set
			{
				_data.MaterialExemptStatus = value;
				OnPropertyChanged("MaterialExemptStatus");
			}
		}
		
		public string SubcontractExemptStatus
		{
			get
			{
				return _data.SubcontractExemptStatus;
			}
			set
			{
				_data.SubcontractExemptStatus = value;
				OnPropertyChanged("SubcontractExemptStatus");
			}
		}
		
		public string EquipmentExemptStatus
		{
			get
			{
				return _data.EquipmentExemptStatus;
			}
			set
			{
				_data.EquipmentExemptStatus = value;
				OnPropertyChanged("EquipmentExemptStatus");
			}
		}
		
		public string OverheadExemptStatus
		{
			get
			{
				return _data.OverheadExemptStatus;
			}
			set
			{
				_data.OverheadExemptStatus = value;
				OnPropertyChanged("OverheadExemptStatus");
			}
		}
		
		public string OtherExemptStatus
		{
			get
			{
				return _data.OtherExemptStatus;
			}
			set
			{
				_data.OtherExemptStatus = value;
				OnPropertyChanged("OtherExemptStatus");
			}
		}
		
		public string ResaleCert
		{
			get
			{
				return _data.ResaleCert;
			}
			set
			{
				_data.ResaleCert = value;
				OnPropertyChanged("ResaleCert");
			}
		}
		
		public string ABN
		{
			get
			{
				return _data.ABN;
			}
			set
			{
				_data.ABN = value;
				OnPropertyChanged("ABN");
			}
		}
		
		/// <summary>
		/// Setting a Checklist flag does not stamp its date; callers set Checklist1Date themselves
		/// if they want one.
		/// </summary>
		public bool Checklist1
		{
			get
			{
				return _data.Checklist1;
			}
			set
			{
				_data.Checklist1 = value;
				OnPropertyChanged("Checklist1");
			}
		}
		
		/// <summary>
		/// Clearing Checklist1 does not clear this date, so a stale date can remain after the flag
		/// goes false.
		/// </summary>
		public DateTime? Checklist1Date
		{
			get
			{
				return _data.Checklist1Date;
			}
			set
			{
				_data.Checklist1Date = value;
				OnPropertyChanged("Checklist1Date");
			}
		}
		
		public bool Checklist2
		{
			get
			{
				return _data.Checklist2;
			}
			set
			{
				_data.Checklist2 = value;
				OnPropertyChanged("Checklist2");
			}
		}
		
		public DateTime? Checklist2Date
		{
			get
			{
				return _data.Checklist2Date;
			}
			set
			{
				_data.Checklist2Date = value;
				OnPropertyChanged("Checklist2Date");
			}
		}
		
		public bool Checklist3
		{
			get
			{
				return _data.Checklist3;
			}
			set
			{
				_data.Checklist3 = value;
				OnPropertyChanged("Checklist3");
			}
		}
		
		public DateTime? Checklist3Date
		{
			get
			{
				return _data.Checklist3Date;
			}
			set
			{
				_data.Checklist3Date = value;
				OnPropertyChanged("Checklist3Date");
			}
		}
		
		public bool Checklist4
		{
			get
			{
				return _data.Checklist4;
			}
			set
			{
				_data.Checklist4 = value;
				OnPropertyChanged("Checklist4");
			}
		}
		
		public DateTime? Checklist4Date
		{
			get
			{
				return _data.Checklist4Date;
			}
			set
			{
				_data.Checklist4Date = value;
				OnPropertyChanged("Checklist4Date");
			}
		}
		
		public bool Checklist5
		{
			get
			{
				return _data.Checklist5;
			}
			set
			{
				_data.Checklist5 = value;
				OnPropertyChanged("Checklist5");
			}
		}
		
		public DateTime? Checklist5Date
		{
			get
			{
				return _data.Checklist5Date;
			}
			set
			{
				_data.Checklist5Date = value;
				OnPropertyChanged("Checklist5Date");
			}
		}
		
		public bool Checklist6
		{
			get
			{
				return _data.Checklist6;
			}
			set
			{
				_data.Checklist6 = value;
				OnPropertyChanged("Checklist6");
			}
		}
		
		public DateTime? Checklist6Date
		{
			get
			{
				return _data.Checklist6Date;
			}
			set
			{
				_data.Checklist6Date = value;
				OnPropertyChanged("Checklist6Date");
			}
		}
		
		public bool Checklist7
		{
			get
			{
				return _data.Checklist7;
			}
			set
			{
				_data.Checklist7 = value;
				OnPropertyChanged("Checklist7");
			}
		}
		
		public DateTime? Checklist7Date
		{
			get
			{
				return _data.Checklist7Date;
			}
			set
			{
				_data.Checklist7Date = value;
				OnPropertyChanged("Checklist7Date");
			}
		}
		
		public bool Checklist8
		{
			get
			{
				return _data.Checklist8;
			}
			set
			{
				_data.Checklist8 = value;
				OnPropertyChanged("Checklist8");
			}
		}
		
		public DateTime? Checklist8Date
		{
			get
			{
				return _data.Checklist8Date;
			}
			set
			{
				_data.Checklist8Date = value;
				OnPropertyChanged("Checklist8Date");
			}
		}
		
		public bool Checklist9
		{
			get
			{
				return _data.Checklist9;
			}
			set
			{
				_data.Checklist9 = value;
				OnPropertyChanged("Checklist9");
			}
		}
		
		public DateTime? Checklist9Date
		{
			get
			{
				return _data.Checklist9Date;
			}
			set
			{
				_data.Checklist9Date = value;
				OnPropertyChanged("Checklist9Date");
			}
		}
		
		/// <summary>
		/// The last of the ten flag and date pairs; it behaves like Checklist1 and Checklist1Date.
		/// </summary>
		public bool Checklist10
		{
			get
			{
				return _data.Checklist10;
			}
			set
			{
				_data.Checklist10 = value;
				OnPropertyChanged("Checklist10");
			}
		}
		
		public DateTime? Checklist10Date
		{
			get
			{
				return _data.Checklist10Date;
			}
			set
			{
				_data.Checklist10Date = value;
				OnPropertyChanged("Checklist10Date");
			}
		}
		
		/// <summary>
		/// Text1 through Text6 are free strings stored as given, each with its own notification.
		/// </summary>
		public string Text1
		{
			get
			{
				return _data.Text1;
			}
			set
			{
				_data.Text1 = value;
				OnPropertyChanged("Text1");
			}
		}
		
		public string Text2
		{
			get
			{
				return _data.Text2;
			}
			set
			{
				_data.Text2 = value;
				OnPropertyChanged("Text2");
			}
		}
		
		public string Text3
		{
			get
			{
				return _data.Text3;
			}
			set
			{
				_data.Text3 = value;
				OnPropertyChanged("Text3");
			}
		}
		
		public string Text4
		{
			get
			{
				return _data.Text4;
			}
			set
			{
				_data.Text4 = value;
				OnPropertyChanged("Text4");
			}
		}
		
		public string Text5
		{
			get
			{
				return _data.Text5;
			}
			set
			{
				_data.Text5 = value;
				OnPropertyChanged("Text5");
			}
		}
		
		public string Text6
		{
			get
			{
				return _data.Text6;
			}
			set
			{
				_data.Text6 = value;
				OnPropertyChanged("Text6");
			}
		}
		
		/// <summary>
		/// Null until assigned; it is not set when LastGenerationSeq changes.
		/// </summary>
		public DateTime? LastGenerationDate
		{
			get
			{
				return _data.LastGenerationDate;
			}
			set
			{
				_data.LastGenerationDate = value;
				OnPropertyChanged("LastGenerationDate");
			}
		}
		
		/// <summary>
		/// Unsigned 16-bit, starting at 0 in a new entity. Increments are done by callers, and the
		/// property keeps whatever they write.
		/// </summary>
		public UInt16 LastGenerationSeq
		{
			get
			{
				return _data.LastGenerationSeq;
			}
			set
			{
				_data.LastGenerationSeq = value;
				OnPropertyChanged("LastGenerationSeq");
			}
		}
		
		public string ABCompanyID
		{
			get
			{
				return _data.ABCompanyID;
			}
			set
			{
				_data.ABCompanyID = value;
				OnPropertyChanged("ABCompanyID");
			}
		}
		
		/// <summary>
		/// Nothing in this class fills this in; it holds only what a caller assigns, just as
		/// DateTimeStamp does.
		/// </summary>
		public string OperatorStamp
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
		/// Overrides a member of EntityBase, so code that holds the entity as EntityBase reads and
		/// writes this same struct field and triggers the same "DateTimeStamp" notification.
		/// </summary>
		public override DateTime DateTimeStamp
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

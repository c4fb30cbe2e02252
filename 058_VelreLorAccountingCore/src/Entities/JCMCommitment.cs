/*
 * Stores one commitment record as a mutable entity whose key is the Commitment string. All values
 * sit in one private struct field. Each public property reads from that struct or writes into it,
 * then calls the inherited OnPropertyChanged with the property's own name. No property validates,
 * converts, rounds or derives anything, so a later read returns exactly what a caller assigned.
 * PrimaryKey is computed from Commitment each time rather than stored. DateTimeStamp and Row_ID
 * override base members, while Row_Version is declared only here.
 */
namespace VelreLor.AccountingCore.Entities
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Apart from storing values, the only behaviour is change notification. Every setter raises it
	/// once per call, even when the new value equals the old one, because no setter compares before
	/// writing. Assigning PrimaryKey raises two notifications: Commitment first, then PrimaryKey.
	/// </summary>
	public class JCMCommitment : EntityBase<JCMCommitmentKey>
	{
		/// <summary>
		/// All stored values are grouped in one value type, so the entity has a single field of
		/// state. A new entity starts with every member at its default: strings and nullable dates
		/// null, bools false, numbers zero, and DateTimeStamp at DateTime.MinValue. The members are
		/// internal, but the struct is private, so only this class can reach them.
		/// </summary>
		private struct JCMCommitmentData
		{
			/// <summary>
			/// Backs both the Commitment property and the PrimaryKey getter. It is the only member
			/// that feeds the key, and it stays null until a caller assigns it.
			/// </summary>
			internal string Commitment;
			/// <summary>
			/// Held as a short. No set of allowed values is checked here, so any value from -32768
			/// to 32767, negatives included, is stored as given.
			/// </summary>
			internal short Commitment_Type;
			internal string Description;
			internal string Vendor;
			/// <summary>
			/// Nullable, so an absent date stays null instead of becoming DateTime.MinValue. The
			/// same holds for every DateTime? member below; only DateTimeStamp lacks that option.
			/// </summary>
			internal DateTime? Date;
			internal bool Unit_Price_Commitment;
			internal string Job;
			internal string Extra;
			/// <summary>
			/// Nothing in this class multiplies this value against Amount or any other member.
			/// Whether 10 or 0.10 stands for ten percent is therefore left entirely to callers.
			/// </summary>
			internal double Retainage_Percent;
			/// <summary>
			/// Tax and Amount are kept apart and never summed here. A total such as Amount 1000
			/// plus Tax 80, giving 1080, has to be computed by the caller.
			/// </summary>
			internal double Tax;
			internal double Amount;
			internal bool Release_to_Accounting;
			internal bool Committed_to_JC;
			internal bool On_Hold;
			internal bool Closed;
			internal bool Printed;
			/// <summary>
			/// Approved and pending values each have their own tax member. Nothing here moves a
			/// value from pending to approved, so a change in status means the caller sets both
			/// pairs explicitly.
			/// </summary>
			internal double Approved_Commitment_CO_Amount;
			internal double Approved_Commitment_CO_Tax_Amount;
			internal double Pending_Commitment_CO_Amount;
			internal double Pending_Commitment_CO_Tax_Amount;
			/// <summary>
			/// These three running totals are independent doubles. Nothing keeps Amount_Paid at or
			/// below Amount_Invoiced, or ties Amount_Being_Retained to Retainage_Percent. For
			/// example, 500 invoiced with 600 paid is stored without complaint.
			/// </summary>
			internal double Amount_Invoiced;
			internal double Amount_Being_Retained;
			internal double Amount_Paid;
			/// <summary>
			/// The cancelled values sit beside the originals without reducing them. Setting
			/// Contract_Amount_Cancelled to 200 leaves Amount at whatever it was.
			/// </summary>
			internal double Contract_Amount_Cancelled;
			internal double Approved_Commitment_CO_Cancelled;
			internal double Pending_Commitment_CO_Cancelled;
			internal string Last_Invoice;
			internal string Last_Bank_Account;
			/// <summary>
			/// Held as a double, while Last_Invoice and Last_Bank_Account are strings. Because a
			/// new entity starts it at 0, a zero here cannot be told apart from a value that was
			/// never set.
			/// </summary>
			internal double Last_Check;
			internal DateTime? Last_Check_Date;
			/// <summary>
			/// The mailing and shipping address members are separate strings with no copying
			/// between them. Setting a To_ member leaves the matching Ship_To_ member null, or as
			/// it was.
			/// </summary>
			internal string To_Address_1;
			internal string To_Address_2;
			internal string To_City;
			internal string To_State;
			internal string To_ZIP_Code;
			internal string Ship_To_Address_1;
			internal string Ship_To_Address_2;
			internal string Ship_To_City;
			internal string Ship_To_State;
			internal string Ship_To_ZIP_Code;
			internal string Ordered_By;
			internal string Terms;
			internal string Ship_Via;
			internal string Free_on_Board;
			internal string Misc_Alpha_5;
			internal DateTime? Delivery_Date;
			internal DateTime? Misc_Date_2;
			internal DateTime? Misc_Date_3;
			internal string Scope_of_Work;
			/// <summary>
			/// Scheduled and actual dates are never compared with each other. An
			/// Actual_Completion_Date earlier than Actual_Start_Date is stored as it is.
			/// </summary>
			internal DateTime? Startup_Notification_Date;
			internal DateTime? Scheduled_Start_Date;
			internal DateTime? Actual_Start_Date;
			internal DateTime? Scheduled_Completion_Date;
			internal DateTime? Actual_Completion_Date;
			/// <summary>
			/// Six coverage groups follow, each with the same ten members: required flag, company,
			/// policy, effective date, expiration date, limit, received flag, received date,
			/// received by, and override. No member of a group updates another. Setting Received
			/// leaves the received date null, and an expiration before the effective date is kept
			/// as given.
			/// </summary>
			internal bool Workers_Comp_Required;
			internal string Workers_Comp_Company;
			internal string Workers_Comp_Policy;
			internal DateTime? Workers_Comp_Eff_Date;
			internal DateTime? Workers_Comp_Exp_Date;
			internal double Workers_Comp_Limit;
			internal bool Workers_Comp_Received;
			internal DateTime? Workers_Comp_Rec_Date;
			internal string Workers_Comp_Received_By;
			internal bool Workers_Comp_Override;
			internal bool Automobile_Required;
			internal string Automobile_Company;
			internal string Automobile_Policy;
			internal DateTime? Automobile_Effective_Date;
			internal DateTime? Automobile_Exp_Date;
			internal double Automobile_Limit;
			internal bool Automobile_Received;
			internal DateTime? Automobile_Received_Date;
			internal string Automobile_Received_By;
			internal bool Automobile_Override;
			internal bool Gen_Liability_Required;
			internal string General_Liability_Company;
			internal string General_Liability_Policy;
			internal DateTime? Gen_Liability_Eff_Date;
			internal DateTime? Gen_Liability_Exp_Date;
			internal double General_Liability_Limit;
			internal bool Gen_Liability_Received;
			internal DateTime? Gen_Liability_Rec_Date;
			internal string Gen_Liability_Received_By;
			internal bool Gen_Liability_Override;
			internal bool Umbrella_Required;
			internal string Umbrella_Company;
			internal string Umbrella_Policy;
			internal DateTime? Umbrella_Effective_Date;
			internal DateTime? Umbrella_Expiration_Date;
			internal double Umbrella_Limit;
			internal bool Umbrella_Received;
			internal DateTime? Umbrella_Received_Date;
			internal string Umbrella_Received_By;
			internal bool Umbrella_Override;
			internal bool Custom_1_Required;
			internal string Custom_1_Company;
			internal string Custom_1_Policy;
			internal DateTime? Custom_1_Effective_Date;
			internal DateTime? Custom_1_Expiration_Date;
			internal double Custom_1_Limit;
			internal bool Custom_1_Received;
			internal DateTime? Custom_1_Received_Date;
			internal string Custom_1_Received_By;
			internal bool Custom_1_Override;
			internal bool Custom_2_Required;
			internal string Custom_2_Company;
			internal string Custom_2_Policy;
			internal DateTime? Custom_2_Effective_Date;
			internal DateTime? Custom_2_Expiration_Date;
			internal double Custom_2_Limit;
			internal bool Custom_2_Received;
			internal DateTime? Custom_2_Received_Date;
			internal string Custom_2_Received_By;
			internal bool Custom_2_Override;
			/// <summary>
			/// The contract and vendor approval members pair flags with names and dates. As with
			/// the coverage groups, none of them updates another.
			/// </summary>
			internal string Company_Verbal_Approval;
			internal string Contract_Issued_By;
			internal string Contract_Signed_By;
			internal DateTime? Contract_Signed_Date;
			internal DateTime? Vend_Verb_Apprvl_Due_Date;
			internal bool Vendor_Verbal_Apprvl_Rec;
			internal string Vendor_Verbal_Approval;
			internal string Vendor_Apprvl_Signed_By;
			internal DateTime? Vendor_Apprvl_Signed_Date;
			internal DateTime? Cntrct_to_be_Issued_Date;
			internal bool Contract_Issued;
			internal DateTime? Signed_Contract_Due_Date;
			internal bool Signed_Contract_Received;
			internal DateTime? Ins_Certificate_Due_Date;
			internal bool Ins_Certificate_Received;
			/// <summary>
			/// Four checklist pairs, each a flag with a date. A flag can be true while its date is
			/// null, because the two are never checked against each other.
			/// </summary>
			internal bool Misc_Checklst_1;
			internal DateTime? Misc_Checklst_1_Date;
			internal bool Misc_Checklst_2;
			internal DateTime? Misc_Checklst_2_Date;
			internal bool Misc_Checklst_3;
			internal DateTime? Misc_Checklst_3_Date;
			internal bool Misc_Checklst_4;
			internal DateTime? Misc_Checklst_4_Date;
			/// <summary>
			/// Performance and payment bonds each have seven members: required flag, due date,
			/// received flag, amount, surety, contact and phone. As elsewhere, setting one member
			/// leaves the others unchanged.
			/// </summary>
			internal bool Performance_Bond_Req;
			internal DateTime? Performance_Bond_Due_Date;
			internal bool Performance_Bond_Rec;
			internal double Performance_Bond_Amount;
			internal string Performance_Bond_Surety;
			internal string Performance_Bond_Contact;
			internal string Performance_Bond_Phone;
			internal bool Payment_Bond_Required;
			internal DateTime? Payment_Bond_Due_Date;
			internal bool Payment_Bond_Received;
			internal double Payment_Bond_Amount;
			internal string Payment_Bond_Surety;
			internal string Payment_Bond_Contact;
			internal string Payment_Bond_Phone;
			/// <summary>
			/// Held as a double and 0 on a new entity. No generation or lookup happens here.
			/// </summary>
			internal double Doc_ID;
			internal bool Master_Compliance_Approvl;
			internal DateTime? Cert_Report_Last_Gen_Date;
			internal string Operator_Stamp;
			/// <summary>
			/// The only non-nullable DateTime in the struct, so it holds DateTime.MinValue until a
			/// value is assigned.
			/// </summary>
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		/// <summary>
		/// Because _data is a field and not a property, an assignment like this._data.Amount =
		/// value writes into the stored struct itself. The compiler rejects that member assignment
		/// on a struct returned by a property, and on a local copy it would change only the copy.
		/// Every setter below depends on this direct field access.
		/// </summary>
		private JCMCommitmentData _data;

        /// <summary>
        /// The key is rebuilt from the current Commitment on every get, so it always reflects the
        /// latest value. Two successive gets while Commitment holds A return two separate keys,
        /// each holding A. Changing a returned key does not change this entity; only assigning a
        /// key through the setter does.
        /// </summary>
        public override JCMCommitmentKey PrimaryKey
        {
            get { return new JCMCommitmentKey() { Commitment = this.Commitment }; }
            set
            {
				// Only Commitment is taken from the incoming key, and it goes through the
				// Commitment property rather than the field. As a result, observers receive a
				// Commitment notification before the PrimaryKey one.
				this.Commitment = value.Commitment;
				this.OnPropertyChanged("PrimaryKey");
			}
        }
		
		/// <summary>
		/// Writing here changes what PrimaryKey returns but raises only the Commitment
		/// notification. Listeners watching PrimaryKey see a change only when the key itself is
		/// assigned.
		/// </summary>
		public string Commitment
		{
			get
			{
				return this._data.Commitment;
			}
			set
			{
				this._data.Commitment = value;
				// The notification follows the write, so a handler that reads Commitment sees the
				// new value. Every setter keeps that order. The name is a string literal, so
				// renaming a property also means changing its literal, or observers receive a name
				// that no property has.
				OnPropertyChanged("Commitment");
			}
		}

		public short Commitment_Type
		{
			get
			{
				return this._data.Commitment_Type;
			}
			set
			{
				// No range or membership check is made. Any short, including negatives, is stored
				// and announced.
				this._data.Commitment_Type = value;
				OnPropertyChanged("Commitment_Type");
			}
		}

		public string Description
		{
			get
			{
				return this._data.Description;
			}
			set
			{
				this._data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		public string Vendor
		{
			get
			{
				return this._data.Vendor;
			}
			set
			{
				// Free text. Nothing here looks it up or checks that it exists, and null or empty
				// text is stored as given.
				this._data.Vendor = value;
				OnPropertyChanged("Vendor");
			}
		}

		public DateTime? Date
		{
			get
			{
				return this._data.Date;
			}
			set
			{
				// Assigning null clears the date and still raises a notification, exactly as a
				// real date would.
				this._data.Date = value;
				OnPropertyChanged("Date");
			}
		}

		public bool Unit_Price_Commitment
		{
			get
			{
				return this._data.Unit_Price_Commitment;
			}
			set
			{
				this._data.Unit_Price_Commitment = value;
				OnPropertyChanged("Unit_Price_Commitment");
			}
		}

		public string Job
		{
			get
			{
				return this._data.Job;
			}
			set
			{
				// Job and Extra are set independently. Setting Job leaves Extra unchanged.
				this._data.Job = value;
				OnPropertyChanged("Job");
			}
		}

		public string Extra
		{
			get
			{
				return this._data.Extra;
			}
			set
			{
				this._data.Extra = value;
				OnPropertyChanged("Extra");
			}
		}

		public double Retainage_Percent
		{
			get
			{
				return this._data.Retainage_Percent;
			}
			set
			{
				// Negative values, and values above 100, are accepted. The setter neither clamps
				// nor rounds.
				this._data.Retainage_Percent = value;
				OnPropertyChanged("Retainage_Percent");
			}
		}

		public double Tax
		{
			get
			{
				return this._data.Tax;
			}
			set
			{
				this._data.Tax = value;
				OnPropertyChanged("Tax");
			}
		}

		public double Amount
		{
			get
			{
				return this._data.Amount;
			}
			set
			{
				// Stored as a double, so any sum a caller forms inherits binary rounding. For
				// example, 0.1 plus 0.2 gives 0.30000000000000004, so comparisons against exact
				// cents need rounding or a tolerance.
				this._data.Amount = value;
				OnPropertyChanged("Amount");
			}
		}

		/// <summary>
		/// Release_to_Accounting, Committed_to_JC, On_Hold, Closed and Printed are independent
		/// flags. Closed and On_Hold can both be true at once, and setting Closed does not stop any
		/// other property from changing.
		/// </summary>
		public bool Release_to_Accounting
		{
			get
			{
				return this._data.Release_to_Accounting;
			}
			set
			{
				this._data.Release_to_Accounting = value;
				OnPropertyChanged("Release_to_Accounting");
			}
		}

		public bool Committed_to_JC
		{
			get
			{
				return this._data.Committed_to_JC;
			}
			set
			{
				this._data.Committed_to_JC = value;
				OnPropertyChanged("Committed_to_JC");
			}
		}

		public bool On_Hold
		{
			get
			{
				return this._data.On_Hold;
			}
			set
			{
				this._data.On_Hold = value;
				OnPropertyChanged("On_Hold");
			}
		}

		public bool Closed
		{
			get
			{
				return this._data.Closed;
			}
			set
			{
				this._data.Closed = value;
				OnPropertyChanged("Closed");
			}
		}

		public bool Printed
		{
			get
			{
				return this._data.Printed;
			}
			set
			{
				this._data.Printed = value;
				OnPropertyChanged("Printed");
			}
		}

		/// <summary>
		/// Each of these four values raises its own notification. Updating an amount and its tax
		/// together therefore produces two events. A handler that runs after the first one sees the
		/// new amount alongside the old tax.
		/// </summary>
		public double Approved_Commitment_CO_Amount
		{
			get
			{
				return this._data.Approved_Commitment_CO_Amount;
			}
			set
			{
				this._data.Approved_Commitment_CO_Amount = value;
				OnPropertyChanged("Approved_Commitment_CO_Amount");
			}
		}

		public double Approved_Commitment_CO_Tax_Amount
		{
			get
			{
				return this._data.Approved_Commitment_CO_Tax_Amount;
			}
			set
			{
				this._data.Approved_Commitment_CO_Tax_Amount = value;
				OnPropertyChanged("Approved_Commitment_CO_Tax_Amount");
			}
		}

		public double Pending_Commitment_CO_Amount
		{
			get
			{
				return this._data.Pending_Commitment_CO_Amount;
			}
			set
			{
				this._data.Pending_Commitment_CO_Amount = value;
				OnPropertyChanged("Pending_Commitment_CO_Amount");
			}
		}

		public double Pending_Commitment_CO_Tax_Amount
		{
			get
			{
				return this._data.Pending_Commitment_CO_Tax_Amount;
			}
			set
			{
				this._data.Pending_Commitment_CO_Tax_Amount = value;
				OnPropertyChanged("Pending_Commitment_CO_Tax_Amount");
			}
		}

		public double Amount_Invoiced
		{
			get
			{
				return this._data.Amount_Invoiced;
			}
			set
			{
				this._data.Amount_Invoiced = value;
				OnPropertyChanged("Amount_Invoiced");
			}
		}

		public double Amount_Being_Retained
		{
			get
			{
				return this._data.Amount_Being_Retained;
			}
			set
			{
				this._data.Amount_Being_Retained = value;
				OnPropertyChanged("Amount_Being_Retained");
			}
		}

		public double Amount_Paid
		{
			get
			{
				return this._data.Amount_Paid;
			}
			set
			{
				// The setter overwrites rather than adds. To record a payment of 200 against a
				// stored 300, the caller assigns 500; assigning 200 replaces the total with 200.
				this._data.Amount_Paid = value;
				OnPropertyChanged("Amount_Paid");
			}
		}

		public double Contract_Amount_Cancelled
		{
			get
			{
				return this._data.Contract_Amount_Cancelled;
			}
			set
			{
				this._data.Contract_Amount_Cancelled = value;
				OnPropertyChanged("Contract_Amount_Cancelled");
			}
		}

		public double Approved_Commitment_CO_Cancelled
		{
			get
			{
				return this._data.Approved_Commitment_CO_Cancelled;
			}
			set
			{
				this._data.Approved_Commitment_CO_Cancelled = value;
				OnPropertyChanged("Approved_Commitment_CO_Cancelled");
			}
		}

		public double Pending_Commitment_CO_Cancelled
		{
			get
			{
				return this._data.Pending_Commitment_CO_Cancelled;
			}
			set
			{
				this._data.Pending_Commitment_CO_Cancelled = value;
				OnPropertyChanged("Pending_Commitment_CO_Cancelled");
			}
		}

		public string Last_Invoice
		{
			get
			{
				return this._data.Last_Invoice;
			}
			set
			{
				this._data.Last_Invoice = value;
				OnPropertyChanged("Last_Invoice");
			}
		}

		public string Last_Bank_Account
		{
			get
			{
				return this._data.Last_Bank_Account;
			}
			set
			{
				this._data.Last_Bank_Account = value;
				OnPropertyChanged("Last_Bank_Account");
			}
		}

		public double Last_Check
		{
			get
			{
				return this._data.Last_Check;
			}
			set
			{
				this._data.Last_Check = value;
				OnPropertyChanged("Last_Check");
			}
		}

		/// <summary>
		/// Not tied to Last_Check. Either one can be set without the other.
		/// </summary>
		public DateTime? Last_Check_Date
		{
			get
			{
				return this._data.Last_Check_Date;
			}
			set
			{
				this._data.Last_Check_Date = value;
				OnPropertyChanged("Last_Check_Date");
			}
		}

		/// <summary>
		/// Address parts are stored separately, with no trimming, formatting or case change.
		/// To_State and To_ZIP_Code keep whatever text a caller supplies.
		/// </summary>
		public string To_Address_1
		{
			get
			{
				return this._data.To_Address_1;
			}
			set
			{
				this._data.To_Address_1 = value;
				OnPropertyChanged("To_Address_1");
			}
		}

		public string To_Address_2
		{
			get
			{
				return this._data.To_Address_2;
			}
			set
			{
				this._data.To_Address_2 = value;
				OnPropertyChanged("To_Address_2");
			}
		}

		public string To_City
		{
			get
			{
				return this._data.To_City;
			}
			set
			{
				this._data.To_City = value;
				OnPropertyChanged("To_City");
			}
		}

		public string To_State
		{
			get
			{
				return this._data.To_State;
			}
			set
			{
				this._data.To_State = value;
				OnPropertyChanged("To_State");
			}
		}

		public string To_ZIP_Code
		{
			get
			{
				return this._data.To_ZIP_Code;
			}
			set
			{
				this._data.To_ZIP_Code = value;
				OnPropertyChanged("To_ZIP_Code");
			}
		}

		public string Ship_To_Address_1
		{
			get
			{
				return this._data.Ship_To_Address_1;
			}
			set
			{
				this._data.Ship_To_Address_1 = value;
				OnPropertyChanged("Ship_To_Address_1");
			}
		}

		public string Ship_To_Address_2
		{
			get
			{
				return this._data.Ship_To_Address_2;
			}
			set
			{
				this._data.Ship_To_Address_2 = value;
				OnPropertyChanged("Ship_To_Address_2");
			}
		}

		public string Ship_To_City
		{
			get
			{
				return this._data.Ship_To_City;
			}
			set
			{
				this._data.Ship_To_City = value;
				OnPropertyChanged("Ship_To_City");
			}
		}

		public string Ship_To_State
		{
			get
			{
				return this._data.Ship_To_State;
			}
			set
			{
				this._data.Ship_To_State = value;
				OnPropertyChanged("Ship_To_State");
			}
		}

		public string Ship_To_ZIP_Code
		{
			get
			{
				return this._data.Ship_To_ZIP_Code;
			}
			set
			{
				this._data.Ship_To_ZIP_Code = value;
				OnPropertyChanged("Ship_To_ZIP_Code");
			}
		}

		/// <summary>
		/// Ordered_By, Terms, Ship_Via and Free_on_Board are plain text. No list of permitted
		/// values is enforced here.
		/// </summary>
		public string Ordered_By
		{
			get
			{
				return this._data.Ordered_By;
			}
			set
			{
				this._data.Ordered_By = value;
				OnPropertyChanged("Ordered_By");
			}
		}

		public string Terms
		{
			get
			{
				return this._data.Terms;
			}
			set
			{
				this._data.Terms = value;
				OnPropertyChanged("Terms");
			}
		}

		public string Ship_Via
		{
			get
			{
				return this._data.Ship_Via;
			}
			set
			{
				this._data.Ship_Via = value;
				OnPropertyChanged("Ship_Via");
			}
		}

		public string Free_on_Board
		{
			get
			{
				return this._data.Free_on_Board;
			}
			set
			{
				this._data.Free_on_Board = value;
				OnPropertyChanged("Free_on_Board");
			}
		}

		public string Misc_Alpha_5
		{
			get
			{
				return this._data.Misc_Alpha_5;
			}
			set
			{
				this._data.Misc_Alpha_5 = value;
				OnPropertyChanged("Misc_Alpha_5");
			}
		}

		/// <summary>
		/// Any DateTime is accepted, including DateTime.MinValue; only null marks an absent date.
		/// </summary>
		public DateTime? Delivery_Date
		{
			get
			{
				return this._data.Delivery_Date;
			}
			set
			{
				this._data.Delivery_Date = value;
				OnPropertyChanged("Delivery_Date");
			}
		}

		public DateTime? Misc_Date_2
		{
			get
			{
				return this._data.Misc_Date_2;
			}
			set
			{
				this._data.Misc_Date_2 = value;
				OnPropertyChanged("Misc_Date_2");
			}
		}

		public DateTime? Misc_Date_3
		{
			get
			{
				return this._data.Misc_Date_3;
			}
			set
			{
				this._data.Misc_Date_3 = value;
				OnPropertyChanged("Misc_Date_3");
			}
		}

		public string Scope_of_Work
		{
			get
			{
				return this._data.Scope_of_Work;
			}
			set
			{
				this._data.Scope_of_Work = value;
				OnPropertyChanged("Scope_of_Work");
			}
		}

		public DateTime? Startup_Notification_Date
		{
			get
			{
				return this._data.Startup_Notification_Date;
			}
			set
			{
				this._data.Startup_Notification_Date = value;
				OnPropertyChanged("Startup_Notification_Date");
			}
		}

		public DateTime? Scheduled_Start_Date
		{
			get
			{
				return this._data.Scheduled_Start_Date;
			}
			set
			{
				this._data.Scheduled_Start_Date = value;
				OnPropertyChanged("Scheduled_Start_Date");
			}
		}

		/// <summary>
		/// Set independently of the scheduled date. Assigning Actual_Start_Date does not clear or
		/// move Scheduled_Start_Date.
		/// </summary>
		public DateTime? Actual_Start_Date
		{
			get
			{
				return this._data.Actual_Start_Date;
			}
			set
			{
				this._data.Actual_Start_Date = value;
				OnPropertyChanged("Actual_Start_Date");
			}
		}

		public DateTime? Scheduled_Completion_Date
		{
			get
			{
				return this._data.Scheduled_Completion_Date;
			}
			set
			{
				this._data.Scheduled_Completion_Date = value;
				OnPropertyChanged("Scheduled_Completion_Date");
			}
		}

		public DateTime? Actual_Completion_Date
		{
			get
			{
				return this._data.Actual_Completion_Date;
			}
			set
			{
				this._data.Actual_Completion_Date = value;
				OnPropertyChanged("Actual_Completion_Date");
			}
		}

		/// <summary>
		/// The required flag does not force the rest of the group. The entity raises no error when
		/// it is true and Workers_Comp_Company is null.
		/// </summary>
		public bool Workers_Comp_Required
		{
			get
			{
				return this._data.Workers_Comp_Required;
			}
			set
			{
				this._data.Workers_Comp_Required = value;
				OnPropertyChanged("Workers_Comp_Required");
			}
		}

		public string Workers_Comp_Company
		{
			get
			{
				return this._data.Workers_Comp_Company;
			}
			set
			{
				this._data.Workers_Comp_Company = value;
				OnPropertyChanged("Workers_Comp_Company");
			}
		}

		public string Workers_Comp_Policy
		{
			get
			{
				return this._data.Workers_Comp_Policy;
			}
			set
			{
				this._data.Workers_Comp_Policy = value;
				OnPropertyChanged("Workers_Comp_Policy");
			}
		}

		public DateTime? Workers_Comp_Eff_Date
		{
			get
			{
				return this._data.Workers_Comp_Eff_Date;
			}
			set
			{
				this._data.Workers_Comp_Eff_Date = value;
				OnPropertyChanged("Workers_Comp_Eff_Date");
			}
		}

		public DateTime? Workers_Comp_Exp_Date
		{
			get
			{
				return this._data.Workers_Comp_Exp_Date;
			}
			set
			{
				this._data.Workers_Comp_Exp_Date = value;
				OnPropertyChanged("Workers_Comp_Exp_Date");
			}
		}

		/// <summary>
		/// A limit of 0 cannot be told apart from an unset limit, because a new entity starts every
		/// double at 0.
		/// </summary>
		public double Workers_Comp_Limit
		{
			get
			{
				return this._data.Workers_Comp_Limit;
			}
			set
			{
				this._data.Workers_Comp_Limit = value;
				OnPropertyChanged("Workers_Comp_Limit");
			}
		}

		/// <summary>
		/// Assigning true here does not stamp Workers_Comp_Rec_Date with the current time or fill
		/// Workers_Comp_Received_By; those are set separately.
		/// </summary>
		public bool Workers_Comp_Received
		{
			get
			{
				return this._data.Workers_Comp_Received;
			}
			set
			{
				this._data.Workers_Comp_Received = value;
				OnPropertyChanged("Workers_Comp_Received");
			}
		}

		public DateTime? Workers_Comp_Rec_Date
		{
			get
			{
				return this._data.Workers_Comp_Rec_Date;
			}
			set
			{
				this._data.Workers_Comp_Rec_Date = value;
				OnPropertyChanged("Workers_Comp_Rec_Date");
			}
		}

		public string Workers_Comp_Received_By
		{
			get
			{
				return this._data.Workers_Comp_Received_By;
			}
			set
			{
				this._data.Workers_Comp_Received_By = value;
				OnPropertyChanged("Workers_Comp_Received_By");
			}
		}

		/// <summary>
		/// Stored only. Nothing in this class reads the override flag or changes Required or
		/// Received because of it.
		/// </summary>
		public bool Workers_Comp_Override
		{
			get
			{
				return this._data.Workers_Comp_Override;
			}
			set
			{
				this._data.Workers_Comp_Override = value;
				OnPropertyChanged("Workers_Comp_Override");
			}
		}

		/// <summary>
		/// Same ten-member shape as the Workers_Comp group, but spelled differently:
		/// Automobile_Effective_Date in full against Workers_Comp_Eff_Date. Code that finds group
		/// members by property name has to handle each spelling.
		/// </summary>
		public bool Automobile_Required
		{
			get
			{
				return this._data.Automobile_Required;
			}
			set
			{
				this._data.Automobile_Required = value;
				OnPropertyChanged("Automobile_Required");
			}
		}

		public string Automobile_Company
		{
			get
			{
				return this._data.Automobile_Company;
			}
			set
			{
				this._data.Automobile_Company = value;
				OnPropertyChanged("Automobile_Company");
			}
		}

		public string Automobile_Policy
		{
			get
			{
				return this._data.Automobile_Policy;
			}
			set
			{
				this._data.Automobile_Policy = value;
				OnPropertyChanged("Automobile_Policy");
			}
		}

		public DateTime? Automobile_Effective_Date
		{
			get
			{
				return this._data.Automobile_Effective_Date;
			}
			set
			{
				this._data.Automobile_Effective_Date = value;
				OnPropertyChanged("Automobile_Effective_Date");
			}
		}

		public DateTime? Automobile_Exp_Date
		{
			get
			{
				return this._data.Automobile_Exp_Date;
			}
			set
			{
				this._data.Automobile_Exp_Date = value;
				OnPropertyChanged("Automobile_Exp_Date");
			}
		}

		public double Automobile_Limit
		{
			get
			{
				return this._data.Automobile_Limit;
			}
			set
			{
				this._data.Automobile_Limit = value;
				OnPropertyChanged("Automobile_Limit");
			}
		}

		public bool Automobile_Received
		{
			get
			{
				return this._data.Automobile_Received;
			}
			set
			{
				this._data.Automobile_Received = value;
				OnPropertyChanged("Automobile_Received");
			}
		}

		public DateTime? Automobile_Received_Date
		{
			get
			{
				return this._data.Automobile_Received_Date;
			}
			set
			{
				this._data.Automobile_Received_Date = value;
				OnPropertyChanged("Automobile_Received_Date");
			}
		}

		public string Automobile_Received_By
		{
			get
			{
				return this._data.Automobile_Received_By;
			}
			set
			{
				this._data.Automobile_Received_By = value;
				OnPropertyChanged("Automobile_Received_By");
			}
		}

		public bool Automobile_Override
		{
			get
			{
				return this._data.Automobile_Override;
			}
			set
			{
				this._data.Automobile_Override = value;
				OnPropertyChanged("Automobile_Override");
			}
		}

		public bool Gen_Liability_Required
		{
			get
			{
				return this._data.Gen_Liability_Required;
			}
			set
			{
				this._data.Gen_Liability_Required = value;
				OnPropertyChanged("Gen_Liability_Required");
			}
		}

		/// <summary>
		/// This group mixes the prefixes Gen_Liability_ and General_Liability_. A lookup by a
		/// single prefix finds only part of the group.
		/// </summary>
		public string General_Liability_Company
		{
			get
			{
				return this._data.General_Liability_Company;
			}
			set
			{
				this._data.General_Liability_Company = value;
				OnPropertyChanged("General_Liability_Company");
			}
		}

		public string General_Liability_Policy
		{
			get
			{
				return this._data.General_Liability_Policy;
			}
			set
			{
				this._data.General_Liability_Policy = value;
				OnPropertyChanged("General_Liability_Policy");
			}
		}

		public DateTime? Gen_Liability_Eff_Date
		{
			get
			{
				return this._data.Gen_Liability_Eff_Date;
			}
			set
			{
				this._data.Gen_Liability_Eff_Date = value;
				OnPropertyChanged("Gen_Liability_Eff_Date");
			}
		}

		public DateTime? Gen_Liability_Exp_Date
		{
			get
			{
				return this._data.Gen_Liability_Exp_Date;
			}
			set
			{
				this._data.Gen_Liability_Exp_Date = value;
				OnPropertyChanged("Gen_Liability_Exp_Date");
			}
		}

		public double General_Liability_Limit
		{
			get
			{
				return this._data.General_Liability_Limit;
			}
			set
			{
				this._data.General_Liability_Limit = value;
				OnPropertyChanged("General_Liability_Limit");
			}
		}

		public bool Gen_Liability_Received
		{
			get
			{
				return this._data.Gen_Liability_Received;
			}
			set
			{
				this._data.Gen_Liability_Received = value;
				OnPropertyChanged("Gen_Liability_Received");
			}
		}

		public DateTime? Gen_Liability_Rec_Date
		{
			get
			{
				return this._data.Gen_Liability_Rec_Date;
			}
			set
			{
				this._data.Gen_Liability_Rec_Date = value;
				OnPropertyChanged("Gen_Liability_Rec_Date");
			}
		}

		public string Gen_Liability_Received_By
		{
			get
			{
				return this._data.Gen_Liability_Received_By;
			}
			set
			{
				this._data.Gen_Liability_Received_By = value;
				OnPropertyChanged("Gen_Liability_Received_By");
			}
		}

		public bool Gen_Liability_Override
		{
			get
			{
				return this._data.Gen_Liability_Override;
			}
			set
			{
				this._data.Gen_Liability_Override = value;
				OnPropertyChanged("Gen_Liability_Override");
			}
		}

		/// <summary>
		/// Umbrella spells out Effective_Date and Expiration_Date, unlike the abbreviated members
		/// of the Workers_Comp and Gen_Liability groups.
		/// </summary>
		public bool Umbrella_Required
		{
			get
			{
				return this._data.Umbrella_Required;
			}
			set
			{
				this._data.Umbrella_Required = value;
				OnPropertyChanged("Umbrella_Required");
			}
		}

		public string Umbrella_Company
		{
			get
			{
				return this._data.Umbrella_Company;
			}
			set
			{
				this._data.Umbrella_Company = value;
				OnPropertyChanged("Umbrella_Company");
			}
		}

		public string Umbrella_Policy
		{
			get
			{
				return this._data.Umbrella_Policy;
			}
			set
			{
				this._data.Umbrella_Policy = value;
				OnPropertyChanged("Umbrella_Policy");
			}
		}

		public DateTime? Umbrella_Effective_Date
		{
			get
			{
				return this._data.Umbrella_Effective_Date;
			}
			set
			{
				this._data.Umbrella_Effective_Date = value;
				OnPropertyChanged("Umbrella_Effective_Date");
			}
		}

		public DateTime? Umbrella_Expiration_Date
		{
			get
			{
				return this._data.Umbrella_Expiration_Date;
			}
			set
			{
				this._data.Umbrella_Expiration_Date = value;
				OnPropertyChanged("Umbrella_Expiration_Date");
			}
		}

		public double Umbrella_Limit
		{
			get
			{
				return this._data.Umbrella_Limit;
			}
			set
			{
				this._data.Umbrella_Limit = value;
				OnPropertyChanged("Umbrella_Limit");
			}
		}

		public bool Umbrella_Received
		{
			get
			{
				return this._data.Umbrella_Received;
			}
			set
			{
				this._data.Umbrella_Received = value;
				OnPropertyChanged("Umbrella_Received");
			}
		}

		public DateTime? Umbrella_Received_Date
		{
			get
			{
				return this._data.Umbrella_Received_Date;
			}
			set
			{
				this._data.Umbrella_Received_Date = value;
				OnPropertyChanged("Umbrella_Received_Date");
			}
		}

		public string Umbrella_Received_By
		{
			get
			{
				return this._data.Umbrella_Received_By;
			}
			set
			{
				this._data.Umbrella_Received_By = value;
				OnPropertyChanged("Umbrella_Received_By");
			}
		}

		public bool Umbrella_Override
		{
			get
			{
				return this._data.Umbrella_Override;
			}
			set
			{
				this._data.Umbrella_Override = value;
				OnPropertyChanged("Umbrella_Override");
			}
		}

		/// <summary>
		/// The two custom groups follow the umbrella spelling with a numeric tag. This class gives
		/// them no fixed meaning beyond the stored values.
		/// </summary>
		public bool Custom_1_Required
		{
			get
			{
				return this._data.Custom_1_Required;
			}
			set
			{
				this._data.Custom_1_Required = value;
				OnPropertyChanged("Custom_1_Required");
			}
		}

		public string Custom_1_Company
		{
			get
			{
				return this._data.Custom_1_Company;
			}
			set
			{
				this._data.Custom_1_Company = value;
				OnPropertyChanged("Custom_1_Company");
			}
		}

		public string Custom_1_Policy
		{
			get
			{
				return this._data.Custom_1_Policy;
			}
			set
			{
				this._data.Custom_1_Policy = value;
				OnPropertyChanged("Custom_1_Policy");
			}
		}

		public DateTime? Custom_1_Effective_Date
		{
			get
			{
				return this._data.Custom_1_Effective_Date;
			}
			set
			{
				this._data.Custom_1_Effective_Date = value;
				OnPropertyChanged("Custom_1_Effective_Date");
			}
		}

		public DateTime? Custom_1_Expiration_Date
		{
			get
			{
				return this._data.Custom_1_Expiration_Date;
			}
			set
			{
				this._data.Custom_1_Expiration_Date = value;
				OnPropertyChanged("Custom_1_Expiration_Date");
			}
		}

		public double Custom_1_Limit
		{
			get
			{
				return this._data.Custom_1_Limit;
			}
			set
			{
				this._data.Custom_1_Limit = value;
				OnPropertyChanged("Custom_1_Limit");
			}
		}

		public bool Custom_1_Received
		{
			get
			{
				return this._data.Custom_1_Received;
			}
			set
			{
				this._data.Custom_1_Received = value;
				OnPropertyChanged("Custom_1_Received");
			}
		}

		public DateTime? Custom_1_Received_Date
		{
			get
			{
				return this._data.Custom_1_Received_Date;
			}
			set
			{
				this._data.Custom_1_Received_Date = value;
				OnPropertyChanged("Custom_1_Received_Date");
			}
		}

		public string Custom_1_Received_By
		{
			get
			{
				return this._data.Custom_1_Received_By;
			}
			set
			{
				this._data.Custom_1_Received_By = value;
				OnPropertyChanged("Custom_1_Received_By");
			}
		}

		public bool Custom_1_Override
		{
			get
			{
				return this._data.Custom_1_Override;
			}
			set
			{
				this._data.Custom_1_Override = value;
				OnPropertyChanged("Custom_1_Override");
			}
		}

		public bool Custom_2_Required
		{
			get
			{
				return this._data.Custom_2_Required;
			}
			set
			{
				this._data.Custom_2_Required = value;
				OnPropertyChanged("Custom_2_Required");
			}
		}

		public string Custom_2_Company
		{
			get
			{
				return this._data.Custom_2_Company;
			}
			set
			{
				this._data.Custom_2_Company = value;
				OnPropertyChanged("Custom_2_Company");
			}
		}

		public string Custom_2_Policy
		{
			get
			{
				return this._data.Custom_2_Policy;
			}
			set
			{
				this._data.Custom_2_Policy = value;
				OnPropertyChanged("Custom_2_Policy");
			}
		}

		public DateTime? Custom_2_Effective_Date
		{
			get
			{
				return this._data.Custom_2_Effective_Date;
			}
			set
			{
				this._data.Custom_2_Effective_Date = value;
				OnPropertyChanged("Custom_2_Effective_Date");
			}
		}

		public DateTime? Custom_2_Expiration_Date
		{
			get
			{
				return this._data.Custom_2_Expiration_Date;
			}
			set
			{
				this._data.Custom_2_Expiration_Date = value;
				OnPropertyChanged("Custom_2_Expiration_Date");
			}
		}

		public double Custom_2_Limit
		{
			get
			{
				return this._data.Custom_2_Limit;
			}
			set
			{
				this._data.Custom_2_Limit = value;
				OnPropertyChanged("Custom_2_Limit");
			}
		}

		public bool Custom_2_Received
		{
			get
			{
				return this._data.Custom_2_Received;
			}
			set
			{
				this._data.Custom_2_Received = value;
				OnPropertyChanged("Custom_2_Received");
			}
		}

		public DateTime? Custom_2_Received_Date
		{
			get
			{
				return this._data.Custom_2_Received_Date;
			}
			set
			{
				this._data.Custom_2_Received_Date = value;
				OnPropertyChanged("Custom_2_Received_Date");
			}
		}

		public string Custom_2_Received_By
		{
			get
			{
				return this._data.Custom_2_Received_By;
			}
			set
			{
				this._data.Custom_2_Received_By = value;
				OnPropertyChanged("Custom_2_Received_By");
			}
		}

		public bool Custom_2_Override
		{
			get
			{
				return this._data.Custom_2_Override;
			}
			set
			{
				this._data.Custom_2_Override = value;
				OnPropertyChanged("Custom_2_Override");
			}
		}

		/// <summary>
		/// Stored as a string. It is separate from the Vendor_Verbal_Apprvl_Rec flag and from the
		/// vendor approval text.
		/// </summary>
		public string Company_Verbal_Approval
		{
			get
			{
				return this._data.Company_Verbal_Approval;
			}
			set
			{
				this._data.Company_Verbal_Approval = value;
				OnPropertyChanged("Company_Verbal_Approval");
			}
		}

		public string Contract_Issued_By
		{
			get
			{
				return this._data.Contract_Issued_By;
			}
			set
			{
				this._data.Contract_Issued_By = value;
				OnPropertyChanged("Contract_Issued_By");
			}
		}

		public string Contract_Signed_By
		{
			get
			{
				return this._data.Contract_Signed_By;
			}
			set
			{
				this._data.Contract_Signed_By = value;
				OnPropertyChanged("Contract_Signed_By");
			}
		}

		public DateTime? Contract_Signed_Date
		{
			get
			{
				return this._data.Contract_Signed_Date;
			}
			set
			{
				this._data.Contract_Signed_Date = value;
				OnPropertyChanged("Contract_Signed_Date");
			}
		}

		/// <summary>
		/// Due dates are never compared with the matching received flags. A past due date with the
		/// flag still false is kept without any change of status.
		/// </summary>
		public DateTime? Vend_Verb_Apprvl_Due_Date
		{
			get
			{
				return this._data.Vend_Verb_Apprvl_Due_Date;
			}
			set
			{
				this._data.Vend_Verb_Apprvl_Due_Date = value;
				OnPropertyChanged("Vend_Verb_Apprvl_Due_Date");
			}
		}

		public bool Vendor_Verbal_Apprvl_Rec
		{
			get
			{
				return this._data.Vendor_Verbal_Apprvl_Rec;
			}
			set
			{
				this._data.Vendor_Verbal_Apprvl_Rec = value;
				OnPropertyChanged("Vendor_Verbal_Apprvl_Rec");
			}
		}

		public string Vendor_Verbal_Approval
		{
			get
			{
				return this._data.Vendor_Verbal_Approval;
			}
			set
			{
				this._data.Vendor_Verbal_Approval = value;
				OnPropertyChanged("Vendor_Verbal_Approval");
			}
		}

		public string Vendor_Apprvl_Signed_By
		{
			get
			{
				return this._data.Vendor_Apprvl_Signed_By;
			}
			set
			{
				this._data.Vendor_Apprvl_Signed_By = value;
				OnPropertyChanged("Vendor_Apprvl_Signed_By");
			}
		}

		public DateTime? Vendor_Apprvl_Signed_Date
		{
			get
			{
				return this._data.Vendor_Apprvl_Signed_Date;
			}
			set
			{
				this._data.Vendor_Apprvl_Signed_Date = value;
				OnPropertyChanged("Vendor_Apprvl_Signed_Date");
			}
		}

		public DateTime? Cntrct_to_be_Issued_Date
		{
			get
			{
				return this._data.Cntrct_to_be_Issued_Date;
			}
			set
			{
				this._data.Cntrct_to_be_Issued_Date = value;
				OnPropertyChanged("Cntrct_to_be_Issued_Date");
			}
		}

		/// <summary>
		/// Setting this flag does not fill Contract_Issued_By or Cntrct_to_be_Issued_Date; each is
		/// assigned on its own.
		/// </summary>
		public bool Contract_Issued
		{
			get
			{
				return this._data.Contract_Issued;
			}
			set
			{
				this._data.Contract_Issued = value;
				OnPropertyChanged("Contract_Issued");
			}
		}

		public DateTime? Signed_Contract_Due_Date
		{
			get
			{
				return this._data.Signed_Contract_Due_Date;
			}
			set
			{
				this._data.Signed_Contract_Due_Date = value;
				OnPropertyChanged("Signed_Contract_Due_Date");
			}
		}

		public bool Signed_Contract_Received
		{
			get
			{
				return this._data.Signed_Contract_Received;
			}
			set
			{
				this._data.Signed_Contract_Received = value;
				OnPropertyChanged("Signed_Contract_Received");
			}
		}

		public DateTime? Ins_Certificate_Due_Date
		{
			get
			{
				return this._data.Ins_Certificate_Due_Date;
			}
			set
			{
				this._data.Ins_Certificate_Due_Date = value;
				OnPropertyChanged("Ins_Certificate_Due_Date");
			}
		}

		public bool Ins_Certificate_Received
		{
			get
			{
				return this._data.Ins_Certificate_Received;
			}
			set
			{
				this._data.Ins_Certificate_Received = value;
				OnPropertyChanged("Ins_Certificate_Received");
			}
		}

		public bool Misc_Checklst_1
		{
			get
			{
				return this._data.Misc_Checklst_1;
			}
			set
			{
				this._data.Misc_Checklst_1 = value;
				OnPropertyChanged("Misc_Checklst_1");
			}
		}

		public DateTime? Misc_Checklst_1_Date
		{
			get
			{
				return this._data.Misc_Checklst_1_Date;
			}
			set
			{
				this._data.Misc_Checklst_1_Date = value;
				OnPropertyChanged("Misc_Checklst_1_Date");
			}
		}

		public bool Misc_Checklst_2
		{
			get
			{
				return this._data.Misc_Checklst_2;
			}
			set
			{
				this._data.Misc_Checklst_2 = value;
				OnPropertyChanged("Misc_Checklst_2");
			}
		}

		public DateTime? Misc_Checklst_2_Date
		{
			get
			{
				return this._data.Misc_Checklst_2_Date;
			}
			set
			{
				this._data.Misc_Checklst_2_Date = value;
				OnPropertyChanged("Misc_Checklst_2_Date");
			}
		}

		public bool Misc_Checklst_3
		{
			get
			{
				return this._data.Misc_Checklst_3;
			}
			set
			{
				this._data.Misc_Checklst_3 = value;
				OnPropertyChanged("Misc_Checklst_3");
			}
		}

		public DateTime? Misc_Checklst_3_Date
		{
			get
			{
				return this._data.Misc_Checklst_3_Date;
			}
			set
			{
				this._data.Misc_Checklst_3_Date = value;
				OnPropertyChanged("Misc_Checklst_3_Date");
			}
		}

		public bool Misc_Checklst_4
		{
			get
			{
				return this._data.Misc_Checklst_4;
			}
			set
			{
				this._data.Misc_Checklst_4 = value;
				OnPropertyChanged("Misc_Checklst_4");
			}
		}

		public DateTime? Misc_Checklst_4_Date
		{
			get
			{
				return this._data.Misc_Checklst_4_Date;
			}
			set
			{
				this._data.Misc_Checklst_4_Date = value;
				OnPropertyChanged("Misc_Checklst_4_Date");
			}
		}

		/// <summary>
		/// The performance bond uses the suffixes Req and Rec, where the payment bond uses Required
		/// and Received. Name-based code must match both forms.
		/// </summary>
		public bool Performance_Bond_Req
		{
			get
			{
				return this._data.Performance_Bond_Req;
			}
			set
			{
				this._data.Performance_Bond_Req = value;
				OnPropertyChanged("Performance_Bond_Req");
			}
		}

		public DateTime? Performance_Bond_Due_Date
		{
			get
			{
				return this._data.Performance_Bond_Due_Date;
			}
			set
			{
				this._data.Performance_Bond_Due_Date = value;
				OnPropertyChanged("Performance_Bond_Due_Date");
			}
		}

		public bool Performance_Bond_Rec
		{
			get
			{
				return this._data.Performance_Bond_Rec;
			}
			set
			{
				this._data.Performance_Bond_Rec = value;
				OnPropertyChanged("Performance_Bond_Rec");
			}
		}

		/// <summary>
		/// Bond amounts are never compared with Amount. A bond of 50000 on a commitment of 40000,
		/// or the reverse, is stored as given.
		/// </summary>
		public double Performance_Bond_Amount
		{
			get
			{
				return this._data.Performance_Bond_Amount;
			}
			set
			{
				this._data.Performance_Bond_Amount = value;
				OnPropertyChanged("Performance_Bond_Amount");
			}
		}

		public string Performance_Bond_Surety
		{
			get
			{
				return this._data.Performance_Bond_Surety;
			}
			set
			{
				this._data.Performance_Bond_Surety = value;
				OnPropertyChanged("Performance_Bond_Surety");
			}
		}

		public string Performance_Bond_Contact
		{
			get
			{
				return this._data.Performance_Bond_Contact;
			}
			set
			{
				this._data.Performance_Bond_Contact = value;
				OnPropertyChanged("Performance_Bond_Contact");
			}
		}

		/// <summary>
		/// Free text, with no digit or length check.
		/// </summary>
		public string Performance_Bond_Phone
		{
			get
			{
				return this._data.Performance_Bond_Phone;
			}
			set
			{
				this._data.Performance_Bond_Phone = value;
				OnPropertyChanged("Performance_Bond_Phone");
			}
		}

		/// <summary>
		/// Same seven-member shape as the performance bond, with its flags spelled Required and
		/// Received.
		/// </summary>
		public bool Payment_Bond_Required
		{
			get
			{
				return this._data.Payment_Bond_Required;
			}
			set
			{
				this._data.Payment_Bond_Required = value;
				OnPropertyChanged("Payment_Bond_Required");
			}
		}

		public DateTime? Payment_Bond_Due_Date
		{
			get
			{
				return this._data.Payment_Bond_Due_Date;
			}
			set
			{
				this._data.Payment_Bond_Due_Date = value;
				OnPropertyChanged("Payment_Bond_Due_Date");
			}
		}

		public bool Payment_Bond_Received
		{
			get
			{
				return this._data.Payment_Bond_Received;
			}
			set
			{
				this._data.Payment_Bond_Received = value;
				OnPropertyChanged("Payment_Bond_Received");
			}
		}

		public double Payment_Bond_Amount
		{
			get
			{
				return this._data.Payment_Bond_Amount;
			}
			set
			{
				this._data.Payment_Bond_Amount = value;
				OnPropertyChanged("Payment_Bond_Amount");
			}
		}

		public string Payment_Bond_Surety
		{
			get
			{
				return this._data.Payment_Bond_Surety;
			}
			set
			{
				this._data.Payment_Bond_Surety = value;
				OnPropertyChanged("Payment_Bond_Surety");
			}
		}

		public string Payment_Bond_Contact
		{
			get
			{
				return this._data.Payment_Bond_Contact;
			}
			set
			{
				this._data.Payment_Bond_Contact = value;
				OnPropertyChanged("Payment_Bond_Contact");
			}
		}

		public string Payment_Bond_Phone
		{
			get
			{
				return this._data.Payment_Bond_Phone;
			}
			set
			{
				this._data.Payment_Bond_Phone = value;
				OnPropertyChanged("Payment_Bond_Phone");
			}
		}

		public double Doc_ID
		{
			get
			{
				return this._data.Doc_ID;
			}
			set
			{
				this._data.Doc_ID = value;
				OnPropertyChanged("Doc_ID");
			}
		}

		/// <summary>
		/// A single flag set directly. It is not computed from the coverage, bond or checklist
		/// members, so it can be true while some Required item is not Received.
		/// </summary>
		public bool Master_Compliance_Approvl
		{
			get
			{
				return this._data.Master_Compliance_Approvl;
			}
			set
			{
				this._data.Master_Compliance_Approvl = value;
				OnPropertyChanged("Master_Compliance_Approvl");
			}
		}

		/// <summary>
		/// The class never updates this date itself; it changes only when a caller assigns it.
		/// </summary>
		public DateTime? Cert_Report_Last_Gen_Date
		{
			get
			{
				return this._data.Cert_Report_Last_Gen_Date;
			}
			set
			{
				this._data.Cert_Report_Last_Gen_Date = value;
				OnPropertyChanged("Cert_Report_Last_Gen_Date");
			}
		}

		/// <summary>
		/// Not filled automatically. Other setters leave Operator_Stamp and DateTimeStamp
		/// unchanged, so a caller that wants them current must set them.
		/// </summary>
		public string Operator_Stamp
		{
			get
			{
				return this._data.Operator_Stamp;
			}
			set
			{
				this._data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Overrides the base member, with the value stored in _data, so code holding the entity as
		/// EntityBase reads and writes this same field. An entity that was never stamped returns
		/// DateTime.MinValue rather than null.
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get
			{
				return this._data.DateTimeStamp;
			}
			set
			{
				this._data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Also overrides a base member. Reads and writes through an EntityBase reference land in
		/// _data, and each write raises the Row_ID notification.
		/// </summary>
		public override string Row_ID
		{
			get
			{
				return this._data.Row_ID;
			}
			set
			{
				this._data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Unlike DateTimeStamp and Row_ID, this is declared without override. A call through an
		/// EntityBase reference therefore does not reach this property. The string is returned
		/// exactly as assigned.
		/// </summary>
		public string Row_Version
		{
			get
			{
				return this._data.Row_Version;
			}
			set
			{
				this._data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}
	}
}

/*
 * Holds one vendor record as a Sage.SQL.GuidRecord that implements IPOCOCommon, with a private
 * backing field per value and public properties over them. Every string setter shown rejects a
 * value longer than its fixed limit by throwing ArgumentOutOfRangeException before anything is
 * written, and every setter that writes a field then sets _Modified to the current UTC time.
 * Underscore-named properties carry the checks and are hidden from Json.NET by JsonIgnore.
 * Companion names without underscores forward to them, so JSON uses the companion names while the
 * checks and the timestamp still run once per assignment.
 */
namespace Sage.ALLAREL.dbo {
	
	
	public partial class APM_MASTER__VENDOR_VIEW : global::Sage.SQL.GuidRecord, global::Sage.PersistentStorage.Interfaces.IPOCOCommon {
		
		/// <summary>
		/// Backing fields start as null. String fields are limited only by their property setters,
		/// so writing a field directly skips both the length check and the _Modified stamp.
		/// </summary>
		private string _Vendor;
		
		private string _Name;
		
		private string _Address_1;
		
		private string _Address_2;
		
		private string _City;
		
		private string _State;
		
		private string _ZIP;
		
		private string _Telephone;
		
		private string _Fax_Number;
		
		private string _Contact_1_Name;
		
		private string _Contact_1_Telephone;
		
		private string _Contact_1_Extension;
		
		private string _Contact_1_Email_Address;
		
		private string _Contact_2_Name;
		
		private string _Contact_2_Telephone;
		
		private string _Contact_2_Extension;
		
		private string _Contact_2_Email_Address;
		
		private string _Type;
		
		private string _Customer_Number;
		
		/// <summary>
		/// Nullable&lt;bool&gt; gives three states: true, false, and null for no value. Code that
		/// reads these fields has to handle null rather than treating a missing value as false.
		/// </summary>
		private global::System.Nullable<bool> _Inactive;
		
		/// <summary>
		/// Decimal amounts and rates are nullable and have no range check in their setters. Zero,
		/// negative and null values are all stored as given.
		/// </summary>
		private global::System.Nullable<decimal> _Discount_Percent;
		
		private global::System.Nullable<int> _Discount_Days;
		
		private global::System.Nullable<int> _Payment_Days;
		
		private string _Pmt_Days_Type;
		
		private global::System.Nullable<decimal> _Misc_Deduction_Rate;
		
		private global::System.Nullable<decimal> _Misc_Deduction2_Rate;
		
		private string _Default_Payment_Type;
		
		private string _Expense_Account;
		
		private string _Credit_Card_Payable;
		
		private string _Cost_Code;
		
		private string _Category;
		
		private string _Vendor_Tax_Group;
		
		private string _Prefilled_Tax_Amount;
		
		private string _Invoice_Code_1_Default;
		
		private string _Invoice_Code_2_Default;
		
		private string _Dist_Code_Default;
		
		private string _Check_Stub_Detail;
		
		private global::System.Nullable<bool> _One_Invoice_per_Check;
		
		private global::System.Nullable<long> _Bank_ID;
		
		private string _Bank_Account;
		
		private string _Account_Type;
		
		private global::System.Nullable<bool> _Prenote_Only;
		
		/// <summary>
		/// Dates are nullable DateTime values. Nothing in the shown setters sets or converts their
		/// DateTimeKind, which differs from _Modified, whose setters always fill it from
		/// DateTime.UtcNow.
		/// </summary>
		private global::System.Nullable<global::System.DateTime> _Prenote_Date;
		
		private string _Title_of_Account;
		
		private string _Payment_Reference;
		
		private global::System.Nullable<bool> _Receives_Form_1099;
		
		private string _Recipient_ID;
		
		private string _Recipient_Tax_ID_Name;
		
		private global::System.Nullable<bool> _Second_TIN_Notice;
		
		private string _Form_Type_1099;
		
		private global::System.Nullable<bool> _Gross_proceeds_to_atty;
		
		private global::System.Nullable<decimal> _Gross_revenue;
		
		private global::System.Nullable<decimal> _Amt_Paid_This_Yr_1099;
		
		private global::System.Nullable<decimal> _Misc_Deduction2_Amt_Deducted_This_Yr;
		
		private global::System.Nullable<decimal> _Amt_Paid_Last_Yr_1099;
		
		private global::System.Nullable<decimal> _Misc_Deduction2_Amt_Deducted_Last_Yr;
		
		private global::System.Nullable<decimal> _Amt_Paid_Next_Yr_1099;
		
		private global::System.Nullable<decimal> _Misc_Deduction2_Amt_Deducted_Next_Yr;
		
		private global::System.Nullable<bool> _Receives_Form_T5018;
		
		private string _Recipient_Type;
		
		private string _Business_Name_Line_1;
		
		private string _Business_Name_Line_2;
		
		private string _First_Name;
		
		private string _Middle_Initial;
		
		private string _Last_Name;
		
		private string _Recipient_Account_Number;
		
		/// <summary>
		/// Stored as a long rather than a string, so a value with leading zeros does not keep them.
		/// For example, an input of 012345678 is held as 12345678.
		/// </summary>
		private global::System.Nullable<long> _Social_Insurance_Number;
		
		private global::System.Nullable<decimal> _Outstndg_Amount;
		
		private global::System.Nullable<decimal> _Outstndg_Discount;
		
		private global::System.Nullable<decimal> _Retainage_Being_Held;
		
		private global::System.Nullable<decimal> _Misc_Deduction_Withheld;
		
		private global::System.Nullable<decimal> _Open_Payments_by_CC;
		
		private global::System.Nullable<long> _Last_Auto_Number_Used;
		
		private string _Last_Invoice;
		
		private global::System.Nullable<global::System.DateTime> _Last_Inv_Date;
		
		private global::System.Nullable<decimal> _Last_Inv_Amount;
		
		private string _Last_Check_Bank_Acct;
		
		private global::System.Nullable<long> _Last_Check;
		
		private global::System.Nullable<global::System.DateTime> _Last_Check_Date;
		
		private global::System.Nullable<decimal> _Last_Check_Amount;
		
		private global::System.Nullable<decimal> _YTD_Amount;
		
		private global::System.Nullable<decimal> _YTD_Discount_Offered;
		
		private global::System.Nullable<decimal> _YTD_Discount_Taken;
		
		private global::System.Nullable<decimal> _YTD_Discount_Lost;
		
		private global::System.Nullable<decimal> _YTD_Misc_Deduction;
		
		private global::System.Nullable<decimal> _YTD_Paid;
		
		private global::System.Nullable<decimal> _Last_Yr_Amount;
		
		private global::System.Nullable<decimal> _Last_Yr_Disc_Ofrd;
		
		private global::System.Nullable<decimal> _Last_Yr_Disc_Takn;
		
		private global::System.Nullable<decimal> _Last_Yr_Disc_Lost;
		
		private global::System.Nullable<decimal> _Last_Yr_Misc_Deduction;
		
		private global::System.Nullable<decimal> _Last_Yr_Amt_Paid;
		
		private global::System.Nullable<decimal> _Next_Yr_Amount;
		
		private global::System.Nullable<decimal> _Next_Yr_Disc_Ofrd;
		
		private global::System.Nullable<decimal> _Next_Yr_Disc_Takn;
		
		private global::System.Nullable<decimal> _Next_Yr_Disc_Lost;
		
		private global::System.Nullable<decimal> _Next_Yr_Misc_Deduction;
		
		private global::System.Nullable<decimal> _Next_Yr_Amt_Paid;
		
		private global::System.Nullable<bool> _Receives_Lien_Waiver;
		
		private global::System.Nullable<bool> _Gen_Liab_Ins_Proof_Req;
		
		private global::System.Nullable<bool> _GL_Ins_Require_per_Commitment;
		
		private string _GL_Ins_Company;
		
		private string _GL_Ins_Policy_Number;
		
		private global::System.Nullable<global::System.DateTime> _GL_Ins_Received_Dt;
		
		private global::System.Nullable<bool> _GL_Ins_Override;
		
		private global::System.Nullable<global::System.DateTime> _GL_Ins_Effective_Dt;
		
		private global::System.Nullable<global::System.DateTime> _GL_Ins_Expiration_Dt;
		
		private global::System.Nullable<decimal> _GL_Ins_Limit;
		
		private global::System.Nullable<bool> _Auto_Ins_Proof_Req;
		
		private global::System.Nullable<bool> _Auto_Ins_Require_per_Commitment;
		
		private string _Auto_Ins_Company;
		
		private string _Auto_Ins_Policy_Num;
		
		private global::System.Nullable<global::System.DateTime> _Auto_Ins_Received_Dt;
		
		private global::System.Nullable<bool> _Auto_Ins_Override;
		
		private global::System.Nullable<global::System.DateTime> _Auto_Ins_Effect_Dt;
		
		private global::System.Nullable<global::System.DateTime> _Auto_Ins_Expir_Dt;
		
		private global::System.Nullable<decimal> _Auto_Ins_Limit;
		
		private global::System.Nullable<bool> _Work_Comp_Ins_Proof_Req;
		
		private global::System.Nullable<bool> _Work_Comp_Require_per_Commitment;
		
		private string _Work_Comp_Ins_Cmpany;
		
		private string _Work_Comp_Policy_Num;
		
		private global::System.Nullable<global::System.DateTime> _Work_Comp_Ins_Received_Dt;
		
		private global::System.Nullable<bool> _Work_Comp_Ins_Override;
		
		private global::System.Nullable<global::System.DateTime> _Work_Comp_Effect_Dt;
		
		private global::System.Nullable<global::System.DateTime> _Work_Comp_Expir_Dt;
		
		private global::System.Nullable<decimal> _Work_Comp_Ins_Limit;
		
		private global::System.Nullable<bool> _Umbrella_Ins_Proof_Req;
		
		private global::System.Nullable<bool> _Umb_Ins_Require_per_Commitment;
		
		private string _Umbrella_Ins_Company;
		
		private string _Umb_Ins_Policy_Num;
		
		private global::System.Nullable<global::System.DateTime> _Umb_Ins_Received_Dt;
		
		private global::System.Nullable<bool> _Umbrella_Ins_Override;
		
		private global::System.Nullable<global::System.DateTime> _Umb_Ins_Effective_Dt;
		
		private global::System.Nullable<global::System.DateTime> _Umb_Ins_Expir_Dt;
		
		private global::System.Nullable<decimal> _Umbrella_Ins_Limit;
		
		private global::System.Nullable<bool> _Custom_1_Ins_Proof_Req;
		
		private global::System.Nullable<bool> _Custom_1_Ins_Require_per_Commitment;
		
		private string _Custom_1_Ins_Company;
		
		private string _Custom_1_Ins_Policy_Num;
		
		private global::System.Nullable<global::System.DateTime> _Custom_1_Ins_Received_Dt;
		
		private global::System.Nullable<bool> _Custom_1_Ins_Override;
		
		private global::System.Nullable<global::System.DateTime> _Custom_1_Ins_Effective_Dt;
		
		private global::System.Nullable<global::System.DateTime> _Custom_1_Ins_Expiration_Dt;
		
		private global::System.Nullable<decimal> _Custom_1_Ins_Limit;
		
		private global::System.Nullable<bool> _Custom_2_Ins_Proof_Req;
		
		private global::System.Nullable<bool> _Custom_2_Ins_Require_per_Commitment;
		
		private string _Custom_2_Ins_Company;
		
		private string _Custom_2_Ins_Policy_Num;
		
		private global::System.Nullable<global::System.DateTime> _Custom_2_Ins_Received_Dt;
		
		private global::System.Nullable<bool> _Custom_2_Ins_Override;
		
		private global::System.Nullable<global::System.DateTime> _Custom_2_Ins_Effective_Dt;
		
		private global::System.Nullable<global::System.DateTime> _Custom_2_Ins_Expiration_Dt;
		
		private global::System.Nullable<decimal> _Custom_2_Ins_Limit;
		
		/// <summary>
		/// A nullable byte, so any value it holds lies between 0 and 255. Null stands for no status
		/// rather than 0.
		/// </summary>
		private global::System.Nullable<byte> _Onhold_Status;
		
		private global::System.Nullable<bool> _Included_for_Pmt;
		
		private global::System.Nullable<decimal> _Pmt_Amount;
		
		private global::System.Nullable<decimal> _Pmt_Retainage_to_Pay;
		
		private global::System.Nullable<decimal> _Pmt_Discount;
		
		private global::System.Nullable<decimal> _Pmt_Retainage_to_Hold;
		
		private global::System.Nullable<decimal> _Pmt_Misc_Deduction;
		
		private string _AB_Company_ID;
		
		private string _Operator_Stamp;
		
		/// <summary>
		/// The date and the time of day are held in two separate fields, a DateTime and a TimeSpan.
		/// A caller who wants one moment has to combine them, for example by adding _Time_Stamp to
		/// _Date_Stamp.Value.Date.
		/// </summary>
		private global::System.Nullable<global::System.DateTime> _Date_Stamp;
		
		private global::System.Nullable<global::System.TimeSpan> _Time_Stamp;
		
		/// <summary>
		/// Held as plain strings with no parsing or format check here. Whatever text is assigned is
		/// stored unchanged.
		/// </summary>
		private string _Row_ID;
		
		private string _Row_Version;
		
		private string _Vendor_Notes;
		
		private string _Vendor_File_Links;
		
		/// <summary>
		/// A key-like text value of at most 15 characters. It has no JsonIgnore and no alias, so
		/// Json.NET serializes it under this same name.
		/// </summary>
		public string Vendor {
			get {
				return this._Vendor;
			}
			set {
				// Null skips the check because of the short-circuit &&, so null is always
				// accepted. An empty string has length 0 and passes too. A 16-character string
				// throws, while a 15-character string is stored.
				if (((value != null) 
							&& (value.Length > 15))) {
					// The throw comes before both assignments, so a rejected value leaves _Vendor
					// and _Modified exactly as they were.
					throw new global::System.ArgumentOutOfRangeException("Vendor", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Vendor.Length cannot be greater than 15.");
				}
				this._Vendor = value;
				// The timestamp is set even when the new value equals the old one. Assigning the
				// same text twice still moves _Modified forward, so _Modified records when a
				// setter last ran, not when data last changed.
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Same pattern as Vendor with a 35-character limit. A 36-character name throws and leaves
		/// the stored name unchanged.
		/// </summary>
		public string Name {
			get {
				return this._Name;
			}
			set {
				if (((value != null) 
							&& (value.Length > 35))) {
					throw new global::System.ArgumentOutOfRangeException("Name", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Name.Length cannot be greater than 35.");
				}
				this._Name = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// JsonIgnore hides this name from Json.NET. The value appears in JSON through Address1
		/// below, which Json.NET serializes by default because it has no attribute.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Address_1 {
			get {
				return this._Address_1;
			}
			set {
				if (((value != null) 
							&& (value.Length > 38))) {
					throw new global::System.ArgumentOutOfRangeException("Address_1", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Address_1.Length cannot be greater than 38.");
				}
				this._Address_1 = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Forwards to Address_1, so reads and writes share one field and one length rule. A
		/// 39-character value set here throws with the parameter name "Address_1", not "Address1",
		/// which matters when matching exception messages.
		/// </summary>
		public string Address1 {
			get {
				return this.Address_1;
			}
			set {
				// This setter does not stamp _Modified itself. The stamp comes from the Address_1
				// setter it calls, so each assignment stamps exactly once.
				this.Address_1 = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Address_2 {
			get {
				return this._Address_2;
			}
			set {
				if (((value != null) 
							&& (value.Length > 38))) {
					throw new global::System.ArgumentOutOfRangeException("Address_2", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Address_2.Length cannot be greater than 38.");
				}
				this._Address_2 = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Works like Address1 and forwards to Address_2, which has the same 38-character limit and
		/// the same "Address_2" name in its exception.
		/// </summary>
		public string Address2 {
			get {
				return this.Address_2;
			}
			set {
				this.Address_2 = value;
			}
		}
		
		/// <summary>
		/// No alias and no JsonIgnore, so this name is used directly in JSON. Its limit is 35
		/// characters.
		/// </summary>
		public string City {
			get {
				return this._City;
			}
			set {
				if (((value != null) 
							&& (value.Length > 35))) {
					throw new global::System.ArgumentOutOfRangeException("City", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.City.Length cannot be greater than 35.");
				}
				this._City = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Limited to 9 characters. For example, "ABCDEFGHI" is accepted and "ABCDEFGHIJ" throws.
		/// No format beyond length is enforced, so any 9-character text is stored.
		/// </summary>
		public string State {
			get {
				return this._State;
			}
			set {
				if (((value != null) 
							&& (value.Length > 9))) {
					throw new global::System.ArgumentOutOfRangeException("State", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.State.Length cannot be greater than 9.");
				}
				this._State = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Allows up to 15 characters of any text. Digits are not checked, so letters, spaces and
		/// hyphens are all accepted.
		/// </summary>
		public string ZIP {
			get {
				return this._ZIP;
			}
			set {
				if (((value != null) 
							&& (value.Length > 15))) {
					throw new global::System.ArgumentOutOfRangeException("ZIP", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.ZIP.Length cannot be greater than 15.");
				}
				this._ZIP = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Allows up to 20 characters with no format check. This is the same limit as the fax and
		/// contact telephone setters that follow.
		/// </summary>
		public string Telephone {
			get {
				return this._Telephone;
			}
			set {
				if (((value != null) 
							&& (value.Length > 20))) {
					throw new global::System.ArgumentOutOfRangeException("Telephone", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Telephone.Length cannot be greater than 20.");
				}
				this._Telephone = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Hidden from JSON by JsonIgnore. FaxNumber below is the serialized name and writes
		/// through this setter.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Fax_Number {
			get {
				return this._Fax_Number;
			}
			set {
				if (((value != null) 
							&& (value.Length > 20))) {
					throw new global::System.ArgumentOutOfRangeException("Fax_Number", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Fax_Number.Length cannot be greater than 20.");
				}
				this._Fax_Number = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string FaxNumber {
			get {
				return this.Fax_Number;
			}
			set {
				this.Fax_Number = value;
			}
		}
		
		/// <summary>
		/// Each contact has a name, telephone, extension and email, each as an underscore property
		/// plus a forwarding alias. Contact 1 and contact 2 use the same limits: 35, 20, 10 and 55
		/// characters.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_1_Name {
			get {
				return this._Contact_1_Name;
			}
			set {
				if (((value != null) 
							&& (value.Length > 35))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_1_Name", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_1_Name.Length cannot be greater than 35.");
				}
				this._Contact_1_Name = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact1Name {
			get {
				return this.Contact_1_Name;
			}
			set {
				this.Contact_1_Name = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_1_Telephone {
			get {
				return this._Contact_1_Telephone;
			}
			set {
				if (((value != null) 
							&& (value.Length > 20))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_1_Telephone", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_1_Telephone.Length cannot be greater than 20.");
				}
				this._Contact_1_Telephone = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact1Telephone {
			get {
				return this.Contact_1_Telephone;
			}
			set {
				this.Contact_1_Telephone = value;
			}
		}
		
		/// <summary>
		/// Extensions allow at most 10 characters. An 11-character value throws with the parameter
		/// name "Contact_1_Extension".
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_1_Extension {
			get {
				return this._Contact_1_Extension;
			}
			set {
				if (((value != null) 
							&& (value.Length > 10))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_1_Extension", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_1_Extension.Length cannot be greater than 10.");
				}
				this._Contact_1_Extension = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact1Extension {
			get {
				return this.Contact_1_Extension;
			}
			set {
				this.Contact_1_Extension = value;
			}
		}
		
		/// <summary>
		/// Only the length is checked, with a limit of 55 characters. The text is not validated as
		/// an email address, so any string within the limit is stored.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_1_Email_Address {
			get {
				return this._Contact_1_Email_Address;
			}
			set {
				if (((value != null) 
							&& (value.Length > 55))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_1_Email_Address", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_1_Email_Address.Length cannot be greater than 55.");
				}
				this._Contact_1_Email_Address = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Forwards to Contact_1_Email_Address. Deserializing JSON into this name therefore goes
		/// through the 55-character check as well.
		/// </summary>
		public string Contact1EmailAddress {
			get {
				return this.Contact_1_Email_Address;
			}
			set {
				this.Contact_1_Email_Address = value;
			}
		}
		
		/// <summary>
		/// The contact 2 properties repeat the contact 1 rules field for field. Changing a limit
		/// for one contact does not affect the other.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_2_Name {
			get {
				return this._Contact_2_Name;
			}
			set {
				if (((value != null) 
							&& (value.Length > 35))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_2_Name", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_2_Name.Length cannot be greater than 35.");
				}
				this._Contact_2_Name = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact2Name {
			get {
				return this.Contact_2_Name;
			}
			set {
				this.Contact_2_Name = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_2_Telephone {
			get {
				return this._Contact_2_Telephone;
			}
			set {
				if (((value != null) 
							&& (value.Length > 20))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_2_Telephone", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_2_Telephone.Length cannot be greater than 20.");
				}
				this._Contact_2_Telephone = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact2Telephone {
			get {
				return this.Contact_2_Telephone;
			}
			set {
				this.Contact_2_Telephone = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_2_Extension {
			get {
				return this._Contact_2_Extension;
			}
			set {
				if (((value != null) 
							&& (value.Length > 10))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_2_Extension", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_2_Extension.Length cannot be greater than 10.");
				}
				this._Contact_2_Extension = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact2Extension {
			get {
				return this.Contact_2_Extension;
			}
			set {
				this.Contact_2_Extension = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Contact_2_Email_Address {
			get {
				return this._Contact_2_Email_Address;
			}
			set {
				if (((value != null) 
							&& (value.Length > 55))) {
					throw new global::System.ArgumentOutOfRangeException("Contact_2_Email_Address", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Contact_2_Email_Address.Length cannot be greater than 55.");
				}
				this._Contact_2_Email_Address = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string Contact2EmailAddress {
			get {
				return this.Contact_2_Email_Address;
			}
			set {
				this.Contact_2_Email_Address = value;
			}
		}
		
		/// <summary>
		/// No alias and no JsonIgnore. It is a 25-character free-text field, and nothing here
		/// restricts it to a fixed set of values.
		/// </summary>
		public string Type {
			get {
				return this._Type;
			}
			set {
				if (((value != null) 
							&& (value.Length > 25))) {
					throw new global::System.ArgumentOutOfRangeException("Type", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Type.Length cannot be greater than 25.");
				}
				this._Type = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Limited to 35 characters. CustomerNumber below is the JSON-visible name.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Customer_Number {
			get {
				return this._Customer_Number;
			}
			set {
				if (((value != null) 
							&& (value.Length > 35))) {
					throw new global::System.ArgumentOutOfRangeException("Customer_Number", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Customer_Number.Length cannot be greater than 35.");
				}
				this._Customer_Number = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string CustomerNumber {
			get {
				return this.Customer_Number;
			}
			set {
				this.Customer_Number = value;
			}
		}
		
		/// <summary>
		/// The first non-string setter: it has no check at all and simply stores the value and
		/// stamps _Modified. Setting null is allowed and differs from setting false.
		/// </summary>
		public global::System.Nullable<bool> Inactive {
			get {
				return this._Inactive;
			}
			set {
				this._Inactive = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Any decimal is stored, including negatives or values above 100. The setter does not fix
		/// a scale, so the meaning of the number, such as 2 versus 0.02, depends on the caller.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public global::System.Nullable<decimal> Discount_Percent {
			get {
				return this._Discount_Percent;
			}
			set {
				this._Discount_Percent = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public global::System.Nullable<decimal> DiscountPercent {
			get {
				return this.Discount_Percent;
			}
			set {
				this.Discount_Percent = value;
			}
		}
		
		/// <summary>
		/// Any int is stored, including zero, negatives and null. DiscountDays below is the
		/// serialized name.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public global::System.Nullable<int> Discount_Days {
			get {
				return this._Discount_Days;
			}
			set {
				this._Discount_Days = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public global::System.Nullable<int> DiscountDays {
			get {
				return this.Discount_Days;
			}
			set {
				this.Discount_Days = value;
			}
		}
		
		/// <summary>
		/// Stored without bounds, like Discount_Days. Pmt_Days_Type is held separately as text, and
		/// nothing here ties the two together.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public global::System.Nullable<int> Payment_Days {
			get {
				return this._Payment_Days;
			}
			set {
				this._Payment_Days = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public global::System.Nullable<int> PaymentDays {
			get {
				return this.Payment_Days;
			}
			set {
				this.Payment_Days = value;
			}
		}
		
		/// <summary>
		/// A 25-character free-text field, with no list of allowed values here. PmtDaysType below
		/// exposes it to JSON.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Pmt_Days_Type {
			get {
				return this._Pmt_Days_Type;
			}
			set {
				if (((value != null) 
							&& (value.Length > 25))) {
					throw new global::System.ArgumentOutOfRangeException("Pmt_Days_Type", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Pmt_Days_Type.Length cannot be greater than 25.");
				}
				this._Pmt_Days_Type = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string PmtDaysType {
			get {
				return this.Pmt_Days_Type;
			}
			set {
				this.Pmt_Days_Type = value;
			}
		}
		
		/// <summary>
		/// An unchecked nullable decimal. MiscDeductionRate below forwards to it, so it shares the
		/// same stamp behavior.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public global::System.Nullable<decimal> Misc_Deduction_Rate {
			get {
				return this._Misc_Deduction_Rate;
			}
			set {
				this._Misc_Deduction_Rate = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public global::System.Nullable<decimal> MiscDeductionRate {
			get {
				return this.Misc_Deduction_Rate;
			}
			set {
				this.Misc_Deduction_Rate = value;
			}
		}
		
		/// <summary>
		/// Follows the same rules as Misc_Deduction_Rate but uses its own field. Setting one never
		/// changes the other.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public global::System.Nullable<decimal> Misc_Deduction2_Rate {
			get {
				return this._Misc_Deduction2_Rate;
			}
			set {
				this._Misc_Deduction2_Rate = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public global::System.Nullable<decimal> MiscDeduction2Rate {
			get {
				return this.Misc_Deduction2_Rate;
			}
			set {
				this.Misc_Deduction2_Rate = value;
			}
		}
		
		/// <summary>
		/// Limited to 25 characters. DefaultPaymentType below is the JSON-visible alias.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Default_Payment_Type {
			get {
				return this._Default_Payment_Type;
			}
			set {
				if (((value != null) 
							&& (value.Length > 25))) {
					throw new global::System.ArgumentOutOfRangeException("Default_Payment_Type", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Default_Payment_Type.Length cannot be greater than 25.");
				}
				this._Default_Payment_Type = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string DefaultPaymentType {
			get {
				return this.Default_Payment_Type;
			}
			set {
				this.Default_Payment_Type = value;
			}
		}
		
		/// <summary>
		/// Expense_Account and Credit_Card_Payable both allow 30 characters. The account text is
		/// stored as given, with no lookup or format check.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Expense_Account {
			get {
				return this._Expense_Account;
			}
			set {
				if (((value != null) 
							&& (value.Length > 30))) {
					throw new global::System.ArgumentOutOfRangeException("Expense_Account", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Expense_Account.Length cannot be greater than 30.");
				}
				this._Expense_Account = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string ExpenseAccount {
			get {
				return this.Expense_Account;
			}
			set {
				this.Expense_Account = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Credit_Card_Payable {
			get {
				return this._Credit_Card_Payable;
			}
			set {
				if (((value != null) 
							&& (value.Length > 30))) {
					throw new global::System.ArgumentOutOfRangeException("Credit_Card_Payable", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Credit_Card_Payable.Length cannot be greater than 30.");
				}
				this._Credit_Card_Payable = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string CreditCardPayable {
			get {
				return this.Credit_Card_Payable;
			}
			set {
				this.Credit_Card_Payable = value;
			}
		}
		
		/// <summary>
		/// Limited to 17 characters, an odd limit compared with its neighbors. For example, an
		/// 18-character value throws with the parameter name "Cost_Code".
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Cost_Code {
			get {
				return this._Cost_Code;
			}
			set {
				if (((value != null) 
							&& (value.Length > 17))) {
					throw new global::System.ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Cost_Code.Length cannot be greater than 17.");
				}
				this._Cost_Code = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string CostCode {
			get {
				return this.Cost_Code;
			}
			set {
				this.Cost_Code = value;
			}
		}
		
		/// <summary>
		/// At 8 characters, this is the shortest limit among the shown strings. It has no alias and
		/// no JsonIgnore.
		/// </summary>
		public string Category {
			get {
				return this._Category;
			}
			set {
				// Null and strings of 0 to 8 characters pass this check. A 9-character string
				// throws before _Category or _Modified is touched.
				if (((value != null) 
							&& (value.Length > 8))) {
					throw new global::System.ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Category.Length cannot be greater than 8.");
				}
				this._Category = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Limited to 11 characters. VendorTaxGroup below serializes it.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Vendor_Tax_Group {
			get {
				return this._Vendor_Tax_Group;
			}
			set {
				if (((value != null) 
							&& (value.Length > 11))) {
					throw new global::System.ArgumentOutOfRangeException("Vendor_Tax_Group", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Vendor_Tax_Group.Length cannot be greater than 11.");
				}
				this._Vendor_Tax_Group = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string VendorTaxGroup {
			get {
				return this.Vendor_Tax_Group;
			}
			set {
				this.Vendor_Tax_Group = value;
			}
		}
		
		/// <summary>
		/// Although the name refers to an amount, this is a string of at most 25 characters. The
		/// setter does no numeric parsing, so any text is accepted.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Prefilled_Tax_Amount {
			get {
				return this._Prefilled_Tax_Amount;
			}
			set {
				if (((value != null) 
							&& (value.Length > 25))) {
					throw new global::System.ArgumentOutOfRangeException("Prefilled_Tax_Amount", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Prefilled_Tax_Amount.Length cannot be greater than 25.");
				}
				this._Prefilled_Tax_Amount = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string PrefilledTaxAmount {
			get {
				return this.Prefilled_Tax_Amount;
			}
			set {
				this.Prefilled_Tax_Amount = value;
			}
		}
		
		/// <summary>
		/// Invoice_Code_1_Default, Invoice_Code_2_Default and Dist_Code_Default each allow 15
		/// characters. Each has its own forwarding alias without underscores.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Invoice_Code_1_Default {
			get {
				return this._Invoice_Code_1_Default;
			}
			set {
				if (((value != null) 
							&& (value.Length > 15))) {
					throw new global::System.ArgumentOutOfRangeException("Invoice_Code_1_Default", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Invoice_Code_1_Default.Length cannot be greater than 15.");
				}
				this._Invoice_Code_1_Default = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string InvoiceCode1Default {
			get {
				return this.Invoice_Code_1_Default;
			}
			set {
				this.Invoice_Code_1_Default = value;
			}
		}
		
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Invoice_Code_2_Default {
			get {
				return this._Invoice_Code_2_Default;
			}
			set {
				if (((value != null) 
							&& (value.Length > 15))) {
					throw new global::System.ArgumentOutOfRangeException("Invoice_Code_2_Default", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Invoice_Code_2_Default.Length cannot be greater than 15.");
				}
				this._Invoice_Code_2_Default = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string InvoiceCode2Default {
			get {
				return this.Invoice_Code_2_Default;
			}
			set {
				this.Invoice_Code_2_Default = value;
			}
		}
		
		/// <summary>
		/// Limited to 15 characters. DistCodeDefault below is the serialized name.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Dist_Code_Default {
			get {
				return this._Dist_Code_Default;
			}
			set {
				if (((value != null) 
							&& (value.Length > 15))) {
					throw new global::System.ArgumentOutOfRangeException("Dist_Code_Default", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Dist_Code_Default.Length cannot be greater than 15.");
				}
				this._Dist_Code_Default = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		public string DistCodeDefault {
			get {
				return this.Dist_Code_Default;
			}
			set {
				this.Dist_Code_Default = value;
			}
		}
		
		/// <summary>
		/// Limited to 25 characters of free text, with no list of allowed values enforced here.
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnoreAttribute()]
		public string Check_Stub_Detail {
			get {
				return this._Check_Stub_Detail;
			}
			set {
				if (((value != null) 
							&& (value.Length > 25))) {
					throw new global::System.ArgumentOutOfRangeException("Check_Stub_Detail", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Check_Stub_Detail.Length cannot be greater than 25.");
				}
				this._Check_Stub_Detail = value;
				this._Modified = new global::System.Nullable<global::System.DateTime>(global::System.DateTime.UtcNow);
			}
		}
		
		/// <summary>
		/// Like every alias here, it has no logic of its own. The length check, the exception's
		/// parameter name and the _Modified stamp all come from Check_Stub_Detail.
		/// </summary>
		public string CheckStubDetail {
			get {
				return this.Check_Stub_Detail;
			}
			set {
				this.Check_Stub_Detail = value;
			}
		}
	}
}

namespace Sage.ALLAREL.dbo {
	/// <summary>
	/// GuidRecord class representing the [APM_MASTER__VENDOR_VIEW] table in the ALLAREL database
	/// </summary>
	public partial class APM_MASTER__VENDOR_VIEW : Sage.SQL.GuidRecord,  Sage.PersistentStorage.Interfaces.IPOCOCommon {

		/// <summary>
		/// Next_Yr_Amount
		/// The name of this property in the SqlDatabase is [Next_Yr_Amount]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? NextYrAmount { get { return this.Next_Yr_Amount; } set { Next_Yr_Amount = value; } }

		/// <summary>
		/// Next_Yr_Disc_Ofrd
		/// The name of this property in the SqlDatabase is [Next_Yr_Disc_Ofrd]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Next_Yr_Disc_Ofrd { get { return _Next_Yr_Disc_Ofrd; } set { _Next_Yr_Disc_Ofrd = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// NextYrDiscOfrd
		/// The name of this property in the SqlDatabase is [Next_Yr_Disc_Ofrd]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? NextYrDiscOfrd { get { return this.Next_Yr_Disc_Ofrd; } set { Next_Yr_Disc_Ofrd = value; } }

		/// <summary>
		/// Next_Yr_Disc_Takn
		/// The name of this property in the SqlDatabase is [Next_Yr_Disc_Takn]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Next_Yr_Disc_Takn { get { return _Next_Yr_Disc_Takn; } set { _Next_Yr_Disc_Takn = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// NextYrDiscTakn
		/// The name of this property in the SqlDatabase is [Next_Yr_Disc_Takn]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? NextYrDiscTakn { get { return this.Next_Yr_Disc_Takn; } set { Next_Yr_Disc_Takn = value; } }

		/// <summary>
		/// Next_Yr_Disc_Lost
		/// The name of this property in the SqlDatabase is [Next_Yr_Disc_Lost]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Next_Yr_Disc_Lost { get { return _Next_Yr_Disc_Lost; } set { _Next_Yr_Disc_Lost = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// NextYrDiscLost
		/// The name of this property in the SqlDatabase is [Next_Yr_Disc_Lost]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? NextYrDiscLost { get { return this.Next_Yr_Disc_Lost; } set { Next_Yr_Disc_Lost = value; } }

		/// <summary>
		/// Next_Yr_Misc_Deduction
		/// The name of this property in the SqlDatabase is [Next_Yr_Misc_Deduction]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Next_Yr_Misc_Deduction { get { return _Next_Yr_Misc_Deduction; } set { _Next_Yr_Misc_Deduction = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// NextYrMiscDeduction
		/// The name of this property in the SqlDatabase is [Next_Yr_Misc_Deduction]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? NextYrMiscDeduction { get { return this.Next_Yr_Misc_Deduction; } set { Next_Yr_Misc_Deduction = value; } }

		/// <summary>
		/// Next_Yr_Amt_Paid
		/// The name of this property in the SqlDatabase is [Next_Yr_Amt_Paid]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Next_Yr_Amt_Paid { get { return _Next_Yr_Amt_Paid; } set { _Next_Yr_Amt_Paid = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// NextYrAmtPaid
		/// The name of this property in the SqlDatabase is [Next_Yr_Amt_Paid]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? NextYrAmtPaid { get { return this.Next_Yr_Amt_Paid; } set { Next_Yr_Amt_Paid = value; } }

		/// <summary>
		/// Receives_Lien_Waiver
		/// The name of this property in the SqlDatabase is [Receives_Lien_Waiver]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Receives_Lien_Waiver { get { return _Receives_Lien_Waiver; } set { _Receives_Lien_Waiver = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// ReceivesLienWaiver
		/// The name of this property in the SqlDatabase is [Receives_Lien_Waiver]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? ReceivesLienWaiver { get { return this.Receives_Lien_Waiver; } set { Receives_Lien_Waiver = value; } }

		/// <summary>
		/// Gen_Liab_Ins_Proof_Req
		/// The name of this property in the SqlDatabase is [Gen_Liab_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Gen_Liab_Ins_Proof_Req { get { return _Gen_Liab_Ins_Proof_Req; } set { _Gen_Liab_Ins_Proof_Req = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GenLiabInsProofReq
		/// The name of this property in the SqlDatabase is [Gen_Liab_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? GenLiabInsProofReq { get { return this.Gen_Liab_Ins_Proof_Req; } set { Gen_Liab_Ins_Proof_Req = value; } }

		/// <summary>
		/// GL_Ins_Require_per_Commitment
		/// The name of this property in the SqlDatabase is [GL_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? GL_Ins_Require_per_Commitment { get { return _GL_Ins_Require_per_Commitment; } set { _GL_Ins_Require_per_Commitment = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GLInsRequireperCommitment
		/// The name of this property in the SqlDatabase is [GL_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? GLInsRequireperCommitment { get { return this.GL_Ins_Require_per_Commitment; } set { GL_Ins_Require_per_Commitment = value; } }

		/// <summary>
		/// GL_Ins_Company
		/// The name of this property in the SqlDatabase is [GL_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String GL_Ins_Company {
			// The getter returns the stored field as is, including null. The GLInsCompany alias
			// reads through this property, so both names always show the same value.
			get { return _GL_Ins_Company; }
			// This setter is the only place that checks the length. GLInsCompany and JSON input
			// both pass through it, because the snake_case name is hidden from Newtonsoft.Json by
			// JsonIgnore and only the alias is serialized.
			set {
				// Null skips the length test and is stored, so the column can be cleared. An empty
				// string also passes because its length is 0.
				if(value != null)
					if(value.Length > 35)
						throw new System.ArgumentOutOfRangeException("GL_Ins_Company", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.GL_Ins_Company.Length cannot be greater than 35.");
				// This runs only after the check passes. A 36-character name throws and leaves
				// both the field and _Modified as they were, while a 35-character name is stored.
				// _Modified is stamped even when the new value equals the old one.
				_GL_Ins_Company = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// GLInsCompany
		/// The name of this property in the SqlDatabase is [GL_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String GLInsCompany { get { return this.GL_Ins_Company; } set { GL_Ins_Company = value; } }

		/// <summary>
		/// GL_Ins_Policy_Number
		/// The name of this property in the SqlDatabase is [GL_Ins_Policy_Number]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String GL_Ins_Policy_Number {
			// Reads the stored policy number unchanged. GLInsPolicyNumber is an alias for this
			// property, not a separate field.
			get { return _GL_Ins_Policy_Number; }
			// The limit here is 30, not the 35 used for company names. Changing one limit does not
			// change the other.
			set {
				// A null value is accepted and clears the policy number without a length check.
				if(value != null)
					if(value.Length > 30)
						throw new System.ArgumentOutOfRangeException("GL_Ins_Policy_Number", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.GL_Ins_Policy_Number.Length cannot be greater than 30.");
				// The field and timestamp are written only when the value is null or at most 30
				// characters long. A 31-character value throws ArgumentOutOfRangeException before
				// either write. Length counts UTF-16 code units, so a character outside the Basic
				// Multilingual Plane counts as 2.
				_GL_Ins_Policy_Number = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// GLInsPolicyNumber
		/// The name of this property in the SqlDatabase is [GL_Ins_Policy_Number]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String GLInsPolicyNumber { get { return this.GL_Ins_Policy_Number; } set { GL_Ins_Policy_Number = value; } }

		/// <summary>
		/// GL_Ins_Received_Dt
		/// The name of this property in the SqlDatabase is [GL_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? GL_Ins_Received_Dt { get { return _GL_Ins_Received_Dt; } set { _GL_Ins_Received_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GLInsReceivedDt
		/// The name of this property in the SqlDatabase is [GL_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? GLInsReceivedDt { get { return this.GL_Ins_Received_Dt; } set { GL_Ins_Received_Dt = value; } }

		/// <summary>
		/// GL_Ins_Override
		/// The name of this property in the SqlDatabase is [GL_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? GL_Ins_Override { get { return _GL_Ins_Override; } set { _GL_Ins_Override = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GLInsOverride
		/// The name of this property in the SqlDatabase is [GL_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? GLInsOverride { get { return this.GL_Ins_Override; } set { GL_Ins_Override = value; } }

		/// <summary>
		/// GL_Ins_Effective_Dt
		/// The name of this property in the SqlDatabase is [GL_Ins_Effective_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? GL_Ins_Effective_Dt { get { return _GL_Ins_Effective_Dt; } set { _GL_Ins_Effective_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GLInsEffectiveDt
		/// The name of this property in the SqlDatabase is [GL_Ins_Effective_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? GLInsEffectiveDt { get { return this.GL_Ins_Effective_Dt; } set { GL_Ins_Effective_Dt = value; } }

		/// <summary>
		/// GL_Ins_Expiration_Dt
		/// The name of this property in the SqlDatabase is [GL_Ins_Expiration_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? GL_Ins_Expiration_Dt { get { return _GL_Ins_Expiration_Dt; } set { _GL_Ins_Expiration_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GLInsExpirationDt
		/// The name of this property in the SqlDatabase is [GL_Ins_Expiration_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? GLInsExpirationDt { get { return this.GL_Ins_Expiration_Dt; } set { GL_Ins_Expiration_Dt = value; } }

		/// <summary>
		/// GL_Ins_Limit
		/// The name of this property in the SqlDatabase is [GL_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? GL_Ins_Limit { get { return _GL_Ins_Limit; } set { _GL_Ins_Limit = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// GLInsLimit
		/// The name of this property in the SqlDatabase is [GL_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? GLInsLimit { get { return this.GL_Ins_Limit; } set { GL_Ins_Limit = value; } }

		/// <summary>
		/// Auto_Ins_Proof_Req
		/// The name of this property in the SqlDatabase is [Auto_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Auto_Ins_Proof_Req { get { return _Auto_Ins_Proof_Req; } set { _Auto_Ins_Proof_Req = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsProofReq
		/// The name of this property in the SqlDatabase is [Auto_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? AutoInsProofReq { get { return this.Auto_Ins_Proof_Req; } set { Auto_Ins_Proof_Req = value; } }

		/// <summary>
		/// Auto_Ins_Require_per_Commitment
		/// The name of this property in the SqlDatabase is [Auto_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Auto_Ins_Require_per_Commitment { get { return _Auto_Ins_Require_per_Commitment; } set { _Auto_Ins_Require_per_Commitment = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsRequireperCommitment
		/// The name of this property in the SqlDatabase is [Auto_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? AutoInsRequireperCommitment { get { return this.Auto_Ins_Require_per_Commitment; } set { Auto_Ins_Require_per_Commitment = value; } }

		/// <summary>
		/// Auto_Ins_Company
		/// The name of this property in the SqlDatabase is [Auto_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Auto_Ins_Company {
			// Plain read of the auto insurer name. AutoInsCompany returns the same value.
			get { return _Auto_Ins_Company; }
			// Validation lives in this setter, so setting the AutoInsCompany alias or
			// deserializing JSON into it is checked the same way.
			set {
				// Null bypasses the 35-character check and is stored as null.
				if(value != null)
					if(value.Length > 35)
						throw new System.ArgumentOutOfRangeException("Auto_Ins_Company", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Auto_Ins_Company.Length cannot be greater than 35.");
				// The order matters: the check comes first, then the store, then the UtcNow stamp.
				// A rejected value leaves the record unmarked, and every accepted set marks it
				// modified.
				_Auto_Ins_Company = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// AutoInsCompany
		/// The name of this property in the SqlDatabase is [Auto_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String AutoInsCompany { get { return this.Auto_Ins_Company; } set { Auto_Ins_Company = value; } }

		/// <summary>
		/// Auto_Ins_Policy_Num
		/// The name of this property in the SqlDatabase is [Auto_Ins_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Auto_Ins_Policy_Num {
			// Returns the stored auto policy number, which may be null.
			get { return _Auto_Ins_Policy_Num; }
			// The 30-character limit applies whichever of the two property names is used to set
			// the value.
			set {
				// A null value is stored without a length check. Empty and whitespace strings are
				// not rejected.
				if(value != null)
					if(value.Length > 30)
						throw new System.ArgumentOutOfRangeException("Auto_Ins_Policy_Num", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Auto_Ins_Policy_Num.Length cannot be greater than 30.");
				// Reached only for null or values of 30 characters or fewer. The assignment and
				// the UTC timestamp happen together, so a stored change always carries a fresh
				// modification time.
				_Auto_Ins_Policy_Num = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// AutoInsPolicyNum
		/// The name of this property in the SqlDatabase is [Auto_Ins_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String AutoInsPolicyNum { get { return this.Auto_Ins_Policy_Num; } set { Auto_Ins_Policy_Num = value; } }

		/// <summary>
		/// Auto_Ins_Received_Dt
		/// The name of this property in the SqlDatabase is [Auto_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Auto_Ins_Received_Dt { get { return _Auto_Ins_Received_Dt; } set { _Auto_Ins_Received_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsReceivedDt
		/// The name of this property in the SqlDatabase is [Auto_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? AutoInsReceivedDt { get { return this.Auto_Ins_Received_Dt; } set { Auto_Ins_Received_Dt = value; } }

		/// <summary>
		/// Auto_Ins_Override
		/// The name of this property in the SqlDatabase is [Auto_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Auto_Ins_Override { get { return _Auto_Ins_Override; } set { _Auto_Ins_Override = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsOverride
		/// The name of this property in the SqlDatabase is [Auto_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? AutoInsOverride { get { return this.Auto_Ins_Override; } set { Auto_Ins_Override = value; } }

		/// <summary>
		/// Auto_Ins_Effect_Dt
		/// The name of this property in the SqlDatabase is [Auto_Ins_Effect_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Auto_Ins_Effect_Dt { get { return _Auto_Ins_Effect_Dt; } set { _Auto_Ins_Effect_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsEffectDt
		/// The name of this property in the SqlDatabase is [Auto_Ins_Effect_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? AutoInsEffectDt { get { return this.Auto_Ins_Effect_Dt; } set { Auto_Ins_Effect_Dt = value; } }

		/// <summary>
		/// Auto_Ins_Expir_Dt
		/// The name of this property in the SqlDatabase is [Auto_Ins_Expir_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Auto_Ins_Expir_Dt { get { return _Auto_Ins_Expir_Dt; } set { _Auto_Ins_Expir_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsExpirDt
		/// The name of this property in the SqlDatabase is [Auto_Ins_Expir_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? AutoInsExpirDt { get { return this.Auto_Ins_Expir_Dt; } set { Auto_Ins_Expir_Dt = value; } }

		/// <summary>
		/// Auto_Ins_Limit
		/// The name of this property in the SqlDatabase is [Auto_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Auto_Ins_Limit { get { return _Auto_Ins_Limit; } set { _Auto_Ins_Limit = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// AutoInsLimit
		/// The name of this property in the SqlDatabase is [Auto_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? AutoInsLimit { get { return this.Auto_Ins_Limit; } set { Auto_Ins_Limit = value; } }

		/// <summary>
		/// Work_Comp_Ins_Proof_Req
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Work_Comp_Ins_Proof_Req { get { return _Work_Comp_Ins_Proof_Req; } set { _Work_Comp_Ins_Proof_Req = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompInsProofReq
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? WorkCompInsProofReq { get { return this.Work_Comp_Ins_Proof_Req; } set { Work_Comp_Ins_Proof_Req = value; } }

		/// <summary>
		/// Work_Comp_Require_per_Commitment
		/// The name of this property in the SqlDatabase is [Work_Comp_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Work_Comp_Require_per_Commitment { get { return _Work_Comp_Require_per_Commitment; } set { _Work_Comp_Require_per_Commitment = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompRequireperCommitment
		/// The name of this property in the SqlDatabase is [Work_Comp_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? WorkCompRequireperCommitment { get { return this.Work_Comp_Require_per_Commitment; } set { Work_Comp_Require_per_Commitment = value; } }

		/// <summary>
		/// Work_Comp_Ins_Cmpany
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Cmpany]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Work_Comp_Ins_Cmpany {
			// Returns the stored workers' compensation insurer name unchanged. WorkCompInsCmpany
			// reads through here.
			get { return _Work_Comp_Ins_Cmpany; }
			// The property keeps the spelling Cmpany. The message and parameter name in the
			// exception use the same spelling, so renaming one without the others would make them
			// disagree.
			set {
				// Null is allowed and clears the value.
				if(value != null)
					if(value.Length > 35)
						throw new System.ArgumentOutOfRangeException("Work_Comp_Ins_Cmpany", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Work_Comp_Ins_Cmpany.Length cannot be greater than 35.");
				// This runs after a passing check of 35 characters or fewer. On a throw, neither
				// the field nor _Modified changes.
				_Work_Comp_Ins_Cmpany = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// WorkCompInsCmpany
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Cmpany]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String WorkCompInsCmpany { get { return this.Work_Comp_Ins_Cmpany; } set { Work_Comp_Ins_Cmpany = value; } }

		/// <summary>
		/// Work_Comp_Policy_Num
		/// The name of this property in the SqlDatabase is [Work_Comp_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Work_Comp_Policy_Num {
			// Returns the stored workers' compensation policy number.
			get { return _Work_Comp_Policy_Num; }
			// The limit is 30 characters, and it applies to the WorkCompPolicyNum alias as well.
			set {
				// Null passes through untested.
				if(value != null)
					if(value.Length > 30)
						throw new System.ArgumentOutOfRangeException("Work_Comp_Policy_Num", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Work_Comp_Policy_Num.Length cannot be greater than 30.");
				// The store and the timestamp happen only when the value fits. For example, 30
				// characters are stored and 31 throw.
				_Work_Comp_Policy_Num = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// WorkCompPolicyNum
		/// The name of this property in the SqlDatabase is [Work_Comp_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String WorkCompPolicyNum { get { return this.Work_Comp_Policy_Num; } set { Work_Comp_Policy_Num = value; } }

		/// <summary>
		/// Work_Comp_Ins_Received_Dt
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Work_Comp_Ins_Received_Dt { get { return _Work_Comp_Ins_Received_Dt; } set { _Work_Comp_Ins_Received_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompInsReceivedDt
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? WorkCompInsReceivedDt { get { return this.Work_Comp_Ins_Received_Dt; } set { Work_Comp_Ins_Received_Dt = value; } }

		/// <summary>
		/// Work_Comp_Ins_Override
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Work_Comp_Ins_Override { get { return _Work_Comp_Ins_Override; } set { _Work_Comp_Ins_Override = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompInsOverride
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? WorkCompInsOverride { get { return this.Work_Comp_Ins_Override; } set { Work_Comp_Ins_Override = value; } }

		/// <summary>
		/// Work_Comp_Effect_Dt
		/// The name of this property in the SqlDatabase is [Work_Comp_Effect_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Work_Comp_Effect_Dt { get { return _Work_Comp_Effect_Dt; } set { _Work_Comp_Effect_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompEffectDt
		/// The name of this property in the SqlDatabase is [Work_Comp_Effect_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? WorkCompEffectDt { get { return this.Work_Comp_Effect_Dt; } set { Work_Comp_Effect_Dt = value; } }

		/// <summary>
		/// Work_Comp_Expir_Dt
		/// The name of this property in the SqlDatabase is [Work_Comp_Expir_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Work_Comp_Expir_Dt { get { return _Work_Comp_Expir_Dt; } set { _Work_Comp_Expir_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompExpirDt
		/// The name of this property in the SqlDatabase is [Work_Comp_Expir_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? WorkCompExpirDt { get { return this.Work_Comp_Expir_Dt; } set { Work_Comp_Expir_Dt = value; } }

		/// <summary>
		/// Work_Comp_Ins_Limit
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Work_Comp_Ins_Limit { get { return _Work_Comp_Ins_Limit; } set { _Work_Comp_Ins_Limit = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// WorkCompInsLimit
		/// The name of this property in the SqlDatabase is [Work_Comp_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? WorkCompInsLimit { get { return this.Work_Comp_Ins_Limit; } set { Work_Comp_Ins_Limit = value; } }

		/// <summary>
		/// Umbrella_Ins_Proof_Req
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Umbrella_Ins_Proof_Req { get { return _Umbrella_Ins_Proof_Req; } set { _Umbrella_Ins_Proof_Req = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbrellaInsProofReq
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? UmbrellaInsProofReq { get { return this.Umbrella_Ins_Proof_Req; } set { Umbrella_Ins_Proof_Req = value; } }

		/// <summary>
		/// Umb_Ins_Require_per_Commitment
		/// The name of this property in the SqlDatabase is [Umb_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Umb_Ins_Require_per_Commitment { get { return _Umb_Ins_Require_per_Commitment; } set { _Umb_Ins_Require_per_Commitment = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbInsRequireperCommitment
		/// The name of this property in the SqlDatabase is [Umb_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? UmbInsRequireperCommitment { get { return this.Umb_Ins_Require_per_Commitment; } set { Umb_Ins_Require_per_Commitment = value; } }

		/// <summary>
		/// Umbrella_Ins_Company
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Umbrella_Ins_Company {
			// Returns the stored umbrella insurer name. UmbrellaInsCompany is an alias for it.
			get { return _Umbrella_Ins_Company; }
			// The same 35-character rule as the other insurer names applies here.
			set {
				// Null skips the check and is stored.
				if(value != null)
					if(value.Length > 35)
						throw new System.ArgumentOutOfRangeException("Umbrella_Ins_Company", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Umbrella_Ins_Company.Length cannot be greater than 35.");
				// This is reached only after validation. Every accepted assignment, including an
				// unchanged value or null, updates _Modified to the current UTC time.
				_Umbrella_Ins_Company = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// UmbrellaInsCompany
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String UmbrellaInsCompany { get { return this.Umbrella_Ins_Company; } set { Umbrella_Ins_Company = value; } }

		/// <summary>
		/// Umb_Ins_Policy_Num
		/// The name of this property in the SqlDatabase is [Umb_Ins_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Umb_Ins_Policy_Num {
			// Returns the stored umbrella policy number.
			get { return _Umb_Ins_Policy_Num; }
			// The 30-character limit is enforced here for direct sets, alias sets and JSON input
			// alike.
			set {
				// Null is accepted without a length test.
				if(value != null)
					if(value.Length > 30)
						throw new System.ArgumentOutOfRangeException("Umb_Ins_Policy_Num", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Umb_Ins_Policy_Num.Length cannot be greater than 30.");
				// The field and _Modified are updated together, only after the value has passed
				// the length check.
				_Umb_Ins_Policy_Num = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// UmbInsPolicyNum
		/// The name of this property in the SqlDatabase is [Umb_Ins_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String UmbInsPolicyNum { get { return this.Umb_Ins_Policy_Num; } set { Umb_Ins_Policy_Num = value; } }

		/// <summary>
		/// Umb_Ins_Received_Dt
		/// The name of this property in the SqlDatabase is [Umb_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Umb_Ins_Received_Dt { get { return _Umb_Ins_Received_Dt; } set { _Umb_Ins_Received_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbInsReceivedDt
		/// The name of this property in the SqlDatabase is [Umb_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? UmbInsReceivedDt { get { return this.Umb_Ins_Received_Dt; } set { Umb_Ins_Received_Dt = value; } }

		/// <summary>
		/// Umbrella_Ins_Override
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Umbrella_Ins_Override { get { return _Umbrella_Ins_Override; } set { _Umbrella_Ins_Override = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbrellaInsOverride
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? UmbrellaInsOverride { get { return this.Umbrella_Ins_Override; } set { Umbrella_Ins_Override = value; } }

		/// <summary>
		/// Umb_Ins_Effective_Dt
		/// The name of this property in the SqlDatabase is [Umb_Ins_Effective_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Umb_Ins_Effective_Dt { get { return _Umb_Ins_Effective_Dt; } set { _Umb_Ins_Effective_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbInsEffectiveDt
		/// The name of this property in the SqlDatabase is [Umb_Ins_Effective_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? UmbInsEffectiveDt { get { return this.Umb_Ins_Effective_Dt; } set { Umb_Ins_Effective_Dt = value; } }

		/// <summary>
		/// Umb_Ins_Expir_Dt
		/// The name of this property in the SqlDatabase is [Umb_Ins_Expir_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Umb_Ins_Expir_Dt { get { return _Umb_Ins_Expir_Dt; } set { _Umb_Ins_Expir_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbInsExpirDt
		/// The name of this property in the SqlDatabase is [Umb_Ins_Expir_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? UmbInsExpirDt { get { return this.Umb_Ins_Expir_Dt; } set { Umb_Ins_Expir_Dt = value; } }

		/// <summary>
		/// Umbrella_Ins_Limit
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Umbrella_Ins_Limit { get { return _Umbrella_Ins_Limit; } set { _Umbrella_Ins_Limit = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// UmbrellaInsLimit
		/// The name of this property in the SqlDatabase is [Umbrella_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? UmbrellaInsLimit { get { return this.Umbrella_Ins_Limit; } set { Umbrella_Ins_Limit = value; } }

		/// <summary>
		/// Custom_1_Ins_Proof_Req
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Custom_1_Ins_Proof_Req { get { return _Custom_1_Ins_Proof_Req; } set { _Custom_1_Ins_Proof_Req = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsProofReq
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? Custom1InsProofReq { get { return this.Custom_1_Ins_Proof_Req; } set { Custom_1_Ins_Proof_Req = value; } }

		/// <summary>
		/// Custom_1_Ins_Require_per_Commitment
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Custom_1_Ins_Require_per_Commitment { get { return _Custom_1_Ins_Require_per_Commitment; } set { _Custom_1_Ins_Require_per_Commitment = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsRequireperCommitment
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Require_per_Commitment]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? Custom1InsRequireperCommitment { get { return this.Custom_1_Ins_Require_per_Commitment; } set { Custom_1_Ins_Require_per_Commitment = value; } }

		/// <summary>
		/// Custom_1_Ins_Company
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Custom_1_Ins_Company {
			// Returns the stored first custom insurer name. Custom1InsCompany reads the same
			// value.
			get { return _Custom_1_Ins_Company; }
			// A 35-character limit, matching the other insurer name columns.
			set {
				// Null clears the value and is never checked for length.
				if(value != null)
					if(value.Length > 35)
						throw new System.ArgumentOutOfRangeException("Custom_1_Ins_Company", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Custom_1_Ins_Company.Length cannot be greater than 35.");
				// An overlong value throws before this line, so the record keeps its previous name
				// and timestamp.
				_Custom_1_Ins_Company = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Custom1InsCompany
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Company]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String Custom1InsCompany { get { return this.Custom_1_Ins_Company; } set { Custom_1_Ins_Company = value; } }

		/// <summary>
		/// Custom_1_Ins_Policy_Num
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.String Custom_1_Ins_Policy_Num {
			// Returns the stored first custom policy number.
			get { return _Custom_1_Ins_Policy_Num; }
			// A 30-character limit, matching the other policy number columns.
			set {
				// Null is stored without a length test.
				if(value != null)
					if(value.Length > 30)
						throw new System.ArgumentOutOfRangeException("Custom_1_Ins_Policy_Num", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Custom_1_Ins_Policy_Num.Length cannot be greater than 30.");
				// Written only for null or values of 30 characters or fewer. The stamp uses
				// UtcNow, not local time.
				_Custom_1_Ins_Policy_Num = value; _Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Custom1InsPolicyNum
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Policy_Num]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.String Custom1InsPolicyNum { get { return this.Custom_1_Ins_Policy_Num; } set { Custom_1_Ins_Policy_Num = value; } }

		/// <summary>
		/// Custom_1_Ins_Received_Dt
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Custom_1_Ins_Received_Dt { get { return _Custom_1_Ins_Received_Dt; } set { _Custom_1_Ins_Received_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsReceivedDt
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Received_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? Custom1InsReceivedDt { get { return this.Custom_1_Ins_Received_Dt; } set { Custom_1_Ins_Received_Dt = value; } }

		/// <summary>
		/// Custom_1_Ins_Override
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Custom_1_Ins_Override { get { return _Custom_1_Ins_Override; } set { _Custom_1_Ins_Override = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsOverride
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Override]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? Custom1InsOverride { get { return this.Custom_1_Ins_Override; } set { Custom_1_Ins_Override = value; } }

		/// <summary>
		/// Custom_1_Ins_Effective_Dt
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Effective_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Custom_1_Ins_Effective_Dt { get { return _Custom_1_Ins_Effective_Dt; } set { _Custom_1_Ins_Effective_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsEffectiveDt
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Effective_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? Custom1InsEffectiveDt { get { return this.Custom_1_Ins_Effective_Dt; } set { Custom_1_Ins_Effective_Dt = value; } }

		/// <summary>
		/// Custom_1_Ins_Expiration_Dt
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Expiration_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.DateTime? Custom_1_Ins_Expiration_Dt { get { return _Custom_1_Ins_Expiration_Dt; } set { _Custom_1_Ins_Expiration_Dt = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsExpirationDt
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Expiration_Dt]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.DateTime? Custom1InsExpirationDt { get { return this.Custom_1_Ins_Expiration_Dt; } set { Custom_1_Ins_Expiration_Dt = value; } }

		/// <summary>
		/// Custom_1_Ins_Limit
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Decimal? Custom_1_Ins_Limit { get { return _Custom_1_Ins_Limit; } set { _Custom_1_Ins_Limit = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom1InsLimit
		/// The name of this property in the SqlDatabase is [Custom_1_Ins_Limit]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Decimal? Custom1InsLimit { get { return this.Custom_1_Ins_Limit; } set { Custom_1_Ins_Limit = value; } }

		/// <summary>
		/// Custom_2_Ins_Proof_Req
		/// The name of this property in the SqlDatabase is [Custom_2_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		[global::Newtonsoft.Json.JsonIgnore]
		public System.Boolean? Custom_2_Ins_Proof_Req { get { return _Custom_2_Ins_Proof_Req; } set { _Custom_2_Ins_Proof_Req = value; _Modified = System.DateTime.UtcNow; } }

		/// <summary>
		/// Custom2InsProofReq
		/// The name of this property in the SqlDatabase is [Custom_2_Ins_Proof_Req]. This corresponds to the Sage.SQL.Interfaces.IGuidRecord Interface
		/// </summary>
		public System.Boolean? Custom2InsProofReq { get { return this.Custom_2_Ins_Proof_Req; } set { Custom_2_Ins_Proof_Req = value; } }
	}
}

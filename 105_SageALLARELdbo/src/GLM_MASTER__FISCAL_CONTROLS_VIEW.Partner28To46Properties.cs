/*
 * Holds the nullable partner fields of a fiscal-controls record for partner slots 28 through 46.
 * Each slot has an integer value, a decimal percentage and a short retained-earnings text. Every
 * underscored setter shown writes its backing field and then stamps _Modified with the current UTC
 * time, so a write through it marks the record as changed. The matching property without
 * underscores only forwards to the underscored one, so writes through either name take the same
 * validation and timestamp path. The underscored forms carry JsonIgnore, so Newtonsoft.Json reads
 * and writes these values under the names without underscores.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;


namespace Sage.ALLAREL.dbo
{
	#region Start --> IMPLEMENTATION DETAILS!  *** WARNING :: DO NOT CODE OR CHANGE ANYTHING IN THIS REGION BECAUSE IT IS THOTH-SPECIFIC AND WILL BE OVERWRITTEN USING THE THOTH CODEGENERATOR

	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		
		/// <summary>
		/// Forwards to the Partner_28 member in both directions and adds no logic of its own, so
		/// any checks or change stamping for this slot come from Partner_28 itself.
		/// </summary>
		public Nullable<global::System.Int64> Partner28 
		{ 
			get
			{
				return this.Partner_28;
			} 
			set 
			{ 
				this.Partner_28 = value;
			} 
		}
	
		/// <summary>
		/// The setter stamps _Modified even when the new value equals the old one: assigning 12.5
		/// twice moves the timestamp twice. Null is accepted and clears the percentage.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_28_Percent 
		{ 
			get
			{
				return this._Partner_28_Percent;
			} 
			set 
			{ 
				this._Partner_28_Percent = value; 
				// The stamp runs after the field is stored and on every call, with no comparison
				// against the previous value.
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// This is the name Newtonsoft.Json uses for the slot 28 percentage. It writes through
		/// Partner_28_Percent, so a JSON load that fills this property also refreshes _Modified.
		/// </summary>
		public Nullable<global::System.Decimal> Partner28Percent 
		{ 
			get
			{
				return this.Partner_28_Percent;
			} 
			set 
			{ 
				this.Partner_28_Percent = value;
			} 
		}
		
		/// <summary>
		/// Accepts null and strings of up to 15 characters. A 15-character value is stored. A
		/// 16-character value throws before the assignment, so both the field and _Modified keep
		/// their old values.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_28_Ret_Earn 
		{ 
			get
			{
				return this._Partner_28_Ret_Earn;
			} 
			set 
			{ 
				// The null test comes first, so null skips the Length read and is stored as given.
				if(value != null && value.Length > 15)
				{
					// The first argument becomes the exception's ParamName, which lets a caller
					// catching ArgumentOutOfRangeException tell which partner text field
					// overflowed.
					throw new System.ArgumentOutOfRangeException("Partner_28_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_28_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_28_Ret_Earn = value; 
				// This line is reached only after the length check has passed and the new text is
				// in the field.
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// Pass-through used for JSON and by callers. An over-long value assigned here raises the
		/// exception naming Partner_28_Ret_Earn, not Partner28RetEarn.
		/// </summary>
		public string Partner28RetEarn 
		{ 
			get
			{
				return this.Partner_28_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_28_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Raw slot 29 integer. JsonIgnore keeps it out of JSON under this name, so the value
		/// travels only as Partner29. Any Int64 or null is accepted with no range check.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_29 
		{ 
			get
			{
				return this._Partner_29;
			} 
			set 
			{ 
				this._Partner_29 = value; 
				// UtcNow rather than local time keeps stamps from different machines comparable
				// regardless of their time zone.
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// Reading through this wrapper never touches _Modified; only setting does.
		/// </summary>
		public Nullable<global::System.Int64> Partner29 
		{ 
			get
			{
				return this.Partner_29;
			} 
			set 
			{ 
				this.Partner_29 = value;
			} 
		}
		
		/// <summary>
		/// Like the other percentages, there is no range check, so negative values or values above
		/// 100 are stored unchanged.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_29_Percent 
		{ 
			get
			{
				return this._Partner_29_Percent;
			} 
			set 
			{ 
				this._Partner_29_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner29Percent 
		{ 
			get
			{
				return this.Partner_29_Percent;
			} 
			set 
			{ 
				this.Partner_29_Percent = value;
			} 
		}
		
		/// <summary>
		/// Same 15-character limit as slot 28, enforced before anything is written.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_29_Ret_Earn 
		{ 
			get
			{
				return this._Partner_29_Ret_Earn;
			} 
			set 
			{ 
				// Length counts UTF-16 code units, so text with characters outside the Basic
				// Multilingual Plane reaches the limit of 15 with fewer visible characters.
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_29_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_29_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_29_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// Forwards to Partner_29_Ret_Earn, so the length check and timestamp apply equally to
		/// writes made under this name.
		/// </summary>
		public string Partner29RetEarn 
		{ 
			get
			{
				return this.Partner_29_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_29_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 30 integer with the same store-then-stamp order. Writing null clears the value and
		/// still counts as a change.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_30 
		{ 
			get
			{
				return this._Partner_30;
			} 
			set 
			{ 
				this._Partner_30 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// A null result means no number is held for slot 30.
		/// </summary>
		public Nullable<global::System.Int64> Partner30 
		{ 
			get
			{
				return this.Partner_30;
			} 
			set 
			{ 
				this.Partner_30 = value;
			} 
		}
		
		/// <summary>
		/// Decimal keeps base-10 digits exactly, so a percentage such as 33.33 reads back as 33.33
		/// rather than a binary approximation.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_30_Percent 
		{ 
			get
			{
				return this._Partner_30_Percent;
			} 
			set 
			{ 
				this._Partner_30_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner30Percent 
		{ 
			get
			{
				return this.Partner_30_Percent;
			} 
			set 
			{ 
				this.Partner_30_Percent = value;
			} 
		}
		
		/// <summary>
		/// The check covers only length. Spaces, letters or any other characters within 15 are
		/// stored as given.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_30_Ret_Earn 
		{ 
			get
			{
				return this._Partner_30_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_30_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_30_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_30_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// Serialized name for the slot 30 text. An over-long JSON value fails the deserialization
		/// of this property with the ArgumentOutOfRangeException from the underscored setter.
		/// </summary>
		public string Partner30RetEarn 
		{ 
			get
			{
				return this.Partner_30_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_30_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 31 integer. Its setter cannot fail, so every assignment updates _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_31 
		{ 
			get
			{
				return this._Partner_31;
			} 
			set 
			{ 
				this._Partner_31 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// Wrapper only. Code that needs to avoid marking the record as changed must not assign
		/// through it.
		/// </summary>
		public Nullable<global::System.Int64> Partner31 
		{ 
			get
			{
				return this.Partner_31;
			} 
			set 
			{ 
				this.Partner_31 = value;
			} 
		}
		
		/// <summary>
		/// Setting null after a value stores null and still updates _Modified, so clearing a
		/// percentage counts as a modification.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_31_Percent 
		{ 
			get
			{
				return this._Partner_31_Percent;
			} 
			set 
			{ 
				this._Partner_31_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner31Percent 
		{ 
			get
			{
				return this.Partner_31_Percent;
			} 
			set 
			{ 
				this.Partner_31_Percent = value;
			} 
		}
		
		/// <summary>
		/// A rejected write leaves the record as it was, because the throw happens before either
		/// field is touched. A caller can catch the exception and retry with a shorter value.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_31_Ret_Earn 
		{ 
			get
			{
				return this._Partner_31_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_31_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_31_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_31_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// Slot 31 text under its JSON name, with the same limit of 15.
		/// </summary>
		public string Partner31RetEarn 
		{ 
			get
			{
				return this.Partner_31_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_31_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// The full Int64 range, from -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807, or
		/// null, is stored without further checks.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_32 
		{ 
			get
			{
				return this._Partner_32;
			} 
			set 
			{ 
				this._Partner_32 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner32 
		{ 
			get
			{
				return this.Partner_32;
			} 
			set 
			{ 
				this.Partner_32 = value;
			} 
		}
		
		/// <summary>
		/// Slot 32 percentage. Decimal scale is kept as assigned, so 5.0 and 5.00 are stored as
		/// given even though they compare equal.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_32_Percent 
		{ 
			get
			{
				return this._Partner_32_Percent;
			} 
			set 
			{ 
				this._Partner_32_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner32Percent 
		{ 
			get
			{
				return this.Partner_32_Percent;
			} 
			set 
			{ 
				this.Partner_32_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 32 text. A value of exactly 15 characters passes, because the test is greater than
		/// 15, not greater than or equal.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_32_Ret_Earn 
		{ 
			get
			{
				return this._Partner_32_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_32_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_32_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_32_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner32RetEarn 
		{ 
			get
			{
				return this.Partner_32_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_32_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// JsonIgnore removes only this name from Newtonsoft serialization. The value is still
		/// written once through Partner33.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_33 
		{ 
			get
			{
				return this._Partner_33;
			} 
			set 
			{ 
				this._Partner_33 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner33 
		{ 
			get
			{
				return this.Partner_33;
			} 
			set 
			{ 
				this.Partner_33 = value;
			} 
		}
		
		/// <summary>
		/// Two writes in quick succession can receive the same _Modified value if the system clock
		/// has not advanced between them.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_33_Percent 
		{ 
			get
			{
				return this._Partner_33_Percent;
			} 
			set 
			{ 
				this._Partner_33_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner33Percent 
		{ 
			get
			{
				return this.Partner_33_Percent;
			} 
			set 
			{ 
				this.Partner_33_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 33 text with the same null-allowed, 15-character rule.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_33_Ret_Earn 
		{ 
			get
			{
				return this._Partner_33_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_33_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_33_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_33_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner33RetEarn 
		{ 
			get
			{
				return this.Partner_33_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_33_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 34 integer, stored and then stamped like the other partner integers.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_34 
		{ 
			get
			{
				return this._Partner_34;
			} 
			set 
			{ 
				this._Partner_34 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner34 
		{ 
			get
			{
				return this.Partner_34;
			} 
			set 
			{ 
				this.Partner_34 = value;
			} 
		}
		
		/// <summary>
		/// Slot 34 percentage. Assigning the current value again still moves _Modified forward.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_34_Percent 
		{ 
			get
			{
				return this._Partner_34_Percent;
			} 
			set 
			{ 
				this._Partner_34_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner34Percent 
		{ 
			get
			{
				return this.Partner_34_Percent;
			} 
			set 
			{ 
				this.Partner_34_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 34 text. Validation happens in this setter alone, so Partner34RetEarn relies on it.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_34_Ret_Earn 
		{ 
			get
			{
				return this._Partner_34_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_34_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_34_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_34_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner34RetEarn 
		{ 
			get
			{
				return this.Partner_34_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_34_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 35 integer. There is no link to the slot 35 percentage, so each can be set or
		/// cleared independently.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_35 
		{ 
			get
			{
				return this._Partner_35;
			} 
			set 
			{ 
				this._Partner_35 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner35 
		{ 
			get
			{
				return this.Partner_35;
			} 
			set 
			{ 
				this.Partner_35 = value;
			} 
		}
		
		/// <summary>
		/// Slot 35 percentage. Nothing here checks it against other slots, so the percentages are
		/// not required to sum to any total.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_35_Percent 
		{ 
			get
			{
				return this._Partner_35_Percent;
			} 
			set 
			{ 
				this._Partner_35_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner35Percent 
		{ 
			get
			{
				return this.Partner_35_Percent;
			} 
			set 
			{ 
				this.Partner_35_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 35 text with the 15-character limit. The message in the exception names this exact
		/// property.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_35_Ret_Earn 
		{ 
			get
			{
				return this._Partner_35_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_35_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_35_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_35_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner35RetEarn 
		{ 
			get
			{
				return this.Partner_35_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_35_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 36 integer, same store-then-stamp sequence.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_36 
		{ 
			get
			{
				return this._Partner_36;
			} 
			set 
			{ 
				this._Partner_36 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner36 
		{ 
			get
			{
				return this.Partner_36;
			} 
			set 
			{ 
				this.Partner_36 = value;
			} 
		}
		
		/// <summary>
		/// Slot 36 percentage. Null and any decimal are accepted.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_36_Percent 
		{ 
			get
			{
				return this._Partner_36_Percent;
			} 
			set 
			{ 
				this._Partner_36_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner36Percent 
		{ 
			get
			{
				return this.Partner_36_Percent;
			} 
			set 
			{ 
				this.Partner_36_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 36 text. The text is not trimmed, so leading or trailing spaces count toward the 15
		/// characters.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_36_Ret_Earn 
		{ 
			get
			{
				return this._Partner_36_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_36_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_36_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_36_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner36RetEarn 
		{ 
			get
			{
				return this.Partner_36_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_36_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 37 integer. Reading it does not change _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_37 
		{ 
			get
			{
				return this._Partner_37;
			} 
			set 
			{ 
				this._Partner_37 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner37 
		{ 
			get
			{
				return this.Partner_37;
			} 
			set 
			{ 
				this.Partner_37 = value;
			} 
		}
		
		/// <summary>
		/// Slot 37 percentage, stamped on every set.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_37_Percent 
		{ 
			get
			{
				return this._Partner_37_Percent;
			} 
			set 
			{ 
				this._Partner_37_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner37Percent 
		{ 
			get
			{
				return this.Partner_37_Percent;
			} 
			set 
			{ 
				this.Partner_37_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 37 text. A 20-character value throws, while a 10-character value is stored and
		/// stamped.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_37_Ret_Earn 
		{ 
			get
			{
				return this._Partner_37_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_37_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_37_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_37_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner37RetEarn 
		{ 
			get
			{
				return this.Partner_37_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_37_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 38 integer with the same change stamping.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_38 
		{ 
			get
			{
				return this._Partner_38;
			} 
			set 
			{ 
				this._Partner_38 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner38 
		{ 
			get
			{
				return this.Partner_38;
			} 
			set 
			{ 
				this.Partner_38 = value;
			} 
		}
		
		/// <summary>
		/// Slot 38 percentage. No rounding is applied before storage.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_38_Percent 
		{ 
			get
			{
				return this._Partner_38_Percent;
			} 
			set 
			{ 
				this._Partner_38_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner38Percent 
		{ 
			get
			{
				return this.Partner_38_Percent;
			} 
			set 
			{ 
				this.Partner_38_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 38 text under the same length guard.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_38_Ret_Earn 
		{ 
			get
			{
				return this._Partner_38_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_38_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_38_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_38_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner38RetEarn 
		{ 
			get
			{
				return this.Partner_38_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_38_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 39 integer, exposed to JSON only as Partner39.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_39 
		{ 
			get
			{
				return this._Partner_39;
			} 
			set 
			{ 
				this._Partner_39 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner39 
		{ 
			get
			{
				return this.Partner_39;
			} 
			set 
			{ 
				this.Partner_39 = value;
			} 
		}
		
		/// <summary>
		/// Slot 39 percentage, no range validation.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_39_Percent 
		{ 
			get
			{
				return this._Partner_39_Percent;
			} 
			set 
			{ 
				this._Partner_39_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner39Percent 
		{ 
			get
			{
				return this.Partner_39_Percent;
			} 
			set 
			{ 
				this.Partner_39_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 39 text. Null passes the guard because the length is read only for non-null values.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_39_Ret_Earn 
		{ 
			get
			{
				return this._Partner_39_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_39_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_39_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_39_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner39RetEarn 
		{ 
			get
			{
				return this.Partner_39_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_39_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 40 integer, stored and stamped.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_40 
		{ 
			get
			{
				return this._Partner_40;
			} 
			set 
			{ 
				this._Partner_40 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner40 
		{ 
			get
			{
				return this.Partner_40;
			} 
			set 
			{ 
				this.Partner_40 = value;
			} 
		}
		
		/// <summary>
		/// Slot 40 percentage. Clearing it to null still updates _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_40_Percent 
		{ 
			get
			{
				return this._Partner_40_Percent;
			} 
			set 
			{ 
				this._Partner_40_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner40Percent 
		{ 
			get
			{
				return this.Partner_40_Percent;
			} 
			set 
			{ 
				this.Partner_40_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 40 text with the 15-character limit checked before the store.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_40_Ret_Earn 
		{ 
			get
			{
				return this._Partner_40_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_40_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_40_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_40_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner40RetEarn 
		{ 
			get
			{
				return this.Partner_40_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_40_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 41 integer.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_41 
		{ 
			get
			{
				return this._Partner_41;
			} 
			set 
			{ 
				this._Partner_41 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner41 
		{ 
			get
			{
				return this.Partner_41;
			} 
			set 
			{ 
				this.Partner_41 = value;
			} 
		}
		
		/// <summary>
		/// Slot 41 percentage, same stamping as the others.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_41_Percent 
		{ 
			get
			{
				return this._Partner_41_Percent;
			} 
			set 
			{ 
				this._Partner_41_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner41Percent 
		{ 
			get
			{
				return this.Partner_41_Percent;
			} 
			set 
			{ 
				this.Partner_41_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 41 text. Setting fails atomically with respect to this object: either both the
		/// field and the stamp change, or neither does.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_41_Ret_Earn 
		{ 
			get
			{
				return this._Partner_41_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_41_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_41_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_41_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner41RetEarn 
		{ 
			get
			{
				return this.Partner_41_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_41_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 42 integer.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_42 
		{ 
			get
			{
				return this._Partner_42;
			} 
			set 
			{ 
				this._Partner_42 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner42 
		{ 
			get
			{
				return this.Partner_42;
			} 
			set 
			{ 
				this.Partner_42 = value;
			} 
		}
		
		/// <summary>
		/// Slot 42 percentage.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_42_Percent 
		{ 
			get
			{
				return this._Partner_42_Percent;
			} 
			set 
			{ 
				this._Partner_42_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner42Percent 
		{ 
			get
			{
				return this.Partner_42_Percent;
			} 
			set 
			{ 
				this.Partner_42_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 42 text under the same limit.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_42_Ret_Earn 
		{ 
			get
			{
				return this._Partner_42_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_42_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_42_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_42_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner42RetEarn 
		{ 
			get
			{
				return this.Partner_42_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_42_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 43 integer, stored and stamped.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_43 
		{ 
			get
			{
				return this._Partner_43;
			} 
			set 
			{ 
				this._Partner_43 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner43 
		{ 
			get
			{
				return this.Partner_43;
			} 
			set 
			{ 
				this.Partner_43 = value;
			} 
		}
		
		/// <summary>
		/// Slot 43 percentage, accepted without checks.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_43_Percent 
		{ 
			get
			{
				return this._Partner_43_Percent;
			} 
			set 
			{ 
				this._Partner_43_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner43Percent 
		{ 
			get
			{
				return this.Partner_43_Percent;
			} 
			set 
			{ 
				this.Partner_43_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 43 text with the 15-character guard.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_43_Ret_Earn 
		{ 
			get
			{
				return this._Partner_43_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_43_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_43_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_43_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner43RetEarn 
		{ 
			get
			{
				return this.Partner_43_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_43_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 44 integer.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_44 
		{ 
			get
			{
				return this._Partner_44;
			} 
			set 
			{ 
				this._Partner_44 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner44 
		{ 
			get
			{
				return this.Partner_44;
			} 
			set 
			{ 
				this.Partner_44 = value;
			} 
		}
		
		/// <summary>
		/// Slot 44 percentage.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_44_Percent 
		{ 
			get
			{
				return this._Partner_44_Percent;
			} 
			set 
			{ 
				this._Partner_44_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner44Percent 
		{ 
			get
			{
				return this.Partner_44_Percent;
			} 
			set 
			{ 
				this.Partner_44_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 44 text. Over-long input throws with this property as ParamName.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_44_Ret_Earn 
		{ 
			get
			{
				return this._Partner_44_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_44_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_44_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_44_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner44RetEarn 
		{ 
			get
			{
				return this.Partner_44_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_44_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 45 integer.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_45 
		{ 
			get
			{
				return this._Partner_45;
			} 
			set 
			{ 
				this._Partner_45 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Int64> Partner45 
		{ 
			get
			{
				return this.Partner_45;
			} 
			set 
			{ 
				this.Partner_45 = value;
			} 
		}
		
		/// <summary>
		/// Slot 45 percentage.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_45_Percent 
		{ 
			get
			{
				return this._Partner_45_Percent;
			} 
			set 
			{ 
				this._Partner_45_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public Nullable<global::System.Decimal> Partner45Percent 
		{ 
			get
			{
				return this.Partner_45_Percent;
			} 
			set 
			{ 
				this.Partner_45_Percent = value;
			} 
		}
		
		/// <summary>
		/// Slot 45 text, same length rule.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_45_Ret_Earn 
		{ 
			get
			{
				return this._Partner_45_Ret_Earn;
			} 
			set 
			{ 
				if(value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Partner_45_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_45_Ret_Earn.Length cannot be greater than 15.");
				}
				this._Partner_45_Ret_Earn = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		public string Partner45RetEarn 
		{ 
			get
			{
				return this.Partner_45_Ret_Earn;
			} 
			set 
			{ 
				this.Partner_45_Ret_Earn = value;
			} 
		}
		
		/// <summary>
		/// Slot 46 integer, stored and then stamped like the earlier slots.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Int64> Partner_46 
		{ 
			get
			{
				return this._Partner_46;
			} 
			set 
			{ 
				this._Partner_46 = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// JSON-facing name for the slot 46 integer. It forwards to Partner_46, so deserialization
		/// stamps _Modified.
		/// </summary>
		public Nullable<global::System.Int64> Partner46 
		{ 
			get
			{
				return this.Partner_46;
			} 
			set 
			{ 
				this.Partner_46 = value;
			} 
		}
		
		/// <summary>
		/// Slot 46 percentage. It accepts null or any decimal and marks the record changed on every
		/// set.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public Nullable<global::System.Decimal> Partner_46_Percent 
		{ 
			get
			{
				return this._Partner_46_Percent;
			} 
			set 
			{ 
				this._Partner_46_Percent = value; 
				this._Modified = System.DateTime.UtcNow; 
			} 
		}
		
		/// <summary>
		/// JSON-facing name for the slot 46 percentage, forwarding both reads and writes to
		/// Partner_46_Percent.
		/// </summary>
		public Nullable<global::System.Decimal> Partner46Percent 
		{ 
			get
			{
				return this.Partner_46_Percent;
			} 
			set 
			{ 
				this.Partner_46_Percent = value;
			} 
		}
	}

	#endregion End --> END OF IMPLEMENTATION DETAILS 
}

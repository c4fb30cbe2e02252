namespace Sage.ALLAREL.dbo
{
	using System;
	using System.CodeDom.Compiler;
	using Sage.SQL;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Sage.PersistentStorage.Interfaces;
	
	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// INVOICE
		/// Source Table: [IN_TALLY] 
		/// Source Column: [LAST_F_BATCH] 
		/// Length Must Be 15 or Less
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public string Last_Batch
		{
			get { return this._Last_Batch; }
			set
			{
				// The length check runs before the field is written, so a rejected value leaves
				// both the stored batch and the modification time as they were. Null passes, and
				// so does an empty string. For example, a 15-character value is stored, while a
				// 16-character value throws.
				if (value != null && value.Length > 15)
				    throw new ArgumentOutOfRangeException("Last_Batch", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Last_Batch.Length cannot be greater than 15.");
				this._Last_Batch = value;
				// The time is stamped on every set, even when the new value equals the old one.
				// Assigning the same value still marks the record as modified.
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// INVOICE
		/// Source Table: [IN_TALLY] 
		/// Source Column: [LAST_F_BATCH] 
		/// Length Must Be 15 or Less
		/// Can Be Set to Null
		/// </summary>
		public string LastBatch
		{
			// Only this name reaches JSON, because Last_Batch carries JsonIgnore. Reads and writes
			// go through Last_Batch, so the 15-character limit and the time stamp apply here too.
			get { return Last_Batch; }
			// Writing through the underscored property keeps a single place for validation.
			// Setting the field directly from here would skip both the length check and the time
			// stamp.
			set { Last_Batch = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FISACALENDDTE] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_Ending_Date
		{
			get { return this._Period_Ending_Date; }
			set
			{
				// A date has no range check, so any DateTime or null is accepted. Nothing here
				// orders this date against the fiscal ending date or the period-end dates.
				this._Period_Ending_Date = value;
				// The stamp is taken in UTC. Do not compare it with local times without converting
				// first.
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FISACALENDDTE] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEndingDate
		{
			// This is the JSON-visible name for Period_Ending_Date. A value deserialized through
			// this name also stamps the modification time.
			get { return Period_Ending_Date; }
			set { Period_Ending_Date = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FISCLPERIOD] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public byte? Period_Code
		{
			get { return this._Period_Code; }
			set
			{
				// A byte holds only 0 through 255. Nothing here ties this value to 12 or 13
				// periods or to Using_13_Periods.
				this._Period_Code = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FISCLPERIOD] 
		/// Can Be Set to Null
		/// </summary>
		public byte? PeriodCode
		{
			// This is the JSON-visible name for Period_Code. Because it is a byte, a JSON number
			// outside 0 through 255 cannot be stored in it.
			get { return Period_Code; }
			set { Period_Code = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Fiscal_Ending_Date
		{
			get { return this._Fiscal_Ending_Date; }
			set
			{
				// Unlike the other GL_PARAM fields, this one names no source column. Any mapping
				// for it has to come from outside what is listed here.
				this._Fiscal_Ending_Date = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? FiscalEndingDate
		{
			// This is the JSON-visible name for Fiscal_Ending_Date, with the same null handling
			// and time stamp.
			get { return Fiscal_Ending_Date; }
			set { Fiscal_Ending_Date = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [BNKID] 
		/// Length Must Be 15 or Less
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public string AP_Bank
		{
			get { return this._AP_Bank; }
			set
			{
				// The 15-character limit matches Last_Batch. A rejected value throws before either
				// the field or the modification time changes.
				if (value != null && value.Length > 15)
				    throw new ArgumentOutOfRangeException("AP_Bank", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.AP_Bank.Length cannot be greater than 15.");
				this._AP_Bank = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [BNKID] 
		/// Length Must Be 15 or Less
		/// Can Be Set to Null
		/// </summary>
		public string APBank
		{
			// This is the JSON-visible name for AP_Bank. It shares AP_Bank's limit and time stamp.
			get { return AP_Bank; }
			set { AP_Bank = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Length Must Be 15 or Less
		/// Can Be Set to Null
		/// </summary>
		public string Approval
		{
			// Approval has no JsonIgnore and no second name. It is therefore serialized under its
			// own name, unlike the paired properties.
			get { return this._Approval; }
			set
			{
				// The limit here is 15, not the 25 used by the identifier fields that follow. It
				// also names no source column.
				if (value != null && value.Length > 15)
				    throw new ArgumentOutOfRangeException("Approval", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Approval.Length cannot be greater than 15.");
				this._Approval = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FEDERALID] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public string Federal_ID
		{
			get { return this._Federal_ID; }
			set
			{
				// Identifier fields allow 25 characters. A 26-character value throws and leaves
				// the previous value in place.
				if (value != null && value.Length > 25)
				    throw new ArgumentOutOfRangeException("Federal_ID", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Federal_ID.Length cannot be greater than 25.");
				this._Federal_ID = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FEDERALID] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		public string FederalID
		{
			// This is the JSON-visible name for Federal_ID.
			get { return Federal_ID; }
			set { Federal_ID = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FOREIGNID] 
		/// Column Type is BIT
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public bool? Foreign_Entity
		{
			get { return this._Foreign_Entity; }
			set
			{
				// The BIT column maps to bool?, so null stays distinct from false.
				this._Foreign_Entity = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FOREIGNID] 
		/// Column Type is BIT
		/// Can Be Set to Null
		/// </summary>
		public bool? ForeignEntity
		{
			// This is the JSON-visible name for Foreign_Entity.
			get { return Foreign_Entity; }
			set { Foreign_Entity = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [INDUSTRY] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		public string ABN
		{
			// ABN has no JsonIgnore and no second name, so it is serialized as ABN. Its listed
			// source column is INDUSTRY, and the code keeps that mapping as it stands.
			get { return this._ABN; }
			set
			{
				// The same 25-character rule applies as for Federal_ID. Null is allowed.
				if (value != null && value.Length > 25)
				    throw new ArgumentOutOfRangeException("ABN", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.ABN.Length cannot be greater than 25.");
				this._ABN = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [RECIEVABLES] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public string Balance_Sheet_Level
		{
			get { return this._Balance_Sheet_Level; }
			set
			{
				// The listed source column is RECIEVABLES, spelled as given, with a 25-character
				// limit.
				if (value != null && value.Length > 25)
				    throw new ArgumentOutOfRangeException("Balance_Sheet_Level", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Balance_Sheet_Level.Length cannot be greater than 25.");
				this._Balance_Sheet_Level = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [RECIEVABLES] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		public string BalanceSheetLevel
		{
			// This is the JSON-visible name for Balance_Sheet_Level.
			get { return Balance_Sheet_Level; }
			set { Balance_Sheet_Level = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public string Property_Control
		{
			get { return this._Property_Control; }
			set
			{
				// No source column is listed. Only the 25-character limit and null are enforced.
				if (value != null && value.Length > 25)
				    throw new ArgumentOutOfRangeException("Property_Control", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Property_Control.Length cannot be greater than 25.");
				this._Property_Control = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Length Must Be 25 or Less
		/// Can Be Set to Null
		/// </summary>
		public string PropertyControl
		{
			// This is the JSON-visible name for Property_Control.
			get { return Property_Control; }
			set { Property_Control = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [PARTNERS] 
		/// Column Type is BIT
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public bool? Using_Partners
		{
			get { return this._Using_Partners; }
			set
			{
				// Null means unset and stays distinct from false.
				this._Using_Partners = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [PARTNERS] 
		/// Column Type is BIT
		/// Can Be Set to Null
		/// </summary>
		public bool? UsingPartners
		{
			// This is the JSON-visible name for Using_Partners.
			get { return Using_Partners; }
			set { Using_Partners = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [THIRTEEN] 
		/// Column Type is BIT
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public bool? Using_13_Periods
		{
			get { return this._Using_13_Periods; }
			set
			{
				// Setting this flag changes no other field. The thirteenth period-end dates are
				// kept whether it is true, false or null.
				this._Using_13_Periods = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [THIRTEEN] 
		/// Column Type is BIT
		/// Can Be Set to Null
		/// </summary>
		public bool? Using13Periods
		{
			// This is the JSON-visible name for Using_13_Periods.
			get { return Using_13_Periods; }
			set { Using_13_Periods = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FYBY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Fiscal_Yr_Begin_2_Yrs_Ago
		{
			get { return this._Fiscal_Yr_Begin_2_Yrs_Ago; }
			set
			{
				// This is a fiscal-year begin date, while the properties after it are period-end
				// dates. No ordering between them is checked.
				this._Fiscal_Yr_Begin_2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FYBY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? FiscalYrBegin2YrsAgo
		{
			// This is the JSON-visible name for Fiscal_Yr_Begin_2_Yrs_Ago.
			get { return Fiscal_Yr_Begin_2_Yrs_Ago; }
			set { Fiscal_Yr_Begin_2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD01BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_1__2_Yrs_Ago
		{
			get { return this._Period_End_1__2_Yrs_Ago; }
			set
			{
				// Each of the thirteen period-end dates for two years back is an independent
				// nullable value. No rule keeps them in ascending order.
				this._Period_End_1__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD01BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd12YrsAgo
		{
			// In the JSON name, the period number and the year offset run together, so
			// PeriodEnd12YrsAgo means period 1, two years ago. It does not mean period 12.
			get { return Period_End_1__2_Yrs_Ago; }
			set { Period_End_1__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD02BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_2__2_Yrs_Ago
		{
			get { return this._Period_End_2__2_Yrs_Ago; }
			set
			{
				this._Period_End_2__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD02BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd22YrsAgo
		{
			get { return Period_End_2__2_Yrs_Ago; }
			set { Period_End_2__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD03BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_3__2_Yrs_Ago
		{
			get { return this._Period_End_3__2_Yrs_Ago; }
			set
			{
				this._Period_End_3__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD03BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd32YrsAgo
		{
			get { return Period_End_3__2_Yrs_Ago; }
			set { Period_End_3__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD04BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_4__2_Yrs_Ago
		{
			get { return this._Period_End_4__2_Yrs_Ago; }
			set
			{
				this._Period_End_4__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD04BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd42YrsAgo
		{
			get { return Period_End_4__2_Yrs_Ago; }
			set { Period_End_4__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD05BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_5__2_Yrs_Ago
		{
			get { return this._Period_End_5__2_Yrs_Ago; }
			set
			{
				this._Period_End_5__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD05BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd52YrsAgo
		{
			get { return Period_End_5__2_Yrs_Ago; }
			set { Period_End_5__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD06BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_6__2_Yrs_Ago
		{
			get { return this._Period_End_6__2_Yrs_Ago; }
			set
			{
				this._Period_End_6__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD06BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd62YrsAgo
		{
			get { return Period_End_6__2_Yrs_Ago; }
			set { Period_End_6__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD07BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_7__2_Yrs_Ago
		{
			get { return this._Period_End_7__2_Yrs_Ago; }
			set
			{
				this._Period_End_7__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD07BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd72YrsAgo
		{
			get { return Period_End_7__2_Yrs_Ago; }
			set { Period_End_7__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD08BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_8__2_Yrs_Ago
		{
			get { return this._Period_End_8__2_Yrs_Ago; }
			set
			{
				this._Period_End_8__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD08BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd82YrsAgo
		{
			get { return Period_End_8__2_Yrs_Ago; }
			set { Period_End_8__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD09BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_9__2_Yrs_Ago
		{
			get { return this._Period_End_9__2_Yrs_Ago; }
			set
			{
				this._Period_End_9__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD09BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd92YrsAgo
		{
			get { return Period_End_9__2_Yrs_Ago; }
			set { Period_End_9__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD10BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_10__2_Yrs_Ago
		{
			get { return this._Period_End_10__2_Yrs_Ago; }
			set
			{
				this._Period_End_10__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD10BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd102YrsAgo
		{
			get { return Period_End_10__2_Yrs_Ago; }
			set { Period_End_10__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD11BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_11__2_Yrs_Ago
		{
			get { return this._Period_End_11__2_Yrs_Ago; }
			set
			{
				this._Period_End_11__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD11BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd112YrsAgo
		{
			get { return Period_End_11__2_Yrs_Ago; }
			set { Period_End_11__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD12BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_12__2_Yrs_Ago
		{
			get { return this._Period_End_12__2_Yrs_Ago; }
			set
			{
				this._Period_End_12__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD12BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd122YrsAgo
		{
			// Likewise, PeriodEnd122YrsAgo means period 12, two years ago.
			get { return Period_End_12__2_Yrs_Ago; }
			set { Period_End_12__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD13BY2] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_13__2_Yrs_Ago
		{
			get { return this._Period_End_13__2_Yrs_Ago; }
			set
			{
				// Period 13 is stored even when Using_13_Periods is false or null.
				this._Period_End_13__2_Yrs_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD13BY2] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd132YrsAgo
		{
			get { return Period_End_13__2_Yrs_Ago; }
			set { Period_End_13__2_Yrs_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD01BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_1__1_Yr_Ago
		{
			get { return this._Period_End_1__1_Yr_Ago; }
			set
			{
				// This starts the thirteen period-end dates for one year back, mapped to the BY1
				// columns. These are set independently of the BY2 dates.
				this._Period_End_1__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD01BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd11YrAgo
		{
			// PeriodEnd11YrAgo means period 1, one year ago. Likewise, PeriodEnd111YrAgo means
			// period 11.
			get { return Period_End_1__1_Yr_Ago; }
			set { Period_End_1__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD02BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_2__1_Yr_Ago
		{
			get { return this._Period_End_2__1_Yr_Ago; }
			set
			{
				this._Period_End_2__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD02BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd21YrAgo
		{
			get { return Period_End_2__1_Yr_Ago; }
			set { Period_End_2__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD03BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_3__1_Yr_Ago
		{
			get { return this._Period_End_3__1_Yr_Ago; }
			set
			{
				this._Period_End_3__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD03BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd31YrAgo
		{
			get { return Period_End_3__1_Yr_Ago; }
			set { Period_End_3__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD04BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_4__1_Yr_Ago
		{
			get { return this._Period_End_4__1_Yr_Ago; }
			set
			{
				this._Period_End_4__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD04BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd41YrAgo
		{
			get { return Period_End_4__1_Yr_Ago; }
			set { Period_End_4__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD05BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_5__1_Yr_Ago
		{
			get { return this._Period_End_5__1_Yr_Ago; }
			set
			{
				this._Period_End_5__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD05BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd51YrAgo
		{
			get { return Period_End_5__1_Yr_Ago; }
			set { Period_End_5__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD06BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_6__1_Yr_Ago
		{
			get { return this._Period_End_6__1_Yr_Ago; }
			set
			{
				this._Period_End_6__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD06BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd61YrAgo
		{
			get { return Period_End_6__1_Yr_Ago; }
			set { Period_End_6__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD07BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_7__1_Yr_Ago
		{
			get { return this._Period_End_7__1_Yr_Ago; }
			set
			{
				this._Period_End_7__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD07BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd71YrAgo
		{
			get { return Period_End_7__1_Yr_Ago; }
			set { Period_End_7__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD08BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_8__1_Yr_Ago
		{
			get { return this._Period_End_8__1_Yr_Ago; }
			set
			{
				this._Period_End_8__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD08BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd81YrAgo
		{
			get { return Period_End_8__1_Yr_Ago; }
			set { Period_End_8__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD09BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_9__1_Yr_Ago
		{
			get { return this._Period_End_9__1_Yr_Ago; }
			set
			{
				this._Period_End_9__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD09BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd91YrAgo
		{
			get { return Period_End_9__1_Yr_Ago; }
			set { Period_End_9__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD10BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_10__1_Yr_Ago
		{
			get { return this._Period_End_10__1_Yr_Ago; }
			set
			{
				this._Period_End_10__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD10BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd101YrAgo
		{
			get { return Period_End_10__1_Yr_Ago; }
			set { Period_End_10__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD11BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_11__1_Yr_Ago
		{
			get { return this._Period_End_11__1_Yr_Ago; }
			set
			{
				this._Period_End_11__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD11BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd111YrAgo
		{
			get { return Period_End_11__1_Yr_Ago; }
			set { Period_End_11__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD12BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_12__1_Yr_Ago
		{
			get { return this._Period_End_12__1_Yr_Ago; }
			set
			{
				this._Period_End_12__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD12BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd121YrAgo
		{
			get { return Period_End_12__1_Yr_Ago; }
			set { Period_End_12__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD13BY1] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_13__1_Yr_Ago
		{
			get { return this._Period_End_13__1_Yr_Ago; }
			set
			{
				this._Period_End_13__1_Yr_Ago = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD13BY1] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd131YrAgo
		{
			get { return Period_End_13__1_Yr_Ago; }
			set { Period_End_13__1_Yr_Ago = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD01] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_1__Current
		{
			get { return this._Period_End_1__Current; }
			set
			{
				// This starts the current-year period-end dates, mapped to FIPD01 through FIPD13
				// without a suffix.
				this._Period_End_1__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD01] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd1Current
		{
			// PeriodEnd1Current and the names that follow have no digit run-together problem,
			// because "Current" separates them.
			get { return Period_End_1__Current; }
			set { Period_End_1__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD02] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_2__Current
		{
			get { return this._Period_End_2__Current; }
			set
			{
				this._Period_End_2__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD02] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd2Current
		{
			get { return Period_End_2__Current; }
			set { Period_End_2__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD03] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_3__Current
		{
			get { return this._Period_End_3__Current; }
			set
			{
				this._Period_End_3__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD03] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd3Current
		{
			get { return Period_End_3__Current; }
			set { Period_End_3__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD04] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_4__Current
		{
			get { return this._Period_End_4__Current; }
			set
			{
				this._Period_End_4__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD04] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd4Current
		{
			get { return Period_End_4__Current; }
			set { Period_End_4__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD05] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_5__Current
		{
			get { return this._Period_End_5__Current; }
			set
			{
				this._Period_End_5__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD05] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd5Current
		{
			get { return Period_End_5__Current; }
			set { Period_End_5__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD06] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_6__Current
		{
			get { return this._Period_End_6__Current; }
			set
			{
				this._Period_End_6__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD06] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd6Current
		{
			get { return Period_End_6__Current; }
			set { Period_End_6__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD07] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_7__Current
		{
			get { return this._Period_End_7__Current; }
			set
			{
				this._Period_End_7__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD07] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd7Current
		{
			get { return Period_End_7__Current; }
			set { Period_End_7__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD08] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_8__Current
		{
			get { return this._Period_End_8__Current; }
			set
			{
				this._Period_End_8__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD08] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd8Current
		{
			get { return Period_End_8__Current; }
			set { Period_End_8__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD09] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_9__Current
		{
			get { return this._Period_End_9__Current; }
			set
			{
				this._Period_End_9__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD09] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd9Current
		{
			get { return Period_End_9__Current; }
			set { Period_End_9__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD10] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_10__Current
		{
			get { return this._Period_End_10__Current; }
			set
			{
				this._Period_End_10__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD10] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd10Current
		{
			get { return Period_End_10__Current; }
			set { Period_End_10__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD11] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_11__Current
		{
			get { return this._Period_End_11__Current; }
			set
			{
				this._Period_End_11__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD11] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd11Current
		{
			get { return Period_End_11__Current; }
			set { Period_End_11__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD12] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_12__Current
		{
			get { return this._Period_End_12__Current; }
			set
			{
				this._Period_End_12__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD12] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd12Current
		{
			get { return Period_End_12__Current; }
			set { Period_End_12__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD13] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_13__Current
		{
			get { return this._Period_End_13__Current; }
			set
			{
				// The current year's period 13 is kept regardless of Using_13_Periods.
				this._Period_End_13__Current = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FIPD13] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd13Current
		{
			get { return Period_End_13__Current; }
			set { Period_End_13__Current = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FPD01FUTURE] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_1__Future
		{
			get { return this._Period_End_1__Future; }
			set
			{
				// Only three future period-end dates exist, for periods 1 through 3. There are
				// none for periods 4 through 13.
				this._Period_End_1__Future = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FPD01FUTURE] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd1Future
		{
			// This is the JSON-visible name for Period_End_1__Future, with the same null handling
			// and time stamp.
			get { return Period_End_1__Future; }
			set { Period_End_1__Future = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FPD02FUTURE] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_2__Future
		{
			get { return this._Period_End_2__Future; }
			set
			{
				this._Period_End_2__Future = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FPD02FUTURE] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd2Future
		{
			get { return Period_End_2__Future; }
			set { Period_End_2__Future = value; }
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FPD03FUTURE] 
		/// Can Be Set to Null
		/// </summary>
		[JsonIgnore]
		public DateTime? Period_End_3__Future
		{
			get { return this._Period_End_3__Future; }
			set
			{
				this._Period_End_3__Future = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		
		/// <summary>
		/// GL_CONTRL
		/// Source Table: [GL_PARAM] 
		/// Source Column: [FPD03FUTURE] 
		/// Can Be Set to Null
		/// </summary>
		public DateTime? PeriodEnd3Future
		{
			get { return Period_End_3__Future; }
			set { Period_End_3__Future = value; }
		}
	}
}

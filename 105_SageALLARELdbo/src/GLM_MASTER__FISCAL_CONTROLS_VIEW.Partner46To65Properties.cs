#pragma warning disable 1591

namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	using Sage.SQL;
	using Newtonsoft.Json;
	using Sage.PersistentStorage.Interfaces;

	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_46_Ret_Earn
		{
			// Reading returns the backing field and never touches _Modified; only assignment does.
			get
			{
				return _Partner_46_Ret_Earn;
			}
			// Every setter in this file, checked or not, ends by stamping _Modified. There is no
			// comparison with the old value, so writing back the same value still moves _Modified
			// forward.
			set
			{
				// Null skips the check and is stored, and so does an empty string. The limit
				// counts String.Length, which is in UTF-16 code units. A 15-character value is
				// accepted; a 16-character one throws.
				if (value != null && value.Length > 15)
				{
				   // The throw comes before any write, so a rejected value leaves both the backing
				   // field and _Modified as they were. The parameter name is the underscore form
				   // even when the call came through Partner46RetEarn. The name and message are
				   // literal strings, so renaming the property means updating them by hand.
				   throw new ArgumentOutOfRangeException("Partner_46_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_46_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_46_Ret_Earn = value;
				// DateTime.UtcNow is read separately in each setter. Setting several properties in
				// a row can therefore leave slightly different times, and the last assignment
				// determines the final _Modified.
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Unlike Partner_46_Ret_Earn, this alias has no [JsonIgnore]. With Newtonsoft.Json it is
		/// the name that appears in serialized output and the one that deserialization writes
		/// through.
		/// </summary>
		public String Partner46RetEarn
		{
			get
			{
				return Partner_46_Ret_Earn;
			}
			set
			{
				// The alias must keep delegating to the underscore property rather than to the
				// backing field. That delegation is what applies the 15-character check and the
				// _Modified stamp to values arriving from JSON or from code that uses the alias.
				Partner_46_Ret_Earn = value;
			}
		}

		/// <summary>
		/// The same group of members repeats for each following partner number. Each group has an
		/// Int64? Partner_N, a Decimal? Partner_N_Percent and a length-checked Partner_N_Ret_Earn,
		/// each hidden from JSON and paired with an alias. A rule changed in one group has to be
		/// changed in every group to keep them alike.
		/// </summary>
		[JsonIgnore]
		public Int64? Partner_47
		{
			get
			{
				return _Partner_47;
			}
			set
			{
				// Any Int64 value, null included, is stored without a range check. Only the
				// _Ret_Earn strings are checked in this file.
				_Partner_47 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Partner47 is the JSON-visible name for Partner_47. Because it routes through the
		/// underscore setter, values set during deserialization also stamp _Modified.
		/// </summary>
		public Int64? Partner47
		{
			get
			{
				return Partner_47;
			}
			set
			{
				Partner_47 = value;
			}
		}

		/// <summary>
		/// Hidden from JSON like the other underscore members; Partner47Percent carries this value
		/// in serialized form.
		/// </summary>
		[JsonIgnore]
		public Decimal? Partner_47_Percent
		{
			get
			{
				return _Partner_47_Percent;
			}
			set
			{
				// Any Decimal value is stored, including null, negatives and values above 100.
				// Nothing here scales, rounds or clamps it.
				_Partner_47_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner47Percent
		{
			get
			{
				return Partner_47_Percent;
			}
			set
			{
				Partner_47_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_47_Ret_Earn
		{
			get
			{
				return _Partner_47_Ret_Earn;
			}
			set
			{
				// The boundary matches Partner_46_Ret_Earn. Null and values of up to 15 characters
				// are stored; 16 or more throw ArgumentOutOfRangeException and leave the field
				// unchanged.
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_47_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_47_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_47_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner47RetEarn
		{
			get
			{
				return Partner_47_Ret_Earn;
			}
			set
			{
				Partner_47_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_48
		{
			get
			{
				return _Partner_48;
			}
			set
			{
				_Partner_48 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner48
		{
			get
			{
				return Partner_48;
			}
			set
			{
				Partner_48 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_48_Percent
		{
			get
			{
				return _Partner_48_Percent;
			}
			set
			{
				_Partner_48_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner48Percent
		{
			get
			{
				return Partner_48_Percent;
			}
			set
			{
				Partner_48_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_48_Ret_Earn
		{
			get
			{
				return _Partner_48_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_48_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_48_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_48_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner48RetEarn
		{
			get
			{
				return Partner_48_Ret_Earn;
			}
			set
			{
				Partner_48_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_49
		{
			get
			{
				return _Partner_49;
			}
			set
			{
				_Partner_49 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner49
		{
			get
			{
				return Partner_49;
			}
			set
			{
				Partner_49 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_49_Percent
		{
			get
			{
				return _Partner_49_Percent;
			}
			set
			{
				_Partner_49_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner49Percent
		{
			get
			{
				return Partner_49_Percent;
			}
			set
			{
				Partner_49_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_49_Ret_Earn
		{
			get
			{
				return _Partner_49_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_49_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_49_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_49_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner49RetEarn
		{
			get
			{
				return Partner_49_Ret_Earn;
			}
			set
			{
				Partner_49_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_50
		{
			get
			{
				return _Partner_50;
			}
			set
			{
				_Partner_50 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner50
		{
			get
			{
				return Partner_50;
			}
			set
			{
				Partner_50 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_50_Percent
		{
			get
			{
				return _Partner_50_Percent;
			}
			set
			{
				_Partner_50_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner50Percent
		{
			get
			{
				return Partner_50_Percent;
			}
			set
			{
				Partner_50_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_50_Ret_Earn
		{
			get
			{
				return _Partner_50_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_50_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_50_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_50_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner50RetEarn
		{
			get
			{
				return Partner_50_Ret_Earn;
			}
			set
			{
				Partner_50_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_51
		{
			get
			{
				return _Partner_51;
			}
			set
			{
				_Partner_51 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner51
		{
			get
			{
				return Partner_51;
			}
			set
			{
				Partner_51 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_51_Percent
		{
			get
			{
				return _Partner_51_Percent;
			}
			set
			{
				_Partner_51_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner51Percent
		{
			get
			{
				return Partner_51_Percent;
			}
			set
			{
				Partner_51_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_51_Ret_Earn
		{
			get
			{
				return _Partner_51_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_51_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_51_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_51_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner51RetEarn
		{
			get
			{
				return Partner_51_Ret_Earn;
			}
			set
			{
				Partner_51_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_52
		{
			get
			{
				return _Partner_52;
			}
			set
			{
				_Partner_52 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner52
		{
			get
			{
				return Partner_52;
			}
			set
			{
				Partner_52 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_52_Percent
		{
			get
			{
				return _Partner_52_Percent;
			}
			set
			{
				_Partner_52_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner52Percent
		{
			get
			{
				return Partner_52_Percent;
			}
			set
			{
				Partner_52_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_52_Ret_Earn
		{
			get
			{
				return _Partner_52_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_52_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_52_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_52_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner52RetEarn
		{
			get
			{
				return Partner_52_Ret_Earn;
			}
			set
			{
				Partner_52_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_53
		{
			get
			{
				return _Partner_53;
			}
			set
			{
				_Partner_53 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner53
		{
			get
			{
				return Partner_53;
			}
			set
			{
				Partner_53 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_53_Percent
		{
			get
			{
				return _Partner_53_Percent;
			}
			set
			{
				_Partner_53_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner53Percent
		{
			get
			{
				return Partner_53_Percent;
			}
			set
			{
				Partner_53_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_53_Ret_Earn
		{
			get
			{
				return _Partner_53_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_53_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_53_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_53_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner53RetEarn
		{
			get
			{
				return Partner_53_Ret_Earn;
			}
			set
			{
				Partner_53_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_54
		{
			get
			{
				return _Partner_54;
			}
			set
			{
				_Partner_54 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner54
		{
			get
			{
				return Partner_54;
			}
			set
			{
				Partner_54 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_54_Percent
		{
			get
			{
				return _Partner_54_Percent;
			}
			set
			{
				_Partner_54_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner54Percent
		{
			get
			{
				return Partner_54_Percent;
			}
			set
			{
				Partner_54_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_54_Ret_Earn
		{
			get
			{
				return _Partner_54_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_54_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_54_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_54_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner54RetEarn
		{
			get
			{
				return Partner_54_Ret_Earn;
			}
			set
			{
				Partner_54_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_55
		{
			get
			{
				return _Partner_55;
			}
			set
			{
				_Partner_55 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner55
		{
			get
			{
				return Partner_55;
			}
			set
			{
				Partner_55 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_55_Percent
		{
			get
			{
				return _Partner_55_Percent;
			}
			set
			{
				_Partner_55_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner55Percent
		{
			get
			{
				return Partner_55_Percent;
			}
			set
			{
				Partner_55_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_55_Ret_Earn
		{
			get
			{
				return _Partner_55_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_55_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_55_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_55_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner55RetEarn
		{
			get
			{
				return Partner_55_Ret_Earn;
			}
			set
			{
				Partner_55_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_56
		{
			get
			{
				return _Partner_56;
			}
			set
			{
				_Partner_56 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner56
		{
			get
			{
				return Partner_56;
			}
			set
			{
				Partner_56 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_56_Percent
		{
			get
			{
				return _Partner_56_Percent;
			}
			set
			{
				_Partner_56_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner56Percent
		{
			get
			{
				return Partner_56_Percent;
			}
			set
			{
				Partner_56_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_56_Ret_Earn
		{
			get
			{
				return _Partner_56_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_56_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_56_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_56_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner56RetEarn
		{
			get
			{
				return Partner_56_Ret_Earn;
			}
			set
			{
				Partner_56_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_57
		{
			get
			{
				return _Partner_57;
			}
			set
			{
				_Partner_57 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner57
		{
			get
			{
				return Partner_57;
			}
			set
			{
				Partner_57 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_57_Percent
		{
			get
			{
				return _Partner_57_Percent;
			}
			set
			{
				_Partner_57_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner57Percent
		{
			get
			{
				return Partner_57_Percent;
			}
			set
			{
				Partner_57_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_57_Ret_Earn
		{
			get
			{
				return _Partner_57_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_57_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_57_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_57_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner57RetEarn
		{
			get
			{
				return Partner_57_Ret_Earn;
			}
			set
			{
				Partner_57_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_58
		{
			get
			{
				return _Partner_58;
			}
			set
			{
				_Partner_58 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner58
		{
			get
			{
				return Partner_58;
			}
			set
			{
				Partner_58 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_58_Percent
		{
			get
			{
				return _Partner_58_Percent;
			}
			set
			{
				_Partner_58_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner58Percent
		{
			get
			{
				return Partner_58_Percent;
			}
			set
			{
				Partner_58_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_58_Ret_Earn
		{
			get
			{
				return _Partner_58_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_58_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_58_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_58_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner58RetEarn
		{
			get
			{
				return Partner_58_Ret_Earn;
			}
			set
			{
				Partner_58_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_59
		{
			get
			{
				return _Partner_59;
			}
			set
			{
				_Partner_59 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner59
		{
			get
			{
				return Partner_59;
			}
			set
			{
				Partner_59 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_59_Percent
		{
			get
			{
				return _Partner_59_Percent;
			}
			set
			{
				_Partner_59_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner59Percent
		{
			get
			{
				return Partner_59_Percent;
			}
			set
			{
				Partner_59_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_59_Ret_Earn
		{
			get
			{
				return _Partner_59_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_59_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_59_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_59_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner59RetEarn
		{
			get
			{
				return Partner_59_Ret_Earn;
			}
			set
			{
				Partner_59_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_60
		{
			get
			{
				return _Partner_60;
			}
			set
			{
				_Partner_60 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner60
		{
			get
			{
				return Partner_60;
			}
			set
			{
				Partner_60 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_60_Percent
		{
			get
			{
				return _Partner_60_Percent;
			}
			set
			{
				_Partner_60_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner60Percent
		{
			get
			{
				return Partner_60_Percent;
			}
			set
			{
				Partner_60_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_60_Ret_Earn
		{
			get
			{
				return _Partner_60_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_60_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_60_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_60_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner60RetEarn
		{
			get
			{
				return Partner_60_Ret_Earn;
			}
			set
			{
				Partner_60_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_61
		{
			get
			{
				return _Partner_61;
			}
			set
			{
				_Partner_61 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner61
		{
			get
			{
				return Partner_61;
			}
			set
			{
				Partner_61 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_61_Percent
		{
			get
			{
				return _Partner_61_Percent;
			}
			set
			{
				_Partner_61_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner61Percent
		{
			get
			{
				return Partner_61_Percent;
			}
			set
			{
				Partner_61_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_61_Ret_Earn
		{
			get
			{
				return _Partner_61_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_61_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_61_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_61_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner61RetEarn
		{
			get
			{
				return Partner_61_Ret_Earn;
			}
			set
			{
				Partner_61_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_62
		{
			get
			{
				return _Partner_62;
			}
			set
			{
				_Partner_62 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner62
		{
			get
			{
				return Partner_62;
			}
			set
			{
				Partner_62 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_62_Percent
		{
			get
			{
				return _Partner_62_Percent;
			}
			set
			{
				_Partner_62_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner62Percent
		{
			get
			{
				return Partner_62_Percent;
			}
			set
			{
				Partner_62_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_62_Ret_Earn
		{
			get
			{
				return _Partner_62_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_62_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_62_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_62_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner62RetEarn
		{
			get
			{
				return Partner_62_Ret_Earn;
			}
			set
			{
				Partner_62_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_63
		{
			get
			{
				return _Partner_63;
			}
			set
			{
				_Partner_63 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner63
		{
			get
			{
				return Partner_63;
			}
			set
			{
				Partner_63 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_63_Percent
		{
			get
			{
				return _Partner_63_Percent;
			}
			set
			{
				_Partner_63_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner63Percent
		{
			get
			{
				return Partner_63_Percent;
			}
			set
			{
				Partner_63_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_63_Ret_Earn
		{
			get
			{
				return _Partner_63_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_63_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_63_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_63_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner63RetEarn
		{
			get
			{
				return Partner_63_Ret_Earn;
			}
			set
			{
				Partner_63_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_64
		{
			get
			{
				return _Partner_64;
			}
			set
			{
				_Partner_64 = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Int64? Partner64
		{
			get
			{
				return Partner_64;
			}
			set
			{
				Partner_64 = value;
			}
		}

		[JsonIgnore]
		public Decimal? Partner_64_Percent
		{
			get
			{
				return _Partner_64_Percent;
			}
			set
			{
				_Partner_64_Percent = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Decimal? Partner64Percent
		{
			get
			{
				return Partner_64_Percent;
			}
			set
			{
				Partner_64_Percent = value;
			}
		}

		/// <summary>
		/// Length of the field is 15.
		/// </summary>
		[JsonIgnore]
		public String Partner_64_Ret_Earn
		{
			get
			{
				return _Partner_64_Ret_Earn;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
				   throw new ArgumentOutOfRangeException("Partner_64_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_64_Ret_Earn.Length cannot be greater than 15.");
				}

				_Partner_64_Ret_Earn = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public String Partner64RetEarn
		{
			get
			{
				return Partner_64_Ret_Earn;
			}
			set
			{
				Partner_64_Ret_Earn = value;
			}
		}

		[JsonIgnore]
		public Int64? Partner_65
		{
			get
			{
				return _Partner_65;
			}
			set
			{
				_Partner_65 = value;
				_Modified = DateTime.UtcNow;
			}
		}
	}
}

#pragma warning restore 1591

/*
 * Holds the values for numbered partner slots 65 to 83 of GLM_MASTER__FISCAL_CONTROLS_VIEW, a
 * GuidRecord: nullable Int64 values, nullable decimal percents and length-limited strings. Each
 * value has two names. The underscore-named property owns the backing field, is marked JsonIgnore,
 * and writes DateTime.UtcNow into _Modified whenever it is set. The PascalCase twin has no
 * attribute and only forwards to it, so Newtonsoft.Json serializes each value once under the
 * PascalCase name. Writes through either name pass the same checks and stamp the same _Modified
 * field.
 */
namespace Sage.ALLAREL.dbo
{
	using System;
	using System.CodeDom.Compiler;
	using Newtonsoft.Json;
	using Sage.PersistentStorage;
	using Sage.SQL;

	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		/// <summary>
		/// Reads and writes go through Partner_65 rather than a field, so whatever that property's
		/// setter does also happens when Partner65 is assigned.
		/// </summary>
		public Nullable<System.Int64> Partner65
		{
		   get { return Partner_65; }
		   set { Partner_65 = value; }
		}
		/// <summary>
		/// JsonIgnore keeps this name out of JSON so the value appears only as Partner65Percent.
		/// The setter stamps _Modified on every assignment, even when the new value equals the old
		/// one or is null.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_65_Percent { get { return _Partner_65_Percent; } set { _Partner_65_Percent = value; _Modified = DateTime.UtcNow; } }
		/// <summary>
		/// A plain forwarder, so setting 12.5m here stores 12.5 in _Partner_65_Percent and stamps
		/// _Modified exactly as a direct set of Partner_65_Percent would.
		/// </summary>
		public System.Nullable<decimal> Partner65Percent
		{
		   get { return Partner_65_Percent; }
		   set { Partner_65_Percent = value; }
		}
		/// <summary>
		/// The only string kind in the group; its setter is the only one that can throw.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_65_Ret_Earn { 
			get { return _Partner_65_Ret_Earn; }
			set { 
				// The check runs before any assignment, so a rejected value leaves both
				// _Partner_65_Ret_Earn and _Modified unchanged. A 15-character string passes.
				// Adding one trailing space makes 16 and throws, because nothing trims. Null and
				// the empty string both pass.
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_65_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_65_Ret_Earn)}.Length cannot be greater than 15."); }
				// Stamping after storing means _Modified is updated only once the new value has
				// been accepted.
				_Partner_65_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		/// <summary>
		/// No length check of its own; it relies on Partner_65_Ret_Earn. An exception raised
		/// through this alias still names Partner_65_Ret_Earn as the parameter.
		/// </summary>
		public string Partner65RetEarn
		{
		   get { return Partner_65_Ret_Earn; }
		   set { Partner_65_Ret_Earn = value; }
		}
		/// <summary>
		/// Assigning null clears the value but still refreshes _Modified, so clearing counts as a
		/// change.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_66 { get { return _Partner_66; } set { _Partner_66 = value; _Modified = DateTime.UtcNow; } }
		/// <summary>
		/// Serialized as Partner66, while the JsonIgnore'd Partner_66 stays out of the JSON.
		/// </summary>
		public Nullable<System.Int64> Partner66
		{
		   get { return Partner_66; }
		   set { Partner_66 = value; }
		}
		/// <summary>
		/// Nullable decimal; null and zero are kept distinct here, since no conversion happens in
		/// the setter.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_66_Percent { get { return _Partner_66_Percent; } set { _Partner_66_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner66Percent
		{
		   get { return Partner_66_Percent; }
		   set { Partner_66_Percent = value; }
		}
		/// <summary>
		/// Same 15-character limit as slot 65; the exception message is built from the class's full
		/// type name plus this property's name.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_66_Ret_Earn { 
			get { return _Partner_66_Ret_Earn; }
			set { 
				// Length counts UTF-16 code units, so a character outside the Basic Multilingual
				// Plane uses two of the 15.
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_66_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_66_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_66_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		/// <summary>
		/// Setting "ABC" here stores "ABC" and stamps _Modified; setting a 20-character string
		/// throws ArgumentOutOfRangeException and stores nothing.
		/// </summary>
		public string Partner66RetEarn
		{
		   get { return Partner_66_Ret_Earn; }
		   set { Partner_66_Ret_Earn = value; }
		}
		/// <summary>
		/// Int64 slot; any long value, negative or zero included, is accepted without range checks.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_67 { get { return _Partner_67; } set { _Partner_67 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner67
		{
		   get { return Partner_67; }
		   set { Partner_67 = value; }
		}
		/// <summary>
		/// Setting Partner67Percent to 0.25m and then to 0.25m again stamps _Modified twice, since
		/// the setter compares nothing.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_67_Percent { get { return _Partner_67_Percent; } set { _Partner_67_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner67Percent
		{
		   get { return Partner_67_Percent; }
		   set { Partner_67_Percent = value; }
		}
		/// <summary>
		/// The limit is enforced on assignment only; the getter returns whatever the field holds.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_67_Ret_Earn { 
			get { return _Partner_67_Ret_Earn; }
			set { 
				// Identical guard to slots 65 and 66; only the property name embedded in the
				// exception differs.
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_67_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_67_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_67_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner67RetEarn
		{
		   get { return Partner_67_Ret_Earn; }
		   set { Partner_67_Ret_Earn = value; }
		}
		/// <summary>
		/// Forwarding keeps the two names in sync: reading Partner68 after setting Partner_68
		/// returns the same value, because both use _Partner_68.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_68 { get { return _Partner_68; } set { _Partner_68 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner68
		{
		   get { return Partner_68; }
		   set { Partner_68 = value; }
		}
		/// <summary>
		/// _Modified records the time of the latest write across all slots in this group, not per
		/// property.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_68_Percent { get { return _Partner_68_Percent; } set { _Partner_68_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner68Percent
		{
		   get { return Partner_68_Percent; }
		   set { Partner_68_Percent = value; }
		}
		/// <summary>
		/// A 15-character value set here followed by a 16-character one leaves the 15-character
		/// value in place, because the second set throws before assigning.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_68_Ret_Earn { 
			get { return _Partner_68_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_68_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_68_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_68_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner68RetEarn
		{
		   get { return Partner_68_Ret_Earn; }
		   set { Partner_68_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 69 follows the same three-property layout: Int64 value, decimal percent, string
		/// limited to 15 characters.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_69 { get { return _Partner_69; } set { _Partner_69 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner69
		{
		   get { return Partner_69; }
		   set { Partner_69 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_69_Percent { get { return _Partner_69_Percent; } set { _Partner_69_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner69Percent
		{
		   get { return Partner_69_Percent; }
		   set { Partner_69_Percent = value; }
		}
		/// <summary>
		/// The null test comes first, so a null value never reaches value.Length and clears the
		/// field without an exception.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_69_Ret_Earn { 
			get { return _Partner_69_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_69_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_69_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_69_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner69RetEarn
		{
		   get { return Partner_69_Ret_Earn; }
		   set { Partner_69_Ret_Earn = value; }
		}
		/// <summary>
		/// Setting Partner70 to 0 stores zero, not null; only an explicit null clears the slot.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_70 { get { return _Partner_70; } set { _Partner_70 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner70
		{
		   get { return Partner_70; }
		   set { Partner_70 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_70_Percent { get { return _Partner_70_Percent; } set { _Partner_70_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner70Percent
		{
		   get { return Partner_70_Percent; }
		   set { Partner_70_Percent = value; }
		}
		/// <summary>
		/// Validation lives in this setter alone, so any new alias for slot 70 must forward here to
		/// keep the 15-character rule.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_70_Ret_Earn { 
			get { return _Partner_70_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_70_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_70_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_70_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner70RetEarn
		{
		   get { return Partner_70_Ret_Earn; }
		   set { Partner_70_Ret_Earn = value; }
		}
		/// <summary>
		/// The timestamp uses UtcNow, so it does not depend on the machine's local time zone.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_71 { get { return _Partner_71; } set { _Partner_71 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner71
		{
		   get { return Partner_71; }
		   set { Partner_71 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_71_Percent { get { return _Partner_71_Percent; } set { _Partner_71_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner71Percent
		{
		   get { return Partner_71_Percent; }
		   set { Partner_71_Percent = value; }
		}
		/// <summary>
		/// Throws ArgumentOutOfRangeException rather than truncating, so callers must shorten
		/// values themselves before assigning.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_71_Ret_Earn { 
			get { return _Partner_71_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_71_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_71_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_71_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner71RetEarn
		{
		   get { return Partner_71_Ret_Earn; }
		   set { Partner_71_Ret_Earn = value; }
		}
		/// <summary>
		/// As with the other Int64 slots, assigning the current value still moves _Modified
		/// forward.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_72 { get { return _Partner_72; } set { _Partner_72 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner72
		{
		   get { return Partner_72; }
		   set { Partner_72 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_72_Percent { get { return _Partner_72_Percent; } set { _Partner_72_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner72Percent
		{
		   get { return Partner_72_Percent; }
		   set { Partner_72_Percent = value; }
		}
		/// <summary>
		/// Exactly 15 characters is the largest value accepted; the comparison is strictly greater
		/// than 15.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_72_Ret_Earn { 
			get { return _Partner_72_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_72_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_72_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_72_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner72RetEarn
		{
		   get { return Partner_72_Ret_Earn; }
		   set { Partner_72_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 73 values reach JSON only through Partner73, Partner73Percent and Partner73RetEarn.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_73 { get { return _Partner_73; } set { _Partner_73 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner73
		{
		   get { return Partner_73; }
		   set { Partner_73 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_73_Percent { get { return _Partner_73_Percent; } set { _Partner_73_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner73Percent
		{
		   get { return Partner_73_Percent; }
		   set { Partner_73_Percent = value; }
		}
		/// <summary>
		/// Empty string and null are both stored as given; the setter converts neither into the
		/// other.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_73_Ret_Earn { 
			get { return _Partner_73_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_73_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_73_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_73_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner73RetEarn
		{
		   get { return Partner_73_Ret_Earn; }
		   set { Partner_73_Ret_Earn = value; }
		}
		/// <summary>
		/// Partner74 forwards here; a deserializer filling Partner74 therefore stamps _Modified as
		/// well.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_74 { get { return _Partner_74; } set { _Partner_74 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner74
		{
		   get { return Partner_74; }
		   set { Partner_74 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_74_Percent { get { return _Partner_74_Percent; } set { _Partner_74_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner74Percent
		{
		   get { return Partner_74_Percent; }
		   set { Partner_74_Percent = value; }
		}
		/// <summary>
		/// Because the JSON name Partner74RetEarn forwards here, an over-long value in incoming
		/// JSON makes this setter throw during deserialization.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_74_Ret_Earn { 
			get { return _Partner_74_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_74_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_74_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_74_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner74RetEarn
		{
		   get { return Partner_74_Ret_Earn; }
		   set { Partner_74_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 75 repeats the pattern; each setter writes only its own backing field besides
		/// _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_75 { get { return _Partner_75; } set { _Partner_75 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner75
		{
		   get { return Partner_75; }
		   set { Partner_75 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_75_Percent { get { return _Partner_75_Percent; } set { _Partner_75_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner75Percent
		{
		   get { return Partner_75_Percent; }
		   set { Partner_75_Percent = value; }
		}
		/// <summary>
		/// Example: "RETAINED-EARN-1" is 15 characters and is accepted; "RETAINED-EARN-10" is 16
		/// characters and throws.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_75_Ret_Earn { 
			get { return _Partner_75_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_75_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_75_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_75_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner75RetEarn
		{
		   get { return Partner_75_Ret_Earn; }
		   set { Partner_75_Ret_Earn = value; }
		}
		/// <summary>
		/// Null-to-value and value-to-null transitions both stamp _Modified, like every other
		/// underscore setter here.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_76 { get { return _Partner_76; } set { _Partner_76 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner76
		{
		   get { return Partner_76; }
		   set { Partner_76 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_76_Percent { get { return _Partner_76_Percent; } set { _Partner_76_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner76Percent
		{
		   get { return Partner_76_Percent; }
		   set { Partner_76_Percent = value; }
		}
		/// <summary>
		/// The guard uses nameof, so renaming the property updates both the parameter name and the
		/// message text.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_76_Ret_Earn { 
			get { return _Partner_76_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_76_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_76_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_76_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner76RetEarn
		{
		   get { return Partner_76_Ret_Earn; }
		   set { Partner_76_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 77 Int64 value, forwarded by Partner77.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_77 { get { return _Partner_77; } set { _Partner_77 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner77
		{
		   get { return Partner_77; }
		   set { Partner_77 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_77_Percent { get { return _Partner_77_Percent; } set { _Partner_77_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner77Percent
		{
		   get { return Partner_77_Percent; }
		   set { Partner_77_Percent = value; }
		}
		/// <summary>
		/// No trimming or case change happens; the string is stored exactly as passed once it fits.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_77_Ret_Earn { 
			get { return _Partner_77_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_77_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_77_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_77_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner77RetEarn
		{
		   get { return Partner_77_Ret_Earn; }
		   set { Partner_77_Ret_Earn = value; }
		}
		/// <summary>
		/// Reading Partner78 or Partner_78 has no side effect; only setters touch _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_78 { get { return _Partner_78; } set { _Partner_78 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner78
		{
		   get { return Partner_78; }
		   set { Partner_78 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_78_Percent { get { return _Partner_78_Percent; } set { _Partner_78_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner78Percent
		{
		   get { return Partner_78_Percent; }
		   set { Partner_78_Percent = value; }
		}
		/// <summary>
		/// Same 15-character guard; a failed set here does not roll back earlier successful sets on
		/// other slots.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_78_Ret_Earn { 
			get { return _Partner_78_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_78_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_78_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_78_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner78RetEarn
		{
		   get { return Partner_78_Ret_Earn; }
		   set { Partner_78_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 79 follows the same layout as the slots above.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_79 { get { return _Partner_79; } set { _Partner_79 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner79
		{
		   get { return Partner_79; }
		   set { Partner_79 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_79_Percent { get { return _Partner_79_Percent; } set { _Partner_79_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner79Percent
		{
		   get { return Partner_79_Percent; }
		   set { Partner_79_Percent = value; }
		}
		/// <summary>
		/// Callers setting several slots in sequence see _Modified end at the time of the last
		/// successful write.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_79_Ret_Earn { 
			get { return _Partner_79_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_79_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_79_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_79_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner79RetEarn
		{
		   get { return Partner_79_Ret_Earn; }
		   set { Partner_79_Ret_Earn = value; }
		}
		/// <summary>
		/// Setting Partner80 to long.MaxValue is accepted as is, since no range check applies to
		/// the Int64 slots.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_80 { get { return _Partner_80; } set { _Partner_80 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner80
		{
		   get { return Partner_80; }
		   set { Partner_80 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_80_Percent { get { return _Partner_80_Percent; } set { _Partner_80_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner80Percent
		{
		   get { return Partner_80_Percent; }
		   set { Partner_80_Percent = value; }
		}
		/// <summary>
		/// Validation precedes storage, so the field never holds a value longer than 15 characters
		/// after a set through this property.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_80_Ret_Earn { 
			get { return _Partner_80_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_80_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_80_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_80_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner80RetEarn
		{
		   get { return Partner_80_Ret_Earn; }
		   set { Partner_80_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 81 Int64 value; JSON carries it as Partner81.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_81 { get { return _Partner_81; } set { _Partner_81 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner81
		{
		   get { return Partner_81; }
		   set { Partner_81 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_81_Percent { get { return _Partner_81_Percent; } set { _Partner_81_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner81Percent
		{
		   get { return Partner_81_Percent; }
		   set { Partner_81_Percent = value; }
		}
		/// <summary>
		/// Throws before assignment, like the other slot strings, leaving _Modified at its previous
		/// time.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_81_Ret_Earn { 
			get { return _Partner_81_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_81_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_81_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_81_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner81RetEarn
		{
		   get { return Partner_81_Ret_Earn; }
		   set { Partner_81_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 82 begins here and follows the same layout and _Modified stamping.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_82 { get { return _Partner_82; } set { _Partner_82 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner82
		{
		   get { return Partner_82; }
		   set { Partner_82 = value; }
		}
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_82_Percent { get { return _Partner_82_Percent; } set { _Partner_82_Percent = value; _Modified = DateTime.UtcNow; } }
		public System.Nullable<decimal> Partner82Percent
		{
		   get { return Partner_82_Percent; }
		   set { Partner_82_Percent = value; }
		}
		/// <summary>
		/// Same limit: 15 characters pass, 16 throw, null clears.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Partner_82_Ret_Earn { 
			get { return _Partner_82_Ret_Earn; }
			set { 
				if (value != null && value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(Partner_82_Ret_Earn), $"{typeof(GLM_MASTER__FISCAL_CONTROLS_VIEW).FullName}.{nameof(Partner_82_Ret_Earn)}.Length cannot be greater than 15."); }
				_Partner_82_Ret_Earn = value; _Modified = DateTime.UtcNow; 
			} 
		}
		public string Partner82RetEarn
		{
		   get { return Partner_82_Ret_Earn; }
		   set { Partner_82_Ret_Earn = value; }
		}
		/// <summary>
		/// Slot 83 Int64 value; assigning it through Partner83 reaches this setter and stamps
		/// _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<System.Int64> Partner_83 { get { return _Partner_83; } set { _Partner_83 = value; _Modified = DateTime.UtcNow; } }
		public Nullable<System.Int64> Partner83
		{
		   get { return Partner_83; }
		   set { Partner_83 = value; }
		}
		/// <summary>
		/// Last percent in this range; Partner83Percent below forwards to it, so JSON writes reach
		/// _Partner_83_Percent and stamp _Modified.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public System.Nullable<decimal> Partner_83_Percent { get { return _Partner_83_Percent; } set { _Partner_83_Percent = value; _Modified = DateTime.UtcNow; } }
		/// <summary>
		/// Serialized name for the slot 83 percent; the JsonIgnore'd Partner_83_Percent holds the
		/// value.
		/// </summary>
		public System.Nullable<decimal> Partner83Percent
		{
		   get { return Partner_83_Percent; }
		   set { Partner_83_Percent = value; }
		}
	}
}

/*
 * Holds this record's nullable per-partner values for partners 9 to 28. Each partner has a long?
 * number, a decimal? Percent and a Ret_Earn string of at most 15 characters. The range starts with
 * partner 9's Ret_Earn and ends with partner 28's long. Each value has an underscore-named
 * property marked [JsonIgnore] that writes its backing field and then puts the current UTC time in
 * the shared _Modified field. Every value except Partner_28 also has an alias without underscores
 * whose getter and setter just forward to it. Because the aliases go through the underscore
 * setters, the length check and the _Modified stamp apply whichever name a caller uses. No
 * property reads or writes another partner's value, so they can be set in any order.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
	using Sage.ExtensionMethods;
	using System.Data.SqlClient;
    using Sage.SQL;

    using System.Data.SqlTypes;
    
    using Microsoft.SqlServer.Server;
    using Sage.PersistentStorage.Interfaces;
	using Newtonsoft.Json;


	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW: GuidRecord, IPOCOCommon
	{
        /// <summary>
        /// Nullable text limited to 15 characters. Null and the empty string both pass, since only
        /// a non-null value longer than 15 is rejected.
        /// </summary>
        [JsonIgnore]
        public string Partner_9_Ret_Earn
        {
            get { return _Partner_9_Ret_Earn; }
            set
            {
				
            	// The null test comes first so that value.Length is never read on null. For
            	// example, a 15-character string gives 15>15 false and is stored, while a
            	// 16-character string gives 16>15 true and throws.
            	if( value != null && value.Length>15)
            	{
					// Throwing before the assignment leaves both _Partner_9_Ret_Earn and _Modified
					// as they were, so a rejected write does not mark the record as changed. The
					// exception's ParamName is the property name.
					throw new ArgumentOutOfRangeException("Partner_9_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_9_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_9_Ret_Earn = value;
                // The stamp is set on every accepted write with no comparison to the old value, so
                // assigning the same text again still moves _Modified forward. DateTime.UtcNow
                // keeps the stamp independent of the machine's time zone.
                _Modified = DateTime.UtcNow;
            }
		}
		/// <summary>
		/// Alias without the underscores and without [JsonIgnore]. It holds no state of its own, so
		/// both names read and write the same field.
		/// </summary>
		public string	Partner9RetEarn
		{
			get { return Partner_9_Ret_Earn; }
			// Routing through Partner_9_Ret_Earn rather than the field means the 15-character
			// limit and the _Modified stamp also apply to writes made through this name.
			set { Partner_9_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Nullable whole number with no range check. Any long value, including zero and negatives,
		/// is accepted, and so is null.
		/// </summary>
		[JsonIgnore]
		public long? Partner_10
		{
			get { return _Partner_10; }
            set
            {
                _Partner_10 = value;
                // Assigning null clears the value and still stamps _Modified, so clearing counts
                // as a change.
                _Modified = DateTime.UtcNow;
            }
		}
		/// <summary>
		/// Reading through this alias returns exactly what Partner_10's getter returns and never
		/// touches _Modified.
		/// </summary>
		public long?	Partner10
		{
			get { return Partner_10; }
			set { Partner_10 = value; }
		}
        
		 
		/// <summary>
		/// Nullable decimal with no bounds or scale enforced. For example, 150 and -5 are both
		/// stored unchanged.
		/// </summary>
		[JsonIgnore]
		public decimal? Partner_10_Percent
		{
			get { return _Partner_10_Percent; }
            set
            {
                // The decimal is stored as given, so its scale is kept: 12.50m stays 12.50m rather
                // than being rounded or trimmed.
                _Partner_10_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner10Percent
		{
			get { return Partner_10_Percent; }
			set { Partner_10_Percent = value; }
		}
        
		 
        /// <summary>
        /// Same 15-character rule as Partner_9_Ret_Earn. The limit is counted with string.Length in
        /// UTF-16 chars, so a character outside the Basic Multilingual Plane counts as two.
        /// </summary>
        [JsonIgnore]
        public string Partner_10_Ret_Earn
        {
            get { return _Partner_10_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					// The ParamName and message are literal strings, so renaming this property
					// means editing both by hand to keep them matching.
					throw new ArgumentOutOfRangeException("Partner_10_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_10_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_10_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner10RetEarn
		{
			get { return Partner_10_Ret_Earn; }
			set { Partner_10_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Unchecked long?, like Partner_10. Because every property here writes the same _Modified,
		/// that field tells when the last write to any of them happened, not which one changed.
		/// </summary>
		[JsonIgnore]
		public long? Partner_11
		{
			get { return _Partner_11; }
            set
            {
                _Partner_11 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner11
		{
			get { return Partner_11; }
			set { Partner_11 = value; }
		}
        
		 
		/// <summary>
		/// Null is stored as null rather than zero, so readers must tell a missing percentage apart
		/// from 0.
		/// </summary>
		[JsonIgnore]
		public decimal? Partner_11_Percent
		{
			get { return _Partner_11_Percent; }
            set
            {
                _Partner_11_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner11Percent
		{
			get { return Partner_11_Percent; }
			set { Partner_11_Percent = value; }
		}
        
		 
        /// <summary>
        /// Whitespace is not trimmed before the length check. Fourteen characters plus a trailing
        /// space (15) pass, while fifteen plus a space (16) throw.
        /// </summary>
        [JsonIgnore]
        public string Partner_11_Ret_Earn
        {
            get { return _Partner_11_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					// Callers that assign several properties in a row can hit this exception
					// midway. Assignments made before it have already been stored and stamped and
					// are not undone.
					throw new ArgumentOutOfRangeException("Partner_11_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_11_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_11_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner11RetEarn
		{
			get { return Partner_11_Ret_Earn; }
			set { Partner_11_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Setting Partner12 or Partner_12 has the same effect: either one replaces the value and
		/// refreshes _Modified.
		/// </summary>
		[JsonIgnore]
		public long? Partner_12
		{
			get { return _Partner_12; }
            set
            {
                _Partner_12 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner12
		{
			get { return Partner_12; }
			set { Partner_12 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_12_Percent
		{
			get { return _Partner_12_Percent; }
            set
            {
                // No rounding is done, so 33.333333m keeps all its digits.
                _Partner_12_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner12Percent
		{
			get { return Partner_12_Percent; }
			set { Partner_12_Percent = value; }
		}
        
		 
        /// <summary>
        /// Only the length is checked, not the content, so letters, digits, punctuation and spaces
        /// are all stored as given.
        /// </summary>
        [JsonIgnore]
        public string Partner_12_Ret_Earn
        {
            get { return _Partner_12_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_12_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_12_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_12_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner12RetEarn
		{
			get { return Partner_12_Ret_Earn; }
			set { Partner_12_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// long.MaxValue and long.MinValue are accepted unchanged, since no arithmetic is done on
		/// the value here.
		/// </summary>
		[JsonIgnore]
		public long? Partner_13
		{
			get { return _Partner_13; }
            set
            {
                _Partner_13 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner13
		{
			get { return Partner_13; }
			set { Partner_13 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_13_Percent
		{
			get { return _Partner_13_Percent; }
            set
            {
                _Partner_13_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner13Percent
		{
			get { return Partner_13_Percent; }
			set { Partner_13_Percent = value; }
		}
        
		 
        /// <summary>
        /// A rejected assignment leaves the previous text in place, so after catching the exception
        /// this property still returns its old value.
        /// </summary>
        [JsonIgnore]
        public string Partner_13_Ret_Earn
        {
            get { return _Partner_13_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_13_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_13_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_13_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner13RetEarn
		{
			get { return Partner_13_Ret_Earn; }
			set { Partner_13_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// The value is stored without any lookup, so nothing here checks that the number matches
		/// other data.
		/// </summary>
		[JsonIgnore]
		public long? Partner_14
		{
			get { return _Partner_14; }
            set
            {
                _Partner_14 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner14
		{
			get { return Partner_14; }
			set { Partner_14 = value; }
		}
        
		 
		/// <summary>
		/// Nothing relates this percentage to the other partners' percentages. No total across
		/// partners is computed or checked here.
		/// </summary>
		[JsonIgnore]
		public decimal? Partner_14_Percent
		{
			get { return _Partner_14_Percent; }
            set
            {
                _Partner_14_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner14Percent
		{
			get { return Partner_14_Percent; }
			set { Partner_14_Percent = value; }
		}
        
		 
        /// <summary>
        /// The setter checks only the new value, never the current one, so a stored string can be
        /// replaced by null or an empty string at any time.
        /// </summary>
        [JsonIgnore]
        public string Partner_14_Ret_Earn
        {
            get { return _Partner_14_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_14_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_14_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_14_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner14RetEarn
		{
			get { return Partner_14_Ret_Earn; }
			set { Partner_14_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Reading has no side effects. Only the setter writes the field and _Modified.
		/// </summary>
		[JsonIgnore]
		public long? Partner_15
		{
			get { return _Partner_15; }
            set
            {
                _Partner_15 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner15
		{
			get { return Partner_15; }
			set { Partner_15 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_15_Percent
		{
			get { return _Partner_15_Percent; }
            set
            {
                _Partner_15_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner15Percent
		{
			get { return Partner_15_Percent; }
			set { Partner_15_Percent = value; }
		}
        
		 
        /// <summary>
        /// For example, assigning a 20-character string through Partner15RetEarn throws
        /// ArgumentOutOfRangeException with ParamName "Partner_15_Ret_Earn", because the alias
        /// forwards to this setter.
        /// </summary>
        [JsonIgnore]
        public string Partner_15_Ret_Earn
        {
            get { return _Partner_15_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_15_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_15_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_15_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner15RetEarn
		{
			get { return Partner_15_Ret_Earn; }
			set { Partner_15_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Unchecked long?. Unlike the Ret_Earn setters, this setter cannot throw, so any
		/// assignment always succeeds and stamps _Modified.
		/// </summary>
		[JsonIgnore]
		public long? Partner_16
		{
			get { return _Partner_16; }
            set
            {
                _Partner_16 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner16
		{
			get { return Partner_16; }
			set { Partner_16 = value; }
		}
        
		 
		/// <summary>
		/// Negative values are accepted, since the setter stores whatever decimal? it receives.
		/// </summary>
		[JsonIgnore]
		public decimal? Partner_16_Percent
		{
			get { return _Partner_16_Percent; }
            set
            {
                _Partner_16_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner16Percent
		{
			get { return Partner_16_Percent; }
			set { Partner_16_Percent = value; }
		}
        
		 
        /// <summary>
        /// Same limit as the other Ret_Earn properties: any length from 0 to 15 is stored, and 16
        /// or more throws before anything changes.
        /// </summary>
        [JsonIgnore]
        public string Partner_16_Ret_Earn
        {
            get { return _Partner_16_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_16_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_16_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_16_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner16RetEarn
		{
			get { return Partner_16_Ret_Earn; }
			set { Partner_16_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Nothing here locks, so when several threads write these properties, each overwrites
		/// _Modified and the last one to run sets the stored time.
		/// </summary>
		[JsonIgnore]
		public long? Partner_17
		{
			get { return _Partner_17; }
            set
            {
                _Partner_17 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner17
		{
			get { return Partner_17; }
			set { Partner_17 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_17_Percent
		{
			get { return _Partner_17_Percent; }
            set
            {
                _Partner_17_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner17Percent
		{
			get { return Partner_17_Percent; }
			set { Partner_17_Percent = value; }
		}
        
		 
        /// <summary>
        /// The string is stored by reference. Since .NET strings are immutable, nothing done
        /// elsewhere can later change the stored text.
        /// </summary>
        [JsonIgnore]
        public string Partner_17_Ret_Earn
        {
            get { return _Partner_17_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_17_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_17_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_17_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner17RetEarn
		{
			get { return Partner_17_Ret_Earn; }
			set { Partner_17_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Assigning the value it already holds is not skipped, so the write still refreshes
		/// _Modified.
		/// </summary>
		[JsonIgnore]
		public long? Partner_18
		{
			get { return _Partner_18; }
            set
            {
                _Partner_18 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner18
		{
			get { return Partner_18; }
			set { Partner_18 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_18_Percent
		{
			get { return _Partner_18_Percent; }
            set
            {
                _Partner_18_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner18Percent
		{
			get { return Partner_18_Percent; }
			set { Partner_18_Percent = value; }
		}
        
		 
        /// <summary>
        /// Strings of exactly 15 characters are the longest accepted. For example,
        /// "ABCDEFGHIJKLMNO" is stored, and adding one more character throws.
        /// </summary>
        [JsonIgnore]
        public string Partner_18_Ret_Earn
        {
            get { return _Partner_18_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_18_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_18_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_18_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner18RetEarn
		{
			get { return Partner_18_Ret_Earn; }
			set { Partner_18_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// The getter returns the backing field directly, with no default substitution, so an unset
		/// or cleared value reads as null.
		/// </summary>
		[JsonIgnore]
		public long? Partner_19
		{
			get { return _Partner_19; }
            set
            {
                _Partner_19 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner19
		{
			get { return Partner_19; }
			set { Partner_19 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_19_Percent
		{
			get { return _Partner_19_Percent; }
            set
            {
                _Partner_19_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner19Percent
		{
			get { return Partner_19_Percent; }
			set { Partner_19_Percent = value; }
		}
        
		 
        /// <summary>
        /// The check runs on each write, not on reads, so the getter returns whatever the last
        /// accepted write stored.
        /// </summary>
        [JsonIgnore]
        public string Partner_19_Ret_Earn
        {
            get { return _Partner_19_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_19_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_19_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_19_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner19RetEarn
		{
			get { return Partner_19_Ret_Earn; }
			set { Partner_19_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Values written through Partner20 or Partner_20 are indistinguishable afterwards, since
		/// both end in this one setter.
		/// </summary>
		[JsonIgnore]
		public long? Partner_20
		{
			get { return _Partner_20; }
            set
            {
                _Partner_20 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner20
		{
			get { return Partner_20; }
			set { Partner_20 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_20_Percent
		{
			get { return _Partner_20_Percent; }
            set
            {
                _Partner_20_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner20Percent
		{
			get { return Partner_20_Percent; }
			set { Partner_20_Percent = value; }
		}
        
		 
        /// <summary>
        /// An ArgumentOutOfRangeException from here names Partner_20_Ret_Earn in both its ParamName
        /// and message, which points callers at the property that refused the value.
        /// </summary>
        [JsonIgnore]
        public string Partner_20_Ret_Earn
        {
            get { return _Partner_20_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_20_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_20_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_20_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner20RetEarn
		{
			get { return Partner_20_Ret_Earn; }
			set { Partner_20_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Any long? is accepted, including zero, so zero and null remain two different stored
		/// states.
		/// </summary>
		[JsonIgnore]
		public long? Partner_21
		{
			get { return _Partner_21; }
            set
            {
                _Partner_21 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner21
		{
			get { return Partner_21; }
			set { Partner_21 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_21_Percent
		{
			get { return _Partner_21_Percent; }
            set
            {
                _Partner_21_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner21Percent
		{
			get { return Partner_21_Percent; }
			set { Partner_21_Percent = value; }
		}
        
		 
        /// <summary>
        /// The limit is a plain character count with no normalisation. Two strings that look alike
        /// but use different Unicode forms may differ in length against the 15 limit.
        /// </summary>
        [JsonIgnore]
        public string Partner_21_Ret_Earn
        {
            get { return _Partner_21_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_21_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_21_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_21_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner21RetEarn
		{
			get { return Partner_21_Ret_Earn; }
			set { Partner_21_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Only the field and _Modified change. No other partner value is read or updated by this
		/// setter.
		/// </summary>
		[JsonIgnore]
		public long? Partner_22
		{
			get { return _Partner_22; }
            set
            {
                _Partner_22 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner22
		{
			get { return Partner_22; }
			set { Partner_22 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_22_Percent
		{
			get { return _Partner_22_Percent; }
            set
            {
                _Partner_22_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner22Percent
		{
			get { return Partner_22_Percent; }
			set { Partner_22_Percent = value; }
		}
        
		 
        /// <summary>
        /// Null skips the length test entirely and is stored, clearing any earlier text.
        /// </summary>
        [JsonIgnore]
        public string Partner_22_Ret_Earn
        {
            get { return _Partner_22_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_22_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_22_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_22_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner22RetEarn
		{
			get { return Partner_22_Ret_Earn; }
			set { Partner_22_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Like the other partner numbers, writes here are timestamped in UTC, so comparing
		/// _Modified across machines does not depend on their local time zones.
		/// </summary>
		[JsonIgnore]
		public long? Partner_23
		{
			get { return _Partner_23; }
            set
            {
                _Partner_23 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner23
		{
			get { return Partner_23; }
			set { Partner_23 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_23_Percent
		{
			get { return _Partner_23_Percent; }
            set
            {
                _Partner_23_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner23Percent
		{
			get { return Partner_23_Percent; }
			set { Partner_23_Percent = value; }
		}
        
		 
        /// <summary>
        /// Rejection happens before either assignment, so the property and _Modified stay
        /// consistent: a change of _Modified always follows a stored value.
        /// </summary>
        [JsonIgnore]
        public string Partner_23_Ret_Earn
        {
            get { return _Partner_23_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_23_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_23_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_23_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner23RetEarn
		{
			get { return Partner_23_Ret_Earn; }
			set { Partner_23_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Unchecked long?. Validation, if any is needed, must happen before assignment, since this
		/// setter stores every value.
		/// </summary>
		[JsonIgnore]
		public long? Partner_24
		{
			get { return _Partner_24; }
            set
            {
                _Partner_24 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner24
		{
			get { return Partner_24; }
			set { Partner_24 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_24_Percent
		{
			get { return _Partner_24_Percent; }
            set
            {
                _Partner_24_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner24Percent
		{
			get { return Partner_24_Percent; }
			set { Partner_24_Percent = value; }
		}
        
		 
        /// <summary>
        /// The 15-character cap is enforced here and nowhere else in this file. Writing the backing
        /// field directly would bypass both it and the _Modified stamp.
        /// </summary>
        [JsonIgnore]
        public string Partner_24_Ret_Earn
        {
            get { return _Partner_24_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_24_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_24_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_24_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner24RetEarn
		{
			get { return Partner_24_Ret_Earn; }
			set { Partner_24_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Writes made through Partner25 land here too, so both names share one value and one
		/// timestamp.
		/// </summary>
		[JsonIgnore]
		public long? Partner_25
		{
			get { return _Partner_25; }
            set
            {
                _Partner_25 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner25
		{
			get { return Partner_25; }
			set { Partner_25 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_25_Percent
		{
			get { return _Partner_25_Percent; }
            set
            {
                _Partner_25_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner25Percent
		{
			get { return Partner_25_Percent; }
			set { Partner_25_Percent = value; }
		}
        
		 
        /// <summary>
        /// Empty strings are stored as empty, not turned into null, so readers may see either for
        /// "no text".
        /// </summary>
        [JsonIgnore]
        public string Partner_25_Ret_Earn
        {
            get { return _Partner_25_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_25_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_25_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_25_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner25RetEarn
		{
			get { return Partner_25_Ret_Earn; }
			set { Partner_25_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Unchecked long?, with the same write-then-stamp order as the other setters.
		/// </summary>
		[JsonIgnore]
		public long? Partner_26
		{
			get { return _Partner_26; }
            set
            {
                _Partner_26 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner26
		{
			get { return Partner_26; }
			set { Partner_26 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_26_Percent
		{
			get { return _Partner_26_Percent; }
            set
            {
                _Partner_26_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner26Percent
		{
			get { return Partner_26_Percent; }
			set { Partner_26_Percent = value; }
		}
        
		 
        /// <summary>
        /// Example: a 10-character string is stored and stamps _Modified, while a 30-character one
        /// throws and changes nothing.
        /// </summary>
        [JsonIgnore]
        public string Partner_26_Ret_Earn
        {
            get { return _Partner_26_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_26_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_26_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_26_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner26RetEarn
		{
			get { return Partner_26_Ret_Earn; }
			set { Partner_26_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// No event or notification is raised on change. _Modified is the only trace a write
		/// leaves.
		/// </summary>
		[JsonIgnore]
		public long? Partner_27
		{
			get { return _Partner_27; }
            set
            {
                _Partner_27 = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public long?	Partner27
		{
			get { return Partner_27; }
			set { Partner_27 = value; }
		}
        
		 
		[JsonIgnore]
		public decimal? Partner_27_Percent
		{
			get { return _Partner_27_Percent; }
            set
            {
                _Partner_27_Percent = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public decimal?	Partner27Percent
		{
			get { return Partner_27_Percent; }
			set { Partner_27_Percent = value; }
		}
        
		 
        /// <summary>
        /// The same rules as every Ret_Earn in this file apply: null or 0 to 15 characters are
        /// stored, and anything longer throws before any state changes.
        /// </summary>
        [JsonIgnore]
        public string Partner_27_Ret_Earn
        {
            get { return _Partner_27_Ret_Earn; }
            set
            {
				
            	if( value != null && value.Length>15)
            	{
					throw new ArgumentOutOfRangeException("Partner_27_Ret_Earn", "Sage.SUDA.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_27_Ret_Earn.Length cannot be greater than 15.");
				}
				_Partner_27_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
		}
		public string	Partner27RetEarn
		{
			get { return Partner_27_Ret_Earn; }
			set { Partner_27_Ret_Earn = value; }
		}
        
		 
		/// <summary>
		/// Last value in this range. Like the other numbers, it has an underscore name marked
		/// [JsonIgnore] and stamps _Modified on each write.
		/// </summary>
		[JsonIgnore]
		public long? Partner_28
		{
			get { return _Partner_28; }
            set
            {
                // The value is stored before the stamp, so _Modified is updated only after the new
                // value is in place.
                _Partner_28 = value;
                _Modified = DateTime.UtcNow;
            }
		}
	}
}

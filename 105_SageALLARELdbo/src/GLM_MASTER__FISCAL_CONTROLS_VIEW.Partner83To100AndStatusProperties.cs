/*
 * Adds partner columns 83 through 100 to the partial GLM_MASTER__FISCAL_CONTROLS_VIEW record, plus
 * a status string and a nullable flag. Each partner number has three values: a nullable long, a
 * nullable decimal and a string capped at 15 characters. Every value sits behind a snake_case
 * property whose setter stores it in its backing field and then stamps _Modified with the current
 * UTC time. String setters first reject values that are too long. Newtonsoft.Json skips each
 * snake_case property, and a PascalCase twin forwards get and set to it, so every write runs the
 * same checks and timestamp whichever name is used.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using Sage.SQL;
    using Sage.PersistentStorage.Interfaces;

    public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// Newtonsoft.Json skips this property, so Partner83RetEarn is the only name for this value
        /// that JSON can use. Code inside the class should still write through this property rather
        /// than the field, so that the length rule and the timestamp apply.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_83_Ret_Earn
        {
            // The getter has no side effects and leaves _Modified alone, so reading a value never
            // marks the record as changed.
            get { return _Partner_83_Ret_Earn; }
            set
            {
                // Null passes because the && short-circuits, and an empty string passes too. Only
                // lengths above 15 fail, so "ABCDEFGHIJKLMNO" (15) is stored and
                // "ABCDEFGHIJKLMNOP" (16) throws. No trimming is done, so leading or trailing
                // spaces count toward the limit.
                if (value != null && value.Length > 15)
                {
                    // The throw happens before any assignment, so a rejected value leaves both
                    // _Partner_83_Ret_Earn and _Modified unchanged. The parameter name in the
                    // exception is the snake_case one, even when the caller used Partner83RetEarn.
                    throw new System.ArgumentOutOfRangeException("Partner_83_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_83_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_83_Ret_Earn = value;
                // The value is stored before the timestamp is taken, so _Modified moves only after
                // a successful write. The old value is never compared, so writing the same string
                // again still advances _Modified.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias has no state of its own. Anything written here is read back from
        /// Partner_83_Ret_Earn, and the reverse is also true.
        /// </summary>
        public string Partner83RetEarn
        {
            get { return Partner_83_Ret_Earn; }
            // Forwarding to the snake_case setter instead of the field keeps the 15-character
            // check and the _Modified stamp for callers of this name. If JSON is read into this
            // property, an over-long string throws here.
            set { Partner_83_Ret_Earn = value; }
        }

        /// <summary>
        /// A null here is stored as null, not turned into zero, so callers must treat "no value"
        /// and 0 as different states.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_84
        {
            get { return _Partner_84; }
            set
            {
                // This numeric setter checks nothing. Any long, including negatives, zero and
                // null, is stored, and then _Modified is stamped.
                _Partner_84 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_84, so setting Partner84 = 7 updates the same backing field and
        /// refreshes _Modified just like the snake_case name would.
        /// </summary>
        public long? Partner84
        {
            get { return Partner_84; }
            set { Partner_84 = value; }
        }

        /// <summary>
        /// A nullable decimal with no scale or range check in this setter. Values such as 0.125m,
        /// 150m or -5m are all stored exactly as given.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_84_Percent
        {
            get { return _Partner_84_Percent; }
            set
            {
                _Partner_84_Percent = value;
                // _Modified holds DateTime.UtcNow, which is a UTC time. Compare it only with other
                // UTC values, or convert local times first.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// A pass-through alias for Partner_84_Percent. It adds no rounding or checks, so the
        /// decimal round-trips unchanged.
        /// </summary>
        public decimal? Partner84Percent
        {
            get { return Partner_84_Percent; }
            set { Partner_84_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_84_Ret_Earn
        {
            get { return _Partner_84_Ret_Earn; }
            set
            {
                // string.Length counts UTF-16 code units, not visible characters. A 14-letter code
                // plus one emoji (two units) has length 16 and is rejected.
                if (value != null && value.Length > 15)
                {
                    // ArgumentOutOfRangeException is thrown for a length problem, so callers that
                    // catch ArgumentException also catch this case.
                    throw new System.ArgumentOutOfRangeException("Partner_84_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_84_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_84_Ret_Earn = value;
                // The stamp comes after the store, so a failed check above never moves _Modified.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Callers of this alias get the same 15-unit limit and the same exception as callers of
        /// Partner_84_Ret_Earn.
        /// </summary>
        public string Partner84RetEarn
        {
            get { return Partner_84_Ret_Earn; }
            set { Partner_84_Ret_Earn = value; }
        }

        /// <summary>
        /// Same pattern as Partner_84: only the PascalCase twin is visible to Newtonsoft.Json.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_85
        {
            get { return _Partner_85; }
            set
            {
                _Partner_85 = value;
                // Setting null counts as a change, so clearing the value also refreshes _Modified.
                _Modified = DateTime.UtcNow;
            }
        }

        public long? Partner85
        {
            get { return Partner_85; }
            set { Partner_85 = value; }
        }

        /// <summary>
        /// Stored with decimal precision. A value like 33.333333m keeps all its digits here, with
        /// no rounding.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_85_Percent
        {
            get { return _Partner_85_Percent; }
            set
            {
                _Partner_85_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Reads and writes go straight through to Partner_85_Percent, so either name gives the
        /// same value at any moment.
        /// </summary>
        public decimal? Partner85Percent
        {
            get { return Partner_85_Percent; }
            set { Partner_85_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_85_Ret_Earn
        {
            get { return _Partner_85_Ret_Earn; }
            set
            {
                // Boundary example: a 15-character value is accepted, and adding one more
                // character raises the exception with nothing stored.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_85_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_85_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_85_Ret_Earn = value;
                // Each successful write replaces _Modified, so after several sets only the time of
                // the last write remains.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias forwards to Partner_85_Ret_Earn, so the length check runs before anything is
        /// stored.
        /// </summary>
        public string Partner85RetEarn
        {
            get { return Partner_85_Ret_Earn; }
            set { Partner_85_Ret_Earn = value; }
        }

        /// <summary>
        /// Like the other numeric partner fields, this setter stores the value without validation
        /// and then stamps the time.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_86
        {
            get { return _Partner_86; }
            set
            {
                _Partner_86 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_86. It has no JSON attribute of its own.
        /// </summary>
        public long? Partner86
        {
            get { return Partner_86; }
            set { Partner_86 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_86_Percent
        {
            get { return _Partner_86_Percent; }
            set
            {
                // The order is store, then stamp, the same as every other setter here. Keep that
                // order if you add validation, so a rejected value never changes _Modified.
                _Partner_86_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwarding keeps a single backing field, _Partner_86_Percent, for both names.
        /// </summary>
        public decimal? Partner86Percent
        {
            get { return Partner_86_Percent; }
            set { Partner_86_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_86_Ret_Earn
        {
            get { return _Partner_86_Ret_Earn; }
            set
            {
                // Lengths 0 to 15 pass and null passes. Only 16 or more throws.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_86_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_86_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_86_Ret_Earn = value;
                // The timestamp is taken separately in each setter, so two fields set one after
                // another can get slightly different _Modified values. Only the later one is kept.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Setting through this alias raises the same exception, which names Partner_86_Ret_Earn.
        /// </summary>
        public string Partner86RetEarn
        {
            get { return Partner_86_Ret_Earn; }
            set { Partner_86_Ret_Earn = value; }
        }

        /// <summary>
        /// The Newtonsoft.Json skip covers both serialization and deserialization, so incoming JSON
        /// can fill this value only through Partner87.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_87
        {
            get { return _Partner_87; }
            set
            {
                _Partner_87 = value;
                // Any long is accepted, from long.MinValue to long.MaxValue, and null is accepted
                // too.
                _Modified = DateTime.UtcNow;
            }
        }

        public long? Partner87
        {
            get { return Partner_87; }
            set { Partner_87 = value; }
        }

        /// <summary>
        /// Nullable, so "not set" (null) and 0m are different stored states.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_87_Percent
        {
            get { return _Partner_87_Percent; }
            set
            {
                _Partner_87_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias adds no behaviour and simply routes to Partner_87_Percent.
        /// </summary>
        public decimal? Partner87Percent
        {
            get { return Partner_87_Percent; }
            set { Partner_87_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_87_Ret_Earn
        {
            get { return _Partner_87_Ret_Earn; }
            set
            {
                // The limit is checked on the raw string. "  X" has length 3, so the spaces count.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_87_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_87_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_87_Ret_Earn = value;
                // This runs only after a successful store, the same as the other setters.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwarding keeps the 15-unit rule for anyone using the PascalCase name.
        /// </summary>
        public string Partner87RetEarn
        {
            get { return Partner_87_Ret_Earn; }
            set { Partner_87_Ret_Earn = value; }
        }

        /// <summary>
        /// Same numeric pattern: no check, then store, then stamp.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_88
        {
            get { return _Partner_88; }
            set
            {
                _Partner_88 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias shares its backing field with Partner_88.
        /// </summary>
        public long? Partner88
        {
            get { return Partner_88; }
            set { Partner_88 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_88_Percent
        {
            get { return _Partner_88_Percent; }
            set
            {
                // A negative or very large decimal is kept exactly as given, because nothing here
                // limits its range.
                _Partner_88_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// A plain forwarding alias for Partner_88_Percent.
        /// </summary>
        public decimal? Partner88Percent
        {
            get { return Partner_88_Percent; }
            set { Partner_88_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_88_Ret_Earn
        {
            get { return _Partner_88_Ret_Earn; }
            set
            {
                // Example: a 20-character value fails here, _Partner_88_Ret_Earn keeps its
                // previous contents, and _Modified is not refreshed.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_88_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_88_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_88_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Callers of this alias see the same exception if the value is too long.
        /// </summary>
        public string Partner88RetEarn
        {
            get { return Partner_88_Ret_Earn; }
            set { Partner_88_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_89
        {
            get { return _Partner_89; }
            set
            {
                // The value is stored as is. This setter does no null-to-zero conversion.
                _Partner_89 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_89, so the _Modified stamp applies here too.
        /// </summary>
        public long? Partner89
        {
            get { return Partner_89; }
            set { Partner_89 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_89_Percent
        {
            get { return _Partner_89_Percent; }
            set
            {
                // Stored without rounding. The decimal keeps the scale it was given, so 5.0m and
                // 5.00m are both kept as written.
                _Partner_89_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The get and set both go through Partner_89_Percent.
        /// </summary>
        public decimal? Partner89Percent
        {
            get { return Partner_89_Percent; }
            set { Partner_89_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_89_Ret_Earn
        {
            get { return _Partner_89_Ret_Earn; }
            set
            {
                // Null is allowed and clears the stored value. Only non-null strings longer than
                // 15 are rejected.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_89_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_89_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_89_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writing here runs the length check in Partner_89_Ret_Earn.
        /// </summary>
        public string Partner89RetEarn
        {
            get { return Partner_89_Ret_Earn; }
            set { Partner_89_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_90
        {
            get { return _Partner_90; }
            set
            {
                // Nothing is validated for this nullable long. Zero and null are stored as
                // different values.
                _Partner_90 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias keeps no copy. It reads and writes _Partner_90 through Partner_90.
        /// </summary>
        public long? Partner90
        {
            get { return Partner_90; }
            set { Partner_90 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_90_Percent
        {
            get { return _Partner_90_Percent; }
            set
            {
                // Each write, even one that repeats the same value, stamps a new UTC time.
                _Partner_90_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_90_Percent with no conversion.
        /// </summary>
        public decimal? Partner90Percent
        {
            get { return Partner_90_Percent; }
            set { Partner_90_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_90_Ret_Earn
        {
            get { return _Partner_90_Ret_Earn; }
            set
            {
                // Boundary: a length of exactly 15 is allowed, because the test is strictly
                // greater than 15.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_90_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_90_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_90_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The PascalCase name for Partner_90_Ret_Earn. Its checks run through the forwarded
        /// setter.
        /// </summary>
        public string Partner90RetEarn
        {
            get { return Partner_90_Ret_Earn; }
            set { Partner_90_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_91
        {
            get { return _Partner_91; }
            set
            {
                // Stored directly, then the record's _Modified is refreshed.
                _Partner_91 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias goes through the same backing field and timestamp as Partner_91.
        /// </summary>
        public long? Partner91
        {
            get { return Partner_91; }
            set { Partner_91 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_91_Percent
        {
            get { return _Partner_91_Percent; }
            set
            {
                // No range check, so a value over 100 is stored as given.
                _Partner_91_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// A forwarding alias with no logic of its own.
        /// </summary>
        public decimal? Partner91Percent
        {
            get { return Partner_91_Percent; }
            set { Partner_91_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_91_Ret_Earn
        {
            get { return _Partner_91_Ret_Earn; }
            set
            {
                // Rejects only non-null strings longer than 15 code units.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_91_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_91_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_91_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Routing through Partner_91_Ret_Earn keeps the check in effect.
        /// </summary>
        public string Partner91RetEarn
        {
            get { return Partner_91_Ret_Earn; }
            set { Partner_91_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_92
        {
            get { return _Partner_92; }
            set
            {
                // Same as the other numeric partner setters: store, then stamp UTC.
                _Partner_92 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_92.
        /// </summary>
        public long? Partner92
        {
            get { return Partner_92; }
            set { Partner_92 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_92_Percent
        {
            get { return _Partner_92_Percent; }
            set
            {
                // A null write clears the percent and still refreshes _Modified.
                _Partner_92_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_92_Percent.
        /// </summary>
        public decimal? Partner92Percent
        {
            get { return Partner_92_Percent; }
            set { Partner_92_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_92_Ret_Earn
        {
            get { return _Partner_92_Ret_Earn; }
            set
            {
                // A 16-unit value throws here before anything is stored.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_92_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_92_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_92_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The PascalCase name shares the same limit and exception.
        /// </summary>
        public string Partner92RetEarn
        {
            get { return Partner_92_Ret_Earn; }
            set { Partner_92_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_93
        {
            get { return _Partner_93; }
            set
            {
                // Any long, or null, is stored without a check.
                _Partner_93 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_93.
        /// </summary>
        public long? Partner93
        {
            get { return Partner_93; }
            set { Partner_93 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_93_Percent
        {
            get { return _Partner_93_Percent; }
            set
            {
                // The decimal is kept exactly as given, with no rounding.
                _Partner_93_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_93_Percent.
        /// </summary>
        public decimal? Partner93Percent
        {
            get { return Partner_93_Percent; }
            set { Partner_93_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_93_Ret_Earn
        {
            get { return _Partner_93_Ret_Earn; }
            set
            {
                // Null and strings up to 15 units are accepted.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_93_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_93_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_93_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias also run the 15-unit check.
        /// </summary>
        public string Partner93RetEarn
        {
            get { return Partner_93_Ret_Earn; }
            set { Partner_93_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_94
        {
            get { return _Partner_94; }
            set
            {
                // No validation, followed by the UTC stamp.
                _Partner_94 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_94.
        /// </summary>
        public long? Partner94
        {
            get { return Partner_94; }
            set { Partner_94 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_94_Percent
        {
            get { return _Partner_94_Percent; }
            set
            {
                // Stored unchanged, then _Modified is updated.
                _Partner_94_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_94_Percent.
        /// </summary>
        public decimal? Partner94Percent
        {
            get { return Partner_94_Percent; }
            set { Partner_94_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_94_Ret_Earn
        {
            get { return _Partner_94_Ret_Earn; }
            set
            {
                // Over-long input throws and leaves the old value in place.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_94_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_94_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_94_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_94_Ret_Earn.
        /// </summary>
        public string Partner94RetEarn
        {
            get { return Partner_94_Ret_Earn; }
            set { Partner_94_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_95
        {
            get { return _Partner_95; }
            set
            {
                // Stored as given, with null kept as null.
                _Partner_95 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_95.
        /// </summary>
        public long? Partner95
        {
            get { return Partner_95; }
            set { Partner_95 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_95_Percent
        {
            get { return _Partner_95_Percent; }
            set
            {
                // Any decimal or null is accepted.
                _Partner_95_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_95_Percent.
        /// </summary>
        public decimal? Partner95Percent
        {
            get { return Partner_95_Percent; }
            set { Partner_95_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_95_Ret_Earn
        {
            get { return _Partner_95_Ret_Earn; }
            set
            {
                // Lengths above 15 are rejected before any assignment.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_95_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_95_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_95_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_95_Ret_Earn.
        /// </summary>
        public string Partner95RetEarn
        {
            get { return Partner_95_Ret_Earn; }
            set { Partner_95_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_96
        {
            get { return _Partner_96; }
            set
            {
                // Stored without a check, then stamped.
                _Partner_96 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_96.
        /// </summary>
        public long? Partner96
        {
            get { return Partner_96; }
            set { Partner_96 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_96_Percent
        {
            get { return _Partner_96_Percent; }
            set
            {
                // No rounding or range limit is applied here.
                _Partner_96_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_96_Percent.
        /// </summary>
        public decimal? Partner96Percent
        {
            get { return Partner_96_Percent; }
            set { Partner_96_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_96_Ret_Earn
        {
            get { return _Partner_96_Ret_Earn; }
            set
            {
                // The 15-unit limit is the same as on every partner string.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_96_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_96_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_96_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_96_Ret_Earn.
        /// </summary>
        public string Partner96RetEarn
        {
            get { return Partner_96_Ret_Earn; }
            set { Partner_96_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_97
        {
            get { return _Partner_97; }
            set
            {
                // Stored without a check, then stamped.
                _Partner_97 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_97.
        /// </summary>
        public long? Partner97
        {
            get { return Partner_97; }
            set { Partner_97 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_97_Percent
        {
            get { return _Partner_97_Percent; }
            set
            {
                // Stored as given, then stamped.
                _Partner_97_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_97_Percent.
        /// </summary>
        public decimal? Partner97Percent
        {
            get { return Partner_97_Percent; }
            set { Partner_97_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_97_Ret_Earn
        {
            get { return _Partner_97_Ret_Earn; }
            set
            {
                // Null passes; 16 or more units throw.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_97_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_97_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_97_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_97_Ret_Earn.
        /// </summary>
        public string Partner97RetEarn
        {
            get { return Partner_97_Ret_Earn; }
            set { Partner_97_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_98
        {
            get { return _Partner_98; }
            set
            {
                // Stored without a check, then stamped.
                _Partner_98 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_98.
        /// </summary>
        public long? Partner98
        {
            get { return Partner_98; }
            set { Partner_98 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_98_Percent
        {
            get { return _Partner_98_Percent; }
            set
            {
                // Stored as given, then stamped.
                _Partner_98_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_98_Percent.
        /// </summary>
        public decimal? Partner98Percent
        {
            get { return Partner_98_Percent; }
            set { Partner_98_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_98_Ret_Earn
        {
            get { return _Partner_98_Ret_Earn; }
            set
            {
                // Over-long values throw before assignment.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_98_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_98_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_98_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_98_Ret_Earn.
        /// </summary>
        public string Partner98RetEarn
        {
            get { return Partner_98_Ret_Earn; }
            set { Partner_98_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_99
        {
            get { return _Partner_99; }
            set
            {
                // Stored without a check, then stamped.
                _Partner_99 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_99.
        /// </summary>
        public long? Partner99
        {
            get { return Partner_99; }
            set { Partner_99 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_99_Percent
        {
            get { return _Partner_99_Percent; }
            set
            {
                // Stored as given, then stamped.
                _Partner_99_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_99_Percent.
        /// </summary>
        public decimal? Partner99Percent
        {
            get { return Partner_99_Percent; }
            set { Partner_99_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_99_Ret_Earn
        {
            get { return _Partner_99_Ret_Earn; }
            set
            {
                // 15 units is the largest length accepted.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_99_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_99_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_99_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_99_Ret_Earn.
        /// </summary>
        public string Partner99RetEarn
        {
            get { return Partner_99_Ret_Earn; }
            set { Partner_99_Ret_Earn = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public long? Partner_100
        {
            get { return _Partner_100; }
            set
            {
                // The last partner number in this part. It is stored without validation and then
                // stamped.
                _Partner_100 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_100.
        /// </summary>
        public long? Partner100
        {
            get { return Partner_100; }
            set { Partner_100 = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public decimal? Partner_100_Percent
        {
            get { return _Partner_100_Percent; }
            set
            {
                // Stored as given, then stamped.
                _Partner_100_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_100_Percent.
        /// </summary>
        public decimal? Partner100Percent
        {
            get { return Partner_100_Percent; }
            set { Partner_100_Percent = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string Partner_100_Ret_Earn
        {
            get { return _Partner_100_Ret_Earn; }
            set
            {
                // The same 15-unit rule as every other partner string.
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Partner_100_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_100_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_100_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Writes through this alias run the same check as Partner_100_Ret_Earn.
        /// </summary>
        public string Partner100RetEarn
        {
            get { return Partner_100_Ret_Earn; }
            set { Partner_100_Ret_Earn = value; }
        }

        /// <summary>
        /// Hidden from Newtonsoft.Json like the partner fields. DPProcessStatus is the JSON-visible
        /// twin.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string DP_Process_Status
        {
            get { return _DP_Process_Status; }
            set
            {
                // This limit is 25, not the 15 used by the partner strings. A 25-character status
                // is stored, and a 26-character one throws with nothing changed.
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException("DP_Process_Status", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.DP_Process_Status.Length cannot be greater than 25.");
                }
                _DP_Process_Status = value;
                // The stamp happens only after the status passes the check and has been stored.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwarding keeps the 25-unit limit for callers of this name.
        /// </summary>
        public string DPProcessStatus
        {
            get { return DP_Process_Status; }
            set { DP_Process_Status = value; }
        }

        /// <summary>
        /// A three-state flag: true, false and null are all distinct stored values.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public bool? GL_RS_Enabled
        {
            get { return _GL_RS_Enabled; }
            set
            {
                // No check is done, so setting false, or null, still counts as a change and
                // refreshes _Modified.
                _GL_RS_Enabled = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for GL_RS_Enabled. Reading it never changes _Modified, and writing it always
        /// stamps the time.
        /// </summary>
        public bool? GLRSEnabled
        {
            get { return GL_RS_Enabled; }
            set { GL_RS_Enabled = value; }
        }
    }
}

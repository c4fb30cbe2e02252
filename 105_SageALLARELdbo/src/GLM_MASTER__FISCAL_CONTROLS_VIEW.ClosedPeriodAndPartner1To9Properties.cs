/*
 * Holds part of one record's columns: Period_End_N__Future dates for N from 4 to 13,
 * Period_N_Closed flags for N from 1 to 26, and for partners 1 to 9 a Partner_N number and a
 * Partner_N_Percent, plus a Partner_N_Ret_Earn text of at most 15 characters for partners 1 to 8.
 * Each column appears under two names. The underscore-named property owns the storage and is
 * hidden from Json.NET. The PascalCase alias has no attribute and forwards to it. Every write
 * through either name reaches the underscore setter, which stores the value and then stamps
 * _Modified with the current UTC time, even when the value has not changed.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Newtonsoft.Json;
    
    public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// JsonIgnore makes Json.NET skip this name both when writing and when reading. The column
        /// therefore reaches JSON only through PeriodEnd4Future, and the two names cannot hold
        /// different values because both end at one field.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_4__Future
        {
            get
            {
                // The getter does no conversion or defaulting, so an unset date comes back as null
                // rather than DateTime.MinValue.
                return _Period_End_4__Future;
            }

            set
            {
                // The date is stored exactly as given, and its DateTimeKind is not changed. Only
                // the timestamp on the next line is forced to UTC, so the two values may sit in
                // different kinds.
                _Period_End_4__Future = value;
                // Runs on every call with no old-versus-new comparison. Assigning the date already
                // held, or assigning null to clear it, still moves _Modified to the time of this
                // call.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Has no JsonIgnore, so by default Json.NET writes and reads this column under this name.
        /// It reads through Period_End_4__Future rather than the field, so any change to that
        /// getter is seen here too.
        /// </summary>
        public Nullable<DateTime> PeriodEnd4Future
        {
            get
            {
                return Period_End_4__Future;
            }

            set
            {
                // Assigning through the property rather than the field is what makes writes here,
                // including those made by Json.NET while it fills an object, update _Modified.
                Period_End_4__Future = value;
            }
        }
        
        /// <summary>
        /// Follows the same storage-plus-timestamp pattern as period end 4. JSON sees this column
        /// only as PeriodEnd5Future.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_5__Future
        {
            get
            {
                return _Period_End_5__Future;
            }

            set
            {
                // Null is accepted and stored. There is no ordering check against periods 4 or 6,
                // so a date earlier than the previous period's end is stored as given.
                _Period_End_5__Future = value;
                // Example: two assignments of the same date a second apart leave the field as it
                // was after the first, but _Modified ends at the second call's time.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// This alias adds no validation of its own. Whatever it receives goes unchanged into
        /// Period_End_5__Future.
        /// </summary>
        public Nullable<DateTime> PeriodEnd5Future
        {
            get
            {
                return Period_End_5__Future;
            }

            set
            {
                Period_End_5__Future = value;
            }
        }
        
        /// <summary>
        /// Hidden from Json.NET in the same way as the other underscore names. Code that builds a
        /// record field by field can use either name and get the same effect.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_6__Future
        {
            get
            {
                return _Period_End_6__Future;
            }

            set
            {
                // The store comes before the stamp, and neither step can throw for a
                // Nullable<DateTime>. A call therefore never leaves the date changed with the
                // timestamp unmoved, or the reverse.
                _Period_End_6__Future = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// JSON exposure for period end 6 goes through this alias.
        /// </summary>
        public Nullable<DateTime> PeriodEnd6Future
        {
            get
            {
                return Period_End_6__Future;
            }

            set
            {
                Period_End_6__Future = value;
            }
        }
        
        /// <summary>
        /// Same pattern for period end 7. The setter accepts any DateTime value, including MinValue
        /// and MaxValue, as well as null.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_7__Future
        {
            get
            {
                return _Period_End_7__Future;
            }

            set
            {
                _Period_End_7__Future = value;
                // The timestamp is taken from DateTime.UtcNow at each call, so several setters run
                // in sequence may each leave a slightly different _Modified. Only the last one
                // remains.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Reads back exactly what Period_End_7__Future holds. Null round-trips as null.
        /// </summary>
        public Nullable<DateTime> PeriodEnd7Future
        {
            get
            {
                return Period_End_7__Future;
            }

            set
            {
                Period_End_7__Future = value;
            }
        }
        
        /// <summary>
        /// Storage and timestamp for period end 8. The pattern is the same as for the dates above.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_8__Future
        {
            get
            {
                return _Period_End_8__Future;
            }

            set
            {
                _Period_End_8__Future = value;
                // Because _Modified is shared by every column in the record, this line overwrites
                // any stamp left by an earlier write to a different column.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period end 8. It forwards both ways.
        /// </summary>
        public Nullable<DateTime> PeriodEnd8Future
        {
            get
            {
                return Period_End_8__Future;
            }

            set
            {
                Period_End_8__Future = value;
            }
        }
        
        /// <summary>
        /// Period end 9 follows the same rules: nullable, unchecked and hidden from JSON under this
        /// name.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_9__Future
        {
            get
            {
                return _Period_End_9__Future;
            }

            set
            {
                // Stores without bounds or ordering checks against the neighbouring periods.
                _Period_End_9__Future = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The name Json.NET uses for period end 9 by default.
        /// </summary>
        public Nullable<DateTime> PeriodEnd9Future
        {
            get
            {
                return Period_End_9__Future;
            }

            set
            {
                Period_End_9__Future = value;
            }
        }
        
        /// <summary>
        /// Period end 10. The value is held as Nullable&lt;DateTime&gt;, so HasValue distinguishes
        /// "not set" from a real date.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_10__Future
        {
            get
            {
                return _Period_End_10__Future;
            }

            set
            {
                // Clearing the date by assigning null still counts as a change for _Modified.
                _Period_End_10__Future = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Period_End_10__Future, so the timestamp moves on every write here as well.
        /// </summary>
        public Nullable<DateTime> PeriodEnd10Future
        {
            get
            {
                return Period_End_10__Future;
            }

            set
            {
                Period_End_10__Future = value;
            }
        }
        
        /// <summary>
        /// Period end 11, using the same storage-plus-stamp pattern.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_11__Future
        {
            get
            {
                return _Period_End_11__Future;
            }

            set
            {
                _Period_End_11__Future = value;
                // No guard stops the stamp from moving when the assigned value equals the stored
                // one.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// JSON-facing alias for period end 11.
        /// </summary>
        public Nullable<DateTime> PeriodEnd11Future
        {
            get
            {
                return Period_End_11__Future;
            }

            set
            {
                Period_End_11__Future = value;
            }
        }
        
        /// <summary>
        /// Period end 12 follows the same rules as the other Period_End properties.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_12__Future
        {
            get
            {
                return _Period_End_12__Future;
            }

            set
            {
                // The value passes through untouched. Time zone and DateTimeKind are left as the
                // caller supplied them.
                _Period_End_12__Future = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period end 12. It adds no checks of its own.
        /// </summary>
        public Nullable<DateTime> PeriodEnd12Future
        {
            get
            {
                return Period_End_12__Future;
            }

            set
            {
                Period_End_12__Future = value;
            }
        }
        
        /// <summary>
        /// Period end 13 is the last of the dated columns on this record. The dates run from 4 to
        /// 13, and closed flags follow.
        /// </summary>
        [JsonIgnore()]
        public Nullable<DateTime> Period_End_13__Future
        {
            get
            {
                return _Period_End_13__Future;
            }

            set
            {
                _Period_End_13__Future = value;
                // Every setter in this record writes the same _Modified field, so the stamp
                // records only when the latest change happened, not which column changed.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The name JSON uses for period end 13.
        /// </summary>
        public Nullable<DateTime> PeriodEnd13Future
        {
            get
            {
                return Period_End_13__Future;
            }

            set
            {
                Period_End_13__Future = value;
            }
        }
        
        /// <summary>
        /// A three-state flag: true, false or null. Null is stored as null and is not turned into
        /// false. Code that needs a plain bool must pick a default, for example with
        /// GetValueOrDefault(), which yields false.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_1_Closed
        {
            get
            {
                return _Period_1_Closed;
            }

            set
            {
                // There is no link between this flag and any Period_End date. Marking period 1
                // closed does not check or change a date.
                _Period_1_Closed = value;
                // Toggling true then false marks the record modified twice, and only the second
                // time remains.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Has no JsonIgnore, so Json.NET reads and writes period 1's flag under this name. Writes
        /// still go through Period_1_Closed and stamp _Modified.
        /// </summary>
        public Nullable<bool> Period1Closed
        {
            get
            {
                return Period_1_Closed;
            }

            set
            {
                // Forwarding to the property, not the field, keeps the timestamp rule for callers
                // that use this name.
                Period_1_Closed = value;
            }
        }
        
        /// <summary>
        /// Flag for period 2, with the same three states and the same timestamp behaviour as period
        /// 1.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_2_Closed
        {
            get
            {
                return _Period_2_Closed;
            }

            set
            {
                // Flags are independent of each other. Closing period 2 does not require period 1
                // to be closed.
                _Period_2_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// JSON-facing alias for period 2's flag.
        /// </summary>
        public Nullable<bool> Period2Closed
        {
            get
            {
                return Period_2_Closed;
            }

            set
            {
                Period_2_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 3's flag follows the same pattern.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_3_Closed
        {
            get
            {
                return _Period_3_Closed;
            }

            set
            {
                _Period_3_Closed = value;
                // The stamp moves even when null is assigned over null.
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards both ways to Period_3_Closed.
        /// </summary>
        public Nullable<bool> Period3Closed
        {
            get
            {
                return Period_3_Closed;
            }

            set
            {
                Period_3_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 4's flag, hidden from Json.NET under this name.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_4_Closed
        {
            get
            {
                return _Period_4_Closed;
            }

            set
            {
                _Period_4_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// JSON reads and writes period 4's flag through this alias.
        /// </summary>
        public Nullable<bool> Period4Closed
        {
            get
            {
                return Period_4_Closed;
            }

            set
            {
                Period_4_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 5's flag. Null, true and false are all accepted without checks.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_5_Closed
        {
            get
            {
                return _Period_5_Closed;
            }

            set
            {
                _Period_5_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period 5.
        /// </summary>
        public Nullable<bool> Period5Closed
        {
            get
            {
                return Period_5_Closed;
            }

            set
            {
                Period_5_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 6's flag, using the same storage-plus-stamp pattern.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_6_Closed
        {
            get
            {
                return _Period_6_Closed;
            }

            set
            {
                _Period_6_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period 6. It has no extra logic.
        /// </summary>
        public Nullable<bool> Period6Closed
        {
            get
            {
                return Period_6_Closed;
            }

            set
            {
                Period_6_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 7's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_7_Closed
        {
            get
            {
                return _Period_7_Closed;
            }

            set
            {
                _Period_7_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The name JSON uses for period 7's flag.
        /// </summary>
        public Nullable<bool> Period7Closed
        {
            get
            {
                return Period_7_Closed;
            }

            set
            {
                Period_7_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 8's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_8_Closed
        {
            get
            {
                return _Period_8_Closed;
            }

            set
            {
                _Period_8_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period 8.
        /// </summary>
        public Nullable<bool> Period8Closed
        {
            get
            {
                return Period_8_Closed;
            }

            set
            {
                Period_8_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 9's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_9_Closed
        {
            get
            {
                return _Period_9_Closed;
            }

            set
            {
                _Period_9_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period 9. It forwards to Period_9_Closed.
        /// </summary>
        public Nullable<bool> Period9Closed
        {
            get
            {
                return Period_9_Closed;
            }

            set
            {
                Period_9_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 10's flag. The flags run up to 26, well past the last dated period, 13. Nothing
        /// here ties a flag index to a date column.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_10_Closed
        {
            get
            {
                return _Period_10_Closed;
            }

            set
            {
                _Period_10_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for period 10.
        /// </summary>
        public Nullable<bool> Period10Closed
        {
            get
            {
                return Period_10_Closed;
            }

            set
            {
                Period_10_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 11's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_11_Closed
        {
            get
            {
                return _Period_11_Closed;
            }

            set
            {
                _Period_11_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period11Closed
        {
            get
            {
                return Period_11_Closed;
            }

            set
            {
                Period_11_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 12's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_12_Closed
        {
            get
            {
                return _Period_12_Closed;
            }

            set
            {
                _Period_12_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period12Closed
        {
            get
            {
                return Period_12_Closed;
            }

            set
            {
                Period_12_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 13's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_13_Closed
        {
            get
            {
                return _Period_13_Closed;
            }

            set
            {
                _Period_13_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period13Closed
        {
            get
            {
                return Period_13_Closed;
            }

            set
            {
                Period_13_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 14's flag, the first flag with no Period_End column of the same number on this
        /// record.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_14_Closed
        {
            get
            {
                return _Period_14_Closed;
            }

            set
            {
                _Period_14_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period14Closed
        {
            get
            {
                return Period_14_Closed;
            }

            set
            {
                Period_14_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 15's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_15_Closed
        {
            get
            {
                return _Period_15_Closed;
            }

            set
            {
                _Period_15_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period15Closed
        {
            get
            {
                return Period_15_Closed;
            }

            set
            {
                Period_15_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 16's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_16_Closed
        {
            get
            {
                return _Period_16_Closed;
            }

            set
            {
                _Period_16_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period16Closed
        {
            get
            {
                return Period_16_Closed;
            }

            set
            {
                Period_16_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 17's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_17_Closed
        {
            get
            {
                return _Period_17_Closed;
            }

            set
            {
                _Period_17_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period17Closed
        {
            get
            {
                return Period_17_Closed;
            }

            set
            {
                Period_17_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 18's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_18_Closed
        {
            get
            {
                return _Period_18_Closed;
            }

            set
            {
                _Period_18_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period18Closed
        {
            get
            {
                return Period_18_Closed;
            }

            set
            {
                Period_18_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 19's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_19_Closed
        {
            get
            {
                return _Period_19_Closed;
            }

            set
            {
                _Period_19_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period19Closed
        {
            get
            {
                return Period_19_Closed;
            }

            set
            {
                Period_19_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 20's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_20_Closed
        {
            get
            {
                return _Period_20_Closed;
            }

            set
            {
                _Period_20_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period20Closed
        {
            get
            {
                return Period_20_Closed;
            }

            set
            {
                Period_20_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 21's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_21_Closed
        {
            get
            {
                return _Period_21_Closed;
            }

            set
            {
                _Period_21_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period21Closed
        {
            get
            {
                return Period_21_Closed;
            }

            set
            {
                Period_21_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 22's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_22_Closed
        {
            get
            {
                return _Period_22_Closed;
            }

            set
            {
                _Period_22_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period22Closed
        {
            get
            {
                return Period_22_Closed;
            }

            set
            {
                Period_22_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 23's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_23_Closed
        {
            get
            {
                return _Period_23_Closed;
            }

            set
            {
                _Period_23_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period23Closed
        {
            get
            {
                return Period_23_Closed;
            }

            set
            {
                Period_23_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 24's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_24_Closed
        {
            get
            {
                return _Period_24_Closed;
            }

            set
            {
                _Period_24_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period24Closed
        {
            get
            {
                return Period_24_Closed;
            }

            set
            {
                Period_24_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 25's flag.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_25_Closed
        {
            get
            {
                return _Period_25_Closed;
            }

            set
            {
                _Period_25_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<bool> Period25Closed
        {
            get
            {
                return Period_25_Closed;
            }

            set
            {
                Period_25_Closed = value;
            }
        }
        
        /// <summary>
        /// Period 26's flag is the last closed flag. A 27th flag would need its own pair of
        /// properties in this same shape.
        /// </summary>
        [JsonIgnore()]
        public Nullable<bool> Period_26_Closed
        {
            get
            {
                return _Period_26_Closed;
            }

            set
            {
                _Period_26_Closed = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// JSON-facing alias for period 26.
        /// </summary>
        public Nullable<bool> Period26Closed
        {
            get
            {
                return Period_26_Closed;
            }

            set
            {
                Period_26_Closed = value;
            }
        }
        
        /// <summary>
        /// Partner_1 is a nullable long with no range check. Zero, negative numbers and null are
        /// all stored as given.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_1
        {
            get
            {
                return _Partner_1;
            }

            set
            {
                // The value is stored without looking up or checking anything else on the record,
                // such as Partner_1_Percent.
                _Partner_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias through which Json.NET sees Partner_1. Writes go through Partner_1 and so stamp
        /// _Modified.
        /// </summary>
        public Nullable<long> Partner1
        {
            get
            {
                return Partner_1;
            }

            set
            {
                Partner_1 = value;
            }
        }
        
        /// <summary>
        /// A nullable decimal stored as given, without bounds. For example, 150 or -5 is accepted,
        /// and nothing here checks that the partner percents add up to any total.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_1_Percent
        {
            get
            {
                return _Partner_1_Percent;
            }

            set
            {
                // The decimal keeps the scale it was given. Assigning 25.00 and then 25 stores
                // different scales but equal values, and both writes stamp _Modified.
                _Partner_1_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_1_Percent used by JSON.
        /// </summary>
        public Nullable<decimal> Partner1Percent
        {
            get
            {
                return Partner_1_Percent;
            }

            set
            {
                Partner_1_Percent = value;
            }
        }
        
        /// <summary>
        /// The only kind of column on this record whose setter can reject a value.
        /// </summary>
        [JsonIgnore()]
        public string Partner_1_Ret_Earn
        {
            get
            {
                return _Partner_1_Ret_Earn;
            }

            set
            {
                // The length is checked before anything is assigned. On a throw, both the field
                // and _Modified keep their old values. Null and the empty string pass. A
                // 15-character string passes, and a 16-character one throws. String.Length counts
                // UTF-16 code units, so a character outside the Basic Multilingual Plane uses two
                // of the 15.
                if ((value != null)
                            && (value.Length > 15))
                {
                    // The exception names Partner_1_Ret_Earn even when the call came through
                    // Partner1RetEarn, because the alias forwards here.
                    throw new ArgumentOutOfRangeException("Partner_1_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_1_Ret_Earn.Length cannot be greater than 15.");
                }
                // Reached only after the length check passes. Leading or trailing spaces are kept
                // and count toward the 15.
                _Partner_1_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The alias has no check of its own but inherits the 15-character limit by forwarding. A
        /// JSON value longer than that for this name makes the setter throw while Json.NET fills
        /// the object.
        /// </summary>
        public string Partner1RetEarn
        {
            get
            {
                return Partner_1_Ret_Earn;
            }

            set
            {
                Partner_1_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 2 repeats partner 1's shape: a number, a percent and a length-limited Ret_Earn
        /// text.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_2
        {
            get
            {
                return _Partner_2;
            }

            set
            {
                _Partner_2 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner2
        {
            get
            {
                return Partner_2;
            }

            set
            {
                Partner_2 = value;
            }
        }
        
        /// <summary>
        /// Stored without bounds, like every Partner_N_Percent here.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_2_Percent
        {
            get
            {
                return _Partner_2_Percent;
            }

            set
            {
                _Partner_2_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner2Percent
        {
            get
            {
                return Partner_2_Percent;
            }

            set
            {
                Partner_2_Percent = value;
            }
        }
        
        /// <summary>
        /// Same 15-character limit as partner 1. The limit is written separately in each setter, so
        /// changing it for one partner leaves the others as they are.
        /// </summary>
        [JsonIgnore()]
        public string Partner_2_Ret_Earn
        {
            get
            {
                return _Partner_2_Ret_Earn;
            }

            set
            {
                // The null check comes first, so a null value never reaches value.Length.
                if ((value != null)
                            && (value.Length > 15))
                {
                    throw new ArgumentOutOfRangeException("Partner_2_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_2_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_2_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Forwards to Partner_2_Ret_Earn, so the length rule and the timestamp apply here too.
        /// </summary>
        public string Partner2RetEarn
        {
            get
            {
                return Partner_2_Ret_Earn;
            }

            set
            {
                Partner_2_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 3's number.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_3
        {
            get
            {
                return _Partner_3;
            }

            set
            {
                _Partner_3 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner3
        {
            get
            {
                return Partner_3;
            }

            set
            {
                Partner_3 = value;
            }
        }
        
        /// <summary>
        /// Partner 3's percent.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_3_Percent
        {
            get
            {
                return _Partner_3_Percent;
            }

            set
            {
                _Partner_3_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner3Percent
        {
            get
            {
                return Partner_3_Percent;
            }

            set
            {
                Partner_3_Percent = value;
            }
        }
        
        /// <summary>
        /// Partner 3's Ret_Earn text, limited to 15 characters in the same way.
        /// </summary>
        [JsonIgnore()]
        public string Partner_3_Ret_Earn
        {
            get
            {
                return _Partner_3_Ret_Earn;
            }

            set
            {
                if ((value != null)
                            && (value.Length > 15))
                {
                    // Throwing leaves the record exactly as it was before the call.
                    throw new ArgumentOutOfRangeException("Partner_3_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_3_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_3_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Partner3RetEarn
        {
            get
            {
                return Partner_3_Ret_Earn;
            }

            set
            {
                Partner_3_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 4's number.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_4
        {
            get
            {
                return _Partner_4;
            }

            set
            {
                _Partner_4 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner4
        {
            get
            {
                return Partner_4;
            }

            set
            {
                Partner_4 = value;
            }
        }
        
        /// <summary>
        /// Partner 4's percent.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_4_Percent
        {
            get
            {
                return _Partner_4_Percent;
            }

            set
            {
                _Partner_4_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner4Percent
        {
            get
            {
                return Partner_4_Percent;
            }

            set
            {
                Partner_4_Percent = value;
            }
        }
        
        /// <summary>
        /// Partner 4's Ret_Earn text, limited to 15 characters.
        /// </summary>
        [JsonIgnore()]
        public string Partner_4_Ret_Earn
        {
            get
            {
                return _Partner_4_Ret_Earn;
            }

            set
            {
                if ((value != null)
                            && (value.Length > 15))
                {
                    throw new ArgumentOutOfRangeException("Partner_4_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_4_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_4_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Partner4RetEarn
        {
            get
            {
                return Partner_4_Ret_Earn;
            }

            set
            {
                Partner_4_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 5's number.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_5
        {
            get
            {
                return _Partner_5;
            }

            set
            {
                _Partner_5 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner5
        {
            get
            {
                return Partner_5;
            }

            set
            {
                Partner_5 = value;
            }
        }
        
        /// <summary>
        /// Partner 5's percent.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_5_Percent
        {
            get
            {
                return _Partner_5_Percent;
            }

            set
            {
                _Partner_5_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner5Percent
        {
            get
            {
                return Partner_5_Percent;
            }

            set
            {
                Partner_5_Percent = value;
            }
        }
        
        /// <summary>
        /// Partner 5's Ret_Earn text. Checking the length here means an oversized value fails when
        /// it is assigned, not later.
        /// </summary>
        [JsonIgnore()]
        public string Partner_5_Ret_Earn
        {
            get
            {
                return _Partner_5_Ret_Earn;
            }

            set
            {
                if ((value != null)
                            && (value.Length > 15))
                {
                    throw new ArgumentOutOfRangeException("Partner_5_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_5_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_5_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Partner5RetEarn
        {
            get
            {
                return Partner_5_Ret_Earn;
            }

            set
            {
                Partner_5_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 6's number.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_6
        {
            get
            {
                return _Partner_6;
            }

            set
            {
                _Partner_6 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner6
        {
            get
            {
                return Partner_6;
            }

            set
            {
                Partner_6 = value;
            }
        }
        
        /// <summary>
        /// Partner 6's percent.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_6_Percent
        {
            get
            {
                return _Partner_6_Percent;
            }

            set
            {
                _Partner_6_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner6Percent
        {
            get
            {
                return Partner_6_Percent;
            }

            set
            {
                Partner_6_Percent = value;
            }
        }
        
        /// <summary>
        /// Partner 6's Ret_Earn text, limited to 15 characters.
        /// </summary>
        [JsonIgnore()]
        public string Partner_6_Ret_Earn
        {
            get
            {
                return _Partner_6_Ret_Earn;
            }

            set
            {
                if ((value != null)
                            && (value.Length > 15))
                {
                    throw new ArgumentOutOfRangeException("Partner_6_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_6_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_6_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Partner6RetEarn
        {
            get
            {
                return Partner_6_Ret_Earn;
            }

            set
            {
                Partner_6_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 7's number.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_7
        {
            get
            {
                return _Partner_7;
            }

            set
            {
                _Partner_7 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner7
        {
            get
            {
                return Partner_7;
            }

            set
            {
                Partner_7 = value;
            }
        }
        
        /// <summary>
        /// Partner 7's percent.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_7_Percent
        {
            get
            {
                return _Partner_7_Percent;
            }

            set
            {
                _Partner_7_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner7Percent
        {
            get
            {
                return Partner_7_Percent;
            }

            set
            {
                Partner_7_Percent = value;
            }
        }
        
        /// <summary>
        /// Partner 7's Ret_Earn text, limited to 15 characters.
        /// </summary>
        [JsonIgnore()]
        public string Partner_7_Ret_Earn
        {
            get
            {
                return _Partner_7_Ret_Earn;
            }

            set
            {
                if ((value != null)
                            && (value.Length > 15))
                {
                    throw new ArgumentOutOfRangeException("Partner_7_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_7_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_7_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Partner7RetEarn
        {
            get
            {
                return Partner_7_Ret_Earn;
            }

            set
            {
                Partner_7_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 8's number.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_8
        {
            get
            {
                return _Partner_8;
            }

            set
            {
                _Partner_8 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner8
        {
            get
            {
                return Partner_8;
            }

            set
            {
                Partner_8 = value;
            }
        }
        
        /// <summary>
        /// Partner 8's percent.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_8_Percent
        {
            get
            {
                return _Partner_8_Percent;
            }

            set
            {
                _Partner_8_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<decimal> Partner8Percent
        {
            get
            {
                return Partner_8_Percent;
            }

            set
            {
                Partner_8_Percent = value;
            }
        }
        
        /// <summary>
        /// Partner 8's Ret_Earn text, the last length-checked column on this record.
        /// </summary>
        [JsonIgnore()]
        public string Partner_8_Ret_Earn
        {
            get
            {
                return _Partner_8_Ret_Earn;
            }

            set
            {
                if ((value != null)
                            && (value.Length > 15))
                {
                    throw new ArgumentOutOfRangeException("Partner_8_Ret_Earn", "Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW.Partner_8_Ret_Earn.Length cannot be greater than 15.");
                }
                _Partner_8_Ret_Earn = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Partner8RetEarn
        {
            get
            {
                return Partner_8_Ret_Earn;
            }

            set
            {
                Partner_8_Ret_Earn = value;
            }
        }
        
        /// <summary>
        /// Partner 9's number has the same nullable, unchecked storage as partners 1 to 8.
        /// </summary>
        [JsonIgnore()]
        public Nullable<long> Partner_9
        {
            get
            {
                return _Partner_9;
            }

            set
            {
                _Partner_9 = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public Nullable<long> Partner9
        {
            get
            {
                return Partner_9;
            }

            set
            {
                Partner_9 = value;
            }
        }
        
        /// <summary>
        /// Partner 9's percent, stored without bounds.
        /// </summary>
        [JsonIgnore()]
        public Nullable<decimal> Partner_9_Percent
        {
            get
            {
                return _Partner_9_Percent;
            }

            set
            {
                _Partner_9_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Alias for Partner_9_Percent. Like every alias in this class, it forwards both ways and
        /// leaves checks and timestamping to the underscore property.
        /// </summary>
        public Nullable<decimal> Partner9Percent
        {
            get
            {
                return Partner_9_Percent;
            }

            set
            {
                Partner_9_Percent = value;
            }
        }
    }
}

/*
 * Holds one group of nullable flags for this partial record class, one pair of properties per
 * column. The underscore-named property of each pair reads and writes its backing field, and every
 * write also stamps _Modified with the current UTC time. The pair's name without underscores
 * forwards to it. The underscore forms carry JsonIgnore, so under Newtonsoft.Json's default
 * opt-out member handling each flag is written and read only under the forwarding name. Because
 * forwarding goes through the stamping setter, a write through either name refreshes _Modified,
 * including writes made while deserializing. Reads have no side effects, and nothing here requires
 * the properties to be set in any order.
 */
using System;
using Sage.SQL;
using System.CodeDom.Compiler;
using System.Data.SqlTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Converters;
using Sage.PersistentStorage.Interfaces;
namespace Sage.ALLAREL.dbo
{
    public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : GuidRecord, IPOCOCommon
    {
  
        /// <summary>
        /// This alias stores nothing itself: reads and writes pass straight through to
        /// CCur_Period_Credit_Act. It is the JSON-visible name for that column, formed by dropping
        /// the underscores, like every other pair below.
        /// </summary>
        public bool? CCurPeriodCreditAct { get => CCur_Period_Credit_Act; set => this.CCur_Period_Credit_Act = value; }
 
        /// <summary>
        /// JsonIgnore keeps the underscore name out of JSON so the same flag is not written under
        /// two keys. If it were removed, the output would carry both CPrior_1_Credit_Activity and
        /// CPrior1CreditActivity with the same value, and on reading, whichever key came later
        /// would win.
        /// </summary>
        [JsonIgnore]
        public bool? CPrior_1_Credit_Activity
        {
            // The getter returns the backing field unchanged. Null stays distinct from false in
            // both directions, so callers must treat the three states separately.
            get => this._CPrior_1_Credit_Activity;
            // The value is stored first, then _Modified is set to DateTime.UtcNow. There is no
            // equality check, so assigning true over an existing true still moves the timestamp.
            // _Modified therefore records the last write, not the last actual change.
            set { this._CPrior_1_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Worked example: setting CPrior1CreditActivity to true at time T calls the
        /// CPrior_1_Credit_Activity setter. That setter stores true in _CPrior_1_Credit_Activity
        /// and sets _Modified to T in UTC. Serializing then yields "CPrior1CreditActivity": true
        /// and no key for the underscore name.
        /// </summary>
        public bool? CPrior1CreditActivity { get => CPrior_1_Credit_Activity; set => this.CPrior_1_Credit_Activity = value; }
 
        /// <summary>
        /// Prior-period credit flags run from 1 to 12 with an identical shape; only the backing
        /// field differs. A setter pointed at a neighbouring field would compile and silently cross
        /// two columns, so check the digit in each field name when editing.
        /// </summary>
        [JsonIgnore]
        public bool? CPrior_2_Credit_Activity
        {
            get => this._CPrior_2_Credit_Activity;
            set { this._CPrior_2_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// The alias setter assigns the property, not _CPrior_2_Credit_Activity directly. Writing
        /// the field from here would store the value but skip the _Modified stamp.
        /// </summary>
        public bool? CPrior2CreditActivity { get => CPrior_2_Credit_Activity; set => this.CPrior_2_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_3_Credit_Activity
        {
            get => this._CPrior_3_Credit_Activity;
            // _Modified is one timestamp shared by every setter in the class. After several writes
            // it holds only the time of the latest one and cannot tell which flag changed.
            set { this._CPrior_3_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CPrior3CreditActivity { get => CPrior_3_Credit_Activity; set => this.CPrior_3_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_4_Credit_Activity
        {
            get => this._CPrior_4_Credit_Activity;
            set { this._CPrior_4_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Deserialization calls this public setter, so loading a record from JSON stamps _Modified
        /// with the load time rather than preserving any earlier value.
        /// </summary>
        public bool? CPrior4CreditActivity { get => CPrior_4_Credit_Activity; set => this.CPrior_4_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_5_Credit_Activity
        {
            get => this._CPrior_5_Credit_Activity;
            set { this._CPrior_5_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Null is a legal value here. Assigning null still stamps _Modified, exactly as true or
        /// false would.
        /// </summary>
        public bool? CPrior5CreditActivity { get => CPrior_5_Credit_Activity; set => this.CPrior_5_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_6_Credit_Activity
        {
            get => this._CPrior_6_Credit_Activity;
            set { this._CPrior_6_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CPrior6CreditActivity { get => CPrior_6_Credit_Activity; set => this.CPrior_6_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_7_Credit_Activity
        {
            get => this._CPrior_7_Credit_Activity;
            // DateTime.UtcNow is independent of the machine's local time zone. Compare _Modified
            // only against other UTC values, or an offset of several hours will appear.
            set { this._CPrior_7_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CPrior7CreditActivity { get => CPrior_7_Credit_Activity; set => this.CPrior_7_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_8_Credit_Activity
        {
            get => this._CPrior_8_Credit_Activity;
            set { this._CPrior_8_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// The aliases have no attributes, so the JSON key is exactly the property name; renaming
        /// an alias changes the serialized shape of the record.
        /// </summary>
        public bool? CPrior8CreditActivity { get => CPrior_8_Credit_Activity; set => this.CPrior_8_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_9_Credit_Activity
        {
            get => this._CPrior_9_Credit_Activity;
            set { this._CPrior_9_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CPrior9CreditActivity { get => CPrior_9_Credit_Activity; set => this.CPrior_9_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_10_Credit_Activity
        {
            get => this._CPrior_10_Credit_Activity;
            set { this._CPrior_10_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Two-digit indexes follow the same mechanical rule: CPrior_10_Credit_Activity becomes
        /// CPrior10CreditActivity, with the digits kept together.
        /// </summary>
        public bool? CPrior10CreditActivity { get => CPrior_10_Credit_Activity; set => this.CPrior_10_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_11_Credit_Activity
        {
            get => this._CPrior_11_Credit_Activity;
            set { this._CPrior_11_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CPrior11CreditActivity { get => CPrior_11_Credit_Activity; set => this.CPrior_11_Credit_Activity = value; }
 
        [JsonIgnore]
        public bool? CPrior_12_Credit_Activity
        {
            get => this._CPrior_12_Credit_Activity;
            set { this._CPrior_12_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Last of the twelve prior-period aliases. The year-ago series below starts separately
        /// rather than continuing this numbering.
        /// </summary>
        public bool? CPrior12CreditActivity { get => CPrior_12_Credit_Activity; set => this.CPrior_12_Credit_Activity = value; }
 
        /// <summary>
        /// CCredit_1_Year_Ago opens a second run: one year-ago flag followed by
        /// CCredit_1_Yr_N_Per_Ago for N from 1 to 12, each wrapped the same way.
        /// </summary>
        [JsonIgnore]
        public bool? CCredit_1_Year_Ago
        {
            get => this._CCredit_1_Year_Ago;
            set { this._CCredit_1_Year_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Dropping underscores turns CCredit_1_Year_Ago into CCredit1YearAgo, which is the only
        /// name under which this flag reaches JSON.
        /// </summary>
        public bool? CCredit1YearAgo { get => CCredit_1_Year_Ago; set => this.CCredit_1_Year_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_1_Per_Ago
        {
            get => this._CCredit_1_Yr_1_Per_Ago;
            set { this._CCredit_1_Yr_1_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// In CCredit1Yr1PerAgo both digits survive, so the year count and the period count remain
        /// readable in the JSON key.
        /// </summary>
        public bool? CCredit1Yr1PerAgo { get => CCredit_1_Yr_1_Per_Ago; set => this.CCredit_1_Yr_1_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_2_Per_Ago
        {
            get => this._CCredit_1_Yr_2_Per_Ago;
            set { this._CCredit_1_Yr_2_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr2PerAgo { get => CCredit_1_Yr_2_Per_Ago; set => this.CCredit_1_Yr_2_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_3_Per_Ago
        {
            get => this._CCredit_1_Yr_3_Per_Ago;
            set { this._CCredit_1_Yr_3_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr3PerAgo { get => CCredit_1_Yr_3_Per_Ago; set => this.CCredit_1_Yr_3_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_4_Per_Ago
        {
            get => this._CCredit_1_Yr_4_Per_Ago;
            // Each setter touches only its own backing field and _Modified. Setting one year-ago
            // flag never changes the others.
            set { this._CCredit_1_Yr_4_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr4PerAgo { get => CCredit_1_Yr_4_Per_Ago; set => this.CCredit_1_Yr_4_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_5_Per_Ago
        {
            get => this._CCredit_1_Yr_5_Per_Ago;
            set { this._CCredit_1_Yr_5_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr5PerAgo { get => CCredit_1_Yr_5_Per_Ago; set => this.CCredit_1_Yr_5_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_6_Per_Ago
        {
            get => this._CCredit_1_Yr_6_Per_Ago;
            set { this._CCredit_1_Yr_6_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Reads of the alias never touch _Modified; only assignments do, whichever of the pair's
        /// two names is used.
        /// </summary>
        public bool? CCredit1Yr6PerAgo { get => CCredit_1_Yr_6_Per_Ago; set => this.CCredit_1_Yr_6_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_7_Per_Ago
        {
            get => this._CCredit_1_Yr_7_Per_Ago;
            set { this._CCredit_1_Yr_7_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr7PerAgo { get => CCredit_1_Yr_7_Per_Ago; set => this.CCredit_1_Yr_7_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_8_Per_Ago
        {
            get => this._CCredit_1_Yr_8_Per_Ago;
            set { this._CCredit_1_Yr_8_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr8PerAgo { get => CCredit_1_Yr_8_Per_Ago; set => this.CCredit_1_Yr_8_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_9_Per_Ago
        {
            get => this._CCredit_1_Yr_9_Per_Ago;
            set { this._CCredit_1_Yr_9_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr9PerAgo { get => CCredit_1_Yr_9_Per_Ago; set => this.CCredit_1_Yr_9_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_10_Per_Ago
        {
            get => this._CCredit_1_Yr_10_Per_Ago;
            set { this._CCredit_1_Yr_10_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// For N of 10 and above the key reads CCredit1Yr10PerAgo, which stays distinct from
        /// CCredit1Yr1PerAgo because the whole index is kept.
        /// </summary>
        public bool? CCredit1Yr10PerAgo { get => CCredit_1_Yr_10_Per_Ago; set => this.CCredit_1_Yr_10_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_11_Per_Ago
        {
            get => this._CCredit_1_Yr_11_Per_Ago;
            set { this._CCredit_1_Yr_11_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCredit1Yr11PerAgo { get => CCredit_1_Yr_11_Per_Ago; set => this.CCredit_1_Yr_11_Per_Ago = value; }
 
        [JsonIgnore]
        public bool? CCredit_1_Yr_12_Per_Ago
        {
            get => this._CCredit_1_Yr_12_Per_Ago;
            set { this._CCredit_1_Yr_12_Per_Ago = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Last entry of the year-ago run, paired exactly like the twelve before it.
        /// </summary>
        public bool? CCredit1Yr12PerAgo { get => CCredit_1_Yr_12_Per_Ago; set => this.CCredit_1_Yr_12_Per_Ago = value; }
 
        /// <summary>
        /// The quarter-to-date group has three independent flags. No code links them, so setting
        /// CQTD_Debit_Activity or CQTD_Credit_Activity leaves CQTD_Activity as it was.
        /// </summary>
        [JsonIgnore]
        public bool? CQTD_Activity
        {
            get => this._CQTD_Activity;
            set { this._CQTD_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// The JSON key is CQTDActivity: the capitals of QTD run straight into the next word once
        /// the underscore is removed.
        /// </summary>
        public bool? CQTDActivity { get => CQTD_Activity; set => this.CQTD_Activity = value; }
 
        [JsonIgnore]
        public bool? CQTD_Debit_Activity
        {
            get => this._CQTD_Debit_Activity;
            set { this._CQTD_Debit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CQTDDebitActivity { get => CQTD_Debit_Activity; set => this.CQTD_Debit_Activity = value; }
 
        [JsonIgnore]
        public bool? CQTD_Credit_Activity
        {
            get => this._CQTD_Credit_Activity;
            // The stamp happens even if this flag is set as part of a batch, so a loop over all
            // three QTD flags leaves _Modified at the time of the last assignment.
            set { this._CQTD_Credit_Activity = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CQTDCreditActivity { get => CQTD_Credit_Activity; set => this.CQTD_Credit_Activity = value; }
 
        /// <summary>
        /// The budget flags (current, last period, quarter-to-date and year-to-date) are four
        /// separate columns with the same get, set and stamp behaviour as the activity flags above.
        /// </summary>
        [JsonIgnore]
        public bool? CCurrent_Budget
        {
            get => this._CCurrent_Budget;
            set { this._CCurrent_Budget = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CCurrentBudget { get => CCurrent_Budget; set => this.CCurrent_Budget = value; }
 
        [JsonIgnore]
        public bool? CLast_Period_Budget
        {
            get => this._CLast_Period_Budget;
            set { this._CLast_Period_Budget = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// The alias keeps the underscore property as the single place that writes the backing
        /// field; keep any new logic in that setter so both names share it.
        /// </summary>
        public bool? CLastPeriodBudget { get => CLast_Period_Budget; set => this.CLast_Period_Budget = value; }
 
        [JsonIgnore]
        public bool? CQTD_Budget
        {
            get => this._CQTD_Budget;
            set { this._CQTD_Budget = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? CQTDBudget { get => CQTD_Budget; set => this.CQTD_Budget = value; }
 
        [JsonIgnore]
        public bool? CYTD_Budget
        {
            get => this._CYTD_Budget;
            set { this._CYTD_Budget = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// CYTDBudget is the JSON-visible form of CYTD_Budget; the underscore name stays hidden by
        /// its JsonIgnore.
        /// </summary>
        public bool? CYTDBudget { get => CYTD_Budget; set => this.CYTD_Budget = value; }
 
        /// <summary>
        /// Plain period flags follow, numbered Period_1 through Period_13 — thirteen pairs, one
        /// more than the twelve prior-period credit flags above.
        /// </summary>
        [JsonIgnore]
        public bool? Period_1
        {
            get => this._Period_1;
            set { this._Period_1 = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Period1 forwards to Period_1. A Period_1 key in incoming JSON is not bound, because
        /// JsonIgnore hides that name from deserialization as well as serialization.
        /// </summary>
        public bool? Period1 { get => Period_1; set => this.Period_1 = value; }
 
        [JsonIgnore]
        public bool? Period_2
        {
            get => this._Period_2;
            set { this._Period_2 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period2 { get => Period_2; set => this.Period_2 = value; }
 
        [JsonIgnore]
        public bool? Period_3
        {
            get => this._Period_3;
            set { this._Period_3 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period3 { get => Period_3; set => this.Period_3 = value; }
 
        [JsonIgnore]
        public bool? Period_4
        {
            get => this._Period_4;
            set { this._Period_4 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period4 { get => Period_4; set => this.Period_4 = value; }
 
        [JsonIgnore]
        public bool? Period_5
        {
            get => this._Period_5;
            // Like every setter here, this one stores the value without range or consistency
            // checks against the other period flags.
            set { this._Period_5 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period5 { get => Period_5; set => this.Period_5 = value; }
 
        [JsonIgnore]
        public bool? Period_6
        {
            get => this._Period_6;
            set { this._Period_6 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period6 { get => Period_6; set => this.Period_6 = value; }
 
        [JsonIgnore]
        public bool? Period_7
        {
            get => this._Period_7;
            set { this._Period_7 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period7 { get => Period_7; set => this.Period_7 = value; }
 
        [JsonIgnore]
        public bool? Period_8
        {
            get => this._Period_8;
            set { this._Period_8 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period8 { get => Period_8; set => this.Period_8 = value; }
 
        [JsonIgnore]
        public bool? Period_9
        {
            get => this._Period_9;
            set { this._Period_9 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period9 { get => Period_9; set => this.Period_9 = value; }
 
        [JsonIgnore]
        public bool? Period_10
        {
            get => this._Period_10;
            set { this._Period_10 = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Period10 keeps both digits, so it does not collide with Period1 in JSON.
        /// </summary>
        public bool? Period10 { get => Period_10; set => this.Period_10 = value; }
 
        [JsonIgnore]
        public bool? Period_11
        {
            get => this._Period_11;
            set { this._Period_11 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period11 { get => Period_11; set => this.Period_11 = value; }
 
        [JsonIgnore]
        public bool? Period_12
        {
            get => this._Period_12;
            set { this._Period_12 = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period12 { get => Period_12; set => this.Period_12 = value; }
 
        [JsonIgnore]
        public bool? Period_13
        {
            get => this._Period_13;
            set { this._Period_13 = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Period13 is the last plain period alias; the forecast series restarts its numbering at
        /// 1.
        /// </summary>
        public bool? Period13 { get => Period_13; set => this.Period_13 = value; }
 
        /// <summary>
        /// Forecast flags mirror the plain period series one-for-one, Period_1_Forecast through
        /// Period_13_Forecast. Each has its own backing field, and none is derived from its plain
        /// counterpart.
        /// </summary>
        [JsonIgnore]
        public bool? Period_1_Forecast
        {
            get => this._Period_1_Forecast;
            set { this._Period_1_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Period1Forecast and Period1 are independent. Setting one leaves the other unchanged,
        /// though both move the shared _Modified.
        /// </summary>
        public bool? Period1Forecast { get => Period_1_Forecast; set => this.Period_1_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_2_Forecast
        {
            get => this._Period_2_Forecast;
            set { this._Period_2_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period2Forecast { get => Period_2_Forecast; set => this.Period_2_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_3_Forecast
        {
            get => this._Period_3_Forecast;
            set { this._Period_3_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period3Forecast { get => Period_3_Forecast; set => this.Period_3_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_4_Forecast
        {
            get => this._Period_4_Forecast;
            set { this._Period_4_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period4Forecast { get => Period_4_Forecast; set => this.Period_4_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_5_Forecast
        {
            get => this._Period_5_Forecast;
            set { this._Period_5_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period5Forecast { get => Period_5_Forecast; set => this.Period_5_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_6_Forecast
        {
            get => this._Period_6_Forecast;
            set { this._Period_6_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period6Forecast { get => Period_6_Forecast; set => this.Period_6_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_7_Forecast
        {
            get => this._Period_7_Forecast;
            set { this._Period_7_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Writing through the alias goes alias setter, then underscore setter, then backing field,
        /// then the timestamp; there is no other path to the field from outside the class.
        /// </summary>
        public bool? Period7Forecast { get => Period_7_Forecast; set => this.Period_7_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_8_Forecast
        {
            get => this._Period_8_Forecast;
            set { this._Period_8_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period8Forecast { get => Period_8_Forecast; set => this.Period_8_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_9_Forecast
        {
            get => this._Period_9_Forecast;
            set { this._Period_9_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period9Forecast { get => Period_9_Forecast; set => this.Period_9_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_10_Forecast
        {
            get => this._Period_10_Forecast;
            set { this._Period_10_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period10Forecast { get => Period_10_Forecast; set => this.Period_10_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_11_Forecast
        {
            get => this._Period_11_Forecast;
            set { this._Period_11_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period11Forecast { get => Period_11_Forecast; set => this.Period_11_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_12_Forecast
        {
            get => this._Period_12_Forecast;
            set { this._Period_12_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period12Forecast { get => Period_12_Forecast; set => this.Period_12_Forecast = value; }
 
        [JsonIgnore]
        public bool? Period_13_Forecast
        {
            get => this._Period_13_Forecast;
            set { this._Period_13_Forecast = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Last forecast alias, giving thirteen forecast pairs in total.
        /// </summary>
        public bool? Period13Forecast { get => Period_13_Forecast; set => this.Period_13_Forecast = value; }
 
        /// <summary>
        /// The cash series uses the same get, set and stamp pattern under Period_N_Cash names, with
        /// its own backing field for each index.
        /// </summary>
        [JsonIgnore]
        public bool? Period_1_Cash
        {
            get => this._Period_1_Cash;
            set { this._Period_1_Cash = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period1Cash { get => Period_1_Cash; set => this.Period_1_Cash = value; }
 
        [JsonIgnore]
        public bool? Period_2_Cash
        {
            get => this._Period_2_Cash;
            set { this._Period_2_Cash = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Period2Cash is the JSON key; Period_2_Cash is ignored by the serializer in both
        /// directions.
        /// </summary>
        public bool? Period2Cash { get => Period_2_Cash; set => this.Period_2_Cash = value; }
 
        [JsonIgnore]
        public bool? Period_3_Cash
        {
            get => this._Period_3_Cash;
            set { this._Period_3_Cash = value; this._Modified = DateTime.UtcNow; }
        }

        public bool? Period3Cash { get => Period_3_Cash; set => this.Period_3_Cash = value; }
 
        [JsonIgnore]
        public bool? Period_4_Cash
        {
            get => this._Period_4_Cash;
            set { this._Period_4_Cash = value; this._Modified = DateTime.UtcNow; }
        }

        /// <summary>
        /// Last pair in this part of the class. A new column added here needs both a JsonIgnore
        /// underscore property that stamps _Modified and a forwarding alias, or it will either
        /// escape JSON or skip the timestamp.
        /// </summary>
        public bool? Period4Cash { get => Period_4_Cash; set => this.Period_4_Cash = value; }

    }
}

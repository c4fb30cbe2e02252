/*
 * GLPrefixData is the plain field layout behind GLPrefix: a value-type record with no methods or
 * logic, whose fields each back one property of the outer class. The fields are internal, so code
 * outside this assembly could name the type but cannot read or write its fields, and must use
 * GLPrefix's notifying properties instead. The fields are grouped by meaning here, unlike the
 * property order in GLPrefix. Copying an instance copies every field at once, which is what
 * GLPrefix.Clone depends on.
 */
namespace VelreLor.AccountingCore.Entities
{
    public partial class GLPrefix
    {
		/// <summary>
		/// A struct rather than a class, so one assignment duplicates all the state. The cost is
		/// size: with hundreds of fields, every copy, including passing it by value or returning it
		/// from a property, copies all of them, and a change made to such a copy leaves the
		/// original untouched.
		/// </summary>
		public struct GLPrefixData
		{
			/// <summary>
			/// Backs the PrimaryKey override; as a reference field it defaults to null.
			/// </summary>
			internal string PrimaryKey;
			/// <summary>
			/// Shared by Description and CompanyDescription; there is no separate
			/// CompanyDescription field.
			/// </summary>
			internal string Description;
			internal short FiscalEntityLevel;
			/// <summary>
			/// The address fields are all strings that default to null and are written one at a
			/// time through their own properties.
			/// </summary>
			internal string Address1;
			internal string Address2;
			internal string City;
			internal string State;
			internal string ZIPCode;
			internal short DPProcessStatus;
			internal string AlternateA;
			internal string AlternateB;
			internal string AlternateBO;
			internal string AlternateC;
			internal string PhoneNumber;
			internal string IntercompanyPayable;
			internal string IntercompanyReceivable;
			internal string SecurityID;
			/// <summary>
			/// PeriodEndingDate, PeriodCode and FiscalEndingDate sit together here, but each is
			/// written separately through its own property, and none is derived from another.
			/// </summary>
			internal System.DateTime? PeriodEndingDate;
			internal byte PeriodCode;
			internal System.DateTime? FiscalEndingDate;
			internal string APBank;
			internal string Approval;
			internal string FederalID;
			internal bool ForeignEntity;
			/// <summary>
			/// Also reached through the obsolete ABN property; there is no ABN field.
			/// </summary>
			internal string AustralianBusinessNumber;
			internal short BalanceSheetLevel;
			internal short PropertyControl;
			/// <summary>
			/// Held only as a flag; none of the slot-13 fields below depends on it.
			/// </summary>
			internal bool Using13Periods;
			/// <summary>
			/// Nullable DateTime fields start with no value, so a default struct holds no dates at
			/// all in this block.
			/// </summary>
			internal System.DateTime? FiscalYrBegin2YrsAgo;
			/// <summary>
			/// The 2YrsAgo group: thirteen dates in slot order from 1 to 13, so the digits before
			/// the suffix give the slot number, as in PeriodEnd102YrsAgo for slot 10.
			/// </summary>
			internal System.DateTime? PeriodEnd12YrsAgo;
			internal System.DateTime? PeriodEnd22YrsAgo;
			internal System.DateTime? PeriodEnd32YrsAgo;
			internal System.DateTime? PeriodEnd42YrsAgo;
			internal System.DateTime? PeriodEnd52YrsAgo;
			internal System.DateTime? PeriodEnd62YrsAgo;
			internal System.DateTime? PeriodEnd72YrsAgo;
			internal System.DateTime? PeriodEnd82YrsAgo;
			internal System.DateTime? PeriodEnd92YrsAgo;
			internal System.DateTime? PeriodEnd102YrsAgo;
			internal System.DateTime? PeriodEnd112YrsAgo;
			internal System.DateTime? PeriodEnd122YrsAgo;
			internal System.DateTime? PeriodEnd132YrsAgo;
			/// <summary>
			/// The 1YrAgo group, in the same thirteen-slot order; PeriodEnd11YrAgo here is slot 1
			/// and PeriodEnd111YrAgo is slot 11.
			/// </summary>
			internal System.DateTime? PeriodEnd11YrAgo;
			internal System.DateTime? PeriodEnd21YrAgo;
			internal System.DateTime? PeriodEnd31YrAgo;
			internal System.DateTime? PeriodEnd41YrAgo;
			internal System.DateTime? PeriodEnd51YrAgo;
			internal System.DateTime? PeriodEnd61YrAgo;
			internal System.DateTime? PeriodEnd71YrAgo;
			internal System.DateTime? PeriodEnd81YrAgo;
			internal System.DateTime? PeriodEnd91YrAgo;
			internal System.DateTime? PeriodEnd101YrAgo;
			internal System.DateTime? PeriodEnd111YrAgo;
			internal System.DateTime? PeriodEnd121YrAgo;
			internal System.DateTime? PeriodEnd131YrAgo;
			/// <summary>
			/// The Current group, slots 1 to 13 in order.
			/// </summary>
			internal System.DateTime? PeriodEnd1Current;
			internal System.DateTime? PeriodEnd2Current;
			internal System.DateTime? PeriodEnd3Current;
			internal System.DateTime? PeriodEnd4Current;
			internal System.DateTime? PeriodEnd5Current;
			internal System.DateTime? PeriodEnd6Current;
			internal System.DateTime? PeriodEnd7Current;
			internal System.DateTime? PeriodEnd8Current;
			internal System.DateTime? PeriodEnd9Current;
			internal System.DateTime? PeriodEnd10Current;
			internal System.DateTime? PeriodEnd11Current;
			internal System.DateTime? PeriodEnd12Current;
			internal System.DateTime? PeriodEnd13Current;
			/// <summary>
			/// The Future group, slots 1 to 13; it completes four groups of thirteen, fifty-two
			/// dates in all.
			/// </summary>
			internal System.DateTime? PeriodEnd1Future;
			internal System.DateTime? PeriodEnd2Future;
			internal System.DateTime? PeriodEnd3Future;
			internal System.DateTime? PeriodEnd4Future;
			internal System.DateTime? PeriodEnd5Future;
			internal System.DateTime? PeriodEnd6Future;
			internal System.DateTime? PeriodEnd7Future;
			internal System.DateTime? PeriodEnd8Future;
			internal System.DateTime? PeriodEnd9Future;
			internal System.DateTime? PeriodEnd10Future;
			internal System.DateTime? PeriodEnd11Future;
			internal System.DateTime? PeriodEnd12Future;
			internal System.DateTime? PeriodEnd13Future;
			/// <summary>
			/// Twenty-six closed flags, twice the thirteen period-end slots in each group; all are
			/// false in a default struct.
			/// </summary>
			internal bool Period1Closed;
			internal bool Period2Closed;
			internal bool Period3Closed;
			internal bool Period4Closed;
			internal bool Period5Closed;
			internal bool Period6Closed;
			internal bool Period7Closed;
			internal bool Period8Closed;
			internal bool Period9Closed;
			internal bool Period10Closed;
			internal bool Period11Closed;
			internal bool Period12Closed;
			internal bool Period13Closed;
			internal bool Period14Closed;
			internal bool Period15Closed;
			internal bool Period16Closed;
			internal bool Period17Closed;
			internal bool Period18Closed;
			internal bool Period19Closed;
			internal bool Period20Closed;
			internal bool Period21Closed;
			internal bool Period22Closed;
			internal bool Period23Closed;
			internal bool Period24Closed;
			internal bool Period25Closed;
			internal bool Period26Closed;
			/// <summary>
			/// The partner triplets in numeric order: an id, a percentage and a string for each
			/// slot from one to one hundred. In a default struct every id is 0, every percentage is
			/// 0.0 and every string is null.
			/// </summary>
			internal uint Partner1;
			internal double Partner1Percent;
			internal string Partner1RetEarn;
			internal uint Partner2;
			internal double Partner2Percent;
			internal string Partner2RetEarn;
			internal uint Partner3;
			internal double Partner3Percent;
			internal string Partner3RetEarn;
			internal uint Partner4;
			internal double Partner4Percent;
			internal string Partner4RetEarn;
			internal uint Partner5;
			internal double Partner5Percent;
			internal string Partner5RetEarn;
			internal uint Partner6;
			internal double Partner6Percent;
			internal string Partner6RetEarn;
			internal uint Partner7;
			internal double Partner7Percent;
			internal string Partner7RetEarn;
			internal uint Partner8;
			internal double Partner8Percent;
			internal string Partner8RetEarn;
			internal uint Partner9;
			internal double Partner9Percent;
			internal string Partner9RetEarn;
			internal uint Partner10;
			internal double Partner10Percent;
			internal string Partner10RetEarn;
			internal uint Partner11;
			internal double Partner11Percent;
			internal string Partner11RetEarn;
			internal uint Partner12;
			internal double Partner12Percent;
			internal string Partner12RetEarn;
			internal uint Partner13;
			internal double Partner13Percent;
			internal string Partner13RetEarn;
			internal uint Partner14;
			internal double Partner14Percent;
			internal string Partner14RetEarn;
			internal uint Partner15;
			internal double Partner15Percent;
			internal string Partner15RetEarn;
			internal uint Partner16;
			internal double Partner16Percent;
			internal string Partner16RetEarn;
			internal uint Partner17;
			internal double Partner17Percent;
			internal string Partner17RetEarn;
			internal uint Partner18;
			internal double Partner18Percent;
			internal string Partner18RetEarn;
			internal uint Partner19;
			internal double Partner19Percent;
			internal string Partner19RetEarn;
			internal uint Partner20;
			internal double Partner20Percent;
			internal string Partner20RetEarn;
			internal uint Partner21;
			internal double Partner21Percent;
			internal string Partner21RetEarn;
			internal uint Partner22;
			internal double Partner22Percent;
			internal string Partner22RetEarn;
			internal uint Partner23;
			internal double Partner23Percent;
			internal string Partner23RetEarn;
			internal uint Partner24;
			internal double Partner24Percent;
			internal string Partner24RetEarn;
			internal uint Partner25;
			internal double Partner25Percent;
			internal string Partner25RetEarn;
			internal uint Partner26;
			internal double Partner26Percent;
			internal string Partner26RetEarn;
			internal uint Partner27;
			internal double Partner27Percent;
			internal string Partner27RetEarn;
			internal uint Partner28;
			internal double Partner28Percent;
			internal string Partner28RetEarn;
			internal uint Partner29;
			internal double Partner29Percent;
			internal string Partner29RetEarn;
			internal uint Partner30;
			internal double Partner30Percent;
			internal string Partner30RetEarn;
			internal uint Partner31;
			internal double Partner31Percent;
			internal string Partner31RetEarn;
			internal uint Partner32;
			internal double Partner32Percent;
			internal string Partner32RetEarn;
			internal uint Partner33;
			internal double Partner33Percent;
			internal string Partner33RetEarn;
			internal uint Partner34;
			internal double Partner34Percent;
			internal string Partner34RetEarn;
			internal uint Partner35;
			internal double Partner35Percent;
			internal string Partner35RetEarn;
			internal uint Partner36;
			internal double Partner36Percent;
			internal string Partner36RetEarn;
			internal uint Partner37;
			internal double Partner37Percent;
			internal string Partner37RetEarn;
			internal uint Partner38;
			internal double Partner38Percent;
			internal string Partner38RetEarn;
			internal uint Partner39;
			internal double Partner39Percent;
			internal string Partner39RetEarn;
			internal uint Partner40;
			internal double Partner40Percent;
			internal string Partner40RetEarn;
			internal uint Partner41;
			internal double Partner41Percent;
			internal string Partner41RetEarn;
			internal uint Partner42;
			internal double Partner42Percent;
			internal string Partner42RetEarn;
			internal uint Partner43;
			internal double Partner43Percent;
			internal string Partner43RetEarn;
			internal uint Partner44;
			internal double Partner44Percent;
			internal string Partner44RetEarn;
			internal uint Partner45;
			internal double Partner45Percent;
			internal string Partner45RetEarn;
			internal uint Partner46;
			internal double Partner46Percent;
			internal string Partner46RetEarn;
			internal uint Partner47;
			internal double Partner47Percent;
			internal string Partner47RetEarn;
			internal uint Partner48;
			internal double Partner48Percent;
			internal string Partner48RetEarn;
			internal uint Partner49;
			internal double Partner49Percent;
			internal string Partner49RetEarn;
			internal uint Partner50;
			internal double Partner50Percent;
			internal string Partner50RetEarn;
			internal uint Partner51;
			internal double Partner51Percent;
			internal string Partner51RetEarn;
			internal uint Partner52;
			internal double Partner52Percent;
			internal string Partner52RetEarn;
			internal uint Partner53;
			internal double Partner53Percent;
			internal string Partner53RetEarn;
			internal uint Partner54;
			internal double Partner54Percent;
			internal string Partner54RetEarn;
			internal uint Partner55;
			internal double Partner55Percent;
			internal string Partner55RetEarn;
			internal uint Partner56;
			internal double Partner56Percent;
			internal string Partner56RetEarn;
			internal uint Partner57;
			internal double Partner57Percent;
			internal string Partner57RetEarn;
			internal uint Partner58;
			internal double Partner58Percent;
			internal string Partner58RetEarn;
			internal uint Partner59;
			internal double Partner59Percent;
			internal string Partner59RetEarn;
			internal uint Partner60;
			internal double Partner60Percent;
			internal string Partner60RetEarn;
			internal uint Partner61;
			internal double Partner61Percent;
			internal string Partner61RetEarn;
			internal uint Partner62;
			internal double Partner62Percent;
			internal string Partner62RetEarn;
			internal uint Partner63;
			internal double Partner63Percent;
			internal string Partner63RetEarn;
			internal uint Partner64;
			internal double Partner64Percent;
			internal string Partner64RetEarn;
			internal uint Partner65;
			internal double Partner65Percent;
			internal string Partner65RetEarn;
			internal uint Partner66;
			internal double Partner66Percent;
			internal string Partner66RetEarn;
			internal uint Partner67;
			internal double Partner67Percent;
			internal string Partner67RetEarn;
			internal uint Partner68;
			internal double Partner68Percent;
			internal string Partner68RetEarn;
			internal uint Partner69;
			internal double Partner69Percent;
			internal string Partner69RetEarn;
			internal uint Partner70;
			internal double Partner70Percent;
			internal string Partner70RetEarn;
			internal uint Partner71;
			internal double Partner71Percent;
			internal string Partner71RetEarn;
			internal uint Partner72;
			internal double Partner72Percent;
			internal string Partner72RetEarn;
			internal uint Partner73;
			internal double Partner73Percent;
			internal string Partner73RetEarn;
			internal uint Partner74;
			internal double Partner74Percent;
			internal string Partner74RetEarn;
			internal uint Partner75;
			internal double Partner75Percent;
			internal string Partner75RetEarn;
			internal uint Partner76;
			internal double Partner76Percent;
			internal string Partner76RetEarn;
			internal uint Partner77;
			internal double Partner77Percent;
			internal string Partner77RetEarn;
			internal uint Partner78;
			internal double Partner78Percent;
			internal string Partner78RetEarn;
			internal uint Partner79;
			internal double Partner79Percent;
			internal string Partner79RetEarn;
			internal uint Partner80;
			internal double Partner80Percent;
			internal string Partner80RetEarn;
			internal uint Partner81;
			internal double Partner81Percent;
			internal string Partner81RetEarn;
			internal uint Partner82;
			internal double Partner82Percent;
			internal string Partner82RetEarn;
			internal uint Partner83;
			internal double Partner83Percent;
			internal string Partner83RetEarn;
			internal uint Partner84;
			internal double Partner84Percent;
			internal string Partner84RetEarn;
			internal uint Partner85;
			internal double Partner85Percent;
			internal string Partner85RetEarn;
			internal uint Partner86;
			internal double Partner86Percent;
			internal string Partner86RetEarn;
			internal uint Partner87;
			internal double Partner87Percent;
			internal string Partner87RetEarn;
			internal uint Partner88;
			internal double Partner88Percent;
			internal string Partner88RetEarn;
			internal uint Partner89;
			internal double Partner89Percent;
			internal string Partner89RetEarn;
			internal uint Partner90;
			internal double Partner90Percent;
			internal string Partner90RetEarn;
			internal uint Partner91;
			internal double Partner91Percent;
			internal string Partner91RetEarn;
			internal uint Partner92;
			internal double Partner92Percent;
			internal string Partner92RetEarn;
			internal uint Partner93;
			internal double Partner93Percent;
			internal string Partner93RetEarn;
			internal uint Partner94;
			internal double Partner94Percent;
			internal string Partner94RetEarn;
			internal uint Partner95;
			internal double Partner95Percent;
			internal string Partner95RetEarn;
			internal uint Partner96;
			internal double Partner96Percent;
			internal string Partner96RetEarn;
			internal uint Partner97;
			internal double Partner97Percent;
			internal string Partner97RetEarn;
			internal uint Partner98;
			internal double Partner98Percent;
			internal string Partner98RetEarn;
			internal uint Partner99;
			internal double Partner99Percent;
			internal string Partner99RetEarn;
			/// <summary>
			/// The last triplet; there is no partner field beyond Partner100.
			/// </summary>
			internal uint Partner100;
			internal double Partner100Percent;
			internal string Partner100RetEarn;
			/// <summary>
			/// SuspensePrefix and the two stamps come after the partner block. OperatorStamp and
			/// DateTimeStamp are separate fields, written separately.
			/// </summary>
			internal bool SuspensePrefix;
			internal string OperatorStamp;
			/// <summary>
			/// The only non-nullable date in the struct, so its default is DateTime.MinValue rather
			/// than no value.
			/// </summary>
			internal System.DateTime DateTimeStamp;
			/// <summary>
			/// _Notes and _Links have leading underscores, unlike the other fields; they back the
			/// Notes and Links overrides.
			/// </summary>
			internal string _Notes;
			/// <summary>
			/// Holds a reference, so copying the struct copies only the reference and both copies
			/// share one list.
			/// </summary>
			internal System.Collections.ArrayList _Links;
		}
	}
}

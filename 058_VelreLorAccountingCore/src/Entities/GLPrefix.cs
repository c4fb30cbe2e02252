/*
 * GLPrefix presents one flat record of identity, address, fiscal-date, period and partner settings
 * as notifying properties, and stores all of it in a single private GLPrefixData struct. Each
 * ordinary property reads one struct field in its getter. Its setter writes that field in place
 * and then calls OnPropertyChanged with its own name; it does no validation and calls even when
 * the value has not changed. ABN and CompanyDescription are aliases routed through
 * AustralianBusinessNumber and Description, and four overrides let base-type callers reach the
 * same struct. Clone copies the whole struct into a new instance and raises no notification.
 */
using System;
using System.Collections;

namespace VelreLor.AccountingCore.Entities
{
	public partial class GLPrefix : EntityBaseNotesAndAttachments<string>
	{
		/// <summary>
		/// Every property in this class reads and writes this field, and no other instance field
		/// appears here. It is a field rather than a property, so a statement such as
		/// _prefixData.City = value changes the stored struct itself and not a temporary copy. If
		/// nothing assigns it, it holds default(GLPrefixData): strings and _Links are null, numbers
		/// are 0, bools are false, nullable dates have no value and DateTimeStamp is
		/// DateTime.MinValue.
		/// </summary>
		private GLPrefixData _prefixData;

		/// <summary>
		/// Obsolete alias with no data of its own: callers still compile, with a warning, and read
		/// and write AustralianBusinessNumber through it. A write through ABN calls
		/// OnPropertyChanged twice, both times with the name AustralianBusinessNumber: once inside
		/// that property's setter and once below. No call in this class passes the name ABN, so a
		/// listener that filters on that exact name gets no notification from these writes.
		/// </summary>
		[Obsolete("Use property AustralianBusinessNumber instead")]
		public string ABN
		{
			// Reads through AustralianBusinessNumber instead of the struct, so both names return
			// the one field and a value set through either name is seen through both.
			get => AustralianBusinessNumber;
			set
			{
				AustralianBusinessNumber = value;
				// This uses the same name as the call the AustralianBusinessNumber setter has just
				// made, so subscribed handlers run twice for a single ABN write.
				OnPropertyChanged(nameof(AustralianBusinessNumber));
			}
		}

		/// <summary>
		/// The plain properties below share this pattern. The getter returns the struct field
		/// unchanged, and the setter stores whatever it is given, null and empty strings included,
		/// before notifying. Nothing compares the old and new values, so assigning the same text
		/// again still produces a notification.
		/// </summary>
		public string AustralianBusinessNumber
		{
			// A value never assigned reads back as null, because the struct's string fields start
			// out null.
			get => _prefixData.AustralianBusinessNumber;
			set
			{
				// Assigning through the field changes this instance's stored struct. If
				// _prefixData were exposed through a property instead, C# would reject this line,
				// because a struct returned by a getter is a copy and not an assignable variable.
				_prefixData.AustralianBusinessNumber = value;
				// Comes after the store so that a handler reading AustralianBusinessNumber during
				// the notification already gets the new value; with the two lines swapped,
				// handlers would see the old one.
				OnPropertyChanged(nameof(AustralianBusinessNumber));
			}
		}

		/// <summary>
		/// Address1, Address2, City, State, ZIPCode and PhoneNumber are independent strings. No
		/// setter trims them, checks length or format, or updates another field, so a ZIPCode
		/// change leaves State and City as they were.
		/// </summary>
		public string Address1
		{
			get => _prefixData.Address1;
			set
			{
				_prefixData.Address1 = value;
				OnPropertyChanged(nameof(Address1));
			}
		}

		/// <summary>
		/// Kept in its own field: setting Address1 to null does not move Address2 into its place or
		/// clear it.
		/// </summary>
		public string Address2
		{
			get => _prefixData.Address2;
			set
			{
				_prefixData.Address2 = value;
				OnPropertyChanged(nameof(Address2));
			}
		}

		/// <summary>
		/// AlternateA, AlternateB, AlternateBO and AlternateC each map to a struct field of the
		/// same name and store their text as given. Writing one leaves the other three unchanged.
		/// </summary>
		public string AlternateA
		{
			get => _prefixData.AlternateA;
			set
			{
				_prefixData.AlternateA = value;
				OnPropertyChanged(nameof(AlternateA));
			}
		}

		public string AlternateB
		{
			get => _prefixData.AlternateB;
			set
			{
				_prefixData.AlternateB = value;
				OnPropertyChanged(nameof(AlternateB));
			}
		}

		/// <summary>
		/// AlternateBO has its own field; setting it leaves AlternateB unchanged, and setting
		/// AlternateB leaves it unchanged.
		/// </summary>
		public string AlternateBO
		{
			get => _prefixData.AlternateBO;
			set
			{
				_prefixData.AlternateBO = value;
				OnPropertyChanged(nameof(AlternateBO));
			}
		}

		public string AlternateC
		{
			get => _prefixData.AlternateC;
			set
			{
				_prefixData.AlternateC = value;
				OnPropertyChanged(nameof(AlternateC));
			}
		}

		/// <summary>
		/// APBank and Approval are plain strings here. These accessors attach no lookup or check to
		/// them and store them as given, null included.
		/// </summary>
		public string APBank
		{
			get => _prefixData.APBank;
			set
			{
				_prefixData.APBank = value;
				OnPropertyChanged(nameof(APBank));
			}
		}

		public string Approval
		{
			get => _prefixData.Approval;
			set
			{
				_prefixData.Approval = value;
				OnPropertyChanged(nameof(Approval));
			}
		}

		/// <summary>
		/// Stored as a 16-bit short, so it accepts -32768 to 32767 and the setter adds no narrower
		/// range. Callers converting from int must cast, and an unchecked cast of 40000 wraps to
		/// -25536 (40000 - 65536).
		/// </summary>
		public short BalanceSheetLevel
		{
			get => _prefixData.BalanceSheetLevel;
			set
			{
				_prefixData.BalanceSheetLevel = value;
				OnPropertyChanged(nameof(BalanceSheetLevel));
			}
		}

		public string City
		{
			get => _prefixData.City;
			set
			{
				_prefixData.City = value;
				OnPropertyChanged(nameof(City));
			}
		}

		/// <summary>
		/// Overrides the base member, so code that holds the object as its base type reads and
		/// writes this struct field. Unlike the other dates it is a non-nullable DateTime, so an
		/// unset stamp reads as DateTime.MinValue rather than null. Nothing here fills it in
		/// automatically: changing another property does not touch it, and OperatorStamp is set
		/// separately.
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get => _prefixData.DateTimeStamp;
			set
			{
				// The write goes straight to the struct, and the override's getter reads the
				// struct directly, so any later read through the base type returns the new stamp.
				_prefixData.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}

		/// <summary>
		/// An alias of Description: both read and write the same struct field.
		/// </summary>
		public string CompanyDescription
		{
			get => Description;
			// Going through Description means a write here raises two notifications,
			// CompanyDescription first and then Description, exactly as a direct Description write
			// does.
			set => Description = value;
		}

		/// <summary>
		/// Holds the shared field behind CompanyDescription. The setter notifies under both names,
		/// so listeners watching either one learn of the change, and a write through either
		/// property produces the same two calls in the same order.
		/// </summary>
		public string Description
		{
			get => _prefixData.Description;
			set
			{
				// Written before either notification, so handlers for both names read the new
				// text.
				_prefixData.Description = value;
				// CompanyDescription has no field and no setter logic of its own. Without this
				// call, code bound to CompanyDescription would receive no notification when
				// Description is set directly.
				OnPropertyChanged(nameof(CompanyDescription));
				// This is the second call for the same write, so a handler subscribed to every
				// property runs twice for each Description change, once per name.
				OnPropertyChanged(nameof(Description));
			}
		}

		/// <summary>
		/// A 16-bit status value with no enumeration or range applied here; any short, including
		/// negative ones, is stored.
		/// </summary>
		public short DPProcessStatus
		{
			get => _prefixData.DPProcessStatus;
			set
			{
				_prefixData.DPProcessStatus = value;
				OnPropertyChanged(nameof(DPProcessStatus));
			}
		}

		/// <summary>
		/// FederalID and AustralianBusinessNumber are separate fields with no link between them.
		/// Setting one neither clears nor checks the other, and ForeignEntity does not choose
		/// between them anywhere in this class.
		/// </summary>
		public string FederalID
		{
			get => _prefixData.FederalID;
			set
			{
				_prefixData.FederalID = value;
				OnPropertyChanged(nameof(FederalID));
			}
		}

		/// <summary>
		/// Nullable: assigning null clears the date, and a default struct starts with no value. No
		/// check ties it to PeriodEndingDate, FiscalYrBegin2YrsAgo or the period-end slots, so
		/// dates that are out of sequence with one another are stored as given.
		/// </summary>
		public DateTime? FiscalEndingDate
		{
			get => _prefixData.FiscalEndingDate;
			set
			{
				_prefixData.FiscalEndingDate = value;
				OnPropertyChanged(nameof(FiscalEndingDate));
			}
		}

		/// <summary>
		/// FiscalEntityLevel and BalanceSheetLevel are separate shorts; changing one leaves the
		/// other as it was, and neither limits the other's range.
		/// </summary>
		public short FiscalEntityLevel
		{
			get => _prefixData.FiscalEntityLevel;
			set
			{
				_prefixData.FiscalEntityLevel = value;
				OnPropertyChanged(nameof(FiscalEntityLevel));
            }
		}

		/// <summary>
		/// Stored next to the PeriodEnd…2YrsAgo group in the struct, but none of those thirteen
		/// dates is computed from it, nor it from them. Each is written on its own.
		/// </summary>
		public DateTime? FiscalYrBegin2YrsAgo
		{
			get => _prefixData.FiscalYrBegin2YrsAgo;
			set
			{
				_prefixData.FiscalYrBegin2YrsAgo = value;
				OnPropertyChanged(nameof(FiscalYrBegin2YrsAgo));
			}
		}

		/// <summary>
		/// A plain flag that is false in a default struct. No accessor here reads it, so changing
		/// it alters no other field.
		/// </summary>
		public bool ForeignEntity
		{
			get => _prefixData.ForeignEntity;
			set
			{
				_prefixData.ForeignEntity = value;
				OnPropertyChanged(nameof(ForeignEntity));
			}
		}

		/// <summary>
		/// IntercompanyPayable and IntercompanyReceivable are separate strings. The code does not
		/// require them to differ or to be set together.
		/// </summary>
		public string IntercompanyPayable
		{
			get => _prefixData.IntercompanyPayable;
			set
			{
				_prefixData.IntercompanyPayable = value;
				OnPropertyChanged(nameof(IntercompanyPayable));
			}
		}

		public string IntercompanyReceivable
		{
			get => _prefixData.IntercompanyReceivable;
			set
			{
				_prefixData.IntercompanyReceivable = value;
				OnPropertyChanged(nameof(IntercompanyReceivable));
			}
		}

		/// <summary>
		/// Overrides the base member with the struct's _Links field. The setter stores the
		/// reference it is given, not a copy, so later Add or Remove calls on that ArrayList change
		/// what this property returns without any notification; only replacing the whole list
		/// notifies. In a default struct it is null, and a foreach over it then throws
		/// NullReferenceException.
		/// </summary>
		public override ArrayList Links
        {
			// ArrayList is untyped, so items come back as object and readers must cast them.
			// Nothing here limits what can be added.
			get => _prefixData._Links;
			set
			{
				// Stores the new reference. The previous list is no longer reachable through this
				// object, although any other code holding it can still change it.
				_prefixData._Links = value;
				OnPropertyChanged(nameof(Links));
			}
		}

		/// <summary>
		/// Overrides the base member with the struct's _Notes string. It is null in a default
		/// struct and is stored as given on write.
		/// </summary>
		public override string Notes
		{
			get => _prefixData._Notes;
			set
            {
				_prefixData._Notes = value;
				OnPropertyChanged(nameof(Notes));
            }
		}

		/// <summary>
		/// Independent of DateTimeStamp: setting either one leaves the other as it was, so callers
		/// who want both updated must set both.
		/// </summary>
		public string OperatorStamp
		{
			get => _prefixData.OperatorStamp;
			set
			{
				_prefixData.OperatorStamp = value;
				OnPropertyChanged(nameof(OperatorStamp));
			}
		}

		/// <summary>
		/// First of one hundred partner slots. Each slot is three properties: an unsigned id
		/// (PartnerN), a double (PartnerNPercent) and a string (PartnerNRetEarn). Each setter
		/// touches only its own field, so filling a slot takes three writes and raises three
		/// notifications, one per name.
		/// </summary>
		public uint Partner1
		{
			get => _prefixData.Partner1;
			set
			{
				_prefixData.Partner1 = value;
				OnPropertyChanged(nameof(Partner1));
			}
		}
		/// <summary>
		/// In this class the partner properties are ordered by their names as strings, not by
		/// number: Partner1, Partner10, Partner100, Partner100Percent, Partner100RetEarn,
		/// Partner10Percent, and so on. The struct keeps numeric order from Partner1 to Partner100,
		/// so find a slot by its name, not by its position here.
		/// </summary>
		public uint Partner10
		{
			get => _prefixData.Partner10;
			set
			{
				_prefixData.Partner10 = value;
				OnPropertyChanged(nameof(Partner10));
			}
		}
		/// <summary>
		/// The highest slot number. The id is a uint, so it runs from 0 to 4294967295 and can never
		/// be negative. Zero is the default and cannot be told apart here from an id explicitly set
		/// to zero.
		/// </summary>
		public uint Partner100
		{
			get => _prefixData.Partner100;
			set
			{
				_prefixData.Partner100 = value;
				OnPropertyChanged(nameof(Partner100));
			}
		}
		/// <summary>
		/// A double with no range or total check: values above 100 or below 0, NaN and infinity are
		/// all stored. The slots are not summed anywhere here, so giving two partners 60 each is
		/// accepted.
		/// </summary>
		public double Partner100Percent
		{
			get => _prefixData.Partner100Percent;
			set
			{
				_prefixData.Partner100Percent = value;
				OnPropertyChanged(nameof(Partner100Percent));
			}
		}
		/// <summary>
		/// Null in a default struct and stored as given. Null and the empty string are kept as
		/// different values.
		/// </summary>
		public string Partner100RetEarn
		{
			get => _prefixData.Partner100RetEarn;
			set
            {
				_prefixData.Partner100RetEarn = value;
				OnPropertyChanged(nameof(Partner100RetEarn));
            }
		}
		/// <summary>
		/// Binary doubles cannot hold most decimal fractions exactly, so any comparison of summed
		/// percentages needs a tolerance: 0.1 + 0.2 evaluates to 0.30000000000000004, not 0.3.
		/// </summary>
		public double Partner10Percent
		{
			get => _prefixData.Partner10Percent;
			set
			{
				_prefixData.Partner10Percent = value;
				OnPropertyChanged(nameof(Partner10Percent));
			}
		}
		public string Partner10RetEarn
		{
			get => _prefixData.Partner10RetEarn;
			set
			{
				_prefixData.Partner10RetEarn = value;
				OnPropertyChanged(nameof(Partner10RetEarn));
			}
		}
		/// <summary>
		/// No uniqueness rule applies: Partner11 may hold the same id as any other slot, and the
		/// two slots stay independent afterwards.
		/// </summary>
		public uint Partner11
		{
			get => _prefixData.Partner11;
			set
            {
				_prefixData.Partner11 = value;
				OnPropertyChanged(nameof(Partner11));
            }
		}
		public double Partner11Percent
		{
			get => _prefixData.Partner11Percent;
			set
			{
				_prefixData.Partner11Percent = value;
				OnPropertyChanged(nameof(Partner11Percent));
			}
		}
		public string Partner11RetEarn
		{
			get => _prefixData.Partner11RetEarn;
			set
			{
				_prefixData.Partner11RetEarn = value;
				OnPropertyChanged(nameof(Partner11RetEarn));
			}
		}
		/// <summary>
		/// An id is not tied to its percentage or string. Setting Partner12 to 0 leaves
		/// Partner12Percent and Partner12RetEarn with their earlier values.
		/// </summary>
		public uint Partner12
		{
			get => _prefixData.Partner12;
			set
			{
				_prefixData.Partner12 = value;
				OnPropertyChanged(nameof(Partner12));
			}
		}
		public double Partner12Percent
		{
			get => _prefixData.Partner12Percent;
			set
			{
				_prefixData.Partner12Percent = value;
				OnPropertyChanged(nameof(Partner12Percent));
			}
		}
		public string Partner12RetEarn
		{
			get => _prefixData.Partner12RetEarn;
			set
			{
				_prefixData.Partner12RetEarn = value;
				OnPropertyChanged(nameof(Partner12RetEarn));
			}
		}
		public uint Partner13
		{
			get => _prefixData.Partner13;
			set
            {
				_prefixData.Partner13 = value;
				OnPropertyChanged(nameof(Partner13));
            }
		}
		public double Partner13Percent
		{
			get => _prefixData.Partner13Percent;
			set
			{
				_prefixData.Partner13Percent = value;
				OnPropertyChanged(nameof(Partner13Percent));
			}
		}
		/// <summary>
		/// Text is stored verbatim with no trimming or change of case, so a leading or trailing
		/// space stays part of the value.
		/// </summary>
		public string Partner13RetEarn
		{
			get => _prefixData.Partner13RetEarn;
			set
			{
				_prefixData.Partner13RetEarn = value;
				OnPropertyChanged(nameof(Partner13RetEarn));
			}
		}
		public uint Partner14
		{
			get => _prefixData.Partner14;
			set
			{
				_prefixData.Partner14 = value;
				OnPropertyChanged(nameof(Partner14));
			}
		}
		public double Partner14Percent
		{
			get => _prefixData.Partner14Percent;
			set
			{
				_prefixData.Partner14Percent = value;
				OnPropertyChanged(nameof(Partner14Percent));
			}
		}
		public string Partner14RetEarn
		{
			get => _prefixData.Partner14RetEarn;
			set
            {
				_prefixData.Partner14RetEarn = value;
				OnPropertyChanged(nameof(Partner14RetEarn));
            }
		}
		/// <summary>
		/// Slots may be filled out of order: Partner15 can be set while Partner14 and lower slots
		/// are still zero.
		/// </summary>
		public uint Partner15
		{
			get => _prefixData.Partner15;
			set
			{
				_prefixData.Partner15 = value;
				OnPropertyChanged(nameof(Partner15));
			}
		}
		public double Partner15Percent
		{
			get => _prefixData.Partner15Percent;
			set
			{
				_prefixData.Partner15Percent = value;
				OnPropertyChanged(nameof(Partner15Percent));
			}
		}
		public string Partner15RetEarn
		{
			get => _prefixData.Partner15RetEarn;
			set
			{
				_prefixData.Partner15RetEarn = value;
				OnPropertyChanged(nameof(Partner15RetEarn));
			}
		}
		public uint Partner16
		{
			get => _prefixData.Partner16;
			set
            {
				_prefixData.Partner16 = value;
				OnPropertyChanged(nameof(Partner16));
            }
		}
		public double Partner16Percent
		{
			get => _prefixData.Partner16Percent;
			set
			{
				_prefixData.Partner16Percent = value;
				OnPropertyChanged(nameof(Partner16Percent));
			}
		}
		public string Partner16RetEarn
		{
			get => _prefixData.Partner16RetEarn;
			set
			{
				_prefixData.Partner16RetEarn = value;
				OnPropertyChanged(nameof(Partner16RetEarn));
			}
		}
		/// <summary>
		/// Each notification carries one exact property name. A listener that checks for Partner17
		/// is not reached by a Partner17Percent write, so all three names of a slot must be watched
		/// separately.
		/// </summary>
		public uint Partner17
		{
			get => _prefixData.Partner17;
			set
            {
				_prefixData.Partner17 = value;
				OnPropertyChanged(nameof(Partner17));
            }
		}
		public double Partner17Percent
		{
			get => _prefixData.Partner17Percent;
			set
			{
				_prefixData.Partner17Percent = value;
				OnPropertyChanged(nameof(Partner17Percent));
			}
		}
		public string Partner17RetEarn
		{
			get => _prefixData.Partner17RetEarn;
			set
			{
				_prefixData.Partner17RetEarn = value;
				OnPropertyChanged(nameof(Partner17RetEarn));
			}
		}
		public uint Partner18
		{
			get => _prefixData.Partner18;
			set
			{
				_prefixData.Partner18 = value;
				OnPropertyChanged(nameof(Partner18));
			}
		}
		public double Partner18Percent
		{
			get => _prefixData.Partner18Percent;
			set
			{
				_prefixData.Partner18Percent = value;
				OnPropertyChanged(nameof(Partner18Percent));
			}
		}
		public string Partner18RetEarn
		{
			get => _prefixData.Partner18RetEarn;
			set
            {
				_prefixData.Partner18RetEarn = value;
				OnPropertyChanged(nameof(Partner18RetEarn));
            }
		}
		public uint Partner19
		{
			get => _prefixData.Partner19;
			set
			{
				_prefixData.Partner19 = value;
				OnPropertyChanged(nameof(Partner19));
			}
		}
		public double Partner19Percent
		{
			get => _prefixData.Partner19Percent;
			set
			{
				_prefixData.Partner19Percent = value;
				OnPropertyChanged(nameof(Partner19Percent));
			}
		}
		public string Partner19RetEarn
		{
			get => _prefixData.Partner19RetEarn;
			set
			{
				_prefixData.Partner19RetEarn = value;
				OnPropertyChanged(nameof(Partner19RetEarn));
			}
		}
		/// <summary>
		/// Appears after Partner19RetEarn because names are compared as strings. In the struct, the
		/// field of the same name comes directly after Partner1.
		/// </summary>
		public double Partner1Percent
		{
			get => _prefixData.Partner1Percent;
			set
			{
				_prefixData.Partner1Percent = value;
				OnPropertyChanged(nameof(Partner1Percent));
			}
		}
		/// <summary>
		/// Completes slot 1. Here it sits after Partner1Percent and before Partner2.
		/// </summary>
		public string Partner1RetEarn
		{
			get => _prefixData.Partner1RetEarn;
			set
			{
				_prefixData.Partner1RetEarn = value;
				OnPropertyChanged(nameof(Partner1RetEarn));
			}
		}
		/// <summary>
		/// Sits after Partner1RetEarn and before Partner20 because of the same string ordering. Its
		/// Percent and RetEarn come after Partner29RetEarn.
		/// </summary>
		public uint Partner2
		{
			get => _prefixData.Partner2;
			set
            {
				_prefixData.Partner2 = value;
				OnPropertyChanged(nameof(Partner2));
            }
		}
		/// <summary>
		/// Starts the twenties. Partner2's own Percent and RetEarn do not appear until after
		/// Partner29RetEarn.
		/// </summary>
		public uint Partner20
		{
			get => _prefixData.Partner20;
			set
			{
				_prefixData.Partner20 = value;
				OnPropertyChanged(nameof(Partner20));
			}
		}
		public double Partner20Percent
		{
			get => _prefixData.Partner20Percent;
			set
			{
				_prefixData.Partner20Percent = value;
				OnPropertyChanged(nameof(Partner20Percent));
			}
		}
		public string Partner20RetEarn
		{
			get => _prefixData.Partner20RetEarn;
			set
            {
				_prefixData.Partner20RetEarn = value;
				OnPropertyChanged(nameof(Partner20RetEarn));
            }
		}
		public uint Partner21
		{
			get => _prefixData.Partner21;
			set
			{
				_prefixData.Partner21 = value;
				OnPropertyChanged(nameof(Partner21));
			}
		}
		public double Partner21Percent
		{
			get => _prefixData.Partner21Percent;
			set
			{
				_prefixData.Partner21Percent = value;
				OnPropertyChanged(nameof(Partner21Percent));
			}
		}
		public string Partner21RetEarn
		{
			get => _prefixData.Partner21RetEarn;
			set
			{
				_prefixData.Partner21RetEarn = value;
				OnPropertyChanged(nameof(Partner21RetEarn));
			}
		}
		public uint Partner22
		{
			get => _prefixData.Partner22;
			set
            {
				_prefixData.Partner22 = value;
				OnPropertyChanged(nameof(Partner22));
            }
		}
		public double Partner22Percent
		{
			get => _prefixData.Partner22Percent;
			set
			{
				_prefixData.Partner22Percent = value;
				OnPropertyChanged(nameof(Partner22Percent));
			}
		}
		public string Partner22RetEarn
		{
			get => _prefixData.Partner22RetEarn;
			set
			{
				_prefixData.Partner22RetEarn = value;
				OnPropertyChanged(nameof(Partner22RetEarn));
			}
		}
		public uint Partner23
		{
			get => _prefixData.Partner23;
			set
			{
				_prefixData.Partner23 = value;
				OnPropertyChanged(nameof(Partner23));
			}
		}
		public double Partner23Percent
		{
			get => _prefixData.Partner23Percent;
			set
			{
				_prefixData.Partner23Percent = value;
				OnPropertyChanged(nameof(Partner23Percent));
			}
		}
		public string Partner23RetEarn
		{
			get => _prefixData.Partner23RetEarn;
			set
            {
				_prefixData.Partner23RetEarn = value;
				OnPropertyChanged(nameof(Partner23RetEarn));
            }
		}
		public uint Partner24
		{
			get => _prefixData.Partner24;
			set
			{
				_prefixData.Partner24 = value;
				OnPropertyChanged(nameof(Partner24));
			}
		}
		public double Partner24Percent
		{
			get => _prefixData.Partner24Percent;
			set
			{
				_prefixData.Partner24Percent = value;
				OnPropertyChanged(nameof(Partner24Percent));
			}
		}
		public string Partner24RetEarn
		{
			get => _prefixData.Partner24RetEarn;
			set
			{
				_prefixData.Partner24RetEarn = value;
				OnPropertyChanged(nameof(Partner24RetEarn));
			}
		}
		public uint Partner25
		{
			get => _prefixData.Partner25;
			set
            {
				_prefixData.Partner25 = value;
				OnPropertyChanged(nameof(Partner25));
            }
		}
		public double Partner25Percent
		{
			get => _prefixData.Partner25Percent;
			set
			{
				_prefixData.Partner25Percent = value;
				OnPropertyChanged(nameof(Partner25Percent));
			}
		}
		public string Partner25RetEarn
		{
			get => _prefixData.Partner25RetEarn;
			set
			{
				_prefixData.Partner25RetEarn = value;
				OnPropertyChanged(nameof(Partner25RetEarn));
			}
		}
		public uint Partner26
		{
			get => _prefixData.Partner26;
			set
			{
				_prefixData.Partner26 = value;
				OnPropertyChanged(nameof(Partner26));
			}
		}
		public double Partner26Percent
		{
			get => _prefixData.Partner26Percent;
			set
			{
				_prefixData.Partner26Percent = value;
				OnPropertyChanged(nameof(Partner26Percent));
			}
		}
		public string Partner26RetEarn
		{
			get => _prefixData.Partner26RetEarn;
			set
            {
				_prefixData.Partner26RetEarn = value;
				OnPropertyChanged(nameof(Partner26RetEarn));
            }
		}
		public uint Partner27
		{
			get => _prefixData.Partner27;
			set
			{
				_prefixData.Partner27 = value;
				OnPropertyChanged(nameof(Partner27));
			}
		}
		public double Partner27Percent
		{
			get => _prefixData.Partner27Percent;
			set
			{
				_prefixData.Partner27Percent = value;
				OnPropertyChanged(nameof(Partner27Percent));
			}
		}
		public string Partner27RetEarn
		{
			get => _prefixData.Partner27RetEarn;
			set
			{
				_prefixData.Partner27RetEarn = value;
				OnPropertyChanged(nameof(Partner27RetEarn));
			}
		}
		public uint Partner28
		{
			get => _prefixData.Partner28;
			set
            {
				_prefixData.Partner28 = value;
				OnPropertyChanged(nameof(Partner28));
            }
		}
		public double Partner28Percent
		{
			get => _prefixData.Partner28Percent;
			set
			{
				_prefixData.Partner28Percent = value;
				OnPropertyChanged(nameof(Partner28Percent));
			}
		}
		public string Partner28RetEarn
		{
			get => _prefixData.Partner28RetEarn;
			set
			{
				_prefixData.Partner28RetEarn = value;
				OnPropertyChanged(nameof(Partner28RetEarn));
			}
		}
		public uint Partner29
		{
			get => _prefixData.Partner29;
			set
			{
				_prefixData.Partner29 = value;
				OnPropertyChanged(nameof(Partner29));
			}
		}
		public double Partner29Percent
		{
			get => _prefixData.Partner29Percent;
			set
			{
				_prefixData.Partner29Percent = value;
				OnPropertyChanged(nameof(Partner29Percent));
			}
		}
		public string Partner29RetEarn
		{
			get => _prefixData.Partner29RetEarn;
			set
			{
				_prefixData.Partner29RetEarn = value;
				OnPropertyChanged(nameof(Partner29RetEarn));
			}
		}
		public double Partner2Percent
		{
			get => _prefixData.Partner2Percent;
			set
			{
				_prefixData.Partner2Percent = value;
				OnPropertyChanged(nameof(Partner2Percent));
			}
		}
		public string Partner2RetEarn
		{
			get => _prefixData.Partner2RetEarn;
			set
			{
				_prefixData.Partner2RetEarn = value;
				OnPropertyChanged(nameof(Partner2RetEarn));
			}
		}
		/// <summary>
		/// A negative int cannot be assigned to a uint id without an explicit cast, and an
		/// unchecked cast of -1 stores 4294967295.
		/// </summary>
		public uint Partner3
		{
			get => _prefixData.Partner3;
			set
            {
				_prefixData.Partner3 = value;
				OnPropertyChanged(nameof(Partner3));
            }
		}
		public uint Partner30
		{
			get => _prefixData.Partner30;
			set
			{
				_prefixData.Partner30 = value;
				OnPropertyChanged(nameof(Partner30));
			}
		}
		public double Partner30Percent
		{
			get => _prefixData.Partner30Percent;
			set
			{
				_prefixData.Partner30Percent = value;
				OnPropertyChanged(nameof(Partner30Percent));
			}
		}
		public string Partner30RetEarn
		{
			get => _prefixData.Partner30RetEarn;
			set
			{
				_prefixData.Partner30RetEarn = value;
				OnPropertyChanged(nameof(Partner30RetEarn));
			}
		}
		public uint Partner31
		{
			get => _prefixData.Partner31;
			set
			{
				_prefixData.Partner31 = value;
				OnPropertyChanged(nameof(Partner31));
			}
		}
		public double Partner31Percent
		{
			get => _prefixData.Partner31Percent;
			set
			{
				_prefixData.Partner31Percent = value;
				OnPropertyChanged(nameof(Partner31Percent));
			}
		}
		public string Partner31RetEarn
		{
			get => _prefixData.Partner31RetEarn;
			set
			{
				_prefixData.Partner31RetEarn = value;
				OnPropertyChanged(nameof(Partner31RetEarn));
			}
		}
		public uint Partner32
		{
			get => _prefixData.Partner32;
			set
			{
				_prefixData.Partner32 = value;
				OnPropertyChanged(nameof(Partner32));
			}
		}
		public double Partner32Percent
		{
			get => _prefixData.Partner32Percent;
			set
			{
				_prefixData.Partner32Percent = value;
				OnPropertyChanged(nameof(Partner32Percent));
			}
		}
		public string Partner32RetEarn
		{
			get => _prefixData.Partner32RetEarn;
			set
			{
				_prefixData.Partner32RetEarn = value;
				OnPropertyChanged(nameof(Partner32RetEarn));
			}
		}
		public uint Partner33
		{
			get => _prefixData.Partner33;
			set
			{
				_prefixData.Partner33 = value;
				OnPropertyChanged(nameof(Partner33));
			}
		}
		public double Partner33Percent
		{
			get => _prefixData.Partner33Percent;
			set
			{
				_prefixData.Partner33Percent = value;
				OnPropertyChanged(nameof(Partner33Percent));
			}
		}
		public string Partner33RetEarn
		{
			get => _prefixData.Partner33RetEarn;
			set
			{
				_prefixData.Partner33RetEarn = value;
				OnPropertyChanged(nameof(Partner33RetEarn));
			}
		}
		public uint Partner34
		{
			get => _prefixData.Partner34;
			set
			{
				_prefixData.Partner34 = value;
				OnPropertyChanged(nameof(Partner34));
			}
		}
		public double Partner34Percent
		{
			get => _prefixData.Partner34Percent;
			set
			{
				_prefixData.Partner34Percent = value;
				OnPropertyChanged(nameof(Partner34Percent));
			}
		}
		public string Partner34RetEarn
		{
			get => _prefixData.Partner34RetEarn;
			set
			{
				_prefixData.Partner34RetEarn = value;
				OnPropertyChanged(nameof(Partner34RetEarn));
			}
		}
		public uint Partner35
		{
			get => _prefixData.Partner35;
			set
			{
				_prefixData.Partner35 = value;
				OnPropertyChanged(nameof(Partner35));
			}
		}
		public double Partner35Percent
		{
			get => _prefixData.Partner35Percent;
			set
			{
				_prefixData.Partner35Percent = value;
				OnPropertyChanged(nameof(Partner35Percent));
			}
		}
		public string Partner35RetEarn
		{
			get => _prefixData.Partner35RetEarn;
			set
			{
				_prefixData.Partner35RetEarn = value;
				OnPropertyChanged(nameof(Partner35RetEarn));
			}
		}
		public uint Partner36
		{
			get => _prefixData.Partner36;
			set
			{
				_prefixData.Partner36 = value;
				OnPropertyChanged(nameof(Partner36));
			}
		}
		public double Partner36Percent
		{
			get => _prefixData.Partner36Percent;
			set
			{
				_prefixData.Partner36Percent = value;
				OnPropertyChanged(nameof(Partner36Percent));
			}
		}
		public string Partner36RetEarn
		{
			get => _prefixData.Partner36RetEarn;
			set
			{
				_prefixData.Partner36RetEarn = value;
				OnPropertyChanged(nameof(Partner36RetEarn));
			}
		}
		public uint Partner37
		{
			get => _prefixData.Partner37;
			set
			{
				_prefixData.Partner37 = value;
				OnPropertyChanged(nameof(Partner37));
			}
		}
		public double Partner37Percent
		{
			get => _prefixData.Partner37Percent;
			set
			{
				_prefixData.Partner37Percent = value;
				OnPropertyChanged(nameof(Partner37Percent));
			}
		}
		public string Partner37RetEarn
		{
			get => _prefixData.Partner37RetEarn;
			set
			{
				_prefixData.Partner37RetEarn = value;
				OnPropertyChanged(nameof(Partner37RetEarn));
			}
		}
		public uint Partner38
		{
			get => _prefixData.Partner38;
			set
			{
				_prefixData.Partner38 = value;
				OnPropertyChanged(nameof(Partner38));
			}
		}
		public double Partner38Percent
		{
			get => _prefixData.Partner38Percent;
			set
			{
				_prefixData.Partner38Percent = value;
				OnPropertyChanged(nameof(Partner38Percent));
			}
		}
		public string Partner38RetEarn
		{
			get => _prefixData.Partner38RetEarn;
			set
			{
				_prefixData.Partner38RetEarn = value;
				OnPropertyChanged(nameof(Partner38RetEarn));
			}
		}
		public uint Partner39
		{
			get => _prefixData.Partner39;
			set
			{
				_prefixData.Partner39 = value;
				OnPropertyChanged(nameof(Partner39));
			}
		}
		public double Partner39Percent
		{
			get => _prefixData.Partner39Percent;
			set
			{
				_prefixData.Partner39Percent = value;
				OnPropertyChanged(nameof(Partner39Percent));
			}
		}
		public string Partner39RetEarn
		{
			get => _prefixData.Partner39RetEarn;
			set
			{
				_prefixData.Partner39RetEarn = value;
				OnPropertyChanged(nameof(Partner39RetEarn));
			}
		}
		public double Partner3Percent
		{
			get => _prefixData.Partner3Percent;
			set
			{
				_prefixData.Partner3Percent = value;
				OnPropertyChanged(nameof(Partner3Percent));
			}
		}
		public string Partner3RetEarn
		{
			get => _prefixData.Partner3RetEarn;
			set
			{
				_prefixData.Partner3RetEarn = value;
				OnPropertyChanged(nameof(Partner3RetEarn));
			}
		}
		/// <summary>
		/// Every setter calls OnPropertyChanged even when nothing changed, so writing every partner
		/// property once produces three hundred notifications.
		/// </summary>
		public uint Partner4
		{
			get => _prefixData.Partner4;
			set
            {
				_prefixData.Partner4 = value;
				OnPropertyChanged(nameof(Partner4));
            }
		}
		public uint Partner40
		{
			get => _prefixData.Partner40;
			set
			{
				_prefixData.Partner40 = value;
				OnPropertyChanged(nameof(Partner40));
			}
		}
		public double Partner40Percent
		{
			get => _prefixData.Partner40Percent;
			set
			{
				_prefixData.Partner40Percent = value;
				OnPropertyChanged(nameof(Partner40Percent));
			}
		}
		public string Partner40RetEarn
		{
			get => _prefixData.Partner40RetEarn;
			set
			{
				_prefixData.Partner40RetEarn = value;
				OnPropertyChanged(nameof(Partner40RetEarn));
			}
		}
		public uint Partner41
		{
			get => _prefixData.Partner41;
			set
			{
				_prefixData.Partner41 = value;
				OnPropertyChanged(nameof(Partner41));
			}
		}
		public double Partner41Percent
		{
			get => _prefixData.Partner41Percent;
			set
			{
				_prefixData.Partner41Percent = value;
				OnPropertyChanged(nameof(Partner41Percent));
			}
		}
		public string Partner41RetEarn
		{
			get => _prefixData.Partner41RetEarn;
			set
			{
				_prefixData.Partner41RetEarn = value;
				OnPropertyChanged(nameof(Partner41RetEarn));
			}
		}
		public uint Partner42
		{
			get => _prefixData.Partner42;
			set
			{
				_prefixData.Partner42 = value;
				OnPropertyChanged(nameof(Partner42));
			}
		}
		public double Partner42Percent
		{
			get => _prefixData.Partner42Percent;
			set
			{
				_prefixData.Partner42Percent = value;
				OnPropertyChanged(nameof(Partner42Percent));
			}
		}
		public string Partner42RetEarn
		{
			get => _prefixData.Partner42RetEarn;
			set
			{
				_prefixData.Partner42RetEarn = value;
				OnPropertyChanged(nameof(Partner42RetEarn));
			}
		}
		public uint Partner43
		{
			get => _prefixData.Partner43;
			set
			{
				_prefixData.Partner43 = value;
				OnPropertyChanged(nameof(Partner43));
			}
		}
		public double Partner43Percent
		{
			get => _prefixData.Partner43Percent;
			set
            {
				_prefixData.Partner43Percent = value;
				OnPropertyChanged(nameof(Partner43Percent));
            }
		}
		public string Partner43RetEarn
		{
			get => _prefixData.Partner43RetEarn;
			set
			{
				_prefixData.Partner43RetEarn = value;
				OnPropertyChanged(nameof(Partner43RetEarn));
			}
		}
		public uint Partner44
		{
			get => _prefixData.Partner44;
			set
			{
				_prefixData.Partner44 = value;
				OnPropertyChanged(nameof(Partner44));
			}
		}
		public double Partner44Percent
		{
			get => _prefixData.Partner44Percent;
			set
			{
				_prefixData.Partner44Percent = value;
				OnPropertyChanged(nameof(Partner44Percent));
			}
		}
		public string Partner44RetEarn
		{
			get => _prefixData.Partner44RetEarn;
			set
			{
				_prefixData.Partner44RetEarn = value;
				OnPropertyChanged(nameof(Partner44RetEarn));
			}
		}
		public uint Partner45
		{
			get => _prefixData.Partner45;
			set
			{
				_prefixData.Partner45 = value;
				OnPropertyChanged(nameof(Partner45));
			}
		}
		public double Partner45Percent
		{
			get => _prefixData.Partner45Percent;
			set
			{
				_prefixData.Partner45Percent = value;
				OnPropertyChanged(nameof(Partner45Percent));
			}
		}
		public string Partner45RetEarn
		{
			get => _prefixData.Partner45RetEarn;
			set
			{
				_prefixData.Partner45RetEarn = value;
				OnPropertyChanged(nameof(Partner45RetEarn));
			}
		}
		public uint Partner46
		{
			get => _prefixData.Partner46;
			set
			{
				_prefixData.Partner46 = value;
				OnPropertyChanged(nameof(Partner46));
			}
		}
		public double Partner46Percent
		{
			get => _prefixData.Partner46Percent;
			set
			{
				_prefixData.Partner46Percent = value;
				OnPropertyChanged(nameof(Partner46Percent));
			}
		}
		public string Partner46RetEarn
		{
			get => _prefixData.Partner46RetEarn;
			set
			{
				_prefixData.Partner46RetEarn = value;
				OnPropertyChanged(nameof(Partner46RetEarn));
			}
		}
		public uint Partner47
		{
			get => _prefixData.Partner47;
			set
			{
				_prefixData.Partner47 = value;
				OnPropertyChanged(nameof(Partner47));
			}
		}
		public double Partner47Percent
		{
			get => _prefixData.Partner47Percent;
			set
			{
				_prefixData.Partner47Percent = value;
				OnPropertyChanged(nameof(Partner47Percent));
			}
		}
		public string Partner47RetEarn
		{
			get => _prefixData.Partner47RetEarn;
			set
			{
				_prefixData.Partner47RetEarn = value;
				OnPropertyChanged(nameof(Partner47RetEarn));
			}
		}
		public uint Partner48
		{
			get => _prefixData.Partner48;
			set
			{
				_prefixData.Partner48 = value;
				OnPropertyChanged(nameof(Partner48));
			}
		}
		public double Partner48Percent
		{
			get => _prefixData.Partner48Percent;
			set
            {
				_prefixData.Partner48Percent = value;
				OnPropertyChanged(nameof(Partner48Percent));
            }
		}
		public string Partner48RetEarn
		{
			get => _prefixData.Partner48RetEarn;
			set
			{
				_prefixData.Partner48RetEarn = value;
				OnPropertyChanged(nameof(Partner48RetEarn));
			}
		}
		public uint Partner49
		{
			get => _prefixData.Partner49;
			set
			{
				_prefixData.Partner49 = value;
				OnPropertyChanged(nameof(Partner49));
			}
		}
		public double Partner49Percent
		{
			get => _prefixData.Partner49Percent;
			set
			{
				_prefixData.Partner49Percent = value;
				OnPropertyChanged(nameof(Partner49Percent));
			}
		}
		public string Partner49RetEarn
		{
			get => _prefixData.Partner49RetEarn;
			set
			{
				_prefixData.Partner49RetEarn = value;
				OnPropertyChanged(nameof(Partner49RetEarn));
			}
		}
		public double Partner4Percent
		{
			get => _prefixData.Partner4Percent;
			set
			{
				_prefixData.Partner4Percent = value;
				OnPropertyChanged(nameof(Partner4Percent));
			}
		}
		public string Partner4RetEarn
		{
			get => _prefixData.Partner4RetEarn;
			set
			{
				_prefixData.Partner4RetEarn = value;
				OnPropertyChanged(nameof(Partner4RetEarn));
			}
		}
		/// <summary>
		/// The id lives in the struct inside this object. A GLPrefix produced by Clone has its own
		/// copy of Partner5 and the other ids, so changing one object's id leaves the other's as it
		/// was.
		/// </summary>
		public uint Partner5
		{
			get => _prefixData.Partner5;
			set
			{
				_prefixData.Partner5 = value;
				OnPropertyChanged(nameof(Partner5));
			}
		}
		public uint Partner50
		{
			get => _prefixData.Partner50;
			set
			{
				_prefixData.Partner50 = value;
				OnPropertyChanged(nameof(Partner50));
			}
		}
		public double Partner50Percent
		{
			get => _prefixData.Partner50Percent;
			set
			{
				_prefixData.Partner50Percent = value;
				OnPropertyChanged(nameof(Partner50Percent));
			}
		}
		public string Partner50RetEarn
		{
			get => _prefixData.Partner50RetEarn;
			set
			{
				_prefixData.Partner50RetEarn = value;
				OnPropertyChanged(nameof(Partner50RetEarn));
			}
		}
		public uint Partner51
		{
			get => _prefixData.Partner51;
			set
			{
				_prefixData.Partner51 = value;
				OnPropertyChanged(nameof(Partner51));
			}
		}
		public double Partner51Percent
		{
			get => _prefixData.Partner51Percent;
			set
            {
				_prefixData.Partner51Percent = value;
				OnPropertyChanged(nameof(Partner51Percent));
            }
		}
		public string Partner51RetEarn
		{
			get => _prefixData.Partner51RetEarn;
			set
			{
				_prefixData.Partner51RetEarn = value;
				OnPropertyChanged(nameof(Partner51RetEarn));
			}
		}
		public uint Partner52
		{
			get => _prefixData.Partner52;
			set
			{
				_prefixData.Partner52 = value;
				OnPropertyChanged(nameof(Partner52));
			}
		}
		public double Partner52Percent
		{
			get => _prefixData.Partner52Percent;
			set
			{
				_prefixData.Partner52Percent = value;
				OnPropertyChanged(nameof(Partner52Percent));
			}
		}
		public string Partner52RetEarn
		{
			get => _prefixData.Partner52RetEarn;
			set
			{
				_prefixData.Partner52RetEarn = value;
				OnPropertyChanged(nameof(Partner52RetEarn));
			}
		}
		public uint Partner53
		{
			get => _prefixData.Partner53;
			set
			{
				_prefixData.Partner53 = value;
				OnPropertyChanged(nameof(Partner53));
			}
		}
		public double Partner53Percent
		{
			get => _prefixData.Partner53Percent;
			set
			{
				_prefixData.Partner53Percent = value;
				OnPropertyChanged(nameof(Partner53Percent));
			}
		}
		public string Partner53RetEarn
		{
			get => _prefixData.Partner53RetEarn;
			set
			{
				_prefixData.Partner53RetEarn = value;
				OnPropertyChanged(nameof(Partner53RetEarn));
			}
		}
		public uint Partner54
		{
			get => _prefixData.Partner54;
			set
			{
				_prefixData.Partner54 = value;
				OnPropertyChanged(nameof(Partner54));
			}
		}
		public double Partner54Percent
		{
			get => _prefixData.Partner54Percent;
			set
            {
				_prefixData.Partner54Percent = value;
				OnPropertyChanged(nameof(Partner54Percent));
            }
		}
		public string Partner54RetEarn
		{
			get => _prefixData.Partner54RetEarn;
			set
			{
				_prefixData.Partner54RetEarn = value;
				OnPropertyChanged(nameof(Partner54RetEarn));
			}
		}
		public uint Partner55
		{
			get => _prefixData.Partner55;
			set
			{
				_prefixData.Partner55 = value;
				OnPropertyChanged(nameof(Partner55));
			}
		}
		public double Partner55Percent
		{
			get => _prefixData.Partner55Percent;
			set
			{
				_prefixData.Partner55Percent = value;
				OnPropertyChanged(nameof(Partner55Percent));
			}
		}
		public string Partner55RetEarn
		{
			get => _prefixData.Partner55RetEarn;
			set
			{
				_prefixData.Partner55RetEarn = value;
				OnPropertyChanged(nameof(Partner55RetEarn));
			}
		}
		public uint Partner56
		{
			get => _prefixData.Partner56;
			set
			{
				_prefixData.Partner56 = value;
				OnPropertyChanged(nameof(Partner56));
			}
		}
		public double Partner56Percent
		{
			get => _prefixData.Partner56Percent;
			set
            {
				_prefixData.Partner56Percent = value;
				OnPropertyChanged(nameof(Partner56Percent));
            }
		}
		public string Partner56RetEarn
		{
			get => _prefixData.Partner56RetEarn;
			set
			{
				_prefixData.Partner56RetEarn = value;
				OnPropertyChanged(nameof(Partner56RetEarn));
			}
		}
		public uint Partner57
		{
			get => _prefixData.Partner57;
			set
			{
				_prefixData.Partner57 = value;
				OnPropertyChanged(nameof(Partner57));
			}
		}
		public double Partner57Percent
		{
			get => _prefixData.Partner57Percent;
			set
			{
				_prefixData.Partner57Percent = value;
				OnPropertyChanged(nameof(Partner57Percent));
			}
		}
		public string Partner57RetEarn
		{
			get => _prefixData.Partner57RetEarn;
			set
			{
				_prefixData.Partner57RetEarn = value;
				OnPropertyChanged(nameof(Partner57RetEarn));
			}
		}
		public uint Partner58
		{
			get => _prefixData.Partner58;
			set
			{
				_prefixData.Partner58 = value;
				OnPropertyChanged(nameof(Partner58));
			}
		}
		public double Partner58Percent
		{
			get => _prefixData.Partner58Percent;
			set
			{
				_prefixData.Partner58Percent = value;
				OnPropertyChanged(nameof(Partner58Percent));
			}
		}
		public string Partner58RetEarn
		{
			get => _prefixData.Partner58RetEarn;
			set
			{
				_prefixData.Partner58RetEarn = value;
				OnPropertyChanged(nameof(Partner58RetEarn));
			}
		}
		public uint Partner59
		{
			get => _prefixData.Partner59;
			set
			{
				_prefixData.Partner59 = value;
				OnPropertyChanged(nameof(Partner59));
			}
		}
		public double Partner59Percent
		{
			get => _prefixData.Partner59Percent;
			set
			{
				_prefixData.Partner59Percent = value;
				OnPropertyChanged(nameof(Partner59Percent));
			}
		}
		public string Partner59RetEarn
		{
			get => _prefixData.Partner59RetEarn;
			set
			{
				_prefixData.Partner59RetEarn = value;
				OnPropertyChanged(nameof(Partner59RetEarn));
			}
		}
		public double Partner5Percent
		{
			get => _prefixData.Partner5Percent;
			set
			{
				_prefixData.Partner5Percent = value;
				OnPropertyChanged(nameof(Partner5Percent));
			}
		}
		public string Partner5RetEarn
		{
			get => _prefixData.Partner5RetEarn;
			set
			{
				_prefixData.Partner5RetEarn = value;
				OnPropertyChanged(nameof(Partner5RetEarn));
			}
		}
		/// <summary>
		/// An unset slot reads as 0, 0.0 and null. The code keeps no separate in-use flag for a
		/// slot, so the id value alone is what a caller can test.
		/// </summary>
		public uint Partner6
		{
			get => _prefixData.Partner6;
			set
			{
				_prefixData.Partner6 = value;
				OnPropertyChanged(nameof(Partner6));
			}
		}
		public uint Partner60
		{
			get => _prefixData.Partner60;
			set
			{
				_prefixData.Partner60 = value;
				OnPropertyChanged(nameof(Partner60));
			}
		}
		public double Partner60Percent
		{
			get => _prefixData.Partner60Percent;
			set
			{
				_prefixData.Partner60Percent = value;
				OnPropertyChanged(nameof(Partner60Percent));
			}
		}
		public string Partner60RetEarn
		{
			get => _prefixData.Partner60RetEarn;
			set
			{
				_prefixData.Partner60RetEarn = value;
				OnPropertyChanged(nameof(Partner60RetEarn));
			}
		}
		public uint Partner61
		{
			get => _prefixData.Partner61;
			set
			{
				_prefixData.Partner61 = value;
				OnPropertyChanged(nameof(Partner61));
			}
		}
		public double Partner61Percent
		{
			get => _prefixData.Partner61Percent;
			set
			{
				_prefixData.Partner61Percent = value;
				OnPropertyChanged(nameof(Partner61Percent));
			}
		}
		public string Partner61RetEarn
		{
			get => _prefixData.Partner61RetEarn;
			set
			{
				_prefixData.Partner61RetEarn = value;
				OnPropertyChanged(nameof(Partner61RetEarn));
			}
		}
		public uint Partner62
		{
			get => _prefixData.Partner62;
			set
			{
				_prefixData.Partner62 = value;
				OnPropertyChanged(nameof(Partner62));
			}
		}
		public double Partner62Percent
		{
			get => _prefixData.Partner62Percent;
			set
			{
				_prefixData.Partner62Percent = value;
				OnPropertyChanged(nameof(Partner62Percent));
			}
		}
		public string Partner62RetEarn
		{
			get => _prefixData.Partner62RetEarn;
			set
			{
				_prefixData.Partner62RetEarn = value;
				OnPropertyChanged(nameof(Partner62RetEarn));
			}
		}
		public uint Partner63
		{
			get => _prefixData.Partner63;
			set
			{
				_prefixData.Partner63 = value;
				OnPropertyChanged(nameof(Partner63));
			}
		}
		public double Partner63Percent
		{
			get => _prefixData.Partner63Percent;
			set
			{
				_prefixData.Partner63Percent = value;
				OnPropertyChanged(nameof(Partner63Percent));
			}
		}
		public string Partner63RetEarn
		{
			get => _prefixData.Partner63RetEarn;
			set
			{
				_prefixData.Partner63RetEarn = value;
				OnPropertyChanged(nameof(Partner63RetEarn));
			}
		}
		public uint Partner64
		{
			get => _prefixData.Partner64;
			set
			{
				_prefixData.Partner64 = value;
				OnPropertyChanged(nameof(Partner64));
			}
		}
		public double Partner64Percent
		{
			get => _prefixData.Partner64Percent;
			set
			{
				_prefixData.Partner64Percent = value;
				OnPropertyChanged(nameof(Partner64Percent));
			}
		}
		public string Partner64RetEarn
		{
			get => _prefixData.Partner64RetEarn;
			set
			{
				_prefixData.Partner64RetEarn = value;
				OnPropertyChanged(nameof(Partner64RetEarn));
			}
		}
		public uint Partner65
		{
			get => _prefixData.Partner65;
			set
			{
				_prefixData.Partner65 = value;
				OnPropertyChanged(nameof(Partner65));
			}
		}
		public double Partner65Percent
		{
			get => _prefixData.Partner65Percent;
			set
			{
				_prefixData.Partner65Percent = value;
				OnPropertyChanged(nameof(Partner65Percent));
			}
		}
		public string Partner65RetEarn
		{
			get => _prefixData.Partner65RetEarn;
			set
			{
				_prefixData.Partner65RetEarn = value;
				OnPropertyChanged(nameof(Partner65RetEarn));
			}
		}
		public uint Partner66
		{
			get => _prefixData.Partner66;
			set
			{
				_prefixData.Partner66 = value;
				OnPropertyChanged(nameof(Partner66));
			}
		}
		public double Partner66Percent
		{
			get => _prefixData.Partner66Percent;
			set
			{
				_prefixData.Partner66Percent = value;
				OnPropertyChanged(nameof(Partner66Percent));
			}
		}
		public string Partner66RetEarn
		{
			get => _prefixData.Partner66RetEarn;
			set
			{
				_prefixData.Partner66RetEarn = value;
				OnPropertyChanged(nameof(Partner66RetEarn));
			}
		}
		public uint Partner67
		{
			get => _prefixData.Partner67;
			set
			{
				_prefixData.Partner67 = value;
				OnPropertyChanged(nameof(Partner67));
			}
		}
		public double Partner67Percent
		{
			get => _prefixData.Partner67Percent;
			set
			{
				_prefixData.Partner67Percent = value;
				OnPropertyChanged(nameof(Partner67Percent));
			}
		}
		public string Partner67RetEarn
		{
			get => _prefixData.Partner67RetEarn;
			set
			{
				_prefixData.Partner67RetEarn = value;
				OnPropertyChanged(nameof(Partner67RetEarn));
			}
		}
		public uint Partner68
		{
			get => _prefixData.Partner68;
			set
			{
				_prefixData.Partner68 = value;
				OnPropertyChanged(nameof(Partner68));
			}
		}
		public double Partner68Percent
		{
			get => _prefixData.Partner68Percent;
			set
			{
				_prefixData.Partner68Percent = value;
				OnPropertyChanged(nameof(Partner68Percent));
			}
		}
		public string Partner68RetEarn
		{
			get => _prefixData.Partner68RetEarn;
			set
			{
				_prefixData.Partner68RetEarn = value;
				OnPropertyChanged(nameof(Partner68RetEarn));
			}
		}
		public uint Partner69
		{
			get => _prefixData.Partner69;
			set
			{
				_prefixData.Partner69 = value;
				OnPropertyChanged(nameof(Partner69));
			}
		}
		public double Partner69Percent
		{
			get => _prefixData.Partner69Percent;
			set
			{
				_prefixData.Partner69Percent = value;
				OnPropertyChanged(nameof(Partner69Percent));
			}
		}
		public string Partner69RetEarn
		{
			get => _prefixData.Partner69RetEarn;
			set
			{
				_prefixData.Partner69RetEarn = value;
				OnPropertyChanged(nameof(Partner69RetEarn));
			}
		}
		public double Partner6Percent
		{
			get => _prefixData.Partner6Percent;
			set
			{
				_prefixData.Partner6Percent = value;
				OnPropertyChanged(nameof(Partner6Percent));
			}
		}
		public string Partner6RetEarn
		{
			get => _prefixData.Partner6RetEarn;
			set
			{
				_prefixData.Partner6RetEarn = value;
				OnPropertyChanged(nameof(Partner6RetEarn));
			}
		}
		/// <summary>
		/// Nothing here rounds the percentage. A double keeps about 15 to 17 significant decimal
		/// digits, so a value such as 12.3456789 reads back exactly as written.
		/// </summary>
		public uint Partner7
		{
			get => _prefixData.Partner7;
			set
			{
				_prefixData.Partner7 = value;
				OnPropertyChanged(nameof(Partner7));
			}
		}
		public uint Partner70
		{
			get => _prefixData.Partner70;
			set
			{
				_prefixData.Partner70 = value;
				OnPropertyChanged(nameof(Partner70));
			}
		}
		public double Partner70Percent
		{
			get => _prefixData.Partner70Percent;
			set
			{
				_prefixData.Partner70Percent = value;
				OnPropertyChanged(nameof(Partner70Percent));
			}
		}
		public string Partner70RetEarn
		{
			get => _prefixData.Partner70RetEarn;
			set
			{
				_prefixData.Partner70RetEarn = value;
				OnPropertyChanged(nameof(Partner70RetEarn));
			}
		}
		public uint Partner71
		{
			get => _prefixData.Partner71;
			set
			{
				_prefixData.Partner71 = value;
				OnPropertyChanged(nameof(Partner71));
			}
		}
		public double Partner71Percent
		{
			get => _prefixData.Partner71Percent;
			set
			{
				_prefixData.Partner71Percent = value;
				OnPropertyChanged(nameof(Partner71Percent));
			}
		}
		public string Partner71RetEarn
		{
			get => _prefixData.Partner71RetEarn;
			set
			{
				_prefixData.Partner71RetEarn = value;
				OnPropertyChanged(nameof(Partner71RetEarn));
			}
		}
		public uint Partner72
		{
			get => _prefixData.Partner72;
			set
			{
				_prefixData.Partner72 = value;
				OnPropertyChanged(nameof(Partner72));
			}
		}
		public double Partner72Percent
		{
			get => _prefixData.Partner72Percent;
			set
			{
				_prefixData.Partner72Percent = value;
				OnPropertyChanged(nameof(Partner72Percent));
			}
		}
		public string Partner72RetEarn
		{
			get => _prefixData.Partner72RetEarn;
			set
			{
				_prefixData.Partner72RetEarn = value;
				OnPropertyChanged(nameof(Partner72RetEarn));
			}
		}
		public uint Partner73
		{
			get => _prefixData.Partner73;
			set
			{
				_prefixData.Partner73 = value;
				OnPropertyChanged(nameof(Partner73));
			}
		}
		public double Partner73Percent
		{
			get => _prefixData.Partner73Percent;
			set
			{
				_prefixData.Partner73Percent = value;
				OnPropertyChanged(nameof(Partner73Percent));
			}
		}
		public string Partner73RetEarn
		{
			get => _prefixData.Partner73RetEarn;
			set
			{
				_prefixData.Partner73RetEarn = value;
				OnPropertyChanged(nameof(Partner73RetEarn));
			}
		}
		public uint Partner74
		{
			get => _prefixData.Partner74;
			set
			{
				_prefixData.Partner74 = value;
				OnPropertyChanged(nameof(Partner74));
			}
		}
		public double Partner74Percent
		{
			get => _prefixData.Partner74Percent;
			set
			{
				_prefixData.Partner74Percent = value;
				OnPropertyChanged(nameof(Partner74Percent));
			}
		}
		public string Partner74RetEarn
		{
			get => _prefixData.Partner74RetEarn;
			set
			{
				_prefixData.Partner74RetEarn = value;
				OnPropertyChanged(nameof(Partner74RetEarn));
			}
		}
		public uint Partner75
		{
			get => _prefixData.Partner75;
			set
			{
				_prefixData.Partner75 = value;
				OnPropertyChanged(nameof(Partner75));
			}
		}
		public double Partner75Percent
		{
			get => _prefixData.Partner75Percent;
			set
			{
				_prefixData.Partner75Percent = value;
				OnPropertyChanged(nameof(Partner75Percent));
			}
		}
		public string Partner75RetEarn
		{
			get => _prefixData.Partner75RetEarn;
			set
			{
				_prefixData.Partner75RetEarn = value;
				OnPropertyChanged(nameof(Partner75RetEarn));
			}
		}
		public uint Partner76
		{
			get => _prefixData.Partner76;
			set
			{
				_prefixData.Partner76 = value;
				OnPropertyChanged(nameof(Partner76));
			}
		}
		public double Partner76Percent
		{
			get => _prefixData.Partner76Percent;
			set
			{
				_prefixData.Partner76Percent = value;
				OnPropertyChanged(nameof(Partner76Percent));
			}
		}
		public string Partner76RetEarn
		{
			get => _prefixData.Partner76RetEarn;
			set
			{
				_prefixData.Partner76RetEarn = value;
				OnPropertyChanged(nameof(Partner76RetEarn));
			}
		}
		public uint Partner77
		{
			get => _prefixData.Partner77;
			set
			{
				_prefixData.Partner77 = value;
				OnPropertyChanged(nameof(Partner77));
			}
		}
		public double Partner77Percent
		{
			get => _prefixData.Partner77Percent;
			set
			{
				_prefixData.Partner77Percent = value;
				OnPropertyChanged(nameof(Partner77Percent));
			}
		}
		public string Partner77RetEarn
		{
			get => _prefixData.Partner77RetEarn;
			set
			{
				_prefixData.Partner77RetEarn = value;
				OnPropertyChanged(nameof(Partner77RetEarn));
			}
		}
		public uint Partner78
		{
			get => _prefixData.Partner78;
			set
			{
				_prefixData.Partner78 = value;
				OnPropertyChanged(nameof(Partner78));
			}
		}
		public double Partner78Percent
		{
			get => _prefixData.Partner78Percent;
			set
			{
				_prefixData.Partner78Percent = value;
				OnPropertyChanged(nameof(Partner78Percent));
			}
		}
		public string Partner78RetEarn
		{
			get => _prefixData.Partner78RetEarn;
			set
			{
				_prefixData.Partner78RetEarn = value;
				OnPropertyChanged(nameof(Partner78RetEarn));
			}
		}
		public uint Partner79
		{
			get => _prefixData.Partner79;
			set
			{
				_prefixData.Partner79 = value;
				OnPropertyChanged(nameof(Partner79));
			}
		}
		public double Partner79Percent
		{
			get => _prefixData.Partner79Percent;
			set
			{
				_prefixData.Partner79Percent = value;
				OnPropertyChanged(nameof(Partner79Percent));
			}
		}
		public string Partner79RetEarn
		{
			get => _prefixData.Partner79RetEarn;
			set
			{
				_prefixData.Partner79RetEarn = value;
				OnPropertyChanged(nameof(Partner79RetEarn));
			}
		}
		public double Partner7Percent
		{
			get => _prefixData.Partner7Percent;
			set
			{
				_prefixData.Partner7Percent = value;
				OnPropertyChanged(nameof(Partner7Percent));
			}
		}
		public string Partner7RetEarn
		{
			get => _prefixData.Partner7RetEarn;
			set
			{
				_prefixData.Partner7RetEarn = value;
				OnPropertyChanged(nameof(Partner7RetEarn));
			}
		}
		/// <summary>
		/// The eighties follow the same string order: Partner8, Partner80, Partner80Percent and so
		/// on through Partner89RetEarn, and only then Partner8Percent and Partner8RetEarn.
		/// </summary>
		public uint Partner8
		{
			get => _prefixData.Partner8;
			set
			{
				_prefixData.Partner8 = value;
				OnPropertyChanged(nameof(Partner8));
			}
		}
		public uint Partner80
		{
			get => _prefixData.Partner80;
			set
			{
				_prefixData.Partner80 = value;
				OnPropertyChanged(nameof(Partner80));
			}
		}
		public double Partner80Percent
		{
			get => _prefixData.Partner80Percent;
			set
			{
				_prefixData.Partner80Percent = value;
				OnPropertyChanged(nameof(Partner80Percent));
			}
		}
		public string Partner80RetEarn
		{
			get => _prefixData.Partner80RetEarn;
			set
			{
				_prefixData.Partner80RetEarn = value;
				OnPropertyChanged(nameof(Partner80RetEarn));
			}
		}
		public uint Partner81
		{
			get => _prefixData.Partner81;
			set
			{
				_prefixData.Partner81 = value;
				OnPropertyChanged(nameof(Partner81));
			}
		}
		public double Partner81Percent
		{
			get => _prefixData.Partner81Percent;
			set
			{
				_prefixData.Partner81Percent = value;
				OnPropertyChanged(nameof(Partner81Percent));
			}
		}
		public string Partner81RetEarn
		{
			get => _prefixData.Partner81RetEarn;
			set
			{
				_prefixData.Partner81RetEarn = value;
				OnPropertyChanged(nameof(Partner81RetEarn));
			}
		}
		public uint Partner82
		{
			get => _prefixData.Partner82;
			set
			{
				_prefixData.Partner82 = value;
				OnPropertyChanged(nameof(Partner82));
			}
		}
		public double Partner82Percent
		{
			get => _prefixData.Partner82Percent;
			set
			{
				_prefixData.Partner82Percent = value;
				OnPropertyChanged(nameof(Partner82Percent));
			}
		}
		public string Partner82RetEarn
		{
			get => _prefixData.Partner82RetEarn;
			set
			{
				_prefixData.Partner82RetEarn = value;
				OnPropertyChanged(nameof(Partner82RetEarn));
			}
		}
		public uint Partner83
		{
			get => _prefixData.Partner83;
			set
			{
				_prefixData.Partner83 = value;
				OnPropertyChanged(nameof(Partner83));
			}
		}
		public double Partner83Percent
		{
			get => _prefixData.Partner83Percent;
			set
			{
				_prefixData.Partner83Percent = value;
				OnPropertyChanged(nameof(Partner83Percent));
			}
		}
		public string Partner83RetEarn
		{
			get => _prefixData.Partner83RetEarn;
			set
			{
				_prefixData.Partner83RetEarn = value;
				OnPropertyChanged(nameof(Partner83RetEarn));
			}
		}
		public uint Partner84
		{
			get => _prefixData.Partner84;
			set
			{
				_prefixData.Partner84 = value;
				OnPropertyChanged(nameof(Partner84));
			}
		}
		public double Partner84Percent
		{
			get => _prefixData.Partner84Percent;
			set
			{
				_prefixData.Partner84Percent = value;
				OnPropertyChanged(nameof(Partner84Percent));
			}
		}
		public string Partner84RetEarn
		{
			get => _prefixData.Partner84RetEarn;
			set
			{
				_prefixData.Partner84RetEarn = value;
				OnPropertyChanged(nameof(Partner84RetEarn));
			}
		}
		public uint Partner85
		{
			get => _prefixData.Partner85;
			set
			{
				_prefixData.Partner85 = value;
				OnPropertyChanged(nameof(Partner85));
			}
		}
		public double Partner85Percent
		{
			get => _prefixData.Partner85Percent;
			set
			{
				_prefixData.Partner85Percent = value;
				OnPropertyChanged(nameof(Partner85Percent));
			}
		}
		public string Partner85RetEarn
		{
			get => _prefixData.Partner85RetEarn;
			set
			{
				_prefixData.Partner85RetEarn = value;
				OnPropertyChanged(nameof(Partner85RetEarn));
			}
		}
		public uint Partner86
		{
			get => _prefixData.Partner86;
			set
			{
				_prefixData.Partner86 = value;
				OnPropertyChanged(nameof(Partner86));
			}
		}
		public double Partner86Percent
		{
			get => _prefixData.Partner86Percent;
			set
			{
				_prefixData.Partner86Percent = value;
				OnPropertyChanged(nameof(Partner86Percent));
			}
		}
		public string Partner86RetEarn
		{
			get => _prefixData.Partner86RetEarn;
			set
			{
				_prefixData.Partner86RetEarn = value;
				OnPropertyChanged(nameof(Partner86RetEarn));
			}
		}
		public uint Partner87
		{
			get => _prefixData.Partner87;
			set
			{
				_prefixData.Partner87 = value;
				OnPropertyChanged(nameof(Partner87));
			}
		}
		public double Partner87Percent
		{
			get => _prefixData.Partner87Percent;
			set
			{
				_prefixData.Partner87Percent = value;
				OnPropertyChanged(nameof(Partner87Percent));
			}
		}
		public string Partner87RetEarn
		{
			get => _prefixData.Partner87RetEarn;
			set
			{
				_prefixData.Partner87RetEarn = value;
				OnPropertyChanged(nameof(Partner87RetEarn));
			}
		}
		public uint Partner88
		{
			get => _prefixData.Partner88;
			set
			{
				_prefixData.Partner88 = value;
				OnPropertyChanged(nameof(Partner88));
			}
		}
		public double Partner88Percent
		{
			get => _prefixData.Partner88Percent;
			set
			{
				_prefixData.Partner88Percent = value;
				OnPropertyChanged(nameof(Partner88Percent));
			}
		}
		public string Partner88RetEarn
		{
			get => _prefixData.Partner88RetEarn;
			set
			{
				_prefixData.Partner88RetEarn = value;
				OnPropertyChanged(nameof(Partner88RetEarn));
			}
		}
		public uint Partner89
		{
			get => _prefixData.Partner89;
			set
			{
				_prefixData.Partner89 = value;
				OnPropertyChanged(nameof(Partner89));
			}
		}
		public double Partner89Percent
		{
			get => _prefixData.Partner89Percent;
			set
			{
				_prefixData.Partner89Percent = value;
				OnPropertyChanged(nameof(Partner89Percent));
			}
		}
		public string Partner89RetEarn
		{
			get => _prefixData.Partner89RetEarn;
			set
			{
				_prefixData.Partner89RetEarn = value;
				OnPropertyChanged(nameof(Partner89RetEarn));
			}
		}
		public double Partner8Percent
		{
			get => _prefixData.Partner8Percent;
			set
			{
				_prefixData.Partner8Percent = value;
				OnPropertyChanged(nameof(Partner8Percent));
			}
		}
		public string Partner8RetEarn
		{
			get => _prefixData.Partner8RetEarn;
			set
			{
				_prefixData.Partner8RetEarn = value;
				OnPropertyChanged(nameof(Partner8RetEarn));
			}
		}
		/// <summary>
		/// Slot 9's id is followed by the nineties, so Partner9Percent and Partner9RetEarn come
		/// only after Partner99RetEarn.
		/// </summary>
		public uint Partner9
		{
			get => _prefixData.Partner9;
			set
			{
				_prefixData.Partner9 = value;
				OnPropertyChanged(nameof(Partner9));
			}
		}
		public uint Partner90
		{
			get => _prefixData.Partner90;
			set
			{
				_prefixData.Partner90 = value;
				OnPropertyChanged(nameof(Partner90));
			}
		}
		public double Partner90Percent
		{
			get => _prefixData.Partner90Percent;
			set
			{
				_prefixData.Partner90Percent = value;
				OnPropertyChanged(nameof(Partner90Percent));
			}
		}
		public string Partner90RetEarn
		{
			get => _prefixData.Partner90RetEarn;
			set
			{
				_prefixData.Partner90RetEarn = value;
				OnPropertyChanged(nameof(Partner90RetEarn));
			}
		}
		public uint Partner91
		{
			get => _prefixData.Partner91;
			set
			{
				_prefixData.Partner91 = value;
				OnPropertyChanged(nameof(Partner91));
			}
		}
		public double Partner91Percent
		{
			get => _prefixData.Partner91Percent;
			set
			{
				_prefixData.Partner91Percent = value;
				OnPropertyChanged(nameof(Partner91Percent));
			}
		}
		public string Partner91RetEarn
		{
			get => _prefixData.Partner91RetEarn;
			set
			{
				_prefixData.Partner91RetEarn = value;
				OnPropertyChanged(nameof(Partner91RetEarn));
			}
		}
		public uint Partner92
		{
			get => _prefixData.Partner92;
			set
			{
				_prefixData.Partner92 = value;
				OnPropertyChanged(nameof(Partner92));
			}
		}
		public double Partner92Percent
		{
			get => _prefixData.Partner92Percent;
			set
			{
				_prefixData.Partner92Percent = value;
				OnPropertyChanged(nameof(Partner92Percent));
			}
		}
		public string Partner92RetEarn
		{
			get => _prefixData.Partner92RetEarn;
			set
			{
				_prefixData.Partner92RetEarn = value;
				OnPropertyChanged(nameof(Partner92RetEarn));
			}
		}
		public uint Partner93
		{
			get => _prefixData.Partner93;
			set
			{
				_prefixData.Partner93 = value;
				OnPropertyChanged(nameof(Partner93));
			}
		}
		public double Partner93Percent
		{
			get => _prefixData.Partner93Percent;
			set
			{
				_prefixData.Partner93Percent = value;
				OnPropertyChanged(nameof(Partner93Percent));
			}
		}
		public string Partner93RetEarn
		{
			get => _prefixData.Partner93RetEarn;
			set
			{
				_prefixData.Partner93RetEarn = value;
				OnPropertyChanged(nameof(Partner93RetEarn));
			}
		}
		public uint Partner94
		{
			get => _prefixData.Partner94;
			set
			{
				_prefixData.Partner94 = value;
				OnPropertyChanged(nameof(Partner94));
			}
		}
		public double Partner94Percent
		{
			get => _prefixData.Partner94Percent;
			set
			{
				_prefixData.Partner94Percent = value;
				OnPropertyChanged(nameof(Partner94Percent));
			}
		}
		public string Partner94RetEarn
		{
			get => _prefixData.Partner94RetEarn;
			set
			{
				_prefixData.Partner94RetEarn = value;
				OnPropertyChanged(nameof(Partner94RetEarn));
			}
		}
		public uint Partner95
		{
			get => _prefixData.Partner95;
			set
			{
				_prefixData.Partner95 = value;
				OnPropertyChanged(nameof(Partner95));
			}
		}
		public double Partner95Percent
		{
			get => _prefixData.Partner95Percent;
			set
			{
				_prefixData.Partner95Percent = value;
				OnPropertyChanged(nameof(Partner95Percent));
			}
		}
		public string Partner95RetEarn
		{
			get => _prefixData.Partner95RetEarn;
			set
			{
				_prefixData.Partner95RetEarn = value;
				OnPropertyChanged(nameof(Partner95RetEarn));
			}
		}
		public uint Partner96
		{
			get => _prefixData.Partner96;
			set
			{
				_prefixData.Partner96 = value;
				OnPropertyChanged(nameof(Partner96));
			}
		}
		public double Partner96Percent
		{
			get => _prefixData.Partner96Percent;
			set
			{
				_prefixData.Partner96Percent = value;
				OnPropertyChanged(nameof(Partner96Percent));
			}
		}
		public string Partner96RetEarn
		{
			get => _prefixData.Partner96RetEarn;
			set
			{
				_prefixData.Partner96RetEarn = value;
				OnPropertyChanged(nameof(Partner96RetEarn));
			}
		}
		public uint Partner97
		{
			get => _prefixData.Partner97;
			set
			{
				_prefixData.Partner97 = value;
				OnPropertyChanged(nameof(Partner97));
			}
		}
		public double Partner97Percent
		{
			get => _prefixData.Partner97Percent;
			set
			{
				_prefixData.Partner97Percent = value;
				OnPropertyChanged(nameof(Partner97Percent));
			}
		}
		public string Partner97RetEarn
		{
			get => _prefixData.Partner97RetEarn;
			set
			{
				_prefixData.Partner97RetEarn = value;
				OnPropertyChanged(nameof(Partner97RetEarn));
			}
		}
		public uint Partner98
		{
			get => _prefixData.Partner98;
			set
			{
				_prefixData.Partner98 = value;
				OnPropertyChanged(nameof(Partner98));
			}
		}
		public double Partner98Percent
		{
			get => _prefixData.Partner98Percent;
			set
			{
				_prefixData.Partner98Percent = value;
				OnPropertyChanged(nameof(Partner98Percent));
			}
		}
		public string Partner98RetEarn
		{
			get => _prefixData.Partner98RetEarn;
			set
			{
				_prefixData.Partner98RetEarn = value;
				OnPropertyChanged(nameof(Partner98RetEarn));
			}
		}
		public uint Partner99
		{
			get => _prefixData.Partner99;
			set
			{
				_prefixData.Partner99 = value;
				OnPropertyChanged(nameof(Partner99));
			}
		}
		public double Partner99Percent
		{
			get => _prefixData.Partner99Percent;
			set
			{
				_prefixData.Partner99Percent = value;
				OnPropertyChanged(nameof(Partner99Percent));
			}
		}
		/// <summary>
		/// Ends the nineties run. Partner9Percent and Partner9RetEarn come next because the
		/// character 9 sorts before P and R.
		/// </summary>
		public string Partner99RetEarn
		{
			get => _prefixData.Partner99RetEarn;
			set
			{
				_prefixData.Partner99RetEarn = value;
				OnPropertyChanged(nameof(Partner99RetEarn));
			}
		}
		public double Partner9Percent
		{
			get => _prefixData.Partner9Percent;
			set
			{
				_prefixData.Partner9Percent = value;
				OnPropertyChanged(nameof(Partner9Percent));
			}
		}
		/// <summary>
		/// The last partner property in this class's order, though not the highest slot; Partner100
		/// and its pair appear near the start of the partner block.
		/// </summary>
		public string Partner9RetEarn
		{
			get => _prefixData.Partner9RetEarn;
			set
			{
				_prefixData.Partner9RetEarn = value;
				OnPropertyChanged(nameof(Partner9RetEarn));
			}
		}

		/// <summary>
		/// Twenty-six independent closed flags, Period1Closed to Period26Closed, ordered here as
		/// strings, which is why Period10Closed comes first. Each stores only its own bool: closing
		/// a later period does not close earlier ones, and writing false reopens a period with no
		/// check.
		/// </summary>
		public bool Period10Closed
		{
			get => _prefixData.Period10Closed;
			set
			{
				_prefixData.Period10Closed = value;
				OnPropertyChanged(nameof(Period10Closed));
			}
		}
		public bool Period11Closed
		{
			get => _prefixData.Period11Closed;
			set
			{
				_prefixData.Period11Closed = value;
				OnPropertyChanged(nameof(Period11Closed));
			}
		}
		public bool Period12Closed
		{
			get => _prefixData.Period12Closed;
			set
			{
				_prefixData.Period12Closed = value;
				OnPropertyChanged(nameof(Period12Closed));
			}
		}
		/// <summary>
		/// Not tied to Using13Periods: it can be true while Using13Periods is false, and the other
		/// way round.
		/// </summary>
		public bool Period13Closed
		{
			get => _prefixData.Period13Closed;
			set
			{
				_prefixData.Period13Closed = value;
				OnPropertyChanged(nameof(Period13Closed));
			}
		}
		/// <summary>
		/// The flags run to 26, but each period-end group has only thirteen dates, so flags 14 to
		/// 26 have no matching PeriodEnd property in this class.
		/// </summary>
		public bool Period14Closed
		{
			get => _prefixData.Period14Closed;
			set
			{
				_prefixData.Period14Closed = value;
				OnPropertyChanged(nameof(Period14Closed));
			}
		}
		public bool Period15Closed
		{
			get => _prefixData.Period15Closed;
			set
			{
				_prefixData.Period15Closed = value;
				OnPropertyChanged(nameof(Period15Closed));
			}
		}
		public bool Period16Closed
		{
			get => _prefixData.Period16Closed;
			set
			{
				_prefixData.Period16Closed = value;
				OnPropertyChanged(nameof(Period16Closed));
			}
		}
		public bool Period17Closed
		{
			get => _prefixData.Period17Closed;
			set
			{
				_prefixData.Period17Closed = value;
				OnPropertyChanged(nameof(Period17Closed));
			}
		}
		public bool Period18Closed
		{
			get => _prefixData.Period18Closed;
			set
			{
				_prefixData.Period18Closed = value;
				OnPropertyChanged(nameof(Period18Closed));
			}
		}
		public bool Period19Closed
		{
			get => _prefixData.Period19Closed;
			set
			{
				_prefixData.Period19Closed = value;
				OnPropertyChanged(nameof(Period19Closed));
			}
		}
		/// <summary>
		/// Follows Period19Closed because of string ordering; its struct field is the first of the
		/// flag group.
		/// </summary>
		public bool Period1Closed
		{
			get => _prefixData.Period1Closed;
			set
			{
				_prefixData.Period1Closed = value;
				OnPropertyChanged(nameof(Period1Closed));
			}
		}
		public bool Period20Closed
		{
			get => _prefixData.Period20Closed;
			set
			{
				_prefixData.Period20Closed = value;
				OnPropertyChanged(nameof(Period20Closed));
			}
		}
		public bool Period21Closed
		{
			get => _prefixData.Period21Closed;
			set
			{
				_prefixData.Period21Closed = value;
				OnPropertyChanged(nameof(Period21Closed));
			}
		}
		public bool Period22Closed
		{
			get => _prefixData.Period22Closed;
			set
			{
				_prefixData.Period22Closed = value;
				OnPropertyChanged(nameof(Period22Closed));
			}
		}
		public bool Period23Closed
		{
			get => _prefixData.Period23Closed;
			set
			{
				_prefixData.Period23Closed = value;
				OnPropertyChanged(nameof(Period23Closed));
			}
		}
		public bool Period24Closed
		{
			get => _prefixData.Period24Closed;
			set
			{
				_prefixData.Period24Closed = value;
				OnPropertyChanged(nameof(Period24Closed));
			}
		}
		public bool Period25Closed
		{
			get => _prefixData.Period25Closed;
			set
			{
				_prefixData.Period25Closed = value;
				OnPropertyChanged(nameof(Period25Closed));
			}
		}
		public bool Period26Closed
		{
			get => _prefixData.Period26Closed;
			set
			{
				_prefixData.Period26Closed = value;
				OnPropertyChanged(nameof(Period26Closed));
			}
		}
		/// <summary>
		/// Sits after Period26Closed for the same string-order reason.
		/// </summary>
		public bool Period2Closed
		{
			get => _prefixData.Period2Closed;
			set
            {
				_prefixData.Period2Closed = value;
				OnPropertyChanged(nameof(Period2Closed));
            }
		}
		public bool Period3Closed
		{
			get => _prefixData.Period3Closed;
			set
			{
				_prefixData.Period3Closed = value;
				OnPropertyChanged(nameof(Period3Closed));
			}
		}
		public bool Period4Closed
		{
			get => _prefixData.Period4Closed;
			set
			{
				_prefixData.Period4Closed = value;
				OnPropertyChanged(nameof(Period4Closed));
			}
		}
		public bool Period5Closed
		{
			get => _prefixData.Period5Closed;
			set
			{
				_prefixData.Period5Closed = value;
				OnPropertyChanged(nameof(Period5Closed));
			}
		}
		public bool Period6Closed
		{
			get => _prefixData.Period6Closed;
			set
			{
				_prefixData.Period6Closed = value;
				OnPropertyChanged(nameof(Period6Closed));
			}
		}
		public bool Period7Closed
		{
			get => _prefixData.Period7Closed;
			set
			{
				_prefixData.Period7Closed = value;
				OnPropertyChanged(nameof(Period7Closed));
			}
		}
		public bool Period8Closed
		{
			get => _prefixData.Period8Closed;
			set
			{
				_prefixData.Period8Closed = value;
				OnPropertyChanged(nameof(Period8Closed));
			}
		}
		/// <summary>
		/// The last flag in this class's order but not the highest number, which is Period26Closed.
		/// </summary>
		public bool Period9Closed
		{
			get => _prefixData.Period9Closed;
			set
			{
				_prefixData.Period9Closed = value;
				OnPropertyChanged(nameof(Period9Closed));
			}
		}

		/// <summary>
		/// A byte, so values run from 0 to 255. An int above 255 needs a cast, and an unchecked
		/// cast keeps only the low eight bits: 300 is stored as 44. Nothing here ties it to
		/// Using13Periods or to the closed flags.
		/// </summary>
		public byte PeriodCode
		{
			get => _prefixData.PeriodCode;
			set
			{
				_prefixData.PeriodCode = value;
				OnPropertyChanged(nameof(PeriodCode));
			}
		}

		/// <summary>
		/// The period-end dates come in four groups of thirteen, which the struct stores in order:
		/// …Current, …Future, …1YrAgo and …2YrsAgo. The slot number is the digits before the
		/// suffix. So PeriodEnd101YrAgo is slot 10 of the 1YrAgo group, PeriodEnd11YrAgo is slot 1
		/// of that group, and PeriodEnd112YrsAgo is slot 11 of the 2YrsAgo group.
		/// </summary>
		public DateTime? PeriodEnd101YrAgo
		{
			get => _prefixData.PeriodEnd101YrAgo;
			set
            {
				_prefixData.PeriodEnd101YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd101YrAgo));
            }
		}
		public DateTime? PeriodEnd102YrsAgo
		{
			get => _prefixData.PeriodEnd102YrsAgo;
			set
			{
				_prefixData.PeriodEnd102YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd102YrsAgo));
			}
		}
		/// <summary>
		/// Each period-end property is nullable and independent. No code here checks that slot N+1
		/// ends after slot N or that dates in different groups fall in any order.
		/// </summary>
		public DateTime? PeriodEnd10Current
		{
			get => _prefixData.PeriodEnd10Current;
			set
			{
				_prefixData.PeriodEnd10Current = value;
				OnPropertyChanged(nameof(PeriodEnd10Current));
			}
		}
		/// <summary>
		/// Nothing here copies values between groups, so setting PeriodEnd10Future leaves
		/// PeriodEnd10Current unchanged, and the reverse also holds.
		/// </summary>
		public DateTime? PeriodEnd10Future
		{
			get => _prefixData.PeriodEnd10Future;
			set
			{
				_prefixData.PeriodEnd10Future = value;
				OnPropertyChanged(nameof(PeriodEnd10Future));
			}
		}
		public DateTime? PeriodEnd111YrAgo
		{
			get => _prefixData.PeriodEnd111YrAgo;
			set
			{
				_prefixData.PeriodEnd111YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd111YrAgo));
			}
		}
		public DateTime? PeriodEnd112YrsAgo
		{
			get => _prefixData.PeriodEnd112YrsAgo;
			set
			{
				_prefixData.PeriodEnd112YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd112YrsAgo));
			}
		}
		public DateTime? PeriodEnd11Current
		{
			get => _prefixData.PeriodEnd11Current;
			set
			{
				_prefixData.PeriodEnd11Current = value;
				OnPropertyChanged(nameof(PeriodEnd11Current));
			}
		}
		public DateTime? PeriodEnd11Future
		{
			get => _prefixData.PeriodEnd11Future;
			set
			{
				_prefixData.PeriodEnd11Future = value;
				OnPropertyChanged(nameof(PeriodEnd11Future));
			}
		}
		/// <summary>
		/// Slot 1 of the 1YrAgo group, placed after PeriodEnd11Future because names are compared as
		/// strings. It is not PeriodEnd111YrAgo, which is slot 11 of the same group.
		/// </summary>
		public DateTime? PeriodEnd11YrAgo
		{
			get => _prefixData.PeriodEnd11YrAgo;
			set
			{
				_prefixData.PeriodEnd11YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd11YrAgo));
			}
		}
		public DateTime? PeriodEnd121YrAgo
		{
			get => _prefixData.PeriodEnd121YrAgo;
			set
			{
				_prefixData.PeriodEnd121YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd121YrAgo));
			}
		}
		public DateTime? PeriodEnd122YrsAgo
		{
			get => _prefixData.PeriodEnd122YrsAgo;
			set
			{
				_prefixData.PeriodEnd122YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd122YrsAgo));
			}
		}
		public DateTime? PeriodEnd12Current
		{
			get => _prefixData.PeriodEnd12Current;
			set
			{
				_prefixData.PeriodEnd12Current = value;
				OnPropertyChanged(nameof(PeriodEnd12Current));
			}
		}
		public DateTime? PeriodEnd12Future
		{
			get => _prefixData.PeriodEnd12Future;
			set
			{
				_prefixData.PeriodEnd12Future = value;
				OnPropertyChanged(nameof(PeriodEnd12Future));
			}
		}
		/// <summary>
		/// Slot 1 of the 2YrsAgo group. In the struct its neighbour is FiscalYrBegin2YrsAgo, which
		/// is written separately.
		/// </summary>
		public DateTime? PeriodEnd12YrsAgo
		{
			get => _prefixData.PeriodEnd12YrsAgo;
			set
			{
				_prefixData.PeriodEnd12YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd12YrsAgo));
			}
		}
		public DateTime? PeriodEnd131YrAgo
		{
			get => _prefixData.PeriodEnd131YrAgo;
			set
			{
				_prefixData.PeriodEnd131YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd131YrAgo));
			}
		}
		public DateTime? PeriodEnd132YrsAgo
		{
			get => _prefixData.PeriodEnd132YrsAgo;
			set
			{
				_prefixData.PeriodEnd132YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd132YrsAgo));
			}
		}
		/// <summary>
		/// Slot 13 exists in every group whether or not Using13Periods is set; the flag does not
		/// hide, clear or require these values.
		/// </summary>
		public DateTime? PeriodEnd13Current
		{
			get => _prefixData.PeriodEnd13Current;
			set
			{
				_prefixData.PeriodEnd13Current = value;
				OnPropertyChanged(nameof(PeriodEnd13Current));
			}
		}
		public DateTime? PeriodEnd13Future
		{
			get => _prefixData.PeriodEnd13Future;
			set
			{
				_prefixData.PeriodEnd13Future = value;
				OnPropertyChanged(nameof(PeriodEnd13Future));
			}
		}
		/// <summary>
		/// Slot 1 of the Current group; like every slot, it has no value until written.
		/// </summary>
		public DateTime? PeriodEnd1Current
		{
			get => _prefixData.PeriodEnd1Current;
			set
			{
				_prefixData.PeriodEnd1Current = value;
				OnPropertyChanged(nameof(PeriodEnd1Current));
			}
		}
		public DateTime? PeriodEnd1Future
		{
			get => _prefixData.PeriodEnd1Future;
			set
			{
				_prefixData.PeriodEnd1Future = value;
				OnPropertyChanged(nameof(PeriodEnd1Future));
			}
		}
		public DateTime? PeriodEnd21YrAgo
		{
			get => _prefixData.PeriodEnd21YrAgo;
			set
			{
				_prefixData.PeriodEnd21YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd21YrAgo));
			}
		}
		public DateTime? PeriodEnd22YrsAgo
		{
			get => _prefixData.PeriodEnd22YrsAgo;
			set
			{
				_prefixData.PeriodEnd22YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd22YrsAgo));
			}
		}
		public DateTime? PeriodEnd2Current
		{
			get => _prefixData.PeriodEnd2Current;
			set
			{
				_prefixData.PeriodEnd2Current = value;
				OnPropertyChanged(nameof(PeriodEnd2Current));
			}
		}
		public DateTime? PeriodEnd2Future
		{
			get => _prefixData.PeriodEnd2Future;
			set
			{
				_prefixData.PeriodEnd2Future = value;
				OnPropertyChanged(nameof(PeriodEnd2Future));
			}
		}
		public DateTime? PeriodEnd31YrAgo
		{
			get => _prefixData.PeriodEnd31YrAgo;
			set
			{
				_prefixData.PeriodEnd31YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd31YrAgo));
			}
		}
		public DateTime? PeriodEnd32YrsAgo
		{
			get => _prefixData.PeriodEnd32YrsAgo;
			set
			{
				_prefixData.PeriodEnd32YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd32YrsAgo));
			}
		}
		public DateTime? PeriodEnd3Current
		{
			get => _prefixData.PeriodEnd3Current;
			set
			{
				_prefixData.PeriodEnd3Current = value;
				OnPropertyChanged(nameof(PeriodEnd3Current));
			}
		}
		public DateTime? PeriodEnd3Future
		{
			get => _prefixData.PeriodEnd3Future;
			set
			{
				_prefixData.PeriodEnd3Future = value;
				OnPropertyChanged(nameof(PeriodEnd3Future));
			}
		}
		public DateTime? PeriodEnd41YrAgo
		{
			get => _prefixData.PeriodEnd41YrAgo;
			set
			{
				_prefixData.PeriodEnd41YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd41YrAgo));
			}
		}
		public DateTime? PeriodEnd42YrsAgo
		{
			get => _prefixData.PeriodEnd42YrsAgo;
			set
			{
				_prefixData.PeriodEnd42YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd42YrsAgo));
			}
		}
		public DateTime? PeriodEnd4Current
		{
			get => _prefixData.PeriodEnd4Current;
			set
			{
				_prefixData.PeriodEnd4Current = value;
				OnPropertyChanged(nameof(PeriodEnd4Current));
			}
		}
		public DateTime? PeriodEnd4Future
		{
			get => _prefixData.PeriodEnd4Future;
			set
			{
				_prefixData.PeriodEnd4Future = value;
				OnPropertyChanged(nameof(PeriodEnd4Future));
			}
		}
		public DateTime? PeriodEnd51YrAgo
		{
			get => _prefixData.PeriodEnd51YrAgo;
			set
			{
				_prefixData.PeriodEnd51YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd51YrAgo));
			}
		}
		public DateTime? PeriodEnd52YrsAgo
		{
			get => _prefixData.PeriodEnd52YrsAgo;
			set
            {
				_prefixData.PeriodEnd52YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd52YrsAgo));
			}
		}
		public DateTime? PeriodEnd5Current
		{
			get => _prefixData.PeriodEnd5Current;
			set
			{
				_prefixData.PeriodEnd5Current = value;
				OnPropertyChanged(nameof(PeriodEnd5Current));
			}
		}
		public DateTime? PeriodEnd5Future
		{
			get => _prefixData.PeriodEnd5Future;
			set
			{
				_prefixData.PeriodEnd5Future = value;
				OnPropertyChanged(nameof(PeriodEnd5Future));
			}
		}
		public DateTime? PeriodEnd61YrAgo
		{
			get => _prefixData.PeriodEnd61YrAgo;
			set
			{
				_prefixData.PeriodEnd61YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd61YrAgo));
			}
		}
		public DateTime? PeriodEnd62YrsAgo
		{
			get => _prefixData.PeriodEnd62YrsAgo;
			set
			{
				_prefixData.PeriodEnd62YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd62YrsAgo));
			}
		}
		public DateTime? PeriodEnd6Current
		{
			get => _prefixData.PeriodEnd6Current;
			set
			{
				_prefixData.PeriodEnd6Current = value;
				OnPropertyChanged(nameof(PeriodEnd6Current));
			}
		}
		public DateTime? PeriodEnd6Future
		{
			get => _prefixData.PeriodEnd6Future;
			set
			{
				_prefixData.PeriodEnd6Future = value;
				OnPropertyChanged(nameof(PeriodEnd6Future));
			}
		}
		public DateTime? PeriodEnd71YrAgo
		{
			get => _prefixData.PeriodEnd71YrAgo;
			set
			{
				_prefixData.PeriodEnd71YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd71YrAgo));
			}
		}
		public DateTime? PeriodEnd72YrsAgo
		{
			get => _prefixData.PeriodEnd72YrsAgo;
			set
			{
				_prefixData.PeriodEnd72YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd72YrsAgo));
			}
		}
		public DateTime? PeriodEnd7Current
		{
			get => _prefixData.PeriodEnd7Current;
			set
			{
				_prefixData.PeriodEnd7Current = value;
				OnPropertyChanged(nameof(PeriodEnd7Current));
			}
		}
		public DateTime? PeriodEnd7Future
		{
			get => _prefixData.PeriodEnd7Future;
			set
			{
				_prefixData.PeriodEnd7Future = value;
				OnPropertyChanged(nameof(PeriodEnd7Future));
			}
		}
		public DateTime? PeriodEnd81YrAgo
		{
			get => _prefixData.PeriodEnd81YrAgo;
			set
			{
				_prefixData.PeriodEnd81YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd81YrAgo));
			}
		}
		public DateTime? PeriodEnd82YrsAgo
		{
			get => _prefixData.PeriodEnd82YrsAgo;
			set
			{
				_prefixData.PeriodEnd82YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd82YrsAgo));
			}
		}
		public DateTime? PeriodEnd8Current
		{
			get => _prefixData.PeriodEnd8Current;
			set
			{
				_prefixData.PeriodEnd8Current = value;
				OnPropertyChanged(nameof(PeriodEnd8Current));
			}
		}
		public DateTime? PeriodEnd8Future
		{
			get => _prefixData.PeriodEnd8Future;
			set
			{
				_prefixData.PeriodEnd8Future = value;
				OnPropertyChanged(nameof(PeriodEnd8Future));
			}
		}
		public DateTime? PeriodEnd91YrAgo
		{
			get => _prefixData.PeriodEnd91YrAgo;
			set
			{
				_prefixData.PeriodEnd91YrAgo = value;
				OnPropertyChanged(nameof(PeriodEnd91YrAgo));
			}
		}
		public DateTime? PeriodEnd92YrsAgo
		{
			get => _prefixData.PeriodEnd92YrsAgo;
			set
			{
				_prefixData.PeriodEnd92YrsAgo = value;
				OnPropertyChanged(nameof(PeriodEnd92YrsAgo));
			}
		}
		public DateTime? PeriodEnd9Current
		{
			get => _prefixData.PeriodEnd9Current;
			set
			{
				_prefixData.PeriodEnd9Current = value;
				OnPropertyChanged(nameof(PeriodEnd9Current));
			}
		}
		public DateTime? PeriodEnd9Future
		{
			get => _prefixData.PeriodEnd9Future;
			set
			{
				_prefixData.PeriodEnd9Future = value;
				OnPropertyChanged(nameof(PeriodEnd9Future));
			}
		}
		/// <summary>
		/// A single nullable date, separate from the fifty-two slot dates. Setting it updates no
		/// slot, and no slot update changes it.
		/// </summary>
		public DateTime? PeriodEndingDate
		{
			get => _prefixData.PeriodEndingDate;
			set
			{
				_prefixData.PeriodEndingDate = value;
				OnPropertyChanged(nameof(PeriodEndingDate));
			}
		}

		/// <summary>
		/// Kept as a string, so leading zeros, spaces and punctuation survive unchanged; no format
		/// is checked.
		/// </summary>
		public string PhoneNumber
		{
			get => _prefixData.PhoneNumber;
			set
			{
				_prefixData.PhoneNumber = value;
				OnPropertyChanged(nameof(PhoneNumber));
			}
		}

		/// <summary>
		/// Overrides the base member, whose type argument in the class declaration is string,
		/// matching this key. The setter accepts any value, null and duplicates included, with no
		/// uniqueness or format check here. Clone copies the key, so an original and its clone
		/// report the same PrimaryKey until one of them is changed.
		/// </summary>
		public override string PrimaryKey
		{
			get => _prefixData.PrimaryKey;
			set
			{
				// Changing the key on an existing object keeps all other fields as they are; no
				// new instance or copy is made.
				_prefixData.PrimaryKey = value;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// A 16-bit value like the level fields: -32768 to 32767 are accepted, and no meaning is
		/// enforced here.
		/// </summary>
		public short PropertyControl
		{
			get => _prefixData.PropertyControl;
			set
			{
				_prefixData.PropertyControl = value;
				OnPropertyChanged(nameof(PropertyControl));
			}
		}

		/// <summary>
		/// Stored as given; these accessors check it against no list of ids.
		/// </summary>
		public string SecurityID
		{
			get => _prefixData.SecurityID;
			set
			{
				_prefixData.SecurityID = value;
				OnPropertyChanged(nameof(SecurityID));
			}
		}

		/// <summary>
		/// Free text; no list of allowed values is applied.
		/// </summary>
		public string State
		{
			get => _prefixData.State;
			set
			{
				_prefixData.State = value;
				OnPropertyChanged(nameof(State));
			}
		}

		/// <summary>
		/// A flag that is false by default. Each instance has its own struct, so setting it on one
		/// GLPrefix does not change it on any other.
		/// </summary>
		public bool SuspensePrefix
		{
			get => _prefixData.SuspensePrefix;
			set
			{
				_prefixData.SuspensePrefix = value;
				OnPropertyChanged(nameof(SuspensePrefix));
			}
		}

		/// <summary>
		/// A plain flag: setting it does not clear, fill or validate the slot-13 dates or
		/// Period13Closed, and no accessor in this class reads it.
		/// </summary>
		public bool Using13Periods
		{
			get => _prefixData.Using13Periods;
			set
			{
				_prefixData.Using13Periods = value;
				OnPropertyChanged(nameof(Using13Periods));
			}
		}

		/// <summary>
		/// Kept as a string, so leading zeros and non-numeric postal formats are preserved; no
		/// format check is applied.
		/// </summary>
		public string ZIPCode
		{
			get => _prefixData.ZIPCode;
			set
			{
				_prefixData.ZIPCode = value;
				OnPropertyChanged(nameof(ZIPCode));
			}
		}

		/// <summary>
		/// Creates a new GLPrefix with the parameterless constructor and assigns this struct to it.
		/// Struct assignment copies every field, so later writes to value fields on either object
		/// do not show on the other. The _Links ArrayList is a reference, so both objects share one
		/// list until either Links is reassigned; strings are shared too but cannot be changed. The
		/// initializer writes the field, not the properties, so no notification is raised. Only
		/// _prefixData is carried over by this line, and any other state of the new object comes
		/// from its constructor.
		/// </summary>
		public GLPrefix Clone() => new GLPrefix { _prefixData = _prefixData };
	}
}

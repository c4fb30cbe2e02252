/*
 * Holds one employee's healthcare-reporting record for a single payroll year. It carries a
 * self-insured enrollment flag, five sets of twelve monthly values (exempt codes, coverage codes,
 * premium shares, safe harbor codes and allocated hours) and an operator and time stamp. Every
 * value lives in one private struct field; each property other than PrimaryKey reads that field
 * directly and, on set, writes it and then calls OnPropertyChanged with its own name. The
 * composite key is not stored on its own: PrimaryKey is built from Employee and PayrollYear and
 * written back through them. No setter checks ranges, compares old and new values or rejects null,
 * so every assignment raises a notification, even one that repeats the current value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Entity Object of PREmpAllocatedHours based on EntityBase.
	/// </summary>
	public class PREmpAllocatedHours : EntityBase<PREmpAllocatedHoursKey>
	{
		#region Private Structs

		/// <summary>
		/// PREmpAllocatedHours data structure private struct
		/// </summary>
		private struct PREmpAllocatedHoursData
		{
			#region Private data members

			/// <summary>
			/// Together with PayrollYear this forms the record's key. As a string it is null in a
			/// new instance, and nothing here requires it to be set before PrimaryKey is read, so a
			/// fresh entity yields a key with a null Employee.
			/// </summary>
			internal string Employee;
			/// <summary>
			/// UInt16 allows 0 through 65535 and is 0 until assigned. It is a plain number with no
			/// check that it is a plausible year.
			/// </summary>
			internal System.UInt16 PayrollYear;
			/// <summary>
			/// Defaults to false. It is stored apart from the monthly codes, and no code here links
			/// it to them.
			/// </summary>
			internal bool EnrolledInSelfInsuredHealthcare;
			/// <summary>
			/// The twelve exempt codes are raw Int16 values rather than ExemptCodeValues, so any
			/// short is accepted. Storing (short)ExemptCodeValues.ExemptSeasonal puts 5 here. A new
			/// record holds 0 in every month, and 0 matches no member of the enum, whose members
			/// run from 1 to 5.
			/// </summary>
			internal System.Int16 JanExemptCode;
			internal System.Int16 FebExemptCode;
			internal System.Int16 MarExemptCode;
			internal System.Int16 AprExemptCode;
			internal System.Int16 MayExemptCode;
			internal System.Int16 JunExemptCode;
			internal System.Int16 JulExemptCode;
			internal System.Int16 AugExemptCode;
			internal System.Int16 SepExemptCode;
			internal System.Int16 OctExemptCode;
			internal System.Int16 NovExemptCode;
			internal System.Int16 DecExemptCode;
			/// <summary>
			/// The monthly coverage codes are raw shorts with no enum attached in this class, so
			/// their allowed values are not enforced here. Each starts at 0.
			/// </summary>
			internal System.Int16 JanCoverageCode;
			internal System.Int16 FebCoverageCode;
			internal System.Int16 MarCoverageCode;
			internal System.Int16 AprCoverageCode;
			internal System.Int16 MayCoverageCode;
			internal System.Int16 JunCoverageCode;
			internal System.Int16 JulCoverageCode;
			internal System.Int16 AugCoverageCode;
			internal System.Int16 SepCoverageCode;
			internal System.Int16 OctCoverageCode;
			internal System.Int16 NovCoverageCode;
			internal System.Int16 DecCoverageCode;
			/// <summary>
			/// The monthly premium shares are stored exactly as given, with double precision and no
			/// rounding or scaling. For example, 97.5 reads back as 97.5. Negative, NaN or infinite
			/// values are not rejected here.
			/// </summary>
			internal System.Double JanPremiumShare;
			internal System.Double FebPremiumShare;
			internal System.Double MarPremiumShare;
			internal System.Double AprPremiumShare;
			internal System.Double MayPremiumShare;
			internal System.Double JunPremiumShare;
			internal System.Double JulPremiumShare;
			internal System.Double AugPremiumShare;
			internal System.Double SepPremiumShare;
			internal System.Double OctPremiumShare;
			internal System.Double NovPremiumShare;
			internal System.Double DecPremiumShare;
			/// <summary>
			/// The monthly safe harbor codes follow the same pattern as the coverage codes: raw
			/// shorts, defaulting to 0, with no validation.
			/// </summary>
			internal System.Int16 JanSafeHarborCode;
			internal System.Int16 FebSafeHarborCode;
			internal System.Int16 MarSafeHarborCode;
			internal System.Int16 AprSafeHarborCode;
			internal System.Int16 MaySafeHarborCode;
			internal System.Int16 JunSafeHarborCode;
			internal System.Int16 JulSafeHarborCode;
			internal System.Int16 AugSafeHarborCode;
			internal System.Int16 SepSafeHarborCode;
			internal System.Int16 OctSafeHarborCode;
			internal System.Int16 NovSafeHarborCode;
			internal System.Int16 DecSafeHarborCode;
			/// <summary>
			/// The monthly allocated hours are doubles, so fractional hours such as 130.25 keep
			/// their fraction. No yearly total is stored alongside them.
			/// </summary>
			internal System.Double JanAllocatedHours;
			internal System.Double FebAllocatedHours;
			internal System.Double MarAllocatedHours;
			internal System.Double AprAllocatedHours;
			internal System.Double MayAllocatedHours;
			internal System.Double JunAllocatedHours;
			internal System.Double JulAllocatedHours;
			internal System.Double AugAllocatedHours;
			internal System.Double SepAllocatedHours;
			internal System.Double OctAllocatedHours;
			internal System.Double NovAllocatedHours;
			internal System.Double DecAllocatedHours;
			/// <summary>
			/// This is null until a caller assigns it. No setter in this class fills it in.
			/// </summary>
			internal System.String OperatorStamp;
			/// <summary>
			/// Holds default(DateTime), which is DateTime.MinValue, until assigned. It is exposed
			/// through an override of the base class's DateTimeStamp.
			/// </summary>
			internal System.DateTime DateTimeStamp;

			#endregion
		}

		#endregion

		#region Private fields

		/// <summary>
		/// Because _data is a struct held in a field, assignments such as _data.JanAllocatedHours =
		/// value change this instance's own storage in place. The struct is never handed out whole,
		/// so every read and write goes through the properties below.
		/// </summary>
		private PREmpAllocatedHoursData _data;

		#endregion

		#region Public Enums

		/// <summary>
		/// Exempt Code values
		/// </summary>
		public enum ExemptCodeValues
		{
			/// <summary>
			/// Full Time
			/// </summary>
			FullTime = 1,
			/// <summary>
			/// Not Exempt
			/// </summary>
			NotExempt = 2,
			/// <summary>
			/// Exempt - Employer not ALE
			/// </summary>
			ExemptEmployer = 3,
			/// <summary>
			/// Exempt - Related to owners
			/// </summary>
			ExemptRelative = 4,
			/// <summary>
			/// Exempt - Seasonal
			/// </summary>
			ExemptSeasonal = 5,
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PREmpAllocatedHours"/>class.
		/// </summary>
		public PREmpAllocatedHours()
		{

		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets Primary key.
		/// </summary>
		public override PREmpAllocatedHoursKey PrimaryKey
		{
			// Builds a new key object on every read from the current Employee and PayrollYear.
			// Changing fields on the returned key therefore does not alter this entity; to change
			// the key, assign a key back through the setter. For example, with Employee "E100" and
			// PayrollYear 7, each read returns a fresh key holding those two values.
			get { return new PREmpAllocatedHoursKey() { Employee = Employee, PayrollYear = PayrollYear }; }
			// Writes through the Employee and PayrollYear properties rather than _data. A single
			// key assignment therefore raises three notifications in order: "Employee",
			// "PayrollYear", then "PrimaryKey".
			set
			{
				Employee = value.Employee;
				PayrollYear = value.PayrollYear;
				// Setting Employee or PayrollYear on its own raises only that property's name,
				// never "PrimaryKey". A listener tracking the key must also watch for those two
				// names.
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Employee
		/// </summary>
		public string Employee
		{
			// Returns the stored string as is; null stays null.
			get { return _data.Employee; }
			set
			{
				_data.Employee = value;
				// The notification comes after the write, so a handler that reads Employee during
				// the event sees the new value. Reversing these two lines would show handlers the
				// old value.
				OnPropertyChanged("Employee");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Payroll Year
		/// </summary>
		public System.UInt16 PayrollYear
		{
			get { return _data.PayrollYear; }
			set
			{
				// Any UInt16 is accepted here, including 0, which is also the value a new record
				// has.
				_data.PayrollYear = value;
				OnPropertyChanged("PayrollYear");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Enrolled in Self-Insured Healthcare
		/// </summary>
		public bool EnrolledInSelfInsuredHealthcare
		{
			get { return _data.EnrolledInSelfInsuredHealthcare; }
			set
			{
				// Changing this flag leaves every monthly code, share and hour value untouched.
				_data.EnrolledInSelfInsuredHealthcare = value;
				OnPropertyChanged("EnrolledInSelfInsuredHealthcare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jan
		/// </summary>
		public System.Int16 JanExemptCode
		{
			// Returns the raw short. Compare it with a cast such as
			// (short)ExemptCodeValues.NotExempt, which is 2. Casting the result to
			// ExemptCodeValues does not throw for an unnamed value such as 0; it gives an enum
			// value with no matching name.
			get { return _data.JanExemptCode; }
			set
			{
				_data.JanExemptCode = value;
				// The event name is a string literal that matches the property name. Renaming the
				// property without changing the literal would send listeners the old name.
				OnPropertyChanged("JanExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Feb
		/// </summary>
		public System.Int16 FebExemptCode
		{
			// Each month is a separate property, with no indexer or array. Code that walks the
			// year must name all twelve properties from Jan to Dec for each group.
			get { return _data.FebExemptCode; }
			set
			{
				_data.FebExemptCode = value;
				OnPropertyChanged("FebExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Mar
		/// </summary>
		public System.Int16 MarExemptCode
		{
			get { return _data.MarExemptCode; }
			set
			{
				_data.MarExemptCode = value;
				OnPropertyChanged("MarExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Apr
		/// </summary>
		public System.Int16 AprExemptCode
		{
			get { return _data.AprExemptCode; }
			set
			{
				_data.AprExemptCode = value;
				OnPropertyChanged("AprExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// May
		/// </summary>
		public System.Int16 MayExemptCode
		{
			get { return _data.MayExemptCode; }
			set
			{
				_data.MayExemptCode = value;
				OnPropertyChanged("MayExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jun
		/// </summary>
		public System.Int16 JunExemptCode
		{
			get { return _data.JunExemptCode; }
			set
			{
				_data.JunExemptCode = value;
				OnPropertyChanged("JunExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jul
		/// </summary>
		public System.Int16 JulExemptCode
		{
			get { return _data.JulExemptCode; }
			set
			{
				_data.JulExemptCode = value;
				OnPropertyChanged("JulExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Aug
		/// </summary>
		public System.Int16 AugExemptCode
		{
			get { return _data.AugExemptCode; }
			set
			{
				_data.AugExemptCode = value;
				OnPropertyChanged("AugExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Sep
		/// </summary>
		public System.Int16 SepExemptCode
		{
			get { return _data.SepExemptCode; }
			set
			{
				_data.SepExemptCode = value;
				OnPropertyChanged("SepExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Oct
		/// </summary>
		public System.Int16 OctExemptCode
		{
			get { return _data.OctExemptCode; }
			set
			{
				_data.OctExemptCode = value;
				OnPropertyChanged("OctExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Nov
		/// </summary>
		public System.Int16 NovExemptCode
		{
			get { return _data.NovExemptCode; }
			set
			{
				_data.NovExemptCode = value;
				OnPropertyChanged("NovExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Dec
		/// </summary>
		public System.Int16 DecExemptCode
		{
			get { return _data.DecExemptCode; }
			set
			{
				_data.DecExemptCode = value;
				// This is the last of the twelve exempt properties. The coverage, premium, safe
				// harbor and hour groups below repeat the same get-and-notify shape month by
				// month.
				OnPropertyChanged("DecExemptCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jan
		/// </summary>
		public System.Int16 JanCoverageCode
		{
			// The coverage code is independent of the same month's exempt code. Setting
			// JanExemptCode does not change JanCoverageCode, and the reverse also holds.
			get { return _data.JanCoverageCode; }
			set
			{
				_data.JanCoverageCode = value;
				OnPropertyChanged("JanCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Feb
		/// </summary>
		public System.Int16 FebCoverageCode
		{
			get { return _data.FebCoverageCode; }
			set
			{
				_data.FebCoverageCode = value;
				OnPropertyChanged("FebCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Mar
		/// </summary>
		public System.Int16 MarCoverageCode
		{
			get { return _data.MarCoverageCode; }
			set
			{
				_data.MarCoverageCode = value;
				OnPropertyChanged("MarCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Apr
		/// </summary>
		public System.Int16 AprCoverageCode
		{
			get { return _data.AprCoverageCode; }
			set
			{
				_data.AprCoverageCode = value;
				OnPropertyChanged("AprCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// May
		/// </summary>
		public System.Int16 MayCoverageCode
		{
			get { return _data.MayCoverageCode; }
			set
			{
				_data.MayCoverageCode = value;
				OnPropertyChanged("MayCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jun
		/// </summary>
		public System.Int16 JunCoverageCode
		{
			get { return _data.JunCoverageCode; }
			set
			{
				_data.JunCoverageCode = value;
				OnPropertyChanged("JunCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jul
		/// </summary>
		public System.Int16 JulCoverageCode
		{
			get { return _data.JulCoverageCode; }
			set
			{
				_data.JulCoverageCode = value;
				OnPropertyChanged("JulCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Aug
		/// </summary>
		public System.Int16 AugCoverageCode
		{
			get { return _data.AugCoverageCode; }
			set
			{
				_data.AugCoverageCode = value;
				OnPropertyChanged("AugCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Sep
		/// </summary>
		public System.Int16 SepCoverageCode
		{
			get { return _data.SepCoverageCode; }
			set
			{
				_data.SepCoverageCode = value;
				OnPropertyChanged("SepCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Oct
		/// </summary>
		public System.Int16 OctCoverageCode
		{
			get { return _data.OctCoverageCode; }
			set
			{
				_data.OctCoverageCode = value;
				OnPropertyChanged("OctCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Nov
		/// </summary>
		public System.Int16 NovCoverageCode
		{
			get { return _data.NovCoverageCode; }
			set
			{
				_data.NovCoverageCode = value;
				OnPropertyChanged("NovCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Dec
		/// </summary>
		public System.Int16 DecCoverageCode
		{
			get { return _data.DecCoverageCode; }
			set
			{
				_data.DecCoverageCode = value;
				OnPropertyChanged("DecCoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jan
		/// </summary>
		public System.Double JanPremiumShare
		{
			// Stores the share exactly as given. Assigning the value already held still raises
			// "JanPremiumShare", because the setter does not compare the old and new values.
			get { return _data.JanPremiumShare; }
			set
			{
				_data.JanPremiumShare = value;
				OnPropertyChanged("JanPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Feb
		/// </summary>
		public System.Double FebPremiumShare
		{
			get { return _data.FebPremiumShare; }
			set
			{
				_data.FebPremiumShare = value;
				OnPropertyChanged("FebPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Mar
		/// </summary>
		public System.Double MarPremiumShare
		{
			get { return _data.MarPremiumShare; }
			set
			{
				_data.MarPremiumShare = value;
				OnPropertyChanged("MarPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Apr
		/// </summary>
		public System.Double AprPremiumShare
		{
			get { return _data.AprPremiumShare; }
			set
			{
				_data.AprPremiumShare = value;
				OnPropertyChanged("AprPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// May
		/// </summary>
		public System.Double MayPremiumShare
		{
			get { return _data.MayPremiumShare; }
			set
			{
				_data.MayPremiumShare = value;
				OnPropertyChanged("MayPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jun
		/// </summary>
		public System.Double JunPremiumShare
		{
			get { return _data.JunPremiumShare; }
			set
			{
				_data.JunPremiumShare = value;
				OnPropertyChanged("JunPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jul
		/// </summary>
		public System.Double JulPremiumShare
		{
			get { return _data.JulPremiumShare; }
			set
			{
				_data.JulPremiumShare = value;
				OnPropertyChanged("JulPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Aug
		/// </summary>
		public System.Double AugPremiumShare
		{
			get { return _data.AugPremiumShare; }
			set
			{
				_data.AugPremiumShare = value;
				OnPropertyChanged("AugPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Sep
		/// </summary>
		public System.Double SepPremiumShare
		{
			get { return _data.SepPremiumShare; }
			set
			{
				_data.SepPremiumShare = value;
				OnPropertyChanged("SepPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Oct
		/// </summary>
		public System.Double OctPremiumShare
		{
			get { return _data.OctPremiumShare; }
			set
			{
				_data.OctPremiumShare = value;
				OnPropertyChanged("OctPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Nov
		/// </summary>
		public System.Double NovPremiumShare
		{
			get { return _data.NovPremiumShare; }
			set
			{
				_data.NovPremiumShare = value;
				OnPropertyChanged("NovPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Dec
		/// </summary>
		public System.Double DecPremiumShare
		{
			get { return _data.DecPremiumShare; }
			set
			{
				_data.DecPremiumShare = value;
				OnPropertyChanged("DecPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jan
		/// </summary>
		public System.Int16 JanSafeHarborCode
		{
			// Like the coverage codes, this accepts any short. It has no link to the exempt,
			// coverage or premium values for January.
			get { return _data.JanSafeHarborCode; }
			set
			{
				_data.JanSafeHarborCode = value;
				OnPropertyChanged("JanSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Feb
		/// </summary>
		public System.Int16 FebSafeHarborCode
		{
			get { return _data.FebSafeHarborCode; }
			set
			{
				_data.FebSafeHarborCode = value;
				OnPropertyChanged("FebSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Mar
		/// </summary>
		public System.Int16 MarSafeHarborCode
		{
			get { return _data.MarSafeHarborCode; }
			set
			{
				_data.MarSafeHarborCode = value;
				OnPropertyChanged("MarSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Apr
		/// </summary>
		public System.Int16 AprSafeHarborCode
		{
			get { return _data.AprSafeHarborCode; }
			set
			{
				_data.AprSafeHarborCode = value;
				OnPropertyChanged("AprSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// May
		/// </summary>
		public System.Int16 MaySafeHarborCode
		{
			get { return _data.MaySafeHarborCode; }
			set
			{
				_data.MaySafeHarborCode = value;
				OnPropertyChanged("MaySafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jun
		/// </summary>
		public System.Int16 JunSafeHarborCode
		{
			get { return _data.JunSafeHarborCode; }
			set
			{
				_data.JunSafeHarborCode = value;
				OnPropertyChanged("JunSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jul
		/// </summary>
		public System.Int16 JulSafeHarborCode
		{
			get { return _data.JulSafeHarborCode; }
			set
			{
				_data.JulSafeHarborCode = value;
				OnPropertyChanged("JulSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Aug
		/// </summary>
		public System.Int16 AugSafeHarborCode
		{
			get { return _data.AugSafeHarborCode; }
			set
			{
				_data.AugSafeHarborCode = value;
				OnPropertyChanged("AugSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Sep
		/// </summary>
		public System.Int16 SepSafeHarborCode
		{
			get { return _data.SepSafeHarborCode; }
			set
			{
				_data.SepSafeHarborCode = value;
				OnPropertyChanged("SepSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Oct
		/// </summary>
		public System.Int16 OctSafeHarborCode
		{
			get { return _data.OctSafeHarborCode; }
			set
			{
				_data.OctSafeHarborCode = value;
				OnPropertyChanged("OctSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Nov
		/// </summary>
		public System.Int16 NovSafeHarborCode
		{
			get { return _data.NovSafeHarborCode; }
			set
			{
				_data.NovSafeHarborCode = value;
				OnPropertyChanged("NovSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Dec
		/// </summary>
		public System.Int16 DecSafeHarborCode
		{
			get { return _data.DecSafeHarborCode; }
			set
			{
				_data.DecSafeHarborCode = value;
				OnPropertyChanged("DecSafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jan
		/// </summary>
		public System.Double JanAllocatedHours
		{
			// No yearly total property exists, so a total must be summed from the twelve monthly
			// properties. For example, 120 hours in each month gives 1440.
			get { return _data.JanAllocatedHours; }
			set
			{
				_data.JanAllocatedHours = value;
				OnPropertyChanged("JanAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Feb
		/// </summary>
		public System.Double FebAllocatedHours
		{
			get { return _data.FebAllocatedHours; }
			set
			{
				_data.FebAllocatedHours = value;
				OnPropertyChanged("FebAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Mar
		/// </summary>
		public System.Double MarAllocatedHours
		{
			get { return _data.MarAllocatedHours; }
			set
			{
				_data.MarAllocatedHours = value;
				OnPropertyChanged("MarAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Apr
		/// </summary>
		public System.Double AprAllocatedHours
		{
			get { return _data.AprAllocatedHours; }
			set
			{
				_data.AprAllocatedHours = value;
				OnPropertyChanged("AprAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// May
		/// </summary>
		public System.Double MayAllocatedHours
		{
			get { return _data.MayAllocatedHours; }
			set
			{
				_data.MayAllocatedHours = value;
				OnPropertyChanged("MayAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jun
		/// </summary>
		public System.Double JunAllocatedHours
		{
			get { return _data.JunAllocatedHours; }
			set
			{
				_data.JunAllocatedHours = value;
				OnPropertyChanged("JunAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Jul
		/// </summary>
		public System.Double JulAllocatedHours
		{
			get { return _data.JulAllocatedHours; }
			set
			{
				_data.JulAllocatedHours = value;
				OnPropertyChanged("JulAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Aug
		/// </summary>
		public System.Double AugAllocatedHours
		{
			get { return _data.AugAllocatedHours; }
			set
			{
				_data.AugAllocatedHours = value;
				OnPropertyChanged("AugAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Sep
		/// </summary>
		public System.Double SepAllocatedHours
		{
			get { return _data.SepAllocatedHours; }
			set
			{
				_data.SepAllocatedHours = value;
				OnPropertyChanged("SepAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Oct
		/// </summary>
		public System.Double OctAllocatedHours
		{
			get { return _data.OctAllocatedHours; }
			set
			{
				_data.OctAllocatedHours = value;
				OnPropertyChanged("OctAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Nov
		/// </summary>
		public System.Double NovAllocatedHours
		{
			get { return _data.NovAllocatedHours; }
			set
			{
				_data.NovAllocatedHours = value;
				OnPropertyChanged("NovAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Dec
		/// </summary>
		public System.Double DecAllocatedHours
		{
			// This is the last monthly property. Only the operator and time stamps follow.
			get { return _data.DecAllocatedHours; }
			set
			{
				_data.DecAllocatedHours = value;
				OnPropertyChanged("DecAllocatedHours");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Operator Stamp
		/// </summary>
		public System.String OperatorStamp
		{
			// Not filled in automatically when other properties change, so a caller that edits the
			// monthly values must set this itself if it wants the stamp current.
			get { return _data.OperatorStamp; }
			set
			{
				_data.OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Date Time Stamp
		/// </summary>
		public override System.DateTime DateTimeStamp
		{
			// Overrides the base class's DateTimeStamp with a plain stored value. Like
			// OperatorStamp, it is not refreshed when other properties are set, and it keeps
			// DateTime.MinValue until assigned.
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		#endregion
	}
}

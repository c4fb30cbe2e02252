using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Entity Object of PRMasterSettings based on EntityBase.
	/// </summary>
	public class PRMasterSettings : EntityBase<System.Int16>
	{
		#region Private Structs

		/// <summary>
		/// PRMasterSettings data structure private struct
		/// </summary>
		private struct PRMasterSettingsData
		{
			#region Private data members

			/// <summary>
			/// The current year is a nullable DateTime, unlike the UInt16 PayrollYear on the
			/// monthly records. Null means it is not set.
			/// </summary>
			internal System.Nullable<System.DateTime> _CurrentYear;
			internal System.Int16 _ACACoverageCode;
			internal System.Double _ACAPremiumShare;
			internal System.Int16 _ACASafeHarborCode;
			/// <summary>
			/// This stamp is nullable, unlike the DateTime stamps on the other entities.
			/// </summary>
			internal System.Nullable<System.DateTime> _DateTimeStamp;

			#endregion
		}

		#endregion

		#region Private fields

		private PRMasterSettingsData _data;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PRMasterSettings"/>class.
		/// </summary>
		public PRMasterSettings()
		{

		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets Primary key.
		/// </summary>
		public override System.Int16 PrimaryKey

		{
			// The key is always 0 and has no setter, so every instance reports the same key, as a
			// single company-wide settings record.
			get { return 0; }
		}

		/// <summary>
		/// Gets/Sets 
		/// Current Year
		/// </summary>
		public System.Nullable<System.DateTime> CurrentYear
		{
			get { return _data._CurrentYear; }
			set
			{
				// This setter does not validate, and assigning null clears the year.
				_data._CurrentYear = value;
				OnPropertyChanged("CurrentYear");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Coverage Code
		/// </summary>
		public System.Int16 ACACoverageCode
		{
			// The company-wide defaults here are the same three ACA values PREmployee holds per
			// employee.
			get { return _data._ACACoverageCode; }
			set
			{
				_data._ACACoverageCode = value;
				OnPropertyChanged("ACACoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Premium Share
		/// </summary>
		public System.Double ACAPremiumShare
		{
			get { return _data._ACAPremiumShare; }
			set
			{
				_data._ACAPremiumShare = value;
				OnPropertyChanged("ACAPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Safe Harbor Code
		/// </summary>
		public System.Int16 ACASafeHarborCode
		{
			get { return _data._ACASafeHarborCode; }
			set
			{
				_data._ACASafeHarborCode = value;
				OnPropertyChanged("ACASafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Date Time Stamp
		/// </summary>
		public System.Nullable<System.DateTime> DateTimeStamp
		{
			// This property is not an override. It hides the base member, so code that reads
			// DateTimeStamp through the base type does not see this value.
			get { return _data._DateTimeStamp; }
			set
			{
				_data._DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		#endregion
	}
}

using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Entity Object of PREmployee based on EntityBase.
	/// </summary>
	public class PREmployee : EntityBase<System.String>
	{
		#region Private Structs

		/// <summary>
		/// PREmployee data structure private struct
		/// </summary>
		private struct PREmployeeData
		{
			#region Private data members

			/// <summary>
			/// Employee doubles as the primary key, and both properties read and write this one
			/// field.
			/// </summary>
			internal System.String Employee;
			internal System.String EmployeeName;
			/// <summary>
			/// Hire, rehire and termination dates are nullable. Null means the date is not set.
			/// </summary>
			internal System.Nullable<System.DateTime> HireDate;
			internal System.Nullable<System.DateTime> RehireDate;
			internal System.Nullable<System.DateTime> TerminationDate;
			/// <summary>
			/// These ACA values are single per-employee settings. The monthly breakdown is kept in
			/// PREmpAllocatedHours.
			/// </summary>
			internal System.Int16 ACAExempt;
			internal System.Int16 ACACoverageCode;
			internal System.Double ACAPremiumShare;
			internal System.Int16 ACASafeHarborCode;
			internal System.String OperatorStamp;
			internal System.DateTime DateTimeStamp;

			#endregion
		}

		#endregion

		#region Private fields

		private PREmployeeData _data;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PREmployee"/>class.
		/// </summary>
		public PREmployee()
		{

		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets Primary key.
		/// </summary>
		public override System.String PrimaryKey
		{
			get { return _data.Employee; }
			set
			{
				// Only PrimaryKey is notified here, although Employee reads the same field.
				// Listeners bound to Employee are not told of the change.
				_data.Employee = value;
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Employee
		/// </summary>
		public System.String Employee
		{
			get { return _data.Employee; }
			set
			{
				// Only Employee is notified here, although PrimaryKey changes too.
				_data.Employee = value;
				OnPropertyChanged("Employee");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Employee Name
		/// </summary>
		public System.String EmployeeName
		{
			get { return _data.EmployeeName; }
			set
			{
				_data.EmployeeName = value;
				OnPropertyChanged("EmployeeName");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Hire Date
		/// </summary>
		public System.Nullable<System.DateTime> HireDate
		{
			get { return _data.HireDate; }
			set
			{
				_data.HireDate = value;
				OnPropertyChanged("HireDate");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Rehire Date
		/// </summary>
		public System.Nullable<System.DateTime> RehireDate
		{
			get { return _data.RehireDate; }
			set
			{
				_data.RehireDate = value;
				OnPropertyChanged("RehireDate");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Termination Date
		/// </summary>
		public System.Nullable<System.DateTime> TerminationDate
		{
			get { return _data.TerminationDate; }
			set
			{
				_data.TerminationDate = value;
				OnPropertyChanged("TerminationDate");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Exempt
		/// </summary>
		public System.Int16 ACAExempt
		{
			// ACAExempt is a raw Int16 with no validation in the setter.
			get { return _data.ACAExempt; }
			set
			{
				_data.ACAExempt = value;
				OnPropertyChanged("ACAExempt");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Coverage Code
		/// </summary>
		public System.Int16 ACACoverageCode
		{
			get { return _data.ACACoverageCode; }
			set
			{
				_data.ACACoverageCode = value;
				OnPropertyChanged("ACACoverageCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Premium Share
		/// </summary>
		public System.Double ACAPremiumShare
		{
			// The premium share is stored as a Double exactly as given.
			get { return _data.ACAPremiumShare; }
			set
			{
				_data.ACAPremiumShare = value;
				OnPropertyChanged("ACAPremiumShare");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// ACA Safe Harbor Code
		/// </summary>
		public System.Int16 ACASafeHarborCode
		{
			get { return _data.ACASafeHarborCode; }
			set
			{
				_data.ACASafeHarborCode = value;
				OnPropertyChanged("ACASafeHarborCode");
			}
		}

		/// <summary>
		/// Gets/Sets 
		/// Operator Stamp
		/// </summary>
		public System.String OperatorStamp
		{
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
			// A new entity returns DateTime.MinValue here until a stamp is set.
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

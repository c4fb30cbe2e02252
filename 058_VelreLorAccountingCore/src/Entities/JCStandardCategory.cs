using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Category record with default accounts and flags; PrimaryKey and Category share one field.
	/// </summary>
	public class JCStandardCategory : EntityBase<System.String>
	{
		/// <summary>
		/// All fields sit in one struct, so Clone copies the record in a single assignment.
		/// </summary>
		private struct JCStandardCategoryData
		{
			internal System.String Category;
			internal System.String Description;
			internal System.Int16 AccumulateAs;
			internal System.String CostAccountA;
			internal System.String CostAccountB;
			internal System.String CostAccountC;
			internal System.String CostUnitDescription;
			internal System.Boolean SendCosttoBillings;
			internal System.String ExemptStatus;
			internal System.String OperatorStamp;
			internal System.DateTime DateTimeStamp;
		}

		private JCStandardCategoryData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override System.String PrimaryKey
		{
			get
			{
				return _data.Category;
			}
			// This also changes Category, yet only a PrimaryKey event is raised.
			set
			{
				_data.Category = value;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// CATEGORY The code that identifies the standard category, Required
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category
		{
			get
			{
				return _data.Category;
			}
			// This also changes PrimaryKey, yet only a Category event is raised.
			set
			{
				_data.Category = value;
				OnPropertyChanged("Category");
			}
		}
		/// <summary>
		/// DESCRIPTION The label associated with the standard category
		/// Max length: 30
		/// Format: ^\s*$
		/// </summary>
		public System.String Description
		{
			get
			{
				return _data.Description;
			}
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}
		/// <summary>
		/// ACCUMULATE_AS When a code is FORWARDED, this field controls whether the transaction or the unit for the code is forwarded.
		/// </summary>
		public System.Int16 AccumulateAs
		{
			get
			{
				return _data.AccumulateAs;
			}
			// Stored without a range check.
			set
			{
				_data.AccumulateAs = value;
				OnPropertyChanged("AccumulateAs");
			}
		}
		/// <summary>
		/// COST_ACCOUNT_A G/L account to credit when costs accrue under group code. Default credit account for the cost code
		/// Max length: 18
		/// Format: ^\s*$
		/// </summary>
		public System.String CostAccountA
		{
			get
			{
				return _data.CostAccountA;
			}
			set
			{
				_data.CostAccountA = value;
				OnPropertyChanged("CostAccountA");
			}
		}
		/// <summary>
		/// COST_ACCOUNT_B G/L account to debit when costs accrue under group code. Default debit account for the cost code
		/// Max length: 18
		/// Format: ^\s*$
		/// </summary>
		public System.String CostAccountB
		{
			get
			{
				return _data.CostAccountB;
			}
			set
			{
				_data.CostAccountB = value;
				OnPropertyChanged("CostAccountB");
			}
		}
		/// <summary>
		/// COST_ACCOUNT_C G/L account to debit when WIP finished. Default account to be used when work in process cost is forwarded to Material, Labor or Equipment cost.
		/// Max length: 18
		/// Format: ^\s*$
		/// </summary>
		public System.String CostAccountC
		{
			get
			{
				return _data.CostAccountC;
			}
			set
			{
				_data.CostAccountC = value;
				OnPropertyChanged("CostAccountC");
			}
		}
		/// <summary>
		/// COST_UNIT_DESCRIPTION Description for unit cost code
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String CostUnitDescription
		{
			get
			{
				return _data.CostUnitDescription;
			}
			set
			{
				_data.CostUnitDescription = value;
				OnPropertyChanged("CostUnitDescription");
			}
		}
		/// <summary>
		/// WHETHER_TO_SEND_TO_BILLINGS Send the code to the subsidiary ledger. Whether or not this cost code should be sent to the A/R customer ledger for cost reimbursement
		/// </summary>
		public System.Boolean SendCosttoBillings
		{
			get
			{
				return _data.SendCosttoBillings;
			}
			set
			{
				_data.SendCosttoBillings = value;
				OnPropertyChanged("SendCosttoBillings");
			}
		}
		/// <summary>
		/// EXEMPT_STATUS Cost code associated with exempt or non-exempt pay
		/// Max length: 1
		/// Format: ^\s*$
		/// </summary>
		public System.String ExemptStatus
		{
			get
			{
				return _data.ExemptStatus;
			}
			set
			{
				_data.ExemptStatus = value;
				OnPropertyChanged("ExemptStatus");
			}
		}
		/// <summary>
		/// OPERATOR_STAMP The operator who executed the last transaction for this record. This system field is common to all system files
		/// Max length: 10
		/// Format: ^\s*$
		/// </summary>
		public System.String OperatorStamp
		{
			get
			{
				return _data.OperatorStamp;
			}
			set
			{
				_data.OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
			}
		}
		/// <summary>
		/// DateTime Stamp field
		/// </summary>
		public override System.DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Return a detached deep clone of this object
		/// </summary>
		public JCStandardCategory Clone()
		{
			// The data struct is copied by value, so the clone is independent of this object for
			// all fields; its strings and DateTime are immutable. No change events are raised.
			return new JCStandardCategory
			{
				_data = this._data
			};
		}
	}
}

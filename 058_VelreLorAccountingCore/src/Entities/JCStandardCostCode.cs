using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Full cost code record. PrimaryKey and CostCode read and write the same field, so a change
	/// through either one changes both.
	/// </summary>
	public class JCStandardCostCode : EntityBase<System.String>
	{
		/// <summary>
		/// Every field is kept in this struct so that Clone can copy the whole record with one
		/// assignment.
		/// </summary>
		private struct JCStandardCostCodeData
		{
			internal System.String CostCode;
			internal System.String Description;
			internal System.Boolean GroupCostCode;
			internal System.Int16 AccumulateAs;
			internal System.String CostAccountA;
			internal System.String CostAccountB;
			internal System.String CostAccountC;
			internal System.String OverheadTable;
			internal System.String ProductionUnitDesc;
			internal System.String CostUnitDescription;
			internal System.Boolean SendCosttoBillings;
			internal System.Boolean UseEmployeeWorkState;
			internal System.String ExemptStatus;
			internal System.String Category1;
			internal System.String UnitDescription1;
			internal System.String Category2;
			internal System.String UnitDescription2;
			internal System.String Category3;
			internal System.String UnitDescription3;
			internal System.String Category4;
			internal System.String UnitDescription4;
			internal System.String Category5;
			internal System.String UnitDescription5;
			internal System.String Category6;
			internal System.String UnitDescription6;
			internal System.String Category7;
			internal System.String UnitDescription7;
			internal System.String Category8;
			internal System.String UnitDescription8;
			internal System.String Category9;
			internal System.String UnitDescription9;
			internal System.String Category10;
			internal System.String UnitDescription10;
			internal System.String Category11;
			internal System.String UnitDescription11;
			internal System.String Category12;
			internal System.String UnitDescription12;
			internal System.String OperatorStamp;
			internal System.DateTime DateTimeStamp;
		}

		private JCStandardCostCodeData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override System.String PrimaryKey
		{
			get
			{
				return _data.CostCode;
			}
			// This also changes CostCode, yet only a PrimaryKey event is raised; listeners bound
			// to CostCode are not told.
			set
			{
				_data.CostCode = value;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// COST_CODE The code that identifies the general category of work. Professional's work category, Required
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String CostCode
		{
			get
			{
				return _data.CostCode;
			}
			// This also changes PrimaryKey, yet only a CostCode event is raised.
			set
			{
				_data.CostCode = value;
				OnPropertyChanged("CostCode");
			}
		}
		/// <summary>
		/// DESCRIPTION The label for the cost code, Required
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
		/// GROUP_COST_CODE Defined as a group cost code
		/// </summary>
		public System.Boolean GroupCostCode
		{
			get
			{
				return _data.GroupCostCode;
			}
			set
			{
				_data.GroupCostCode = value;
				OnPropertyChanged("GroupCostCode");
			}
		}
		/// <summary>
		/// ACCUMULATE_AS When a code is FORWARDED, this field controls whether the transaction or the unit for the code is forwarded.., Required
		/// </summary>
		public System.Int16 AccumulateAs
		{
			get
			{
				return _data.AccumulateAs;
			}
			// The value is stored as given; no check limits it to the codes the rest of the system
			// accepts.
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
		/// OVERHEAD_TABLE Overhead table to use for this cost code. Which exhibit in common format contains to use. Typical values are 00-99 and 01-06.
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String OverheadTable
		{
			get
			{
				return _data.OverheadTable;
			}
			set
			{
				_data.OverheadTable = value;
				OnPropertyChanged("OverheadTable");
			}
		}
		/// <summary>
		/// PRODUCTION_UNIT_DESC Description of the production units
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String ProductionUnitDesc
		{
			get
			{
				return _data.ProductionUnitDesc;
			}
			set
			{
				_data.ProductionUnitDesc = value;
				OnPropertyChanged("ProductionUnitDesc");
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
		/// USE_EMPLOYEE_WORK_STATE Use employee's work state for W-2 reporting. When this flag is on, the system will report a state tax amount to the employee's work state. Otherwise, the job's state will be used
		/// </summary>
		public System.Boolean UseEmployeeWorkState
		{
			get
			{
				return _data.UseEmployeeWorkState;
			}
			set
			{
				_data.UseEmployeeWorkState = value;
				OnPropertyChanged("UseEmployeeWorkState");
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
		/// CATEGORY_1 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category1
		{
			// Category1 to Category12 each pair with UnitDescription1 to UnitDescription12 of the
			// same number; keep each pair matched when adding or moving slots.
			get
			{
				return _data.Category1;
			}
			set
			{
				_data.Category1 = value;
				OnPropertyChanged("Category1");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_1 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription1
		{
			get
			{
				return _data.UnitDescription1;
			}
			set
			{
				_data.UnitDescription1 = value;
				OnPropertyChanged("UnitDescription1");
			}
		}
		/// <summary>
		/// CATEGORY_2 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category2
		{
			get
			{
				return _data.Category2;
			}
			set
			{
				_data.Category2 = value;
				OnPropertyChanged("Category2");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_2 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription2
		{
			get
			{
				return _data.UnitDescription2;
			}
			set
			{
				_data.UnitDescription2 = value;
				OnPropertyChanged("UnitDescription2");
			}
		}
		/// <summary>
		/// CATEGORY_3 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category3
		{
			get
			{
				return _data.Category3;
			}
			set
			{
				_data.Category3 = value;
				OnPropertyChanged("Category3");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_3 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription3
		{
			get
			{
				return _data.UnitDescription3;
			}
			set
			{
				_data.UnitDescription3 = value;
				OnPropertyChanged("UnitDescription3");
			}
		}
		/// <summary>
		/// CATEGORY_4 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category4
		{
			get
			{
				return _data.Category4;
			}
			set
			{
				_data.Category4 = value;
				OnPropertyChanged("Category4");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_4 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription4
		{
			get
			{
				return _data.UnitDescription4;
			}
			set
			{
				_data.UnitDescription4 = value;
				OnPropertyChanged("UnitDescription4");
			}
		}
		/// <summary>
		/// CATEGORY_5 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category5
		{
			get
			{
				return _data.Category5;
			}
			set
			{
				_data.Category5 = value;
				OnPropertyChanged("Category5");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_5 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription5
		{
			get
			{
				return _data.UnitDescription5;
			}
			set
			{
				_data.UnitDescription5 = value;
				OnPropertyChanged("UnitDescription5");
			}
		}
		/// <summary>
		/// CATEGORY_6 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category6
		{
			get
			{
				return _data.Category6;
			}
			set
			{
				_data.Category6 = value;
				OnPropertyChanged("Category6");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_6 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription6
		{
			get
			{
				return _data.UnitDescription6;
			}
			set
			{
				_data.UnitDescription6 = value;
				OnPropertyChanged("UnitDescription6");
			}
		}
		/// <summary>
		/// CATEGORY_7 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category7
		{
			get
			{
				return _data.Category7;
			}
			set
			{
				_data.Category7 = value;
				OnPropertyChanged("Category7");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_7 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription7
		{
			get
			{
				return _data.UnitDescription7;
			}
			set
			{
				_data.UnitDescription7 = value;
				OnPropertyChanged("UnitDescription7");
			}
		}
		/// <summary>
		/// CATEGORY_8 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category8
		{
			get
			{
				return _data.Category8;
			}
			set
			{
				_data.Category8 = value;
				OnPropertyChanged("Category8");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_8 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription8
		{
			get
			{
				return _data.UnitDescription8;
			}
			set
			{
				_data.UnitDescription8 = value;
				OnPropertyChanged("UnitDescription8");
			}
		}
		/// <summary>
		/// CATEGORY_9 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category9
		{
			get
			{
				return _data.Category9;
			}
			set
			{
				_data.Category9 = value;
				OnPropertyChanged("Category9");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_9 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription9
		{
			get
			{
				return _data.UnitDescription9;
			}
			set
			{
				_data.UnitDescription9 = value;
				OnPropertyChanged("UnitDescription9");
			}
		}
		/// <summary>
		/// CATEGORY_10 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category10
		{
			get
			{
				return _data.Category10;
			}
			set
			{
				_data.Category10 = value;
				OnPropertyChanged("Category10");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_10 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription10
		{
			get
			{
				return _data.UnitDescription10;
			}
			set
			{
				_data.UnitDescription10 = value;
				OnPropertyChanged("UnitDescription10");
			}
		}
		/// <summary>
		/// CATEGORY_11 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category11
		{
			get
			{
				return _data.Category11;
			}
			set
			{
				_data.Category11 = value;
				OnPropertyChanged("Category11");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_11 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription11
		{
			get
			{
				return _data.UnitDescription11;
			}
			set
			{
				_data.UnitDescription11 = value;
				OnPropertyChanged("UnitDescription11");
			}
		}
		/// <summary>
		/// CATEGORY_12 Standard category for this particular cost code
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category12
		{
			get
			{
				return _data.Category12;
			}
			set
			{
				_data.Category12 = value;
				OnPropertyChanged("Category12");
			}
		}
		/// <summary>
		/// UNIT_DESCRIPTION_12 Description of the standard category unit
		/// Max length: 9
		/// Format: ^\s*$
		/// </summary>
		public System.String UnitDescription12
		{
			get
			{
				return _data.UnitDescription12;
			}
			set
			{
				_data.UnitDescription12 = value;
				OnPropertyChanged("UnitDescription12");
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
			// Stored as given; this record does not fill it in when other fields change.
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
			// Stored as given; changing other fields does not update this stamp.
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Return a detached deep clone of this object
		/// </summary>
		public JCStandardCostCode Clone()
		{
			// The struct is copied by value, so later setter calls on either object do not affect
			// the other. The string fields still point to the same string instances, which is
			// harmless because strings are immutable. No change events are raised on the new
			// object.
			return new JCStandardCostCode
			{
				_data = this._data
			};
		}
	}
}

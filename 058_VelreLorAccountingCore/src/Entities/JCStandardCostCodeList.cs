using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Short cost code record with only code and description; PrimaryKey and CostCode share one
	/// field.
	/// </summary>
	public class JCStandardCostCodeList : EntityBase<System.String>
	{
		private struct JCStandardCostCodeListData
		{
			internal System.String CostCode;
			internal System.String Description;
		}

		private JCStandardCostCodeListData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override System.String PrimaryKey
		{
			get
			{
				return _data.CostCode;
			}
			// This also changes CostCode, yet only a PrimaryKey event is raised.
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
	}
}

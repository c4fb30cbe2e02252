using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL;
using Newtonsoft.Json;
using System.Text.RegularExpressions;


namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// Cost Controls
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class JCM_MASTER__JC_COST_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon 
	{
		#region Fields

		private System.String _Period_Size;
		private System.String _Current_Month;
		private System.DateTime? _Week_End_Date;
		private System.DateTime? _Fiscal_Year_End_Date;
		private System.String _Category_Usage;
		private System.String _Track_Extras;
		private System.Boolean? _Track_Labor_Units;
		private System.Boolean? _Track_Material_Units;
		private System.Boolean? _Track_Subcontract_Units;
		private System.Boolean? _Track_Equipment_Units;
		private System.Boolean? _Track_Overhead_Units;
		private System.Boolean? _Track_Other_Units;
		private System.Boolean? _Use_Alternate_Key_1;
		private System.Boolean? _Use_Alternate_Key_2;
		private System.Boolean? _Enter_Cost_Codes;
		private System.Boolean? _Ref_1;
		private System.Boolean? _Ref_2;
		private System.String _Draw_Entry_Level;
		private System.String _Default_Billing_Method;
		private System.String _Default_Commitment_Category;
		private System.Decimal? _Default_Retainage_Percent;
		private System.Boolean? _Auto_Commit_Commitment;
		private System.Boolean? _Chklst_Opt_Insurance_Recv;
		private System.Boolean? _Chklst_Opt_Payment_Bond;
		private System.Boolean? _Chklst_Opt_Perfmnce_Bond;
		private System.Boolean? _Chklst_Opt_Verbal_Approvl;
		private System.Boolean? _Chklst_Opt_Contrct_Issued;
		private System.Boolean? _Chklst_Opt_Contrct_Signed;
		private System.Boolean? _Misc_Checklst_1;
		private System.Boolean? _Misc_Checklst_2;
		private System.Boolean? _Misc_Checklst_3;
		private System.Boolean? _Misc_Checklst_4;
		private System.Byte? _GL_Cost_Journal;
		private System.Byte? _GL_Draw_Journal;
		private System.Byte? _GL_Cash_Receipts_Journal;
		private System.Byte? _GL_Misc_Worksheet_Journal;
		private System.String _Revenue_Account;
		private System.String _AR_Account;
		private System.String _Retainage_Account;
		private System.String _Cost_Account;
		private System.String _GL_Retrieval_Method;
		private System.Boolean? _Use_Prefix;
		private System.Boolean? _Automatic_GL;
		private System.String _Bank_Account;
		private System.String _Stored_Material_Level;
		private System.String _Cost_At_Comp_Level;
		private System.String _Cost_To_Comp_Level;
		private System.String _Lab_Hrs_To_Comp_Level;
		private System.String _Msc_CC_Amt_5_Level;
		private System.String _Msc_CC_Amt_6_Level;
		private System.String _Custom_Total_1;
		private System.Boolean? _Accumulate_Custom_Total_1;
		private System.String _Custom_Total_2;
		private System.Boolean? _Accumulate_Custom_Total_2;
		private System.String _Custom_Total_3;
		private System.Boolean? _Accumulate_Custom_Total_3;
		private System.String _Custom_Total_4;
		private System.Boolean? _Accumulate_Custom_Total_4;
		private System.String _Custom_Total_5;
		private System.Boolean? _Accumulate_Custom_Total_5;
		private System.String _Custom_Total_6;
		private System.Boolean? _Accumulate_Custom_Total_6;
		private System.String _Subcontract_Design;
		private System.String _Subcontract_Design_Type;
		private System.String _Purchase_Order_Design;
		private System.String _Purchase_Order_Dsn_Type;
		private System.String _Subcontract_Commitment_CO_Design;
		private System.String _Subcontract_Commitment_CO_Dsn_Type;
		private System.String _Purchase_Order_Commitment_CO_Design;
		private System.String _P_O_Commitment_CO_Design_Type;
		private System.String _Change_Order_Design;
		private System.String _Change_Order_Design_Type;
		private System.Boolean? _Edit_Defaults;
		private System.String _Default_Commit_Method;
		private System.String _Default_Warning_Response;
		private System.Boolean? _Interface_tran_edits;
		private System.Boolean? _Prohibit_closed_job;
		private System.String _Force_Zero_Proof;
		private System.Boolean? _Job_Cost_RLS_Enabled;
		private System.Boolean? _Override_CUD;

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW¦UnitTest", "MP > Mobile Projects", "AI > Enter Time" };

		/// <summary>
		/// Names of all SQL columns, in column order.
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Period_Size", "Current_Month", "Week_End_Date", "Fiscal_Year_End_Date", "Category_Usage", "Track_Extras", "Track_Labor_Units", "Track_Material_Units", "Track_Subcontract_Units", "Track_Equipment_Units", "Track_Overhead_Units", "Track_Other_Units", "Use_Alternate_Key_1", "Use_Alternate_Key_2", "Enter_Cost_Codes", "Ref_1", "Ref_2", "Draw_Entry_Level", "Default_Billing_Method", "Default_Commitment_Category", "Default_Retainage_Percent", "Auto_Commit_Commitment", "Chklst_Opt_Insurance_Recv", "Chklst_Opt_Payment_Bond", "Chklst_Opt_Perfmnce_Bond", "Chklst_Opt_Verbal_Approvl", "Chklst_Opt_Contrct_Issued", "Chklst_Opt_Contrct_Signed", "Misc_Checklst_1", "Misc_Checklst_2", "Misc_Checklst_3", "Misc_Checklst_4", "GL_Cost_Journal", "GL_Draw_Journal", "GL_Cash_Receipts_Journal", "GL_Misc_Worksheet_Journal", "Revenue_Account", "AR_Account", "Retainage_Account", "Cost_Account", "GL_Retrieval_Method", "Use_Prefix", "Automatic_GL", "Bank_Account", "Stored_Material_Level", "Cost_At_Comp_Level", "Cost_To_Comp_Level", "Lab_Hrs_To_Comp_Level", "Msc_CC_Amt_5_Level", "Msc_CC_Amt_6_Level", "Custom_Total_1", "Accumulate_Custom_Total_1", "Custom_Total_2", "Accumulate_Custom_Total_2", "Custom_Total_3", "Accumulate_Custom_Total_3", "Custom_Total_4", "Accumulate_Custom_Total_4", "Custom_Total_5", "Accumulate_Custom_Total_5", "Custom_Total_6", "Accumulate_Custom_Total_6", "Subcontract_Design", "Subcontract_Design_Type", "Purchase_Order_Design", "Purchase_Order_Dsn_Type", "Subcontract_Commitment_CO_Design", "Subcontract_Commitment_CO_Dsn_Type", "Purchase_Order_Commitment_CO_Design", "P_O_Commitment_CO_Design_Type", "Change_Order_Design", "Change_Order_Design_Type", "Edit_Defaults", "Default_Commit_Method", "Default_Warning_Response", "Interface_tran_edits", "Prohibit_closed_job", "Force_Zero_Proof", "Job_Cost_RLS_Enabled", "Override_CUD" };
#endregion
		#region Properties


		[JsonIgnore]
		public System.String Period_Size
		{
			get
			{
				return _Period_Size;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Period_Size", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Period_Size.Length cannot be greater than 25.");
				}
				_Period_Size = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String PeriodSize
		{
			get
			{
				return Period_Size;
			}
			set
			{
				Period_Size = value;
			}
		}


		[JsonIgnore]
		public System.String Current_Month
		{
			get
			{
				return _Current_Month;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Current_Month", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Current_Month.Length cannot be greater than 25.");
				}
				_Current_Month = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CurrentMonth
		{
			get
			{
				return Current_Month;
			}
			set
			{
				Current_Month = value;
			}
		}


		[JsonIgnore]
		public System.DateTime? Week_End_Date
		{
			get
			{
				return _Week_End_Date;
			}
			set
			{
				_Week_End_Date = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.DateTime? WeekEndDate
		{
			get
			{
				return Week_End_Date;
			}
			set
			{
				Week_End_Date = value;
			}
		}


		[JsonIgnore]
		public System.DateTime? Fiscal_Year_End_Date
		{
			get
			{
				return _Fiscal_Year_End_Date;
			}
			set
			{
				_Fiscal_Year_End_Date = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.DateTime? FiscalYearEndDate
		{
			get
			{
				return Fiscal_Year_End_Date;
			}
			set
			{
				Fiscal_Year_End_Date = value;
			}
		}


		[JsonIgnore]
		public System.String Category_Usage
		{
			get
			{
				return _Category_Usage;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Category_Usage", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Category_Usage.Length cannot be greater than 25.");
				}
				_Category_Usage = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CategoryUsage
		{
			get
			{
				return Category_Usage;
			}
			set
			{
				Category_Usage = value;
			}
		}


		[JsonIgnore]
		public System.String Track_Extras
		{
			get
			{
				return _Track_Extras;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Track_Extras", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Track_Extras.Length cannot be greater than 25.");
				}
				_Track_Extras = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String TrackExtras
		{
			get
			{
				return Track_Extras;
			}
			set
			{
				Track_Extras = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Track_Labor_Units
		{
			get
			{
				return _Track_Labor_Units;
			}
			set
			{
				_Track_Labor_Units = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? TrackLaborUnits
		{
			get
			{
				return Track_Labor_Units;
			}
			set
			{
				Track_Labor_Units = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Track_Material_Units
		{
			get
			{
				return _Track_Material_Units;
			}
			set
			{
				_Track_Material_Units = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? TrackMaterialUnits
		{
			get
			{
				return Track_Material_Units;
			}
			set
			{
				Track_Material_Units = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Track_Subcontract_Units
		{
			get
			{
				return _Track_Subcontract_Units;
			}
			set
			{
				_Track_Subcontract_Units = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? TrackSubcontractUnits
		{
			get
			{
				return Track_Subcontract_Units;
			}
			set
			{
				Track_Subcontract_Units = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Track_Equipment_Units
		{
			get
			{
				return _Track_Equipment_Units;
			}
			set
			{
				_Track_Equipment_Units = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? TrackEquipmentUnits
		{
			get
			{
				return Track_Equipment_Units;
			}
			set
			{
				Track_Equipment_Units = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Track_Overhead_Units
		{
			get
			{
				return _Track_Overhead_Units;
			}
			set
			{
				_Track_Overhead_Units = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? TrackOverheadUnits
		{
			get
			{
				return Track_Overhead_Units;
			}
			set
			{
				Track_Overhead_Units = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Track_Other_Units
		{
			get
			{
				return _Track_Other_Units;
			}
			set
			{
				_Track_Other_Units = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? TrackOtherUnits
		{
			get
			{
				return Track_Other_Units;
			}
			set
			{
				Track_Other_Units = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Use_Alternate_Key_1
		{
			get
			{
				return _Use_Alternate_Key_1;
			}
			set
			{
				_Use_Alternate_Key_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? UseAlternateKey1
		{
			get
			{
				return Use_Alternate_Key_1;
			}
			set
			{
				Use_Alternate_Key_1 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Use_Alternate_Key_2
		{
			get
			{
				return _Use_Alternate_Key_2;
			}
			set
			{
				_Use_Alternate_Key_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? UseAlternateKey2
		{
			get
			{
				return Use_Alternate_Key_2;
			}
			set
			{
				Use_Alternate_Key_2 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Enter_Cost_Codes
		{
			get
			{
				return _Enter_Cost_Codes;
			}
			set
			{
				_Enter_Cost_Codes = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? EnterCostCodes
		{
			get
			{
				return Enter_Cost_Codes;
			}
			set
			{
				Enter_Cost_Codes = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Ref_1
		{
			get
			{
				return _Ref_1;
			}
			set
			{
				_Ref_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? Ref1
		{
			get
			{
				return Ref_1;
			}
			set
			{
				Ref_1 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Ref_2
		{
			get
			{
				return _Ref_2;
			}
			set
			{
				_Ref_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? Ref2
		{
			get
			{
				return Ref_2;
			}
			set
			{
				Ref_2 = value;
			}
		}


		[JsonIgnore]
		public System.String Draw_Entry_Level
		{
			get
			{
				return _Draw_Entry_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Draw_Entry_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Draw_Entry_Level.Length cannot be greater than 25.");
				}
				_Draw_Entry_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String DrawEntryLevel
		{
			get
			{
				return Draw_Entry_Level;
			}
			set
			{
				Draw_Entry_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Default_Billing_Method
		{
			get
			{
				return _Default_Billing_Method;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Default_Billing_Method", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Default_Billing_Method.Length cannot be greater than 25.");
				}
				_Default_Billing_Method = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String DefaultBillingMethod
		{
			get
			{
				return Default_Billing_Method;
			}
			set
			{
				Default_Billing_Method = value;
			}
		}


		[JsonIgnore]
		public System.String Default_Commitment_Category
		{
			get
			{
				return _Default_Commitment_Category;
			}
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new System.ArgumentOutOfRangeException("Default_Commitment_Category", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Default_Commitment_Category.Length cannot be greater than 8.");
				}
				_Default_Commitment_Category = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String DefaultCommitmentCategory
		{
			get
			{
				return Default_Commitment_Category;
			}
			set
			{
				Default_Commitment_Category = value;
			}
		}


		[JsonIgnore]
		public System.Decimal? Default_Retainage_Percent
		{
			get
			{
				return _Default_Retainage_Percent;
			}
			set
			{
				_Default_Retainage_Percent = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Decimal? DefaultRetainagePercent
		{
			get
			{
				return Default_Retainage_Percent;
			}
			set
			{
				Default_Retainage_Percent = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Auto_Commit_Commitment
		{
			get
			{
				return _Auto_Commit_Commitment;
			}
			set
			{
				_Auto_Commit_Commitment = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AutoCommitCommitment
		{
			get
			{
				return Auto_Commit_Commitment;
			}
			set
			{
				Auto_Commit_Commitment = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Chklst_Opt_Insurance_Recv
		{
			get
			{
				return _Chklst_Opt_Insurance_Recv;
			}
			set
			{
				_Chklst_Opt_Insurance_Recv = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? ChklstOptInsuranceRecv
		{
			get
			{
				return Chklst_Opt_Insurance_Recv;
			}
			set
			{
				Chklst_Opt_Insurance_Recv = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Chklst_Opt_Payment_Bond
		{
			get
			{
				return _Chklst_Opt_Payment_Bond;
			}
			set
			{
				_Chklst_Opt_Payment_Bond = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? ChklstOptPaymentBond
		{
			get
			{
				return Chklst_Opt_Payment_Bond;
			}
			set
			{
				Chklst_Opt_Payment_Bond = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Chklst_Opt_Perfmnce_Bond
		{
			get
			{
				return _Chklst_Opt_Perfmnce_Bond;
			}
			set
			{
				_Chklst_Opt_Perfmnce_Bond = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? ChklstOptPerfmnceBond
		{
			get
			{
				return Chklst_Opt_Perfmnce_Bond;
			}
			set
			{
				Chklst_Opt_Perfmnce_Bond = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Chklst_Opt_Verbal_Approvl
		{
			get
			{
				return _Chklst_Opt_Verbal_Approvl;
			}
			set
			{
				_Chklst_Opt_Verbal_Approvl = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? ChklstOptVerbalApprovl
		{
			get
			{
				return Chklst_Opt_Verbal_Approvl;
			}
			set
			{
				Chklst_Opt_Verbal_Approvl = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Chklst_Opt_Contrct_Issued
		{
			get
			{
				return _Chklst_Opt_Contrct_Issued;
			}
			set
			{
				_Chklst_Opt_Contrct_Issued = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? ChklstOptContrctIssued
		{
			get
			{
				return Chklst_Opt_Contrct_Issued;
			}
			set
			{
				Chklst_Opt_Contrct_Issued = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Chklst_Opt_Contrct_Signed
		{
			get
			{
				return _Chklst_Opt_Contrct_Signed;
			}
			set
			{
				_Chklst_Opt_Contrct_Signed = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? ChklstOptContrctSigned
		{
			get
			{
				return Chklst_Opt_Contrct_Signed;
			}
			set
			{
				Chklst_Opt_Contrct_Signed = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Misc_Checklst_1
		{
			get
			{
				return _Misc_Checklst_1;
			}
			set
			{
				_Misc_Checklst_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? MiscChecklst1
		{
			get
			{
				return Misc_Checklst_1;
			}
			set
			{
				Misc_Checklst_1 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Misc_Checklst_2
		{
			get
			{
				return _Misc_Checklst_2;
			}
			set
			{
				_Misc_Checklst_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? MiscChecklst2
		{
			get
			{
				return Misc_Checklst_2;
			}
			set
			{
				Misc_Checklst_2 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Misc_Checklst_3
		{
			get
			{
				return _Misc_Checklst_3;
			}
			set
			{
				_Misc_Checklst_3 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? MiscChecklst3
		{
			get
			{
				return Misc_Checklst_3;
			}
			set
			{
				Misc_Checklst_3 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Misc_Checklst_4
		{
			get
			{
				return _Misc_Checklst_4;
			}
			set
			{
				_Misc_Checklst_4 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? MiscChecklst4
		{
			get
			{
				return Misc_Checklst_4;
			}
			set
			{
				Misc_Checklst_4 = value;
			}
		}


		[JsonIgnore]
		public System.Byte? GL_Cost_Journal
		{
			get
			{
				return _GL_Cost_Journal;
			}
			set
			{
				_GL_Cost_Journal = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Byte? GLCostJournal
		{
			get
			{
				return GL_Cost_Journal;
			}
			set
			{
				GL_Cost_Journal = value;
			}
		}


		[JsonIgnore]
		public System.Byte? GL_Draw_Journal
		{
			get
			{
				return _GL_Draw_Journal;
			}
			set
			{
				_GL_Draw_Journal = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Byte? GLDrawJournal
		{
			get
			{
				return GL_Draw_Journal;
			}
			set
			{
				GL_Draw_Journal = value;
			}
		}


		[JsonIgnore]
		public System.Byte? GL_Cash_Receipts_Journal
		{
			get
			{
				return _GL_Cash_Receipts_Journal;
			}
			set
			{
				_GL_Cash_Receipts_Journal = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Byte? GLCashReceiptsJournal
		{
			get
			{
				return GL_Cash_Receipts_Journal;
			}
			set
			{
				GL_Cash_Receipts_Journal = value;
			}
		}


		[JsonIgnore]
		public System.Byte? GL_Misc_Worksheet_Journal
		{
			get
			{
				return _GL_Misc_Worksheet_Journal;
			}
			set
			{
				_GL_Misc_Worksheet_Journal = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Byte? GLMiscWorksheetJournal
		{
			get
			{
				return GL_Misc_Worksheet_Journal;
			}
			set
			{
				GL_Misc_Worksheet_Journal = value;
			}
		}


		[JsonIgnore]
		public System.String Revenue_Account
		{
			get
			{
				return _Revenue_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Revenue_Account", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Revenue_Account.Length cannot be greater than 30.");
				}
				_Revenue_Account = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String RevenueAccount
		{
			get
			{
				return Revenue_Account;
			}
			set
			{
				Revenue_Account = value;
			}
		}


		[JsonIgnore]
		public System.String AR_Account
		{
			get
			{
				return _AR_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("AR_Account", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.AR_Account.Length cannot be greater than 30.");
				}
				_AR_Account = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String ARAccount
		{
			get
			{
				return AR_Account;
			}
			set
			{
				AR_Account = value;
			}
		}


		[JsonIgnore]
		public System.String Retainage_Account
		{
			get
			{
				return _Retainage_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Retainage_Account", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Retainage_Account.Length cannot be greater than 30.");
				}
				_Retainage_Account = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String RetainageAccount
		{
			get
			{
				return Retainage_Account;
			}
			set
			{
				Retainage_Account = value;
			}
		}


		[JsonIgnore]
		public System.String Cost_Account
		{
			get
			{
				return _Cost_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Cost_Account", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Cost_Account.Length cannot be greater than 30.");
				}
				_Cost_Account = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CostAccount
		{
			get
			{
				return Cost_Account;
			}
			set
			{
				Cost_Account = value;
			}
		}


		[JsonIgnore]
		public System.String GL_Retrieval_Method
		{
			get
			{
				return _GL_Retrieval_Method;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("GL_Retrieval_Method", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.GL_Retrieval_Method.Length cannot be greater than 25.");
				}
				_GL_Retrieval_Method = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String GLRetrievalMethod
		{
			get
			{
				return GL_Retrieval_Method;
			}
			set
			{
				GL_Retrieval_Method = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Use_Prefix
		{
			get
			{
				return _Use_Prefix;
			}
			set
			{
				_Use_Prefix = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? UsePrefix
		{
			get
			{
				return Use_Prefix;
			}
			set
			{
				Use_Prefix = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Automatic_GL
		{
			get
			{
				return _Automatic_GL;
			}
			set
			{
				_Automatic_GL = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AutomaticGL
		{
			get
			{
				return Automatic_GL;
			}
			set
			{
				Automatic_GL = value;
			}
		}


		[JsonIgnore]
		public System.String Bank_Account
		{
			get
			{
				return _Bank_Account;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Bank_Account", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Bank_Account.Length cannot be greater than 15.");
				}
				_Bank_Account = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String BankAccount
		{
			get
			{
				return Bank_Account;
			}
			set
			{
				Bank_Account = value;
			}
		}


		[JsonIgnore]
		public System.String Stored_Material_Level
		{
			get
			{
				return _Stored_Material_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Stored_Material_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Stored_Material_Level.Length cannot be greater than 25.");
				}
				_Stored_Material_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String StoredMaterialLevel
		{
			get
			{
				return Stored_Material_Level;
			}
			set
			{
				Stored_Material_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Cost_At_Comp_Level
		{
			get
			{
				return _Cost_At_Comp_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Cost_At_Comp_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Cost_At_Comp_Level.Length cannot be greater than 25.");
				}
				_Cost_At_Comp_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CostAtCompLevel
		{
			get
			{
				return Cost_At_Comp_Level;
			}
			set
			{
				Cost_At_Comp_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Cost_To_Comp_Level
		{
			get
			{
				return _Cost_To_Comp_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Cost_To_Comp_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Cost_To_Comp_Level.Length cannot be greater than 25.");
				}
				_Cost_To_Comp_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CostToCompLevel
		{
			get
			{
				return Cost_To_Comp_Level;
			}
			set
			{
				Cost_To_Comp_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Lab_Hrs_To_Comp_Level
		{
			get
			{
				return _Lab_Hrs_To_Comp_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Lab_Hrs_To_Comp_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Lab_Hrs_To_Comp_Level.Length cannot be greater than 25.");
				}
				_Lab_Hrs_To_Comp_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String LabHrsToCompLevel
		{
			get
			{
				return Lab_Hrs_To_Comp_Level;
			}
			set
			{
				Lab_Hrs_To_Comp_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Msc_CC_Amt_5_Level
		{
			get
			{
				return _Msc_CC_Amt_5_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Msc_CC_Amt_5_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Msc_CC_Amt_5_Level.Length cannot be greater than 25.");
				}
				_Msc_CC_Amt_5_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String MscCCAmt5Level
		{
			get
			{
				return Msc_CC_Amt_5_Level;
			}
			set
			{
				Msc_CC_Amt_5_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Msc_CC_Amt_6_Level
		{
			get
			{
				return _Msc_CC_Amt_6_Level;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Msc_CC_Amt_6_Level", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Msc_CC_Amt_6_Level.Length cannot be greater than 25.");
				}
				_Msc_CC_Amt_6_Level = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String MscCCAmt6Level
		{
			get
			{
				return Msc_CC_Amt_6_Level;
			}
			set
			{
				Msc_CC_Amt_6_Level = value;
			}
		}


		[JsonIgnore]
		public System.String Custom_Total_1
		{
			get
			{
				return _Custom_Total_1;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Custom_Total_1", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Custom_Total_1.Length cannot be greater than 30.");
				}
				_Custom_Total_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CustomTotal1
		{
			get
			{
				return Custom_Total_1;
			}
			set
			{
				Custom_Total_1 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Accumulate_Custom_Total_1
		{
			get
			{
				return _Accumulate_Custom_Total_1;
			}
			set
			{
				_Accumulate_Custom_Total_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AccumulateCustomTotal1
		{
			get
			{
				return Accumulate_Custom_Total_1;
			}
			set
			{
				Accumulate_Custom_Total_1 = value;
			}
		}


		[JsonIgnore]
		public System.String Custom_Total_2
		{
			get
			{
				return _Custom_Total_2;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Custom_Total_2", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Custom_Total_2.Length cannot be greater than 30.");
				}
				_Custom_Total_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CustomTotal2
		{
			get
			{
				return Custom_Total_2;
			}
			set
			{
				Custom_Total_2 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Accumulate_Custom_Total_2
		{
			get
			{
				return _Accumulate_Custom_Total_2;
			}
			set
			{
				_Accumulate_Custom_Total_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AccumulateCustomTotal2
		{
			get
			{
				return Accumulate_Custom_Total_2;
			}
			set
			{
				Accumulate_Custom_Total_2 = value;
			}
		}


		[JsonIgnore]
		public System.String Custom_Total_3
		{
			get
			{
				return _Custom_Total_3;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Custom_Total_3", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Custom_Total_3.Length cannot be greater than 30.");
				}
				_Custom_Total_3 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CustomTotal3
		{
			get
			{
				return Custom_Total_3;
			}
			set
			{
				Custom_Total_3 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Accumulate_Custom_Total_3
		{
			get
			{
				return _Accumulate_Custom_Total_3;
			}
			set
			{
				_Accumulate_Custom_Total_3 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AccumulateCustomTotal3
		{
			get
			{
				return Accumulate_Custom_Total_3;
			}
			set
			{
				Accumulate_Custom_Total_3 = value;
			}
		}


		[JsonIgnore]
		public System.String Custom_Total_4
		{
			get
			{
				return _Custom_Total_4;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Custom_Total_4", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Custom_Total_4.Length cannot be greater than 30.");
				}
				_Custom_Total_4 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CustomTotal4
		{
			get
			{
				return Custom_Total_4;
			}
			set
			{
				Custom_Total_4 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Accumulate_Custom_Total_4
		{
			get
			{
				return _Accumulate_Custom_Total_4;
			}
			set
			{
				_Accumulate_Custom_Total_4 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AccumulateCustomTotal4
		{
			get
			{
				return Accumulate_Custom_Total_4;
			}
			set
			{
				Accumulate_Custom_Total_4 = value;
			}
		}


		[JsonIgnore]
		public System.String Custom_Total_5
		{
			get
			{
				return _Custom_Total_5;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Custom_Total_5", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Custom_Total_5.Length cannot be greater than 30.");
				}
				_Custom_Total_5 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CustomTotal5
		{
			get
			{
				return Custom_Total_5;
			}
			set
			{
				Custom_Total_5 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Accumulate_Custom_Total_5
		{
			get
			{
				return _Accumulate_Custom_Total_5;
			}
			set
			{
				_Accumulate_Custom_Total_5 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AccumulateCustomTotal5
		{
			get
			{
				return Accumulate_Custom_Total_5;
			}
			set
			{
				Accumulate_Custom_Total_5 = value;
			}
		}


		[JsonIgnore]
		public System.String Custom_Total_6
		{
			get
			{
				return _Custom_Total_6;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new System.ArgumentOutOfRangeException("Custom_Total_6", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Custom_Total_6.Length cannot be greater than 30.");
				}
				_Custom_Total_6 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String CustomTotal6
		{
			get
			{
				return Custom_Total_6;
			}
			set
			{
				Custom_Total_6 = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Accumulate_Custom_Total_6
		{
			get
			{
				return _Accumulate_Custom_Total_6;
			}
			set
			{
				_Accumulate_Custom_Total_6 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? AccumulateCustomTotal6
		{
			get
			{
				return Accumulate_Custom_Total_6;
			}
			set
			{
				Accumulate_Custom_Total_6 = value;
			}
		}


		[JsonIgnore]
		public System.String Subcontract_Design
		{
			get
			{
				return _Subcontract_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Subcontract_Design", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Subcontract_Design.Length cannot be greater than 260.");
				}
				_Subcontract_Design = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String SubcontractDesign
		{
			get
			{
				return Subcontract_Design;
			}
			set
			{
				Subcontract_Design = value;
			}
		}


		[JsonIgnore]
		public System.String Subcontract_Design_Type
		{
			get
			{
				return _Subcontract_Design_Type;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Subcontract_Design_Type", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Subcontract_Design_Type.Length cannot be greater than 25.");
				}
				_Subcontract_Design_Type = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String SubcontractDesignType
		{
			get
			{
				return Subcontract_Design_Type;
			}
			set
			{
				Subcontract_Design_Type = value;
			}
		}


		[JsonIgnore]
		public System.String Purchase_Order_Design
		{
			get
			{
				return _Purchase_Order_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Purchase_Order_Design", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Purchase_Order_Design.Length cannot be greater than 260.");
				}
				_Purchase_Order_Design = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String PurchaseOrderDesign
		{
			get
			{
				return Purchase_Order_Design;
			}
			set
			{
				Purchase_Order_Design = value;
			}
		}


		[JsonIgnore]
		public System.String Purchase_Order_Dsn_Type
		{
			get
			{
				return _Purchase_Order_Dsn_Type;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Purchase_Order_Dsn_Type", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Purchase_Order_Dsn_Type.Length cannot be greater than 25.");
				}
				_Purchase_Order_Dsn_Type = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String PurchaseOrderDsnType
		{
			get
			{
				return Purchase_Order_Dsn_Type;
			}
			set
			{
				Purchase_Order_Dsn_Type = value;
			}
		}


		[JsonIgnore]
		public System.String Subcontract_Commitment_CO_Design
		{
			get
			{
				return _Subcontract_Commitment_CO_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Subcontract_Commitment_CO_Design", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Subcontract_Commitment_CO_Design.Length cannot be greater than 260.");
				}
				_Subcontract_Commitment_CO_Design = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String SubcontractCommitmentCODesign
		{
			get
			{
				return Subcontract_Commitment_CO_Design;
			}
			set
			{
				Subcontract_Commitment_CO_Design = value;
			}
		}


		[JsonIgnore]
		public System.String Subcontract_Commitment_CO_Dsn_Type
		{
			get
			{
				return _Subcontract_Commitment_CO_Dsn_Type;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Subcontract_Commitment_CO_Dsn_Type", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Subcontract_Commitment_CO_Dsn_Type.Length cannot be greater than 25.");
				}
				_Subcontract_Commitment_CO_Dsn_Type = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String SubcontractCommitmentCODsnType
		{
			get
			{
				return Subcontract_Commitment_CO_Dsn_Type;
			}
			set
			{
				Subcontract_Commitment_CO_Dsn_Type = value;
			}
		}


		[JsonIgnore]
		public System.String Purchase_Order_Commitment_CO_Design
		{
			get
			{
				return _Purchase_Order_Commitment_CO_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Purchase_Order_Commitment_CO_Design", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Purchase_Order_Commitment_CO_Design.Length cannot be greater than 260.");
				}
				_Purchase_Order_Commitment_CO_Design = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String PurchaseOrderCommitmentCODesign
		{
			get
			{
				return Purchase_Order_Commitment_CO_Design;
			}
			set
			{
				Purchase_Order_Commitment_CO_Design = value;
			}
		}


		[JsonIgnore]
		public System.String P_O_Commitment_CO_Design_Type
		{
			get
			{
				return _P_O_Commitment_CO_Design_Type;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("P_O_Commitment_CO_Design_Type", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.P_O_Commitment_CO_Design_Type.Length cannot be greater than 25.");
				}
				_P_O_Commitment_CO_Design_Type = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String POCommitmentCODesignType
		{
			get
			{
				return P_O_Commitment_CO_Design_Type;
			}
			set
			{
				P_O_Commitment_CO_Design_Type = value;
			}
		}


		[JsonIgnore]
		public System.String Change_Order_Design
		{
			get
			{
				return _Change_Order_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Change_Order_Design", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Change_Order_Design.Length cannot be greater than 260.");
				}
				_Change_Order_Design = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String ChangeOrderDesign
		{
			get
			{
				return Change_Order_Design;
			}
			set
			{
				Change_Order_Design = value;
			}
		}


		[JsonIgnore]
		public System.String Change_Order_Design_Type
		{
			get
			{
				return _Change_Order_Design_Type;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Change_Order_Design_Type", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Change_Order_Design_Type.Length cannot be greater than 25.");
				}
				_Change_Order_Design_Type = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String ChangeOrderDesignType
		{
			get
			{
				return Change_Order_Design_Type;
			}
			set
			{
				Change_Order_Design_Type = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Edit_Defaults
		{
			get
			{
				return _Edit_Defaults;
			}
			set
			{
				_Edit_Defaults = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? EditDefaults
		{
			get
			{
				return Edit_Defaults;
			}
			set
			{
				Edit_Defaults = value;
			}
		}


		[JsonIgnore]
		public System.String Default_Commit_Method
		{
			get
			{
				return _Default_Commit_Method;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Default_Commit_Method", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Default_Commit_Method.Length cannot be greater than 25.");
				}
				_Default_Commit_Method = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String DefaultCommitMethod
		{
			get
			{
				return Default_Commit_Method;
			}
			set
			{
				Default_Commit_Method = value;
			}
		}


		[JsonIgnore]
		public System.String Default_Warning_Response
		{
			get
			{
				return _Default_Warning_Response;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Default_Warning_Response", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Default_Warning_Response.Length cannot be greater than 25.");
				}
				_Default_Warning_Response = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String DefaultWarningResponse
		{
			get
			{
				return Default_Warning_Response;
			}
			set
			{
				Default_Warning_Response = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Interface_tran_edits
		{
			get
			{
				return _Interface_tran_edits;
			}
			set
			{
				_Interface_tran_edits = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? Interfacetranedits
		{
			get
			{
				return Interface_tran_edits;
			}
			set
			{
				Interface_tran_edits = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Prohibit_closed_job
		{
			get
			{
				return _Prohibit_closed_job;
			}
			set
			{
				_Prohibit_closed_job = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? Prohibitclosedjob
		{
			get
			{
				return Prohibit_closed_job;
			}
			set
			{
				Prohibit_closed_job = value;
			}
		}


		[JsonIgnore]
		public System.String Force_Zero_Proof
		{
			get
			{
				return _Force_Zero_Proof;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Force_Zero_Proof", "Sage.SUDA.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW.Force_Zero_Proof.Length cannot be greater than 25.");
				}
				_Force_Zero_Proof = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.String ForceZeroProof
		{
			get
			{
				return Force_Zero_Proof;
			}
			set
			{
				Force_Zero_Proof = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Job_Cost_RLS_Enabled
		{
			get
			{
				return _Job_Cost_RLS_Enabled;
			}
			set
			{
				_Job_Cost_RLS_Enabled = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? JobCostRLSEnabled
		{
			get
			{
				return Job_Cost_RLS_Enabled;
			}
			set
			{
				Job_Cost_RLS_Enabled = value;
			}
		}


		[JsonIgnore]
		public System.Boolean? Override_CUD
		{
			get
			{
				return _Override_CUD;
			}
			set
			{
				_Override_CUD = value;
				_Modified = System.DateTime.UtcNow;
			}
		}


		public System.Boolean? OverrideCUD
		{
			get
			{
				return Override_CUD;
			}
			set
			{
				Override_CUD = value;
			}
		}
#endregion
		#region Methods and Enums


		/// <summary>
		/// SELECT Cost Controls header
		/// </summary>
		/// <returns>
		/// Returns a Cost Controls item. Returns null if not found.
		/// </returns>
		public static JCM_MASTER__JC_COST_CONTROLS_VIEW SelectHeader(Sage.SQL.Transaction transaction)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							JCM_MASTER__JC_COST_CONTROLS_VIEW item = new JCM_MASTER__JC_COST_CONTROLS_VIEW();
							Read(reader, item);
							return item;
						}
					}
				}
			}
			return null;
		}


		/// <summary>
		/// SELECT all Cost Controls items
		/// </summary>
		/// <returns>
		/// Returns a list of Cost Controls items.
		/// </returns>
		/// <param name="skip">
		/// how many rows to skip (useful for pagination)
		/// </param>
		/// <param name="take">
		/// how many rows to receive (useful for pagination)
		/// </param>
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			result._Dirty = false; // none of these items are dirty
			return result;
		}


		/// <summary>
		/// SELECT all Cost Controls items are returned as a list
		/// </summary>
		/// <returns>
		/// Returns a list of Cost Controls items.
		/// </returns>
		/// <param name="skip">
		/// how many rows to skip (useful for pagination)
		/// </param>
		/// <param name="take">
		/// how many rows to receive (useful for pagination)
		/// </param>
		public static List<JCM_MASTER__JC_COST_CONTROLS_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__JC_COST_CONTROLS_VIEW> result = new List<JCM_MASTER__JC_COST_CONTROLS_VIEW>();
			
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}


		/// <summary>
		/// SELECT Cost Controls object by unique id
		/// </summary>
		/// <returns>
		/// Returns a Cost Controls item, or null if not found.
		/// </returns>
		public static JCM_MASTER__JC_COST_CONTROLS_VIEW SelectOne_By_Id
		(
			Sage.SQL.Transaction transaction, 
			System.Guid id
		)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							JCM_MASTER__JC_COST_CONTROLS_VIEW item = new JCM_MASTER__JC_COST_CONTROLS_VIEW();
							Read(reader, item);
							return item;
						}
					}
				}
			}
			
			return null;
		}


		/// <summary>
		/// SELECT WHERE with support for skip and take (to enable pagination)
		/// </summary>
		/// <returns>
		/// Returns a list of Cost Controls items.
		/// </returns>
		/// <param name="whereTerms">
		/// The terms of the WHERE clause to be applied to each selected item. Can be null.
		/// </param>
		/// <param name="orderBy">
		/// The terms of the ORDER BY clause to be applied to the results. Can be null. Provide TotalRowCount to get outputs.
		/// </param>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
				
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				// Default sorting is to order by key
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool doCounts = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				// Prepare %Name substitutions
				whereTerms.BindParameters(command);

				string dateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string rowCount = string.Empty;
				if (doCounts)
				{
					rowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW] {0};", whereTerms);
				}

				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW] {0} {1};
EXEC [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW¦B¦_Ids] @_Ids;", 
whereTerms, 
orderBy,
dateDeclaration,
rowCount);
				sql = transaction.Connection.Database.AdjustCollation(sql); // just in case, allow case-sensitivity locally
				
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (doCounts)
					{
						if (reader.HasRows)
						{
							if (reader.Read())
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
						}

						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, result);
							}
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}


		/// <summary>
		/// SELECT WHERE with support for skip and take (to enable pagination)
		/// </summary>
		/// <returns>
		/// Returns a list of Cost Controls items.
		/// </returns>
		/// <param name="whereTerms">
		/// The terms of the WHERE clause to be applied to each selected item. Can be null.
		/// </param>
		/// <param name="orderBy">
		/// The terms of the ORDER BY clause to be applied to the results. Can be null. Provide TotalRowCount to get outputs.
		/// </param>
		public static List<JCM_MASTER__JC_COST_CONTROLS_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<JCM_MASTER__JC_COST_CONTROLS_VIEW> result = new List<JCM_MASTER__JC_COST_CONTROLS_VIEW>();
				
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				// Default sorting is to order by key
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool doCounts = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				// Prepare %Name substitutions
				whereTerms.BindParameters(command);

				string dateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string rowCount = string.Empty;
				if (doCounts)
				{
					rowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW] {0};", whereTerms);
				}

				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW] {0} {1};
EXEC [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW¦B¦_Ids] @_Ids;", 
whereTerms, 
orderBy,
dateDeclaration,
rowCount);
				sql = transaction.Connection.Database.AdjustCollation(sql); // just in case, allow case-sensitivity locally
				
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (doCounts)
					{
						if (reader.HasRows)
						{
							if (reader.Read())
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
						}

						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, result);
							}
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}


		/// <summary>
		/// SELECT WHERE with support for skip and take (to enable pagination)
		/// </summary>
		/// <returns>
		/// Returns a list of Cost Controls items with a TotalRowCount field. Assign the TotalRowCount before the function call to get that count set by the function.
		/// </returns>
		/// <param name="whereTerms">
		/// The terms of the WHERE clause to be applied to each selected item. Can be null.
		/// </param>
		/// <param name="orderBy">
		/// The terms of the ORDER BY clause to be applied to the results. Can be null. Provide TotalRowCount to get outputs.
		/// </param>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy
		(
			Sage.SQL.Transaction transaction, 
			WhereTerms whereTerms, 
			OrderByTerms orderBy
		)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}


		/// <summary>
		/// SEARCH WHERE the base WHERE terms are met AND any of the searched columns CONTAINS the criteria (enhanced list object includes total row count)
		/// </summary>
		/// <returns>
		/// Returns a list of Cost Controls items with a TotalRowCount field. Assign the TotalRowCount before the function call to get that count set by the function.
		/// </returns>
		/// <param name="whereTerms">
		/// The base terms of the WHERE clause to be applied to each selected item. Can be null.
		/// </param>
		/// <param name="orderBy">
		/// The terms of the ORDER BY clause to be applied to the results. Can be null. Provide TotalRowCount to get outputs.
		/// </param>
		/// <param name="searchColumns">
		/// The columns to search using the CONTAINS comparison operator. Returned rows match if at least one of these columns CONTAIN the criteria term.
		/// </param>
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var criteriaTerms = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			WhereTerms searches = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns idxColumn in searchColumns)
			{
				WhereTerms searchClause = new WhereTerms(DyadicOperator.And);
				foreach (string ct in criteriaTerms.Where(x => !string.IsNullOrEmpty(x)))
					searchClause.Add(idxColumn, ComparisonOperator.Contains, ct);
				searches.Add(searchClause);
			}
            
			WhereTerms result = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
				result.Add(whereTerms);
			if (searchColumns.Count > 0 && criteriaTerms.Any(x => !string.IsNullOrEmpty(x)))
				result.Add(searches);

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, result, orderBy);
		}


		/// <summary>
		/// Returns the total row count.
		/// </summary>
		/// <returns>
		/// Returns the total number of rows.
		/// </returns>
		/// <param name="whereTerms">
		/// The terms of the WHERE clause to be applied to each selected item. Can be null.
		/// </param>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}

				sql = transaction.Connection.Database.AdjustCollation(sql);

				return (long)command.ExecuteScalar(sql);
			}
		}


		/// <summary>
		/// Determines if a row exists.
		/// </summary>
		/// <returns>
		/// Returns true if a row exists with the specified where clause.
		/// </returns>
		/// <param name="whereTerms">
		/// The terms of the WHERE clause to be applied to each selected item. Can be null.
		/// </param>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__JC_COST_CONTROLS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}

				sql = transaction.Connection.Database.AdjustCollation(sql);

				return (bool)command.ExecuteScalar(sql);
			}
		}


		/// <summary>
		/// Retrieves string names of the SQL columns.
		/// </summary>
		/// <returns>
		/// String version of column names.
		/// </returns>
		public String[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}


		/// <summary>
		/// Retrieves SQL column name from the JSON property name if exists, otherwise returns the given name.
		/// </summary>
		/// <returns>
		/// SQL column name.
		/// </returns>
		public static String GetSQLColumnNameFromMobilePropertyName(String mobilePropertyName)
		{
		if (mobilePropertyName == "PeriodSize") return "Period_Size";
		if (mobilePropertyName == "CurrentMonth") return "Current_Month";
		if (mobilePropertyName == "WeekEndDate") return "Week_End_Date";
		if (mobilePropertyName == "FiscalYearEndDate") return "Fiscal_Year_End_Date";
		if (mobilePropertyName == "CategoryUsage") return "Category_Usage";
		if (mobilePropertyName == "TrackExtras") return "Track_Extras";
		if (mobilePropertyName == "TrackLaborUnits") return "Track_Labor_Units";
		if (mobilePropertyName == "TrackMaterialUnits") return "Track_Material_Units";
		if (mobilePropertyName == "TrackSubcontractUnits") return "Track_Subcontract_Units";
		if (mobilePropertyName == "TrackEquipmentUnits") return "Track_Equipment_Units";
		if (mobilePropertyName == "TrackOverheadUnits") return "Track_Overhead_Units";
		if (mobilePropertyName == "TrackOtherUnits") return "Track_Other_Units";
		if (mobilePropertyName == "UseAlternateKey1") return "Use_Alternate_Key_1";
		if (mobilePropertyName == "UseAlternateKey2") return "Use_Alternate_Key_2";
		if (mobilePropertyName == "EnterCostCodes") return "Enter_Cost_Codes";
		if (mobilePropertyName == "Ref1") return "Ref_1";
		if (mobilePropertyName == "Ref2") return "Ref_2";
		if (mobilePropertyName == "DrawEntryLevel") return "Draw_Entry_Level";
		if (mobilePropertyName == "DefaultBillingMethod") return "Default_Billing_Method";
		if (mobilePropertyName == "DefaultCommitmentCategory") return "Default_Commitment_Category";
		if (mobilePropertyName == "DefaultRetainagePercent") return "Default_Retainage_Percent";
		if (mobilePropertyName == "AutoCommitCommitment") return "Auto_Commit_Commitment";
		if (mobilePropertyName == "ChklstOptInsuranceRecv") return "Chklst_Opt_Insurance_Recv";
		if (mobilePropertyName == "ChklstOptPaymentBond") return "Chklst_Opt_Payment_Bond";
		if (mobilePropertyName == "ChklstOptPerfmnceBond") return "Chklst_Opt_Perfmnce_Bond";
		if (mobilePropertyName == "ChklstOptVerbalApprovl") return "Chklst_Opt_Verbal_Approvl";
		if (mobilePropertyName == "ChklstOptContrctIssued") return "Chklst_Opt_Contrct_Issued";
		if (mobilePropertyName == "ChklstOptContrctSigned") return "Chklst_Opt_Contrct_Signed";
		if (mobilePropertyName == "MiscChecklst1") return "Misc_Checklst_1";
		if (mobilePropertyName == "MiscChecklst2") return "Misc_Checklst_2";
		if (mobilePropertyName == "MiscChecklst3") return "Misc_Checklst_3";
		if (mobilePropertyName == "MiscChecklst4") return "Misc_Checklst_4";
		if (mobilePropertyName == "GLCostJournal") return "GL_Cost_Journal";
		if (mobilePropertyName == "GLDrawJournal") return "GL_Draw_Journal";
		if (mobilePropertyName == "GLCashReceiptsJournal") return "GL_Cash_Receipts_Journal";
		if (mobilePropertyName == "GLMiscWorksheetJournal") return "GL_Misc_Worksheet_Journal";
		if (mobilePropertyName == "RevenueAccount") return "Revenue_Account";
		if (mobilePropertyName == "ARAccount") return "AR_Account";
		if (mobilePropertyName == "RetainageAccount") return "Retainage_Account";
		if (mobilePropertyName == "CostAccount") return "Cost_Account";
		if (mobilePropertyName == "GLRetrievalMethod") return "GL_Retrieval_Method";
		if (mobilePropertyName == "UsePrefix") return "Use_Prefix";
		if (mobilePropertyName == "AutomaticGL") return "Automatic_GL";
		if (mobilePropertyName == "BankAccount") return "Bank_Account";
		if (mobilePropertyName == "StoredMaterialLevel") return "Stored_Material_Level";
		if (mobilePropertyName == "CostAtCompLevel") return "Cost_At_Comp_Level";
		if (mobilePropertyName == "CostToCompLevel") return "Cost_To_Comp_Level";
		if (mobilePropertyName == "LabHrsToCompLevel") return "Lab_Hrs_To_Comp_Level";
		if (mobilePropertyName == "MscCCAmt5Level") return "Msc_CC_Amt_5_Level";
		if (mobilePropertyName == "MscCCAmt6Level") return "Msc_CC_Amt_6_Level";
		if (mobilePropertyName == "CustomTotal1") return "Custom_Total_1";
		if (mobilePropertyName == "AccumulateCustomTotal1") return "Accumulate_Custom_Total_1";
		if (mobilePropertyName == "CustomTotal2") return "Custom_Total_2";
		if (mobilePropertyName == "AccumulateCustomTotal2") return "Accumulate_Custom_Total_2";
		if (mobilePropertyName == "CustomTotal3") return "Custom_Total_3";
		if (mobilePropertyName == "AccumulateCustomTotal3") return "Accumulate_Custom_Total_3";
		if (mobilePropertyName == "CustomTotal4") return "Custom_Total_4";
		if (mobilePropertyName == "AccumulateCustomTotal4") return "Accumulate_Custom_Total_4";
		if (mobilePropertyName == "CustomTotal5") return "Custom_Total_5";
		if (mobilePropertyName == "AccumulateCustomTotal5") return "Accumulate_Custom_Total_5";
		if (mobilePropertyName == "CustomTotal6") return "Custom_Total_6";
		if (mobilePropertyName == "AccumulateCustomTotal6") return "Accumulate_Custom_Total_6";
		if (mobilePropertyName == "SubcontractDesign") return "Subcontract_Design";
		if (mobilePropertyName == "SubcontractDesignType") return "Subcontract_Design_Type";
		if (mobilePropertyName == "PurchaseOrderDesign") return "Purchase_Order_Design";
		if (mobilePropertyName == "PurchaseOrderDsnType") return "Purchase_Order_Dsn_Type";
		if (mobilePropertyName == "SubcontractCommitmentCODesign") return "Subcontract_Commitment_CO_Design";
		if (mobilePropertyName == "SubcontractCommitmentCODsnType") return "Subcontract_Commitment_CO_Dsn_Type";
		if (mobilePropertyName == "PurchaseOrderCommitmentCODesign") return "Purchase_Order_Commitment_CO_Design";
		if (mobilePropertyName == "POCommitmentCODesignType") return "P_O_Commitment_CO_Design_Type";
		if (mobilePropertyName == "ChangeOrderDesign") return "Change_Order_Design";
		if (mobilePropertyName == "ChangeOrderDesignType") return "Change_Order_Design_Type";
		if (mobilePropertyName == "EditDefaults") return "Edit_Defaults";
		if (mobilePropertyName == "DefaultCommitMethod") return "Default_Commit_Method";
		if (mobilePropertyName == "DefaultWarningResponse") return "Default_Warning_Response";
		if (mobilePropertyName == "Interfacetranedits") return "Interface_tran_edits";
		if (mobilePropertyName == "Prohibitclosedjob") return "Prohibit_closed_job";
		if (mobilePropertyName == "ForceZeroProof") return "Force_Zero_Proof";
		if (mobilePropertyName == "JobCostRLSEnabled") return "Job_Cost_RLS_Enabled";
		if (mobilePropertyName == "OverrideCUD") return "Override_CUD";
			return mobilePropertyName;
		}


		/// <summary>
		/// Identifies whether property is indexed.
		/// </summary>
		public static Boolean IsPropertyIndexedInSQL( String mobilePropertyName)
		{
			return false;
		}


		/// <summary>
		/// Reads the current row of a reader into an existing record, starting at the given column index.
		/// </summary>
		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__JC_COST_CONTROLS_VIEW item, ref int columnIndex)
		{
		    item._Id = reader.GetGuid(columnIndex++);
		    item._RowVersion = reader.GetByteArray(columnIndex++, 8);
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Period_Size=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Period_Size = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Current_Month=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Current_Month = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Week_End_Date=reader.GetDateTime(columnIndex);
		    }
		    else
		    {
		        item.Week_End_Date = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Fiscal_Year_End_Date=reader.GetDateTime(columnIndex);
		    }
		    else
		    {
		        item.Fiscal_Year_End_Date = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Category_Usage=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Category_Usage = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Extras=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Track_Extras = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Labor_Units=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Track_Labor_Units = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Material_Units=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Track_Material_Units = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Subcontract_Units=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Track_Subcontract_Units = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Equipment_Units=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Track_Equipment_Units = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Overhead_Units=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Track_Overhead_Units = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Track_Other_Units=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Track_Other_Units = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Use_Alternate_Key_1=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Use_Alternate_Key_1 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Use_Alternate_Key_2=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Use_Alternate_Key_2 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Enter_Cost_Codes=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Enter_Cost_Codes = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Ref_1=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Ref_1 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Ref_2=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Ref_2 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Draw_Entry_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Draw_Entry_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Default_Billing_Method=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Default_Billing_Method = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Default_Commitment_Category=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Default_Commitment_Category = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Default_Retainage_Percent=reader.GetDecimal(columnIndex);
		    }
		    else
		    {
		        item.Default_Retainage_Percent = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Auto_Commit_Commitment=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Auto_Commit_Commitment = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Chklst_Opt_Insurance_Recv=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Chklst_Opt_Insurance_Recv = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Chklst_Opt_Payment_Bond=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Chklst_Opt_Payment_Bond = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Chklst_Opt_Perfmnce_Bond=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Chklst_Opt_Perfmnce_Bond = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Chklst_Opt_Verbal_Approvl=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Chklst_Opt_Verbal_Approvl = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Chklst_Opt_Contrct_Issued=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Chklst_Opt_Contrct_Issued = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Chklst_Opt_Contrct_Signed=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Chklst_Opt_Contrct_Signed = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Misc_Checklst_1=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Misc_Checklst_1 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Misc_Checklst_2=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Misc_Checklst_2 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Misc_Checklst_3=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Misc_Checklst_3 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Misc_Checklst_4=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Misc_Checklst_4 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.GL_Cost_Journal=reader.GetByte(columnIndex);
		    }
		    else
		    {
		        item.GL_Cost_Journal = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.GL_Draw_Journal=reader.GetByte(columnIndex);
		    }
		    else
		    {
		        item.GL_Draw_Journal = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.GL_Cash_Receipts_Journal=reader.GetByte(columnIndex);
		    }
		    else
		    {
		        item.GL_Cash_Receipts_Journal = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.GL_Misc_Worksheet_Journal=reader.GetByte(columnIndex);
		    }
		    else
		    {
		        item.GL_Misc_Worksheet_Journal = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Revenue_Account=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Revenue_Account = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.AR_Account=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.AR_Account = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Retainage_Account=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Retainage_Account = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Cost_Account=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Cost_Account = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.GL_Retrieval_Method=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.GL_Retrieval_Method = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Use_Prefix=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Use_Prefix = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Automatic_GL=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Automatic_GL = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Bank_Account=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Bank_Account = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Stored_Material_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Stored_Material_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Cost_At_Comp_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Cost_At_Comp_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Cost_To_Comp_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Cost_To_Comp_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Lab_Hrs_To_Comp_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Lab_Hrs_To_Comp_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Msc_CC_Amt_5_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Msc_CC_Amt_5_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Msc_CC_Amt_6_Level=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Msc_CC_Amt_6_Level = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Custom_Total_1=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Custom_Total_1 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Accumulate_Custom_Total_1=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Accumulate_Custom_Total_1 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Custom_Total_2=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Custom_Total_2 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Accumulate_Custom_Total_2=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Accumulate_Custom_Total_2 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Custom_Total_3=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Custom_Total_3 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Accumulate_Custom_Total_3=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Accumulate_Custom_Total_3 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Custom_Total_4=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Custom_Total_4 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Accumulate_Custom_Total_4=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Accumulate_Custom_Total_4 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Custom_Total_5=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Custom_Total_5 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Accumulate_Custom_Total_5=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Accumulate_Custom_Total_5 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Custom_Total_6=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Custom_Total_6 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Accumulate_Custom_Total_6=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Accumulate_Custom_Total_6 = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Subcontract_Design=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Subcontract_Design = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Subcontract_Design_Type=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Subcontract_Design_Type = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Purchase_Order_Design=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Purchase_Order_Design = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Purchase_Order_Dsn_Type=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Purchase_Order_Dsn_Type = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Subcontract_Commitment_CO_Design=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Subcontract_Commitment_CO_Design = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Subcontract_Commitment_CO_Dsn_Type=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Subcontract_Commitment_CO_Dsn_Type = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Purchase_Order_Commitment_CO_Design=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Purchase_Order_Commitment_CO_Design = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.P_O_Commitment_CO_Design_Type=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.P_O_Commitment_CO_Design_Type = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Change_Order_Design=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Change_Order_Design = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Change_Order_Design_Type=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Change_Order_Design_Type = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Edit_Defaults=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Edit_Defaults = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Default_Commit_Method=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Default_Commit_Method = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Default_Warning_Response=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Default_Warning_Response = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Interface_tran_edits=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Interface_tran_edits = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Prohibit_closed_job=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Prohibit_closed_job = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Force_Zero_Proof=reader.GetString(columnIndex);
		    }
		    else
		    {
		        item.Force_Zero_Proof = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Job_Cost_RLS_Enabled=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Job_Cost_RLS_Enabled = null;
		    }
		    ++columnIndex;
		    
		    if (!reader.IsDBNull(columnIndex))
		    {
		        item.Override_CUD=reader.GetBoolean(columnIndex);
		    }
		    else
		    {
		        item.Override_CUD = null;
		    }
		    ++columnIndex;
		
			reader.Command.Transaction.EnrollRecord(item);
		}

		
		/// <summary>
		/// Reads the current row of a reader into an existing record.
		/// </summary>
		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			int ci = 0;
			Read(reader, item, ref ci);
		}


		/// <summary>
		/// Reads multiple rows from a reader, storing a newly created table record instance within a sorted dictionary for each row returned.
		/// </summary>
		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int ci = 0;
				var item = new JCM_MASTER__JC_COST_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref ci);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}


		/// <summary>
		/// Reads multiple rows from a reader, storing a newly created table record instance within a list for each row returned.
		/// </summary>
		public static void Read(Sage.SQL.Reader reader, List<JCM_MASTER__JC_COST_CONTROLS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int ci = 0;
				var item = new JCM_MASTER__JC_COST_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref ci);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var result = values.ToList(); List<object> convertedValues = new List<object>(values.Length);
			foreach (var v in result)
			{ 
				convertedValues.Add(v);
			}
			return convertedValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var result = values.ToList(); List<object> convertedValues = new List<object>(values.Length);
			foreach (var v in result)
			{ 
				switch (column)
				{
				    case  SQLColumns._Id:
				        convertedValues.Add(Guid.Parse(v.ToString()));
				        break;
				    case  SQLColumns.Period_Size:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Current_Month:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Week_End_Date:
				        convertedValues.Add(Convert.ToDateTime(v));
				        break;
				    case  SQLColumns.Fiscal_Year_End_Date:
				        convertedValues.Add(Convert.ToDateTime(v));
				        break;
				    case  SQLColumns.Category_Usage:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Track_Extras:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Track_Labor_Units:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Track_Material_Units:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Track_Subcontract_Units:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Track_Equipment_Units:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Track_Overhead_Units:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Track_Other_Units:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Use_Alternate_Key_1:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Use_Alternate_Key_2:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Enter_Cost_Codes:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Ref_1:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Ref_2:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Draw_Entry_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Default_Billing_Method:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Default_Commitment_Category:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Default_Retainage_Percent:
				        convertedValues.Add(Convert.ToDecimal(v));
				        break;
				    case  SQLColumns.Auto_Commit_Commitment:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Chklst_Opt_Insurance_Recv:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Chklst_Opt_Payment_Bond:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Chklst_Opt_Perfmnce_Bond:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Chklst_Opt_Verbal_Approvl:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Chklst_Opt_Contrct_Issued:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Chklst_Opt_Contrct_Signed:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Misc_Checklst_1:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Misc_Checklst_2:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Misc_Checklst_3:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Misc_Checklst_4:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.GL_Cost_Journal:
				        convertedValues.Add(Convert.ToByte(v));
				        break;
				    case  SQLColumns.GL_Draw_Journal:
				        convertedValues.Add(Convert.ToByte(v));
				        break;
				    case  SQLColumns.GL_Cash_Receipts_Journal:
				        convertedValues.Add(Convert.ToByte(v));
				        break;
				    case  SQLColumns.GL_Misc_Worksheet_Journal:
				        convertedValues.Add(Convert.ToByte(v));
				        break;
				    case  SQLColumns.Revenue_Account:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.AR_Account:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Retainage_Account:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Cost_Account:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.GL_Retrieval_Method:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Use_Prefix:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Automatic_GL:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Bank_Account:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Stored_Material_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Cost_At_Comp_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Cost_To_Comp_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Lab_Hrs_To_Comp_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Msc_CC_Amt_5_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Msc_CC_Amt_6_Level:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Custom_Total_1:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Accumulate_Custom_Total_1:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Custom_Total_2:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Accumulate_Custom_Total_2:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Custom_Total_3:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Accumulate_Custom_Total_3:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Custom_Total_4:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Accumulate_Custom_Total_4:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Custom_Total_5:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Accumulate_Custom_Total_5:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Custom_Total_6:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Accumulate_Custom_Total_6:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Subcontract_Design:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Subcontract_Design_Type:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Purchase_Order_Design:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Purchase_Order_Dsn_Type:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Subcontract_Commitment_CO_Design:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Subcontract_Commitment_CO_Dsn_Type:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Purchase_Order_Commitment_CO_Design:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.P_O_Commitment_CO_Design_Type:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Change_Order_Design:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Change_Order_Design_Type:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Edit_Defaults:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Default_Commit_Method:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Default_Warning_Response:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Interface_tran_edits:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Prohibit_closed_job:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Force_Zero_Proof:
				        convertedValues.Add(Convert.ToString(v));
				        break;
				    case  SQLColumns.Job_Cost_RLS_Enabled:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				    case  SQLColumns.Override_CUD:
				        convertedValues.Add(Convert.ToBoolean(v));
				        break;
				default:
					convertedValues.Add(v);
					break;
				}
			}	

			return convertedValues.ToArray();
		}
	
	#endregion

	/// <summary>
	/// Cost Controls item primary key (full and natural).
	/// </summary>
	public new class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey 
	{
		/// <summary>
		/// Instantiates a new instance of PrimaryKey from another
		/// </summary>
		public PrimaryKey(PrimaryKey other) : base(other) { }
		/// <summary>
		/// Instantiates a new instance of PrimaryKey
		/// </summary>
		public PrimaryKey(JCM_MASTER__JC_COST_CONTROLS_VIEW item) : base(item) { }
		/// <summary>
		/// Instantiates a new instance of PrimaryKey with the full primary key
		/// </summary>
		public PrimaryKey(System.Guid id) : base(id) { }

		/// <summary>
		/// Allows implicit conversion from System.Guid to PrimaryKey
		/// </summary>
		public static implicit operator PrimaryKey(System.Guid id)
		{
			return new PrimaryKey(id);
		}

		/// <summary>
		/// Allows implicit conversion from PrimaryKey to System.Guid
		/// </summary>
		public static implicit operator System.Guid(PrimaryKey key)
		{
			return key.Id;
		}

		/// <summary>
		/// Allows implicit conversion from a JCM_MASTER__JC_COST_CONTROLS_VIEW to PrimaryKey
		/// </summary>
		public static implicit operator PrimaryKey(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			return new PrimaryKey(item._Id);
		}
	}


	/// <summary>
	/// Cost Controls collection that can be efficiently searched by primary key
	/// </summary>
	public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, JCM_MASTER__JC_COST_CONTROLS_VIEW>
	{
		bool _dirty;

		// Keep track of each item deleted
		List<JCM_MASTER__JC_COST_CONTROLS_VIEW> _deleted = new List<JCM_MASTER__JC_COST_CONTROLS_VIEW>();

		/// <summary>
		/// Instantiate a primary key container
		/// </summary>
		public PrimaryKeyContainer()
		{
			
		}

		/// <summary>
		/// Returns a list of all items in the collection.
		/// </summary>
		/// <returns>The list of items.</returns>
		public List<JCM_MASTER__JC_COST_CONTROLS_VIEW> ToList()
		{
			return this.Values.ToList<JCM_MASTER__JC_COST_CONTROLS_VIEW>();
		}

		/// <summary>
		/// Contains the total count (if set by the owner at select time for a complete result set with number of rows).
		/// </summary>
		public int? TotalCount { get; set; }

		/// <summary>
		/// Indicates whether the collection is dirty (if any items are dirty or []deleted will not be empty).
		/// </summary>
		public Boolean _Dirty
		{
			get
			{
				foreach (var item in Values)
				{
					if (item._Dirty)
					{
						return true;
					}
				}
				return _dirty;
			}

			set
			{
				_dirty = value;
			}
		}

		/// <summary>
		/// Auto-enrolls all items in the collection with a transaction.
		/// </summary>
		public void EnrollInTransaction(Sage.SQL.Transaction transaction)
		{
			foreach (var item in Values)
			{
				transaction.EnrollRecord(item);
			}
		}

		/// <summary>
		/// Adds an item to the collection with an explicit primary key
		/// </summary>
		public void Add(PrimaryKey key, JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			base.Add(key, item);
			_dirty = true;
		}

		/// <summary>
		/// Adds an item to the collection with an implicit primary key of the item
		/// </summary>
		public void Add(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			base.Add(new PrimaryKey(item), item);
			_dirty = true;
		}

		/// <summary>
		/// Clears the collection of all items.
		/// </summary>
		public new void Clear()
		{
			_deleted.AddRange(Values);
			_dirty = true;
			base.Clear();
		}

		/// <summary>
		/// Removes an item from the collection by primary key
		/// </summary>
		public new Boolean Remove(PrimaryKey key)
		{
			if (!ContainsKey(key)) return false;
			_deleted.Add(this[key]);
			_dirty = true;
			return base.Remove(key);
		}
	}

	/// <summary>
	/// Cost Controls collection that stores all items in order (raw list object) and can store list meta-data (i.e. total row count = the total number of rows in result set)
	/// </summary>

	[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
	public class EnhancedList
	{
		/// <summary>
		/// Contains raw list object for all Cost Controls items
		/// </summary>
		public readonly List<JCM_MASTER__JC_COST_CONTROLS_VIEW> list = new List<JCM_MASTER__JC_COST_CONTROLS_VIEW>();

		/// <summary>
		/// Instantiate a enhanced list
		/// </summary>
		public EnhancedList()
		{
		}

		/// <summary>
		/// Instantiate a enhanced list with capacity
		/// </summary>
		public EnhancedList(int capacity)
		{
			list.Capacity = capacity;
		}

		/// <summary>
		/// Instantiate a enhanced list from a list of Cost Controls items
		/// </summary>
		public EnhancedList(List<JCM_MASTER__JC_COST_CONTROLS_VIEW> other)
		{
			list = other;
		}

		/// <inheritdoc />
		public void Add(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			list.Add(item);
		}

		/// <inheritdoc />
		public void AddRange(IEnumerable<JCM_MASTER__JC_COST_CONTROLS_VIEW> items)
		{
			list.AddRange(items);
		}

		/// <inheritdoc />
		public int BinarySearch(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			return list.BinarySearch(item);
		}

		/// <inheritdoc />
		public int BinarySearch(JCM_MASTER__JC_COST_CONTROLS_VIEW item, IComparer<JCM_MASTER__JC_COST_CONTROLS_VIEW> comparer)
		{
			return list.BinarySearch(item, comparer);
		}

		/// <inheritdoc />
		public int BinarySearch(int index, int count, JCM_MASTER__JC_COST_CONTROLS_VIEW item, IComparer<JCM_MASTER__JC_COST_CONTROLS_VIEW> comparer)
		{
			return list.BinarySearch(index, count, item, comparer);
		}

		/// <inheritdoc />
		public int Capacity
		{
			get
			{
				return list.Capacity;
			}
			set
			{
				list.Capacity = value;
			}
		}

		/// <inheritdoc />
		public void Clear()
		{
			list.Clear();
		}

		/// <inheritdoc />
		public bool Contains(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			return list.Contains(item);
		}

		/// <inheritdoc />
		public void CopyTo(JCM_MASTER__JC_COST_CONTROLS_VIEW[] array)
		{
			list.CopyTo(array);
		}

		/// <inheritdoc />
		public void CopyTo(JCM_MASTER__JC_COST_CONTROLS_VIEW[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}

		/// <inheritdoc />
		public void CopyTo(int index, JCM_MASTER__JC_COST_CONTROLS_VIEW[] array, int arrayIndex, int count)
		{
			list.CopyTo(index, array, arrayIndex, count);
		}

		/// <inheritdoc />
		public int Count
		{
			get
			{
				return list.Count;
			}
		}

		/// <inheritdoc />
		public bool Exists(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.Exists(match);
		}

		/// <inheritdoc />
		public JCM_MASTER__JC_COST_CONTROLS_VIEW Find(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.Find(match);
		}

		/// <inheritdoc />
		public List<JCM_MASTER__JC_COST_CONTROLS_VIEW> FindAll(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindAll(match);
		}

		/// <inheritdoc />
		public int FindIndex(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindIndex(match);
		}

		/// <inheritdoc />
		public int FindIndex(int startIndex, Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindIndex(startIndex, match);
		}

		/// <inheritdoc />
		public int FindIndex(int startIndex, int count, Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindIndex(startIndex, count, match);
		}

		/// <inheritdoc />
		public JCM_MASTER__JC_COST_CONTROLS_VIEW FindLast(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindLast(match);
		}

		/// <inheritdoc />
		public int FindLastIndex(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindLastIndex(match);
		}

		/// <inheritdoc />
		public int FindLastIndex(int startIndex, Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindLastIndex(startIndex, match);
		}

		/// <inheritdoc />
		public int FindLastIndex(int startIndex, int count, Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.FindLastIndex(startIndex, count, match);
		}

		/// <inheritdoc />
		public void ForEach(Action<JCM_MASTER__JC_COST_CONTROLS_VIEW> action)
		{
			list.ForEach(action);
		}

		/// <inheritdoc />
		public List <JCM_MASTER__JC_COST_CONTROLS_VIEW>.Enumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		/// <inheritdoc />
		public List<JCM_MASTER__JC_COST_CONTROLS_VIEW> GetRange(int index, int count)
		{
			return list.GetRange(index, count);
		}

		/// <inheritdoc />
		public int IndexOf(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			return list.IndexOf(item);
		}

		/// <inheritdoc />
		public int IndexOf(JCM_MASTER__JC_COST_CONTROLS_VIEW item, int index)
		{
			return list.IndexOf(item, index);
		}

		/// <inheritdoc />
		public int IndexOf(JCM_MASTER__JC_COST_CONTROLS_VIEW item, int index, int count)
		{
			return list.IndexOf(item, index, count);
		}

		/// <inheritdoc />
		public void Insert(int index, JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			list.Insert(index, item);
		}

		/// <inheritdoc />
		public void InsertRange(int index, IEnumerable<JCM_MASTER__JC_COST_CONTROLS_VIEW> collection)
		{
			list.InsertRange(index, collection);
		}

		/// <inheritdoc />
		public int LastIndexOf(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			return list.LastIndexOf(item);
		}

		/// <inheritdoc />
		public int LastIndexOf(JCM_MASTER__JC_COST_CONTROLS_VIEW item, int index)
		{
			return list.LastIndexOf(item, index);
		}

		/// <inheritdoc />
		public int LastIndexOf(JCM_MASTER__JC_COST_CONTROLS_VIEW item, int index, int count)
		{
			return list.LastIndexOf(item, index, count);
		}

		/// <inheritdoc />
		public bool Remove(JCM_MASTER__JC_COST_CONTROLS_VIEW item)
		{
			return list.Remove(item);
		}

		/// <inheritdoc />
		public int RemoveAll(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.RemoveAll(match);
		}

		/// <inheritdoc />
		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		/// <inheritdoc />
		public void RemoveRange(int index, int count)
		{
			list.RemoveRange(index, count);
		}

		/// <inheritdoc />
		public void Reverse()
		{
			list.Reverse();
		}

		/// <inheritdoc />
		public void Reverse(int index, int count)
		{
			list.Reverse(index, count);
		}

		/// <inheritdoc />
		public void Sort()
		{
			list.Sort();
		}

		/// <inheritdoc />
		public void Sort(Comparison<JCM_MASTER__JC_COST_CONTROLS_VIEW> comparison)
		{
			list.Sort(comparison);
		}

		/// <inheritdoc />
		public void Sort(IComparer<JCM_MASTER__JC_COST_CONTROLS_VIEW> comparer)
		{
			list.Sort(comparer);
		}

		/// <inheritdoc />
		public void Sort(int index, int count, IComparer<JCM_MASTER__JC_COST_CONTROLS_VIEW> comparer)
		{
			list.Sort(index, count, comparer);
		}

		/// <inheritdoc />
		public JCM_MASTER__JC_COST_CONTROLS_VIEW[] ToArray()
		{
			return list.ToArray();
		}

		/// <inheritdoc />
		public void TrimExcess()
		{
			list.TrimExcess();
		}

		/// <inheritdoc />
		public bool TrueForAll(Predicate<JCM_MASTER__JC_COST_CONTROLS_VIEW> match)
		{
			return list.TrueForAll(match);
		}

		/// <inheritdoc />
		public static implicit operator List<JCM_MASTER__JC_COST_CONTROLS_VIEW>(EnhancedList eList)
		{
			return eList.list;
		}

		/// <inheritdoc />
		public long TotalRowCount { get; set; }
	}

	/// <summary>
	/// Contains column information about Cost Controls
	/// </summary>
	public class ColumnInformation
	{
		/// <summary>
		/// Retrieves a SQL column based on its name value.
		/// Use code automation to generate these for your domain model.
		/// </summary>
		/// <returns>
		/// SQL column.
		/// </returns>
		/// <param name="columnName">
		/// String variation of SQL column name.
		/// </param>
		public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
		{
			return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
		}
		
		/// <summary>
		/// Retrieves a SQL column based on its enum value.
		/// Use code automation to generate these for your domain model.
		/// </summary>
		/// <returns>
		/// SQL column.
		/// </returns>
		/// <param name="column">
		/// Enum variation of SQL column name.
		/// </param>
		public static Sage.SQL.Column GetFromEnum(SQLColumns column)
		{
			switch (column)
			{
			case SQLColumns._Id:
				return _Id;
			case SQLColumns._RowVersion:
				return _RowVersion;
			case SQLColumns.Period_Size:
				return Period_Size;
			case SQLColumns.Current_Month:
				return Current_Month;
			case SQLColumns.Week_End_Date:
				return Week_End_Date;
			case SQLColumns.Fiscal_Year_End_Date:
				return Fiscal_Year_End_Date;
			case SQLColumns.Category_Usage:
				return Category_Usage;
			case SQLColumns.Track_Extras:
				return Track_Extras;
			case SQLColumns.Track_Labor_Units:
				return Track_Labor_Units;
			case SQLColumns.Track_Material_Units:
				return Track_Material_Units;
			case SQLColumns.Track_Subcontract_Units:
				return Track_Subcontract_Units;
			case SQLColumns.Track_Equipment_Units:
				return Track_Equipment_Units;
			case SQLColumns.Track_Overhead_Units:
				return Track_Overhead_Units;
			case SQLColumns.Track_Other_Units:
				return Track_Other_Units;
			case SQLColumns.Use_Alternate_Key_1:
				return Use_Alternate_Key_1;
			case SQLColumns.Use_Alternate_Key_2:
				return Use_Alternate_Key_2;
			case SQLColumns.Enter_Cost_Codes:
				return Enter_Cost_Codes;
			case SQLColumns.Ref_1:
				return Ref_1;
			case SQLColumns.Ref_2:
				return Ref_2;
			case SQLColumns.Draw_Entry_Level:
				return Draw_Entry_Level;
			case SQLColumns.Default_Billing_Method:
				return Default_Billing_Method;
			case SQLColumns.Default_Commitment_Category:
				return Default_Commitment_Category;
			case SQLColumns.Default_Retainage_Percent:
				return Default_Retainage_Percent;
			case SQLColumns.Auto_Commit_Commitment:
				return Auto_Commit_Commitment;
			case SQLColumns.Chklst_Opt_Insurance_Recv:
				return Chklst_Opt_Insurance_Recv;
			case SQLColumns.Chklst_Opt_Payment_Bond:
				return Chklst_Opt_Payment_Bond;
			case SQLColumns.Chklst_Opt_Perfmnce_Bond:
				return Chklst_Opt_Perfmnce_Bond;
			case SQLColumns.Chklst_Opt_Verbal_Approvl:
				return Chklst_Opt_Verbal_Approvl;
			case SQLColumns.Chklst_Opt_Contrct_Issued:
				return Chklst_Opt_Contrct_Issued;
			case SQLColumns.Chklst_Opt_Contrct_Signed:
				return Chklst_Opt_Contrct_Signed;
			case SQLColumns.Misc_Checklst_1:
				return Misc_Checklst_1;
			case SQLColumns.Misc_Checklst_2:
				return Misc_Checklst_2;
			case SQLColumns.Misc_Checklst_3:
				return Misc_Checklst_3;
			case SQLColumns.Misc_Checklst_4:
				return Misc_Checklst_4;
			case SQLColumns.GL_Cost_Journal:
				return GL_Cost_Journal;
			case SQLColumns.GL_Draw_Journal:
				return GL_Draw_Journal;
			case SQLColumns.GL_Cash_Receipts_Journal:
				return GL_Cash_Receipts_Journal;
			case SQLColumns.GL_Misc_Worksheet_Journal:
				return GL_Misc_Worksheet_Journal;
			case SQLColumns.Revenue_Account:
				return Revenue_Account;
			case SQLColumns.AR_Account:
				return AR_Account;
			case SQLColumns.Retainage_Account:
				return Retainage_Account;
			case SQLColumns.Cost_Account:
				return Cost_Account;
			case SQLColumns.GL_Retrieval_Method:
				return GL_Retrieval_Method;
			case SQLColumns.Use_Prefix:
				return Use_Prefix;
			case SQLColumns.Automatic_GL:
				return Automatic_GL;
			case SQLColumns.Bank_Account:
				return Bank_Account;
			case SQLColumns.Stored_Material_Level:
				return Stored_Material_Level;
			case SQLColumns.Cost_At_Comp_Level:
				return Cost_At_Comp_Level;
			case SQLColumns.Cost_To_Comp_Level:
				return Cost_To_Comp_Level;
			case SQLColumns.Lab_Hrs_To_Comp_Level:
				return Lab_Hrs_To_Comp_Level;
			case SQLColumns.Msc_CC_Amt_5_Level:
				return Msc_CC_Amt_5_Level;
			case SQLColumns.Msc_CC_Amt_6_Level:
				return Msc_CC_Amt_6_Level;
			case SQLColumns.Custom_Total_1:
				return Custom_Total_1;
			case SQLColumns.Accumulate_Custom_Total_1:
				return Accumulate_Custom_Total_1;
			case SQLColumns.Custom_Total_2:
				return Custom_Total_2;
			case SQLColumns.Accumulate_Custom_Total_2:
				return Accumulate_Custom_Total_2;
			case SQLColumns.Custom_Total_3:
				return Custom_Total_3;
			case SQLColumns.Accumulate_Custom_Total_3:
				return Accumulate_Custom_Total_3;
			case SQLColumns.Custom_Total_4:
				return Custom_Total_4;
			case SQLColumns.Accumulate_Custom_Total_4:
				return Accumulate_Custom_Total_4;
			case SQLColumns.Custom_Total_5:
				return Custom_Total_5;
			case SQLColumns.Accumulate_Custom_Total_5:
				return Accumulate_Custom_Total_5;
			case SQLColumns.Custom_Total_6:
				return Custom_Total_6;
			case SQLColumns.Accumulate_Custom_Total_6:
				return Accumulate_Custom_Total_6;
			case SQLColumns.Subcontract_Design:
				return Subcontract_Design;
			case SQLColumns.Subcontract_Design_Type:
				return Subcontract_Design_Type;
			case SQLColumns.Purchase_Order_Design:
				return Purchase_Order_Design;
			case SQLColumns.Purchase_Order_Dsn_Type:
				return Purchase_Order_Dsn_Type;
			case SQLColumns.Subcontract_Commitment_CO_Design:
				return Subcontract_Commitment_CO_Design;
			case SQLColumns.Subcontract_Commitment_CO_Dsn_Type:
				return Subcontract_Commitment_CO_Dsn_Type;
			case SQLColumns.Purchase_Order_Commitment_CO_Design:
				return Purchase_Order_Commitment_CO_Design;
			case SQLColumns.P_O_Commitment_CO_Design_Type:
				return P_O_Commitment_CO_Design_Type;
			case SQLColumns.Change_Order_Design:
				return Change_Order_Design;
			case SQLColumns.Change_Order_Design_Type:
				return Change_Order_Design_Type;
			case SQLColumns.Edit_Defaults:
				return Edit_Defaults;
			case SQLColumns.Default_Commit_Method:
				return Default_Commit_Method;
			case SQLColumns.Default_Warning_Response:
				return Default_Warning_Response;
			case SQLColumns.Interface_tran_edits:
				return Interface_tran_edits;
			case SQLColumns.Prohibit_closed_job:
				return Prohibit_closed_job;
			case SQLColumns.Force_Zero_Proof:
				return Force_Zero_Proof;
			case SQLColumns.Job_Cost_RLS_Enabled:
				return Job_Cost_RLS_Enabled;
			case SQLColumns.Override_CUD:
				return Override_CUD;
			default:
				throw new InvalidOperationException("Unknown SQL column Name");
			}
		}
		
		/// <summary>
		/// Retrieves a SQL column based on its index enum value.
		/// Use code automation to generate these for your indexed columns in the domain model.
		/// </summary>
		/// <returns>
		/// SQL column.
		/// </returns>
		/// <param name="column">
		/// Enum variation of SQL column name, including only indexed columns.
		/// </param>
		public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
		{
		    switch (column)
			{
			case IndexedSQLColumns._Id:
			return _Id;
			default:
				throw new InvalidOperationException("Unknown indexed SQL column Name");
			}
		}

		/// <summary>
		/// Instantiate a ColumnInformation helper, capable of knowing attributes about individual columns studied per SQL table
		/// </summary>
		public ColumnInformation()
		{
		
		}
		
		/// <summary>
		/// Id (key)
		/// </summary>
	public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Datatype.UniqueIdentifier, false);

		/// <summary>
		/// Version (key)
		/// </summary>
	public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Datatype.VarBinary, false);

		/// <summary>
		/// Period_Size
		/// </summary>
	public static readonly Sage.SQL.Column Period_Size = new Sage.SQL.Column("Period_Size", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Current_Month
		/// </summary>
	public static readonly Sage.SQL.Column Current_Month = new Sage.SQL.Column("Current_Month", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Week_End_Date
		/// </summary>
	public static readonly Sage.SQL.Column Week_End_Date = new Sage.SQL.Column("Week_End_Date", Datatype.DateTime2, true);

		/// <summary>
		/// Fiscal_Year_End_Date
		/// </summary>
	public static readonly Sage.SQL.Column Fiscal_Year_End_Date = new Sage.SQL.Column("Fiscal_Year_End_Date", Datatype.DateTime2, true);

		/// <summary>
		/// Category_Usage
		/// </summary>
	public static readonly Sage.SQL.Column Category_Usage = new Sage.SQL.Column("Category_Usage", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Track_Extras
		/// </summary>
	public static readonly Sage.SQL.Column Track_Extras = new Sage.SQL.Column("Track_Extras", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Track_Labor_Units
		/// </summary>
	public static readonly Sage.SQL.Column Track_Labor_Units = new Sage.SQL.Column("Track_Labor_Units", Datatype.Bit, true);

		/// <summary>
		/// Track_Material_Units
		/// </summary>
	public static readonly Sage.SQL.Column Track_Material_Units = new Sage.SQL.Column("Track_Material_Units", Datatype.Bit, true);

		/// <summary>
		/// Track_Subcontract_Units
		/// </summary>
	public static readonly Sage.SQL.Column Track_Subcontract_Units = new Sage.SQL.Column("Track_Subcontract_Units", Datatype.Bit, true);

		/// <summary>
		/// Track_Equipment_Units
		/// </summary>
	public static readonly Sage.SQL.Column Track_Equipment_Units = new Sage.SQL.Column("Track_Equipment_Units", Datatype.Bit, true);

		/// <summary>
		/// Track_Overhead_Units
		/// </summary>
	public static readonly Sage.SQL.Column Track_Overhead_Units = new Sage.SQL.Column("Track_Overhead_Units", Datatype.Bit, true);

		/// <summary>
		/// Track_Other_Units
		/// </summary>
	public static readonly Sage.SQL.Column Track_Other_Units = new Sage.SQL.Column("Track_Other_Units", Datatype.Bit, true);

		/// <summary>
		/// Use_Alternate_Key_1
		/// </summary>
	public static readonly Sage.SQL.Column Use_Alternate_Key_1 = new Sage.SQL.Column("Use_Alternate_Key_1", Datatype.Bit, true);

		/// <summary>
		/// Use_Alternate_Key_2
		/// </summary>
	public static readonly Sage.SQL.Column Use_Alternate_Key_2 = new Sage.SQL.Column("Use_Alternate_Key_2", Datatype.Bit, true);

		/// <summary>
		/// Enter_Cost_Codes
		/// </summary>
	public static readonly Sage.SQL.Column Enter_Cost_Codes = new Sage.SQL.Column("Enter_Cost_Codes", Datatype.Bit, true);

		/// <summary>
		/// Ref_1
		/// </summary>
	public static readonly Sage.SQL.Column Ref_1 = new Sage.SQL.Column("Ref_1", Datatype.Bit, true);

		/// <summary>
		/// Ref_2
		/// </summary>
	public static readonly Sage.SQL.Column Ref_2 = new Sage.SQL.Column("Ref_2", Datatype.Bit, true);

		/// <summary>
		/// Draw_Entry_Level
		/// </summary>
	public static readonly Sage.SQL.Column Draw_Entry_Level = new Sage.SQL.Column("Draw_Entry_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Default_Billing_Method
		/// </summary>
	public static readonly Sage.SQL.Column Default_Billing_Method = new Sage.SQL.Column("Default_Billing_Method", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Default_Commitment_Category
		/// </summary>
	public static readonly Sage.SQL.Column Default_Commitment_Category = new Sage.SQL.Column("Default_Commitment_Category", Datatype.NVarchar, true, 0, 8);

		/// <summary>
		/// Default_Retainage_Percent
		/// </summary>
	public static readonly Sage.SQL.Column Default_Retainage_Percent = new Sage.SQL.Column("Default_Retainage_Percent", Datatype.Decimal, true);

		/// <summary>
		/// Auto_Commit_Commitment
		/// </summary>
	public static readonly Sage.SQL.Column Auto_Commit_Commitment = new Sage.SQL.Column("Auto_Commit_Commitment", Datatype.Bit, true);

		/// <summary>
		/// Chklst_Opt_Insurance_Recv
		/// </summary>
	public static readonly Sage.SQL.Column Chklst_Opt_Insurance_Recv = new Sage.SQL.Column("Chklst_Opt_Insurance_Recv", Datatype.Bit, true);

		/// <summary>
		/// Chklst_Opt_Payment_Bond
		/// </summary>
	public static readonly Sage.SQL.Column Chklst_Opt_Payment_Bond = new Sage.SQL.Column("Chklst_Opt_Payment_Bond", Datatype.Bit, true);

		/// <summary>
		/// Chklst_Opt_Perfmnce_Bond
		/// </summary>
	public static readonly Sage.SQL.Column Chklst_Opt_Perfmnce_Bond = new Sage.SQL.Column("Chklst_Opt_Perfmnce_Bond", Datatype.Bit, true);

		/// <summary>
		/// Chklst_Opt_Verbal_Approvl
		/// </summary>
	public static readonly Sage.SQL.Column Chklst_Opt_Verbal_Approvl = new Sage.SQL.Column("Chklst_Opt_Verbal_Approvl", Datatype.Bit, true);

		/// <summary>
		/// Chklst_Opt_Contrct_Issued
		/// </summary>
	public static readonly Sage.SQL.Column Chklst_Opt_Contrct_Issued = new Sage.SQL.Column("Chklst_Opt_Contrct_Issued", Datatype.Bit, true);

		/// <summary>
		/// Chklst_Opt_Contrct_Signed
		/// </summary>
	public static readonly Sage.SQL.Column Chklst_Opt_Contrct_Signed = new Sage.SQL.Column("Chklst_Opt_Contrct_Signed", Datatype.Bit, true);

		/// <summary>
		/// Misc_Checklst_1
		/// </summary>
	public static readonly Sage.SQL.Column Misc_Checklst_1 = new Sage.SQL.Column("Misc_Checklst_1", Datatype.Bit, true);

		/// <summary>
		/// Misc_Checklst_2
		/// </summary>
	public static readonly Sage.SQL.Column Misc_Checklst_2 = new Sage.SQL.Column("Misc_Checklst_2", Datatype.Bit, true);

		/// <summary>
		/// Misc_Checklst_3
		/// </summary>
	public static readonly Sage.SQL.Column Misc_Checklst_3 = new Sage.SQL.Column("Misc_Checklst_3", Datatype.Bit, true);

		/// <summary>
		/// Misc_Checklst_4
		/// </summary>
	public static readonly Sage.SQL.Column Misc_Checklst_4 = new Sage.SQL.Column("Misc_Checklst_4", Datatype.Bit, true);

		/// <summary>
		/// GL_Cost_Journal
		/// </summary>
	public static readonly Sage.SQL.Column GL_Cost_Journal = new Sage.SQL.Column("GL_Cost_Journal", Datatype.TinyInt, true);

		/// <summary>
		/// GL_Draw_Journal
		/// </summary>
	public static readonly Sage.SQL.Column GL_Draw_Journal = new Sage.SQL.Column("GL_Draw_Journal", Datatype.TinyInt, true);

		/// <summary>
		/// GL_Cash_Receipts_Journal
		/// </summary>
	public static readonly Sage.SQL.Column GL_Cash_Receipts_Journal = new Sage.SQL.Column("GL_Cash_Receipts_Journal", Datatype.TinyInt, true);

		/// <summary>
		/// GL_Misc_Worksheet_Journal
		/// </summary>
	public static readonly Sage.SQL.Column GL_Misc_Worksheet_Journal = new Sage.SQL.Column("GL_Misc_Worksheet_Journal", Datatype.TinyInt, true);

		/// <summary>
		/// Revenue_Account
		/// </summary>
	public static readonly Sage.SQL.Column Revenue_Account = new Sage.SQL.Column("Revenue_Account", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// AR_Account
		/// </summary>
	public static readonly Sage.SQL.Column AR_Account = new Sage.SQL.Column("AR_Account", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Retainage_Account
		/// </summary>
	public static readonly Sage.SQL.Column Retainage_Account = new Sage.SQL.Column("Retainage_Account", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Cost_Account
		/// </summary>
	public static readonly Sage.SQL.Column Cost_Account = new Sage.SQL.Column("Cost_Account", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// GL_Retrieval_Method
		/// </summary>
	public static readonly Sage.SQL.Column GL_Retrieval_Method = new Sage.SQL.Column("GL_Retrieval_Method", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Use_Prefix
		/// </summary>
	public static readonly Sage.SQL.Column Use_Prefix = new Sage.SQL.Column("Use_Prefix", Datatype.Bit, true);

		/// <summary>
		/// Automatic_GL
		/// </summary>
	public static readonly Sage.SQL.Column Automatic_GL = new Sage.SQL.Column("Automatic_GL", Datatype.Bit, true);

		/// <summary>
		/// Bank_Account
		/// </summary>
	public static readonly Sage.SQL.Column Bank_Account = new Sage.SQL.Column("Bank_Account", Datatype.NVarchar, true, 0, 15);

		/// <summary>
		/// Stored_Material_Level
		/// </summary>
	public static readonly Sage.SQL.Column Stored_Material_Level = new Sage.SQL.Column("Stored_Material_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Cost_At_Comp_Level
		/// </summary>
	public static readonly Sage.SQL.Column Cost_At_Comp_Level = new Sage.SQL.Column("Cost_At_Comp_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Cost_To_Comp_Level
		/// </summary>
	public static readonly Sage.SQL.Column Cost_To_Comp_Level = new Sage.SQL.Column("Cost_To_Comp_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Lab_Hrs_To_Comp_Level
		/// </summary>
	public static readonly Sage.SQL.Column Lab_Hrs_To_Comp_Level = new Sage.SQL.Column("Lab_Hrs_To_Comp_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Msc_CC_Amt_5_Level
		/// </summary>
	public static readonly Sage.SQL.Column Msc_CC_Amt_5_Level = new Sage.SQL.Column("Msc_CC_Amt_5_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Msc_CC_Amt_6_Level
		/// </summary>
	public static readonly Sage.SQL.Column Msc_CC_Amt_6_Level = new Sage.SQL.Column("Msc_CC_Amt_6_Level", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Custom_Total_1
		/// </summary>
	public static readonly Sage.SQL.Column Custom_Total_1 = new Sage.SQL.Column("Custom_Total_1", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Accumulate_Custom_Total_1
		/// </summary>
	public static readonly Sage.SQL.Column Accumulate_Custom_Total_1 = new Sage.SQL.Column("Accumulate_Custom_Total_1", Datatype.Bit, true);

		/// <summary>
		/// Custom_Total_2
		/// </summary>
	public static readonly Sage.SQL.Column Custom_Total_2 = new Sage.SQL.Column("Custom_Total_2", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Accumulate_Custom_Total_2
		/// </summary>
	public static readonly Sage.SQL.Column Accumulate_Custom_Total_2 = new Sage.SQL.Column("Accumulate_Custom_Total_2", Datatype.Bit, true);

		/// <summary>
		/// Custom_Total_3
		/// </summary>
	public static readonly Sage.SQL.Column Custom_Total_3 = new Sage.SQL.Column("Custom_Total_3", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Accumulate_Custom_Total_3
		/// </summary>
	public static readonly Sage.SQL.Column Accumulate_Custom_Total_3 = new Sage.SQL.Column("Accumulate_Custom_Total_3", Datatype.Bit, true);

		/// <summary>
		/// Custom_Total_4
		/// </summary>
	public static readonly Sage.SQL.Column Custom_Total_4 = new Sage.SQL.Column("Custom_Total_4", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Accumulate_Custom_Total_4
		/// </summary>
	public static readonly Sage.SQL.Column Accumulate_Custom_Total_4 = new Sage.SQL.Column("Accumulate_Custom_Total_4", Datatype.Bit, true);

		/// <summary>
		/// Custom_Total_5
		/// </summary>
	public static readonly Sage.SQL.Column Custom_Total_5 = new Sage.SQL.Column("Custom_Total_5", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Accumulate_Custom_Total_5
		/// </summary>
	public static readonly Sage.SQL.Column Accumulate_Custom_Total_5 = new Sage.SQL.Column("Accumulate_Custom_Total_5", Datatype.Bit, true);

		/// <summary>
		/// Custom_Total_6
		/// </summary>
	public static readonly Sage.SQL.Column Custom_Total_6 = new Sage.SQL.Column("Custom_Total_6", Datatype.NVarchar, true, 0, 30);

		/// <summary>
		/// Accumulate_Custom_Total_6
		/// </summary>
	public static readonly Sage.SQL.Column Accumulate_Custom_Total_6 = new Sage.SQL.Column("Accumulate_Custom_Total_6", Datatype.Bit, true);

		/// <summary>
		/// Subcontract_Design
		/// </summary>
	public static readonly Sage.SQL.Column Subcontract_Design = new Sage.SQL.Column("Subcontract_Design", Datatype.NVarchar, true, 0, 260);

		/// <summary>
		/// Subcontract_Design_Type
		/// </summary>
	public static readonly Sage.SQL.Column Subcontract_Design_Type = new Sage.SQL.Column("Subcontract_Design_Type", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Purchase_Order_Design
		/// </summary>
	public static readonly Sage.SQL.Column Purchase_Order_Design = new Sage.SQL.Column("Purchase_Order_Design", Datatype.NVarchar, true, 0, 260);

		/// <summary>
		/// Purchase_Order_Dsn_Type
		/// </summary>
	public static readonly Sage.SQL.Column Purchase_Order_Dsn_Type = new Sage.SQL.Column("Purchase_Order_Dsn_Type", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Subcontract_Commitment_CO_Design
		/// </summary>
	public static readonly Sage.SQL.Column Subcontract_Commitment_CO_Design = new Sage.SQL.Column("Subcontract_Commitment_CO_Design", Datatype.NVarchar, true, 0, 260);

		/// <summary>
		/// Subcontract_Commitment_CO_Dsn_Type
		/// </summary>
	public static readonly Sage.SQL.Column Subcontract_Commitment_CO_Dsn_Type = new Sage.SQL.Column("Subcontract_Commitment_CO_Dsn_Type", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Purchase_Order_Commitment_CO_Design
		/// </summary>
	public static readonly Sage.SQL.Column Purchase_Order_Commitment_CO_Design = new Sage.SQL.Column("Purchase_Order_Commitment_CO_Design", Datatype.NVarchar, true, 0, 260);

		/// <summary>
		/// P_O_Commitment_CO_Design_Type
		/// </summary>
	public static readonly Sage.SQL.Column P_O_Commitment_CO_Design_Type = new Sage.SQL.Column("P_O_Commitment_CO_Design_Type", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Change_Order_Design
		/// </summary>
	public static readonly Sage.SQL.Column Change_Order_Design = new Sage.SQL.Column("Change_Order_Design", Datatype.NVarchar, true, 0, 260);

		/// <summary>
		/// Change_Order_Design_Type
		/// </summary>
	public static readonly Sage.SQL.Column Change_Order_Design_Type = new Sage.SQL.Column("Change_Order_Design_Type", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Edit_Defaults
		/// </summary>
	public static readonly Sage.SQL.Column Edit_Defaults = new Sage.SQL.Column("Edit_Defaults", Datatype.Bit, true);

		/// <summary>
		/// Default_Commit_Method
		/// </summary>
	public static readonly Sage.SQL.Column Default_Commit_Method = new Sage.SQL.Column("Default_Commit_Method", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Default_Warning_Response
		/// </summary>
	public static readonly Sage.SQL.Column Default_Warning_Response = new Sage.SQL.Column("Default_Warning_Response", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Interface_tran_edits
		/// </summary>
	public static readonly Sage.SQL.Column Interface_tran_edits = new Sage.SQL.Column("Interface_tran_edits", Datatype.Bit, true);

		/// <summary>
		/// Prohibit_closed_job
		/// </summary>
	public static readonly Sage.SQL.Column Prohibit_closed_job = new Sage.SQL.Column("Prohibit_closed_job", Datatype.Bit, true);

		/// <summary>
		/// Force_Zero_Proof
		/// </summary>
	public static readonly Sage.SQL.Column Force_Zero_Proof = new Sage.SQL.Column("Force_Zero_Proof", Datatype.NVarchar, true, 0, 25);

		/// <summary>
		/// Job_Cost_RLS_Enabled
		/// </summary>
	public static readonly Sage.SQL.Column Job_Cost_RLS_Enabled = new Sage.SQL.Column("Job_Cost_RLS_Enabled", Datatype.Bit, true);

		/// <summary>
		/// Override_CUD
		/// </summary>
	public static readonly Sage.SQL.Column Override_CUD = new Sage.SQL.Column("Override_CUD", Datatype.Bit, true);
	}

	/// <summary>
	/// Facilitates comparisons in the Cost Controls WHERE clause
	/// </summary>
	public class WhereTerm : Sage.SQL.WhereTerm
	{
		/// <summary>
		/// Constructs a WHERE term outside of the constructor of WhereTerms
		/// </summary>
		public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
		{
		}

		/// <summary>
		/// Constructs a WHERE term outside of the constructor of WhereTerms
		/// </summary>
		public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
		{
		}

		/// <summary>
		/// Constructs a WHERE term outside of the constructor of WhereTerms
		/// </summary>
		public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
		{
		}

		/// <summary>
		/// Constructs a WHERE term outside of the constructor of WhereTerms
		/// </summary>
		public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
		{
		}
	}

	/// <summary>
	/// Helper class to assist in constructing WHERE clauses programmatically
	/// </summary>
	public class WhereTerms : List<WhereTerm>
	{
		Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
		List<WhereTerms> innerTerms = new List<WhereTerms>();

		/// <summary>
		/// Instantiate the WHERE terms
		/// </summary>
		public WhereTerms()
		{
		}

		/// <summary>
		/// Instantiate the WHERE terms with a specific dyadic operator (OR or AND)
		/// </summary>
		public WhereTerms(string dyadicOperator)
		{
		    dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
		}

		/// <summary>
		/// Instantiate the WHERE terms with a specific dyadic operator (OR or AND)
		/// </summary>
		public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
		{
			dyadic = dyadicOperator;
		}

		/// <summary>
		/// Adds a new WHERE term (implicit CaseSensitive = false)
		/// </summary>
		public void Add(string columnName, string op, params object[] values)
		{
			Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
		}

		/// <summary>
		/// Adds a new WHERE term (implicit CaseSensitive = false)
		/// </summary>
		public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
		{
			Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
		}

		/// <summary>
		/// Adds a new WHERE term (CaseSensitive specifiable)
		/// </summary>
		public void Add(string columnName, string op, bool caseSensitive, params object[] values)
		{
			Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
		}

		/// <summary>
		/// Adds a new WHERE term (CaseSensitive specifiable)
		/// </summary>
		public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
		{
			Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
		}

		/// <summary>
		/// Adds a new WHERE term (CaseSensitive = false)
		/// </summary>
		public void Add(IndexedSQLColumns column, string op, params object[] values)
		{
			Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
		}

		/// <summary>
		/// Adds a new WHERE term (CaseSensitive = false)
		/// </summary>
		public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
		{
			Add(column, op, false, values);
		}

		/// <summary>
		/// Adds a new WHERE term (CaseSensitive specifiable)
		/// </summary>
		public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
		{
			Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
		}
		
		/// <summary>
		/// Adds a new WHERE term (CaseSensitive specifiable)
		/// </summary>
		public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
		{
			WhereTerm wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
			wt.CaseSensitive = caseSensitive;
			base.Add(wt);
		}

		/// <summary>
		/// Adds an inner set of WHERE terms
		/// </summary>
		public void Add(WhereTerms inner)
		{
			innerTerms.Add(inner);
		}

		/// <summary>
		/// Searches given columns WHERE column CONTAINS criteria
		/// </summary>
		public void SearchColumns(String criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
		{
			WhereTerms searches = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns idxColumn in columns)
				searches.Add(idxColumn, ComparisonOperator.Contains, caseSensitive, criteria);
			this.Add(searches);
		}

		/// <summary>
		/// Searches given columns WHERE column CONTAINS criteria
		/// </summary>
		public void SearchColumns(String criteria, bool caseSensitive, params string[] columns)
		{
			WhereTerms searches = new WhereTerms(DyadicOperator.Or);
			foreach (string columnName in columns)
				searches.Add(columnName, ComparisonOperator.Contains, caseSensitive, criteria);
			this.Add(searches);
		}

		/// <summary>
		/// Searches all columns WHERE column CONTAINS criteria
		/// </summary>
		public void SearchAllColumns(string criteria, bool caseSensitive)
		{
			WhereTerms searches = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns idxColumn in Enum.GetValues(typeof(IndexedSQLColumns)))
				searches.Add(idxColumn, ComparisonOperator.Contains, caseSensitive, criteria);
			this.Add(searches);
		}

		/// <summary>
		/// Outputs WHERE terms, valid for use in clauses.
		/// </summary>
		public override string ToString()
		{
			if (Count == 0 && innerTerms.Count == 0)
				return string.Empty;
			return string.Format("WHERE (({0}))", CreateClause());
		}

		/// <summary>
		/// Creates the WHERE terms clause.
		/// </summary>
		public string CreateClause()
		{
			List<string> resultTerms = new List<string>();
			foreach (var wt in this)
				resultTerms.Add(wt.ToString());
			foreach (var wt in innerTerms)
				resultTerms.Add(wt.CreateClause());

			return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), resultTerms));
		}

		/// <summary>
		/// Binds parameters of the WHERE term to a command.
		/// </summary>
		public void BindParameters(Sage.SQL.Command command)
		{
			foreach (var wt in this)
				wt.BindParameters(command);
			foreach (var wt in innerTerms)
				wt.BindParameters(command);
		}

		/// <summary>
		/// Determines if the Where clause is dependent on the SQL-declared [@Now] or [@NowDate] variables.
		/// <para>If true, the clause would be wrapped with a [DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);].</para>
		/// </summary>
		public Boolean NeedsDateNow() 
		{ 
			foreach (var wt in this) 
				if (wt.NeedsDateNowDeclaration())
					return true;
			foreach (var wt in innerTerms)
				if (wt.NeedsDateNow())
					return true;
			return false; 
		}
	}

	/// <summary>
	/// Facilitates ordering in the Cost Controls ORDER BY clause
	/// </summary>
	public class OrderByTerm : Sage.SQL.OrderByTerm
	{
		/// <summary>
		/// Constructs an ORDER BY term outside of the constructor of OrderByTerms
		/// </summary>
		public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
		{
		}

		/// <summary>
		/// Constructs an ORDER BY term outside of the constructor of OrderByTerms
		/// </summary>
		public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
		{
		}

		/// <summary>
		/// Constructs an ORDER BY term outside of the constructor of OrderByTerms
		/// </summary>
		public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
		{
		}

		/// <summary>
		/// Constructs an ORDER BY term outside of the constructor of OrderByTerms
		/// </summary>
		public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction)
		{
		}
	}

	/// <summary>
	/// Helper class to assist in constructing ORDER BY clauses programmatically
	/// </summary>
	public class OrderByTerms : List<OrderByTerm>
	{
		/// <summary>
		/// Instantiate the ORDER BY terms
		/// </summary>
		public OrderByTerms()
		{
			Skip = 0;
			Take = int.MaxValue;
			TotalRowCount = 0;
		}

		/// <summary>
		/// Instantiate the ORDER BY terms
		/// </summary>
		public OrderByTerms(int skip, int take)
		{
			Skip = skip;
			Take = take;
		}

		/// <summary>
		/// OFFSET in SQL, number of rows to skip
		/// </summary>
		public int Skip
		{
			set;
			get;
		}

		/// <summary>
		/// FETCH (TAKE) in SQL, number of consequtive rows
		/// </summary>
		public int Take
		{
			protected set;
			get;
		}

		/// <summary>
		/// Indicates the total row count for the ORDER BY result set.
		/// </summary>
		public Int64 TotalRowCount
		{
			set;
			get;
		}

		/// <summary>
		/// Adds the specified column name by ascending order
		/// </summary>
		public void Add(string columnName)
		{
			Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
		}

		/// <summary>
		/// Adds the specified column name by direction
		/// </summary>
		public void Add(string columnName, string direction)
		{
			Add(new OrderByTerm(columnName, direction));
		}

		/// <summary>
		/// Adds the specified column by direction
		/// </summary>
		public void Add(SQLColumns column, string direction = "ASC")
		{
			Add(new OrderByTerm(column, direction));
		}

		/// <summary>
		/// Adds the specified column name by direction
		/// </summary>
		public void Add(string columnName, Sage.SQL.OrderByDirection direction)
		{
			Add(new OrderByTerm(columnName, direction));
		}

		/// <summary>
		/// Adds the specified column by direction
		/// </summary>
		public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
		{
			Add(new OrderByTerm(column, direction));
		}

		/// <summary>
		/// Outputs ORDER BY terms, valid for use in clauses.
		/// </summary>
		public override string ToString()
		{
			if (Count == 0)
				return string.Empty;
			string result = string.Format("ORDER BY {0}", string.Join(", ", this));

			if (Skip != 0 || Take != int.MaxValue)
				result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

			return result;
		}
	}

	/// <summary>
	/// Indexed SQL columns for the Cost Controls domain object.
	/// </summary>
	public enum IndexedSQLColumns
	{
		/// <summary>
		/// Id (key)
		/// </summary>
		_Id = 0, 
	}

	/// <summary>
	/// SQL columns for the Cost Controls domain object.
	/// </summary>
	public enum SQLColumns
	{
		/// <summary>
		/// Id (key)
		/// </summary>
		_Id = 0, 
		/// <summary>
		/// Version (key)
		/// </summary>
		_RowVersion = 1, 
		/// <summary>
		/// Period_Size
		/// </summary>
		Period_Size = 2, 
		/// <summary>
		/// Current_Month
		/// </summary>
		Current_Month = 3, 
		/// <summary>
		/// Week_End_Date
		/// </summary>
		Week_End_Date = 4, 
		/// <summary>
		/// Fiscal_Year_End_Date
		/// </summary>
		Fiscal_Year_End_Date = 5, 
		/// <summary>
		/// Category_Usage
		/// </summary>
		Category_Usage = 6, 
		/// <summary>
		/// Track_Extras
		/// </summary>
		Track_Extras = 7, 
		/// <summary>
		/// Track_Labor_Units
		/// </summary>
		Track_Labor_Units = 8, 
		/// <summary>
		/// Track_Material_Units
		/// </summary>
		Track_Material_Units = 9, 
		/// <summary>
		/// Track_Subcontract_Units
		/// </summary>
		Track_Subcontract_Units = 10, 
		/// <summary>
		/// Track_Equipment_Units
		/// </summary>
		Track_Equipment_Units = 11, 
		/// <summary>
		/// Track_Overhead_Units
		/// </summary>
		Track_Overhead_Units = 12, 
		/// <summary>
		/// Track_Other_Units
		/// </summary>
		Track_Other_Units = 13, 
		/// <summary>
		/// Use_Alternate_Key_1
		/// </summary>
		Use_Alternate_Key_1 = 14, 
		/// <summary>
		/// Use_Alternate_Key_2
		/// </summary>
		Use_Alternate_Key_2 = 15, 
		/// <summary>
		/// Enter_Cost_Codes
		/// </summary>
		Enter_Cost_Codes = 16, 
		/// <summary>
		/// Ref_1
		/// </summary>
		Ref_1 = 17, 
		/// <summary>
		/// Ref_2
		/// </summary>
		Ref_2 = 18, 
		/// <summary>
		/// Draw_Entry_Level
		/// </summary>
		Draw_Entry_Level = 19, 
		/// <summary>
		/// Default_Billing_Method
		/// </summary>
		Default_Billing_Method = 20, 
		/// <summary>
		/// Default_Commitment_Category
		/// </summary>
		Default_Commitment_Category = 21, 
		/// <summary>
		/// Default_Retainage_Percent
		/// </summary>
		Default_Retainage_Percent = 22, 
		/// <summary>
		/// Auto_Commit_Commitment
		/// </summary>
		Auto_Commit_Commitment = 23, 
		/// <summary>
		/// Chklst_Opt_Insurance_Recv
		/// </summary>
		Chklst_Opt_Insurance_Recv = 24, 
		/// <summary>
		/// Chklst_Opt_Payment_Bond
		/// </summary>
		Chklst_Opt_Payment_Bond = 25, 
		/// <summary>
		/// Chklst_Opt_Perfmnce_Bond
		/// </summary>
		Chklst_Opt_Perfmnce_Bond = 26, 
		/// <summary>
		/// Chklst_Opt_Verbal_Approvl
		/// </summary>
		Chklst_Opt_Verbal_Approvl = 27, 
		/// <summary>
		/// Chklst_Opt_Contrct_Issued
		/// </summary>
		Chklst_Opt_Contrct_Issued = 28, 
		/// <summary>
		/// Chklst_Opt_Contrct_Signed
		/// </summary>
		Chklst_Opt_Contrct_Signed = 29, 
		/// <summary>
		/// Misc_Checklst_1
		/// </summary>
		Misc_Checklst_1 = 30, 
		/// <summary>
		/// Misc_Checklst_2
		/// </summary>
		Misc_Checklst_2 = 31, 
		/// <summary>
		/// Misc_Checklst_3
		/// </summary>
		Misc_Checklst_3 = 32, 
		/// <summary>
		/// Misc_Checklst_4
		/// </summary>
		Misc_Checklst_4 = 33, 
		/// <summary>
		/// GL_Cost_Journal
		/// </summary>
		GL_Cost_Journal = 34, 
		/// <summary>
		/// GL_Draw_Journal
		/// </summary>
		GL_Draw_Journal = 35, 
		/// <summary>
		/// GL_Cash_Receipts_Journal
		/// </summary>
		GL_Cash_Receipts_Journal = 36, 
		/// <summary>
		/// GL_Misc_Worksheet_Journal
		/// </summary>
		GL_Misc_Worksheet_Journal = 37, 
		/// <summary>
		/// Revenue_Account
		/// </summary>
		Revenue_Account = 38, 
		/// <summary>
		/// AR_Account
		/// </summary>
		AR_Account = 39, 
		/// <summary>
		/// Retainage_Account
		/// </summary>
		Retainage_Account = 40, 
		/// <summary>
		/// Cost_Account
		/// </summary>
		Cost_Account = 41, 
		/// <summary>
		/// GL_Retrieval_Method
		/// </summary>
		GL_Retrieval_Method = 42, 
		/// <summary>
		/// Use_Prefix
		/// </summary>
		Use_Prefix = 43, 
		/// <summary>
		/// Automatic_GL
		/// </summary>
		Automatic_GL = 44, 
		/// <summary>
		/// Bank_Account
		/// </summary>
		Bank_Account = 45, 
		/// <summary>
		/// Stored_Material_Level
		/// </summary>
		Stored_Material_Level = 46, 
		/// <summary>
		/// Cost_At_Comp_Level
		/// </summary>
		Cost_At_Comp_Level = 47, 
		/// <summary>
		/// Cost_To_Comp_Level
		/// </summary>
		Cost_To_Comp_Level = 48, 
		/// <summary>
		/// Lab_Hrs_To_Comp_Level
		/// </summary>
		Lab_Hrs_To_Comp_Level = 49, 
		/// <summary>
		/// Msc_CC_Amt_5_Level
		/// </summary>
		Msc_CC_Amt_5_Level = 50, 
		/// <summary>
		/// Msc_CC_Amt_6_Level
		/// </summary>
		Msc_CC_Amt_6_Level = 51, 
		/// <summary>
		/// Custom_Total_1
		/// </summary>
		Custom_Total_1 = 52, 
		/// <summary>
		/// Accumulate_Custom_Total_1
		/// </summary>
		Accumulate_Custom_Total_1 = 53, 
		/// <summary>
		/// Custom_Total_2
		/// </summary>
		Custom_Total_2 = 54, 
		/// <summary>
		/// Accumulate_Custom_Total_2
		/// </summary>
		Accumulate_Custom_Total_2 = 55, 
		/// <summary>
		/// Custom_Total_3
		/// </summary>
		Custom_Total_3 = 56, 
		/// <summary>
		/// Accumulate_Custom_Total_3
		/// </summary>
		Accumulate_Custom_Total_3 = 57, 
		/// <summary>
		/// Custom_Total_4
		/// </summary>
		Custom_Total_4 = 58, 
		/// <summary>
		/// Accumulate_Custom_Total_4
		/// </summary>
		Accumulate_Custom_Total_4 = 59, 
		/// <summary>
		/// Custom_Total_5
		/// </summary>
		Custom_Total_5 = 60, 
		/// <summary>
		/// Accumulate_Custom_Total_5
		/// </summary>
		Accumulate_Custom_Total_5 = 61, 
		/// <summary>
		/// Custom_Total_6
		/// </summary>
		Custom_Total_6 = 62, 
		/// <summary>
		/// Accumulate_Custom_Total_6
		/// </summary>
		Accumulate_Custom_Total_6 = 63, 
		/// <summary>
		/// Subcontract_Design
		/// </summary>
		Subcontract_Design = 64, 
		/// <summary>
		/// Subcontract_Design_Type
		/// </summary>
		Subcontract_Design_Type = 65, 
		/// <summary>
		/// Purchase_Order_Design
		/// </summary>
		Purchase_Order_Design = 66, 
		/// <summary>
		/// Purchase_Order_Dsn_Type
		/// </summary>
		Purchase_Order_Dsn_Type = 67, 
		/// <summary>
		/// Subcontract_Commitment_CO_Design
		/// </summary>
		Subcontract_Commitment_CO_Design = 68, 
		/// <summary>
		/// Subcontract_Commitment_CO_Dsn_Type
		/// </summary>
		Subcontract_Commitment_CO_Dsn_Type = 69, 
		/// <summary>
		/// Purchase_Order_Commitment_CO_Design
		/// </summary>
		Purchase_Order_Commitment_CO_Design = 70, 
		/// <summary>
		/// P_O_Commitment_CO_Design_Type
		/// </summary>
		P_O_Commitment_CO_Design_Type = 71, 
		/// <summary>
		/// Change_Order_Design
		/// </summary>
		Change_Order_Design = 72, 
		/// <summary>
		/// Change_Order_Design_Type
		/// </summary>
		Change_Order_Design_Type = 73, 
		/// <summary>
		/// Edit_Defaults
		/// </summary>
		Edit_Defaults = 74, 
		/// <summary>
		/// Default_Commit_Method
		/// </summary>
		Default_Commit_Method = 75, 
		/// <summary>
		/// Default_Warning_Response
		/// </summary>
		Default_Warning_Response = 76, 
		/// <summary>
		/// Interface_tran_edits
		/// </summary>
		Interface_tran_edits = 77, 
		/// <summary>
		/// Prohibit_closed_job
		/// </summary>
		Prohibit_closed_job = 78, 
		/// <summary>
		/// Force_Zero_Proof
		/// </summary>
		Force_Zero_Proof = 79, 
		/// <summary>
		/// Job_Cost_RLS_Enabled
		/// </summary>
		Job_Cost_RLS_Enabled = 80, 
		/// <summary>
		/// Override_CUD
		/// </summary>
		Override_CUD = 81, 
	}

	/// <summary>
	/// Contains a sub table enhanced with meta-data
	/// </summary>
	public class SubTable : Sage.SQL.Table
	{
		/// <summary>
		/// Instantiate a new instance of domain model subtable
		/// </summary>
		public SubTable(string name) : base(name) { }

		/// <summary>
		/// Converts from a subtable name to subtable
		/// </summary>
		public static implicit operator JCM_MASTER__JC_COST_CONTROLS_VIEW.SubTable(string subTableName) { return new JCM_MASTER__JC_COST_CONTROLS_VIEW.SubTable(subTableName); }
	}

	}
}

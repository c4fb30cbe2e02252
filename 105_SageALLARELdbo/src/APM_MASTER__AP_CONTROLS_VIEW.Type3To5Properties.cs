using System;
using System.CodeDom.Compiler;
using System.Data.SqlClient;
namespace Sage.ALLAREL.dbo
{
    #region APM_MASTER__AP_CONTROLS_VIEW DataContract Class

    /// <summary>
    /// Represents a class with a set of data contracts.
    /// </summary>
    [GeneratedCode("Thoth", "1.0.0.0")]
    public partial class APM_MASTER__AP_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {

		
		#region Properties

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_EQ_Info_Cols_type_3
		{
			get { return _Use_EQ_Info_Cols_type_3; }
			set { _Use_EQ_Info_Cols_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseEQInfoColstype3
		{
			get { return Use_EQ_Info_Cols_type_3; }
			set { Use_EQ_Info_Cols_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_JC_Info_Cols_type_3
		{
			get { return _Use_JC_Info_Cols_type_3; }
			set { _Use_JC_Info_Cols_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseJCInfoColstype3
		{
			get { return Use_JC_Info_Cols_type_3; }
			set { Use_JC_Info_Cols_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_BL_Info_Cols_type_3
		{
			get { return _Use_BL_Info_Cols_type_3; }
			set { _Use_BL_Info_Cols_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseBLInfoColstype3
		{
			get { return Use_BL_Info_Cols_type_3; }
			set { Use_BL_Info_Cols_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_PM_Chgbck_Col_type_3
		{
			get { return _Use_PM_Chgbck_Col_type_3; }
			set { _Use_PM_Chgbck_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePMChgbckColtype3
		{
			get { return Use_PM_Chgbck_Col_type_3; }
			set { Use_PM_Chgbck_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_GL_Prefix_Col_type_3
		{
			get { return _Use_GL_Prefix_Col_type_3; }
			set { _Use_GL_Prefix_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseGLPrefixColtype3
		{
			get { return Use_GL_Prefix_Col_type_3; }
			set { Use_GL_Prefix_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Payable_Col_type_3
		{
			get { return _Use_Payable_Col_type_3; }
			set { _Use_Payable_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePayableColtype3
		{
			get { return Use_Payable_Col_type_3; }
			set { Use_Payable_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Units_Col_type_3
		{
			get { return _Use_Units_Col_type_3; }
			set { _Use_Units_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseUnitsColtype3
		{
			get { return Use_Units_Col_type_3; }
			set { Use_Units_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Pretax_Col_type_3
		{
			get { return _Use_Pretax_Col_type_3; }
			set { _Use_Pretax_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePretaxColtype3
		{
			get { return Use_Pretax_Col_type_3; }
			set { Use_Pretax_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Retainage_Col_type_3
		{
			get { return _Use_Retainage_Col_type_3; }
			set { _Use_Retainage_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseRetainageColtype3
		{
			get { return Use_Retainage_Col_type_3; }
			set { Use_Retainage_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Deduction_Col_type_3
		{
			get { return _Use_Misc_Deduction_Col_type_3; }
			set { _Use_Misc_Deduction_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscDeductionColtype3
		{
			get { return Use_Misc_Deduction_Col_type_3; }
			set { Use_Misc_Deduction_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Dist_Code_Col_type_3
		{
			get { return _Use_Dist_Code_Col_type_3; }
			set { _Use_Dist_Code_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDistCodeColtype3
		{
			get { return Use_Dist_Code_Col_type_3; }
			set { Use_Dist_Code_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Draw_Col_type_3
		{
			get { return _Use_Draw_Col_type_3; }
			set { _Use_Draw_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDrawColtype3
		{
			get { return Use_Draw_Col_type_3; }
			set { Use_Draw_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Entry_1_Col_type_3
		{
			get { return _Use_Misc_Entry_1_Col_type_3; }
			set { _Use_Misc_Entry_1_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscEntry1Coltype3
		{
			get { return Use_Misc_Entry_1_Col_type_3; }
			set { Use_Misc_Entry_1_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Entry_2_Col_type_3
		{
			get { return _Use_Misc_Entry_2_Col_type_3; }
			set { _Use_Misc_Entry_2_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscEntry2Coltype3
		{
			get { return Use_Misc_Entry_2_Col_type_3; }
			set { Use_Misc_Entry_2_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Meter_Col_type_3
		{
			get { return _Use_Meter_Col_type_3; }
			set { _Use_Meter_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMeterColtype3
		{
			get { return Use_Meter_Col_type_3; }
			set { Use_Meter_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Desc_Col_type_3
		{
			get { return _Use_Desc_Col_type_3; }
			set { _Use_Desc_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDescColtype3
		{
			get { return Use_Desc_Col_type_3; }
			set { Use_Desc_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Authorization_Col_type_3
		{
			get { return _Use_Authorization_Col_type_3; }
			set { _Use_Authorization_Col_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseAuthorizationColtype3
		{
			get { return Use_Authorization_Col_type_3; }
			set { Use_Authorization_Col_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Default_Payment_Type_type_3
		{
			get { return _Use_Default_Payment_Type_type_3; }
			set { _Use_Default_Payment_Type_type_3 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDefaultPaymentTypetype3
		{
			get { return Use_Default_Payment_Type_type_3; }
			set { Use_Default_Payment_Type_type_3 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Commitment_Col_type_4
		{
			get { return _Use_Commitment_Col_type_4; }
			set { _Use_Commitment_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseCommitmentColtype4
		{
			get { return Use_Commitment_Col_type_4; }
			set { Use_Commitment_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_EQ_Info_Cols_type_4
		{
			get { return _Use_EQ_Info_Cols_type_4; }
			set { _Use_EQ_Info_Cols_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseEQInfoColstype4
		{
			get { return Use_EQ_Info_Cols_type_4; }
			set { Use_EQ_Info_Cols_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_JC_Info_Cols_type_4
		{
			get { return _Use_JC_Info_Cols_type_4; }
			set { _Use_JC_Info_Cols_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseJCInfoColstype4
		{
			get { return Use_JC_Info_Cols_type_4; }
			set { Use_JC_Info_Cols_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_BL_Info_Cols_type_4
		{
			get { return _Use_BL_Info_Cols_type_4; }
			set { _Use_BL_Info_Cols_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseBLInfoColstype4
		{
			get { return Use_BL_Info_Cols_type_4; }
			set { Use_BL_Info_Cols_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_PM_Chgbck_Col_type_4
		{
			get { return _Use_PM_Chgbck_Col_type_4; }
			set { _Use_PM_Chgbck_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePMChgbckColtype4
		{
			get { return Use_PM_Chgbck_Col_type_4; }
			set { Use_PM_Chgbck_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_GL_Prefix_Col_type_4
		{
			get { return _Use_GL_Prefix_Col_type_4; }
			set { _Use_GL_Prefix_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseGLPrefixColtype4
		{
			get { return Use_GL_Prefix_Col_type_4; }
			set { Use_GL_Prefix_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Payable_Col_type_4
		{
			get { return _Use_Payable_Col_type_4; }
			set { _Use_Payable_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePayableColtype4
		{
			get { return Use_Payable_Col_type_4; }
			set { Use_Payable_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Units_Col_type_4
		{
			get { return _Use_Units_Col_type_4; }
			set { _Use_Units_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseUnitsColtype4
		{
			get { return Use_Units_Col_type_4; }
			set { Use_Units_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Pretax_Col_type_4
		{
			get { return _Use_Pretax_Col_type_4; }
			set { _Use_Pretax_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePretaxColtype4
		{
			get { return Use_Pretax_Col_type_4; }
			set { Use_Pretax_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Retainage_Col_type_4
		{
			get { return _Use_Retainage_Col_type_4; }
			set { _Use_Retainage_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseRetainageColtype4
		{
			get { return Use_Retainage_Col_type_4; }
			set { Use_Retainage_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Deduction_Col_type_4
		{
			get { return _Use_Misc_Deduction_Col_type_4; }
			set { _Use_Misc_Deduction_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscDeductionColtype4
		{
			get { return Use_Misc_Deduction_Col_type_4; }
			set { Use_Misc_Deduction_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Dist_Code_Col_type_4
		{
			get { return _Use_Dist_Code_Col_type_4; }
			set { _Use_Dist_Code_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDistCodeColtype4
		{
			get { return Use_Dist_Code_Col_type_4; }
			set { Use_Dist_Code_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Draw_Col_type_4
		{
			get { return _Use_Draw_Col_type_4; }
			set { _Use_Draw_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDrawColtype4
		{
			get { return Use_Draw_Col_type_4; }
			set { Use_Draw_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Entry_1_Col_type_4
		{
			get { return _Use_Misc_Entry_1_Col_type_4; }
			set { _Use_Misc_Entry_1_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscEntry1Coltype4
		{
			get { return Use_Misc_Entry_1_Col_type_4; }
			set { Use_Misc_Entry_1_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Entry_2_Col_type_4
		{
			get { return _Use_Misc_Entry_2_Col_type_4; }
			set { _Use_Misc_Entry_2_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscEntry2Coltype4
		{
			get { return Use_Misc_Entry_2_Col_type_4; }
			set { Use_Misc_Entry_2_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Meter_Col_type_4
		{
			get { return _Use_Meter_Col_type_4; }
			set { _Use_Meter_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMeterColtype4
		{
			get { return Use_Meter_Col_type_4; }
			set { Use_Meter_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Desc_Col_type_4
		{
			get { return _Use_Desc_Col_type_4; }
			set { _Use_Desc_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDescColtype4
		{
			get { return Use_Desc_Col_type_4; }
			set { Use_Desc_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Authorization_Col_type_4
		{
			get { return _Use_Authorization_Col_type_4; }
			set { _Use_Authorization_Col_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseAuthorizationColtype4
		{
			get { return Use_Authorization_Col_type_4; }
			set { Use_Authorization_Col_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Default_Payment_Type_type_4
		{
			get { return _Use_Default_Payment_Type_type_4; }
			set { _Use_Default_Payment_Type_type_4 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDefaultPaymentTypetype4
		{
			get { return Use_Default_Payment_Type_type_4; }
			set { Use_Default_Payment_Type_type_4 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Commitment_Col_type_5
		{
			get { return _Use_Commitment_Col_type_5; }
			set { _Use_Commitment_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseCommitmentColtype5
		{
			get { return Use_Commitment_Col_type_5; }
			set { Use_Commitment_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_EQ_Info_Cols_type_5
		{
			get { return _Use_EQ_Info_Cols_type_5; }
			set { _Use_EQ_Info_Cols_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseEQInfoColstype5
		{
			get { return Use_EQ_Info_Cols_type_5; }
			set { Use_EQ_Info_Cols_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_JC_Info_Cols_type_5
		{
			get { return _Use_JC_Info_Cols_type_5; }
			set { _Use_JC_Info_Cols_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseJCInfoColstype5
		{
			get { return Use_JC_Info_Cols_type_5; }
			set { Use_JC_Info_Cols_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_BL_Info_Cols_type_5
		{
			get { return _Use_BL_Info_Cols_type_5; }
			set { _Use_BL_Info_Cols_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseBLInfoColstype5
		{
			get { return Use_BL_Info_Cols_type_5; }
			set { Use_BL_Info_Cols_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_PM_Chgbck_Col_type_5
		{
			get { return _Use_PM_Chgbck_Col_type_5; }
			set { _Use_PM_Chgbck_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePMChgbckColtype5
		{
			get { return Use_PM_Chgbck_Col_type_5; }
			set { Use_PM_Chgbck_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_GL_Prefix_Col_type_5
		{
			get { return _Use_GL_Prefix_Col_type_5; }
			set { _Use_GL_Prefix_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseGLPrefixColtype5
		{
			get { return Use_GL_Prefix_Col_type_5; }
			set { Use_GL_Prefix_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Payable_Col_type_5
		{
			get { return _Use_Payable_Col_type_5; }
			set { _Use_Payable_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePayableColtype5
		{
			get { return Use_Payable_Col_type_5; }
			set { Use_Payable_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Units_Col_type_5
		{
			get { return _Use_Units_Col_type_5; }
			set { _Use_Units_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseUnitsColtype5
		{
			get { return Use_Units_Col_type_5; }
			set { Use_Units_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Pretax_Col_type_5
		{
			get { return _Use_Pretax_Col_type_5; }
			set { _Use_Pretax_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UsePretaxColtype5
		{
			get { return Use_Pretax_Col_type_5; }
			set { Use_Pretax_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Retainage_Col_type_5
		{
			get { return _Use_Retainage_Col_type_5; }
			set { _Use_Retainage_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseRetainageColtype5
		{
			get { return Use_Retainage_Col_type_5; }
			set { Use_Retainage_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Deduction_Col_type_5
		{
			get { return _Use_Misc_Deduction_Col_type_5; }
			set { _Use_Misc_Deduction_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscDeductionColtype5
		{
			get { return Use_Misc_Deduction_Col_type_5; }
			set { Use_Misc_Deduction_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Dist_Code_Col_type_5
		{
			get { return _Use_Dist_Code_Col_type_5; }
			set { _Use_Dist_Code_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDistCodeColtype5
		{
			get { return Use_Dist_Code_Col_type_5; }
			set { Use_Dist_Code_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Draw_Col_type_5
		{
			get { return _Use_Draw_Col_type_5; }
			set { _Use_Draw_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDrawColtype5
		{
			get { return Use_Draw_Col_type_5; }
			set { Use_Draw_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Entry_1_Col_type_5
		{
			get { return _Use_Misc_Entry_1_Col_type_5; }
			set { _Use_Misc_Entry_1_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscEntry1Coltype5
		{
			get { return Use_Misc_Entry_1_Col_type_5; }
			set { Use_Misc_Entry_1_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Misc_Entry_2_Col_type_5
		{
			get { return _Use_Misc_Entry_2_Col_type_5; }
			set { _Use_Misc_Entry_2_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMiscEntry2Coltype5
		{
			get { return Use_Misc_Entry_2_Col_type_5; }
			set { Use_Misc_Entry_2_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Meter_Col_type_5
		{
			get { return _Use_Meter_Col_type_5; }
			set { _Use_Meter_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseMeterColtype5
		{
			get { return Use_Meter_Col_type_5; }
			set { Use_Meter_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Desc_Col_type_5
		{
			get { return _Use_Desc_Col_type_5; }
			set { _Use_Desc_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseDescColtype5
		{
			get { return Use_Desc_Col_type_5; }
			set { Use_Desc_Col_type_5 = value; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Use_Authorization_Col_type_5
		{
			get { return _Use_Authorization_Col_type_5; }
			set { _Use_Authorization_Col_type_5 = value; _Modified = DateTime.UtcNow; }
		}
		public bool? UseAuthorizationColtype5
		{
			get { return Use_Authorization_Col_type_5; }
			set { Use_Authorization_Col_type_5 = value; }
		}
		#endregion
	}
	#endregion //APM_MASTER__AP_CONTROLS_VIEW DataContract Class
}

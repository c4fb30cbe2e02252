namespace Sage.ALLAREL.dbo
{
   using System;
   using System.CodeDom.Compiler;
   using System.Collections.Generic;
   using System.Data;
   using System.Linq;
   using System.Text.RegularExpressions;
   using Sage.PersistentStorage.Interfaces;
   using Sage.SQL;
   using Sage.Threading.Tasks;
   using Newtonsoft.Json;


   /// <summary>
   /// Represents a row in the PJM_MASTER__SETTINGS_VIEW table.
   /// </summary>
   [GeneratedCodeAttribute("Thoth", "1.0.0.0")]
   public class PJM_MASTER__SETTINGS_VIEW : GuidRecord, IPOCOCommon
   {
	
		///	<summary>
		///	The task handling SQL Unit testing for this record source.
		/// </summary>
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW¦UnitTest", "MP > Mobile Projects" };

		/// <summary>
		/// The SQL column names in column order.
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Transmittal_Form", "RFI_Form", "Submittal_Form", "Meeting_Minutes_Form", "Drawing_Form", "Field_Report_Form", "Change_Request_Form", "Change_Order_Form", "Subcontract_CO_Form", "Purchase_Order_CO_Form", "Show_Contract_Amount", "Prefill_Job", "Include_Attachments_Send", "Include_Attachments_Tran", "Job_RS_Enabled", "Labor_Category", "Material_Category", "Subcontract_Category", "Equipment_Category", "Overhead_Category", "Other_Category", "Auto_Assign_Commitment_Item", "Include_Weather_Site_Cond", "Include_Labor", "Include_Subcontractors", "Include_Equipment", "Include_Materials", "Include_Wrk_Act__Progres", "Include_Extras_WOs__COs", "Include_Events", "Include_Visitors", "Include_Payroll_Time", "Include_Journal_Entries", "Operator_Stamp", "Date_Stamp", "Time_Stamp" };

		private string _Transmittal_Form;
		private string _RFI_Form;
		private string _Submittal_Form;
		private string _Meeting_Minutes_Form;
		private string _Drawing_Form;
		private string _Field_Report_Form;
		private string _Change_Request_Form;
		private string _Change_Order_Form;
		private string _Subcontract_CO_Form;
		private string _Purchase_Order_CO_Form;
		private bool? _Show_Contract_Amount;
		private bool? _Prefill_Job;
		private bool? _Include_Attachments_Send;
		private bool? _Include_Attachments_Tran;
		private bool? _Job_RS_Enabled;
		private string _Labor_Category;
		private string _Material_Category;
		private string _Subcontract_Category;
		private string _Equipment_Category;
		private string _Overhead_Category;
		private string _Other_Category;
		private bool? _Auto_Assign_Commitment_Item;
		private bool? _Include_Weather_Site_Cond;
		private bool? _Include_Labor;
		private bool? _Include_Subcontractors;
		private bool? _Include_Equipment;
		private bool? _Include_Materials;
		private bool? _Include_Wrk_Act__Progres;
		private bool? _Include_Extras_WOs__COs;
		private bool? _Include_Events;
		private bool? _Include_Visitors;
		private bool? _Include_Payroll_Time;
		private bool? _Include_Journal_Entries;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private TimeSpan? _Time_Stamp;

		/// <summary>
		/// Initializes a new instance of the <see cref="PJM_MASTER__SETTINGS_VIEW"/> class.
		/// </summary>
		public PJM_MASTER__SETTINGS_VIEW()
		{
		}

		#region Properties

		/// <summary>
		/// Gets or sets the SQL column Transmittal_Form.
		/// </summary>
		[JsonIgnore]
		public string Transmittal_Form
		{
			get { return _Transmittal_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Transmittal_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Transmittal_Form.Length cannot be greater than 260.");
				}
				_Transmittal_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Transmittal_Form by its mobile name.
		/// </summary>
		public string TransmittalForm
		{
			get { return Transmittal_Form; }
			set { Transmittal_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column RFI_Form.
		/// </summary>
		[JsonIgnore]
		public string RFI_Form
		{
			get { return _RFI_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("RFI_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.RFI_Form.Length cannot be greater than 260.");
				}
				_RFI_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets RFI_Form by its mobile name.
		/// </summary>
		public string RFIForm
		{
			get { return RFI_Form; }
			set { RFI_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Submittal_Form.
		/// </summary>
		[JsonIgnore]
		public string Submittal_Form
		{
			get { return _Submittal_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Submittal_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Submittal_Form.Length cannot be greater than 260.");
				}
				_Submittal_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Submittal_Form by its mobile name.
		/// </summary>
		public string SubmittalForm
		{
			get { return Submittal_Form; }
			set { Submittal_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Meeting_Minutes_Form.
		/// </summary>
		[JsonIgnore]
		public string Meeting_Minutes_Form
		{
			get { return _Meeting_Minutes_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Meeting_Minutes_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Meeting_Minutes_Form.Length cannot be greater than 260.");
				}
				_Meeting_Minutes_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Meeting_Minutes_Form by its mobile name.
		/// </summary>
		public string MeetingMinutesForm
		{
			get { return Meeting_Minutes_Form; }
			set { Meeting_Minutes_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Drawing_Form.
		/// </summary>
		[JsonIgnore]
		public string Drawing_Form
		{
			get { return _Drawing_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Drawing_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Drawing_Form.Length cannot be greater than 260.");
				}
				_Drawing_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Drawing_Form by its mobile name.
		/// </summary>
		public string DrawingForm
		{
			get { return Drawing_Form; }
			set { Drawing_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Field_Report_Form.
		/// </summary>
		[JsonIgnore]
		public string Field_Report_Form
		{
			get { return _Field_Report_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Field_Report_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Field_Report_Form.Length cannot be greater than 260.");
				}
				_Field_Report_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Field_Report_Form by its mobile name.
		/// </summary>
		public string FieldReportForm
		{
			get { return Field_Report_Form; }
			set { Field_Report_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Change_Request_Form.
		/// </summary>
		[JsonIgnore]
		public string Change_Request_Form
		{
			get { return _Change_Request_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Change_Request_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Change_Request_Form.Length cannot be greater than 260.");
				}
				_Change_Request_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Change_Request_Form by its mobile name.
		/// </summary>
		public string ChangeRequestForm
		{
			get { return Change_Request_Form; }
			set { Change_Request_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Change_Order_Form.
		/// </summary>
		[JsonIgnore]
		public string Change_Order_Form
		{
			get { return _Change_Order_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Change_Order_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Change_Order_Form.Length cannot be greater than 260.");
				}
				_Change_Order_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Change_Order_Form by its mobile name.
		/// </summary>
		public string ChangeOrderForm
		{
			get { return Change_Order_Form; }
			set { Change_Order_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Subcontract_CO_Form.
		/// </summary>
		[JsonIgnore]
		public string Subcontract_CO_Form
		{
			get { return _Subcontract_CO_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Subcontract_CO_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Subcontract_CO_Form.Length cannot be greater than 260.");
				}
				_Subcontract_CO_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Subcontract_CO_Form by its mobile name.
		/// </summary>
		public string SubcontractCOForm
		{
			get { return Subcontract_CO_Form; }
			set { Subcontract_CO_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Purchase_Order_CO_Form.
		/// </summary>
		[JsonIgnore]
		public string Purchase_Order_CO_Form
		{
			get { return _Purchase_Order_CO_Form; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Purchase_Order_CO_Form", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Purchase_Order_CO_Form.Length cannot be greater than 260.");
				}
				_Purchase_Order_CO_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Purchase_Order_CO_Form by its mobile name.
		/// </summary>
		public string PurchaseOrderCOForm
		{
			get { return Purchase_Order_CO_Form; }
			set { Purchase_Order_CO_Form = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Show_Contract_Amount.
		/// </summary>
		[JsonIgnore]
		public bool? Show_Contract_Amount
		{
			get { return _Show_Contract_Amount; }
			set
			{
				_Show_Contract_Amount = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Show_Contract_Amount by its mobile name.
		/// </summary>
		public bool? ShowContractAmount
		{
			get { return Show_Contract_Amount; }
			set { Show_Contract_Amount = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Prefill_Job.
		/// </summary>
		[JsonIgnore]
		public bool? Prefill_Job
		{
			get { return _Prefill_Job; }
			set
			{
				_Prefill_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Prefill_Job by its mobile name.
		/// </summary>
		public bool? PrefillJob
		{
			get { return Prefill_Job; }
			set { Prefill_Job = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Attachments_Send.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Attachments_Send
		{
			get { return _Include_Attachments_Send; }
			set
			{
				_Include_Attachments_Send = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Attachments_Send by its mobile name.
		/// </summary>
		public bool? IncludeAttachmentsSend
		{
			get { return Include_Attachments_Send; }
			set { Include_Attachments_Send = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Attachments_Tran.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Attachments_Tran
		{
			get { return _Include_Attachments_Tran; }
			set
			{
				_Include_Attachments_Tran = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Attachments_Tran by its mobile name.
		/// </summary>
		public bool? IncludeAttachmentsTran
		{
			get { return Include_Attachments_Tran; }
			set { Include_Attachments_Tran = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Job_RS_Enabled.
		/// </summary>
		[JsonIgnore]
		public bool? Job_RS_Enabled
		{
			get { return _Job_RS_Enabled; }
			set
			{
				_Job_RS_Enabled = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Job_RS_Enabled by its mobile name.
		/// </summary>
		public bool? JobRSEnabled
		{
			get { return Job_RS_Enabled; }
			set { Job_RS_Enabled = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Labor_Category.
		/// </summary>
		[JsonIgnore]
		public string Labor_Category
		{
			get { return _Labor_Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Labor_Category", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Labor_Category.Length cannot be greater than 8.");
				}
				_Labor_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Labor_Category by its mobile name.
		/// </summary>
		public string LaborCategory
		{
			get { return Labor_Category; }
			set { Labor_Category = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Material_Category.
		/// </summary>
		[JsonIgnore]
		public string Material_Category
		{
			get { return _Material_Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Material_Category", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Material_Category.Length cannot be greater than 8.");
				}
				_Material_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Material_Category by its mobile name.
		/// </summary>
		public string MaterialCategory
		{
			get { return Material_Category; }
			set { Material_Category = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Subcontract_Category.
		/// </summary>
		[JsonIgnore]
		public string Subcontract_Category
		{
			get { return _Subcontract_Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Subcontract_Category", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Subcontract_Category.Length cannot be greater than 8.");
				}
				_Subcontract_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Subcontract_Category by its mobile name.
		/// </summary>
		public string SubcontractCategory
		{
			get { return Subcontract_Category; }
			set { Subcontract_Category = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Equipment_Category.
		/// </summary>
		[JsonIgnore]
		public string Equipment_Category
		{
			get { return _Equipment_Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Equipment_Category", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Equipment_Category.Length cannot be greater than 8.");
				}
				_Equipment_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Equipment_Category by its mobile name.
		/// </summary>
		public string EquipmentCategory
		{
			get { return Equipment_Category; }
			set { Equipment_Category = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Overhead_Category.
		/// </summary>
		[JsonIgnore]
		public string Overhead_Category
		{
			get { return _Overhead_Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Overhead_Category", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Overhead_Category.Length cannot be greater than 8.");
				}
				_Overhead_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Overhead_Category by its mobile name.
		/// </summary>
		public string OverheadCategory
		{
			get { return Overhead_Category; }
			set { Overhead_Category = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Other_Category.
		/// </summary>
		[JsonIgnore]
		public string Other_Category
		{
			get { return _Other_Category; }
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Other_Category", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Other_Category.Length cannot be greater than 8.");
				}
				_Other_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Other_Category by its mobile name.
		/// </summary>
		public string OtherCategory
		{
			get { return Other_Category; }
			set { Other_Category = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Auto_Assign_Commitment_Item.
		/// </summary>
		[JsonIgnore]
		public bool? Auto_Assign_Commitment_Item
		{
			get { return _Auto_Assign_Commitment_Item; }
			set
			{
				_Auto_Assign_Commitment_Item = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Auto_Assign_Commitment_Item by its mobile name.
		/// </summary>
		public bool? AutoAssignCommitmentItem
		{
			get { return Auto_Assign_Commitment_Item; }
			set { Auto_Assign_Commitment_Item = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Weather_Site_Cond.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Weather_Site_Cond
		{
			get { return _Include_Weather_Site_Cond; }
			set
			{
				_Include_Weather_Site_Cond = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Weather_Site_Cond by its mobile name.
		/// </summary>
		public bool? IncludeWeatherSiteCond
		{
			get { return Include_Weather_Site_Cond; }
			set { Include_Weather_Site_Cond = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Labor.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Labor
		{
			get { return _Include_Labor; }
			set
			{
				_Include_Labor = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Labor by its mobile name.
		/// </summary>
		public bool? IncludeLabor
		{
			get { return Include_Labor; }
			set { Include_Labor = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Subcontractors.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Subcontractors
		{
			get { return _Include_Subcontractors; }
			set
			{
				_Include_Subcontractors = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Subcontractors by its mobile name.
		/// </summary>
		public bool? IncludeSubcontractors
		{
			get { return Include_Subcontractors; }
			set { Include_Subcontractors = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Equipment.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Equipment
		{
			get { return _Include_Equipment; }
			set
			{
				_Include_Equipment = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Equipment by its mobile name.
		/// </summary>
		public bool? IncludeEquipment
		{
			get { return Include_Equipment; }
			set { Include_Equipment = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Materials.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Materials
		{
			get { return _Include_Materials; }
			set
			{
				_Include_Materials = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Materials by its mobile name.
		/// </summary>
		public bool? IncludeMaterials
		{
			get { return Include_Materials; }
			set { Include_Materials = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Wrk_Act__Progres.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Wrk_Act__Progres
		{
			get { return _Include_Wrk_Act__Progres; }
			set
			{
				_Include_Wrk_Act__Progres = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Wrk_Act__Progres by its mobile name.
		/// </summary>
		public bool? IncludeWrkActProgres
		{
			get { return Include_Wrk_Act__Progres; }
			set { Include_Wrk_Act__Progres = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Extras_WOs__COs.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Extras_WOs__COs
		{
			get { return _Include_Extras_WOs__COs; }
			set
			{
				_Include_Extras_WOs__COs = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Extras_WOs__COs by its mobile name.
		/// </summary>
		public bool? IncludeExtrasWOsCOs
		{
			get { return Include_Extras_WOs__COs; }
			set { Include_Extras_WOs__COs = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Events.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Events
		{
			get { return _Include_Events; }
			set
			{
				_Include_Events = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Events by its mobile name.
		/// </summary>
		public bool? IncludeEvents
		{
			get { return Include_Events; }
			set { Include_Events = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Visitors.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Visitors
		{
			get { return _Include_Visitors; }
			set
			{
				_Include_Visitors = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Visitors by its mobile name.
		/// </summary>
		public bool? IncludeVisitors
		{
			get { return Include_Visitors; }
			set { Include_Visitors = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Payroll_Time.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Payroll_Time
		{
			get { return _Include_Payroll_Time; }
			set
			{
				_Include_Payroll_Time = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Payroll_Time by its mobile name.
		/// </summary>
		public bool? IncludePayrollTime
		{
			get { return Include_Payroll_Time; }
			set { Include_Payroll_Time = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Include_Journal_Entries.
		/// </summary>
		[JsonIgnore]
		public bool? Include_Journal_Entries
		{
			get { return _Include_Journal_Entries; }
			set
			{
				_Include_Journal_Entries = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Include_Journal_Entries by its mobile name.
		/// </summary>
		public bool? IncludeJournalEntries
		{
			get { return Include_Journal_Entries; }
			set { Include_Journal_Entries = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Operator_Stamp.
		/// </summary>
		[JsonIgnore]
		public string Operator_Stamp
		{
			get { return _Operator_Stamp; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW.Operator_Stamp.Length cannot be greater than 25.");
				}
				_Operator_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Operator_Stamp by its mobile name.
		/// </summary>
		public string OperatorStamp
		{
			get { return Operator_Stamp; }
			set { Operator_Stamp = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Date_Stamp.
		/// </summary>
		[JsonIgnore]
		public DateTime? Date_Stamp
		{
			get { return _Date_Stamp; }
			set
			{
				_Date_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Date_Stamp by its mobile name.
		/// </summary>
		public DateTime? DateStamp
		{
			get { return Date_Stamp; }
			set { Date_Stamp = value; }
		}

		/// <summary>
		/// Gets or sets the SQL column Time_Stamp.
		/// </summary>
		[JsonIgnore]
		public TimeSpan? Time_Stamp
		{
			get { return _Time_Stamp; }
			set
			{
				_Time_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets Time_Stamp by its mobile name.
		/// </summary>
		public TimeSpan? TimeStamp
		{
			get { return Time_Stamp; }
			set { Time_Stamp = value; }
		}

		/// <summary>
		/// Gets the SQL column names in column order.
		/// </summary>
		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}

		#endregion

		#region Data access

		/// <summary>
		/// Selects the first row.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <returns>The first row, or null when there is none.</returns>
		public static PJM_MASTER__SETTINGS_VIEW SelectHeader(Transaction transaction)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__SETTINGS_VIEW¦S]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						PJM_MASTER__SETTINGS_VIEW item = new PJM_MASTER__SETTINGS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Selects a page of rows into a keyed container.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="skip">The number of rows to skip.</param>
		/// <param name="take">The number of rows to take.</param>
		/// <returns>The rows keyed by primary key.</returns>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__SETTINGS_VIEW¦S]", null))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Selects a page of rows into a list.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="skip">The number of rows to skip.</param>
		/// <param name="take">The number of rows to take.</param>
		/// <returns>The rows in the order returned.</returns>
		public static List<PJM_MASTER__SETTINGS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<PJM_MASTER__SETTINGS_VIEW> result = new List<PJM_MASTER__SETTINGS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__SETTINGS_VIEW¦S]", null))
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
		/// Selects one row by its id.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="id">The id of the row.</param>
		/// <returns>The row, or null when it is not found.</returns>
		public static PJM_MASTER__SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__SETTINGS_VIEW¦B¦_Id]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						PJM_MASTER__SETTINGS_VIEW item = new PJM_MASTER__SETTINGS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Selects the rows matching the criteria into a keyed container.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="whereTerms">The filter terms.</param>
		/// <param name="orderBy">The ordering and paging terms.</param>
		/// <returns>The rows keyed by primary key.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool paged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);

				string declarations = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string countQuery = string.Empty;
				if (paged)
				{
					countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__SETTINGS_VIEW] {0};", whereTerms);
				}

				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJM_MASTER__SETTINGS_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJM_MASTER__SETTINGS_VIEW] {0} {1};\r\nEXEC [dbo].[PJM_MASTER__SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, declarations, countQuery);
				query = transaction.Connection.Database.AdjustCollation(query);

				using (Reader reader = command.ExecuteQuery(query, null))
				{
					if (paged)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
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
		/// Selects the rows matching the criteria into a list.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="whereTerms">The filter terms.</param>
		/// <param name="orderBy">The ordering and paging terms.</param>
		/// <returns>The rows in the requested order.</returns>
		public static List<PJM_MASTER__SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PJM_MASTER__SETTINGS_VIEW> result = new List<PJM_MASTER__SETTINGS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool paged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);

				string declarations = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string countQuery = string.Empty;
				if (paged)
				{
					countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__SETTINGS_VIEW] {0};", whereTerms);
				}

				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJM_MASTER__SETTINGS_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJM_MASTER__SETTINGS_VIEW] {0} {1};\r\nEXEC [dbo].[PJM_MASTER__SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, declarations, countQuery);
				query = transaction.Connection.Database.AdjustCollation(query);

				using (Reader reader = command.ExecuteQuery(query, null))
				{
					if (paged)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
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
		/// Selects the rows matching the criteria into an enhanced list carrying the total row count.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="whereTerms">The filter terms.</param>
		/// <param name="orderBy">The ordering and paging terms.</param>
		/// <returns>The rows with the total row count.</returns>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		/// <summary>
		/// Searches the given columns for every word of the criteria.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="whereTerms">Additional filter terms.</param>
		/// <param name="orderBy">The ordering and paging terms.</param>
		/// <param name="searchColumns">The columns to search.</param>
		/// <param name="criteria">The search text; quoted phrases are kept together.</param>
		/// <returns>The matching rows with the total row count.</returns>
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex wordPattern = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
			List<string> words = wordPattern.Matches(criteria)
				.Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();

			WhereTerms anyColumn = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms columnTerms = new WhereTerms(DyadicOperator.And);
				foreach (string word in words.Where(w => !string.IsNullOrEmpty(w)))
				{
					columnTerms.Add(column, ComparisonOperator.Contains, word);
				}
				anyColumn.Add(columnTerms);
			}

			WhereTerms combined = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				combined.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && words.Any(w => !string.IsNullOrEmpty(w)))
			{
				combined.Add(anyColumn);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, combined, orderBy);
		}

		/// <summary>
		/// Counts the rows matching the criteria.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="whereTerms">The filter terms.</param>
		/// <returns>The number of matching rows.</returns>
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__SETTINGS_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (long)command.ExecuteScalar(query, null);
			}
		}

		/// <summary>
		/// Checks whether any row matches the criteria.
		/// </summary>
		/// <param name="transaction">The transaction being worked with.</param>
		/// <param name="whereTerms">The filter terms.</param>
		/// <returns>True if a row matches; otherwise, false.</returns>
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJM_MASTER__SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool)command.ExecuteScalar(query, null);
			}
		}

		/// <summary>
		/// Maps a mobile property name to its SQL column name.
		/// </summary>
		/// <param name="mobilePropertyName">The mobile property name.</param>
		/// <returns>The SQL column name, or the input when it is not known.</returns>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "TransmittalForm": return "Transmittal_Form";
				case "RFIForm": return "RFI_Form";
				case "SubmittalForm": return "Submittal_Form";
				case "MeetingMinutesForm": return "Meeting_Minutes_Form";
				case "DrawingForm": return "Drawing_Form";
				case "FieldReportForm": return "Field_Report_Form";
				case "ChangeRequestForm": return "Change_Request_Form";
				case "ChangeOrderForm": return "Change_Order_Form";
				case "SubcontractCOForm": return "Subcontract_CO_Form";
				case "PurchaseOrderCOForm": return "Purchase_Order_CO_Form";
				case "ShowContractAmount": return "Show_Contract_Amount";
				case "PrefillJob": return "Prefill_Job";
				case "IncludeAttachmentsSend": return "Include_Attachments_Send";
				case "IncludeAttachmentsTran": return "Include_Attachments_Tran";
				case "JobRSEnabled": return "Job_RS_Enabled";
				case "LaborCategory": return "Labor_Category";
				case "MaterialCategory": return "Material_Category";
				case "SubcontractCategory": return "Subcontract_Category";
				case "EquipmentCategory": return "Equipment_Category";
				case "OverheadCategory": return "Overhead_Category";
				case "OtherCategory": return "Other_Category";
				case "AutoAssignCommitmentItem": return "Auto_Assign_Commitment_Item";
				case "IncludeWeatherSiteCond": return "Include_Weather_Site_Cond";
				case "IncludeLabor": return "Include_Labor";
				case "IncludeSubcontractors": return "Include_Subcontractors";
				case "IncludeEquipment": return "Include_Equipment";
				case "IncludeMaterials": return "Include_Materials";
				case "IncludeWrkActProgres": return "Include_Wrk_Act__Progres";
				case "IncludeExtrasWOsCOs": return "Include_Extras_WOs__COs";
				case "IncludeEvents": return "Include_Events";
				case "IncludeVisitors": return "Include_Visitors";
				case "IncludePayrollTime": return "Include_Payroll_Time";
				case "IncludeJournalEntries": return "Include_Journal_Entries";
				case "OperatorStamp": return "Operator_Stamp";
				case "DateStamp": return "Date_Stamp";
				case "TimeStamp": return "Time_Stamp";
				default: return mobilePropertyName;
			}
		}

		/// <summary>
		/// Determines whether the mobile property is backed by an indexed SQL column.
		/// </summary>
		/// <param name="mobilePropertyName">The mobile property name.</param>
		/// <returns>Always false for this view.</returns>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		/// <summary>
		/// Reads one row starting at the given column index.
		/// </summary>
		/// <param name="reader">The reader positioned on the row.</param>
		/// <param name="item">The item to fill.</param>
		/// <param name="columnIndex">The column index, advanced past the columns read.</param>
		public static void Read(Reader reader, PJM_MASTER__SETTINGS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Transmittal_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.RFI_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Submittal_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Meeting_Minutes_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Drawing_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Field_Report_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Change_Request_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Change_Order_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Subcontract_CO_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Purchase_Order_CO_Form = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Show_Contract_Amount = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Prefill_Job = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Attachments_Send = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Attachments_Tran = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Job_RS_Enabled = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Labor_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Material_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Subcontract_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Equipment_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Overhead_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Other_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Auto_Assign_Commitment_Item = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Weather_Site_Cond = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Labor = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Subcontractors = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Equipment = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Materials = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Wrk_Act__Progres = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Extras_WOs__COs = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Events = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Visitors = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Payroll_Time = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Include_Journal_Entries = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date_Stamp = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Time_Stamp = reader.IsDBNull(columnIndex) ? (TimeSpan?)null : reader.GetTimespan(columnIndex);
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		/// <summary>
		/// Reads one row starting at the first column.
		/// </summary>
		/// <param name="reader">The reader positioned on the row.</param>
		/// <param name="item">The item to fill.</param>
		public static void Read(Reader reader, PJM_MASTER__SETTINGS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		/// <summary>
		/// Reads all remaining rows into a keyed container.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="result">The container to fill.</param>
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJM_MASTER__SETTINGS_VIEW item = new PJM_MASTER__SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(new PrimaryKey(item._Id), item);
			}

			result._Dirty = false;
		}

		/// <summary>
		/// Reads all remaining rows into a list.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="orderedResult">The list to fill.</param>
		public static void Read(Reader reader, List<PJM_MASTER__SETTINGS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJM_MASTER__SETTINGS_VIEW item = new PJM_MASTER__SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		/// <summary>
		/// Converts filter values for an indexed column.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="values">The values.</param>
		/// <returns>The values as an array.</returns>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				result.Add(value);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Converts filter values to the type of the column.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="values">The values.</param>
		/// <returns>The converted values.</returns>
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Transmittal_Form:
					case SQLColumns.RFI_Form:
					case SQLColumns.Submittal_Form:
					case SQLColumns.Meeting_Minutes_Form:
					case SQLColumns.Drawing_Form:
					case SQLColumns.Field_Report_Form:
					case SQLColumns.Change_Request_Form:
					case SQLColumns.Change_Order_Form:
					case SQLColumns.Subcontract_CO_Form:
					case SQLColumns.Purchase_Order_CO_Form:
					case SQLColumns.Labor_Category:
					case SQLColumns.Material_Category:
					case SQLColumns.Subcontract_Category:
					case SQLColumns.Equipment_Category:
					case SQLColumns.Overhead_Category:
					case SQLColumns.Other_Category:
					case SQLColumns.Operator_Stamp:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Show_Contract_Amount:
					case SQLColumns.Prefill_Job:
					case SQLColumns.Include_Attachments_Send:
					case SQLColumns.Include_Attachments_Tran:
					case SQLColumns.Job_RS_Enabled:
					case SQLColumns.Auto_Assign_Commitment_Item:
					case SQLColumns.Include_Weather_Site_Cond:
					case SQLColumns.Include_Labor:
					case SQLColumns.Include_Subcontractors:
					case SQLColumns.Include_Equipment:
					case SQLColumns.Include_Materials:
					case SQLColumns.Include_Wrk_Act__Progres:
					case SQLColumns.Include_Extras_WOs__COs:
					case SQLColumns.Include_Events:
					case SQLColumns.Include_Visitors:
					case SQLColumns.Include_Payroll_Time:
					case SQLColumns.Include_Journal_Entries:
						result.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Date_Stamp:
						result.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Time_Stamp:
						result.Add(TimeSpan.Parse(value.ToString()));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		#endregion

		#region Structures

		/// <summary>
		/// A combination of all indexed data that can be used to build a where clause.
		/// </summary>
		public enum IndexedSQLColumns
		{
			/// <summary>
			/// Represents the SQL column _Id on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			_Id = 0,
		}

		/// <summary>
		/// A combination of all columns that can be used to load and save data. Along with building a where clause. This is user define for additional protection.
		/// </summary>
		public enum SQLColumns
		{
			/// <summary>
			/// Represents the SQL column _Id on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			_Id = 0,
			/// <summary>
			/// Represents the SQL column _RowVersion on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			_RowVersion = 1,
			/// <summary>
			/// Represents the SQL column Transmittal_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Transmittal_Form = 2,
			/// <summary>
			/// Represents the SQL column RFI_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			RFI_Form = 3,
			/// <summary>
			/// Represents the SQL column Submittal_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Submittal_Form = 4,
			/// <summary>
			/// Represents the SQL column Meeting_Minutes_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Meeting_Minutes_Form = 5,
			/// <summary>
			/// Represents the SQL column Drawing_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Drawing_Form = 6,
			/// <summary>
			/// Represents the SQL column Field_Report_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Field_Report_Form = 7,
			/// <summary>
			/// Represents the SQL column Change_Request_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Change_Request_Form = 8,
			/// <summary>
			/// Represents the SQL column Change_Order_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Change_Order_Form = 9,
			/// <summary>
			/// Represents the SQL column Subcontract_CO_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Subcontract_CO_Form = 10,
			/// <summary>
			/// Represents the SQL column Purchase_Order_CO_Form on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Purchase_Order_CO_Form = 11,
			/// <summary>
			/// Represents the SQL column Show_Contract_Amount on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Show_Contract_Amount = 12,
			/// <summary>
			/// Represents the SQL column Prefill_Job on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Prefill_Job = 13,
			/// <summary>
			/// Represents the SQL column Include_Attachments_Send on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Attachments_Send = 14,
			/// <summary>
			/// Represents the SQL column Include_Attachments_Tran on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Attachments_Tran = 15,
			/// <summary>
			/// Represents the SQL column Job_RS_Enabled on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Job_RS_Enabled = 16,
			/// <summary>
			/// Represents the SQL column Labor_Category on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Labor_Category = 17,
			/// <summary>
			/// Represents the SQL column Material_Category on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Material_Category = 18,
			/// <summary>
			/// Represents the SQL column Subcontract_Category on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Subcontract_Category = 19,
			/// <summary>
			/// Represents the SQL column Equipment_Category on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Equipment_Category = 20,
			/// <summary>
			/// Represents the SQL column Overhead_Category on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Overhead_Category = 21,
			/// <summary>
			/// Represents the SQL column Other_Category on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Other_Category = 22,
			/// <summary>
			/// Represents the SQL column Auto_Assign_Commitment_Item on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Auto_Assign_Commitment_Item = 23,
			/// <summary>
			/// Represents the SQL column Include_Weather_Site_Cond on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Weather_Site_Cond = 24,
			/// <summary>
			/// Represents the SQL column Include_Labor on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Labor = 25,
			/// <summary>
			/// Represents the SQL column Include_Subcontractors on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Subcontractors = 26,
			/// <summary>
			/// Represents the SQL column Include_Equipment on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Equipment = 27,
			/// <summary>
			/// Represents the SQL column Include_Materials on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Materials = 28,
			/// <summary>
			/// Represents the SQL column Include_Wrk_Act__Progres on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Wrk_Act__Progres = 29,
			/// <summary>
			/// Represents the SQL column Include_Extras_WOs__COs on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Extras_WOs__COs = 30,
			/// <summary>
			/// Represents the SQL column Include_Events on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Events = 31,
			/// <summary>
			/// Represents the SQL column Include_Visitors on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Visitors = 32,
			/// <summary>
			/// Represents the SQL column Include_Payroll_Time on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Payroll_Time = 33,
			/// <summary>
			/// Represents the SQL column Include_Journal_Entries on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Include_Journal_Entries = 34,
			/// <summary>
			/// Represents the SQL column Operator_Stamp on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Operator_Stamp = 35,
			/// <summary>
			/// Represents the SQL column Date_Stamp on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Date_Stamp = 36,
			/// <summary>
			/// Represents the SQL column Time_Stamp on PJM_MASTER__SETTINGS_VIEW.
			/// </summary>
			Time_Stamp = 37,
		}

      /// <summary>
      /// The primary key of a row.
      /// </summary>
      public class PrimaryKey : GuidRecord.PrimaryKey
      {
         /// <summary>
         /// Initializes a new instance of the <see cref="PrimaryKey"/> class from another key.
         /// </summary>
         /// <param name="other">The key to copy.</param>
         public PrimaryKey(PrimaryKey other)
            : base(other)
         {}

         /// <summary>
         /// Initializes a new instance of the <see cref="PrimaryKey"/> class from a row.
         /// </summary>
         /// <param name="item">The row.</param>
         public PrimaryKey(PJM_MASTER__SETTINGS_VIEW item)
            : base(item)
         {}

         /// <summary>
         /// Initializes a new instance of the <see cref="PrimaryKey"/> class from an id.
         /// </summary>
         /// <param name="id">The id.</param>
         public PrimaryKey(Guid id)
            : base(id)
         {}

         /// <summary>
         /// Performs an implicit conversion from <see cref="Guid"/> to <see cref="PrimaryKey"/>.
         /// </summary>
         /// <param name="id">The id.</param>
         public static implicit operator PrimaryKey(Guid id)
         {
            return new PrimaryKey(id);
         }

         /// <summary>
         /// Performs an implicit conversion from <see cref="PrimaryKey"/> to <see cref="Guid"/>.
         /// </summary>
         /// <param name="key">The key.</param>
         public static implicit operator Guid(PrimaryKey key)
         {
            return key.Id;
         }

         /// <summary>
         /// Performs an implicit conversion from a row to its <see cref="PrimaryKey"/>.
         /// </summary>
         /// <param name="item">The row.</param>
         public static implicit operator PrimaryKey(PJM_MASTER__SETTINGS_VIEW item)
         {
            return new PrimaryKey(item._Id);
         }
      }

      public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PJM_MASTER__SETTINGS_VIEW>
      {
         private bool _dirty = false;
		 private List<PJM_MASTER__SETTINGS_VIEW> _deleted = new List<PJM_MASTER__SETTINGS_VIEW>();
		
		 /// <summary>
		 /// Initializes a new instance of the <see cref="PrimaryKeyContainer"/> class.
		 /// </summary>
         public PrimaryKeyContainer()
            : base()
         {}
         
         /// <summary>
         /// Render the dictionary to a list.
         /// </summary>
         /// <returns>A list whose order matches the dictionary order.</returns>
		 public List<PJM_MASTER__SETTINGS_VIEW> ToList()
		 {
		    return this.Values.ToList();
		 }
		 
		 /// <summary>
		 /// Gets or sets the total count.
		 /// </summary>
		 public int? TotalCount { get; set; }
		
		 /// <summary>
		 /// Gets or sets a value indicating whether [dirty].
		 /// </summary>
		 public bool _Dirty
		 {
		    get
		    {
		       foreach (PJM_MASTER__SETTINGS_VIEW row in this.Values)
		       {
		          if (row._Dirty)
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
		 /// Enrolls all records in the transaction.
		 /// </summary>
		 /// <param name="transaction">The transaction being worked with.</param>
		 public void EnrollInTransaction(Transaction transaction)
		 {
			foreach (PJM_MASTER__SETTINGS_VIEW record in this.Values)
			{
				transaction.EnrollRecord(record);
			}
		 }
		
		 /// <summary>
		 /// Adds the specified key.
		 /// </summary>
		 /// <param name="key">The key to use for searches.</param>
		 /// <param name="item">The item to store in the container.</param>
		 public new void Add(PrimaryKey key, PJM_MASTER__SETTINGS_VIEW item)
		 {
		    base.Add(key, item);
		    _dirty = true;
		 }
		
		 /// <summary>
		 /// Adds the specified item.
		 /// </summary>
		 /// <param name="item">The item.</param>
		 public void Add(PJM_MASTER__SETTINGS_VIEW item)
		 {
		    base.Add(new PrimaryKey(item), item);
		    _dirty = true;
		    
		 }
		
		 /// <summary>
		 /// Clears this container.
		 /// </summary>
		 public new void Clear()
		 {
			this._deleted.AddRange(this.Values);
		    _dirty = true;
		
		    base.Clear();
		 }
		
		 /// <summary>
		 /// Removes the specified key.
		 /// </summary>
		 /// <param name="key">The key of the item to remove.</param>
		 /// <returns>True if the item is successfully found and removed; otherwise, false.</returns>
		 public new bool Remove(PrimaryKey key)
		 {
		    if (!this.ContainsKey(key)) return false;
		    this._deleted.Add(this[key]);
		    _dirty = true;
		    return base.Remove(key);
		 }
	  }


      [System.Diagnostics.DebuggerDisplayAttribute("Count = {Count}, TotalRowCount = {TotalRowCount}")]
      public class EnhancedList
      {
         /// <summary>
         /// The inner list.
         /// </summary>
         public readonly List<PJM_MASTER__SETTINGS_VIEW> list = new List<PJM_MASTER__SETTINGS_VIEW>();

		 /// <summary>
		 /// Initializes a new instance of the <see cref="EnhancedList" /> class.
		 /// </summary>
         public EnhancedList()
         {}

		 /// <summary>
		 /// Initializes a new instance of the <see cref="EnhancedList" /> class.
		 /// </summary>
		 /// <param name="capacity">The total capacity for the internal list.</param>
         public EnhancedList(int capacity)
         { this.list.Capacity = capacity; }

		 /// <summary>
		 /// Initializes a new instance of the <see cref="EnhancedList" /> class.
		 /// </summary>
		 /// <param name="other">List to use inside this list.</param>
         public EnhancedList(List<PJM_MASTER__SETTINGS_VIEW> other)
         { this.list = other; }
        
        /// <inheritdoc />  
        public void Add(PJM_MASTER__SETTINGS_VIEW item) { this.list.Add(item); }
        /// <inheritdoc />  
        public void AddRange(IEnumerable<PJM_MASTER__SETTINGS_VIEW> items) { this.list.AddRange(items); }
        /// <inheritdoc />  
        public int BinarySearch(PJM_MASTER__SETTINGS_VIEW item) { return this.list.BinarySearch(item); }
        /// <inheritdoc />  
        public int BinarySearch(PJM_MASTER__SETTINGS_VIEW item, IComparer<PJM_MASTER__SETTINGS_VIEW> comparer) { return this.list.BinarySearch(item,comparer); }
        /// <inheritdoc />  
        public int BinarySearch(int index, int count, PJM_MASTER__SETTINGS_VIEW item, IComparer<PJM_MASTER__SETTINGS_VIEW> comparer) { return this.list.BinarySearch(index,count,item,comparer); }
        /// <inheritdoc />  
        public int Capacity { get { return this.list.Capacity; } set {this.list.Capacity=value;} }
        /// <inheritdoc />  
        public void Clear() { this.list.Clear(); }
        /// <inheritdoc />  
        public bool Contains(PJM_MASTER__SETTINGS_VIEW item) { return this.list.Contains(item); }
        /// <inheritdoc />  
        public void CopyTo(PJM_MASTER__SETTINGS_VIEW[] array) { this.list.CopyTo(array); }
        /// <inheritdoc />  
        public void CopyTo(PJM_MASTER__SETTINGS_VIEW[] array, int arrayIndex) { this.list.CopyTo(array,arrayIndex); }
        /// <inheritdoc />  
        public void CopyTo(int index, PJM_MASTER__SETTINGS_VIEW[] array, int arrayIndex, int count) { this.list.CopyTo(index,array,arrayIndex,count); }
        /// <inheritdoc />  
        public int Count { get { return this.list.Count; } }
        /// <inheritdoc />  
        public bool Exists(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.Exists(match); }
        /// <inheritdoc />  
        public PJM_MASTER__SETTINGS_VIEW Find(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.Find(match); }
        /// <inheritdoc />  
        public List<PJM_MASTER__SETTINGS_VIEW> FindAll(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindAll(match); }
        /// <inheritdoc />  
        public int FindIndex(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindIndex(match); }
        /// <inheritdoc />  
        public int FindIndex(int startIndex, Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindIndex(startIndex,match); }
        /// <inheritdoc />  
        public int FindIndex(int startIndex, int count, Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindIndex(startIndex,count,match); }
        /// <inheritdoc />  
        public PJM_MASTER__SETTINGS_VIEW FindLast(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindLast(match); }
        /// <inheritdoc />  
        public int FindLastIndex(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindLastIndex(match); }
        /// <inheritdoc />  
        public int FindLastIndex(int startIndex, Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindLastIndex(startIndex,match); }
        /// <inheritdoc />  
        public int FindLastIndex(int startIndex, int count, Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.FindLastIndex(startIndex,count,match); }
        /// <inheritdoc />  
        public void ForEach(Action<PJM_MASTER__SETTINGS_VIEW> action) { this.list.ForEach(action); }
        /// <inheritdoc />  
        public List<PJM_MASTER__SETTINGS_VIEW>.Enumerator GetEnumerator() { return this.list.GetEnumerator(); }
        /// <inheritdoc />  
        public List<PJM_MASTER__SETTINGS_VIEW> GetRange(int index, int count) { return this.list.GetRange(index,count); }
        /// <inheritdoc />  
        public int IndexOf(PJM_MASTER__SETTINGS_VIEW item) { return this.list.IndexOf(item); }
        /// <inheritdoc />  
        public int IndexOf(PJM_MASTER__SETTINGS_VIEW item, int index) { return this.list.IndexOf(item,index); }
        /// <inheritdoc />  
        public int IndexOf(PJM_MASTER__SETTINGS_VIEW item, int index, int count) { return this.list.IndexOf(item,index,count); }
        /// <inheritdoc />  
        public void Insert(int index, PJM_MASTER__SETTINGS_VIEW item) { this.list.Insert(index,item); }
        /// <inheritdoc />  
        public void InsertRange(int index, IEnumerable<PJM_MASTER__SETTINGS_VIEW> collection) { this.list.InsertRange(index,collection); }
        /// <inheritdoc />  
        public int LastIndexOf(PJM_MASTER__SETTINGS_VIEW item) { return this.list.LastIndexOf(item); }
        /// <inheritdoc />  
        public int LastIndexOf(PJM_MASTER__SETTINGS_VIEW item, int index) { return this.list.LastIndexOf(item,index); }
        /// <inheritdoc />  
        public int LastIndexOf(PJM_MASTER__SETTINGS_VIEW item, int index, int count) { return this.list.LastIndexOf(item,index,count); }
        /// <inheritdoc />  
        public bool Remove(PJM_MASTER__SETTINGS_VIEW item) { return this.list.Remove(item); }
        /// <inheritdoc />  
        public int RemoveAll(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.RemoveAll(match); }
        /// <inheritdoc />  
        public void RemoveAt(int index) { this.list.RemoveAt(index); }
        /// <inheritdoc />  
        public void RemoveRange(int index, int count) { this.list.RemoveRange(index,count); }
        /// <inheritdoc />  
        public void Reverse() { this.list.Reverse(); }
        /// <inheritdoc />  
        public void Reverse(int index, int count) { this.list.Reverse(index,count); }
        /// <inheritdoc />  
        public void Sort() { this.list.Sort(); }
        /// <inheritdoc />  
        public void Sort(Comparison<PJM_MASTER__SETTINGS_VIEW> comparison) { this.list.Sort(comparison); }
        /// <inheritdoc />  
        public void Sort(IComparer<PJM_MASTER__SETTINGS_VIEW> comparer) { this.list.Sort(comparer); }
        /// <inheritdoc />  
        public void Sort(int index, int count, IComparer<PJM_MASTER__SETTINGS_VIEW> comparer) { this.list.Sort(index,count,comparer); }
        /// <inheritdoc />  
        public PJM_MASTER__SETTINGS_VIEW[] ToArray() { return this.list.ToArray(); }
        /// <inheritdoc />  
        public void TrimExcess() { this.list.TrimExcess(); }
        /// <inheritdoc />  
        public bool TrueForAll(Predicate<PJM_MASTER__SETTINGS_VIEW> match) { return this.list.TrueForAll(match); }

		/// <summary>
		/// Performs an implicit conversion from <see cref="PJM_MASTER__SETTINGS_VIEW.EnhancedList"/> to <see cref="System.Collections.Generic.List&lt;PJM_MASTER__SETTINGS_VIEW&gt;"/>.
		/// </summary>
		/// <param name="eList">The enhanced list.</param>
         public static implicit operator List<PJM_MASTER__SETTINGS_VIEW>(EnhancedList eList)
         {
             return eList.list;
         }

		 /// <summary>
		 /// Gets or sets the total count of rows available in the database.
		 /// </summary>
		 public long TotalRowCount { get; set; }
         
      }

      /// <summary>
      /// Metadata information on columns
      /// </summary>
      public class ColumnInformation
      {
         /// <summary>
		 /// Represents the SQL column _Id on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column _RowVersion on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Transmittal_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Transmittal_Form = new Column("Transmittal_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column RFI_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column RFI_Form = new Column("RFI_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Submittal_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Submittal_Form = new Column("Submittal_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Meeting_Minutes_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Meeting_Minutes_Form = new Column("Meeting_Minutes_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Drawing_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Drawing_Form = new Column("Drawing_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Field_Report_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Field_Report_Form = new Column("Field_Report_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Change_Request_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Change_Request_Form = new Column("Change_Request_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Change_Order_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Change_Order_Form = new Column("Change_Order_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Subcontract_CO_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Subcontract_CO_Form = new Column("Subcontract_CO_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Purchase_Order_CO_Form on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Purchase_Order_CO_Form = new Column("Purchase_Order_CO_Form", Datatype.NVarchar, true, 0, 260, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Show_Contract_Amount on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Show_Contract_Amount = new Column("Show_Contract_Amount", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Prefill_Job on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Prefill_Job = new Column("Prefill_Job", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Attachments_Send on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Attachments_Send = new Column("Include_Attachments_Send", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Attachments_Tran on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Attachments_Tran = new Column("Include_Attachments_Tran", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Job_RS_Enabled on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Job_RS_Enabled = new Column("Job_RS_Enabled", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Labor_Category on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Labor_Category = new Column("Labor_Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Material_Category on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Material_Category = new Column("Material_Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Subcontract_Category on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Subcontract_Category = new Column("Subcontract_Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Equipment_Category on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Equipment_Category = new Column("Equipment_Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Overhead_Category on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Overhead_Category = new Column("Overhead_Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Other_Category on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Other_Category = new Column("Other_Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Auto_Assign_Commitment_Item on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Auto_Assign_Commitment_Item = new Column("Auto_Assign_Commitment_Item", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Weather_Site_Cond on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Weather_Site_Cond = new Column("Include_Weather_Site_Cond", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Labor on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Labor = new Column("Include_Labor", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Subcontractors on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Subcontractors = new Column("Include_Subcontractors", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Equipment on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Equipment = new Column("Include_Equipment", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Materials on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Materials = new Column("Include_Materials", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Wrk_Act__Progres on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Wrk_Act__Progres = new Column("Include_Wrk_Act__Progres", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Extras_WOs__COs on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Extras_WOs__COs = new Column("Include_Extras_WOs__COs", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Events on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Events = new Column("Include_Events", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Visitors on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Visitors = new Column("Include_Visitors", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Payroll_Time on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Payroll_Time = new Column("Include_Payroll_Time", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Include_Journal_Entries on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Include_Journal_Entries = new Column("Include_Journal_Entries", Datatype.Bit, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Operator_Stamp on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Date_Stamp on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true, null, null, null, null, null, null);
		 /// <summary>
		 /// Represents the SQL column Time_Stamp on PJM_MASTER__SETTINGS_VIEW.
		 /// </summary>
		 public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true, null, null, null, null, null, null);



		 /// <summary>
         /// Get a typesafe column from the SQL column name.
         /// </summary>
         /// <param name="columnName">The SQL column Name.</param>
         /// <param name="ignoreCase">if set to <c>true</c> ignore case sensitivity.</param>
         /// <returns>The column metadata for the specified enum.</returns>
         public static Column GetFromName(string columnName, bool ignoreCase = false)
         {
            return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
         }

		 /// <summary>
         /// Get a typesafe column from the SQL column enum.
         /// </summary>
         /// <param name="column">The SQL column enumeration.</param>
         /// <returns>The column metadata for the specified enum.</returns>
         public static Column GetFromEnum(SQLColumns column)
         {
             switch(column)
			 {
				case SQLColumns._Id: return _Id;
				case SQLColumns._RowVersion: return _RowVersion;
				case SQLColumns.Transmittal_Form: return Transmittal_Form;
				case SQLColumns.RFI_Form: return RFI_Form;
				case SQLColumns.Submittal_Form: return Submittal_Form;
				case SQLColumns.Meeting_Minutes_Form: return Meeting_Minutes_Form;
				case SQLColumns.Drawing_Form: return Drawing_Form;
				case SQLColumns.Field_Report_Form: return Field_Report_Form;
				case SQLColumns.Change_Request_Form: return Change_Request_Form;
				case SQLColumns.Change_Order_Form: return Change_Order_Form;
				case SQLColumns.Subcontract_CO_Form: return Subcontract_CO_Form;
				case SQLColumns.Purchase_Order_CO_Form: return Purchase_Order_CO_Form;
				case SQLColumns.Show_Contract_Amount: return Show_Contract_Amount;
				case SQLColumns.Prefill_Job: return Prefill_Job;
				case SQLColumns.Include_Attachments_Send: return Include_Attachments_Send;
				case SQLColumns.Include_Attachments_Tran: return Include_Attachments_Tran;
				case SQLColumns.Job_RS_Enabled: return Job_RS_Enabled;
				case SQLColumns.Labor_Category: return Labor_Category;
				case SQLColumns.Material_Category: return Material_Category;
				case SQLColumns.Subcontract_Category: return Subcontract_Category;
				case SQLColumns.Equipment_Category: return Equipment_Category;
				case SQLColumns.Overhead_Category: return Overhead_Category;
				case SQLColumns.Other_Category: return Other_Category;
				case SQLColumns.Auto_Assign_Commitment_Item: return Auto_Assign_Commitment_Item;
				case SQLColumns.Include_Weather_Site_Cond: return Include_Weather_Site_Cond;
				case SQLColumns.Include_Labor: return Include_Labor;
				case SQLColumns.Include_Subcontractors: return Include_Subcontractors;
				case SQLColumns.Include_Equipment: return Include_Equipment;
				case SQLColumns.Include_Materials: return Include_Materials;
				case SQLColumns.Include_Wrk_Act__Progres: return Include_Wrk_Act__Progres;
				case SQLColumns.Include_Extras_WOs__COs: return Include_Extras_WOs__COs;
				case SQLColumns.Include_Events: return Include_Events;
				case SQLColumns.Include_Visitors: return Include_Visitors;
				case SQLColumns.Include_Payroll_Time: return Include_Payroll_Time;
				case SQLColumns.Include_Journal_Entries: return Include_Journal_Entries;
				case SQLColumns.Operator_Stamp: return Operator_Stamp;
				case SQLColumns.Date_Stamp: return Date_Stamp;
				case SQLColumns.Time_Stamp: return Time_Stamp;
				default: throw new InvalidOperationException("Unknown SQL column Name");
			}	   
         }

		 /// <summary>
         /// Get a typesafe column only for columns with indexes.
         /// </summary>
         /// <param name="column">The SQL column enumeration.</param>
         /// <returns>The column metadata for the specified enum.</returns>
         public static Column GetFromIndexedEnum(IndexedSQLColumns column)
         {
             switch(column)
			 {
				case IndexedSQLColumns._Id: return _Id;
				default: throw new InvalidOperationException("Unknown indexed SQL column Name");
			}	   
         }
      }

      /// <summary>
      /// Encapsulation of a filter term for dynamic queries.
      /// </summary>
	  public class WhereTerm : Sage.SQL.WhereTerm
      {
		/// <summary>
		/// Initializes a new instance of the <see cref="WhereTerm" /> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="op">The op.</param>
		/// <param name="values">The values.</param>
		public WhereTerm(string column, string op, params object[] values) : base(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)){}

		/// <summary>
		/// Initializes a new instance of the <see cref="WhereTerm"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="op">The op.</param>
		/// <param name="values">The values.</param>
		public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WhereTerm"/> class.
		/// </summary>
		/// <param name="column">The column name.</param>
		/// <param name="op">The op.</param>
		/// <param name="values">The values.</param>
		public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)){}

		/// <summary>
		/// Initializes a new instance of the <see cref="WhereTerm"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="op">The op.</param>
		/// <param name="values">The values.</param>
		public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values){}
      }
      
      /// <summary>
      /// Encapsulation of filter terms for dynamic queries.
      /// </summary>
	  public class WhereTerms : List<WhereTerm>
      {
         /// <summary>
		 /// The dyadic operator joining the terms together.
		 /// </summary>
		 private DyadicOperator dyadic = DyadicOperator.And;

		 /// <summary>
		 /// Initializes a new instance of the <see cref="WhereTerms"/> class.
		 /// </summary>
		 public WhereTerms()
		 {
		 }
		 
		 /// <summary>
		 /// Initializes a new instance of the <see cref="WhereTerms"/> class.
		 /// </summary>
		 /// <param name="dyadicOperator">The dyadic operator.</param>
		 public WhereTerms(string dyadicOperator)
		 {
		 	dyadic = (DyadicOperator)dyadicOperator;
		 }
		 
		 /// <summary>
		 /// Initializes a new instance of the <see cref="WhereTerms"/> class.
		 /// </summary>
		 /// <param name="dyadicOperator">The dyadic operator.</param>
		 public WhereTerms(DyadicOperator dyadicOperator)
		 {
		 	dyadic = dyadicOperator;
		 }

		 /// <summary>
		 /// The inner terms.
		 /// </summary>
		 List<WhereTerms> innerTerms = new List<WhereTerms>();
		 
		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="values">The values.</param>
		 public void Add(string columnName, string op, params object[] values)
		 {
			this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 /// <param name="op">The op.</param>
         /// <param name="values">The values.</param>
		 public void Add(string columnName, ComparisonOperator op, params object[] values)
		 {
			this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> the where term is case sensitive when comparing strings.</param>
         /// <param name="values">The values.</param>
		 public void Add(string columnName, string op, bool caseSensitive, params object[] values)
		 {
			this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> the where term is case sensitive when comparing strings.</param>
         /// <param name="values">The values.</param>
		 public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
		 {
			this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="values">The values.</param>
		 public void Add(IndexedSQLColumns column, string op, params object[] values)
		 {
			this.Add(column, (ComparisonOperator)op, false, values);
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="values">The values.</param>
		 public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
		 {
			this.Add(column, op, false, values);
		 }
		 
		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> the where term is case sensitive when comparing strings.</param>
		 /// <param name="values">The values.</param>
		 public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
		 {
			this.Add(column, (ComparisonOperator)op, caseSensitive, values);
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="op">The op.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> the where term is case sensitive when comparing strings.</param>
		 /// <param name="values">The values.</param>
		 public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
		 {
		    WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
		    term.CaseSensitive = caseSensitive;
		    this.Add(term);
		 }

		 /// <summary>
		 /// Adds another group of where terms.
		 /// </summary>
		 /// <param name="inner">The second group of where terms.</param>
		 public void Add(WhereTerms inner)
		 {
		    this.innerTerms.Add(inner);
		 }
		 
		 /// <summary>
		 /// Searches the columns.
		 /// </summary>
		 /// <param name="criteria">Name of the criteria.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> [case sensitive].</param>
         /// <param name="columns">The columns.</param>
		 public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
		 {
		    WhereTerms group = new WhereTerms(DyadicOperator.Or);
			foreach(IndexedSQLColumns column in columns)
			{
				group.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
			}
			this.Add(group);
		 }
		 
		 /// <summary>
		 /// Searches the columns.
		 /// </summary>
		 /// <param name="criteria">Name of the criteria.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> [case sensitive].</param>
         /// <param name="columns">The columns.</param>
		 public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
		 {
		    WhereTerms group = new WhereTerms(DyadicOperator.Or);
			foreach(string column in columns)
			{
				group.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
			}
			this.Add(group);
		 }

		 /// <summary>
		 /// Searches all columns.
		 /// </summary>
		 /// <param name="criteria">Name of the criteria.</param>
		 /// <param name="caseSensitive">if set to <c>true</c> [case sensitive].</param>
		 public void SearchAllColumns(string criteria, bool caseSensitive)
		 {
			WhereTerms group = new WhereTerms(DyadicOperator.Or);
			foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
			{
				group.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
			} 
			this.Add(group);
		 }
		 
		/// <summary>
		/// Returns as SQL fragment.
		/// </summary>
		/// <returns>String representation of this object.</returns>
		public override string ToString()
		{
			if (this.Count == 0 && innerTerms.Count == 0)
			{
				return string.Empty;
			}
			
		    return string.Format("WHERE (({0}))", CreateClause());
		}
	
		/// <summary>
		/// Returns as SQL fragment without the WHERE.
		/// </summary>
		/// <returns>String representation of this object.</returns>
		public string CreateClause()
		{
		    List<string> terms = new List<string>();
		    foreach (WhereTerm term in this)
		    {
		        terms.Add(term.ToString());
		    }
		
		    foreach (WhereTerms inner in innerTerms)
		    {
		        terms.Add(inner.CreateClause());
		    }
		
		    return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
		}
      
		  /// <summary>
		  /// Adds the parameters to a unified command.
		  /// </summary>
		  /// <param name="command">The command to use.</param>
		  public void BindParameters(Command command)
		  {
			 foreach (WhereTerm term in this)
			 {
			    term.BindParameters(command);
			 }
			 
			 foreach (WhereTerms inner in innerTerms)
			 {
			    inner.BindParameters(command);
			 }
		  }
		  
		  /// <summary>
		  /// Does the data set require a @Now and @NowDate declaration.
		  /// </summary>
		  /// <returns>True if it needs it, else false.</returns>
		  public bool NeedsDateNow()
		  {
			 foreach (WhereTerm term in this)
			 {
			    if (term.NeedsDateNowDeclaration())
			    {
			        return true;
			    }
			 }
			 
			 foreach (WhereTerms inner in innerTerms)
			 {
			    if (inner.NeedsDateNow())
			    {
			        return true;
			    }
			 }
			 
			 return false;
		  }
	  }

      /// <summary>
      /// Encapsulation of a filter term for dynamic queries.
      /// </summary>
	  public class OrderByTerm : Sage.SQL.OrderByTerm
      {
		/// <summary>
		/// Initializes a new instance of the <see cref="OrderByTerm"/> class.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="direction">The direction.</param>
		  public OrderByTerm(string columnName, string direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction){}

		/// <summary>
		/// Initializes a new instance of the <see cref="OrderByTerm"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="direction">The direction.</param>
		  public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction){}

		/// <summary>
		/// Initializes a new instance of the <see cref="OrderByTerm"/> class.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="direction">The direction.</param>
		  public OrderByTerm(string columnName, OrderByDirection direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction){}

		/// <summary>
		/// Initializes a new instance of the <see cref="OrderByTerm"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="direction">The direction.</param>
		  public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction){}
      }

      /// <summary>
      /// Encapsulation of filter terms for dynamic queries.
      /// </summary>
	  public class OrderByTerms : List<OrderByTerm>
      {
		 /// <summary>
		 /// Initializes a new instance of the <see cref="OrderByTerms"/> class.
		 /// </summary>
         public OrderByTerms()
         {
            this.Skip = 0;
            this.Take = int.MaxValue;
            this.TotalRowCount = 0;
         }
      
		 /// <summary>
		 /// Initializes a new instance of the <see cref="OrderByTerms"/> class.
		 /// </summary>
		 /// <param name="skip">The skip.</param>
		 /// <param name="take">The take.</param>
         public OrderByTerms(int skip, int take)
         {
            this.Skip = skip;
            this.Take = take;
         }
      
         /// <summary>
         /// Gets or sets the skip.
         /// </summary>
         /// <value>The skip.</value>
         public int Skip { get; set; }
      
         /// <summary>
         /// Gets or sets the take.
         /// </summary>
         /// <value>The take.</value>
         public int Take { get; protected set; }

		 /// <summary>
		/// Gets or sets the total availible rows after the where clause has been applied.
		/// </summary>
		/// <value>The total row count.</value>
		 public long TotalRowCount { get; set; }

		 /// <summary>
		 /// Adds the specified column Name.
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 public void Add(string columnName)
		 {
		 	this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
		 }

		 /// <summary>
		 /// Adds the specified column Name./
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 /// <param name="direction">The direction.</param>
		 public void Add(string columnName, string direction)
		 {
		 	this.Add(new OrderByTerm(columnName, direction));
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="direction">The direction.</param>
		 public void Add(SQLColumns column, string direction = "ASC")
		 {
			this.Add(new OrderByTerm(column, direction));
		 }

		 /// <summary>
		 /// Adds the specified column Name.
		 /// </summary>
		 /// <param name="columnName">Name of the column.</param>
		 /// <param name="direction">The direction.</param>
		 public void Add(string columnName, OrderByDirection direction)
		 {
		 	this.Add(new OrderByTerm(columnName, direction));
		 }

		 /// <summary>
		 /// Adds the specified column.
		 /// </summary>
		 /// <param name="column">The column.</param>
		 /// <param name="direction">The direction.</param>
		 public void Add(SQLColumns column, OrderByDirection direction)
		 {
			this.Add(new OrderByTerm(column, direction));
		 }

		/// <summary>
		/// Returns as SQL fragment.
		/// </summary>
		/// <returns>String representation of this object.</returns>
		public override string ToString()
		{
		    if (this.Count == 0)
      		{
	      		return string.Empty;
      		}

			string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

			if (this.Skip != 0 || this.Take != int.MaxValue)
			{
				orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
			}

	        return orderBy;
		}
      }

      /// <summary>
      /// Sub table used for joins.
      /// </summary>
	  public class SubTable : Table
      {
		 /// <summary>
		 /// Initializes a new instance of the <see cref="SubTable"/> class.
		 /// </summary>
		 /// <param name="name">The name of the sub table.</param>
		 public SubTable(String name) : base(name)
		 { }
		 
		 /// <summary>
		 /// Performs an implicit conversion from <see cref="System.String" /> to <see cref="PJM_MASTER__SETTINGS_VIEW.SubTable" />.
		 /// </summary>
		 /// <param name="subTableName">Name of the sub table.</param>
		 /// <returns>SubTable created from the string on the right.</returns>
         public static implicit operator PJM_MASTER__SETTINGS_VIEW.SubTable(string subTableName)
		 {
		    return new PJM_MASTER__SETTINGS_VIEW.SubTable(subTableName);
		 }
      }
      #endregion
   }
}

namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Collections;
	using System.Security.Cryptography;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Linq;
	using System.CodeDom.Compiler;
	using Sage.SQL;
	using Sage.ExtensionMethods;
	using Sage.PersistentStorage.Interfaces;
	using Newtonsoft.Json;

	[GeneratedCode("Thoth", "1.0.0.0")]
	public class BLM_MASTER__BL_SETTINGS_VIEW : GuidRecord, IPOCOCommon
	{
		#region Constructor
		public BLM_MASTER__BL_SETTINGS_VIEW()
		{
		}
		#endregion

		#region Properties

		private byte? _Invoice_Journal;
		/// <summary>
		/// Gets/sets Invoice_Journal.
		/// </summary>
		[JsonIgnore]
		public byte? Invoice_Journal
		{
			get
			{
				return _Invoice_Journal;
			}
			set
			{
				_Invoice_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Invoice_Journal.
		/// </summary>
		public byte? InvoiceJournal
		{
			get
			{
				return this.Invoice_Journal;
			}
			set
			{
				this.Invoice_Journal = value;
			}
		}

		private string _Auto_Text;
		/// <summary>
		/// Gets/sets Auto_Text.
		/// </summary>
		[JsonIgnore]
		public string Auto_Text
		{
			get
			{
				return _Auto_Text;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Auto_Text", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Auto_Text.Length cannot be greater than 15.");
				}
				_Auto_Text = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Auto_Text.
		/// </summary>
		public string AutoText
		{
			get
			{
				return this.Auto_Text;
			}
			set
			{
				this.Auto_Text = value;
			}
		}

		private long? _Last_Auto_Number;
		/// <summary>
		/// Gets/sets Last_Auto_Number.
		/// </summary>
		[JsonIgnore]
		public long? Last_Auto_Number
		{
			get
			{
				return _Last_Auto_Number;
			}
			set
			{
				_Last_Auto_Number = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Last_Auto_Number.
		/// </summary>
		public long? LastAutoNumber
		{
			get
			{
				return this.Last_Auto_Number;
			}
			set
			{
				this.Last_Auto_Number = value;
			}
		}

		private string _Accounting_Date_Usage;
		/// <summary>
		/// Gets/sets Accounting_Date_Usage.
		/// </summary>
		[JsonIgnore]
		public string Accounting_Date_Usage
		{
			get
			{
				return _Accounting_Date_Usage;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Accounting_Date_Usage", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Accounting_Date_Usage.Length cannot be greater than 25.");
				}
				_Accounting_Date_Usage = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Accounting_Date_Usage.
		/// </summary>
		public string AccountingDateUsage
		{
			get
			{
				return this.Accounting_Date_Usage;
			}
			set
			{
				this.Accounting_Date_Usage = value;
			}
		}

		private bool? _Allow_Qk_Bl_for_Contract_Jobs;
		/// <summary>
		/// Gets/sets Allow_Qk_Bl_for_Contract_Jobs.
		/// </summary>
		[JsonIgnore]
		public bool? Allow_Qk_Bl_for_Contract_Jobs
		{
			get
			{
				return _Allow_Qk_Bl_for_Contract_Jobs;
			}
			set
			{
				_Allow_Qk_Bl_for_Contract_Jobs = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Allow_Qk_Bl_for_Contract_Jobs.
		/// </summary>
		public bool? AllowQkBlforContractJobs
		{
			get
			{
				return this.Allow_Qk_Bl_for_Contract_Jobs;
			}
			set
			{
				this.Allow_Qk_Bl_for_Contract_Jobs = value;
			}
		}

		private bool? _Use_Cost_Amount_As_Basis;
		/// <summary>
		/// Gets/sets Use_Cost_Amount_As_Basis.
		/// </summary>
		[JsonIgnore]
		public bool? Use_Cost_Amount_As_Basis
		{
			get
			{
				return _Use_Cost_Amount_As_Basis;
			}
			set
			{
				_Use_Cost_Amount_As_Basis = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Use_Cost_Amount_As_Basis.
		/// </summary>
		public bool? UseCostAmountAsBasis
		{
			get
			{
				return this.Use_Cost_Amount_As_Basis;
			}
			set
			{
				this.Use_Cost_Amount_As_Basis = value;
			}
		}

		private string _Invoice_Print_Order;
		/// <summary>
		/// Gets/sets Invoice_Print_Order.
		/// </summary>
		[JsonIgnore]
		public string Invoice_Print_Order
		{
			get
			{
				return _Invoice_Print_Order;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Invoice_Print_Order", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Invoice_Print_Order.Length cannot be greater than 25.");
				}
				_Invoice_Print_Order = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Invoice_Print_Order.
		/// </summary>
		public string InvoicePrintOrder
		{
			get
			{
				return this.Invoice_Print_Order;
			}
			set
			{
				this.Invoice_Print_Order = value;
			}
		}

		private string _Primary_Billing_ID;
		/// <summary>
		/// Gets/sets Primary_Billing_ID.
		/// </summary>
		[JsonIgnore]
		public string Primary_Billing_ID
		{
			get
			{
				return _Primary_Billing_ID;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Primary_Billing_ID", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Primary_Billing_ID.Length cannot be greater than 25.");
				}
				_Primary_Billing_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Primary_Billing_ID.
		/// </summary>
		public string PrimaryBillingID
		{
			get
			{
				return this.Primary_Billing_ID;
			}
			set
			{
				this.Primary_Billing_ID = value;
			}
		}

		private bool? _Final_Print_Pending_Invoice;
		/// <summary>
		/// Gets/sets Final_Print_Pending_Invoice.
		/// </summary>
		[JsonIgnore]
		public bool? Final_Print_Pending_Invoice
		{
			get
			{
				return _Final_Print_Pending_Invoice;
			}
			set
			{
				_Final_Print_Pending_Invoice = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Final_Print_Pending_Invoice.
		/// </summary>
		public bool? FinalPrintPendingInvoice
		{
			get
			{
				return this.Final_Print_Pending_Invoice;
			}
			set
			{
				this.Final_Print_Pending_Invoice = value;
			}
		}

		private bool? _Final_Print_Approved_Invoice;
		/// <summary>
		/// Gets/sets Final_Print_Approved_Invoice.
		/// </summary>
		[JsonIgnore]
		public bool? Final_Print_Approved_Invoice
		{
			get
			{
				return _Final_Print_Approved_Invoice;
			}
			set
			{
				_Final_Print_Approved_Invoice = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Final_Print_Approved_Invoice.
		/// </summary>
		public bool? FinalPrintApprovedInvoice
		{
			get
			{
				return this.Final_Print_Approved_Invoice;
			}
			set
			{
				this.Final_Print_Approved_Invoice = value;
			}
		}

		private bool? _Final_Print_Max_Excd_Invoice;
		/// <summary>
		/// Gets/sets Final_Print_Max_Excd_Invoice.
		/// </summary>
		[JsonIgnore]
		public bool? Final_Print_Max_Excd_Invoice
		{
			get
			{
				return _Final_Print_Max_Excd_Invoice;
			}
			set
			{
				_Final_Print_Max_Excd_Invoice = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Final_Print_Max_Excd_Invoice.
		/// </summary>
		public bool? FinalPrintMaxExcdInvoice
		{
			get
			{
				return this.Final_Print_Max_Excd_Invoice;
			}
			set
			{
				this.Final_Print_Max_Excd_Invoice = value;
			}
		}

		private string _Header_Text_Contract_Source;
		/// <summary>
		/// Gets/sets Header_Text_Contract_Source.
		/// </summary>
		[JsonIgnore]
		public string Header_Text_Contract_Source
		{
			get
			{
				return _Header_Text_Contract_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Header_Text_Contract_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Header_Text_Contract_Source.Length cannot be greater than 25.");
				}
				_Header_Text_Contract_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Header_Text_Contract_Source.
		/// </summary>
		public string HeaderTextContractSource
		{
			get
			{
				return this.Header_Text_Contract_Source;
			}
			set
			{
				this.Header_Text_Contract_Source = value;
			}
		}

		private byte? _Header_Text_Customer_Source;
		/// <summary>
		/// Gets/sets Header_Text_Customer_Source.
		/// </summary>
		[JsonIgnore]
		public byte? Header_Text_Customer_Source
		{
			get
			{
				return _Header_Text_Customer_Source;
			}
			set
			{
				_Header_Text_Customer_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Header_Text_Customer_Source.
		/// </summary>
		public byte? HeaderTextCustomerSource
		{
			get
			{
				return this.Header_Text_Customer_Source;
			}
			set
			{
				this.Header_Text_Customer_Source = value;
			}
		}

		private string _Default_Header_Text;
		/// <summary>
		/// Gets/sets Default_Header_Text.
		/// </summary>
		[JsonIgnore]
		public string Default_Header_Text
		{
			get
			{
				return _Default_Header_Text;
			}
			set
			{
				if (value != null && value.Length > 1005)
				{
					throw new System.ArgumentOutOfRangeException("Default_Header_Text", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Default_Header_Text.Length cannot be greater than 1005.");
				}
				_Default_Header_Text = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Default_Header_Text.
		/// </summary>
		public string DefaultHeaderText
		{
			get
			{
				return this.Default_Header_Text;
			}
			set
			{
				this.Default_Header_Text = value;
			}
		}

		private string _Labor_Text_Source;
		/// <summary>
		/// Gets/sets Labor_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Labor_Text_Source
		{
			get
			{
				return _Labor_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Labor_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Labor_Text_Source.Length cannot be greater than 25.");
				}
				_Labor_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Labor_Text_Source.
		/// </summary>
		public string LaborTextSource
		{
			get
			{
				return this.Labor_Text_Source;
			}
			set
			{
				this.Labor_Text_Source = value;
			}
		}

		private string _Material_Text_Source;
		/// <summary>
		/// Gets/sets Material_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Material_Text_Source
		{
			get
			{
				return _Material_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Material_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Material_Text_Source.Length cannot be greater than 25.");
				}
				_Material_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Material_Text_Source.
		/// </summary>
		public string MaterialTextSource
		{
			get
			{
				return this.Material_Text_Source;
			}
			set
			{
				this.Material_Text_Source = value;
			}
		}

		private string _Equipment_Text_Source;
		/// <summary>
		/// Gets/sets Equipment_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Equipment_Text_Source
		{
			get
			{
				return _Equipment_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Equipment_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Equipment_Text_Source.Length cannot be greater than 25.");
				}
				_Equipment_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Equipment_Text_Source.
		/// </summary>
		public string EquipmentTextSource
		{
			get
			{
				return this.Equipment_Text_Source;
			}
			set
			{
				this.Equipment_Text_Source = value;
			}
		}

		private string _Subcontract_Text_Source;
		/// <summary>
		/// Gets/sets Subcontract_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Subcontract_Text_Source
		{
			get
			{
				return _Subcontract_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Subcontract_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Subcontract_Text_Source.Length cannot be greater than 25.");
				}
				_Subcontract_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Subcontract_Text_Source.
		/// </summary>
		public string SubcontractTextSource
		{
			get
			{
				return this.Subcontract_Text_Source;
			}
			set
			{
				this.Subcontract_Text_Source = value;
			}
		}

		private string _Overhead_Text_Source;
		/// <summary>
		/// Gets/sets Overhead_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Overhead_Text_Source
		{
			get
			{
				return _Overhead_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Overhead_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Overhead_Text_Source.Length cannot be greater than 25.");
				}
				_Overhead_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Overhead_Text_Source.
		/// </summary>
		public string OverheadTextSource
		{
			get
			{
				return this.Overhead_Text_Source;
			}
			set
			{
				this.Overhead_Text_Source = value;
			}
		}

		private string _Other_Text_Source;
		/// <summary>
		/// Gets/sets Other_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Other_Text_Source
		{
			get
			{
				return _Other_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Other_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Other_Text_Source.Length cannot be greater than 25.");
				}
				_Other_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Other_Text_Source.
		/// </summary>
		public string OtherTextSource
		{
			get
			{
				return this.Other_Text_Source;
			}
			set
			{
				this.Other_Text_Source = value;
			}
		}

		private string _Invoice_Total_Text_Source;
		/// <summary>
		/// Gets/sets Invoice_Total_Text_Source.
		/// </summary>
		[JsonIgnore]
		public string Invoice_Total_Text_Source
		{
			get
			{
				return _Invoice_Total_Text_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Invoice_Total_Text_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Invoice_Total_Text_Source.Length cannot be greater than 25.");
				}
				_Invoice_Total_Text_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Invoice_Total_Text_Source.
		/// </summary>
		public string InvoiceTotalTextSource
		{
			get
			{
				return this.Invoice_Total_Text_Source;
			}
			set
			{
				this.Invoice_Total_Text_Source = value;
			}
		}

		private string _Footer_Text_Contract_Source;
		/// <summary>
		/// Gets/sets Footer_Text_Contract_Source.
		/// </summary>
		[JsonIgnore]
		public string Footer_Text_Contract_Source
		{
			get
			{
				return _Footer_Text_Contract_Source;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Footer_Text_Contract_Source", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Footer_Text_Contract_Source.Length cannot be greater than 25.");
				}
				_Footer_Text_Contract_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Footer_Text_Contract_Source.
		/// </summary>
		public string FooterTextContractSource
		{
			get
			{
				return this.Footer_Text_Contract_Source;
			}
			set
			{
				this.Footer_Text_Contract_Source = value;
			}
		}

		private byte? _Footer_Text_Customer_Source;
		/// <summary>
		/// Gets/sets Footer_Text_Customer_Source.
		/// </summary>
		[JsonIgnore]
		public byte? Footer_Text_Customer_Source
		{
			get
			{
				return _Footer_Text_Customer_Source;
			}
			set
			{
				_Footer_Text_Customer_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Footer_Text_Customer_Source.
		/// </summary>
		public byte? FooterTextCustomerSource
		{
			get
			{
				return this.Footer_Text_Customer_Source;
			}
			set
			{
				this.Footer_Text_Customer_Source = value;
			}
		}

		private string _Default_Footer_Text;
		/// <summary>
		/// Gets/sets Default_Footer_Text.
		/// </summary>
		[JsonIgnore]
		public string Default_Footer_Text
		{
			get
			{
				return _Default_Footer_Text;
			}
			set
			{
				if (value != null && value.Length > 1005)
				{
					throw new System.ArgumentOutOfRangeException("Default_Footer_Text", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Default_Footer_Text.Length cannot be greater than 1005.");
				}
				_Default_Footer_Text = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Default_Footer_Text.
		/// </summary>
		public string DefaultFooterText
		{
			get
			{
				return this.Default_Footer_Text;
			}
			set
			{
				this.Default_Footer_Text = value;
			}
		}

		private string _Logo_Location;
		/// <summary>
		/// Gets/sets Logo_Location.
		/// </summary>
		[JsonIgnore]
		public string Logo_Location
		{
			get
			{
				return _Logo_Location;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Logo_Location", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Logo_Location.Length cannot be greater than 260.");
				}
				_Logo_Location = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Logo_Location.
		/// </summary>
		public string LogoLocation
		{
			get
			{
				return this.Logo_Location;
			}
			set
			{
				this.Logo_Location = value;
			}
		}

		private string _Contract_Based_Design;
		/// <summary>
		/// Gets/sets Contract_Based_Design.
		/// </summary>
		[JsonIgnore]
		public string Contract_Based_Design
		{
			get
			{
				return _Contract_Based_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Contract_Based_Design", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Contract_Based_Design.Length cannot be greater than 260.");
				}
				_Contract_Based_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Contract_Based_Design.
		/// </summary>
		public string ContractBasedDesign
		{
			get
			{
				return this.Contract_Based_Design;
			}
			set
			{
				this.Contract_Based_Design = value;
			}
		}

		private string _Gen_Invoice_Design_cost;
		/// <summary>
		/// Gets/sets Gen_Invoice_Design_cost.
		/// </summary>
		[JsonIgnore]
		public string Gen_Invoice_Design_cost
		{
			get
			{
				return _Gen_Invoice_Design_cost;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Gen_Invoice_Design_cost", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Gen_Invoice_Design_cost.Length cannot be greater than 260.");
				}
				_Gen_Invoice_Design_cost = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Gen_Invoice_Design_cost.
		/// </summary>
		public string GenInvoiceDesigncost
		{
			get
			{
				return this.Gen_Invoice_Design_cost;
			}
			set
			{
				this.Gen_Invoice_Design_cost = value;
			}
		}

		private string _Print_Invoice_Design;
		/// <summary>
		/// Gets/sets Print_Invoice_Design.
		/// </summary>
		[JsonIgnore]
		public string Print_Invoice_Design
		{
			get
			{
				return _Print_Invoice_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Print_Invoice_Design", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Print_Invoice_Design.Length cannot be greater than 260.");
				}
				_Print_Invoice_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Print_Invoice_Design.
		/// </summary>
		public string PrintInvoiceDesign
		{
			get
			{
				return this.Print_Invoice_Design;
			}
			set
			{
				this.Print_Invoice_Design = value;
			}
		}

		private string _Post_Invoice_Design;
		/// <summary>
		/// Gets/sets Post_Invoice_Design.
		/// </summary>
		[JsonIgnore]
		public string Post_Invoice_Design
		{
			get
			{
				return _Post_Invoice_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Post_Invoice_Design", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Post_Invoice_Design.Length cannot be greater than 260.");
				}
				_Post_Invoice_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Post_Invoice_Design.
		/// </summary>
		public string PostInvoiceDesign
		{
			get
			{
				return this.Post_Invoice_Design;
			}
			set
			{
				this.Post_Invoice_Design = value;
			}
		}

		private string _Unitbased_Invoice_Form;
		/// <summary>
		/// Gets/sets Unitbased_Invoice_Form.
		/// </summary>
		[JsonIgnore]
		public string Unitbased_Invoice_Form
		{
			get
			{
				return _Unitbased_Invoice_Form;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Unitbased_Invoice_Form", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Unitbased_Invoice_Form.Length cannot be greater than 260.");
				}
				_Unitbased_Invoice_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Unitbased_Invoice_Form.
		/// </summary>
		public string UnitbasedInvoiceForm
		{
			get
			{
				return this.Unitbased_Invoice_Form;
			}
			set
			{
				this.Unitbased_Invoice_Form = value;
			}
		}

		private string _Non_unitbased_Invoice_form;
		/// <summary>
		/// Gets/sets Non_unitbased_Invoice_form.
		/// </summary>
		[JsonIgnore]
		public string Non_unitbased_Invoice_form
		{
			get
			{
				return _Non_unitbased_Invoice_form;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Non_unitbased_Invoice_form", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Non_unitbased_Invoice_form.Length cannot be greater than 260.");
				}
				_Non_unitbased_Invoice_form = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Non_unitbased_Invoice_form.
		/// </summary>
		public string NonunitbasedInvoiceform
		{
			get
			{
				return this.Non_unitbased_Invoice_form;
			}
			set
			{
				this.Non_unitbased_Invoice_form = value;
			}
		}

		private string _Bill_Retainage_Invoice_Form;
		/// <summary>
		/// Gets/sets Bill_Retainage_Invoice_Form.
		/// </summary>
		[JsonIgnore]
		public string Bill_Retainage_Invoice_Form
		{
			get
			{
				return _Bill_Retainage_Invoice_Form;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new System.ArgumentOutOfRangeException("Bill_Retainage_Invoice_Form", "Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW.Bill_Retainage_Invoice_Form.Length cannot be greater than 260.");
				}
				_Bill_Retainage_Invoice_Form = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Bill_Retainage_Invoice_Form.
		/// </summary>
		public string BillRetainageInvoiceForm
		{
			get
			{
				return this.Bill_Retainage_Invoice_Form;
			}
			set
			{
				this.Bill_Retainage_Invoice_Form = value;
			}
		}

		private bool? _Print_Quick_Bill_Journal;
		/// <summary>
		/// Gets/sets Print_Quick_Bill_Journal.
		/// </summary>
		[JsonIgnore]
		public bool? Print_Quick_Bill_Journal
		{
			get
			{
				return _Print_Quick_Bill_Journal;
			}
			set
			{
				_Print_Quick_Bill_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Print_Quick_Bill_Journal.
		/// </summary>
		public bool? PrintQuickBillJournal
		{
			get
			{
				return this.Print_Quick_Bill_Journal;
			}
			set
			{
				this.Print_Quick_Bill_Journal = value;
			}
		}

		private int? _Top_margin;
		/// <summary>
		/// Gets/sets Top_margin.
		/// </summary>
		[JsonIgnore]
		public int? Top_margin
		{
			get
			{
				return _Top_margin;
			}
			set
			{
				_Top_margin = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Top_margin.
		/// </summary>
		public int? Topmargin
		{
			get
			{
				return this.Top_margin;
			}
			set
			{
				this.Top_margin = value;
			}
		}

		private int? _Bottom_margin;
		/// <summary>
		/// Gets/sets Bottom_margin.
		/// </summary>
		[JsonIgnore]
		public int? Bottom_margin
		{
			get
			{
				return _Bottom_margin;
			}
			set
			{
				_Bottom_margin = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Bottom_margin.
		/// </summary>
		public int? Bottommargin
		{
			get
			{
				return this.Bottom_margin;
			}
			set
			{
				this.Bottom_margin = value;
			}
		}

		private int? _Left_margin;
		/// <summary>
		/// Gets/sets Left_margin.
		/// </summary>
		[JsonIgnore]
		public int? Left_margin
		{
			get
			{
				return _Left_margin;
			}
			set
			{
				_Left_margin = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Left_margin.
		/// </summary>
		public int? Leftmargin
		{
			get
			{
				return this.Left_margin;
			}
			set
			{
				this.Left_margin = value;
			}
		}

		private int? _Right_margin;
		/// <summary>
		/// Gets/sets Right_margin.
		/// </summary>
		[JsonIgnore]
		public int? Right_margin
		{
			get
			{
				return _Right_margin;
			}
			set
			{
				_Right_margin = value;
				_Modified = DateTime.UtcNow;
			}
		}
		/// <summary>
		/// Gets/sets Right_margin.
		/// </summary>
		public int? Rightmargin
		{
			get
			{
				return this.Right_margin;
			}
			set
			{
				this.Right_margin = value;
			}
		}

		#endregion
		#region Mobile properties

		private static readonly string[] metaDataTaskPermissions = new string[] { @"Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW¦UnitTest"
			, @"MP > Mobile Projects"
			};
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}

		#endregion

		#region DB Meta data
		public static string[] SQLColumnNames { get; } = new string[] {
			"_Id",
			"_RowVersion",
			"Invoice_Journal",
			"Auto_Text",
			"Last_Auto_Number",
			"Accounting_Date_Usage",
			"Allow_Qk_Bl_for_Contract_Jobs",
			"Use_Cost_Amount_As_Basis",
			"Invoice_Print_Order",
			"Primary_Billing_ID",
			"Final_Print_Pending_Invoice",
			"Final_Print_Approved_Invoice",
			"Final_Print_Max_Excd_Invoice",
			"Header_Text_Contract_Source",
			"Header_Text_Customer_Source",
			"Default_Header_Text",
			"Labor_Text_Source",
			"Material_Text_Source",
			"Equipment_Text_Source",
			"Subcontract_Text_Source",
			"Overhead_Text_Source",
			"Other_Text_Source",
			"Invoice_Total_Text_Source",
			"Footer_Text_Contract_Source",
			"Footer_Text_Customer_Source",
			"Default_Footer_Text",
			"Logo_Location",
			"Contract_Based_Design",
			"Gen_Invoice_Design_cost",
			"Print_Invoice_Design",
			"Post_Invoice_Design",
			"Unitbased_Invoice_Form",
			"Non_unitbased_Invoice_form",
			"Bill_Retainage_Invoice_Form",
			"Print_Quick_Bill_Journal",
			"Top_margin",
			"Bottom_margin",
			"Left_margin",
			"Right_margin"
		};

		#region Primary Key

		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }

			public PrimaryKey(BLM_MASTER__BL_SETTINGS_VIEW item) : base(item) { }

			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(BLM_MASTER__BL_SETTINGS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, BLM_MASTER__BL_SETTINGS_VIEW>
		{
			public System.Nullable<int> TotalCount { get; set; }

			bool _dirty;
			public bool _Dirty
			{
				get
				{
					foreach (BLM_MASTER__BL_SETTINGS_VIEW item in Values)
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

			List<BLM_MASTER__BL_SETTINGS_VIEW> _deleted = new List<BLM_MASTER__BL_SETTINGS_VIEW>();

			public PrimaryKeyContainer()
			{
			}

			public List<BLM_MASTER__BL_SETTINGS_VIEW> ToList()
			{
				return Values.ToList();
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (BLM_MASTER__BL_SETTINGS_VIEW item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PrimaryKey key, BLM_MASTER__BL_SETTINGS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<BLM_MASTER__BL_SETTINGS_VIEW> list = new List<BLM_MASTER__BL_SETTINGS_VIEW>();

			public EnhancedList() { }

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<BLM_MASTER__BL_SETTINGS_VIEW> other)
			{
				list = other;
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW item) { list.Add(item); }

			public void AddRange(IEnumerable<BLM_MASTER__BL_SETTINGS_VIEW> items) { list.AddRange(items); }

			public int BinarySearch(BLM_MASTER__BL_SETTINGS_VIEW item) { return list.BinarySearch(item); }

			public int BinarySearch(BLM_MASTER__BL_SETTINGS_VIEW item, IComparer<BLM_MASTER__BL_SETTINGS_VIEW> comparer) { return list.BinarySearch(item, comparer); }

			public int BinarySearch(int index, int count, BLM_MASTER__BL_SETTINGS_VIEW item, IComparer<BLM_MASTER__BL_SETTINGS_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }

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

			public void Clear() { list.Clear(); }

			public bool Contains(BLM_MASTER__BL_SETTINGS_VIEW item) { return list.Contains(item); }

			public void CopyTo(BLM_MASTER__BL_SETTINGS_VIEW[] array) { list.CopyTo(array); }

			public void CopyTo(BLM_MASTER__BL_SETTINGS_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }

			public void CopyTo(int index, BLM_MASTER__BL_SETTINGS_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }

			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			public bool Exists(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.Exists(match); }

			public BLM_MASTER__BL_SETTINGS_VIEW Find(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.Find(match); }

			public List<BLM_MASTER__BL_SETTINGS_VIEW> FindAll(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindAll(match); }

			public int FindIndex(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindIndex(match); }

			public int FindIndex(int startIndex, Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindIndex(startIndex, match); }

			public int FindIndex(int startIndex, int count, Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindIndex(startIndex, count, match); }

			public BLM_MASTER__BL_SETTINGS_VIEW FindLast(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindLast(match); }

			public int FindLastIndex(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindLastIndex(match); }

			public int FindLastIndex(int startIndex, Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindLastIndex(startIndex, match); }

			public int FindLastIndex(int startIndex, int count, Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }

			public void ForEach(Action<BLM_MASTER__BL_SETTINGS_VIEW> action) { list.ForEach(action); }

			public List<BLM_MASTER__BL_SETTINGS_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }

			public List<BLM_MASTER__BL_SETTINGS_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }

			public int IndexOf(BLM_MASTER__BL_SETTINGS_VIEW item) { return list.IndexOf(item); }

			public int IndexOf(BLM_MASTER__BL_SETTINGS_VIEW item, int index) { return list.IndexOf(item, index); }

			public int IndexOf(BLM_MASTER__BL_SETTINGS_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }

			public void Insert(int index, BLM_MASTER__BL_SETTINGS_VIEW item) { list.Insert(index, item); }

			public void InsertRange(int index, IEnumerable<BLM_MASTER__BL_SETTINGS_VIEW> collection) { list.InsertRange(index, collection); }

			public int LastIndexOf(BLM_MASTER__BL_SETTINGS_VIEW item) { return list.LastIndexOf(item); }

			public int LastIndexOf(BLM_MASTER__BL_SETTINGS_VIEW item, int index) { return list.LastIndexOf(item, index); }

			public int LastIndexOf(BLM_MASTER__BL_SETTINGS_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }

			public bool Remove(BLM_MASTER__BL_SETTINGS_VIEW item) { return list.Remove(item); }

			public int RemoveAll(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.RemoveAll(match); }

			public void RemoveAt(int index) { list.RemoveAt(index); }

			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }

			public void Reverse() { list.Reverse(); }

			public void Reverse(int index, int count) { list.Reverse(index, count); }

			public void Sort() { list.Sort(); }

			public void Sort(Comparison<BLM_MASTER__BL_SETTINGS_VIEW> comparison) { list.Sort(comparison); }

			public void Sort(IComparer<BLM_MASTER__BL_SETTINGS_VIEW> comparer) { list.Sort(comparer); }

			public void Sort(int index, int count, IComparer<BLM_MASTER__BL_SETTINGS_VIEW> comparer) { list.Sort(index, count, comparer); }

			public BLM_MASTER__BL_SETTINGS_VIEW[] ToArray() { return list.ToArray(); }

			public void TrimExcess() { list.TrimExcess(); }

			public bool TrueForAll(Predicate<BLM_MASTER__BL_SETTINGS_VIEW> match) { return list.TrueForAll(match); }

			public static implicit operator List<BLM_MASTER__BL_SETTINGS_VIEW>(EnhancedList eList) { return eList.list; }

			public long TotalRowCount { get; set; }
		}
		#endregion

		#region ColumnInformation class

		public class ColumnInformation
		{
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Invoice_Journal: return Invoice_Journal;
					case SQLColumns.Auto_Text: return Auto_Text;
					case SQLColumns.Last_Auto_Number: return Last_Auto_Number;
					case SQLColumns.Accounting_Date_Usage: return Accounting_Date_Usage;
					case SQLColumns.Allow_Qk_Bl_for_Contract_Jobs: return Allow_Qk_Bl_for_Contract_Jobs;
					case SQLColumns.Use_Cost_Amount_As_Basis: return Use_Cost_Amount_As_Basis;
					case SQLColumns.Invoice_Print_Order: return Invoice_Print_Order;
					case SQLColumns.Primary_Billing_ID: return Primary_Billing_ID;
					case SQLColumns.Final_Print_Pending_Invoice: return Final_Print_Pending_Invoice;
					case SQLColumns.Final_Print_Approved_Invoice: return Final_Print_Approved_Invoice;
					case SQLColumns.Final_Print_Max_Excd_Invoice: return Final_Print_Max_Excd_Invoice;
					case SQLColumns.Header_Text_Contract_Source: return Header_Text_Contract_Source;
					case SQLColumns.Header_Text_Customer_Source: return Header_Text_Customer_Source;
					case SQLColumns.Default_Header_Text: return Default_Header_Text;
					case SQLColumns.Labor_Text_Source: return Labor_Text_Source;
					case SQLColumns.Material_Text_Source: return Material_Text_Source;
					case SQLColumns.Equipment_Text_Source: return Equipment_Text_Source;
					case SQLColumns.Subcontract_Text_Source: return Subcontract_Text_Source;
					case SQLColumns.Overhead_Text_Source: return Overhead_Text_Source;
					case SQLColumns.Other_Text_Source: return Other_Text_Source;
					case SQLColumns.Invoice_Total_Text_Source: return Invoice_Total_Text_Source;
					case SQLColumns.Footer_Text_Contract_Source: return Footer_Text_Contract_Source;
					case SQLColumns.Footer_Text_Customer_Source: return Footer_Text_Customer_Source;
					case SQLColumns.Default_Footer_Text: return Default_Footer_Text;
					case SQLColumns.Logo_Location: return Logo_Location;
					case SQLColumns.Contract_Based_Design: return Contract_Based_Design;
					case SQLColumns.Gen_Invoice_Design_cost: return Gen_Invoice_Design_cost;
					case SQLColumns.Print_Invoice_Design: return Print_Invoice_Design;
					case SQLColumns.Post_Invoice_Design: return Post_Invoice_Design;
					case SQLColumns.Unitbased_Invoice_Form: return Unitbased_Invoice_Form;
					case SQLColumns.Non_unitbased_Invoice_form: return Non_unitbased_Invoice_form;
					case SQLColumns.Bill_Retainage_Invoice_Form: return Bill_Retainage_Invoice_Form;
					case SQLColumns.Print_Quick_Bill_Journal: return Print_Quick_Bill_Journal;
					case SQLColumns.Top_margin: return Top_margin;
					case SQLColumns.Bottom_margin: return Bottom_margin;
					case SQLColumns.Left_margin: return Left_margin;
					case SQLColumns.Right_margin: return Right_margin;
					default: throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);
			public static readonly Sage.SQL.Column Invoice_Journal = new Sage.SQL.Column("Invoice_Journal", Sage.SQL.Datatype.TinyInt, true);
			public static readonly Sage.SQL.Column Auto_Text = new Sage.SQL.Column("Auto_Text", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Last_Auto_Number = new Sage.SQL.Column("Last_Auto_Number", Sage.SQL.Datatype.Bigint, true);
			public static readonly Sage.SQL.Column Accounting_Date_Usage = new Sage.SQL.Column("Accounting_Date_Usage", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Allow_Qk_Bl_for_Contract_Jobs = new Sage.SQL.Column("Allow_Qk_Bl_for_Contract_Jobs", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Use_Cost_Amount_As_Basis = new Sage.SQL.Column("Use_Cost_Amount_As_Basis", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Invoice_Print_Order = new Sage.SQL.Column("Invoice_Print_Order", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Primary_Billing_ID = new Sage.SQL.Column("Primary_Billing_ID", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Final_Print_Pending_Invoice = new Sage.SQL.Column("Final_Print_Pending_Invoice", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Final_Print_Approved_Invoice = new Sage.SQL.Column("Final_Print_Approved_Invoice", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Final_Print_Max_Excd_Invoice = new Sage.SQL.Column("Final_Print_Max_Excd_Invoice", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Header_Text_Contract_Source = new Sage.SQL.Column("Header_Text_Contract_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Header_Text_Customer_Source = new Sage.SQL.Column("Header_Text_Customer_Source", Sage.SQL.Datatype.TinyInt, true);
			public static readonly Sage.SQL.Column Default_Header_Text = new Sage.SQL.Column("Default_Header_Text", Sage.SQL.Datatype.NVarchar, true, 0, 1005);
			public static readonly Sage.SQL.Column Labor_Text_Source = new Sage.SQL.Column("Labor_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Material_Text_Source = new Sage.SQL.Column("Material_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Equipment_Text_Source = new Sage.SQL.Column("Equipment_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Subcontract_Text_Source = new Sage.SQL.Column("Subcontract_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Overhead_Text_Source = new Sage.SQL.Column("Overhead_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Other_Text_Source = new Sage.SQL.Column("Other_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Invoice_Total_Text_Source = new Sage.SQL.Column("Invoice_Total_Text_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Footer_Text_Contract_Source = new Sage.SQL.Column("Footer_Text_Contract_Source", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column Footer_Text_Customer_Source = new Sage.SQL.Column("Footer_Text_Customer_Source", Sage.SQL.Datatype.TinyInt, true);
			public static readonly Sage.SQL.Column Default_Footer_Text = new Sage.SQL.Column("Default_Footer_Text", Sage.SQL.Datatype.NVarchar, true, 0, 1005);
			public static readonly Sage.SQL.Column Logo_Location = new Sage.SQL.Column("Logo_Location", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Contract_Based_Design = new Sage.SQL.Column("Contract_Based_Design", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Gen_Invoice_Design_cost = new Sage.SQL.Column("Gen_Invoice_Design_cost", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Print_Invoice_Design = new Sage.SQL.Column("Print_Invoice_Design", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Post_Invoice_Design = new Sage.SQL.Column("Post_Invoice_Design", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Unitbased_Invoice_Form = new Sage.SQL.Column("Unitbased_Invoice_Form", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Non_unitbased_Invoice_form = new Sage.SQL.Column("Non_unitbased_Invoice_form", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Bill_Retainage_Invoice_Form = new Sage.SQL.Column("Bill_Retainage_Invoice_Form", Sage.SQL.Datatype.NVarchar, true, 0, 260);
			public static readonly Sage.SQL.Column Print_Quick_Bill_Journal = new Sage.SQL.Column("Print_Quick_Bill_Journal", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Top_margin = new Sage.SQL.Column("Top_margin", Sage.SQL.Datatype.Int, true);
			public static readonly Sage.SQL.Column Bottom_margin = new Sage.SQL.Column("Bottom_margin", Sage.SQL.Datatype.Int, true);
			public static readonly Sage.SQL.Column Left_margin = new Sage.SQL.Column("Left_margin", Sage.SQL.Datatype.Int, true);
			public static readonly Sage.SQL.Column Right_margin = new Sage.SQL.Column("Right_margin", Sage.SQL.Datatype.Int, true);
		}
		#endregion

		#region WhereTerm class
		public enum IndexedSQLColumns
		{
			_Id
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Invoice_Journal,
			Auto_Text,
			Last_Auto_Number,
			Accounting_Date_Usage,
			Allow_Qk_Bl_for_Contract_Jobs,
			Use_Cost_Amount_As_Basis,
			Invoice_Print_Order,
			Primary_Billing_ID,
			Final_Print_Pending_Invoice,
			Final_Print_Approved_Invoice,
			Final_Print_Max_Excd_Invoice,
			Header_Text_Contract_Source,
			Header_Text_Customer_Source,
			Default_Header_Text,
			Labor_Text_Source,
			Material_Text_Source,
			Equipment_Text_Source,
			Subcontract_Text_Source,
			Overhead_Text_Source,
			Other_Text_Source,
			Invoice_Total_Text_Source,
			Footer_Text_Contract_Source,
			Footer_Text_Customer_Source,
			Default_Footer_Text,
			Logo_Location,
			Contract_Based_Design,
			Gen_Invoice_Design_cost,
			Print_Invoice_Design,
			Post_Invoice_Design,
			Unitbased_Invoice_Form,
			Non_unitbased_Invoice_form,
			Bill_Retainage_Invoice_Form,
			Print_Quick_Bill_Journal,
			Top_margin,
			Bottom_margin,
			Left_margin,
			Right_margin
		}

		static private object[] CastColumn(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column, object[] values)
		{
			List<object> castedValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				castedValues.Add(value);
			}
			return castedValues.ToArray();
		}

		static private object[] CastColumn(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns column, object[] values)
		{
			List<object> castedValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns._Id: castedValues.Add(Guid.Parse(value.ToString())); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Invoice_Journal: castedValues.Add(System.Convert.ToByte(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Auto_Text: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Last_Auto_Number: castedValues.Add(System.Convert.ToInt64(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Accounting_Date_Usage: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Allow_Qk_Bl_for_Contract_Jobs: castedValues.Add(System.Convert.ToBoolean(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Use_Cost_Amount_As_Basis: castedValues.Add(System.Convert.ToBoolean(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Invoice_Print_Order: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Primary_Billing_ID: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Final_Print_Pending_Invoice: castedValues.Add(System.Convert.ToBoolean(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Final_Print_Approved_Invoice: castedValues.Add(System.Convert.ToBoolean(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Final_Print_Max_Excd_Invoice: castedValues.Add(System.Convert.ToBoolean(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Header_Text_Contract_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Header_Text_Customer_Source: castedValues.Add(System.Convert.ToByte(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Default_Header_Text: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Labor_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Material_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Equipment_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Subcontract_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Overhead_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Other_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Invoice_Total_Text_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Footer_Text_Contract_Source: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Footer_Text_Customer_Source: castedValues.Add(System.Convert.ToByte(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Default_Footer_Text: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Logo_Location: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Contract_Based_Design: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Gen_Invoice_Design_cost: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Print_Invoice_Design: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Post_Invoice_Design: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Unitbased_Invoice_Form: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Non_unitbased_Invoice_form: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Bill_Retainage_Invoice_Form: castedValues.Add(System.Convert.ToString(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Print_Quick_Bill_Journal: castedValues.Add(System.Convert.ToBoolean(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Top_margin: castedValues.Add(System.Convert.ToInt32(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Bottom_margin: castedValues.Add(System.Convert.ToInt32(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Left_margin: castedValues.Add(System.Convert.ToInt32(value)); break;
					case BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns.Right_margin: castedValues.Add(System.Convert.ToInt32(value)); break;
					default: castedValues.Add(value); break;
				}
			}
			return castedValues.ToArray();
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), column).ToString(), op, CastColumn(((BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), column)), values))
			{
			}
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), column).ToString(), op, CastColumn(((BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), column)), values))
			{
			}
			public WhereTerm(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{
			}
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}
		#endregion

		#region WhereTerms class

		public class WhereTerms : List<WhereTerm>
		{
			Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms()
			{
			}

			public WhereTerms(string dyadicOperator)
			{
				dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				Add((BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(BLM_MASTER__BL_SETTINGS_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns[] columns)
			{
				BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner = new BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column in columns)
				{
					inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner = new BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
				{
					inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(inner);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
					BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner = new BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);
					foreach (BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column in Enum.GetValues(typeof(BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns)))
					{
						inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
					}
					Add(inner);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
					return string.Empty;

				return $"WHERE (({CreateClause()}))";
			}

			public string CreateClause()
			{
				List<string> clauses = new List<string>();
				foreach (WhereTerm term in this)
				{
					clauses.Add(term.ToString());
				}
				foreach (BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner in innerTerms)
				{
					clauses.Add(inner.CreateClause());
				}
				return $"(({string.Join($") {dyadic} (", clauses)}))";
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				foreach (BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner in innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms inner in innerTerms)
				{
					if (inner.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}

		#endregion
		
		#region OrderByTerm class

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns column, string direction) : base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns), columnName).ToString(), direction)
			{
			}
			
			public OrderByTerm(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction)
			{
			}
		}

		#endregion

		#region OrderByTerms class

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }

			public int Take { get; protected set; }

			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}
			
			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns column, string direction = "ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}
			
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				else
				{
					string ret = $"ORDER BY {string.Join<OrderByTerm>(", ", ToArray())}";
					if (Skip != 0 || Take != int.MaxValue)
					{
						ret += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
					}
					return ret;
				}
			}
		}

		#endregion

		#region SubTable class

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		#endregion

		#region SELECT
		#region SelectHeader
		/// <summary>
		///	Selects the BLM_MASTER__BL_SETTINGS_VIEW's header record
		///	</summary>
		public static BLM_MASTER__BL_SETTINGS_VIEW SelectHeader(Sage.SQL.Transaction transaction)
		{
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", 0);
				cmd.SetParameter("_Take", 1);
				using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows && reader.Read())
					{
						BLM_MASTER__BL_SETTINGS_VIEW result = new BLM_MASTER__BL_SETTINGS_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}
		#endregion
		#region Select
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer results = new PrimaryKeyContainer();
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, results);
					}
				}
			}
			results._Dirty = false;
			return results;
		}

		public static List<BLM_MASTER__BL_SETTINGS_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = 2147483647)
		{
			List<BLM_MASTER__BL_SETTINGS_VIEW> results = new List<BLM_MASTER__BL_SETTINGS_VIEW>();
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, results);
					}
				}
			}
			return results;
		}
		#endregion
		#region SelectOne_By_Id
		/// <summary>
		///	Selects single BLM_MASTER__BL_SETTINGS_VIEW record by Id.  Note, returns null if no object has the specified primary key.
		///	</summary>
		public static BLM_MASTER__BL_SETTINGS_VIEW SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_SETTINGS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						BLM_MASTER__BL_SETTINGS_VIEW result = new BLM_MASTER__BL_SETTINGS_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}
		#endregion
		#region Select_WhereCriteriaOrderBy
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer results = new PrimaryKeyContainer();
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new OrderByTerms();
					orderBy.Add("_Id");
				}

				bool needsCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(cmd);

				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					// only declare date/time now if a term uses it...
					dateNow = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string selectCount = string.Empty;
				if (needsCount)
				{
					selectCount = $"SELECT COUNT_BIG(*) FROM [dbo].[BLM_MASTER__BL_SETTINGS_VIEW] {whereTerms};";
				}

				string sql = $@"{dateNow}
{selectCount}
DECLARE @_Ids [dbo].[BLM_MASTER__BL_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[BLM_MASTER__BL_SETTINGS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[BLM_MASTER__BL_SETTINGS_VIEW¦B¦_Ids] @_Ids;";

				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Sage.SQL.Reader reader = cmd.ExecuteQuery(sql))
				{
					if (needsCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, results);
						}
						return results;
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, results);
						}
						orderBy.TotalRowCount = results.Count;
						return results;
					}
				}
			}
		}

		public static List<BLM_MASTER__BL_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<BLM_MASTER__BL_SETTINGS_VIEW> results = new List<BLM_MASTER__BL_SETTINGS_VIEW>();
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new OrderByTerms();
					orderBy.Add("_Id");
				}

				bool needsCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(cmd);

				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					// only declare date/time now if a term uses it...
					dateNow = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string selectCount = string.Empty;
				if (needsCount)
				{
					selectCount = $"SELECT COUNT_BIG(*) FROM [dbo].[BLM_MASTER__BL_SETTINGS_VIEW] {whereTerms};";
				}

				string sql = $@"{dateNow}
{selectCount}
DECLARE @_Ids [dbo].[BLM_MASTER__BL_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[BLM_MASTER__BL_SETTINGS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[BLM_MASTER__BL_SETTINGS_VIEW¦B¦_Ids] @_Ids;";

				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Sage.SQL.Reader reader = cmd.ExecuteQuery(sql))
				{
					if (needsCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, results);
						}
						return results;
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, results);
						}
						orderBy.TotalRowCount = results.Count;
						return results;
					}
				}
			}
		}
		#endregion
		#region SelectEnhancedList_WhereCriteriaOrderBy
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms whereTerms, BLM_MASTER__BL_SETTINGS_VIEW.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new BLM_MASTER__BL_SETTINGS_VIEW.OrderByTerms();
				orderBy.Add(BLM_MASTER__BL_SETTINGS_VIEW.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}
		#endregion
		#region GridSearch
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms whereTerms, BLM_MASTER__BL_SETTINGS_VIEW.OrderByTerms orderBy, List<BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex criteriaParser = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
			List<string> searchTerms = criteriaParser.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms searchTermGroups = new BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);

			foreach (BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns column in searchColumns)
			{
				BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms andTerms = new BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);

				foreach (string searchTerm in searchTerms.Where(x => !String.IsNullOrEmpty(x)))
				{
					andTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, searchTerm);
				}
				searchTermGroups.Add(andTerms);
			}
			BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms finalSearchTerm = new BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				finalSearchTerm.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && searchTerms.Any(x => !String.IsNullOrEmpty(x)))
			{
				finalSearchTerm.Add(searchTermGroups);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalSearchTerm, orderBy);
		}
		#endregion
		#region Count_WhereTerms
		public static Int64 SelectCount_WithCriteria(Sage.SQL.Transaction transaction, BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms whereTerms)
		{
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(cmd);

				string sql = $"SELECT COUNT_BIG(*) FROM [dbo].[BLM_MASTER__BL_SETTINGS_VIEW] {whereTerms};";
				if (whereTerms.NeedsDateNow())
				{
					sql = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (Int64)cmd.ExecuteScalar(sql);
			}
		}
		#endregion
		#region RowExists
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, BLM_MASTER__BL_SETTINGS_VIEW.WhereTerms whereTerms)
		{
			using (Sage.SQL.Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(cmd);

				string sql = $"IF (EXISTS(SELECT * FROM [dbo].[BLM_MASTER__BL_SETTINGS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
				{
					sql = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)cmd.ExecuteScalar(sql);
			}
		}
		#endregion

		#region MobilePropertyName to SQLColumnName mappings
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				case "InvoiceJournal": return "Invoice_Journal";
				case "AutoText": return "Auto_Text";
				case "LastAutoNumber": return "Last_Auto_Number";
				case "AccountingDateUsage": return "Accounting_Date_Usage";
				case "AllowQkBlforContractJobs": return "Allow_Qk_Bl_for_Contract_Jobs";
				case "UseCostAmountAsBasis": return "Use_Cost_Amount_As_Basis";
				case "InvoicePrintOrder": return "Invoice_Print_Order";
				case "PrimaryBillingID": return "Primary_Billing_ID";
				case "FinalPrintPendingInvoice": return "Final_Print_Pending_Invoice";
				case "FinalPrintApprovedInvoice": return "Final_Print_Approved_Invoice";
				case "FinalPrintMaxExcdInvoice": return "Final_Print_Max_Excd_Invoice";
				case "HeaderTextContractSource": return "Header_Text_Contract_Source";
				case "HeaderTextCustomerSource": return "Header_Text_Customer_Source";
				case "DefaultHeaderText": return "Default_Header_Text";
				case "LaborTextSource": return "Labor_Text_Source";
				case "MaterialTextSource": return "Material_Text_Source";
				case "EquipmentTextSource": return "Equipment_Text_Source";
				case "SubcontractTextSource": return "Subcontract_Text_Source";
				case "OverheadTextSource": return "Overhead_Text_Source";
				case "OtherTextSource": return "Other_Text_Source";
				case "InvoiceTotalTextSource": return "Invoice_Total_Text_Source";
				case "FooterTextContractSource": return "Footer_Text_Contract_Source";
				case "FooterTextCustomerSource": return "Footer_Text_Customer_Source";
				case "DefaultFooterText": return "Default_Footer_Text";
				case "LogoLocation": return "Logo_Location";
				case "ContractBasedDesign": return "Contract_Based_Design";
				case "GenInvoiceDesigncost": return "Gen_Invoice_Design_cost";
				case "PrintInvoiceDesign": return "Print_Invoice_Design";
				case "PostInvoiceDesign": return "Post_Invoice_Design";
				case "UnitbasedInvoiceForm": return "Unitbased_Invoice_Form";
				case "NonunitbasedInvoiceform": return "Non_unitbased_Invoice_form";
				case "BillRetainageInvoiceForm": return "Bill_Retainage_Invoice_Form";
				case "PrintQuickBillJournal": return "Print_Quick_Bill_Journal";
				case "Topmargin": return "Top_margin";
				case "Bottommargin": return "Bottom_margin";
				case "Leftmargin": return "Left_margin";
				case "Rightmargin": return "Right_margin";
			}
			return mobilePropertyName;
		}

		#region IsPropertyIndexedInSQL

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
			}
			return false;
		}
		#endregion		
		#endregion
		#endregion
		#endregion

		#region Read from Reader and Populate Model
		public static void Read(Sage.SQL.Reader reader, BLM_MASTER__BL_SETTINGS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
			{
				item.Invoice_Journal = reader.GetByte(columnIndex);
			}
			else
			{
				item.Invoice_Journal = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Auto_Text = reader.GetString(columnIndex);
			}
			else
			{
				item.Auto_Text = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Last_Auto_Number = reader.GetInt64(columnIndex);
			}
			else
			{
				item.Last_Auto_Number = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Accounting_Date_Usage = reader.GetString(columnIndex);
			}
			else
			{
				item.Accounting_Date_Usage = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Allow_Qk_Bl_for_Contract_Jobs = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Allow_Qk_Bl_for_Contract_Jobs = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Use_Cost_Amount_As_Basis = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Use_Cost_Amount_As_Basis = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Invoice_Print_Order = reader.GetString(columnIndex);
			}
			else
			{
				item.Invoice_Print_Order = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Primary_Billing_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Primary_Billing_ID = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Final_Print_Pending_Invoice = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Final_Print_Pending_Invoice = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Final_Print_Approved_Invoice = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Final_Print_Approved_Invoice = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Final_Print_Max_Excd_Invoice = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Final_Print_Max_Excd_Invoice = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Header_Text_Contract_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Header_Text_Contract_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Header_Text_Customer_Source = reader.GetByte(columnIndex);
			}
			else
			{
				item.Header_Text_Customer_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Default_Header_Text = reader.GetString(columnIndex);
			}
			else
			{
				item.Default_Header_Text = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Labor_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Labor_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Material_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Material_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Equipment_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Equipment_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Subcontract_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Subcontract_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Overhead_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Overhead_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Other_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Other_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Invoice_Total_Text_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Invoice_Total_Text_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Footer_Text_Contract_Source = reader.GetString(columnIndex);
			}
			else
			{
				item.Footer_Text_Contract_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Footer_Text_Customer_Source = reader.GetByte(columnIndex);
			}
			else
			{
				item.Footer_Text_Customer_Source = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Default_Footer_Text = reader.GetString(columnIndex);
			}
			else
			{
				item.Default_Footer_Text = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Logo_Location = reader.GetString(columnIndex);
			}
			else
			{
				item.Logo_Location = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contract_Based_Design = reader.GetString(columnIndex);
			}
			else
			{
				item.Contract_Based_Design = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Gen_Invoice_Design_cost = reader.GetString(columnIndex);
			}
			else
			{
				item.Gen_Invoice_Design_cost = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Print_Invoice_Design = reader.GetString(columnIndex);
			}
			else
			{
				item.Print_Invoice_Design = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Post_Invoice_Design = reader.GetString(columnIndex);
			}
			else
			{
				item.Post_Invoice_Design = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Unitbased_Invoice_Form = reader.GetString(columnIndex);
			}
			else
			{
				item.Unitbased_Invoice_Form = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Non_unitbased_Invoice_form = reader.GetString(columnIndex);
			}
			else
			{
				item.Non_unitbased_Invoice_form = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Bill_Retainage_Invoice_Form = reader.GetString(columnIndex);
			}
			else
			{
				item.Bill_Retainage_Invoice_Form = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Print_Quick_Bill_Journal = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Print_Quick_Bill_Journal = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Top_margin = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Top_margin = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Bottom_margin = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Bottom_margin = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Left_margin = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Left_margin = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Right_margin = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Right_margin = null;
			}
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, BLM_MASTER__BL_SETTINGS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				BLM_MASTER__BL_SETTINGS_VIEW item = new BLM_MASTER__BL_SETTINGS_VIEW();
				// Need to set database AFTER constructing object, but BEFORE calling Read.
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<BLM_MASTER__BL_SETTINGS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				BLM_MASTER__BL_SETTINGS_VIEW item = new BLM_MASTER__BL_SETTINGS_VIEW();
				// Need to set database AFTER constructing object, but BEFORE calling Read.
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion
	}
}

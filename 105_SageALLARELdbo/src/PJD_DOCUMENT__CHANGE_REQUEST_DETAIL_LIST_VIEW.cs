using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Sage.Threading.Tasks;
using Sage.SQL;
using System.Text.RegularExpressions;
using System.Collections;
using Sage.ExtensionMethods;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
	{
		static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦UnitTest", "MP > Mobile Projects", "MP > Change Requests" };


		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Change_Request_Detail_Index", "Change_Request_Index", "ChangeRequestStatus", "ChangeRequestDescription", "Change_Order_Index", "ChangeOrderNumber", "Commitment", "Job", "Job_Index", "Extra", "Cost_Code", "Category", "Description", "Total_Price", "Total_Cost", "Unit_Price", "Price", "Unit_Cost", "Cost", "Vendor_Price", "Received_From_Vendor_On", "Vendor", "VendorName", "Commitment_CO_Index", "Commitment_CO_Detail_Index", "Commitment_CO_Index_CAST", "Change_Request_Detail_Index_CAST", "Status", "Change_Request_Date", "Sequence", "Contract", "Contract_Item", "Change_Request_Number", "Row_ID", "Row_Version" };
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }


        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW() : base() { }

		private decimal? _Change_Request_Detail_Index;
		private decimal? _Change_Request_Index;
		private string _ChangeRequestStatus;
		private string _ChangeRequestDescription;
		private decimal? _Change_Order_Index;
		private string _ChangeOrderNumber;
		private string _Commitment;
		private string _Job;
		private decimal? _Job_Index;
		private string _Extra;
		private string _Cost_Code;
		private string _Category;
		private string _Description;
		private decimal? _Total_Price;
		private decimal? _Total_Cost;
		private decimal? _Unit_Price;
		private decimal? _Price;
		private decimal? _Unit_Cost;
		private decimal? _Cost;
		private decimal? _Vendor_Price;
		private DateTime? _Received_From_Vendor_On;
		private string _Vendor;
		private string _VendorName;
		private decimal? _Commitment_CO_Index;
		private decimal? _Commitment_CO_Detail_Index;
		private int? _Commitment_CO_Index_CAST;
		private int? _Change_Request_Detail_Index_CAST;
		private string _Status;
		private DateTime? _Change_Request_Date;
		private decimal? _Sequence;
		private string _Contract;
		private string _Contract_Item;
		private string _Change_Request_Number;
		private string _Row_ID;
		private string _Row_Version;

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "ChangeRequestDetailIndex")
			{
				return "Change_Request_Detail_Index";
			}
			if (mobilePropertyName == "ChangeRequestIndex")
			{
				return "Change_Request_Index";
			}
			if (mobilePropertyName == "ChangeOrderIndex")
			{
				return "Change_Order_Index";
			}
			if (mobilePropertyName == "JobIndex")
			{
				return "Job_Index";
			}
			if (mobilePropertyName == "CostCode")
			{
				return "Cost_Code";
			}
			if (mobilePropertyName == "TotalPrice")
			{
				return "Total_Price";
			}
			if (mobilePropertyName == "TotalCost")
			{
				return "Total_Cost";
			}
			if (mobilePropertyName == "UnitPrice")
			{
				return "Unit_Price";
			}
			if (mobilePropertyName == "UnitCost")
			{
				return "Unit_Cost";
			}
			if (mobilePropertyName == "VendorPrice")
			{
				return "Vendor_Price";
			}
			if (mobilePropertyName == "ReceivedFromVendorOn")
			{
				return "Received_From_Vendor_On";
			}
			if (mobilePropertyName == "VendowName")
			{
				return "VendorName";
			}
			if (mobilePropertyName == "CommitmentCOIndex")
			{
				return "Commitment_CO_Index";
			}
			if (mobilePropertyName == "CommitmentCODetailIndex")
			{
				return "Commitment_CO_Detail_Index";
			}
			if (mobilePropertyName == "CommitmentCOIndexCAST")
			{
				return "Commitment_CO_Index_CAST";
			}
			if (mobilePropertyName == "ChangeRequestDate")
			{
				return "Change_Request_Date";
			}
			if (mobilePropertyName == "ContractItem")
			{
				return "Contract_Item";
			}
			if (mobilePropertyName == "ChangeRequestNumber")
			{
				return "Change_Request_Number";
			}
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string text = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (text == "Row_ID")
			{
				return true;
			}
			if (text == "Change_Request_Detail_Index")
			{
				return true;
			}
			if (text == "Change_Request_Index")
			{
				return true;
			}
			if (text == "Change_Order_Index")
			{
				return true;
			}
			if (text == "ChangeRequestStatus")
			{
				return true;
			}
			if (text == "ChangeRequestDescription")
			{
				return true;
			}
			if (text == "ChangeOrderNumber")
			{
				return true;
			}
			if (text == "Commitment")
			{
				return true;
			}
			if (text == "Job")
			{
				return true;
			}
			if (text == "Job_Index")
			{
				return true;
			}
			if (text == "Extra")
			{
				return true;
			}
			if (text == "Cost_Code")
			{
				return true;
			}
			if (text == "Category")
			{
				return true;
			}
			if (text == "Description")
			{
				return true;
			}
			if (text == "Total_Price")
			{
				return true;
			}
			if (text == "Total_Cost")
			{
				return true;
			}
			if (text == "Unit_Price")
			{
				return true;
			}
			if (text == "Price")
			{
				return true;
			}
			if (text == "Unit_Cost")
			{
				return true;
			}
			if (text == "Cost")
			{
				return true;
			}
			if (text == "Vendor_Price")
			{
				return true;
			}
			if (text == "Vendor")
			{
				return true;
			}
			if (text == "VendorName")
			{
				return true;
			}
			if (text == "Commitment_CO_Index")
			{
				return true;
			}
			if (text == "Commitment_CO_Detail_Index")
			{
				return true;
			}
			if (text == "Commitment_CO_Index_CAST")
			{
				return true;
			}
			if (text == "Change_Request_Detail_Index_CAST")
			{
				return true;
			}
			if (text == "Status")
			{
				return true;
			}
			if (text == "Change_Request_Date")
			{
				return true;
			}
			if (text == "Sequence")
			{
				return true;
			}
			if (text == "Contract")
			{
				return true;
			}
			if (text == "Contract_Item")
			{
				return true;
			}
			if (text == "Change_Request_Number")
			{
				return true;
			}
			return false;
		}

    
        #region Public Properties
		[JsonIgnore]
		public decimal? Change_Request_Detail_Index
		{
			get { return _Change_Request_Detail_Index; }
			set
			{
				_Change_Request_Detail_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? ChangeRequestDetailIndex
		{
			get
			{
				return Change_Request_Detail_Index;
			}
			set
			{
				Change_Request_Detail_Index = value;
			}
		}

		[JsonIgnore]
		public decimal? Change_Request_Index
		{
			get { return _Change_Request_Index; }
			set
			{
				_Change_Request_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? ChangeRequestIndex
		{
			get
			{
				return Change_Request_Index;
			}
			set
			{
				Change_Request_Index = value;
			}
		}

		public string ChangeRequestStatus
		{
			get { return _ChangeRequestStatus; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("ChangeRequestStatus", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.ChangeRequestStatus.Length cannot be greater than 25.");
				}
				_ChangeRequestStatus = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string ChangeRequestDescription
		{
			get { return _ChangeRequestDescription; }
			set
			{
				if (value != null && value.Length > 105)
				{
					throw new ArgumentOutOfRangeException("ChangeRequestDescription", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.ChangeRequestDescription.Length cannot be greater than 105.");
				}
				_ChangeRequestDescription = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public decimal? Change_Order_Index
		{
			get { return _Change_Order_Index; }
			set
			{
				_Change_Order_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? ChangeOrderIndex
		{
			get
			{
				return Change_Order_Index;
			}
			set
			{
				Change_Order_Index = value;
			}
		}

		public string ChangeOrderNumber
		{
			get { return _ChangeOrderNumber; }
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new ArgumentOutOfRangeException("ChangeOrderNumber", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.ChangeOrderNumber.Length cannot be greater than 17.");
				}
				_ChangeOrderNumber = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Commitment
		{
			get { return _Commitment; }
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new ArgumentOutOfRangeException("Commitment", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Commitment.Length cannot be greater than 17.");
				}
				_Commitment = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Job
		{
			get { return _Job; }
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Job.Length cannot be greater than 15.");
				}
				_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public decimal? Job_Index
		{
			get { return _Job_Index; }
			set
			{
				_Job_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? JobIndex
		{
			get
			{
				return Job_Index;
			}
			set
			{
				Job_Index = value;
			}
		}

		public string Extra
		{
			get { return _Extra; }
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Extra.Length cannot be greater than 15.");
				}
				_Extra = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string Cost_Code
		{
			get { return _Cost_Code; }
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Cost_Code.Length cannot be greater than 17.");
				}
				_Cost_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CostCode
		{
			get
			{
				return Cost_Code;
			}
			set
			{
				Cost_Code = value;
			}
		}

		public string Category
		{
			get { return _Category; }
			set
			{
				if (value != null && value.Length > 13)
				{
					throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Category.Length cannot be greater than 13.");
				}
				_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Description
		{
			get { return _Description; }
			set
			{
				if (value != null && value.Length > 1005)
				{
					throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Description.Length cannot be greater than 1005.");
				}
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public decimal? Total_Price
		{
			get { return _Total_Price; }
			set
			{
				_Total_Price = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? TotalPrice
		{
			get
			{
				return Total_Price;
			}
			set
			{
				Total_Price = value;
			}
		}

		[JsonIgnore]
		public decimal? Total_Cost
		{
			get { return _Total_Cost; }
			set
			{
				_Total_Cost = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? TotalCost
		{
			get
			{
				return Total_Cost;
			}
			set
			{
				Total_Cost = value;
			}
		}

		[JsonIgnore]
		public decimal? Unit_Price
		{
			get { return _Unit_Price; }
			set
			{
				_Unit_Price = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? UnitPrice
		{
			get
			{
				return Unit_Price;
			}
			set
			{
				Unit_Price = value;
			}
		}

		public decimal? Price
		{
			get { return _Price; }
			set
			{
				_Price = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public decimal? Unit_Cost
		{
			get { return _Unit_Cost; }
			set
			{
				_Unit_Cost = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? UnitCost
		{
			get
			{
				return Unit_Cost;
			}
			set
			{
				Unit_Cost = value;
			}
		}

		public decimal? Cost
		{
			get { return _Cost; }
			set
			{
				_Cost = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public decimal? Vendor_Price
		{
			get { return _Vendor_Price; }
			set
			{
				_Vendor_Price = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? VendorPrice
		{
			get
			{
				return Vendor_Price;
			}
			set
			{
				Vendor_Price = value;
			}
		}

		[JsonIgnore]
		public DateTime? Received_From_Vendor_On
		{
			get { return _Received_From_Vendor_On; }
			set
			{
				_Received_From_Vendor_On = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public DateTime? ReceivedFromVendorOn
		{
			get
			{
				return Received_From_Vendor_On;
			}
			set
			{
				Received_From_Vendor_On = value;
			}
		}

		public string Vendor
		{
			get { return _Vendor; }
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Vendor", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Vendor.Length cannot be greater than 15.");
				}
				_Vendor = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string VendorName
		{
			get { return _VendorName; }
			set
			{
				if (value != null && value.Length > 35)
				{
					throw new ArgumentOutOfRangeException("VendorName", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.VendorName.Length cannot be greater than 35.");
				}
				_VendorName = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string VendowName
		{
			get
			{
				return VendorName;
			}
			set
			{
				VendorName = value;
			}
		}

		[JsonIgnore]
		public decimal? Commitment_CO_Index
		{
			get { return _Commitment_CO_Index; }
			set
			{
				_Commitment_CO_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? CommitmentCOIndex
		{
			get
			{
				return Commitment_CO_Index;
			}
			set
			{
				Commitment_CO_Index = value;
			}
		}

		[JsonIgnore]
		public decimal? Commitment_CO_Detail_Index
		{
			get { return _Commitment_CO_Detail_Index; }
			set
			{
				_Commitment_CO_Detail_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? CommitmentCODetailIndex
		{
			get
			{
				return Commitment_CO_Detail_Index;
			}
			set
			{
				Commitment_CO_Detail_Index = value;
			}
		}

		[JsonIgnore]
		public int? Commitment_CO_Index_CAST
		{
			get { return _Commitment_CO_Index_CAST; }
			set
			{
				_Commitment_CO_Index_CAST = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public int? CommitmentCOIndexCAST
		{
			get
			{
				return Commitment_CO_Index_CAST;
			}
			set
			{
				Commitment_CO_Index_CAST = value;
			}
		}

		public int? Change_Request_Detail_Index_CAST
		{
			get { return _Change_Request_Detail_Index_CAST; }
			set
			{
				_Change_Request_Detail_Index_CAST = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Status
		{
			get { return _Status; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Status", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Status.Length cannot be greater than 25.");
				}
				_Status = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public DateTime? Change_Request_Date
		{
			get { return _Change_Request_Date; }
			set
			{
				_Change_Request_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public DateTime? ChangeRequestDate
		{
			get
			{
				return Change_Request_Date;
			}
			set
			{
				Change_Request_Date = value;
			}
		}

		public decimal? Sequence
		{
			get { return _Sequence; }
			set
			{
				_Sequence = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Contract
		{
			get { return _Contract; }
			set
			{
				if (value != null && value.Length > 16)
				{
					throw new ArgumentOutOfRangeException("Contract", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Contract.Length cannot be greater than 16.");
				}
				_Contract = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string Contract_Item
		{
			get { return _Contract_Item; }
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Contract_Item", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Contract_Item.Length cannot be greater than 15.");
				}
				_Contract_Item = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string ContractItem
		{
			get
			{
				return Contract_Item;
			}
			set
			{
				Contract_Item = value;
			}
		}

		[JsonIgnore]
		public string Change_Request_Number
		{
			get { return _Change_Request_Number; }
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new ArgumentOutOfRangeException("Change_Request_Number", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Change_Request_Number.Length cannot be greater than 17.");
				}
				_Change_Request_Number = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string ChangeRequestNumber
		{
			get
			{
				return Change_Request_Number;
			}
			set
			{
				Change_Request_Number = value;
			}
		}

		public string Row_ID
		{
			get { return _Row_ID; }
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Row_ID.Length cannot be greater than 41.");
				}
				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_Version
		{
			get { return _Row_Version; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Row_Version.Length cannot be greater than 25.");
				}
				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}
        #endregion

		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦S]"))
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
        public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
        {
            List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static PrimaryKeyContainer Select_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Change_Order_Index(Transaction transaction, decimal? Change_Order_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Order_Index", Change_Order_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Order_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_ChangeRequestStatus(Transaction transaction, string ChangeRequestStatus, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ChangeRequestStatus", ChangeRequestStatus);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦ChangeRequestStatus]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_ChangeRequestDescription(Transaction transaction, string ChangeRequestDescription, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ChangeRequestDescription", ChangeRequestDescription);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦ChangeRequestDescription]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Commitment(Transaction transaction, string Commitment, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Job(Transaction transaction, string Job, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Job]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Job_Index(Transaction transaction, decimal? Job_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Job_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Extra(Transaction transaction, string Extra, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Category(Transaction transaction, string Category, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Category]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Description]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Total_Price(Transaction transaction, decimal? Total_Price, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Total_Price", Total_Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Total_Price]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Total_Cost(Transaction transaction, decimal? Total_Cost, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Total_Cost", Total_Cost);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Total_Cost]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Price(Transaction transaction, decimal? Price, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Price", Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Price]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Unit_Cost(Transaction transaction, decimal? Unit_Cost, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Cost", Unit_Cost);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Unit_Cost]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Cost(Transaction transaction, decimal? Cost, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost", Cost);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Cost]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Vendor_Price(Transaction transaction, decimal? Vendor_Price, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor_Price", Vendor_Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Vendor_Price]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_VendorName(Transaction transaction, string VendorName, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("VendorName", VendorName);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦VendorName]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Commitment_CO_Index(Transaction transaction, decimal? Commitment_CO_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment_CO_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Commitment_CO_Detail_Index(Transaction transaction, decimal? Commitment_CO_Detail_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Detail_Index", Commitment_CO_Detail_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment_CO_Detail_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Commitment_CO_Index_CAST(Transaction transaction, int? Commitment_CO_Index_CAST, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index_CAST", Commitment_CO_Index_CAST);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment_CO_Index_CAST]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Status(Transaction transaction, string Status, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Status]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Change_Request_Date(Transaction transaction, DateTime? Change_Request_Date, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Date", Change_Request_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Sequence(Transaction transaction, decimal? Sequence, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Sequence]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Contract(Transaction transaction, string Contract, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Contract", Contract);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Contract]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Change_Request_Number(Transaction transaction, string Change_Request_Number, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Number", Change_Request_Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Number]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
 
 
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Change_Request_Detail_Index(Transaction transaction, decimal? Change_Request_Detail_Index)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Detail_Index", Change_Request_Detail_Index);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Detail_Index]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Change_Order_Index(Transaction transaction, decimal? Change_Order_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Order_Index", Change_Order_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Order_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_ChangeRequestStatus(Transaction transaction, string ChangeRequestStatus, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ChangeRequestStatus", ChangeRequestStatus);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦ChangeRequestStatus]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_ChangeRequestDescription(Transaction transaction, string ChangeRequestDescription, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ChangeRequestDescription", ChangeRequestDescription);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦ChangeRequestDescription]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_ChangeOrderNumber(Transaction transaction, string ChangeOrderNumber)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ChangeOrderNumber", ChangeOrderNumber);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦ChangeOrderNumber]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Commitment(Transaction transaction, string Commitment, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Job(Transaction transaction, string Job, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Job]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Job_Index(Transaction transaction, decimal? Job_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Job_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Extra(Transaction transaction, string Extra, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Cost_Code(Transaction transaction, string Cost_Code)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Cost_Code]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Category(Transaction transaction, string Category, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Category]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Description]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Total_Price(Transaction transaction, decimal? Total_Price, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Total_Price", Total_Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Total_Price]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Total_Cost(Transaction transaction, decimal? Total_Cost, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Total_Cost", Total_Cost);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Total_Cost]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Unit_Price(Transaction transaction, decimal? Unit_Price)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Price", Unit_Price);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Unit_Price]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Price(Transaction transaction, decimal? Price, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Price", Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Price]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Unit_Cost(Transaction transaction, decimal? Unit_Cost, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Cost", Unit_Cost);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Unit_Cost]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Cost(Transaction transaction, decimal? Cost, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost", Cost);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Cost]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Vendor_Price(Transaction transaction, decimal? Vendor_Price, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor_Price", Vendor_Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Vendor_Price]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Vendor(Transaction transaction, string Vendor)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor", Vendor);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Vendor]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_VendorName(Transaction transaction, string VendorName, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("VendorName", VendorName);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦VendorName]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Commitment_CO_Index(Transaction transaction, decimal? Commitment_CO_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment_CO_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Commitment_CO_Detail_Index(Transaction transaction, decimal? Commitment_CO_Detail_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Detail_Index", Commitment_CO_Detail_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment_CO_Detail_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Commitment_CO_Index_CAST(Transaction transaction, int? Commitment_CO_Index_CAST, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index_CAST", Commitment_CO_Index_CAST);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Commitment_CO_Index_CAST]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Change_Request_Detail_Index_CAST(Transaction transaction, int? Change_Request_Detail_Index_CAST)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Detail_Index_CAST", Change_Request_Detail_Index_CAST);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Detail_Index_CAST]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Status(Transaction transaction, string Status, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Status]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Change_Request_Date(Transaction transaction, DateTime? Change_Request_Date, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Date", Change_Request_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Date]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Sequence(Transaction transaction, decimal? Sequence, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Sequence]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Contract(Transaction transaction, string Contract, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Contract", Contract);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Contract]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW SelectOne_By_Contract_Item(Transaction transaction, string Contract_Item)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Contract_Item", Contract_Item);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Contract_Item]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}
		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_By_Change_Request_Number(Transaction transaction, string Change_Request_Number, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Number", Change_Request_Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦Change_Request_Number]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}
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
					orderBy = new OrderByTerms();
					orderBy.Add("_Id");
				}
				bool returnTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string numResultsSQL = string.Empty;
				if (returnTotalRowCount)
				{
					numResultsSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] {0};", whereTerms);
				}
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, numResultsSQL);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (returnTotalRowCount)
					{
						//Output the total number of rows first
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						//Move to the next result set
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						//Output the actual data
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

		public static List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			using (Command command = transaction.CreateCommand())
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
				bool returnTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string numResultsSQL = string.Empty;
				if (returnTotalRowCount)
				{
					numResultsSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] {0};", whereTerms);
				}
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, numResultsSQL);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (returnTotalRowCount)
					{
						//Output the total number of rows first
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						//Move to the next result set
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						//Output the actual data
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

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)){TotalRowCount = orderBy.TotalRowCount};
			return result;
		}
		private static readonly Regex quotedColumnTerms = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			List<string> terms = quotedColumnTerms.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			WhereTerms gridSearchTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms searchTerms = new WhereTerms(DyadicOperator.And);
				foreach (string term in terms.Where(x => !string.IsNullOrEmpty(x)))
				{
					searchTerms.Add(column, ComparisonOperator.Contains, term);
				}
				gridSearchTerms.Add(searchTerms);
			}
			WhereTerms finalTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				finalTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
			{
				finalTerms.Add(gridSearchTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalTerms, orderBy);
		}
        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] WHERE [Row_ID] = @Row_ID;");
            }
        }
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                whereTerms.BindParameters(command);

                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                whereTerms.BindParameters(command);

                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }
        #region ColumnInformation Helper Class
        public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Change_Request_Detail_Index:
						return Change_Request_Detail_Index;
					case SQLColumns.Change_Request_Index:
						return Change_Request_Index;
					case SQLColumns.ChangeRequestStatus:
						return ChangeRequestStatus;
					case SQLColumns.ChangeRequestDescription:
						return ChangeRequestDescription;
					case SQLColumns.Change_Order_Index:
						return Change_Order_Index;
					case SQLColumns.ChangeOrderNumber:
						return ChangeOrderNumber;
					case SQLColumns.Commitment:
						return Commitment;
					case SQLColumns.Job:
						return Job;
					case SQLColumns.Job_Index:
						return Job_Index;
					case SQLColumns.Extra:
						return Extra;
					case SQLColumns.Cost_Code:
						return Cost_Code;
					case SQLColumns.Category:
						return Category;
					case SQLColumns.Description:
						return Description;
					case SQLColumns.Total_Price:
						return Total_Price;
					case SQLColumns.Total_Cost:
						return Total_Cost;
					case SQLColumns.Unit_Price:
						return Unit_Price;
					case SQLColumns.Price:
						return Price;
					case SQLColumns.Unit_Cost:
						return Unit_Cost;
					case SQLColumns.Cost:
						return Cost;
					case SQLColumns.Vendor_Price:
						return Vendor_Price;
					case SQLColumns.Received_From_Vendor_On:
						return Received_From_Vendor_On;
					case SQLColumns.Vendor:
						return Vendor;
					case SQLColumns.VendorName:
						return VendorName;
					case SQLColumns.Commitment_CO_Index:
						return Commitment_CO_Index;
					case SQLColumns.Commitment_CO_Detail_Index:
						return Commitment_CO_Detail_Index;
					case SQLColumns.Commitment_CO_Index_CAST:
						return Commitment_CO_Index_CAST;
					case SQLColumns.Change_Request_Detail_Index_CAST:
						return Change_Request_Detail_Index_CAST;
					case SQLColumns.Status:
						return Status;
					case SQLColumns.Change_Request_Date:
						return Change_Request_Date;
					case SQLColumns.Sequence:
						return Sequence;
					case SQLColumns.Contract:
						return Contract;
					case SQLColumns.Contract_Item:
						return Contract_Item;
					case SQLColumns.Change_Request_Number:
						return Change_Request_Number;
					case SQLColumns.Row_ID:
						return Row_ID;
					case SQLColumns.Row_Version:
						return Row_Version;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Change_Request_Detail_Index:
						return Change_Request_Detail_Index;
					case IndexedSQLColumns.Change_Request_Index:
						return Change_Request_Index;
					case IndexedSQLColumns.ChangeRequestStatus:
						return ChangeRequestStatus;
					case IndexedSQLColumns.ChangeRequestDescription:
						return ChangeRequestDescription;
					case IndexedSQLColumns.Change_Order_Index:
						return Change_Order_Index;
					case IndexedSQLColumns.ChangeOrderNumber:
						return ChangeOrderNumber;
					case IndexedSQLColumns.Commitment:
						return Commitment;
					case IndexedSQLColumns.Job:
						return Job;
					case IndexedSQLColumns.Job_Index:
						return Job_Index;
					case IndexedSQLColumns.Extra:
						return Extra;
					case IndexedSQLColumns.Cost_Code:
						return Cost_Code;
					case IndexedSQLColumns.Category:
						return Category;
					case IndexedSQLColumns.Description:
						return Description;
					case IndexedSQLColumns.Total_Price:
						return Total_Price;
					case IndexedSQLColumns.Total_Cost:
						return Total_Cost;
					case IndexedSQLColumns.Unit_Price:
						return Unit_Price;
					case IndexedSQLColumns.Price:
						return Price;
					case IndexedSQLColumns.Unit_Cost:
						return Unit_Cost;
					case IndexedSQLColumns.Cost:
						return Cost;
					case IndexedSQLColumns.Vendor_Price:
						return Vendor_Price;
					case IndexedSQLColumns.Vendor:
						return Vendor;
					case IndexedSQLColumns.VendorName:
						return VendorName;
					case IndexedSQLColumns.Commitment_CO_Index:
						return Commitment_CO_Index;
					case IndexedSQLColumns.Commitment_CO_Detail_Index:
						return Commitment_CO_Detail_Index;
					case IndexedSQLColumns.Commitment_CO_Index_CAST:
						return Commitment_CO_Index_CAST;
					case IndexedSQLColumns.Change_Request_Detail_Index_CAST:
						return Change_Request_Detail_Index_CAST;
					case IndexedSQLColumns.Status:
						return Status;
					case IndexedSQLColumns.Change_Request_Date:
						return Change_Request_Date;
					case IndexedSQLColumns.Sequence:
						return Sequence;
					case IndexedSQLColumns.Contract:
						return Contract;
					case IndexedSQLColumns.Contract_Item:
						return Contract_Item;
					case IndexedSQLColumns.Change_Request_Number:
						return Change_Request_Number;
					case IndexedSQLColumns.Row_ID:
						return Row_ID;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Change_Request_Detail_Index = new Column("Change_Request_Detail_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Change_Request_Index = new Column("Change_Request_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column ChangeRequestStatus = new Column("ChangeRequestStatus", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column ChangeRequestDescription = new Column("ChangeRequestDescription", Datatype.NVarchar, true, 0, 105, null, null, null, null);
			public static readonly Column Change_Order_Index = new Column("Change_Order_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column ChangeOrderNumber = new Column("ChangeOrderNumber", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Commitment = new Column("Commitment", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Job = new Column("Job", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Job_Index = new Column("Job_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Category = new Column("Category", Datatype.NVarchar, true, 0, 13, null, null, null, null);
			public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Total_Price = new Column("Total_Price", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Total_Cost = new Column("Total_Cost", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Unit_Price = new Column("Unit_Price", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Price = new Column("Price", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Unit_Cost = new Column("Unit_Cost", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Cost = new Column("Cost", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Vendor_Price = new Column("Vendor_Price", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Received_From_Vendor_On = new Column("Received_From_Vendor_On", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Vendor = new Column("Vendor", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column VendorName = new Column("VendorName", Datatype.NVarchar, true, 0, 35, null, null, null, null);
			public static readonly Column Commitment_CO_Index = new Column("Commitment_CO_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Commitment_CO_Detail_Index = new Column("Commitment_CO_Detail_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Commitment_CO_Index_CAST = new Column("Commitment_CO_Index_CAST", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Change_Request_Detail_Index_CAST = new Column("Change_Request_Detail_Index_CAST", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Status = new Column("Status", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Change_Request_Date = new Column("Change_Request_Date", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Sequence = new Column("Sequence", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Contract = new Column("Contract", Datatype.NVarchar, true, 0, 16, null, null, null, null);
			public static readonly Column Contract_Item = new Column("Contract_Item", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Change_Request_Number = new Column("Change_Request_Number", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
			public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25, null, null, null, null);
		}
		#endregion
        #region SQLColumns Enum

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Change_Request_Detail_Index,
			Change_Request_Index,
			ChangeRequestStatus,
			ChangeRequestDescription,
			Change_Order_Index,
			ChangeOrderNumber,
			Commitment,
			Job,
			Job_Index,
			Extra,
			Cost_Code,
			Category,
			Description,
			Total_Price,
			Total_Cost,
			Unit_Price,
			Price,
			Unit_Cost,
			Cost,
			Vendor_Price,
			Received_From_Vendor_On,
			Vendor,
			VendorName,
			Commitment_CO_Index,
			Commitment_CO_Detail_Index,
			Commitment_CO_Index_CAST,
			Change_Request_Detail_Index_CAST,
			Status,
			Change_Request_Date,
			Sequence,
			Contract,
			Contract_Item,
			Change_Request_Number,
			Row_ID,
			Row_Version,
		}
        #endregion
        #region IndexedSQLColumns Enum

		public enum IndexedSQLColumns
		{
			_Id,
			Change_Request_Detail_Index,
			Change_Request_Index,
			ChangeRequestStatus,
			ChangeRequestDescription,
			Change_Order_Index,
			ChangeOrderNumber,
			Commitment,
			Job,
			Job_Index,
			Extra,
			Cost_Code,
			Category,
			Description,
			Total_Price,
			Total_Cost,
			Unit_Price,
			Price,
			Unit_Cost,
			Cost,
			Vendor_Price,
			Vendor,
			VendorName,
			Commitment_CO_Index,
			Commitment_CO_Detail_Index,
			Commitment_CO_Index_CAST,
			Change_Request_Detail_Index_CAST,
			Status,
			Change_Request_Date,
			Sequence,
			Contract,
			Contract_Item,
			Change_Request_Number,
			Row_ID,
		}
		#endregion
	#region PrimaryKey Class
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey other) : base(other) { }

			public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item) : base(item) { }
            
            public PrimaryKey(Guid id) : base(id) { }
            public static implicit operator PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey (Guid id)
            {
                return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey(id);
            }
            public static implicit operator Guid (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey key)
            {
                return key.Id;
            }
            public static implicit operator PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
            {
                return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey(item._Id);
            }
		}
		#endregion
	        #region PrimaryKeyContainer Class

		public class PrimaryKeyContainer : SortedDictionary<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>
		{
			private bool _dirty = false;
			private List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> _deleted = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
			public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> ToList()
			{
				return new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>(this.Values);
			}
            public int? TotalCount { get;set; }
			public bool _Dirty
			{
				get
				{
					foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item in this.Values)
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
                    this._dirty = value;
                }
			}
            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach (PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }
			public new void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey key, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}
            public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
            {
                base.Add(new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey(item), item);
                _dirty = true;
            }
            public new void Clear()
            {
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }
            public new bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
		}
		#endregion
	#region Table Class
	public class SubTable : Sage.SQL.Table
	{
		public SubTable(string name) : base(name) { }
		public static implicit operator SubTable(string subTableName)
		{
			return new SubTable(subTableName);
		}
	}
	#endregion
	#region EnhancedList Class

	[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
	public class EnhancedList
	{
		public readonly List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> list = new List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>();
		public EnhancedList() {}
		public EnhancedList(int capacity)
		{
			list.Capacity = capacity;
		}
		public EnhancedList(List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> other)
		{
			list = other;
		}
		public void Add(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			list.Add(item);
		}
		public void AddRange(IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> items)
		{
			list.AddRange(items);
		}
		public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			return list.BinarySearch(item);
		}
		public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> comparer)
		{
			return list.BinarySearch(item, comparer);
		}
		public int BinarySearch(int index, int count, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> comparer)
		{
			return list.BinarySearch(index, count, item, comparer);
		}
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
		public void Clear()
		{
			list.Clear();
		}
		public bool Contains(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			return list.Contains(item);
		}
		public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW[] array)
		{
			list.CopyTo(array);
		}
		public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}
		public void CopyTo(int index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW[] array, int arrayIndex, int count)
		{
			list.CopyTo(index, array, arrayIndex, count);
		}
		public int Count
		{
			get
			{
				return list.Count;
			}
		}
		public bool Exists(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.Exists(match);
		}
		public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW Find(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.Find(match);
		}
		public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> FindAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindAll(match);
		}
		public int FindIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindIndex(match);
		}
		public int FindIndex(int startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindIndex(startIndex, match);
		}
		public int FindIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindIndex(startIndex, count, match);
		}
		public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW FindLast(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindLast(match);
		}
		public int FindLastIndex(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindLastIndex(match);
		}
		public int FindLastIndex(int startIndex, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindLastIndex(startIndex, match);
		}
		public int FindLastIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.FindLastIndex(startIndex, count, match);
		}
		public void ForEach(Action<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> action)
		{
			list.ForEach(action);
		}
		public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>.Enumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
		public List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> GetRange(int index, int count)
		{
			return list.GetRange(index, count);
		}
		public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			return list.IndexOf(item);
		}
		public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, int index)
		{
			return list.IndexOf(item, index);
		}
		public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, int index, int count)
		{
			return list.IndexOf(item, index, count);
		}
		public void Insert(int index, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			list.Insert(index, item);
		}
		public void InsertRange(int index, IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> collection)
		{
			list.InsertRange(index, collection);
		}
		public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			return list.LastIndexOf(item);
		}
		public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, int index)
		{
			return list.LastIndexOf(item, index);
		}
		public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, int index, int count)
		{
			return list.LastIndexOf(item, index, count);
		}
		public bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			return list.Remove(item);
		}
		public int RemoveAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.RemoveAll(match);
		}
		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}
		public void RemoveRange(int index, int count)
		{
			list.RemoveRange(index, count);
		}
		public void Reverse()
		{
			list.Reverse();
		}
		public void Reverse(int index, int count)
		{
			list.Reverse(index, count);
		}
		public void Sort()
		{
			list.Sort();
		}
		public void Sort(Comparison<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> comparison)
		{
			list.Sort(comparison);
		}
		public void Sort(IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> comparer)
		{
			list.Sort(comparer);
		}
		public void Sort(int index, int count, IComparer<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> comparer)
		{
			list.Sort(index, count, comparer);
		}
		public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW[] ToArray()
		{
			return list.ToArray();
		}
		public void TrimExcess()
		{
			list.TrimExcess();
		}
		public bool TrueForAll(Predicate<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> match)
		{
			return list.TrueForAll(match);
		}
		public static implicit operator List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW>(EnhancedList eList)
		{
			return eList.list;
		}
		public long TotalRowCount { get; set; }
	}
	#endregion
	        #region WhereTerm Class

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.CastColumn(column, values)) { }
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}
		#endregion        
    #region WhereTerms Class

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			public WhereTerms() { }
			public WhereTerms(string dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				base.Add(new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values){CaseSensitive = caseSensitive});
			}
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach(IndexedSQLColumns column in columns)
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach(string column in columns)
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms innerTerms = new WhereTerms(DyadicOperator.Or);
				IndexedSQLColumns[] columns = (IndexedSQLColumns[])Enum.GetValues(typeof(IndexedSQLColumns));
				foreach (IndexedSQLColumns column in columns)
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				List<string> whereTerms = new List<string>();
				foreach (WhereTerm whereTerm in this)
				{
					whereTerms.Add(whereTerm.ToString());
				}
				foreach (WhereTerms innerWhereTerms in innerTerms)
				{
					whereTerms.Add(innerWhereTerms.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), whereTerms));
			}
			public void BindParameters(Command command)
			{
				foreach (WhereTerm whereTerm in this)
				{
					whereTerm.BindParameters(command);
				}
				foreach (WhereTerms innerWhereTerm in innerTerms)
				{
					innerWhereTerm.BindParameters(command);
				}
			}
			public bool NeedsDateNow()
			{
				foreach (WhereTerm whereTerm in this)
				{
					if (whereTerm.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (WhereTerms innerWhereTerm in innerTerms)
				{
					if (innerWhereTerm.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}
		#endregion
        #region OrderByTerm Class

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}
        #endregion
        #region OrderByTerms Class

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = Int32.MaxValue;
                TotalRowCount = 0;
			}
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}
			public int Skip { get;set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}
			public void Add(string columnName, OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}
			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				string ret = string.Format("ORDER BY {0}", string.Join(", ", this));
				if (Skip != 0 || Take != Int32.MaxValue)
				{
					ret += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return ret;
			}
		}
        #endregion
        #region ColumnsAccessors Class
		private static object[] CastColumn(IndexedSQLColumns column, params object[] values)
		{
			var castedValue = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
				case IndexedSQLColumns.Change_Request_Detail_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Change_Request_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.ChangeRequestStatus:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.ChangeRequestDescription:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Change_Order_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.ChangeOrderNumber:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Commitment:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Job:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Job_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Extra:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Cost_Code:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Category:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Description:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Total_Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Total_Cost:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Unit_Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Unit_Cost:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Cost:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Vendor_Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Vendor:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.VendorName:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Commitment_CO_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Commitment_CO_Detail_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Commitment_CO_Index_CAST:
					castedValue.Add(Convert.ToInt32(value));
					break;
				case IndexedSQLColumns.Change_Request_Detail_Index_CAST:
					castedValue.Add(Convert.ToInt32(value));
					break;
				case IndexedSQLColumns.Status:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Change_Request_Date:
					castedValue.Add(Convert.ToDateTime(value));
					break;
				case IndexedSQLColumns.Sequence:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case IndexedSQLColumns.Contract:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Contract_Item:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Change_Request_Number:
					castedValue.Add(Convert.ToString(value));
					break;
				case IndexedSQLColumns.Row_ID:
					castedValue.Add(Convert.ToString(value));
					break;
				default:
					castedValue.Add(value);
					break;

				}
			}
			return castedValue.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, params object[] values)
		{
			var castedValue = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
				case SQLColumns._Id:
					castedValue.Add(Guid.Parse(value.ToString()));
					break;
				case SQLColumns.Change_Request_Detail_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Change_Request_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.ChangeRequestStatus:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.ChangeRequestDescription:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Change_Order_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.ChangeOrderNumber:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Commitment:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Job:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Job_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Extra:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Cost_Code:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Category:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Description:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Total_Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Total_Cost:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Unit_Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Unit_Cost:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Cost:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Vendor_Price:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Received_From_Vendor_On:
					castedValue.Add(Convert.ToDateTime(value));
					break;
				case SQLColumns.Vendor:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.VendorName:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Commitment_CO_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Commitment_CO_Detail_Index:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Commitment_CO_Index_CAST:
					castedValue.Add(Convert.ToInt32(value));
					break;
				case SQLColumns.Change_Request_Detail_Index_CAST:
					castedValue.Add(Convert.ToInt32(value));
					break;
				case SQLColumns.Status:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Change_Request_Date:
					castedValue.Add(Convert.ToDateTime(value));
					break;
				case SQLColumns.Sequence:
					castedValue.Add(Convert.ToDecimal(value));
					break;
				case SQLColumns.Contract:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Contract_Item:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Change_Request_Number:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Row_ID:
					castedValue.Add(Convert.ToString(value));
					break;
				case SQLColumns.Row_Version:
					castedValue.Add(Convert.ToString(value));
					break;
				default:
					castedValue.Add(value);
					break;

				}
			}
			return castedValue.ToArray();
		}

        public static void Read(Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Request_Detail_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Change_Request_Detail_Index = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Request_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Change_Request_Index = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.ChangeRequestStatus = reader.GetString(columnIndex);
			}
			else
			{
				item.ChangeRequestStatus = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.ChangeRequestDescription = reader.GetString(columnIndex);
			}
			else
			{
				item.ChangeRequestDescription = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Order_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Change_Order_Index = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.ChangeOrderNumber = reader.GetString(columnIndex);
			}
			else
			{
				item.ChangeOrderNumber = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Commitment = reader.GetString(columnIndex);
			}
			else
			{
				item.Commitment = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Job = reader.GetString(columnIndex);
			}
			else
			{
				item.Job = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Job_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Job_Index = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Extra = reader.GetString(columnIndex);
			}
			else
			{
				item.Extra = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Cost_Code = reader.GetString(columnIndex);
			}
			else
			{
				item.Cost_Code = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Category = reader.GetString(columnIndex);
			}
			else
			{
				item.Category = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Description = reader.GetString(columnIndex);
			}
			else
			{
				item.Description = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Total_Price = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Total_Price = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Total_Cost = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Total_Cost = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Unit_Price = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Unit_Price = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Price = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Price = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Unit_Cost = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Unit_Cost = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Cost = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Cost = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Vendor_Price = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Vendor_Price = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Received_From_Vendor_On = reader.GetDateTime(columnIndex);
			}
			else
			{
				item.Received_From_Vendor_On = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Vendor = reader.GetString(columnIndex);
			}
			else
			{
				item.Vendor = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.VendorName = reader.GetString(columnIndex);
			}
			else
			{
				item.VendorName = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Commitment_CO_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Commitment_CO_Index = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Commitment_CO_Detail_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Commitment_CO_Detail_Index = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Commitment_CO_Index_CAST = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Commitment_CO_Index_CAST = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Request_Detail_Index_CAST = reader.GetInt32(columnIndex);
			}
			else
			{
				item.Change_Request_Detail_Index_CAST = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Status = reader.GetString(columnIndex);
			}
			else
			{
				item.Status = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Request_Date = reader.GetDateTime(columnIndex);
			}
			else
			{
				item.Change_Request_Date = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Sequence = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Sequence = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contract = reader.GetString(columnIndex);
			}
			else
			{
				item.Contract = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contract_Item = reader.GetString(columnIndex);
			}
			else
			{
				item.Contract_Item = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Request_Number = reader.GetString(columnIndex);
			}
			else
			{
				item.Change_Request_Number = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Row_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_ID = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Row_Version = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_Version = null;
			}
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Reader reader, List<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW item = new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion
	}
}

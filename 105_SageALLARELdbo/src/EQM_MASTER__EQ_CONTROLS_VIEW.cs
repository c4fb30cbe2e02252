using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Sage.SQL;
using ProgressControl = Sage.Threading.Tasks.ProgressControl;
using Enumerable = System.Linq.Enumerable;
using Regex = System.Text.RegularExpressions.Regex;
using Match = System.Text.RegularExpressions.Match;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class EQM_MASTER__EQ_CONTROLS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private static readonly string[] metaDataTaskPermissions = new string[] {
			"Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW¦UnitTest",
			"MP > Mobile Projects",
		};
		private bool? _Accum_Cost_Week;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Cost_Week
		{
			get
			{
				return _Accum_Cost_Week;
			}
			set
			{
				_Accum_Cost_Week = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumCostWeek
		{
			get
			{
				return Accum_Cost_Week;
			}
			set
			{
				Accum_Cost_Week = value;
			}
		}
		private bool? _Accum_Cost_Monthly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Cost_Monthly
		{
			get
			{
				return _Accum_Cost_Monthly;
			}
			set
			{
				_Accum_Cost_Monthly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumCostMonthly
		{
			get
			{
				return Accum_Cost_Monthly;
			}
			set
			{
				Accum_Cost_Monthly = value;
			}
		}
		private bool? _Accum_Cost_Yearly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Cost_Yearly
		{
			get
			{
				return _Accum_Cost_Yearly;
			}
			set
			{
				_Accum_Cost_Yearly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumCostYearly
		{
			get
			{
				return Accum_Cost_Yearly;
			}
			set
			{
				Accum_Cost_Yearly = value;
			}
		}
		private bool? _Accum_Revenue_Week;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Revenue_Week
		{
			get
			{
				return _Accum_Revenue_Week;
			}
			set
			{
				_Accum_Revenue_Week = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumRevenueWeek
		{
			get
			{
				return Accum_Revenue_Week;
			}
			set
			{
				Accum_Revenue_Week = value;
			}
		}
		private bool? _Accum_Revenue_Monthly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Revenue_Monthly
		{
			get
			{
				return _Accum_Revenue_Monthly;
			}
			set
			{
				_Accum_Revenue_Monthly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumRevenueMonthly
		{
			get
			{
				return Accum_Revenue_Monthly;
			}
			set
			{
				Accum_Revenue_Monthly = value;
			}
		}
		private bool? _Accum_Revenue_Yearly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Revenue_Yearly
		{
			get
			{
				return _Accum_Revenue_Yearly;
			}
			set
			{
				_Accum_Revenue_Yearly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumRevenueYearly
		{
			get
			{
				return Accum_Revenue_Yearly;
			}
			set
			{
				Accum_Revenue_Yearly = value;
			}
		}
		private bool? _Accum_Misc_Entry_Week;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Misc_Entry_Week
		{
			get
			{
				return _Accum_Misc_Entry_Week;
			}
			set
			{
				_Accum_Misc_Entry_Week = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumMiscEntryWeek
		{
			get
			{
				return Accum_Misc_Entry_Week;
			}
			set
			{
				Accum_Misc_Entry_Week = value;
			}
		}
		private bool? _Accum_Misc_Entry_Monthly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Misc_Entry_Monthly
		{
			get
			{
				return _Accum_Misc_Entry_Monthly;
			}
			set
			{
				_Accum_Misc_Entry_Monthly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumMiscEntryMonthly
		{
			get
			{
				return Accum_Misc_Entry_Monthly;
			}
			set
			{
				Accum_Misc_Entry_Monthly = value;
			}
		}
		private bool? _Accum_Misc_Entry_Yearly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Misc_Entry_Yearly
		{
			get
			{
				return _Accum_Misc_Entry_Yearly;
			}
			set
			{
				_Accum_Misc_Entry_Yearly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumMiscEntryYearly
		{
			get
			{
				return Accum_Misc_Entry_Yearly;
			}
			set
			{
				Accum_Misc_Entry_Yearly = value;
			}
		}
		private bool? _Accum_Meter_Week;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Meter_Week
		{
			get
			{
				return _Accum_Meter_Week;
			}
			set
			{
				_Accum_Meter_Week = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumMeterWeek
		{
			get
			{
				return Accum_Meter_Week;
			}
			set
			{
				Accum_Meter_Week = value;
			}
		}
		private bool? _Accum_Meter_Monthly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Meter_Monthly
		{
			get
			{
				return _Accum_Meter_Monthly;
			}
			set
			{
				_Accum_Meter_Monthly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumMeterMonthly
		{
			get
			{
				return Accum_Meter_Monthly;
			}
			set
			{
				Accum_Meter_Monthly = value;
			}
		}
		private bool? _Accum_Meter_Yearly;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accum_Meter_Yearly
		{
			get
			{
				return _Accum_Meter_Yearly;
			}
			set
			{
				_Accum_Meter_Yearly = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumMeterYearly
		{
			get
			{
				return Accum_Meter_Yearly;
			}
			set
			{
				Accum_Meter_Yearly = value;
			}
		}
		private bool? _Accumulate_Rev_Units;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Accumulate_Rev_Units
		{
			get
			{
				return _Accumulate_Rev_Units;
			}
			set
			{
				_Accumulate_Rev_Units = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AccumulateRevUnits
		{
			get
			{
				return Accumulate_Rev_Units;
			}
			set
			{
				Accumulate_Rev_Units = value;
			}
		}
		private string _Default_Prefix;
		[Newtonsoft.Json.JsonIgnore]
		public string Default_Prefix
		{
			get
			{
				return _Default_Prefix;
			}
			set
			{
				if (value != null && value.Length > 27)
				{
					throw new ArgumentOutOfRangeException("Default_Prefix", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Default_Prefix.Length cannot be greater than 27.");
				}
				_Default_Prefix = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DefaultPrefix
		{
			get
			{
				return Default_Prefix;
			}
			set
			{
				Default_Prefix = value;
			}
		}
		private byte? _Revenue_GL_Journal;
		[Newtonsoft.Json.JsonIgnore]
		public byte? Revenue_GL_Journal
		{
			get
			{
				return _Revenue_GL_Journal;
			}
			set
			{
				_Revenue_GL_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? RevenueGLJournal
		{
			get
			{
				return Revenue_GL_Journal;
			}
			set
			{
				Revenue_GL_Journal = value;
			}
		}
		private byte? _Cost_GL_Journal;
		[Newtonsoft.Json.JsonIgnore]
		public byte? Cost_GL_Journal
		{
			get
			{
				return _Cost_GL_Journal;
			}
			set
			{
				_Cost_GL_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? CostGLJournal
		{
			get
			{
				return Cost_GL_Journal;
			}
			set
			{
				Cost_GL_Journal = value;
			}
		}
		private string _Intercompany_payable;
		[Newtonsoft.Json.JsonIgnore]
		public string Intercompany_payable
		{
			get
			{
				return _Intercompany_payable;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Intercompany_payable", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Intercompany_payable.Length cannot be greater than 15.");
				}
				_Intercompany_payable = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string Intercompanypayable
		{
			get
			{
				return Intercompany_payable;
			}
			set
			{
				Intercompany_payable = value;
			}
		}
		private string _Intercompany_receivable;
		[Newtonsoft.Json.JsonIgnore]
		public string Intercompany_receivable
		{
			get
			{
				return _Intercompany_receivable;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Intercompany_receivable", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Intercompany_receivable.Length cannot be greater than 15.");
				}
				_Intercompany_receivable = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string Intercompanyreceivable
		{
			get
			{
				return Intercompany_receivable;
			}
			set
			{
				Intercompany_receivable = value;
			}
		}
		private string _Week_Size;
		[Newtonsoft.Json.JsonIgnore]
		public string Week_Size
		{
			get
			{
				return _Week_Size;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Week_Size", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Week_Size.Length cannot be greater than 25.");
				}
				_Week_Size = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string WeekSize
		{
			get
			{
				return Week_Size;
			}
			set
			{
				Week_Size = value;
			}
		}
		private DateTime? _Week_Ending_Date;
		[Newtonsoft.Json.JsonIgnore]
		public DateTime? Week_Ending_Date
		{
			get
			{
				return _Week_Ending_Date;
			}
			set
			{
				_Week_Ending_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public DateTime? WeekEndingDate
		{
			get
			{
				return Week_Ending_Date;
			}
			set
			{
				Week_Ending_Date = value;
			}
		}
		private DateTime? _Month_End_Date;
		[Newtonsoft.Json.JsonIgnore]
		public DateTime? Month_End_Date
		{
			get
			{
				return _Month_End_Date;
			}
			set
			{
				_Month_End_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public DateTime? MonthEndDate
		{
			get
			{
				return Month_End_Date;
			}
			set
			{
				Month_End_Date = value;
			}
		}
		private DateTime? _Year_End_Date;
		[Newtonsoft.Json.JsonIgnore]
		public DateTime? Year_End_Date
		{
			get
			{
				return _Year_End_Date;
			}
			set
			{
				_Year_End_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public DateTime? YearEndDate
		{
			get
			{
				return Year_End_Date;
			}
			set
			{
				Year_End_Date = value;
			}
		}
		private bool? _Exclusive_Update;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Exclusive_Update
		{
			get
			{
				return _Exclusive_Update;
			}
			set
			{
				_Exclusive_Update = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? ExclusiveUpdate
		{
			get
			{
				return Exclusive_Update;
			}
			set
			{
				Exclusive_Update = value;
			}
		}
		private bool? _Show_Equipment_Detail;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Show_Equipment_Detail
		{
			get
			{
				return _Show_Equipment_Detail;
			}
			set
			{
				_Show_Equipment_Detail = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? ShowEquipmentDetail
		{
			get
			{
				return Show_Equipment_Detail;
			}
			set
			{
				Show_Equipment_Detail = value;
			}
		}
		private bool? _Show_Cost_Detail;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Show_Cost_Detail
		{
			get
			{
				return _Show_Cost_Detail;
			}
			set
			{
				_Show_Cost_Detail = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? ShowCostDetail
		{
			get
			{
				return Show_Cost_Detail;
			}
			set
			{
				Show_Cost_Detail = value;
			}
		}
		private bool? _Show_Revenue_Detail;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Show_Revenue_Detail
		{
			get
			{
				return _Show_Revenue_Detail;
			}
			set
			{
				_Show_Revenue_Detail = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? ShowRevenueDetail
		{
			get
			{
				return Show_Revenue_Detail;
			}
			set
			{
				Show_Revenue_Detail = value;
			}
		}
		private bool? _Show_Misc_Entry_Detail;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Show_Misc_Entry_Detail
		{
			get
			{
				return _Show_Misc_Entry_Detail;
			}
			set
			{
				_Show_Misc_Entry_Detail = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? ShowMiscEntryDetail
		{
			get
			{
				return Show_Misc_Entry_Detail;
			}
			set
			{
				Show_Misc_Entry_Detail = value;
			}
		}
		private string _Revenue_Journal_Design;
		[Newtonsoft.Json.JsonIgnore]
		public string Revenue_Journal_Design
		{
			get
			{
				return _Revenue_Journal_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Revenue_Journal_Design", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Revenue_Journal_Design.Length cannot be greater than 260.");
				}
				_Revenue_Journal_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string RevenueJournalDesign
		{
			get
			{
				return Revenue_Journal_Design;
			}
			set
			{
				Revenue_Journal_Design = value;
			}
		}
		private string _Cost_Journal_Design;
		[Newtonsoft.Json.JsonIgnore]
		public string Cost_Journal_Design
		{
			get
			{
				return _Cost_Journal_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Cost_Journal_Design", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Cost_Journal_Design.Length cannot be greater than 260.");
				}
				_Cost_Journal_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CostJournalDesign
		{
			get
			{
				return Cost_Journal_Design;
			}
			set
			{
				Cost_Journal_Design = value;
			}
		}
		private string _Misc_Entry_Journal_Design;
		[Newtonsoft.Json.JsonIgnore]
		public string Misc_Entry_Journal_Design
		{
			get
			{
				return _Misc_Entry_Journal_Design;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Misc_Entry_Journal_Design", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Misc_Entry_Journal_Design.Length cannot be greater than 260.");
				}
				_Misc_Entry_Journal_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string MiscEntryJournalDesign
		{
			get
			{
				return Misc_Entry_Journal_Design;
			}
			set
			{
				Misc_Entry_Journal_Design = value;
			}
		}
		private string _Close_Week_Journal;
		[Newtonsoft.Json.JsonIgnore]
		public string Close_Week_Journal
		{
			get
			{
				return _Close_Week_Journal;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Close_Week_Journal", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Close_Week_Journal.Length cannot be greater than 260.");
				}
				_Close_Week_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CloseWeekJournal
		{
			get
			{
				return Close_Week_Journal;
			}
			set
			{
				Close_Week_Journal = value;
			}
		}
		private string _Close_Month_Journal;
		[Newtonsoft.Json.JsonIgnore]
		public string Close_Month_Journal
		{
			get
			{
				return _Close_Month_Journal;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Close_Month_Journal", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Close_Month_Journal.Length cannot be greater than 260.");
				}
				_Close_Month_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CloseMonthJournal
		{
			get
			{
				return Close_Month_Journal;
			}
			set
			{
				Close_Month_Journal = value;
			}
		}
		private string _Import_Journal;
		[Newtonsoft.Json.JsonIgnore]
		public string Import_Journal
		{
			get
			{
				return _Import_Journal;
			}
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Import_Journal", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Import_Journal.Length cannot be greater than 260.");
				}
				_Import_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string ImportJournal
		{
			get
			{
				return Import_Journal;
			}
			set
			{
				Import_Journal = value;
			}
		}
		private bool? _Track_Status;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Track_Status
		{
			get
			{
				return _Track_Status;
			}
			set
			{
				_Track_Status = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? TrackStatus
		{
			get
			{
				return Track_Status;
			}
			set
			{
				Track_Status = value;
			}
		}
		private bool? _Allow_Rate_Override;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Allow_Rate_Override
		{
			get
			{
				return _Allow_Rate_Override;
			}
			set
			{
				_Allow_Rate_Override = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AllowRateOverride
		{
			get
			{
				return Allow_Rate_Override;
			}
			set
			{
				Allow_Rate_Override = value;
			}
		}
		private bool? _Allow_Amount_Override;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Allow_Amount_Override
		{
			get
			{
				return _Allow_Amount_Override;
			}
			set
			{
				_Allow_Amount_Override = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? AllowAmountOverride
		{
			get
			{
				return Allow_Amount_Override;
			}
			set
			{
				Allow_Amount_Override = value;
			}
		}
		private string _Default_Revenue_Code;
		[Newtonsoft.Json.JsonIgnore]
		public string Default_Revenue_Code
		{
			get
			{
				return _Default_Revenue_Code;
			}
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new ArgumentOutOfRangeException("Default_Revenue_Code", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Default_Revenue_Code.Length cannot be greater than 17.");
				}
				_Default_Revenue_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DefaultRevenueCode
		{
			get
			{
				return Default_Revenue_Code;
			}
			set
			{
				Default_Revenue_Code = value;
			}
		}
		private string _Default_Category;
		[Newtonsoft.Json.JsonIgnore]
		public string Default_Category
		{
			get
			{
				return _Default_Category;
			}
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("Default_Category", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Default_Category.Length cannot be greater than 8.");
				}
				_Default_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DefaultCategory
		{
			get
			{
				return Default_Category;
			}
			set
			{
				Default_Category = value;
			}
		}
		private string _Rate_Retrieval_Order;
		[Newtonsoft.Json.JsonIgnore]
		public string Rate_Retrieval_Order
		{
			get
			{
				return _Rate_Retrieval_Order;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Rate_Retrieval_Order", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Rate_Retrieval_Order.Length cannot be greater than 25.");
				}
				_Rate_Retrieval_Order = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string RateRetrievalOrder
		{
			get
			{
				return Rate_Retrieval_Order;
			}
			set
			{
				Rate_Retrieval_Order = value;
			}
		}
		private string _Accounting_Date_Prefil;
		[Newtonsoft.Json.JsonIgnore]
		public string Accounting_Date_Prefil
		{
			get
			{
				return _Accounting_Date_Prefil;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Accounting_Date_Prefil", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Accounting_Date_Prefil.Length cannot be greater than 25.");
				}
				_Accounting_Date_Prefil = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string AccountingDatePrefil
		{
			get
			{
				return Accounting_Date_Prefil;
			}
			set
			{
				Accounting_Date_Prefil = value;
			}
		}
		private string _Update_Locations;
		[Newtonsoft.Json.JsonIgnore]
		public string Update_Locations
		{
			get
			{
				return _Update_Locations;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Update_Locations", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Update_Locations.Length cannot be greater than 25.");
				}
				_Update_Locations = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string UpdateLocations
		{
			get
			{
				return Update_Locations;
			}
			set
			{
				Update_Locations = value;
			}
		}
		private string _Revenue_Credit_Account;
		[Newtonsoft.Json.JsonIgnore]
		public string Revenue_Credit_Account
		{
			get
			{
				return _Revenue_Credit_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("Revenue_Credit_Account", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Revenue_Credit_Account.Length cannot be greater than 30.");
				}
				_Revenue_Credit_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string RevenueCreditAccount
		{
			get
			{
				return Revenue_Credit_Account;
			}
			set
			{
				Revenue_Credit_Account = value;
			}
		}
		private bool? _Rev_CR_Use_Acct_Table;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_CR_Use_Acct_Table
		{
			get
			{
				return _Rev_CR_Use_Acct_Table;
			}
			set
			{
				_Rev_CR_Use_Acct_Table = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevCRUseAcctTable
		{
			get
			{
				return Rev_CR_Use_Acct_Table;
			}
			set
			{
				Rev_CR_Use_Acct_Table = value;
			}
		}
		private bool? _Rev_CR_Allow_Override;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_CR_Allow_Override
		{
			get
			{
				return _Rev_CR_Allow_Override;
			}
			set
			{
				_Rev_CR_Allow_Override = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevCRAllowOverride
		{
			get
			{
				return Rev_CR_Allow_Override;
			}
			set
			{
				Rev_CR_Allow_Override = value;
			}
		}
		private bool? _Rev_CR_Summarize;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_CR_Summarize
		{
			get
			{
				return _Rev_CR_Summarize;
			}
			set
			{
				_Rev_CR_Summarize = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevCRSummarize
		{
			get
			{
				return Rev_CR_Summarize;
			}
			set
			{
				Rev_CR_Summarize = value;
			}
		}
		private byte? _Rev_CR_Table_Columns;
		[Newtonsoft.Json.JsonIgnore]
		public byte? Rev_CR_Table_Columns
		{
			get
			{
				return _Rev_CR_Table_Columns;
			}
			set
			{
				_Rev_CR_Table_Columns = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? RevCRTableColumns
		{
			get
			{
				return Rev_CR_Table_Columns;
			}
			set
			{
				Rev_CR_Table_Columns = value;
			}
		}
		private string _Revenue_Debit_Account;
		[Newtonsoft.Json.JsonIgnore]
		public string Revenue_Debit_Account
		{
			get
			{
				return _Revenue_Debit_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("Revenue_Debit_Account", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Revenue_Debit_Account.Length cannot be greater than 30.");
				}
				_Revenue_Debit_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string RevenueDebitAccount
		{
			get
			{
				return Revenue_Debit_Account;
			}
			set
			{
				Revenue_Debit_Account = value;
			}
		}
		private bool? _Rev_DR_Use_Acct_Table;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_DR_Use_Acct_Table
		{
			get
			{
				return _Rev_DR_Use_Acct_Table;
			}
			set
			{
				_Rev_DR_Use_Acct_Table = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevDRUseAcctTable
		{
			get
			{
				return Rev_DR_Use_Acct_Table;
			}
			set
			{
				Rev_DR_Use_Acct_Table = value;
			}
		}
		private bool? _Rev_DR_Allow_Override;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_DR_Allow_Override
		{
			get
			{
				return _Rev_DR_Allow_Override;
			}
			set
			{
				_Rev_DR_Allow_Override = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevDRAllowOverride
		{
			get
			{
				return Rev_DR_Allow_Override;
			}
			set
			{
				Rev_DR_Allow_Override = value;
			}
		}
		private bool? _Rev_DR_Summarize;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_DR_Summarize
		{
			get
			{
				return _Rev_DR_Summarize;
			}
			set
			{
				_Rev_DR_Summarize = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevDRSummarize
		{
			get
			{
				return Rev_DR_Summarize;
			}
			set
			{
				Rev_DR_Summarize = value;
			}
		}
		private bool? _Rev_DR_Use_JC_Acct;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Rev_DR_Use_JC_Acct
		{
			get
			{
				return _Rev_DR_Use_JC_Acct;
			}
			set
			{
				_Rev_DR_Use_JC_Acct = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RevDRUseJCAcct
		{
			get
			{
				return Rev_DR_Use_JC_Acct;
			}
			set
			{
				Rev_DR_Use_JC_Acct = value;
			}
		}
		private byte? _Rev_DR_Table_Columns;
		[Newtonsoft.Json.JsonIgnore]
		public byte? Rev_DR_Table_Columns
		{
			get
			{
				return _Rev_DR_Table_Columns;
			}
			set
			{
				_Rev_DR_Table_Columns = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? RevDRTableColumns
		{
			get
			{
				return Rev_DR_Table_Columns;
			}
			set
			{
				Rev_DR_Table_Columns = value;
			}
		}
		private string _Cost_Credit_Account;
		[Newtonsoft.Json.JsonIgnore]
		public string Cost_Credit_Account
		{
			get
			{
				return _Cost_Credit_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("Cost_Credit_Account", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Cost_Credit_Account.Length cannot be greater than 30.");
				}
				_Cost_Credit_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CostCreditAccount
		{
			get
			{
				return Cost_Credit_Account;
			}
			set
			{
				Cost_Credit_Account = value;
			}
		}
		private bool? _Cost_CR_Use_Acct_Table;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_CR_Use_Acct_Table
		{
			get
			{
				return _Cost_CR_Use_Acct_Table;
			}
			set
			{
				_Cost_CR_Use_Acct_Table = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostCRUseAcctTable
		{
			get
			{
				return Cost_CR_Use_Acct_Table;
			}
			set
			{
				Cost_CR_Use_Acct_Table = value;
			}
		}
		private bool? _Cost_CR_Allow_Override;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_CR_Allow_Override
		{
			get
			{
				return _Cost_CR_Allow_Override;
			}
			set
			{
				_Cost_CR_Allow_Override = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostCRAllowOverride
		{
			get
			{
				return Cost_CR_Allow_Override;
			}
			set
			{
				Cost_CR_Allow_Override = value;
			}
		}
		private bool? _Cost_CR_Summarize;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_CR_Summarize
		{
			get
			{
				return _Cost_CR_Summarize;
			}
			set
			{
				_Cost_CR_Summarize = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostCRSummarize
		{
			get
			{
				return Cost_CR_Summarize;
			}
			set
			{
				Cost_CR_Summarize = value;
			}
		}
		private byte? _Cost_CR_Table_Columns;
		[Newtonsoft.Json.JsonIgnore]
		public byte? Cost_CR_Table_Columns
		{
			get
			{
				return _Cost_CR_Table_Columns;
			}
			set
			{
				_Cost_CR_Table_Columns = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? CostCRTableColumns
		{
			get
			{
				return Cost_CR_Table_Columns;
			}
			set
			{
				Cost_CR_Table_Columns = value;
			}
		}
		private string _Cost_Debit_Account;
		[Newtonsoft.Json.JsonIgnore]
		public string Cost_Debit_Account
		{
			get
			{
				return _Cost_Debit_Account;
			}
			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("Cost_Debit_Account", "Sage.SUDA.dbo.EQM_MASTER__EQ_CONTROLS_VIEW.Cost_Debit_Account.Length cannot be greater than 30.");
				}
				_Cost_Debit_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CostDebitAccount
		{
			get
			{
				return Cost_Debit_Account;
			}
			set
			{
				Cost_Debit_Account = value;
			}
		}
		private bool? _Cost_DR_Use_Acct_Table;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_DR_Use_Acct_Table
		{
			get
			{
				return _Cost_DR_Use_Acct_Table;
			}
			set
			{
				_Cost_DR_Use_Acct_Table = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostDRUseAcctTable
		{
			get
			{
				return Cost_DR_Use_Acct_Table;
			}
			set
			{
				Cost_DR_Use_Acct_Table = value;
			}
		}
		private bool? _Cost_DR_Allow_Override;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_DR_Allow_Override
		{
			get
			{
				return _Cost_DR_Allow_Override;
			}
			set
			{
				_Cost_DR_Allow_Override = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostDRAllowOverride
		{
			get
			{
				return Cost_DR_Allow_Override;
			}
			set
			{
				Cost_DR_Allow_Override = value;
			}
		}
		private bool? _Cost_DR_Summarize;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_DR_Summarize
		{
			get
			{
				return _Cost_DR_Summarize;
			}
			set
			{
				_Cost_DR_Summarize = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostDRSummarize
		{
			get
			{
				return Cost_DR_Summarize;
			}
			set
			{
				Cost_DR_Summarize = value;
			}
		}
		private bool? _Cost_DR_Use_JC_Acct;
		[Newtonsoft.Json.JsonIgnore]
		public bool? Cost_DR_Use_JC_Acct
		{
			get
			{
				return _Cost_DR_Use_JC_Acct;
			}
			set
			{
				_Cost_DR_Use_JC_Acct = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? CostDRUseJCAcct
		{
			get
			{
				return Cost_DR_Use_JC_Acct;
			}
			set
			{
				Cost_DR_Use_JC_Acct = value;
			}
		}
		private byte? _Cost_DR_Table_Columns;
		[Newtonsoft.Json.JsonIgnore]
		public byte? Cost_DR_Table_Columns
		{
			get
			{
				return _Cost_DR_Table_Columns;
			}
			set
			{
				_Cost_DR_Table_Columns = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? CostDRTableColumns
		{
			get
			{
				return Cost_DR_Table_Columns;
			}
			set
			{
				Cost_DR_Table_Columns = value;
			}
		}

		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using( Command command = transaction.CreateCommand() )
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using( Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQ_CONTROLS_VIEW¦S]") )
				{
					if( reader.HasRows )
					{
						Read(reader, result);
					}
				}
			}
			result._Dirty = false;
			return result;
		}
		public static List<EQM_MASTER__EQ_CONTROLS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<EQM_MASTER__EQ_CONTROLS_VIEW>();
			using( Command command = transaction.CreateCommand() )
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using( Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQ_CONTROLS_VIEW¦S]") )
				{
					if( reader.HasRows )
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static EQM_MASTER__EQ_CONTROLS_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using( Command command = transaction.CreateCommand() )
			{
				command.SetParameter("_Id", id);
				using( Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQ_CONTROLS_VIEW¦B¦_Id]") )
				{
					if( reader.HasRows && reader.Read() )
					{
						var item = new EQM_MASTER__EQ_CONTROLS_VIEW();
						Read( reader, item );
						return item;
					}
				}
			}
			return null;
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();
			using( var command = transaction.CreateCommand() )
			{
				if( whereTerms == null )
				{
					whereTerms = new WhereTerms();
				}
				if( orderBy == null )
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool bDoCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string dateNow = string.Empty;
				if( whereTerms.NeedsDateNow() )
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string countText = string.Empty;
				if( bDoCount )
				{
					countText = string.Format( "SELECT COUNT_BIG(*) FROM [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW] {0};", whereTerms);
				}
				var sql = String.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW] {0} {1};
EXEC [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, countText);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using( Reader reader = command.ExecuteQuery(sql) )
				{
					if( bDoCount )
					{
						if( reader.HasRows && reader.Read() )
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if( reader.NextResult() && reader.HasRows )
						{
							Read(reader, result);
						}
					}
					else
					{
						if( reader.HasRows )
						{
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		public static List<EQM_MASTER__EQ_CONTROLS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new List<EQM_MASTER__EQ_CONTROLS_VIEW>();
			using( var command = transaction.CreateCommand() )
			{
				if( whereTerms == null )
				{
					whereTerms = new WhereTerms();
				}
				if( orderBy == null )
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool bDoCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string dateNow = string.Empty;
				if( whereTerms.NeedsDateNow() )
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string countText = string.Empty;
				if( bDoCount )
				{
					countText = string.Format( "SELECT COUNT_BIG(*) FROM [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW] {0};", whereTerms);
				}
				var sql = String.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW] {0} {1};
EXEC [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, countText);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using( Reader reader = command.ExecuteQuery(sql) )
				{
					if( bDoCount )
					{
						if( reader.HasRows && reader.Read() )
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if( reader.NextResult() && reader.HasRows )
						{
							Read(reader, result);
						}
					}
					else
					{
						if( reader.HasRows )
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
			if( orderBy == null )
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			return new EnhancedList(list){ TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var pattern = @"(?<match>[^\s""]+)|""(?<match>[^""]*)""";

			var matches = new Regex(pattern)
						  .Matches(criteria)
						  .Cast<Match>()
						  .Where(m => m.Groups["match"].Success)
						  .Select(m => m.Groups["match"].Value);
		

			var rhsTerms = matches.ToList();

			var searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach(var col in searchColumns)
			{
				var term = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var item in rhsTerms.Where(x => !String.IsNullOrEmpty(x))) //hive off empty terms from quotes
				{
					term.Add(col, Sage.SQL.ComparisonOperator.Contains, item);
				}
				searchTerms.Add(term);
			}

			var andedWT = new WhereTerms(Sage.SQL.DyadicOperator.And);

			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				andedWT.Add(whereTerms);
			}
			
			if(searchColumns.Count > 0 && rhsTerms.Any(x => !String.IsNullOrEmpty(x)))
			{
				andedWT.Add(searchTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, andedWT, orderBy);
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using( var command = transaction.CreateCommand() )
			{
				if( whereTerms == null )
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				var sql = string.Format( "SELECT COUNT_BIG(*) FROM [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW] {0};", whereTerms);
				if( whereTerms.NeedsDateNow() )
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using( var command = transaction.CreateCommand() )
			{
				if( whereTerms == null )
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				var sql = string.Format( "IF (EXISTS(SELECT * FROM [dbo].[EQM_MASTER__EQ_CONTROLS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if( whereTerms.NeedsDateNow() )
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch( mobilePropertyName )
			{
				case "AccumCostWeek": return "Accum_Cost_Week";
				case "AccumCostMonthly": return "Accum_Cost_Monthly";
				case "AccumCostYearly": return "Accum_Cost_Yearly";
				case "AccumRevenueWeek": return "Accum_Revenue_Week";
				case "AccumRevenueMonthly": return "Accum_Revenue_Monthly";
				case "AccumRevenueYearly": return "Accum_Revenue_Yearly";
				case "AccumMiscEntryWeek": return "Accum_Misc_Entry_Week";
				case "AccumMiscEntryMonthly": return "Accum_Misc_Entry_Monthly";
				case "AccumMiscEntryYearly": return "Accum_Misc_Entry_Yearly";
				case "AccumMeterWeek": return "Accum_Meter_Week";
				case "AccumMeterMonthly": return "Accum_Meter_Monthly";
				case "AccumMeterYearly": return "Accum_Meter_Yearly";
				case "AccumulateRevUnits": return "Accumulate_Rev_Units";
				case "DefaultPrefix": return "Default_Prefix";
				case "RevenueGLJournal": return "Revenue_GL_Journal";
				case "CostGLJournal": return "Cost_GL_Journal";
				case "Intercompanypayable": return "Intercompany_payable";
				case "Intercompanyreceivable": return "Intercompany_receivable";
				case "WeekSize": return "Week_Size";
				case "WeekEndingDate": return "Week_Ending_Date";
				case "MonthEndDate": return "Month_End_Date";
				case "YearEndDate": return "Year_End_Date";
				case "ExclusiveUpdate": return "Exclusive_Update";
				case "ShowEquipmentDetail": return "Show_Equipment_Detail";
				case "ShowCostDetail": return "Show_Cost_Detail";
				case "ShowRevenueDetail": return "Show_Revenue_Detail";
				case "ShowMiscEntryDetail": return "Show_Misc_Entry_Detail";
				case "RevenueJournalDesign": return "Revenue_Journal_Design";
				case "CostJournalDesign": return "Cost_Journal_Design";
				case "MiscEntryJournalDesign": return "Misc_Entry_Journal_Design";
				case "CloseWeekJournal": return "Close_Week_Journal";
				case "CloseMonthJournal": return "Close_Month_Journal";
				case "ImportJournal": return "Import_Journal";
				case "TrackStatus": return "Track_Status";
				case "AllowRateOverride": return "Allow_Rate_Override";
				case "AllowAmountOverride": return "Allow_Amount_Override";
				case "DefaultRevenueCode": return "Default_Revenue_Code";
				case "DefaultCategory": return "Default_Category";
				case "RateRetrievalOrder": return "Rate_Retrieval_Order";
				case "AccountingDatePrefil": return "Accounting_Date_Prefil";
				case "UpdateLocations": return "Update_Locations";
				case "RevenueCreditAccount": return "Revenue_Credit_Account";
				case "RevCRUseAcctTable": return "Rev_CR_Use_Acct_Table";
				case "RevCRAllowOverride": return "Rev_CR_Allow_Override";
				case "RevCRSummarize": return "Rev_CR_Summarize";
				case "RevCRTableColumns": return "Rev_CR_Table_Columns";
				case "RevenueDebitAccount": return "Revenue_Debit_Account";
				case "RevDRUseAcctTable": return "Rev_DR_Use_Acct_Table";
				case "RevDRAllowOverride": return "Rev_DR_Allow_Override";
				case "RevDRSummarize": return "Rev_DR_Summarize";
				case "RevDRUseJCAcct": return "Rev_DR_Use_JC_Acct";
				case "RevDRTableColumns": return "Rev_DR_Table_Columns";
				case "CostCreditAccount": return "Cost_Credit_Account";
				case "CostCRUseAcctTable": return "Cost_CR_Use_Acct_Table";
				case "CostCRAllowOverride": return "Cost_CR_Allow_Override";
				case "CostCRSummarize": return "Cost_CR_Summarize";
				case "CostCRTableColumns": return "Cost_CR_Table_Columns";
				case "CostDebitAccount": return "Cost_Debit_Account";
				case "CostDRUseAcctTable": return "Cost_DR_Use_Acct_Table";
				case "CostDRAllowOverride": return "Cost_DR_Allow_Override";
				case "CostDRSummarize": return "Cost_DR_Summarize";
				case "CostDRUseJCAcct": return "Cost_DR_Use_JC_Acct";
				case "CostDRTableColumns": return "Cost_DR_Table_Columns";
				default: return mobilePropertyName;
			}
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}
		public static void Read(Reader reader, EQM_MASTER__EQ_CONTROLS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Accum_Cost_Week = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Cost_Monthly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Cost_Yearly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Revenue_Week = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Revenue_Monthly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Revenue_Yearly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Misc_Entry_Week = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Misc_Entry_Monthly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Misc_Entry_Yearly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Meter_Week = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Meter_Monthly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accum_Meter_Yearly = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Accumulate_Rev_Units = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Default_Prefix = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Revenue_GL_Journal = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
			columnIndex++;
			item.Cost_GL_Journal = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
			columnIndex++;
			item.Intercompany_payable = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Intercompany_receivable = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Week_Size = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Week_Ending_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Month_End_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Year_End_Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Exclusive_Update = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Show_Equipment_Detail = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Show_Cost_Detail = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Show_Revenue_Detail = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Show_Misc_Entry_Detail = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Revenue_Journal_Design = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cost_Journal_Design = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Misc_Entry_Journal_Design = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Close_Week_Journal = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Close_Month_Journal = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Import_Journal = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Track_Status = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Allow_Rate_Override = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Allow_Amount_Override = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Default_Revenue_Code = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Default_Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Rate_Retrieval_Order = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Accounting_Date_Prefil = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Update_Locations = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Revenue_Credit_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Rev_CR_Use_Acct_Table = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_CR_Allow_Override = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_CR_Summarize = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_CR_Table_Columns = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
			columnIndex++;
			item.Revenue_Debit_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Rev_DR_Use_Acct_Table = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_DR_Allow_Override = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_DR_Summarize = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_DR_Use_JC_Acct = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Rev_DR_Table_Columns = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
			columnIndex++;
			item.Cost_Credit_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cost_CR_Use_Acct_Table = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_CR_Allow_Override = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_CR_Summarize = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_CR_Table_Columns = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
			columnIndex++;
			item.Cost_Debit_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cost_DR_Use_Acct_Table = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_DR_Allow_Override = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_DR_Summarize = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_DR_Use_JC_Acct = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Cost_DR_Table_Columns = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Reader reader, EQM_MASTER__EQ_CONTROLS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while( reader.Read() )
			{
				int columnIndex = 0;
				var item = new EQM_MASTER__EQ_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add((PrimaryKey)item._Id, item);
			}
			result._Dirty = false;
		}
		public static void Read(Reader reader, List<EQM_MASTER__EQ_CONTROLS_VIEW> orderedResult)
		{
			while( reader.Read() )
			{
				int columnIndex = 0;
				var item = new EQM_MASTER__EQ_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		public static string[] SQLColumnNames { get; } = new string[] {
			"_Id",
			"_RowVersion",
			"Accum_Cost_Week",
			"Accum_Cost_Monthly",
			"Accum_Cost_Yearly",
			"Accum_Revenue_Week",
			"Accum_Revenue_Monthly",
			"Accum_Revenue_Yearly",
			"Accum_Misc_Entry_Week",
			"Accum_Misc_Entry_Monthly",
			"Accum_Misc_Entry_Yearly",
			"Accum_Meter_Week",
			"Accum_Meter_Monthly",
			"Accum_Meter_Yearly",
			"Accumulate_Rev_Units",
			"Default_Prefix",
			"Revenue_GL_Journal",
			"Cost_GL_Journal",
			"Intercompany_payable",
			"Intercompany_receivable",
			"Week_Size",
			"Week_Ending_Date",
			"Month_End_Date",
			"Year_End_Date",
			"Exclusive_Update",
			"Show_Equipment_Detail",
			"Show_Cost_Detail",
			"Show_Revenue_Detail",
			"Show_Misc_Entry_Detail",
			"Revenue_Journal_Design",
			"Cost_Journal_Design",
			"Misc_Entry_Journal_Design",
			"Close_Week_Journal",
			"Close_Month_Journal",
			"Import_Journal",
			"Track_Status",
			"Allow_Rate_Override",
			"Allow_Amount_Override",
			"Default_Revenue_Code",
			"Default_Category",
			"Rate_Retrieval_Order",
			"Accounting_Date_Prefil",
			"Update_Locations",
			"Revenue_Credit_Account",
			"Rev_CR_Use_Acct_Table",
			"Rev_CR_Allow_Override",
			"Rev_CR_Summarize",
			"Rev_CR_Table_Columns",
			"Revenue_Debit_Account",
			"Rev_DR_Use_Acct_Table",
			"Rev_DR_Allow_Override",
			"Rev_DR_Summarize",
			"Rev_DR_Use_JC_Acct",
			"Rev_DR_Table_Columns",
			"Cost_Credit_Account",
			"Cost_CR_Use_Acct_Table",
			"Cost_CR_Allow_Override",
			"Cost_CR_Summarize",
			"Cost_CR_Table_Columns",
			"Cost_Debit_Account",
			"Cost_DR_Use_Acct_Table",
			"Cost_DR_Allow_Override",
			"Cost_DR_Summarize",
			"Cost_DR_Use_JC_Acct",
			"Cost_DR_Table_Columns",
		};
		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			public static Column GetFromEnum(SQLColumns column)
			{
				switch( column )
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Accum_Cost_Week:
						return Accum_Cost_Week;
					case SQLColumns.Accum_Cost_Monthly:
						return Accum_Cost_Monthly;
					case SQLColumns.Accum_Cost_Yearly:
						return Accum_Cost_Yearly;
					case SQLColumns.Accum_Revenue_Week:
						return Accum_Revenue_Week;
					case SQLColumns.Accum_Revenue_Monthly:
						return Accum_Revenue_Monthly;
					case SQLColumns.Accum_Revenue_Yearly:
						return Accum_Revenue_Yearly;
					case SQLColumns.Accum_Misc_Entry_Week:
						return Accum_Misc_Entry_Week;
					case SQLColumns.Accum_Misc_Entry_Monthly:
						return Accum_Misc_Entry_Monthly;
					case SQLColumns.Accum_Misc_Entry_Yearly:
						return Accum_Misc_Entry_Yearly;
					case SQLColumns.Accum_Meter_Week:
						return Accum_Meter_Week;
					case SQLColumns.Accum_Meter_Monthly:
						return Accum_Meter_Monthly;
					case SQLColumns.Accum_Meter_Yearly:
						return Accum_Meter_Yearly;
					case SQLColumns.Accumulate_Rev_Units:
						return Accumulate_Rev_Units;
					case SQLColumns.Default_Prefix:
						return Default_Prefix;
					case SQLColumns.Revenue_GL_Journal:
						return Revenue_GL_Journal;
					case SQLColumns.Cost_GL_Journal:
						return Cost_GL_Journal;
					case SQLColumns.Intercompany_payable:
						return Intercompany_payable;
					case SQLColumns.Intercompany_receivable:
						return Intercompany_receivable;
					case SQLColumns.Week_Size:
						return Week_Size;
					case SQLColumns.Week_Ending_Date:
						return Week_Ending_Date;
					case SQLColumns.Month_End_Date:
						return Month_End_Date;
					case SQLColumns.Year_End_Date:
						return Year_End_Date;
					case SQLColumns.Exclusive_Update:
						return Exclusive_Update;
					case SQLColumns.Show_Equipment_Detail:
						return Show_Equipment_Detail;
					case SQLColumns.Show_Cost_Detail:
						return Show_Cost_Detail;
					case SQLColumns.Show_Revenue_Detail:
						return Show_Revenue_Detail;
					case SQLColumns.Show_Misc_Entry_Detail:
						return Show_Misc_Entry_Detail;
					case SQLColumns.Revenue_Journal_Design:
						return Revenue_Journal_Design;
					case SQLColumns.Cost_Journal_Design:
						return Cost_Journal_Design;
					case SQLColumns.Misc_Entry_Journal_Design:
						return Misc_Entry_Journal_Design;
					case SQLColumns.Close_Week_Journal:
						return Close_Week_Journal;
					case SQLColumns.Close_Month_Journal:
						return Close_Month_Journal;
					case SQLColumns.Import_Journal:
						return Import_Journal;
					case SQLColumns.Track_Status:
						return Track_Status;
					case SQLColumns.Allow_Rate_Override:
						return Allow_Rate_Override;
					case SQLColumns.Allow_Amount_Override:
						return Allow_Amount_Override;
					case SQLColumns.Default_Revenue_Code:
						return Default_Revenue_Code;
					case SQLColumns.Default_Category:
						return Default_Category;
					case SQLColumns.Rate_Retrieval_Order:
						return Rate_Retrieval_Order;
					case SQLColumns.Accounting_Date_Prefil:
						return Accounting_Date_Prefil;
					case SQLColumns.Update_Locations:
						return Update_Locations;
					case SQLColumns.Revenue_Credit_Account:
						return Revenue_Credit_Account;
					case SQLColumns.Rev_CR_Use_Acct_Table:
						return Rev_CR_Use_Acct_Table;
					case SQLColumns.Rev_CR_Allow_Override:
						return Rev_CR_Allow_Override;
					case SQLColumns.Rev_CR_Summarize:
						return Rev_CR_Summarize;
					case SQLColumns.Rev_CR_Table_Columns:
						return Rev_CR_Table_Columns;
					case SQLColumns.Revenue_Debit_Account:
						return Revenue_Debit_Account;
					case SQLColumns.Rev_DR_Use_Acct_Table:
						return Rev_DR_Use_Acct_Table;
					case SQLColumns.Rev_DR_Allow_Override:
						return Rev_DR_Allow_Override;
					case SQLColumns.Rev_DR_Summarize:
						return Rev_DR_Summarize;
					case SQLColumns.Rev_DR_Use_JC_Acct:
						return Rev_DR_Use_JC_Acct;
					case SQLColumns.Rev_DR_Table_Columns:
						return Rev_DR_Table_Columns;
					case SQLColumns.Cost_Credit_Account:
						return Cost_Credit_Account;
					case SQLColumns.Cost_CR_Use_Acct_Table:
						return Cost_CR_Use_Acct_Table;
					case SQLColumns.Cost_CR_Allow_Override:
						return Cost_CR_Allow_Override;
					case SQLColumns.Cost_CR_Summarize:
						return Cost_CR_Summarize;
					case SQLColumns.Cost_CR_Table_Columns:
						return Cost_CR_Table_Columns;
					case SQLColumns.Cost_Debit_Account:
						return Cost_Debit_Account;
					case SQLColumns.Cost_DR_Use_Acct_Table:
						return Cost_DR_Use_Acct_Table;
					case SQLColumns.Cost_DR_Allow_Override:
						return Cost_DR_Allow_Override;
					case SQLColumns.Cost_DR_Summarize:
						return Cost_DR_Summarize;
					case SQLColumns.Cost_DR_Use_JC_Acct:
						return Cost_DR_Use_JC_Acct;
					case SQLColumns.Cost_DR_Table_Columns:
						return Cost_DR_Table_Columns;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				if( column == IndexedSQLColumns._Id ) return _Id;
				throw new InvalidOperationException("Unknown indexed SQL column Name");
			}
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			public static readonly Column Accum_Cost_Week = new Column("Accum_Cost_Week", Datatype.Bit, true);
			public static readonly Column Accum_Cost_Monthly = new Column("Accum_Cost_Monthly", Datatype.Bit, true);
			public static readonly Column Accum_Cost_Yearly = new Column("Accum_Cost_Yearly", Datatype.Bit, true);
			public static readonly Column Accum_Revenue_Week = new Column("Accum_Revenue_Week", Datatype.Bit, true);
			public static readonly Column Accum_Revenue_Monthly = new Column("Accum_Revenue_Monthly", Datatype.Bit, true);
			public static readonly Column Accum_Revenue_Yearly = new Column("Accum_Revenue_Yearly", Datatype.Bit, true);
			public static readonly Column Accum_Misc_Entry_Week = new Column("Accum_Misc_Entry_Week", Datatype.Bit, true);
			public static readonly Column Accum_Misc_Entry_Monthly = new Column("Accum_Misc_Entry_Monthly", Datatype.Bit, true);
			public static readonly Column Accum_Misc_Entry_Yearly = new Column("Accum_Misc_Entry_Yearly", Datatype.Bit, true);
			public static readonly Column Accum_Meter_Week = new Column("Accum_Meter_Week", Datatype.Bit, true);
			public static readonly Column Accum_Meter_Monthly = new Column("Accum_Meter_Monthly", Datatype.Bit, true);
			public static readonly Column Accum_Meter_Yearly = new Column("Accum_Meter_Yearly", Datatype.Bit, true);
			public static readonly Column Accumulate_Rev_Units = new Column("Accumulate_Rev_Units", Datatype.Bit, true);
			public static readonly Column Default_Prefix = new Column("Default_Prefix", Datatype.NVarchar, true, 0, 27);
			public static readonly Column Revenue_GL_Journal = new Column("Revenue_GL_Journal", Datatype.TinyInt, true);
			public static readonly Column Cost_GL_Journal = new Column("Cost_GL_Journal", Datatype.TinyInt, true);
			public static readonly Column Intercompany_payable = new Column("Intercompany_payable", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Intercompany_receivable = new Column("Intercompany_receivable", Datatype.NVarchar, true, 0, 15);
			public static readonly Column Week_Size = new Column("Week_Size", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Week_Ending_Date = new Column("Week_Ending_Date", Datatype.DateTime2, true);
			public static readonly Column Month_End_Date = new Column("Month_End_Date", Datatype.DateTime2, true);
			public static readonly Column Year_End_Date = new Column("Year_End_Date", Datatype.DateTime2, true);
			public static readonly Column Exclusive_Update = new Column("Exclusive_Update", Datatype.Bit, true);
			public static readonly Column Show_Equipment_Detail = new Column("Show_Equipment_Detail", Datatype.Bit, true);
			public static readonly Column Show_Cost_Detail = new Column("Show_Cost_Detail", Datatype.Bit, true);
			public static readonly Column Show_Revenue_Detail = new Column("Show_Revenue_Detail", Datatype.Bit, true);
			public static readonly Column Show_Misc_Entry_Detail = new Column("Show_Misc_Entry_Detail", Datatype.Bit, true);
			public static readonly Column Revenue_Journal_Design = new Column("Revenue_Journal_Design", Datatype.NVarchar, true, 0, 260);
			public static readonly Column Cost_Journal_Design = new Column("Cost_Journal_Design", Datatype.NVarchar, true, 0, 260);
			public static readonly Column Misc_Entry_Journal_Design = new Column("Misc_Entry_Journal_Design", Datatype.NVarchar, true, 0, 260);
			public static readonly Column Close_Week_Journal = new Column("Close_Week_Journal", Datatype.NVarchar, true, 0, 260);
			public static readonly Column Close_Month_Journal = new Column("Close_Month_Journal", Datatype.NVarchar, true, 0, 260);
			public static readonly Column Import_Journal = new Column("Import_Journal", Datatype.NVarchar, true, 0, 260);
			public static readonly Column Track_Status = new Column("Track_Status", Datatype.Bit, true);
			public static readonly Column Allow_Rate_Override = new Column("Allow_Rate_Override", Datatype.Bit, true);
			public static readonly Column Allow_Amount_Override = new Column("Allow_Amount_Override", Datatype.Bit, true);
			public static readonly Column Default_Revenue_Code = new Column("Default_Revenue_Code", Datatype.NVarchar, true, 0, 17);
			public static readonly Column Default_Category = new Column("Default_Category", Datatype.NVarchar, true, 0, 8);
			public static readonly Column Rate_Retrieval_Order = new Column("Rate_Retrieval_Order", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Accounting_Date_Prefil = new Column("Accounting_Date_Prefil", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Update_Locations = new Column("Update_Locations", Datatype.NVarchar, true, 0, 25);
			public static readonly Column Revenue_Credit_Account = new Column("Revenue_Credit_Account", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Rev_CR_Use_Acct_Table = new Column("Rev_CR_Use_Acct_Table", Datatype.Bit, true);
			public static readonly Column Rev_CR_Allow_Override = new Column("Rev_CR_Allow_Override", Datatype.Bit, true);
			public static readonly Column Rev_CR_Summarize = new Column("Rev_CR_Summarize", Datatype.Bit, true);
			public static readonly Column Rev_CR_Table_Columns = new Column("Rev_CR_Table_Columns", Datatype.TinyInt, true);
			public static readonly Column Revenue_Debit_Account = new Column("Revenue_Debit_Account", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Rev_DR_Use_Acct_Table = new Column("Rev_DR_Use_Acct_Table", Datatype.Bit, true);
			public static readonly Column Rev_DR_Allow_Override = new Column("Rev_DR_Allow_Override", Datatype.Bit, true);
			public static readonly Column Rev_DR_Summarize = new Column("Rev_DR_Summarize", Datatype.Bit, true);
			public static readonly Column Rev_DR_Use_JC_Acct = new Column("Rev_DR_Use_JC_Acct", Datatype.Bit, true);
			public static readonly Column Rev_DR_Table_Columns = new Column("Rev_DR_Table_Columns", Datatype.TinyInt, true);
			public static readonly Column Cost_Credit_Account = new Column("Cost_Credit_Account", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Cost_CR_Use_Acct_Table = new Column("Cost_CR_Use_Acct_Table", Datatype.Bit, true);
			public static readonly Column Cost_CR_Allow_Override = new Column("Cost_CR_Allow_Override", Datatype.Bit, true);
			public static readonly Column Cost_CR_Summarize = new Column("Cost_CR_Summarize", Datatype.Bit, true);
			public static readonly Column Cost_CR_Table_Columns = new Column("Cost_CR_Table_Columns", Datatype.TinyInt, true);
			public static readonly Column Cost_Debit_Account = new Column("Cost_Debit_Account", Datatype.NVarchar, true, 0, 30);
			public static readonly Column Cost_DR_Use_Acct_Table = new Column("Cost_DR_Use_Acct_Table", Datatype.Bit, true);
			public static readonly Column Cost_DR_Allow_Override = new Column("Cost_DR_Allow_Override", Datatype.Bit, true);
			public static readonly Column Cost_DR_Summarize = new Column("Cost_DR_Summarize", Datatype.Bit, true);
			public static readonly Column Cost_DR_Use_JC_Acct = new Column("Cost_DR_Use_JC_Acct", Datatype.Bit, true);
			public static readonly Column Cost_DR_Table_Columns = new Column("Cost_DR_Table_Columns", Datatype.TinyInt, true);
		}
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }
			public PrimaryKey(EQM_MASTER__EQ_CONTROLS_VIEW item) : base(item) { }
			public PrimaryKey(Guid id) : base(id) { }
			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}
			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PrimaryKey(EQM_MASTER__EQ_CONTROLS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, EQM_MASTER__EQ_CONTROLS_VIEW>
		{
			public List<EQM_MASTER__EQ_CONTROLS_VIEW> ToList()
			{
				return Enumerable.ToList(Values);
			}
			private bool _dirty;
			private List<EQM_MASTER__EQ_CONTROLS_VIEW> _deleted = new List<EQM_MASTER__EQ_CONTROLS_VIEW>();
			public PrimaryKeyContainer() : base() { }
			public int? TotalCount { get; set; }
			public bool _Dirty
			{
				get
				{
					foreach( var item in Values )
					{
						if( item._Dirty ) return true;
					}
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach( EQM_MASTER__EQ_CONTROLS_VIEW item in Values )
				{
					transaction.EnrollRecord(item);
				}
			}
			public void Add(PrimaryKey key, EQM_MASTER__EQ_CONTROLS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(EQM_MASTER__EQ_CONTROLS_VIEW item)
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
				_deleted.Add(base[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<EQM_MASTER__EQ_CONTROLS_VIEW> list = new List<EQM_MASTER__EQ_CONTROLS_VIEW>();
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<EQM_MASTER__EQ_CONTROLS_VIEW> other) { list = other; }
			public void Add(EQM_MASTER__EQ_CONTROLS_VIEW item) { list.Add(item); }
			public void AddRange(IEnumerable<EQM_MASTER__EQ_CONTROLS_VIEW> items) { list.AddRange(items); }
			public int BinarySearch(EQM_MASTER__EQ_CONTROLS_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(EQM_MASTER__EQ_CONTROLS_VIEW item, IComparer<EQM_MASTER__EQ_CONTROLS_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, EQM_MASTER__EQ_CONTROLS_VIEW item, IComparer<EQM_MASTER__EQ_CONTROLS_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(EQM_MASTER__EQ_CONTROLS_VIEW item) { return list.Contains(item); }
			public void CopyTo(EQM_MASTER__EQ_CONTROLS_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(EQM_MASTER__EQ_CONTROLS_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, EQM_MASTER__EQ_CONTROLS_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.Exists(match); }
			public EQM_MASTER__EQ_CONTROLS_VIEW Find(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.Find(match); }
			public List<EQM_MASTER__EQ_CONTROLS_VIEW> FindAll(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public EQM_MASTER__EQ_CONTROLS_VIEW FindLast(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<EQM_MASTER__EQ_CONTROLS_VIEW> action) { list.ForEach(action); }
			public List<EQM_MASTER__EQ_CONTROLS_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<EQM_MASTER__EQ_CONTROLS_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(EQM_MASTER__EQ_CONTROLS_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(EQM_MASTER__EQ_CONTROLS_VIEW item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(EQM_MASTER__EQ_CONTROLS_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, EQM_MASTER__EQ_CONTROLS_VIEW item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<EQM_MASTER__EQ_CONTROLS_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(EQM_MASTER__EQ_CONTROLS_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(EQM_MASTER__EQ_CONTROLS_VIEW item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(EQM_MASTER__EQ_CONTROLS_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public long TotalRowCount { get; set; }
			public bool Remove(EQM_MASTER__EQ_CONTROLS_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<EQM_MASTER__EQ_CONTROLS_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<EQM_MASTER__EQ_CONTROLS_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<EQM_MASTER__EQ_CONTROLS_VIEW> comparer) { list.Sort(index, count, comparer); }
			public EQM_MASTER__EQ_CONTROLS_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<EQM_MASTER__EQ_CONTROLS_VIEW> match) { return list.TrueForAll(match); }
			public static implicit operator List<EQM_MASTER__EQ_CONTROLS_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}
		}
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Accum_Cost_Week,
			Accum_Cost_Monthly,
			Accum_Cost_Yearly,
			Accum_Revenue_Week,
			Accum_Revenue_Monthly,
			Accum_Revenue_Yearly,
			Accum_Misc_Entry_Week,
			Accum_Misc_Entry_Monthly,
			Accum_Misc_Entry_Yearly,
			Accum_Meter_Week,
			Accum_Meter_Monthly,
			Accum_Meter_Yearly,
			Accumulate_Rev_Units,
			Default_Prefix,
			Revenue_GL_Journal,
			Cost_GL_Journal,
			Intercompany_payable,
			Intercompany_receivable,
			Week_Size,
			Week_Ending_Date,
			Month_End_Date,
			Year_End_Date,
			Exclusive_Update,
			Show_Equipment_Detail,
			Show_Cost_Detail,
			Show_Revenue_Detail,
			Show_Misc_Entry_Detail,
			Revenue_Journal_Design,
			Cost_Journal_Design,
			Misc_Entry_Journal_Design,
			Close_Week_Journal,
			Close_Month_Journal,
			Import_Journal,
			Track_Status,
			Allow_Rate_Override,
			Allow_Amount_Override,
			Default_Revenue_Code,
			Default_Category,
			Rate_Retrieval_Order,
			Accounting_Date_Prefil,
			Update_Locations,
			Revenue_Credit_Account,
			Rev_CR_Use_Acct_Table,
			Rev_CR_Allow_Override,
			Rev_CR_Summarize,
			Rev_CR_Table_Columns,
			Revenue_Debit_Account,
			Rev_DR_Use_Acct_Table,
			Rev_DR_Allow_Override,
			Rev_DR_Summarize,
			Rev_DR_Use_JC_Acct,
			Rev_DR_Table_Columns,
			Cost_Credit_Account,
			Cost_CR_Use_Acct_Table,
			Cost_CR_Allow_Override,
			Cost_CR_Summarize,
			Cost_CR_Table_Columns,
			Cost_Debit_Account,
			Cost_DR_Use_Acct_Table,
			Cost_DR_Allow_Override,
			Cost_DR_Summarize,
			Cost_DR_Use_JC_Acct,
			Cost_DR_Table_Columns,
		}
		public enum IndexedSQLColumns
		{
			_Id,
		}
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) :
				base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, EQM_MASTER__EQ_CONTROLS_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, ComparisonOperator op, params object[] values) :
				base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, EQM_MASTER__EQ_CONTROLS_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) :
				base(column.ToString(), op, EQM_MASTER__EQ_CONTROLS_VIEW.CastColumn(column, values))
			{
			}
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var withTypes = new List<object>(values.Length);
			foreach( var value in values )
			{
				withTypes.Add(value);
			}
			
			return withTypes.ToArray();
		}
		public class WhereTerms : List<WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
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
				var cols = ColumnInformation.GetFromIndexedEnum(column);
				var term = new WhereTerm(cols, op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var anyColumn = new WhereTerms(DyadicOperator.Or);

				foreach(var col in columns)
				{
					anyColumn.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(anyColumn);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var anyColumn = new WhereTerms(DyadicOperator.Or);

				foreach(var col in columns)
				{
					anyColumn.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(anyColumn);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var anyColumn = new WhereTerms(DyadicOperator.Or);

				var cols = Enum.GetValues(typeof(IndexedSQLColumns));

				foreach(IndexedSQLColumns col in cols)
				{
					anyColumn.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(anyColumn);
			}

			public override string ToString()
			{
				if( Count == 0 && innerTerms.Count == 0 ) return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				var list = new List<string>();
				foreach( var item in this )
				{
					list.Add(item.ToString());
				}
				foreach( var inner in innerTerms )
				{
					list.Add(inner.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), list));
			}
			public void BindParameters(Command command)
			{
				foreach( var item in this ) item.BindParameters(command);
				foreach( var inner in innerTerms ) inner.BindParameters(command);
			}
			public bool NeedsDateNow()
			{
				foreach( var item in this ) if( item.NeedsDateNowDeclaration() ) return true;
				foreach( var inner in innerTerms ) if(inner.NeedsDateNow() ) return true;

				return false;
			}
			
		}
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) :
				base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(SQLColumns column, string direction) :
				base(column.ToString(), direction)
			{
			}
			public OrderByTerm(string columnName, OrderByDirection direction) :
				base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(SQLColumns column, OrderByDirection direction) :
				base(column.ToString(), direction)
			{
			}
		}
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
			public int Skip { get; set; }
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
				if( Count == 0 ) return string.Empty;
				var orderBy = string.Format("ORDER BY {0}", String.Join<OrderByTerm>(", ", ToArray()));
				if( Skip != 0 || Take != Int32.MaxValue )
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return orderBy;
			}
		}
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{
			}
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
	}
}

#pragma warning disable

using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Sage.SQL;
using Sage.Threading.Tasks;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW
		: Sage.SQL.GuidRecord
		, IPOCOCommon
	{
		#region Table MetaData


		private static readonly string[] metaDataTaskPermissions = new string[] {"Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦UnitTest"
			, "MP > Mobile Projects"};

		public static string[] SQLColumnNames { get; } = {"_Id", "_RowVersion", "Change_Order_Index", "Job_Index", "Job", "Job_Name", "Number", "Description", "Date", "Contract", "Contract_Item", "Status", "Release_to_Accounting", "Revise_Contract_Amount", "Total_Price", "TotalCostEstimate", "MarginAmount", "MarginPercent", "Row_ID"};

		#endregion Table MetaData
		#region Columns
		private decimal? _Change_Order_Index;
		private decimal? _Job_Index;
		private string _Job;
		private string _Job_Name;
		private string _Number;
		private string _Description;
		private DateTime? _Date;
		private string _Contract;
		private string _Contract_Item;
		private string _Status;
		private bool? _Release_to_Accounting;
		private bool? _Revise_Contract_Amount;
		private decimal? _Total_Price;
		private decimal? _TotalCostEstimate;
		private decimal? _MarginAmount;
		private decimal? _MarginPercent;
		private string _Row_ID;

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Change_Order_Index
		{
			get { return this._Change_Order_Index; }
			set { this._Change_Order_Index = value; this._Modified = DateTime.UtcNow; }
		}

		public decimal? ChangeOrderIndex { get => Change_Order_Index; set => Change_Order_Index = value; }

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Job_Index
		{
			get { return this._Job_Index; }
			set { this._Job_Index = value; this._Modified = DateTime.UtcNow; }
		}

		public decimal? JobIndex { get => Job_Index; set => Job_Index = value; }

		public string Job
		{
			get { return this._Job; }
			set { if (value != null && value.Length > 15) throw new ArgumentOutOfRangeException(nameof(Job), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Job.Length cannot be greater than 15."); this._Job = value; this._Modified = DateTime.UtcNow; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Job_Name
		{
			get { return this._Job_Name; }
			set { if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException(nameof(Job_Name), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Job_Name.Length cannot be greater than 50."); this._Job_Name = value; this._Modified = DateTime.UtcNow; }
		}

		public string JobName { get => Job_Name; set => Job_Name = value; }

		public string Number
		{
			get { return this._Number; }
			set { if (value != null && value.Length > 17) throw new ArgumentOutOfRangeException(nameof(Number), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Number.Length cannot be greater than 17."); this._Number = value; this._Modified = DateTime.UtcNow; }
		}

		public string Description
		{
			get { return this._Description; }
			set { if (value != null && value.Length > 505) throw new ArgumentOutOfRangeException(nameof(Description), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Description.Length cannot be greater than 505."); this._Description = value; this._Modified = DateTime.UtcNow; }
		}

		public DateTime? Date
		{
			get { return this._Date; }
			set { this._Date = value; this._Modified = DateTime.UtcNow; }
		}

		public string Contract
		{
			get { return this._Contract; }
			set { if (value != null && value.Length > 16) throw new ArgumentOutOfRangeException(nameof(Contract), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Contract.Length cannot be greater than 16."); this._Contract = value; this._Modified = DateTime.UtcNow; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Contract_Item
		{
			get { return this._Contract_Item; }
			set { if (value != null && value.Length > 15) throw new ArgumentOutOfRangeException(nameof(Contract_Item), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Contract_Item.Length cannot be greater than 15."); this._Contract_Item = value; this._Modified = DateTime.UtcNow; }
		}

		public string ContractItem { get => Contract_Item; set => Contract_Item = value; }

		public string Status
		{
			get { return this._Status; }
			set { if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException(nameof(Status), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Status.Length cannot be greater than 25."); this._Status = value; this._Modified = DateTime.UtcNow; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? Release_to_Accounting
		{
			get { return this._Release_to_Accounting; }
			set { this._Release_to_Accounting = value; this._Modified = DateTime.UtcNow; }
		}

		public bool? ReleasetoAccounting { get => Release_to_Accounting; set => Release_to_Accounting = value; }

		[Newtonsoft.Json.JsonIgnore]
		public bool? Revise_Contract_Amount
		{
			get { return this._Revise_Contract_Amount; }
			set { this._Revise_Contract_Amount = value; this._Modified = DateTime.UtcNow; }
		}

		public bool? ReviseContractAmount { get => Revise_Contract_Amount; set => Revise_Contract_Amount = value; }

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Total_Price
		{
			get { return this._Total_Price; }
			set { this._Total_Price = value; this._Modified = DateTime.UtcNow; }
		}

		public decimal? TotalPrice { get => Total_Price; set => Total_Price = value; }

		public decimal? TotalCostEstimate
		{
			get { return this._TotalCostEstimate; }
			set { this._TotalCostEstimate = value; this._Modified = DateTime.UtcNow; }
		}

		public decimal? MarginAmount
		{
			get { return this._MarginAmount; }
			set { this._MarginAmount = value; this._Modified = DateTime.UtcNow; }
		}

		public decimal? MarginPercent
		{
			get { return this._MarginPercent; }
			set { this._MarginPercent = value; this._Modified = DateTime.UtcNow; }
		}

		public string Row_ID
		{
			get { return this._Row_ID; }
			set { if (value != null && value.Length > 41) throw new ArgumentOutOfRangeException(nameof(Row_ID), "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Row_ID.Length cannot be greater than 41."); this._Row_ID = value; this._Modified = DateTime.UtcNow; }
		}
		#endregion Columns
		#region Static SQL

		#region Select
		public static PrimaryKeyContainer Select(
			Transaction transaction
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
					( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦S]"
					)
				)
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			result._Dirty = false;
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList(
			Transaction transaction
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
					( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦S]"
					)
				)
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW SelectOne_By_Id(
			Transaction transaction
			, Guid id
		)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦_Id]"
						)
				 )
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW();
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
						return result;
					}
				}
			}
            return null;
		}

		public static PrimaryKeyContainer Select_By_Change_Order_Index(
			Transaction transaction
			, decimal? Change_Order_Index
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Order_Index", Change_Order_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Change_Order_Index]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Job_Index(
			Transaction transaction
			, decimal? Job_Index
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Job_Index]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Job(
			Transaction transaction
			, string Job
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Job]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Job_Name(
			Transaction transaction
			, string Job_Name
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Name", Job_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Job_Name]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Number(
			Transaction transaction
			, string Number
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Number]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Description(
			Transaction transaction
			, string Description
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Description]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Date(
			Transaction transaction
			, DateTime? Date
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Date]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Contract(
			Transaction transaction
			, string Contract
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contract", Contract);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Contract]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Contract_Item(
			Transaction transaction
			, string Contract_Item
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contract_Item", Contract_Item);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Contract_Item]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Status(
			Transaction transaction
			, string Status
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Status]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Release_to_Accounting(
			Transaction transaction
			, bool? Release_to_Accounting
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Release_to_Accounting", Release_to_Accounting);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Release_to_Accounting]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Revise_Contract_Amount(
			Transaction transaction
			, bool? Revise_Contract_Amount
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Revise_Contract_Amount", Revise_Contract_Amount);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Revise_Contract_Amount]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Total_Price(
			Transaction transaction
			, decimal? Total_Price
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Total_Price", Total_Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Total_Price]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_TotalCostEstimate(
			Transaction transaction
			, decimal? TotalCostEstimate
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("TotalCostEstimate", TotalCostEstimate);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦TotalCostEstimate]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_MarginAmount(
			Transaction transaction
			, decimal? MarginAmount
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("MarginAmount", MarginAmount);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦MarginAmount]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_MarginPercent(
			Transaction transaction
			, decimal? MarginPercent
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("MarginPercent", MarginPercent);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦MarginPercent]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW SelectOne_By_Row_ID(
			Transaction transaction
			, string Row_ID
		)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Row_ID]"
						)
				 )
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW();
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
						return result;
					}
				}
			}
            return null;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Change_Order_Index(
			Transaction transaction
			, decimal? Change_Order_Index
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Order_Index", Change_Order_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Change_Order_Index]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Job_Index(
			Transaction transaction
			, decimal? Job_Index
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Job_Index]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Job(
			Transaction transaction
			, string Job
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Job]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Job_Name(
			Transaction transaction
			, string Job_Name
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Name", Job_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Job_Name]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Number(
			Transaction transaction
			, string Number
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Number]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Description(
			Transaction transaction
			, string Description
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Description]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Date(
			Transaction transaction
			, DateTime? Date
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Date]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Contract(
			Transaction transaction
			, string Contract
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contract", Contract);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Contract]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Contract_Item(
			Transaction transaction
			, string Contract_Item
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contract_Item", Contract_Item);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Contract_Item]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Status(
			Transaction transaction
			, string Status
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Status]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Release_to_Accounting(
			Transaction transaction
			, bool? Release_to_Accounting
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Release_to_Accounting", Release_to_Accounting);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Release_to_Accounting]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Revise_Contract_Amount(
			Transaction transaction
			, bool? Revise_Contract_Amount
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Revise_Contract_Amount", Revise_Contract_Amount);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Revise_Contract_Amount]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_Total_Price(
			Transaction transaction
			, decimal? Total_Price
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Total_Price", Total_Price);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦Total_Price]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_TotalCostEstimate(
			Transaction transaction
			, decimal? TotalCostEstimate
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("TotalCostEstimate", TotalCostEstimate);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦TotalCostEstimate]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_MarginAmount(
			Transaction transaction
			, decimal? MarginAmount
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("MarginAmount", MarginAmount);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦MarginAmount]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_By_MarginPercent(
			Transaction transaction
			, decimal? MarginPercent
			, int skip = 0
			, int take = int.MaxValue
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("MarginPercent", MarginPercent);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure
						( "[dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦MarginPercent]"
						)
				 )
				{
					if (reader.HasRows)
					{
						PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		#endregion

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction
			, WhereTerms whereTerms
			, OrderByTerms orderBy
		)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var needTodoCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				var declareDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var countQuery = string.Empty;
				if (needTodoCount)
				{
					countQuery = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] {whereTerms};";
				}
				var sql = $@"{declareDateNow}
{countQuery}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦_Ids] @_Ids;";
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                
                using (var reader = command.ExecuteQuery(sql))
				{
					if (needTodoCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> SelectList_WithCriteriaOrderBy(
			Transaction transaction
			, WhereTerms whereTerms
			, OrderByTerms orderBy
		)
		{
			var result = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var needTodoCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				var declareDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var countQuery = string.Empty;
				if (needTodoCount)
				{
					countQuery = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] {whereTerms};";
				}
				var sql = $@"{declareDateNow}
{countQuery}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW¦B¦_Ids] @_Ids;";
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                
                using (var reader = command.ExecuteQuery(sql))
				{
					if (needTodoCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction
			, WhereTerms whereTerms
			, OrderByTerms orderBy
		)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}

		public static EnhancedList GridSearch(
			Transaction transaction
			, WhereTerms whereTerms
			, OrderByTerms orderBy
			, List<IndexedSQLColumns> searchColumns
			, string criteria
		)
		{
			var regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var pieces = regex.Matches(criteria)
				.Cast<System.Text.RegularExpressions.Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();

			var searchTerms = new WhereTerms(DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				var columnTerm = new WhereTerms(DyadicOperator.And);
				foreach (var part in pieces.Where(x => !string.IsNullOrEmpty(x)))
				{
					columnTerm.Add(column, ComparisonOperator.Contains, part);
				}
				searchTerms.Add(columnTerm);
			}

			var fullTerm = new WhereTerms(DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				fullTerm.Add(whereTerms);
			}
			if(searchColumns.Count > 0 && pieces.Any(x => !string.IsNullOrEmpty(x)))
			{
				fullTerm.Add(searchTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, fullTerm, orderBy);
		}

		#region Select Utility

		public static Guid Get_Id(Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				var sql = $"SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] {whereTerms};";
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				var sql = $"IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}

		#endregion

		#endregion RegionStaticSQL

		#region Record
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey other) : base(other)
			{
			}

			public PrimaryKey(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item) : base(item)
			{
			}

			public PrimaryKey(Guid id) : base(id)
			{
			}

			public static implicit operator PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey(Guid id)
			{
				return new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey(id);
			}

			public static implicit operator Guid(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				return new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>
		{
			private bool _dirty;
			private List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> _deleted = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();

			public List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get => Values.Any(x => x._Dirty) || this._dirty;
				set => this._dirty = value;
			}

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey key, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				base.Add(new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey(item), item);
				_dirty = true;
			}

			public void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}

			public bool Remove(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;
				return base.Remove(key);
			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
#pragma warning disable CS1591

			public readonly List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> list = new List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>();

			public EnhancedList() { }
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> other)
			{
				this.list = other;
			}

			public void Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, IComparer<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, IComparer<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				get { return list.Capacity; }
				set { list.Capacity = value; }
			}

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count
			{
				get { return list.Count; }
			}

			public bool Exists(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.Exists(match);
			}

			public PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW Find(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.Find(match);
			}

			public List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> FindAll(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW FindLast(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> action)
			{
				list.ForEach(action);
			}

			public List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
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

			public void Sort(Comparison<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW>(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }

#pragma warning restore CS1591
		}

		#endregion Record
		#region GetSet
		public string[] SQLColumnNamesList => SQLColumnNames;

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case nameof(ChangeOrderIndex): return nameof(Change_Order_Index);
				case nameof(JobIndex): return nameof(Job_Index);
				case nameof(JobName): return nameof(Job_Name);
				case nameof(ContractItem): return nameof(Contract_Item);
				case nameof(ReleasetoAccounting): return nameof(Release_to_Accounting);
				case nameof(ReviseContractAmount): return nameof(Revise_Contract_Amount);
				case nameof(TotalPrice): return nameof(Total_Price);
			}
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			var sqlPropertyName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch (sqlPropertyName)
			{
				case nameof(Row_ID): return true; //Row ID is indexed
				case nameof(Change_Order_Index): return true; //Change_Order_Index is indexed
				case nameof(Job_Index): return true; //Job_Index is indexed
				case nameof(Job): return true; //Job is indexed
				case nameof(Job_Name): return true; //Job_Name is indexed
				case nameof(Number): return true; //Number is indexed
				case nameof(Description): return true; //Description is indexed
				case nameof(Date): return true; //Date is indexed
				case nameof(Contract): return true; //Contract is indexed
				case nameof(Contract_Item): return true; //Contract_Item is indexed
				case nameof(Status): return true; //Status is indexed
				case nameof(Release_to_Accounting): return true; //Release_to_Accounting is indexed
				case nameof(Revise_Contract_Amount): return true; //Revise_Contract_Amount is indexed
				case nameof(Total_Price): return true; //Total_Price is indexed
				case nameof(TotalCostEstimate): return true; //TotalCostEstimate is indexed
				case nameof(MarginAmount): return true; //MarginAmount is indexed
				case nameof(MarginPercent): return true; //MarginPercent is indexed
				default:
					return false;
			}
		}
        #endregion

        #region Reading
        public static void Read(Reader reader, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item, ref Int32 columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
			{
				item.Change_Order_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Change_Order_Index = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Job_Index = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Job_Index = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Job = reader.GetString(columnIndex);
			}
			else
			{
				item.Job = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Job_Name = reader.GetString(columnIndex);
			}
			else
			{
				item.Job_Name = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Number = reader.GetString(columnIndex);
			}
			else
			{
				item.Number = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Description = reader.GetString(columnIndex);
			}
			else
			{
				item.Description = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Date = reader.GetDateTime(columnIndex);
			}
			else
			{
				item.Date = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contract = reader.GetString(columnIndex);
			}
			else
			{
				item.Contract = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contract_Item = reader.GetString(columnIndex);
			}
			else
			{
				item.Contract_Item = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Status = reader.GetString(columnIndex);
			}
			else
			{
				item.Status = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Release_to_Accounting = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Release_to_Accounting = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Revise_Contract_Amount = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Revise_Contract_Amount = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Total_Price = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.Total_Price = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.TotalCostEstimate = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.TotalCostEstimate = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.MarginAmount = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.MarginAmount = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.MarginPercent = reader.GetDecimal(columnIndex);
			}
			else
			{
				item.MarginPercent = null;
			}
			++columnIndex;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Row_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_ID = null;
			}
			++columnIndex;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW item)
		{
			var index = 0;
			Read(reader, item, ref index);
		}

		public static void Read(
			Reader reader,
			PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				var index = 0;
				var item = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, item, ref index);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(
			Reader reader,
			List<PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				var index = 0;
				var item = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.Read(reader, item, ref index);
				orderedResult.Add(item);
			}
		}
		#endregion

		#region Write and Delete
		private static object[] CastColumn(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var item in values)
			{
				switch (column)
				{
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Change_Order_Index: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Job_Index: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Job: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Job_Name: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Number: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Description: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Date: result.Add(Convert.ToDateTime(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Contract: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Contract_Item: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Status: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Release_to_Accounting: result.Add(Convert.ToBoolean(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Revise_Contract_Amount: result.Add(Convert.ToBoolean(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Total_Price: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.TotalCostEstimate: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.MarginAmount: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.MarginPercent: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Row_ID: result.Add(Convert.ToString(item)); break;
					default: result.Add(item); break;
				}
			}
			return result.ToArray();
		}

		private static object[] CastColumn(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var item in values)
			{
				switch (column)
				{
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns._Id: result.Add(Guid.Parse(item.ToString())); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Change_Order_Index: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Job_Index: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Job: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Job_Name: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Number: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Description: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Date: result.Add(Convert.ToDateTime(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Contract: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Contract_Item: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Status: result.Add(Convert.ToString(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Release_to_Accounting: result.Add(Convert.ToBoolean(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Revise_Contract_Amount: result.Add(Convert.ToBoolean(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Total_Price: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.TotalCostEstimate: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.MarginAmount: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.MarginPercent: result.Add(Convert.ToDecimal(item)); break;
					case PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns.Row_ID: result.Add(Convert.ToString(item)); break;
					default: result.Add(item); break;
				}
			}
			return result.ToArray();
		}
		#endregion Write and Delete
		#region Column Info

		public enum IndexedSQLColumns
		{
			_Id,
			Change_Order_Index,
			Job_Index,
			Job,
			Job_Name,
			Number,
			Description,
			Date,
			Contract,
			Contract_Item,
			Status,
			Release_to_Accounting,
			Revise_Contract_Amount,
			Total_Price,
			TotalCostEstimate,
			MarginAmount,
			MarginPercent,
			Row_ID,
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Change_Order_Index,
			Job_Index,
			Job,
			Job_Name,
			Number,
			Description,
			Date,
			Contract,
			Contract_Item,
			Status,
			Release_to_Accounting,
			Revise_Contract_Amount,
			Total_Price,
			TotalCostEstimate,
			MarginAmount,
			MarginPercent,
			Row_ID,
		}

		public class ColumnInformation
		{
			public static SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Change_Order_Index: return Change_Order_Index;
					case SQLColumns.Job_Index: return Job_Index;
					case SQLColumns.Job: return Job;
					case SQLColumns.Job_Name: return Job_Name;
					case SQLColumns.Number: return Number;
					case SQLColumns.Description: return Description;
					case SQLColumns.Date: return Date;
					case SQLColumns.Contract: return Contract;
					case SQLColumns.Contract_Item: return Contract_Item;
					case SQLColumns.Status: return Status;
					case SQLColumns.Release_to_Accounting: return Release_to_Accounting;
					case SQLColumns.Revise_Contract_Amount: return Revise_Contract_Amount;
					case SQLColumns.Total_Price: return Total_Price;
					case SQLColumns.TotalCostEstimate: return TotalCostEstimate;
					case SQLColumns.MarginAmount: return MarginAmount;
					case SQLColumns.MarginPercent: return MarginPercent;
					case SQLColumns.Row_ID: return Row_ID;
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Change_Order_Index: return Change_Order_Index;
					case IndexedSQLColumns.Job_Index: return Job_Index;
					case IndexedSQLColumns.Job: return Job;
					case IndexedSQLColumns.Job_Name: return Job_Name;
					case IndexedSQLColumns.Number: return Number;
					case IndexedSQLColumns.Description: return Description;
					case IndexedSQLColumns.Date: return Date;
					case IndexedSQLColumns.Contract: return Contract;
					case IndexedSQLColumns.Contract_Item: return Contract_Item;
					case IndexedSQLColumns.Status: return Status;
					case IndexedSQLColumns.Release_to_Accounting: return Release_to_Accounting;
					case IndexedSQLColumns.Revise_Contract_Amount: return Revise_Contract_Amount;
					case IndexedSQLColumns.Total_Price: return Total_Price;
					case IndexedSQLColumns.TotalCostEstimate: return TotalCostEstimate;
					case IndexedSQLColumns.MarginAmount: return MarginAmount;
					case IndexedSQLColumns.MarginPercent: return MarginPercent;
					case IndexedSQLColumns.Row_ID: return Row_ID;
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly SQL.Column _Id = new SQL.Column("_Id", Datatype.UniqueIdentifier, isNullable: false);
			public static readonly SQL.Column _RowVersion = new SQL.Column("_RowVersion", Datatype.VarBinary, isNullable: false);
			public static readonly SQL.Column Change_Order_Index = new SQL.Column("Change_Order_Index", Datatype.Decimal);
			public static readonly SQL.Column Job_Index = new SQL.Column("Job_Index", Datatype.Decimal);
			public static readonly SQL.Column Job = new SQL.Column("Job", Datatype.NVarchar, minLength: 0, maxLength: 15);
			public static readonly SQL.Column Job_Name = new SQL.Column("Job_Name", Datatype.NVarchar, minLength: 0, maxLength: 50);
			public static readonly SQL.Column Number = new SQL.Column("Number", Datatype.NVarchar, minLength: 0, maxLength: 17);
			public static readonly SQL.Column Description = new SQL.Column("Description", Datatype.NVarchar, minLength: 0, maxLength: 505);
			public static readonly SQL.Column Date = new SQL.Column("Date", Datatype.DateTime2);
			public static readonly SQL.Column Contract = new SQL.Column("Contract", Datatype.NVarchar, minLength: 0, maxLength: 16);
			public static readonly SQL.Column Contract_Item = new SQL.Column("Contract_Item", Datatype.NVarchar, minLength: 0, maxLength: 15);
			public static readonly SQL.Column Status = new SQL.Column("Status", Datatype.NVarchar, minLength: 0, maxLength: 25);
			public static readonly SQL.Column Release_to_Accounting = new SQL.Column("Release_to_Accounting", Datatype.Bit);
			public static readonly SQL.Column Revise_Contract_Amount = new SQL.Column("Revise_Contract_Amount", Datatype.Bit);
			public static readonly SQL.Column Total_Price = new SQL.Column("Total_Price", Datatype.Decimal);
			public static readonly SQL.Column TotalCostEstimate = new SQL.Column("TotalCostEstimate", Datatype.Decimal);
			public static readonly SQL.Column MarginAmount = new SQL.Column("MarginAmount", Datatype.Decimal);
			public static readonly SQL.Column MarginPercent = new SQL.Column("MarginPercent", Datatype.Decimal);
			public static readonly SQL.Column Row_ID = new SQL.Column("Row_ID", Datatype.NVarchar, minLength: 0, maxLength: 41);
		}

		#endregion Column Info
		#region SQL Query Info

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString()
					, op
					, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
					) { }

			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString()
					, op
					, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
					) { }

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, CastColumn(column, values)) { }

			public WhereTerm(Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values) { }
		}

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() { }

			public WhereTerms(string dyadicOperator) : base()
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator) : base()
			{
				dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, op, false, values);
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
				var sqlColumn = ColumnInformation.GetFromIndexedEnum(column);
				var term = new WhereTerm(sqlColumn, op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns[] columns)
			{
				var searchTerms = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(searchTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var searchTerms = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(searchTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var searchTerms = new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.Or);
				foreach (var column in (IndexedSQLColumns[])Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(searchTerms);
			}

			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return String.Empty;
				}
				return $"WHERE (({CreateClause()}))";
			}

			public string CreateClause()
			{
				var terms = new List<string>();

				foreach (var term in this)
				{
					terms.Add(term.ToString());
				}

				foreach (var inner in this.innerTerms)
				{
					terms.Add(inner.CreateClause());
				}

				return $"(({String.Join($") {dyadic} (", terms)}))";
			}

			public void BindParameters(Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}
				foreach (var inner in this.innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (var r in this)
				{
					if (r.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (var inner in this.innerTerms)
				{
					if (inner.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, string direction)
				: base(column.ToString(), direction) { }

			public OrderByTerm(string columnName, OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, OrderByDirection direction)
				: base(column.ToString(), direction) { }
		}

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0L;
			}

			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns column, string direction = "ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SQLColumns column, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0)
				{
					return String.Empty;
				}
				var result = $"ORDER BY {String.Join(", ", this)}";
				if (Skip != 0 || Take != int.MaxValue)
				{
					result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
				}
				return result;
			}
		}
		#endregion SQL Query Info
		#region SubTable
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }

			public static implicit operator PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SubTable(string subTableName)
			{
				return new PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.SubTable(subTableName);
			}
		}
		#endregion SubTable
	}
}
#pragma warning restore

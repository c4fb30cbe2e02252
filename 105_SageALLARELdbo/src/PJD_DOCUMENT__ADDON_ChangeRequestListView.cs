using Newtonsoft.Json;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading;
using Sage.Threading.Tasks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class PJD_DOCUMENT__ADDON_ChangeRequestListView : Sage.SQL.GuidRecord, IPOCOCommon
	{
		private System.Nullable<decimal> _Addon_Index;
		[JsonIgnore]
		public System.Nullable<decimal> Addon_Index
		{
			get
			{
				return _Addon_Index;
			}
			set
			{
				this._Addon_Index = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> AddonIndex
		{
			get
			{
				return this.Addon_Index;
			}
			set
			{
				this.Addon_Index = value;
			}
		}

		private string _Contract;
		public string Contract
		{
			get
			{
				return _Contract;
			}
			set
			{
				if (value != null && value.Length > 16)
				{
					throw new System.ArgumentOutOfRangeException("Contract", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Contract.Length cannot be greater than 16.");
				}
				this._Contract = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private string _Contract_Item;
		[JsonIgnore]
		public string Contract_Item
		{
			get
			{
				return _Contract_Item;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Contract_Item", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Contract_Item.Length cannot be greater than 15.");
				}
				this._Contract_Item = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public string ContractItem
		{
			get
			{
				return this.Contract_Item;
			}
			set
			{
				this.Contract_Item = value;
			}
		}

		private string _Job;
		public string Job
		{
			get
			{
				return _Job;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Job", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Job.Length cannot be greater than 15.");
				}
				this._Job = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private string _Extra;
		public string Extra
		{
			get
			{
				return _Extra;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Extra", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Extra.Length cannot be greater than 15.");
				}
				this._Extra = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private string _Cost_Code;
		[JsonIgnore]
		public string Cost_Code
		{
			get
			{
				return _Cost_Code;
			}
			set
			{
				if (value != null && value.Length > 17)
				{
					throw new System.ArgumentOutOfRangeException("Cost_Code", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Cost_Code.Length cannot be greater than 17.");
				}
				this._Cost_Code = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public string CostCode
		{
			get
			{
				return this.Cost_Code;
			}
			set
			{
				this.Cost_Code = value;
			}
		}

		private string _Category;
		public string Category
		{
			get
			{
				return _Category;
			}
			set
			{
				if (value != null && value.Length > 8)
				{
					throw new System.ArgumentOutOfRangeException("Category", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Category.Length cannot be greater than 8.");
				}
				this._Category = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<decimal> _Change_Request_Index;
		[JsonIgnore]
		public System.Nullable<decimal> Change_Request_Index
		{
			get
			{
				return _Change_Request_Index;
			}
			set
			{
				this._Change_Request_Index = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> ChangeRequestIndex
		{
			get
			{
				return this.Change_Request_Index;
			}
			set
			{
				this.Change_Request_Index = value;
			}
		}

		private System.Nullable<decimal> _Sequence;
		public System.Nullable<decimal> Sequence
		{
			get
			{
				return _Sequence;
			}
			set
			{
				this._Sequence = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private string _Description;
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (value != null && value.Length > 105)
				{
					throw new System.ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Description.Length cannot be greater than 105.");
				}
				this._Description = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private string _Type;
		public string Type
		{
			get
			{
				return _Type;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Type", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Type.Length cannot be greater than 25.");
				}
				this._Type = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<decimal> _Price_Base;
		[JsonIgnore]
		public System.Nullable<decimal> Price_Base
		{
			get
			{
				return _Price_Base;
			}
			set
			{
				this._Price_Base = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> PriceBase
		{
			get
			{
				return this.Price_Base;
			}
			set
			{
				this.Price_Base = value;
			}
		}

		private System.Nullable<decimal> _Price_Percent;
		[JsonIgnore]
		public System.Nullable<decimal> Price_Percent
		{
			get
			{
				return _Price_Percent;
			}
			set
			{
				this._Price_Percent = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> PricePercent
		{
			get
			{
				return this.Price_Percent;
			}
			set
			{
				this.Price_Percent = value;
			}
		}

		private System.Nullable<decimal> _Price;
		public System.Nullable<decimal> Price
		{
			get
			{
				return _Price;
			}
			set
			{
				this._Price = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Labor;
		public System.Nullable<bool> Labor
		{
			get
			{
				return _Labor;
			}
			set
			{
				this._Labor = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Material;
		public System.Nullable<bool> Material
		{
			get
			{
				return _Material;
			}
			set
			{
				this._Material = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Subcontract;
		public System.Nullable<bool> Subcontract
		{
			get
			{
				return _Subcontract;
			}
			set
			{
				this._Subcontract = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Equipment;
		public System.Nullable<bool> Equipment
		{
			get
			{
				return _Equipment;
			}
			set
			{
				this._Equipment = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Overhead;
		public System.Nullable<bool> Overhead
		{
			get
			{
				return _Overhead;
			}
			set
			{
				this._Overhead = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Other;
		public System.Nullable<bool> Other
		{
			get
			{
				return _Other;
			}
			set
			{
				this._Other = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Cumulate;
		public System.Nullable<bool> Cumulate
		{
			get
			{
				return _Cumulate;
			}
			set
			{
				this._Cumulate = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<decimal> _Cost_Base;
		[JsonIgnore]
		public System.Nullable<decimal> Cost_Base
		{
			get
			{
				return _Cost_Base;
			}
			set
			{
				this._Cost_Base = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> CostBase
		{
			get
			{
				return this.Cost_Base;
			}
			set
			{
				this.Cost_Base = value;
			}
		}

		private System.Nullable<decimal> _Cost_Percent;
		[JsonIgnore]
		public System.Nullable<decimal> Cost_Percent
		{
			get
			{
				return _Cost_Percent;
			}
			set
			{
				this._Cost_Percent = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> CostPercent
		{
			get
			{
				return this.Cost_Percent;
			}
			set
			{
				this.Cost_Percent = value;
			}
		}

		private System.Nullable<decimal> _Cost;
		public System.Nullable<decimal> Cost
		{
			get
			{
				return _Cost;
			}
			set
			{
				this._Cost = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private System.Nullable<bool> _Exclude_From_Contract;
		[JsonIgnore]
		public System.Nullable<bool> Exclude_From_Contract
		{
			get
			{
				return _Exclude_From_Contract;
			}
			set
			{
				this._Exclude_From_Contract = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<bool> ExcludeFromContract
		{
			get
			{
				return this.Exclude_From_Contract;
			}
			set
			{
				this.Exclude_From_Contract = value;
			}
		}

		private System.Nullable<bool> _User_Base;
		[JsonIgnore]
		public System.Nullable<bool> User_Base
		{
			get
			{
				return _User_Base;
			}
			set
			{
				this._User_Base = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<bool> UserBase
		{
			get
			{
				return this.User_Base;
			}
			set
			{
				this.User_Base = value;
			}
		}

		private System.Nullable<bool> _User_Cost_Base;
		[JsonIgnore]
		public System.Nullable<bool> User_Cost_Base
		{
			get
			{
				return _User_Cost_Base;
			}
			set
			{
				this._User_Cost_Base = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<bool> UserCostBase
		{
			get
			{
				return this.User_Cost_Base;
			}
			set
			{
				this.User_Cost_Base = value;
			}
		}

		private System.Nullable<bool> _User_Amount;
		[JsonIgnore]
		public System.Nullable<bool> User_Amount
		{
			get
			{
				return _User_Amount;
			}
			set
			{
				this._User_Amount = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<bool> UserAmount
		{
			get
			{
				return this.User_Amount;
			}
			set
			{
				this.User_Amount = value;
			}
		}

		private System.Nullable<bool> _User_Cost_Amount;
		[JsonIgnore]
		public System.Nullable<bool> User_Cost_Amount
		{
			get
			{
				return _User_Cost_Amount;
			}
			set
			{
				this._User_Cost_Amount = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<bool> UserCostAmount
		{
			get
			{
				return this.User_Cost_Amount;
			}
			set
			{
				this.User_Cost_Amount = value;
			}
		}

		private string _SOV_Last_Sent_Status;
		[JsonIgnore]
		public string SOV_Last_Sent_Status
		{
			get
			{
				return _SOV_Last_Sent_Status;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("SOV_Last_Sent_Status", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.SOV_Last_Sent_Status.Length cannot be greater than 25.");
				}
				this._SOV_Last_Sent_Status = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public string SOVLastSentStatus
		{
			get
			{
				return this.SOV_Last_Sent_Status;
			}
			set
			{
				this.SOV_Last_Sent_Status = value;
			}
		}

		private string _Est_Last_Sent_Status;
		[JsonIgnore]
		public string Est_Last_Sent_Status
		{
			get
			{
				return _Est_Last_Sent_Status;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Est_Last_Sent_Status", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Est_Last_Sent_Status.Length cannot be greater than 25.");
				}
				this._Est_Last_Sent_Status = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public string EstLastSentStatus
		{
			get
			{
				return this.Est_Last_Sent_Status;
			}
			set
			{
				this.Est_Last_Sent_Status = value;
			}
		}

		private string _Operator_Stamp;
		[JsonIgnore]
		public string Operator_Stamp
		{
			get
			{
				return _Operator_Stamp;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Operator_Stamp", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Operator_Stamp.Length cannot be greater than 25.");
				}
				this._Operator_Stamp = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public string OperatorStamp
		{
			get
			{
				return this.Operator_Stamp;
			}
			set
			{
				this.Operator_Stamp = value;
			}
		}

		private System.Nullable<System.DateTime> _Date_Stamp;
		[JsonIgnore]
		public System.Nullable<System.DateTime> Date_Stamp
		{
			get
			{
				return _Date_Stamp;
			}
			set
			{
				this._Date_Stamp = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<System.DateTime> DateStamp
		{
			get
			{
				return this.Date_Stamp;
			}
			set
			{
				this.Date_Stamp = value;
			}
		}

		private System.Nullable<System.TimeSpan> _Time_Stamp;
		[JsonIgnore]
		public System.Nullable<System.TimeSpan> Time_Stamp
		{
			get
			{
				return _Time_Stamp;
			}
			set
			{
				this._Time_Stamp = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}
		public System.Nullable<System.TimeSpan> TimeStamp
		{
			get
			{
				return this.Time_Stamp;
			}
			set
			{
				this.Time_Stamp = value;
			}
		}

		private string _Row_ID;
		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Row_ID.Length cannot be greater than 41.");
				}
				this._Row_ID = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}

		private string _Row_Version;
		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView.Row_Version.Length cannot be greater than 25.");
				}
				this._Row_Version = value;
				this._Modified = System.DateTime.UtcNow;
			}
		}


		//Select
		public static PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer result = new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦S]"))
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

		public static System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> result = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		//Unique selects
		public static PJD_DOCUMENT__ADDON_ChangeRequestListView SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__ADDON_ChangeRequestListView item = new PJD_DOCUMENT__ADDON_ChangeRequestListView();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		//IndexBy selects
		public static PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer Select_By_Change_Request_Index(Transaction transaction, System.Nullable<decimal> Change_Request_Index, int skip = 0, int take = int.MaxValue)
		{
			PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer result = new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦Change_Request_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer Select_By_Sequence(Transaction transaction, System.Nullable<decimal> Sequence, int skip = 0, int take = int.MaxValue)
		{
			PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer result = new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦Sequence]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		//Unique selects
		public static PJD_DOCUMENT__ADDON_ChangeRequestListView SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__ADDON_ChangeRequestListView item = new PJD_DOCUMENT__ADDON_ChangeRequestListView();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static PJD_DOCUMENT__ADDON_ChangeRequestListView SelectOne_By_Addon_Index(Transaction transaction, System.Nullable<decimal> Addon_Index)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Addon_Index", Addon_Index);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦Addon_Index]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__ADDON_ChangeRequestListView item = new PJD_DOCUMENT__ADDON_ChangeRequestListView();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		//IndexBy selects
		public static System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> SelectList_By_Change_Request_Index(Transaction transaction, System.Nullable<decimal> Change_Request_Index, int skip = 0, int take = int.MaxValue)
		{
			System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> result = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Change_Request_Index", Change_Request_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦Change_Request_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> SelectList_By_Sequence(Transaction transaction, System.Nullable<decimal> Sequence, int skip = 0, int take = int.MaxValue)
		{
			System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> result = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sequence", Sequence);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦Sequence]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}


		//WhereTerms/OrderByTerms selects
		public static PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereTerms, PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms orderBy)
		{
			PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer result = new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				//Handle the null cases
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool paginated = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

				//Bind the where parameters
				whereTerms.BindParameters(command);

				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string rowCountSQL = string.Empty;
				if (paginated)
				{
					//Pagination is "done" in the results, so we need to get counts
					rowCountSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] {0};", whereTerms);
				}

				//Select the Ids
				string selectIdsSQL = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					dateNow,
					rowCountSQL
				);
				selectIdsSQL = transaction.Connection.Database.AdjustCollation(selectIdsSQL);

				using (Reader reader = command.ExecuteQuery(selectIdsSQL))
				{
					if (paginated)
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
					else //Not paged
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

		public static System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> SelectList_WithCriteriaOrderBy(Transaction transaction, PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereTerms, PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms orderBy)
		{
			System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> result = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>();

			using (Command command = transaction.CreateCommand())
			{
				//Handle the null cases
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool paginated = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

				//Bind the where parameters
				whereTerms.BindParameters(command);

				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string rowCountSQL = string.Empty;
				if (paginated)
				{
					//Pagination is "done" in the results, so we need to get counts
					rowCountSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] {0};", whereTerms);
				}

				//Select the Ids
				string selectIdsSQL = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					dateNow,
					rowCountSQL
				);
				selectIdsSQL = transaction.Connection.Database.AdjustCollation(selectIdsSQL);

				using (Reader reader = command.ExecuteQuery(selectIdsSQL))
				{
					if (paginated)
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
					else //Not paged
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

		public static PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereTerms, PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms();
				orderBy.Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns._Id, OrderByDirection.Ascending);
			}
			return new PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GridSearch(Transaction transaction, PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereTerms, PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerms orderBy, List<PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> criteriaTokens = regex.Matches(criteria)
				.Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();

			PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms orTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms andTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms(DyadicOperator.And);
				foreach (string token in criteriaTokens.Where(x => !String.IsNullOrEmpty(x)))
				{
					andTerms.Add(column, ComparisonOperator.Contains, token);
				}
				orTerms.Add(andTerms);
			}

			PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereClause = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				whereClause.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && criteriaTokens.Any(x => !String.IsNullOrEmpty(x)))
			{
				whereClause.Add(orTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, whereClause, orderBy);
		}

		public static System.Guid Get_Id( Transaction transaction, string rowId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId );
				return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Transaction transaction, PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				//Handle the null cases
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms();
				}

				//Bind the where parameters
				whereTerms.BindParameters(command);

				string rowCountSQL = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					rowCountSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + rowCountSQL;
				}
				rowCountSQL = transaction.Connection.Database.AdjustCollation(rowCountSQL);
				return (long)  command.ExecuteScalar(rowCountSQL);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				//Handle the null cases
				if (whereTerms == null)
				{
					whereTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms();
				}

				//Bind the where parameters
				whereTerms.BindParameters(command);

				string existsSQL = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__ADDON_ChangeRequestListView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					existsSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + existsSQL;
				}
				existsSQL = transaction.Connection.Database.AdjustCollation(existsSQL);
				return (bool)command.ExecuteScalar(existsSQL);
			}
		}

		//Send the columns as an array since it's easy to add columns
		public static string[] SQLColumnNames { get; } = {
			"_Id",
			"_RowVersion",
			"Addon_Index",
			"Contract",
			"Contract_Item",
			"Job",
			"Extra",
			"Cost_Code",
			"Category",
			"Change_Request_Index",
			"Sequence",
			"Description",
			"Type",
			"Price_Base",
			"Price_Percent",
			"Price",
			"Labor",
			"Material",
			"Subcontract",
			"Equipment",
			"Overhead",
			"Other",
			"Cumulate",
			"Cost_Base",
			"Cost_Percent",
			"Cost",
			"Exclude_From_Contract",
			"User_Base",
			"User_Cost_Base",
			"User_Amount",
			"User_Cost_Amount",
			"SOV_Last_Sent_Status",
			"Est_Last_Sent_Status",
			"Operator_Stamp",
			"Date_Stamp",
			"Time_Stamp",
			"Row_ID",
			"Row_Version",
		};

		public string[] SQLColumnNamesList => SQLColumnNames;

		// Returns the column name associated with a MobileProperty name.
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "AddonIndex")
				return "Addon_Index";
			if (mobilePropertyName == "ContractItem")
				return "Contract_Item";
			if (mobilePropertyName == "CostCode")
				return "Cost_Code";
			if (mobilePropertyName == "ChangeRequestIndex")
				return "Change_Request_Index";
			if (mobilePropertyName == "PriceBase")
				return "Price_Base";
			if (mobilePropertyName == "PricePercent")
				return "Price_Percent";
			if (mobilePropertyName == "CostBase")
				return "Cost_Base";
			if (mobilePropertyName == "CostPercent")
				return "Cost_Percent";
			if (mobilePropertyName == "ExcludeFromContract")
				return "Exclude_From_Contract";
			if (mobilePropertyName == "UserBase")
				return "User_Base";
			if (mobilePropertyName == "UserCostBase")
				return "User_Cost_Base";
			if (mobilePropertyName == "UserAmount")
				return "User_Amount";
			if (mobilePropertyName == "UserCostAmount")
				return "User_Cost_Amount";
			if (mobilePropertyName == "SOVLastSentStatus")
				return "SOV_Last_Sent_Status";
			if (mobilePropertyName == "EstLastSentStatus")
				return "Est_Last_Sent_Status";
			if (mobilePropertyName == "OperatorStamp")
				return "Operator_Stamp";
			if (mobilePropertyName == "DateStamp")
				return "Date_Stamp";
			if (mobilePropertyName == "TimeStamp")
				return "Time_Stamp";
			return mobilePropertyName;
		}
		
		// Returns whether the corresponding table column, either as a SQLColumnName or MobileProperty, is indexed.
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (sqlColumnName == "Row_ID")
				return true;
			if (sqlColumnName == "Addon_Index")
				return true;
			if (sqlColumnName == "Change_Request_Index")
				return true;
			if (sqlColumnName == "Sequence")
				return true;
			return false;
		}

		public static void Read(Reader reader, PJD_DOCUMENT__ADDON_ChangeRequestListView item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
				item.Addon_Index = reader.GetDecimal(columnIndex);
			else
				item.Addon_Index = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Contract = reader.GetString(columnIndex);
			else
				item.Contract = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Contract_Item = reader.GetString(columnIndex);
			else
				item.Contract_Item = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Job = reader.GetString(columnIndex);
			else
				item.Job = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Extra = reader.GetString(columnIndex);
			else
				item.Extra = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Cost_Code = reader.GetString(columnIndex);
			else
				item.Cost_Code = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Category = reader.GetString(columnIndex);
			else
				item.Category = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Change_Request_Index = reader.GetDecimal(columnIndex);
			else
				item.Change_Request_Index = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Sequence = reader.GetDecimal(columnIndex);
			else
				item.Sequence = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Description = reader.GetString(columnIndex);
			else
				item.Description = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Type = reader.GetString(columnIndex);
			else
				item.Type = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Price_Base = reader.GetDecimal(columnIndex);
			else
				item.Price_Base = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Price_Percent = reader.GetDecimal(columnIndex);
			else
				item.Price_Percent = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Price = reader.GetDecimal(columnIndex);
			else
				item.Price = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Labor = reader.GetBoolean(columnIndex);
			else
				item.Labor = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Material = reader.GetBoolean(columnIndex);
			else
				item.Material = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Subcontract = reader.GetBoolean(columnIndex);
			else
				item.Subcontract = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Equipment = reader.GetBoolean(columnIndex);
			else
				item.Equipment = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Overhead = reader.GetBoolean(columnIndex);
			else
				item.Overhead = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Other = reader.GetBoolean(columnIndex);
			else
				item.Other = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Cumulate = reader.GetBoolean(columnIndex);
			else
				item.Cumulate = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Cost_Base = reader.GetDecimal(columnIndex);
			else
				item.Cost_Base = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Cost_Percent = reader.GetDecimal(columnIndex);
			else
				item.Cost_Percent = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Cost = reader.GetDecimal(columnIndex);
			else
				item.Cost = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Exclude_From_Contract = reader.GetBoolean(columnIndex);
			else
				item.Exclude_From_Contract = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.User_Base = reader.GetBoolean(columnIndex);
			else
				item.User_Base = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.User_Cost_Base = reader.GetBoolean(columnIndex);
			else
				item.User_Cost_Base = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.User_Amount = reader.GetBoolean(columnIndex);
			else
				item.User_Amount = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.User_Cost_Amount = reader.GetBoolean(columnIndex);
			else
				item.User_Cost_Amount = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.SOV_Last_Sent_Status = reader.GetString(columnIndex);
			else
				item.SOV_Last_Sent_Status = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Est_Last_Sent_Status = reader.GetString(columnIndex);
			else
				item.Est_Last_Sent_Status = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Operator_Stamp = reader.GetString(columnIndex);
			else
				item.Operator_Stamp = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Date_Stamp = reader.GetDateTime(columnIndex);
			else
				item.Date_Stamp = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Time_Stamp = reader.GetTimespan(columnIndex);
			else
				item.Time_Stamp = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Row_ID = reader.GetString(columnIndex);
			else
				item.Row_ID = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Row_Version = reader.GetString(columnIndex);
			else
				item.Row_Version = null;
			columnIndex++;

			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Reader reader, PJD_DOCUMENT__ADDON_ChangeRequestListView item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Reader reader, PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__ADDON_ChangeRequestListView record = new PJD_DOCUMENT__ADDON_ChangeRequestListView();
				record.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, record, ref columnIndex);
				result.Add(record, record);
			}
			result._Dirty = false;
		}
		public static void Read(Reader reader, System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__ADDON_ChangeRequestListView record = new PJD_DOCUMENT__ADDON_ChangeRequestListView();
				record.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, record, ref columnIndex);
				orderedResult.Add(record);
			}
		}

		private static object[] CastColumn(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column, object[] values)
		{
			System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Addon_Index:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Change_Request_Index:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Sequence:
						result.Add(System.Convert.ToDecimal(value));
						break;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Row_ID:
						result.Add(System.Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		private static object[] CastColumn(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns column, object[] values)
		{
			System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns._Id:
						result.Add(System.Guid.Parse(value.ToString()));
						break;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Addon_Index:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Change_Request_Index:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Sequence:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Price_Base:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Price_Percent:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Price:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost_Base:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost_Percent:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost:
						result.Add(System.Convert.ToDecimal(value));
						break;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Contract:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Contract_Item:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Job:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Extra:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost_Code:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Category:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Description:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Type:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.SOV_Last_Sent_Status:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Est_Last_Sent_Status:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Operator_Stamp:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Row_ID:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Row_Version:
						result.Add(System.Convert.ToString(value));
						break;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Labor:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Material:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Subcontract:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Equipment:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Overhead:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Other:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cumulate:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Exclude_From_Contract:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Base:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Cost_Base:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Amount:
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Cost_Amount:
						result.Add(System.Convert.ToBoolean(value));
						break;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Date_Stamp:
						result.Add(System.Convert.ToDateTime(value));
						break;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Time_Stamp:
						result.Add(System.TimeSpan.Parse(value.ToString()));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		public enum IndexedSQLColumns
		{
			_Id,
			Addon_Index,
			Change_Request_Index,
			Sequence,
			Row_ID,
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Addon_Index,
			Contract,
			Contract_Item,
			Job,
			Extra,
			Cost_Code,
			Category,
			Change_Request_Index,
			Sequence,
			Description,
			Type,
			Price_Base,
			Price_Percent,
			Price,
			Labor,
			Material,
			Subcontract,
			Equipment,
			Overhead,
			Other,
			Cumulate,
			Cost_Base,
			Cost_Percent,
			Cost,
			Exclude_From_Contract,
			User_Base,
			User_Cost_Base,
			User_Amount,
			User_Cost_Amount,
			SOV_Last_Sent_Status,
			Est_Last_Sent_Status,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Row_ID,
			Row_Version,
		}

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey other) : base(other)
			{
			}

			public PrimaryKey(PJD_DOCUMENT__ADDON_ChangeRequestListView item) : base(item)
			{
			}

			public PrimaryKey(System.Guid id) : base(id)
			{
			}

			public static implicit operator PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey(System.Guid id)
			{
				return new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey(id);
			}

			public static implicit operator System.Guid(PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				return new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey, PJD_DOCUMENT__ADDON_ChangeRequestListView>
		{
			private bool _dirty;
			private System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> _deleted = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>();

			public PrimaryKeyContainer()
				: base()
			{
			}

			public System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> ToList()
			{
				return this.Values.ToList();
			}

			public System.Nullable<int> TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView item in Values)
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

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey key, PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				base.Add(new PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey(item), item);
				_dirty = true;
			}

			public void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public bool Remove(PJD_DOCUMENT__ADDON_ChangeRequestListView.PrimaryKey key)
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
			public readonly System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> list = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>();

			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> other) { list = other; }

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				this.list.Add(item);
			}
			public void AddRange(System.Collections.Generic.IEnumerable<PJD_DOCUMENT__ADDON_ChangeRequestListView> items)
			{
				this.list.AddRange(items);
			}
			public int BinarySearch(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				return this.list.BinarySearch(item);
			}
			public int BinarySearch(PJD_DOCUMENT__ADDON_ChangeRequestListView item, System.Collections.Generic.IComparer<PJD_DOCUMENT__ADDON_ChangeRequestListView> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}
			public int BinarySearch(int index, int count, PJD_DOCUMENT__ADDON_ChangeRequestListView item, System.Collections.Generic.IComparer<PJD_DOCUMENT__ADDON_ChangeRequestListView> comparer)
			{
				return this.list.BinarySearch(index, count, item, comparer);
			}
			public int Capacity
			{
				get { return this.list.Capacity; }
				set { this.list.Capacity = value; }
			}
			public void Clear()
			{
				this.list.Clear();
			}
			public bool Contains(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				return this.list.Contains(item);
			}
			public void CopyTo(PJD_DOCUMENT__ADDON_ChangeRequestListView[] array)
			{
				this.list.CopyTo(array);
			}
			public void CopyTo(PJD_DOCUMENT__ADDON_ChangeRequestListView[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(int index, PJD_DOCUMENT__ADDON_ChangeRequestListView[] array, int arrayIndex, int count)
			{
				this.list.CopyTo(index, array, arrayIndex, count);
			}
			public int Count { get { return this.list.Count; } }
			public bool Exists(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.Exists(match);
			}
			public PJD_DOCUMENT__ADDON_ChangeRequestListView Find(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.Find(match);
			}
			public System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> FindAll(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindAll(match);
			}
			public int FindIndex(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindIndex(match);
			}
			public int FindIndex(int startIndex, System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindIndex(startIndex, match);
			}
			public int FindIndex(int startIndex, int count, System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}
			public PJD_DOCUMENT__ADDON_ChangeRequestListView FindLast(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindLast(match);
			}
			public int FindLastIndex(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindLastIndex(match);
			}
			public int FindLastIndex(int startIndex, System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}
			public int FindLastIndex(int startIndex, int count, System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}
			public void ForEach(System.Action<PJD_DOCUMENT__ADDON_ChangeRequestListView> action)
			{
				this.list.ForEach(action);
			}
			public System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}
			public System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}
			public int IndexOf(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				return this.list.IndexOf(item);
			}
			public int IndexOf(PJD_DOCUMENT__ADDON_ChangeRequestListView item, int index)
			{
				return this.list.IndexOf(item, index);
			}
			public int IndexOf(PJD_DOCUMENT__ADDON_ChangeRequestListView item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}
			public void Insert(int index, PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				this.list.Insert(index, item);
			}
			public void InsertRange(int index, System.Collections.Generic.IEnumerable<PJD_DOCUMENT__ADDON_ChangeRequestListView> collection)
			{
				this.list.InsertRange(index, collection);
			}
			public int LastIndexOf(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				return this.list.LastIndexOf(item);
			}
			public int LastIndexOf(PJD_DOCUMENT__ADDON_ChangeRequestListView item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}
			public int LastIndexOf(PJD_DOCUMENT__ADDON_ChangeRequestListView item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}
			public bool Remove(PJD_DOCUMENT__ADDON_ChangeRequestListView item)
			{
				return this.list.Remove(item);
			}
			public int RemoveAll(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.RemoveAll(match);
			}
			public void RemoveAt(int index)
			{
				this.list.RemoveAt(index);
			}
			public void RemoveRange(int index, int count)
			{
				this.list.RemoveRange(index, count);
			}
			public void Reverse()
			{
				this.list.Reverse();
			}
			public void Reverse(int index, int count)
			{
				this.list.Reverse(index, count);
			}
			public void Sort()
			{
				this.list.Sort();
			}
			public void Sort(System.Comparison<PJD_DOCUMENT__ADDON_ChangeRequestListView> comparison)
			{
				this.list.Sort(comparison);
			}
			public void Sort(System.Collections.Generic.IComparer<PJD_DOCUMENT__ADDON_ChangeRequestListView> comparer)
			{
				this.list.Sort(comparer);
			}
			public void Sort(int index, int count, System.Collections.Generic.IComparer<PJD_DOCUMENT__ADDON_ChangeRequestListView> comparer)
			{
				this.list.Sort(index, count, comparer);
			}
			public PJD_DOCUMENT__ADDON_ChangeRequestListView[] ToArray()
			{
				return this.list.ToArray();
			}
			public void TrimExcess()
			{
				this.list.TrimExcess();
			}
			public bool TrueForAll(System.Predicate<PJD_DOCUMENT__ADDON_ChangeRequestListView> match)
			{
				return this.list.TrueForAll(match);
			}

			public static implicit operator System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView>(PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}

		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Addon_Index = new Sage.SQL.Column("Addon_Index", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Contract = new Sage.SQL.Column("Contract", Sage.SQL.Datatype.NVarchar, true, 0, 16, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Contract_Item = new Sage.SQL.Column("Contract_Item", Sage.SQL.Datatype.NVarchar, true, 0, 15, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 15, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Extra = new Sage.SQL.Column("Extra", Sage.SQL.Datatype.NVarchar, true, 0, 15, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Cost_Code = new Sage.SQL.Column("Cost_Code", Sage.SQL.Datatype.NVarchar, true, 0, 17, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Category = new Sage.SQL.Column("Category", Sage.SQL.Datatype.NVarchar, true, 0, 8, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Change_Request_Index = new Sage.SQL.Column("Change_Request_Index", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Sequence = new Sage.SQL.Column("Sequence", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 105, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Type = new Sage.SQL.Column("Type", Sage.SQL.Datatype.NVarchar, true, 0, 25, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Price_Base = new Sage.SQL.Column("Price_Base", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Price_Percent = new Sage.SQL.Column("Price_Percent", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Price = new Sage.SQL.Column("Price", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Labor = new Sage.SQL.Column("Labor", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Material = new Sage.SQL.Column("Material", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Subcontract = new Sage.SQL.Column("Subcontract", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Equipment = new Sage.SQL.Column("Equipment", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Overhead = new Sage.SQL.Column("Overhead", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Other = new Sage.SQL.Column("Other", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Cumulate = new Sage.SQL.Column("Cumulate", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Cost_Base = new Sage.SQL.Column("Cost_Base", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Cost_Percent = new Sage.SQL.Column("Cost_Percent", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Cost = new Sage.SQL.Column("Cost", Sage.SQL.Datatype.Decimal, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Exclude_From_Contract = new Sage.SQL.Column("Exclude_From_Contract", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column User_Base = new Sage.SQL.Column("User_Base", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column User_Cost_Base = new Sage.SQL.Column("User_Cost_Base", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column User_Amount = new Sage.SQL.Column("User_Amount", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column User_Cost_Amount = new Sage.SQL.Column("User_Cost_Amount", Sage.SQL.Datatype.Bit, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column SOV_Last_Sent_Status = new Sage.SQL.Column("SOV_Last_Sent_Status", Sage.SQL.Datatype.NVarchar, true, 0, 25, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Est_Last_Sent_Status = new Sage.SQL.Column("Est_Last_Sent_Status", Sage.SQL.Datatype.NVarchar, true, 0, 25, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", Sage.SQL.Datatype.NVarchar, true, 0, 25, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column("Date_Stamp", Sage.SQL.Datatype.DateTime2, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column("Time_Stamp", Sage.SQL.Datatype.Time, true, default(int? ), default(int? ), default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, default(int? ), default(int? ), default(decimal? ), default(decimal? ));
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25, default(int? ), default(int? ), default(decimal? ), default(decimal? ));

			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns), columnName, ignoreCase));
			}

			public static Sage.SQL.Column GetFromEnum(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns column)
			{
				switch (column)
				{
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns._Id:
						return _Id;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns._RowVersion:
						return _RowVersion;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Addon_Index:
						return Addon_Index;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Contract:
						return Contract;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Contract_Item:
						return Contract_Item;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Job:
						return Job;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Extra:
						return Extra;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost_Code:
						return Cost_Code;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Category:
						return Category;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Change_Request_Index:
						return Change_Request_Index;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Sequence:
						return Sequence;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Description:
						return Description;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Type:
						return Type;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Price_Base:
						return Price_Base;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Price_Percent:
						return Price_Percent;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Price:
						return Price;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Labor:
						return Labor;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Material:
						return Material;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Subcontract:
						return Subcontract;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Equipment:
						return Equipment;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Overhead:
						return Overhead;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Other:
						return Other;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cumulate:
						return Cumulate;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost_Base:
						return Cost_Base;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost_Percent:
						return Cost_Percent;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Cost:
						return Cost;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Exclude_From_Contract:
						return Exclude_From_Contract;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Base:
						return User_Base;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Cost_Base:
						return User_Cost_Base;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Amount:
						return User_Amount;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.User_Cost_Amount:
						return User_Cost_Amount;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.SOV_Last_Sent_Status:
						return SOV_Last_Sent_Status;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Est_Last_Sent_Status:
						return Est_Last_Sent_Status;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Operator_Stamp:
						return Operator_Stamp;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Date_Stamp:
						return Date_Stamp;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Time_Stamp:
						return Time_Stamp;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Row_ID:
						return Row_ID;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns.Row_Version:
						return Row_Version;
				}
				throw new System.InvalidOperationException("Unknown SQL column Name");
			}

			public static Sage.SQL.Column GetFromIndexedEnum(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column)
			{
				switch (column)
				{
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns._Id:
						return _Id;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Addon_Index:
						return Addon_Index;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Change_Request_Index:
						return Change_Request_Index;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Sequence:
						return Sequence;
					case PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns.Row_ID:
						return Row_ID;
				}
				throw new System.InvalidOperationException("Unknown indexed SQL column Name");
			}
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__ADDON_ChangeRequestListView.CastColumn(((PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), column)), values))
			{
			}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__ADDON_ChangeRequestListView.CastColumn(((PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), column)), values))
			{
			}

			public WhereTerm(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, PJD_DOCUMENT__ADDON_ChangeRequestListView.CastColumn(column, values))
			{
			}

			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}

		public class WhereTerms : System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms> innerTerms = new System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms>();

			public WhereTerms() : base() { }

			public WhereTerms(string dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			new public void Add(string columnName, string op, params object[] values)
			{
				Add((PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			new public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerm term = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerm(PJD_DOCUMENT__ADDON_ChangeRequestListView.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns[] columns)
			{
				PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms orTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms(DyadicOperator.Or);
				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column in columns)
				{
					orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(orTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms orTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(orTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms orTerms = new PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms(DyadicOperator.Or);
				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns column in System.Enum.GetValues(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns)))
				{
					orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(orTerms);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}
				else
				{
					return $"WHERE (({CreateClause()}))";
				}
			}

			public string CreateClause()
			{
				System.Collections.Generic.List<string> terms = new System.Collections.Generic.List<string>();

				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerm term in this)
				{
					terms.Add(term.ToString());
				}

				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms inner in innerTerms)
				{
					terms.Add(inner.CreateClause());
				}

				return $"(({string.Join($") {dyadic} (", terms)}))";
			}

			public void BindParameters(Command command)
			{
				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerm term in this)
				{
					term.BindParameters(command);
				}

				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms inner in innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (PJD_DOCUMENT__ADDON_ChangeRequestListView.WhereTerms inner in innerTerms)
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
			public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns column, string direction) : base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, OrderByDirection direction) : base(System.Enum.Parse(typeof(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
			{
			}
		}

		public class OrderByTerms : System.Collections.Generic.List<PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerm>
		{
			public OrderByTerms() : base()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take) : base()
			{
				this.Skip = skip;
				this.Take = take;
			}

			public int Skip { get; set; }
			public int Take { get; protected set; }

			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				base.Add(new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				base.Add(new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerm(columnName, direction));
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns column, string direction = "ASC")
			{
				base.Add(new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				base.Add(new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerm(columnName, direction));
			}

			public void Add(PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumns column, OrderByDirection direction)
			{
				base.Add(new PJD_DOCUMENT__ADDON_ChangeRequestListView.OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				else
				{
					string sql = $"ORDER BY {string.Join(", ", this)}";
					if (Skip != 0 || Take != int.MaxValue)
					{
						sql = $"{sql} OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
					}
					return sql;
				}
			}
		}

		// sub-tables
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }

			public static implicit operator PJD_DOCUMENT__ADDON_ChangeRequestListView.SubTable(string subTableName)
			{
				return new PJD_DOCUMENT__ADDON_ChangeRequestListView.SubTable(subTableName);
			}
		}

		public PJD_DOCUMENT__ADDON_ChangeRequestListView() : base() { }

		private static readonly string[] metaDataTaskPermissions =
		{
			"Sage.SUDA.dbo.PJD_DOCUMENT__ADDON_ChangeRequestListView¦UnitTest",
			"MP > Mobile Projects",
			"MP > Change Requests",
		};
	}
}

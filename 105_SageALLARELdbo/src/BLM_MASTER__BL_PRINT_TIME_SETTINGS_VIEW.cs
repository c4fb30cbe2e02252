using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using Sage.SQL;
using Sage.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections;
using System.ComponentModel;
using Sage.PersistentStorage.Interfaces;
using System.Dynamic;
using Sage.ALLAREL;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW : GuidRecord, IPOCOCommon
	{
		// Field Attributes
		private string _Customer;
		private string _Contract;
		private DateTime? _Generation_Date;
		private int? _Generation_Seq;
		private string _ABN;
		private string _Hub_Header_Text;
		private string _Hub_Footer_Text;
		private string _Header_Text;
		private string _Footer_Text;
		private string _Contract_For_Text;
		private string _Labor_Text;
		private string _Material_Text;
		private string _Equipment_Text;
		private string _Subcontract_Text;
		private string _Overhead_Text;
		private string _Other_Text;
		private string _Invoice_Total_Text;

		// Properties
		public string Customer
		{
			get
			{
				return _Customer;
			}

			set
			{
				if (value != null && value.Length > 15) { throw new System.ArgumentOutOfRangeException("Customer", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Customer.Length cannot be greater than 15."); }
				_Customer = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string Contract
		{
			get
			{
				return _Contract;
			}

			set
			{
				if (value != null && value.Length > 16) { throw new System.ArgumentOutOfRangeException("Contract", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Contract.Length cannot be greater than 16."); }
				_Contract = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		[JsonIgnore()]
		public DateTime? Generation_Date
		{
			get
			{
				return _Generation_Date;
			}

			set
			{
				_Generation_Date = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public DateTime? GenerationDate
		{
			get
			{
				return Generation_Date;
			}

			set
			{
				Generation_Date = value;
			}
		}

		[JsonIgnore()]
		public int? Generation_Seq
		{
			get
			{
				return _Generation_Seq;
			}

			set
			{
				_Generation_Seq = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public int? GenerationSeq
		{
			get
			{
				return Generation_Seq;
			}

			set
			{
				Generation_Seq = value;
			}
		}

		public string ABN
		{
			get
			{
				return _ABN;
			}

			set
			{
				if (value != null && value.Length > 25) { throw new System.ArgumentOutOfRangeException("ABN", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.ABN.Length cannot be greater than 25."); }
				_ABN = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		[JsonIgnore()]
		public string Hub_Header_Text
		{
			get
			{
				return _Hub_Header_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Hub_Header_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Hub_Header_Text.Length cannot be greater than 1005."); }
				_Hub_Header_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string HubHeaderText
		{
			get
			{
				return Hub_Header_Text;
			}

			set
			{
				Hub_Header_Text = value;
			}
		}

		[JsonIgnore()]
		public string Hub_Footer_Text
		{
			get
			{
				return _Hub_Footer_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Hub_Footer_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Hub_Footer_Text.Length cannot be greater than 1005."); }
				_Hub_Footer_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string HubFooterText
		{
			get
			{
				return Hub_Footer_Text;
			}

			set
			{
				Hub_Footer_Text = value;
			}
		}

		[JsonIgnore()]
		public string Header_Text
		{
			get
			{
				return _Header_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Header_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Header_Text.Length cannot be greater than 1005."); }
				_Header_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string HeaderText
		{
			get
			{
				return Header_Text;
			}

			set
			{
				Header_Text = value;
			}
		}

		[JsonIgnore()]
		public string Footer_Text
		{
			get
			{
				return _Footer_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Footer_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Footer_Text.Length cannot be greater than 1005."); }
				_Footer_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string FooterText
		{
			get
			{
				return Footer_Text;
			}

			set
			{
				Footer_Text = value;
			}
		}

		[JsonIgnore()]
		public string Contract_For_Text
		{
			get
			{
				return _Contract_For_Text;
			}

			set
			{
				if (value != null && value.Length > 105) { throw new System.ArgumentOutOfRangeException("Contract_For_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Contract_For_Text.Length cannot be greater than 105."); }
				_Contract_For_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string ContractForText
		{
			get
			{
				return Contract_For_Text;
			}

			set
			{
				Contract_For_Text = value;
			}
		}

		[JsonIgnore()]
		public string Labor_Text
		{
			get
			{
				return _Labor_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Labor_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Labor_Text.Length cannot be greater than 1005."); }
				_Labor_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string LaborText
		{
			get
			{
				return Labor_Text;
			}

			set
			{
				Labor_Text = value;
			}
		}

		[JsonIgnore()]
		public string Material_Text
		{
			get
			{
				return _Material_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Material_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Material_Text.Length cannot be greater than 1005."); }
				_Material_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string MaterialText
		{
			get
			{
				return Material_Text;
			}

			set
			{
				Material_Text = value;
			}
		}

		[JsonIgnore()]
		public string Equipment_Text
		{
			get
			{
				return _Equipment_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Equipment_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Equipment_Text.Length cannot be greater than 1005."); }
				_Equipment_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string EquipmentText
		{
			get
			{
				return Equipment_Text;
			}

			set
			{
				Equipment_Text = value;
			}
		}

		[JsonIgnore()]
		public string Subcontract_Text
		{
			get
			{
				return _Subcontract_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Subcontract_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Subcontract_Text.Length cannot be greater than 1005."); }
				_Subcontract_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string SubcontractText
		{
			get
			{
				return Subcontract_Text;
			}

			set
			{
				Subcontract_Text = value;
			}
		}

		[JsonIgnore()]
		public string Overhead_Text
		{
			get
			{
				return _Overhead_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Overhead_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Overhead_Text.Length cannot be greater than 1005."); }
				_Overhead_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string OverheadText
		{
			get
			{
				return Overhead_Text;
			}

			set
			{
				Overhead_Text = value;
			}
		}

		[JsonIgnore()]
		public string Other_Text
		{
			get
			{
				return _Other_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Other_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Other_Text.Length cannot be greater than 1005."); }
				_Other_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string OtherText
		{
			get
			{
				return Other_Text;
			}

			set
			{
				Other_Text = value;
			}
		}

		[JsonIgnore()]
		public string Invoice_Total_Text
		{
			get
			{
				return _Invoice_Total_Text;
			}

			set
			{
				if (value != null && value.Length > 1005) { throw new System.ArgumentOutOfRangeException("Invoice_Total_Text", "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Invoice_Total_Text.Length cannot be greater than 1005."); }
				_Invoice_Total_Text = value;
				_Modified = DateTime.UtcNow; 
			}
		}

		public string InvoiceTotalText
		{
			get
			{
				return Invoice_Total_Text;
			}

			set
			{
				Invoice_Total_Text = value;
			}
		}

		public static BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW SelectHeader(Transaction transaction)
		{
			using (Command command = transaction.CreateCommand())
			{
				// Set params
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				// Execute query and map results
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦S]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW result = new BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}

		public static PrimaryKeyContainer Select(
			Transaction transaction,
			int skip = 0,
			int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				// Set params
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				// Execute query and map results
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦S]", null))
				{
					if (reader.HasRows) { Read(reader, result); }
				}
			}

			result._Dirty = false;
			return result;
		}

		public static List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> SelectList(
			Transaction transaction,
			int skip = 0,
			int take = int.MaxValue)
		{
			List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> result = new List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>();

			using (Command command = transaction.CreateCommand())
			{
				// Set params
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				// Execute query and map results
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦S]", null))
				{
					if (reader.HasRows) { Read(reader, result); }
				}
			}

			return result;
		}

		public static BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW SelectOne_By_Id
		(
			Transaction transaction,
			Guid id
		)
		{
			using (Command command = transaction.CreateCommand())
			{
				// Set params
				command.SetParameter("_Id", id);

				// Execute query and map results
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦B¦_Id]", null))
				{
					if (reader.HasRows && reader.Read())
					{
						BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW result = new BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
				bool doPaging = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

				// Add parameters from the arguments to the command object
				whereTerms.BindParameters(command);
				string dataDecl = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dataDecl = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				// Build query
				string dataCount = string.Empty;
				if (doPaging)
				{
					// Total row count (for Paging)
					dataCount = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW] {0};", whereTerms);
				}
				string dataQuery = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦B¦_Ids] @_Ids;"
, whereTerms
, orderBy
, dataDecl
, dataCount);

				dataQuery = transaction.Connection.Database.AdjustCollation(dataQuery);

				// Execute query and map results
				using (Reader reader = command.ExecuteQuery(dataQuery, null))
				{
					if (doPaging)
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
						if (reader.HasRows) { Read(reader, result); }
						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		public static List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> result = new List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
				bool doPaging = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

				// Add parameters from the arguments to the command object
				whereTerms.BindParameters(command);
				string dataDecl = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dataDecl = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				// Build query
				string dataCount = string.Empty;
				if (doPaging)
				{
					// Total row count (for Paging)
					dataCount = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW] {0};", whereTerms);
				}
				string dataQuery = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦B¦_Ids] @_Ids;"
, whereTerms
, orderBy
, dataDecl
, dataCount);

				dataQuery = transaction.Connection.Database.AdjustCollation(dataQuery);

				// Execute query and map results
				using (Reader reader = command.ExecuteQuery(dataQuery, null))
				{
					if (doPaging)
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
						if (reader.HasRows) { Read(reader, result); }
						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.SQLColumns._Id, OrderByDirection.Ascending);
			}

			List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			return new EnhancedList(list) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch
		(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy,
			List<IndexedSQLColumns> searchColumns,
			string criteria
		)
		{
			// Accept quoted or space-separated words in the search engine
			Regex r = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var parts = r.Matches(criteria)
					.Cast<Match>()
					.Where(m => m.Groups["match"].Success)
					.Select(m => m.Groups["match"].Value);

			WhereTerms orTerms = new WhereTerms(DyadicOperator.Or);

			// Build where clause
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms andTerms = new WhereTerms(DyadicOperator.And);

				foreach (string search in parts.Where(x => x != ""))
				{
					andTerms.Add(column, ComparisonOperator.Contains, search);
				}

				orTerms.Add(andTerms);
			}

			WhereTerms top = new WhereTerms(DyadicOperator.And);

			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				top.Add(whereTerms);
			}

			if (searchColumns.Count > 0 && parts.Any(x => x != ""))
			{
				top.Add(orTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, top, orderBy);
		}

		public static long SelectCount_WithCriteria(
			Transaction transaction,
			WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }

				// Add parameters from the arguments to the command object
				whereTerms.BindParameters(command);

				// Build query
				string dataQuery = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow()) { dataQuery = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + dataQuery; }
				dataQuery = transaction.Connection.Database.AdjustCollation(dataQuery);

				// Execute query
				return (long)command.ExecuteScalar(dataQuery, null);
			}
		}

		public static bool RowExists_WithCriteria(
			Transaction transaction,
			WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }

				// Add parameters from the arguments to the command object
				whereTerms.BindParameters(command);

				// Build query
				string dataQuery = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow()) { dataQuery = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + dataQuery; }
				dataQuery = transaction.Connection.Database.AdjustCollation(dataQuery);

				// Execute query
				return (bool)command.ExecuteScalar(dataQuery, null);
			}
		}

		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW¦UnitTest", "MP > Mobile Projects" };

		public static string GetSQLColumnNameFromMobilePropertyName (string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "GenerationDate":
					return "Generation_Date";
				case "GenerationSeq":
					return "Generation_Seq";
				case "HubHeaderText":
					return "Hub_Header_Text";
				case "HubFooterText":
					return "Hub_Footer_Text";
				case "HeaderText":
					return "Header_Text";
				case "FooterText":
					return "Footer_Text";
				case "ContractForText":
					return "Contract_For_Text";
				case "LaborText":
					return "Labor_Text";
				case "MaterialText":
					return "Material_Text";
				case "EquipmentText":
					return "Equipment_Text";
				case "SubcontractText":
					return "Subcontract_Text";
				case "OverheadText":
					return "Overhead_Text";
				case "OtherText":
					return "Other_Text";
				case "InvoiceTotalText":
					return "Invoice_Total_Text";
			}

			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		//--- Internal Static Functions
		public static string[] SQLColumnNames { get; } = new string[] { "_Id"
, "_RowVersion"
, "Customer"
, "Contract"
, "Generation_Date"
, "Generation_Seq"
, "ABN"
, "Hub_Header_Text"
, "Hub_Footer_Text"
, "Header_Text"
, "Footer_Text"
, "Contract_For_Text"
, "Labor_Text"
, "Material_Text"
, "Equipment_Text"
, "Subcontract_Text"
, "Overhead_Text"
, "Other_Text"
, "Invoice_Total_Text"
	};

		//--- SQL Primary Key Type
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.PrimaryKey other) : base(other)
			{ }

			public PrimaryKey(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item) : base(item)
			{ }

			public PrimaryKey(Guid id) : base(id)
			{ }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		//--- Primary Key Container
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>
		{
			private bool _dirty;
			private List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> _deleted = new List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>();

			// Constructors
			public PrimaryKeyContainer() : base()
			{ }

			// Additional Functions
			public List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			// Modification Functions
			public bool _Dirty
			{
				get
				{
					foreach (BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item in Values)
					{
						if (item._Dirty) { return true; }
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
				foreach (BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public new void Add(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.PrimaryKey key, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public new void Add(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				base.Add(new BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		
		//--- List with Paging
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> list = new List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>();

			// Constructors
			public EnhancedList() : base()
			{ }

			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}

			public EnhancedList(List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> other)
			{
				this.list = other;
			}

			public void Add(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, IComparer<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, IComparer<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count { get { return list.Count; } }

			public bool Exists(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.Exists(match);
			}

			public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW Find(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.Find(match);
			}

			public List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> FindAll(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW FindLast(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> action)
			{
				list.ForEach(action);
			}

			public List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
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

			public void Sort(Comparison<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>(BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}

		//--- SQL Columns
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Customer,
			Contract,
			Generation_Date,
			Generation_Seq,
			ABN,
			Hub_Header_Text,
			Hub_Footer_Text,
			Header_Text,
			Footer_Text,
			Contract_For_Text,
			Labor_Text,
			Material_Text,
			Equipment_Text,
			Subcontract_Text,
			Overhead_Text,
			Other_Text,
			Invoice_Total_Text,
		}

		public enum IndexedSQLColumns
		{
			_Id,
		}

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
					case SQLColumns.Customer:
						return Customer;
					case SQLColumns.Contract:
						return Contract;
					case SQLColumns.Generation_Date:
						return Generation_Date;
					case SQLColumns.Generation_Seq:
						return Generation_Seq;
					case SQLColumns.ABN:
						return ABN;
					case SQLColumns.Hub_Header_Text:
						return Hub_Header_Text;
					case SQLColumns.Hub_Footer_Text:
						return Hub_Footer_Text;
					case SQLColumns.Header_Text:
						return Header_Text;
					case SQLColumns.Footer_Text:
						return Footer_Text;
					case SQLColumns.Contract_For_Text:
						return Contract_For_Text;
					case SQLColumns.Labor_Text:
						return Labor_Text;
					case SQLColumns.Material_Text:
						return Material_Text;
					case SQLColumns.Equipment_Text:
						return Equipment_Text;
					case SQLColumns.Subcontract_Text:
						return Subcontract_Text;
					case SQLColumns.Overhead_Text:
						return Overhead_Text;
					case SQLColumns.Other_Text:
						return Other_Text;
					case SQLColumns.Invoice_Total_Text:
						return Invoice_Total_Text;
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
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Customer = new Column("Customer", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Contract = new Column("Contract", Datatype.NVarchar, true, 0, 16, null, null, null, null);
			public static readonly Column Generation_Date = new Column("Generation_Date", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Generation_Seq = new Column("Generation_Seq", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column ABN = new Column("ABN", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Hub_Header_Text = new Column("Hub_Header_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Hub_Footer_Text = new Column("Hub_Footer_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Header_Text = new Column("Header_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Footer_Text = new Column("Footer_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Contract_For_Text = new Column("Contract_For_Text", Datatype.NVarchar, true, 0, 105, null, null, null, null);
			public static readonly Column Labor_Text = new Column("Labor_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Material_Text = new Column("Material_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Equipment_Text = new Column("Equipment_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Subcontract_Text = new Column("Subcontract_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Overhead_Text = new Column("Overhead_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Other_Text = new Column("Other_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Column Invoice_Total_Text = new Column("Invoice_Total_Text", Datatype.NVarchar, true, 0, 1005, null, null, null, null);
		}

		//--- SQL WhereTerm
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(
				((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(),
				op,
				CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(
				((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(),
				op,
				CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{ }

			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{ }
		}
		
		//--- SQL WhereTerms
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() : base()
			{ }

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
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, false, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				wt.CaseSensitive = caseSensitive;
				base.Add(wt);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms search = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in columns)
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(search);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms search = new WhereTerms(DyadicOperator.Or);

				foreach (string column in columns)
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(search);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms search = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(search);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0) { return string.Empty; }
				return string.Format("WHERE (({0}))", CreateClause());
			}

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

			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration()) { return true; }
				}

				foreach (WhereTerms inner in innerTerms)
				{
					if (inner.NeedsDateNow()) { return true; }
				}

				return false;
			}
		}

		//--- SQL OrderByTerm
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction)
			{ }

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{ }

			public OrderByTerm(string columnName, OrderByDirection direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction)
			{ }

			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
			{ }
		}

		//--- SQL OrderByTerms
		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms() : base()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take) : base()
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }
			public int Take { get; protected set; }

			// TotalRowCount... For paged queries, returns the total row count WITHOUT paging applied
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0) { return string.Empty; }

				string orderBy = string.Format("ORDER BY {0}", string.Join(", ", this));

				if (Skip != 0 || Take != int.MaxValue)
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}

				return orderBy;
			}
		}

		//--- Sub Tables
		public class SubTable : Table
		{
			public SubTable(string name) : base(name)
			{ }

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		//--- Constructors
		public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW()
		{}

		//--- Reader Methods
		public static void Read(Reader reader, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);

			if (!reader.IsDBNull(columnIndex)) { item.Customer = reader.GetString(columnIndex); } else { item.Customer = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Contract = reader.GetString(columnIndex); } else { item.Contract = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Generation_Date = reader.GetDateTime(columnIndex); } else { item.Generation_Date = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Generation_Seq = reader.GetInt32(columnIndex); } else { item.Generation_Seq = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.ABN = reader.GetString(columnIndex); } else { item.ABN = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Hub_Header_Text = reader.GetString(columnIndex); } else { item.Hub_Header_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Hub_Footer_Text = reader.GetString(columnIndex); } else { item.Hub_Footer_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Header_Text = reader.GetString(columnIndex); } else { item.Header_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Footer_Text = reader.GetString(columnIndex); } else { item.Footer_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Contract_For_Text = reader.GetString(columnIndex); } else { item.Contract_For_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Labor_Text = reader.GetString(columnIndex); } else { item.Labor_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Material_Text = reader.GetString(columnIndex); } else { item.Material_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Equipment_Text = reader.GetString(columnIndex); } else { item.Equipment_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Subcontract_Text = reader.GetString(columnIndex); } else { item.Subcontract_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Overhead_Text = reader.GetString(columnIndex); } else { item.Overhead_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Other_Text = reader.GetString(columnIndex); } else { item.Other_Text = null; }
			columnIndex++;

			if (!reader.IsDBNull(columnIndex)) { item.Invoice_Total_Text = reader.GetString(columnIndex); } else { item.Invoice_Total_Text = null; }
			columnIndex++;


			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item = new BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}

			result._Dirty = false;
		}

		public static void Read(Reader reader, List<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW item = new BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> newValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				newValues.Add(value);
			}

			return newValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> newValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						newValues.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Customer:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Contract:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Generation_Date:
						newValues.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Generation_Seq:
						newValues.Add(Convert.ToInt32(value));
						break;
					case SQLColumns.ABN:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Hub_Header_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Hub_Footer_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Header_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Footer_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Contract_For_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Labor_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Material_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Equipment_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Subcontract_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Overhead_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Other_Text:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Invoice_Total_Text:
						newValues.Add(Convert.ToString(value));
						break;
					default:
						newValues.Add(value);
						break;
				}
			}

			return newValues.ToArray();
		}
	}
}

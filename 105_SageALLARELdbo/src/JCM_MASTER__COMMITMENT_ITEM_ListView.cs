using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
	[GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class JCM_MASTER__COMMITMENT_ITEM_ListView : Sage.SQL.GuidRecord, IPOCOCommon { 
		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Commitment", "Item_Number", "Description", "Job", "Extra", "Cost_Code", "Category", "Units", "Unit_Cost", "Unit_Description", "Amount", "Approved_Commitment_CO_Amount", "Approved_Commitment_CO_Units", "Revised_Amount", "Pending_Commitment_CO_Amount", "Pending_Commitment_CO_Units", "Amount_Invoiced", "Units_Invoiced", "Amount_Being_Retained", "Amount_Paid", "CI_Doc_Index", "Commitment_CO_Index", "CCOD_Index", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Tax_Group" };
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView¦UnitTest", "MP > Mobile Projects" };

//BEGIN TABLE CODE
		
		#region JCM_MASTER__COMMITMENT_ITEM_ListView specific members
		
		#region Private column backing fields

		private string _Commitment;

		private System.Nullable<int> _Item_Number;

		private string _Description;

		private string _Job;

		private string _Extra;

		private string _Cost_Code;

		private string _Category;

		private System.Nullable<decimal> _Units;

		private System.Nullable<decimal> _Unit_Cost;

		private string _Unit_Description;

		private System.Nullable<decimal> _Amount;

		private System.Nullable<decimal> _Approved_Commitment_CO_Amount;

		private System.Nullable<decimal> _Approved_Commitment_CO_Units;

		private System.Nullable<decimal> _Revised_Amount;

		private System.Nullable<decimal> _Pending_Commitment_CO_Amount;

		private System.Nullable<decimal> _Pending_Commitment_CO_Units;

		private System.Nullable<decimal> _Amount_Invoiced;

		private System.Nullable<decimal> _Units_Invoiced;

		private System.Nullable<decimal> _Amount_Being_Retained;

		private System.Nullable<decimal> _Amount_Paid;

		private System.Nullable<decimal> _CI_Doc_Index;

		private System.Nullable<decimal> _Commitment_CO_Index;

		private System.Nullable<decimal> _CCOD_Index;

		private string _Operator_Stamp;

		private System.Nullable<System.DateTime> _Date_Stamp;

		private System.Nullable<System.TimeSpan> _Time_Stamp;

		private string _Tax_Group;

		#endregion

		#region Public column properties
		public string Commitment
		{
			get { return _Commitment; }
			set
			{
				if (value != null && value.Length > 17)
					throw new ArgumentOutOfRangeException("Commitment", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Commitment.Length cannot be greater than 17.");
				_Commitment = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public System.Nullable<int> Item_Number
		{
			get { return _Item_Number; }
			set
			{
				_Item_Number = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<int> ItemNumber
		{
			get { return Item_Number; }
			set { Item_Number = value; }
		}

		public string Description
		{
			get { return _Description; }
			set
			{
				if (value != null && value.Length > 35)
					throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Description.Length cannot be greater than 35.");
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Job
		{
			get { return _Job; }
			set
			{
				if (value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Job.Length cannot be greater than 15.");
				_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Extra
		{
			get { return _Extra; }
			set
			{
				if (value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Extra.Length cannot be greater than 15.");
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
					throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Cost_Code.Length cannot be greater than 17.");
				_Cost_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CostCode
		{
			get { return Cost_Code; }
			set { Cost_Code = value; }
		}

		public string Category
		{
			get { return _Category; }
			set
			{
				if (value != null && value.Length > 8)
					throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Category.Length cannot be greater than 8.");
				_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public System.Nullable<decimal> Units
		{
			get { return _Units; }
			set
			{
				_Units = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public System.Nullable<decimal> Unit_Cost
		{
			get { return _Unit_Cost; }
			set
			{
				_Unit_Cost = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> UnitCost
		{
			get { return Unit_Cost; }
			set { Unit_Cost = value; }
		}

		[JsonIgnore]
		public string Unit_Description
		{
			get { return _Unit_Description; }
			set
			{
				if (value != null && value.Length > 11)
					throw new ArgumentOutOfRangeException("Unit_Description", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Unit_Description.Length cannot be greater than 11.");
				_Unit_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string UnitDescription
		{
			get { return Unit_Description; }
			set { Unit_Description = value; }
		}

		public System.Nullable<decimal> Amount
		{
			get { return _Amount; }
			set
			{
				_Amount = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public System.Nullable<decimal> Approved_Commitment_CO_Amount
		{
			get { return _Approved_Commitment_CO_Amount; }
			set
			{
				_Approved_Commitment_CO_Amount = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> ApprovedCommitmentCOAmount
		{
			get { return Approved_Commitment_CO_Amount; }
			set { Approved_Commitment_CO_Amount = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Approved_Commitment_CO_Units
		{
			get { return _Approved_Commitment_CO_Units; }
			set
			{
				_Approved_Commitment_CO_Units = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> ApprovedCommitmentCOUnits
		{
			get { return Approved_Commitment_CO_Units; }
			set { Approved_Commitment_CO_Units = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Revised_Amount
		{
			get { return _Revised_Amount; }
			set
			{
				_Revised_Amount = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> RevisedAmount
		{
			get { return Revised_Amount; }
			set { Revised_Amount = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Pending_Commitment_CO_Amount
		{
			get { return _Pending_Commitment_CO_Amount; }
			set
			{
				_Pending_Commitment_CO_Amount = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> PendingCommitmentCOAmount
		{
			get { return Pending_Commitment_CO_Amount; }
			set { Pending_Commitment_CO_Amount = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Pending_Commitment_CO_Units
		{
			get { return _Pending_Commitment_CO_Units; }
			set
			{
				_Pending_Commitment_CO_Units = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> PendingCommitmentCOUnits
		{
			get { return Pending_Commitment_CO_Units; }
			set { Pending_Commitment_CO_Units = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Amount_Invoiced
		{
			get { return _Amount_Invoiced; }
			set
			{
				_Amount_Invoiced = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> AmountInvoiced
		{
			get { return Amount_Invoiced; }
			set { Amount_Invoiced = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Units_Invoiced
		{
			get { return _Units_Invoiced; }
			set
			{
				_Units_Invoiced = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> UnitsInvoiced
		{
			get { return Units_Invoiced; }
			set { Units_Invoiced = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Amount_Being_Retained
		{
			get { return _Amount_Being_Retained; }
			set
			{
				_Amount_Being_Retained = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> AmountBeingRetained
		{
			get { return Amount_Being_Retained; }
			set { Amount_Being_Retained = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Amount_Paid
		{
			get { return _Amount_Paid; }
			set
			{
				_Amount_Paid = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> AmountPaid
		{
			get { return Amount_Paid; }
			set { Amount_Paid = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> CI_Doc_Index
		{
			get { return _CI_Doc_Index; }
			set
			{
				_CI_Doc_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> CIDocIndex
		{
			get { return CI_Doc_Index; }
			set { CI_Doc_Index = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> Commitment_CO_Index
		{
			get { return _Commitment_CO_Index; }
			set
			{
				_Commitment_CO_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> CommitmentCOIndex
		{
			get { return Commitment_CO_Index; }
			set { Commitment_CO_Index = value; }
		}

		[JsonIgnore]
		public System.Nullable<decimal> CCOD_Index
		{
			get { return _CCOD_Index; }
			set
			{
				_CCOD_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<decimal> CCODIndex
		{
			get { return CCOD_Index; }
			set { CCOD_Index = value; }
		}

		[JsonIgnore]
		public string Operator_Stamp
		{
			get { return _Operator_Stamp; }
			set
			{
				if (value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Operator_Stamp.Length cannot be greater than 25.");
				_Operator_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string OperatorStamp
		{
			get { return Operator_Stamp; }
			set { Operator_Stamp = value; }
		}

		[JsonIgnore]
		public System.Nullable<System.DateTime> Date_Stamp
		{
			get { return _Date_Stamp; }
			set
			{
				_Date_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<System.DateTime> DateStamp
		{
			get { return Date_Stamp; }
			set { Date_Stamp = value; }
		}

		[JsonIgnore]
		public System.Nullable<System.TimeSpan> Time_Stamp
		{
			get { return _Time_Stamp; }
			set
			{
				_Time_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public System.Nullable<System.TimeSpan> TimeStamp
		{
			get { return Time_Stamp; }
			set { Time_Stamp = value; }
		}

		[JsonIgnore]
		public string Tax_Group
		{
			get { return _Tax_Group; }
			set
			{
				if (value != null && value.Length > 11)
					throw new ArgumentOutOfRangeException("Tax_Group", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.Tax_Group.Length cannot be greater than 11.");
				_Tax_Group = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string TaxGroup
		{
			get { return Tax_Group; }
			set { Tax_Group = value; }
		}

		#endregion
		#endregion



		#region Enums and subclasses

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Commitment,
			Item_Number,
			Description,
			Job,
			Extra,
			Cost_Code,
			Category,
			Units,
			Unit_Cost,
			Unit_Description,
			Amount,
			Approved_Commitment_CO_Amount,
			Approved_Commitment_CO_Units,
			Revised_Amount,
			Pending_Commitment_CO_Amount,
			Pending_Commitment_CO_Units,
			Amount_Invoiced,
			Units_Invoiced,
			Amount_Being_Retained,
			Amount_Paid,
			CI_Doc_Index,
			Commitment_CO_Index,
			CCOD_Index,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Tax_Group
		}

		public enum IndexedSQLColumns
		{
			_Id,
			Commitment,
			Item_Number,
			Description,
			Job,
			Extra,
			Cost_Code,
			Category,
			Units,
			Unit_Cost,
			Unit_Description,
			Amount,
			Approved_Commitment_CO_Amount,
			Approved_Commitment_CO_Units,
			Revised_Amount,
			Pending_Commitment_CO_Amount,
			Pending_Commitment_CO_Units,
			Amount_Invoiced,
			Units_Invoiced,
			Amount_Being_Retained,
			Amount_Paid,
			CI_Doc_Index,
			Commitment_CO_Index,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Tax_Group
		}

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }
			public PrimaryKey(JCM_MASTER__COMMITMENT_ITEM_ListView item) : base((Sage.SQL.Record)item) { }
			public PrimaryKey(System.Guid id) : base(id) { }

			public static implicit operator PrimaryKey(System.Guid id)
			{
				return new PrimaryKey(id);
			}
			public static implicit operator System.Guid(PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PrimaryKey(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, JCM_MASTER__COMMITMENT_ITEM_ListView>
		{
			private bool _dirty = false;
			public List<JCM_MASTER__COMMITMENT_ITEM_ListView> ToList()
			{
				return this.Values.ToList();
			}
			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (var item in Values)
					{
						if (item._Dirty)
							return true;
					}
					return _dirty;
				}
				set { _dirty = value; }
			}
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (var item in this.Values)
					transaction.EnrollRecord(item);
			}

			private List<JCM_MASTER__COMMITMENT_ITEM_ListView> _deleted = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			public void Add(PrimaryKey key, JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}
			public new void Clear()
			{
				_deleted.AddRange(this.Values);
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

		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns) Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns), columnName, ignoreCase));
			}
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Commitment:
						return Commitment;
					case SQLColumns.Item_Number:
						return Item_Number;
					case SQLColumns.Description:
						return Description;
					case SQLColumns.Job:
						return Job;
					case SQLColumns.Extra:
						return Extra;
					case SQLColumns.Cost_Code:
						return Cost_Code;
					case SQLColumns.Category:
						return Category;
					case SQLColumns.Units:
						return Units;
					case SQLColumns.Unit_Cost:
						return Unit_Cost;
					case SQLColumns.Unit_Description:
						return Unit_Description;
					case SQLColumns.Amount:
						return Amount;
					case SQLColumns.Approved_Commitment_CO_Amount:
						return Approved_Commitment_CO_Amount;
					case SQLColumns.Approved_Commitment_CO_Units:
						return Approved_Commitment_CO_Units;
					case SQLColumns.Revised_Amount:
						return Revised_Amount;
					case SQLColumns.Pending_Commitment_CO_Amount:
						return Pending_Commitment_CO_Amount;
					case SQLColumns.Pending_Commitment_CO_Units:
						return Pending_Commitment_CO_Units;
					case SQLColumns.Amount_Invoiced:
						return Amount_Invoiced;
					case SQLColumns.Units_Invoiced:
						return Units_Invoiced;
					case SQLColumns.Amount_Being_Retained:
						return Amount_Being_Retained;
					case SQLColumns.Amount_Paid:
						return Amount_Paid;
					case SQLColumns.CI_Doc_Index:
						return CI_Doc_Index;
					case SQLColumns.Commitment_CO_Index:
						return Commitment_CO_Index;
					case SQLColumns.CCOD_Index:
						return CCOD_Index;
					case SQLColumns.Operator_Stamp:
						return Operator_Stamp;
					case SQLColumns.Date_Stamp:
						return Date_Stamp;
					case SQLColumns.Time_Stamp:
						return Time_Stamp;
					case SQLColumns.Tax_Group:
						return Tax_Group;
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
					case IndexedSQLColumns.Commitment:
						return Commitment;
					case IndexedSQLColumns.Item_Number:
						return Item_Number;
					case IndexedSQLColumns.Description:
						return Description;
					case IndexedSQLColumns.Job:
						return Job;
					case IndexedSQLColumns.Extra:
						return Extra;
					case IndexedSQLColumns.Cost_Code:
						return Cost_Code;
					case IndexedSQLColumns.Category:
						return Category;
					case IndexedSQLColumns.Units:
						return Units;
					case IndexedSQLColumns.Unit_Cost:
						return Unit_Cost;
					case IndexedSQLColumns.Unit_Description:
						return Unit_Description;
					case IndexedSQLColumns.Amount:
						return Amount;
					case IndexedSQLColumns.Approved_Commitment_CO_Amount:
						return Approved_Commitment_CO_Amount;
					case IndexedSQLColumns.Approved_Commitment_CO_Units:
						return Approved_Commitment_CO_Units;
					case IndexedSQLColumns.Revised_Amount:
						return Revised_Amount;
					case IndexedSQLColumns.Pending_Commitment_CO_Amount:
						return Pending_Commitment_CO_Amount;
					case IndexedSQLColumns.Pending_Commitment_CO_Units:
						return Pending_Commitment_CO_Units;
					case IndexedSQLColumns.Amount_Invoiced:
						return Amount_Invoiced;
					case IndexedSQLColumns.Units_Invoiced:
						return Units_Invoiced;
					case IndexedSQLColumns.Amount_Being_Retained:
						return Amount_Being_Retained;
					case IndexedSQLColumns.Amount_Paid:
						return Amount_Paid;
					case IndexedSQLColumns.CI_Doc_Index:
						return CI_Doc_Index;
					case IndexedSQLColumns.Commitment_CO_Index:
						return Commitment_CO_Index;
					case IndexedSQLColumns.Operator_Stamp:
						return Operator_Stamp;
					case IndexedSQLColumns.Date_Stamp:
						return Date_Stamp;
					case IndexedSQLColumns.Time_Stamp:
						return Time_Stamp;
					case IndexedSQLColumns.Tax_Group:
						return Tax_Group;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Commitment = new Column("Commitment", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Item_Number = new Column("Item_Number", Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 35, null, null, null, null);
			public static readonly Column Job = new Column("Job", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Column Category = new Column("Category", Datatype.NVarchar, true, 0, 8, null, null, null, null);
			public static readonly Column Units = new Column("Units", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Unit_Cost = new Column("Unit_Cost", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Unit_Description = new Column("Unit_Description", Datatype.NVarchar, true, 0, 11, null, null, null, null);
			public static readonly Column Amount = new Column("Amount", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Approved_Commitment_CO_Amount = new Column("Approved_Commitment_CO_Amount", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Approved_Commitment_CO_Units = new Column("Approved_Commitment_CO_Units", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Revised_Amount = new Column("Revised_Amount", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Pending_Commitment_CO_Amount = new Column("Pending_Commitment_CO_Amount", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Pending_Commitment_CO_Units = new Column("Pending_Commitment_CO_Units", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Amount_Invoiced = new Column("Amount_Invoiced", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Units_Invoiced = new Column("Units_Invoiced", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Amount_Being_Retained = new Column("Amount_Being_Retained", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Amount_Paid = new Column("Amount_Paid", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column CI_Doc_Index = new Column("CI_Doc_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Commitment_CO_Index = new Column("Commitment_CO_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column CCOD_Index = new Column("CCOD_Index", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true, null, null, null, null, null, null);
			public static readonly Column Tax_Group = new Column("Tax_Group", Datatype.NVarchar, true, 0, 11, null, null, null, null);
		}

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<JCM_MASTER__COMMITMENT_ITEM_ListView> list = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();
			public EnhancedList() { }
			public EnhancedList(Int32 capacity) { this.list.Capacity = capacity; }
			public EnhancedList(List<JCM_MASTER__COMMITMENT_ITEM_ListView> other) { this.list = other; }
			public void Add(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				list.Add(item);
			}
			public void AddRange(System.Collections.Generic.IEnumerable<JCM_MASTER__COMMITMENT_ITEM_ListView> items)
			{
				list.AddRange(items);
			}
			public int BinarySearch(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				return list.BinarySearch(item);
			}
			public int BinarySearch(JCM_MASTER__COMMITMENT_ITEM_ListView item, IComparer<JCM_MASTER__COMMITMENT_ITEM_ListView> comparer)
			{
				return list.BinarySearch(item, comparer);
			}
			public int BinarySearch(Int32 index, Int32 count, JCM_MASTER__COMMITMENT_ITEM_ListView item, IComparer<JCM_MASTER__COMMITMENT_ITEM_ListView> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}
			public Int32 Capacity
			{
				get => list.Capacity;
				set => list.Capacity = value;
			}
			public void Clear()
			{
				list.Clear();
			}
			public bool Contains(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				return list.Contains(item);
			}
			public void CopyTo(JCM_MASTER__COMMITMENT_ITEM_ListView[] array)
			{
				list.CopyTo(array);
			}
			public void CopyTo(JCM_MASTER__COMMITMENT_ITEM_ListView[] array, Int32 arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(Int32 index, JCM_MASTER__COMMITMENT_ITEM_ListView[] array, Int32 arrayIndex, Int32 count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}
			public Int32 Count => list.Count;
			public bool Exists(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.Exists(match);
			}
			public JCM_MASTER__COMMITMENT_ITEM_ListView Find(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.Find(match);
			}
			public List<JCM_MASTER__COMMITMENT_ITEM_ListView> FindAll(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindAll(match);
			}
			public Int32 FindIndex(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindIndex(match);
			}
			public Int32 FindIndex(Int32 startIndex, Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindIndex(startIndex, match);
			}
			public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindIndex(startIndex, count, match);
			}
			public JCM_MASTER__COMMITMENT_ITEM_ListView FindLast(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindLast(match);
			}
			public Int32 FindLastIndex(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindLastIndex(match);
			}
			public Int32 FindLastIndex(Int32 startIndex, Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindLastIndex(startIndex, match);
			}
			public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}
			public void ForEach(Action<JCM_MASTER__COMMITMENT_ITEM_ListView> action)
			{
				list.ForEach(action);
			}
			public List<JCM_MASTER__COMMITMENT_ITEM_ListView>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
			public List<JCM_MASTER__COMMITMENT_ITEM_ListView> GetRange(Int32 index, Int32 count)
			{
				return list.GetRange(index, count);
			}
			public Int32 IndexOf(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				return list.IndexOf(item);
			}
			public Int32 IndexOf(JCM_MASTER__COMMITMENT_ITEM_ListView item, Int32 index)
			{
				return list.IndexOf(item, index);
			}
			public Int32 IndexOf(JCM_MASTER__COMMITMENT_ITEM_ListView item, Int32 index, Int32 count)
			{
				return list.IndexOf(item, index, count);
			}
			public void Insert(Int32 index, JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				list.Insert(index, item);
			}
			public void InsertRange(Int32 index, System.Collections.Generic.IEnumerable<JCM_MASTER__COMMITMENT_ITEM_ListView> collection)
			{
				list.InsertRange(index, collection);
			}
			public Int32 LastIndexOf(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				return list.LastIndexOf(item);
			}
			public Int32 LastIndexOf(JCM_MASTER__COMMITMENT_ITEM_ListView item, Int32 index)
			{
				return list.LastIndexOf(item, index);
			}
			public Int32 LastIndexOf(JCM_MASTER__COMMITMENT_ITEM_ListView item, Int32 index, Int32 count)
			{
				return list.LastIndexOf(item, index, count);
			}
			public bool Remove(JCM_MASTER__COMMITMENT_ITEM_ListView item)
			{
				return list.Remove(item);
			}
			public Int32 RemoveAll(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.RemoveAll(match);
			}
			public void RemoveAt(Int32 index)
			{
				list.RemoveAt(index);
			}
			public void RemoveRange(Int32 index, Int32 count)
			{
				list.RemoveRange(index, count);
			}
			public void Reverse()
			{
				list.Reverse();
			}
			public void Reverse(Int32 index, Int32 count)
			{
				list.Reverse(index, count);
			}
			public void Sort()
			{
				list.Sort();
			}
			public void Sort(Comparison<JCM_MASTER__COMMITMENT_ITEM_ListView> comparison)
			{
				list.Sort(comparison);
			}
			public void Sort(IComparer<JCM_MASTER__COMMITMENT_ITEM_ListView> comparer)
			{
				list.Sort(comparer);
			}
			public void Sort(Int32 index, Int32 count, IComparer<JCM_MASTER__COMMITMENT_ITEM_ListView> comparer)
			{
				list.Sort(index, count, comparer);
			}
			public JCM_MASTER__COMMITMENT_ITEM_ListView[] ToArray()
			{
				return list.ToArray();
			}
			public void TrimExcess()
			{
				list.TrimExcess();
			}
			public bool TrueForAll(Predicate<JCM_MASTER__COMMITMENT_ITEM_ListView> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<JCM_MASTER__COMMITMENT_ITEM_ListView>(EnhancedList eList)
			{
				return eList.list;
			}

			public Int64 TotalRowCount { get; set; }
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			public WhereTerms() { }
			public WhereTerms(string dyadicOperator) { dyadic = (DyadicOperator)dyadicOperator; }
			public WhereTerms(DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }
			public void Add(string columnName, string op, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.IndexedSQLColumns), columnName), op, caseSensitive, values);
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
				var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				Add(terms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				Add(terms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				Add(terms);
			}
			public override string ToString()
			{
				if (this.Count == 0 && innerTerms.Count == 0)
					return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				List<string> clauses = new List<string>();
				foreach (WhereTerm term in this)
					clauses.Add(term.ToString());
				foreach (WhereTerms terms in innerTerms)
					clauses.Add(terms.CreateClause());
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clauses));
			}
			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
					term.BindParameters(command);
				foreach (WhereTerms terms in innerTerms)
					terms.BindParameters(command);
			}
			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
						return true;
				}
				foreach (WhereTerms terms in innerTerms)
				{
					if (terms.NeedsDateNow())
						return true;
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
		}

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
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			public void Add(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}
			public void Add(string columnName, OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			public void Add(JCM_MASTER__COMMITMENT_ITEM_ListView.SQLColumns column, OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}
			public override string ToString()
			{
				if (Count == 0)
					return string.Empty;
				string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				return orderBy;
			}
		}

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		#endregion

		#region SQL static methods

		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦S]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}

			result._Dirty = false;
			return result;
		}
		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦S]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}

			return result;
		}

		public static JCM_MASTER__COMMITMENT_ITEM_ListView SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						JCM_MASTER__COMMITMENT_ITEM_ListView item = new JCM_MASTER__COMMITMENT_ITEM_ListView();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static PrimaryKeyContainer Select_By_Commitment(Transaction transaction, String Commitment, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Commitment]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Item_Number(Transaction transaction, System.Nullable<Int32> Item_Number, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Item_Number", Item_Number);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Item_Number]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Category(Transaction transaction, String Category, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Category]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Description(Transaction transaction, String Description, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Description]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Cost_Code(Transaction transaction, String Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Extra(Transaction transaction, String Extra, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Extra]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Job(Transaction transaction, String Job, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Job]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Units(Transaction transaction, System.Nullable<Decimal> Units, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Units", Units);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Units]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Amount(Transaction transaction, System.Nullable<Decimal> Amount, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount", Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Unit_Cost(Transaction transaction, System.Nullable<Decimal> Unit_Cost, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Cost", Unit_Cost);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Unit_Cost]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Unit_Description(Transaction transaction, String Unit_Description, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Description", Unit_Description);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Unit_Description]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Approved_Commitment_CO_Amount(Transaction transaction, System.Nullable<Decimal> Approved_Commitment_CO_Amount, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Approved_Commitment_CO_Amount", Approved_Commitment_CO_Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Approved_Commitment_CO_Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Approved_Commitment_CO_Units(Transaction transaction, System.Nullable<Decimal> Approved_Commitment_CO_Units, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Approved_Commitment_CO_Units", Approved_Commitment_CO_Units);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Approved_Commitment_CO_Units]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Revised_Amount(Transaction transaction, System.Nullable<Decimal> Revised_Amount, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Revised_Amount", Revised_Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Revised_Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Pending_Commitment_CO_Amount(Transaction transaction, System.Nullable<Decimal> Pending_Commitment_CO_Amount, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pending_Commitment_CO_Amount", Pending_Commitment_CO_Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Pending_Commitment_CO_Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Pending_Commitment_CO_Units(Transaction transaction, System.Nullable<Decimal> Pending_Commitment_CO_Units, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pending_Commitment_CO_Units", Pending_Commitment_CO_Units);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Pending_Commitment_CO_Units]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Amount_Invoiced(Transaction transaction, System.Nullable<Decimal> Amount_Invoiced, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount_Invoiced", Amount_Invoiced);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount_Invoiced]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Units_Invoiced(Transaction transaction, System.Nullable<Decimal> Units_Invoiced, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Units_Invoiced", Units_Invoiced);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Units_Invoiced]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Amount_Being_Retained(Transaction transaction, System.Nullable<Decimal> Amount_Being_Retained, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount_Being_Retained", Amount_Being_Retained);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount_Being_Retained]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Amount_Paid(Transaction transaction, System.Nullable<Decimal> Amount_Paid, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount_Paid", Amount_Paid);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount_Paid]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_CI_Doc_Index(Transaction transaction, System.Nullable<Decimal> CI_Doc_Index, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("CI_Doc_Index", CI_Doc_Index);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦CI_Doc_Index]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Commitment_CO_Index(Transaction transaction, System.Nullable<Decimal> Commitment_CO_Index, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Commitment_CO_Index]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Operator_Stamp(Transaction transaction, String Operator_Stamp, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Operator_Stamp", Operator_Stamp);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Operator_Stamp]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Date_Stamp(Transaction transaction, System.Nullable<System.DateTime> Date_Stamp, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Date_Stamp", Date_Stamp);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Date_Stamp]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Time_Stamp(Transaction transaction, System.Nullable<System.TimeSpan> Time_Stamp, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Time_Stamp", Time_Stamp);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Time_Stamp]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Tax_Group(Transaction transaction, String Tax_Group, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Tax_Group", Tax_Group);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Tax_Group]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Commitment(Transaction transaction, String Commitment, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Commitment]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Item_Number(Transaction transaction, System.Nullable<Int32> Item_Number, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Item_Number", Item_Number);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Item_Number]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Category(Transaction transaction, String Category, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Category]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Description(Transaction transaction, String Description, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Description]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Cost_Code(Transaction transaction, String Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Extra(Transaction transaction, String Extra, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Extra]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Job(Transaction transaction, String Job, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Job]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Units(Transaction transaction, System.Nullable<Decimal> Units, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Units", Units);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Units]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Amount(Transaction transaction, System.Nullable<Decimal> Amount, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount", Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Unit_Cost(Transaction transaction, System.Nullable<Decimal> Unit_Cost, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Cost", Unit_Cost);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Unit_Cost]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Unit_Description(Transaction transaction, String Unit_Description, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Unit_Description", Unit_Description);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Unit_Description]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Approved_Commitment_CO_Amount(Transaction transaction, System.Nullable<Decimal> Approved_Commitment_CO_Amount, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Approved_Commitment_CO_Amount", Approved_Commitment_CO_Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Approved_Commitment_CO_Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Approved_Commitment_CO_Units(Transaction transaction, System.Nullable<Decimal> Approved_Commitment_CO_Units, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Approved_Commitment_CO_Units", Approved_Commitment_CO_Units);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Approved_Commitment_CO_Units]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Revised_Amount(Transaction transaction, System.Nullable<Decimal> Revised_Amount, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Revised_Amount", Revised_Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Revised_Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Pending_Commitment_CO_Amount(Transaction transaction, System.Nullable<Decimal> Pending_Commitment_CO_Amount, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pending_Commitment_CO_Amount", Pending_Commitment_CO_Amount);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Pending_Commitment_CO_Amount]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Pending_Commitment_CO_Units(Transaction transaction, System.Nullable<Decimal> Pending_Commitment_CO_Units, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pending_Commitment_CO_Units", Pending_Commitment_CO_Units);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Pending_Commitment_CO_Units]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Amount_Invoiced(Transaction transaction, System.Nullable<Decimal> Amount_Invoiced, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount_Invoiced", Amount_Invoiced);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount_Invoiced]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Units_Invoiced(Transaction transaction, System.Nullable<Decimal> Units_Invoiced, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Units_Invoiced", Units_Invoiced);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Units_Invoiced]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Amount_Being_Retained(Transaction transaction, System.Nullable<Decimal> Amount_Being_Retained, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount_Being_Retained", Amount_Being_Retained);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount_Being_Retained]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Amount_Paid(Transaction transaction, System.Nullable<Decimal> Amount_Paid, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Amount_Paid", Amount_Paid);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Amount_Paid]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_CI_Doc_Index(Transaction transaction, System.Nullable<Decimal> CI_Doc_Index, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("CI_Doc_Index", CI_Doc_Index);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦CI_Doc_Index]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Commitment_CO_Index(Transaction transaction, System.Nullable<Decimal> Commitment_CO_Index, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Commitment_CO_Index]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Operator_Stamp(Transaction transaction, String Operator_Stamp, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Operator_Stamp", Operator_Stamp);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Operator_Stamp]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Date_Stamp(Transaction transaction, System.Nullable<System.DateTime> Date_Stamp, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Date_Stamp", Date_Stamp);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Date_Stamp]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Time_Stamp(Transaction transaction, System.Nullable<System.TimeSpan> Time_Stamp, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Time_Stamp", Time_Stamp);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Time_Stamp]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_By_Tax_Group(Transaction transaction, String Tax_Group, int skip = 0, int take = int.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Tax_Group", Tax_Group);

				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦Tax_Group]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					// default order by "Id".
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool doCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string declareDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
					declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string selectCount = string.Empty;
				if (doCount)
					selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView] {0};", whereTerms);

				string sql = string.Format("{2}\r\n"
					+ "{3}\r\n"
					+ "DECLARE @_Ids [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView.Ids¦T];\r\n"
					+ "INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView] {0} {1};\r\n"
					+ "EXEC [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦_Ids] @_Ids;"
					, whereTerms, orderBy, declareDateNow, selectCount);

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (doCount)
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if (reader.NextResult())
						{
							if (reader.HasRows)
								Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		public static List<JCM_MASTER__COMMITMENT_ITEM_ListView> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<JCM_MASTER__COMMITMENT_ITEM_ListView> result = new List<JCM_MASTER__COMMITMENT_ITEM_ListView>();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					// default order by "Id".
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool doCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string declareDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
					declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string selectCount = string.Empty;
				if (doCount)
					selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView] {0};", whereTerms);

				string sql = string.Format("{2}\r\n"
					+ "{3}\r\n"
					+ "DECLARE @_Ids [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView.Ids¦T];\r\n"
					+ "INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView] {0} {1};\r\n"
					+ "EXEC [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView¦B¦_Ids] @_Ids;"
					, whereTerms, orderBy, declareDateNow, selectCount);

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if (doCount)
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if (reader.NextResult())
						{
							if (reader.HasRows)
								Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				// default order by column 1 ascending.
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex parseCriteria = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			List<string> criteriaItems = parseCriteria.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);

			foreach (var column in searchColumns)
			{
				var individualItems = new WhereTerms(DyadicOperator.And);
				foreach (var item in criteriaItems.Where(x => !string.IsNullOrEmpty(x)))
				{
					individualItems.Add(column, ComparisonOperator.Contains, item);
				}
				searchTerms.Add(individualItems);
			}
			WhereTerms whereList = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
				whereList.Add(whereTerms);
			if (searchColumns.Count > 0 && criteriaItems.Any(x => !string.IsNullOrEmpty(x)))
				whereList.Add(searchTerms);
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, whereList, orderBy);
		}

		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);
				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}

		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);
				string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__COMMITMENT_ITEM_ListView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}
		#endregion

		#region Mobile property names and indexed columns
		public string[] SQLColumnNamesList => SQLColumnNames;
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "ItemNumber":
					return "Item_Number";
				case "CostCode":
					return "Cost_Code";
				case "UnitCost":
					return "Unit_Cost";
				case "UnitDescription":
					return "Unit_Description";
				case "ApprovedCommitmentCOAmount":
					return "Approved_Commitment_CO_Amount";
				case "ApprovedCommitmentCOUnits":
					return "Approved_Commitment_CO_Units";
				case "RevisedAmount":
					return "Revised_Amount";
				case "PendingCommitmentCOAmount":
					return "Pending_Commitment_CO_Amount";
				case "PendingCommitmentCOUnits":
					return "Pending_Commitment_CO_Units";
				case "AmountInvoiced":
					return "Amount_Invoiced";
				case "UnitsInvoiced":
					return "Units_Invoiced";
				case "AmountBeingRetained":
					return "Amount_Being_Retained";
				case "AmountPaid":
					return "Amount_Paid";
				case "CIDocIndex":
					return "CI_Doc_Index";
				case "CommitmentCOIndex":
					return "Commitment_CO_Index";
				case "CCODIndex":
					return "CCOD_Index";
				case "OperatorStamp":
					return "Operator_Stamp";
				case "DateStamp":
					return "Date_Stamp";
				case "TimeStamp":
					return "Time_Stamp";
				case "TaxGroup":
					return "Tax_Group";
			}
			return mobilePropertyName;
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch (sqlColumnName)
			{
				case "Commitment":
					return true;
				case "Item_Number":
					return true;
				case "Category":
					return true;
				case "Description":
					return true;
				case "Cost_Code":
					return true;
				case "Extra":
					return true;
				case "Job":
					return true;
				case "Units":
					return true;
				case "Amount":
					return true;
				case "Unit_Cost":
					return true;
				case "Unit_Description":
					return true;
				case "Approved_Commitment_CO_Amount":
					return true;
				case "Approved_Commitment_CO_Units":
					return true;
				case "Revised_Amount":
					return true;
				case "Pending_Commitment_CO_Amount":
					return true;
				case "Pending_Commitment_CO_Units":
					return true;
				case "Amount_Invoiced":
					return true;
				case "Units_Invoiced":
					return true;
				case "Amount_Being_Retained":
					return true;
				case "Amount_Paid":
					return true;
				case "CI_Doc_Index":
					return true;
				case "Commitment_CO_Index":
					return true;
				case "Operator_Stamp":
					return true;
				case "Date_Stamp":
					return true;
				case "Time_Stamp":
					return true;
				case "Tax_Group":
					return true;
			}
			return false;
		}
		#endregion

		#region Reading and casting

		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__COMMITMENT_ITEM_ListView item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);

			item.Commitment = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Item_Number = reader.IsDBNull(columnIndex) ? (int?)null : reader.GetInt32(columnIndex);
			columnIndex++;
			item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Job = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Extra = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Cost_Code = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Units = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Unit_Cost = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Unit_Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Approved_Commitment_CO_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Approved_Commitment_CO_Units = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Revised_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Pending_Commitment_CO_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Pending_Commitment_CO_Units = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Amount_Invoiced = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Units_Invoiced = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Amount_Being_Retained = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Amount_Paid = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.CI_Doc_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Commitment_CO_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.CCOD_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date_Stamp = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Time_Stamp = reader.IsDBNull(columnIndex) ? (TimeSpan?)null : reader.GetTimespan(columnIndex);
			columnIndex++;
			item.Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__COMMITMENT_ITEM_ListView item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				JCM_MASTER__COMMITMENT_ITEM_ListView item = new JCM_MASTER__COMMITMENT_ITEM_ListView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add((PrimaryKey)item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<JCM_MASTER__COMMITMENT_ITEM_ListView> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				JCM_MASTER__COMMITMENT_ITEM_ListView item = new JCM_MASTER__COMMITMENT_ITEM_ListView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Commitment:
					case IndexedSQLColumns.Description:
					case IndexedSQLColumns.Job:
					case IndexedSQLColumns.Extra:
					case IndexedSQLColumns.Cost_Code:
					case IndexedSQLColumns.Category:
					case IndexedSQLColumns.Unit_Description:
					case IndexedSQLColumns.Operator_Stamp:
					case IndexedSQLColumns.Tax_Group:
						result.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Item_Number:
						result.Add(Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Units:
					case IndexedSQLColumns.Unit_Cost:
					case IndexedSQLColumns.Amount:
					case IndexedSQLColumns.Approved_Commitment_CO_Amount:
					case IndexedSQLColumns.Approved_Commitment_CO_Units:
					case IndexedSQLColumns.Revised_Amount:
					case IndexedSQLColumns.Pending_Commitment_CO_Amount:
					case IndexedSQLColumns.Pending_Commitment_CO_Units:
					case IndexedSQLColumns.Amount_Invoiced:
					case IndexedSQLColumns.Units_Invoiced:
					case IndexedSQLColumns.Amount_Being_Retained:
					case IndexedSQLColumns.Amount_Paid:
					case IndexedSQLColumns.CI_Doc_Index:
					case IndexedSQLColumns.Commitment_CO_Index:
						result.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Date_Stamp:
						result.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Time_Stamp:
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
//END TABLE CODE

	}
}

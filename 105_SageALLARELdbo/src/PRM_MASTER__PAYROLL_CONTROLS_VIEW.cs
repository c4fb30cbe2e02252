using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;

using Newtonsoft.Json;

using Sage.Threading.Tasks;
using Sage.PersistentStorage.Interfaces;

using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	#region GeneratedCode

	[GeneratedCode("Thoth", "1.0.0.0")]
	public class PRM_MASTER__PAYROLL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		#region SQL Columns

		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id", "_RowVersion", "Current_Month", "Current_Year", "Accounting_Date", "Retain_Voids", "Retain_Dists", "Time_Journal_Design", "Check_Journal_Design", "EQ_Detail_Journal", "Burden_By_Class", "Burden_By_WC", "Burden_By_Dept", "Burden_Not_Used", "Auto_Pays_By_Job", "Auto_Pays_By_Dept", "Auto_Pays_By_WC", "Not_Used", "Auto_Pays_By_Work_Place", "Auto_Pays_By_Date", "Auto_Pays_By_Shift", "Last_Batch", "Last_Deposit", "Last_Direct_Deposit_Date", "Last_Dir_Deposit_Modifier", "Destination_Name", "Destination_Routing_Num", "Origin_Type", "Origin_Name", "Origin_Routing_Num", "Generate_Unbalanced_File", "Dir_Dep_Transfer_Type", "Direct_Deposit_Net", "Direct_Deposit_Credit", "Direct_Deposit_Debit", "Terminated_Employee_Warning", "Direct_Deposit_Tran_type", "Print_ChgPostTime_Journal", "CPT_Journal_Design", "Bank_Assigned_ID", "ACA_Coverage_Code", "ACA_Premium_Share", "ACA_Safe_Harbor_Code", "ACA_Policy_Origin_Code"
		};

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW¦UnitTest", "MP > Mobile Projects" };
		#endregion

		#region SQL ColumnInformation

		public enum IndexedSQLColumns
		{
			_Id
		}

		public enum SQLColumns
		{
			_Id, _RowVersion, Current_Month, Current_Year, Accounting_Date, Retain_Voids, Retain_Dists, Time_Journal_Design, Check_Journal_Design, EQ_Detail_Journal, Burden_By_Class, Burden_By_WC, Burden_By_Dept, Burden_Not_Used, Auto_Pays_By_Job, Auto_Pays_By_Dept, Auto_Pays_By_WC, Not_Used, Auto_Pays_By_Work_Place, Auto_Pays_By_Date, Auto_Pays_By_Shift, Last_Batch, Last_Deposit, Last_Direct_Deposit_Date, Last_Dir_Deposit_Modifier, Destination_Name, Destination_Routing_Num, Origin_Type, Origin_Name, Origin_Routing_Num, Generate_Unbalanced_File, Dir_Dep_Transfer_Type, Direct_Deposit_Net, Direct_Deposit_Credit, Direct_Deposit_Debit, Terminated_Employee_Warning, Direct_Deposit_Tran_type, Print_ChgPostTime_Journal, CPT_Journal_Design, Bank_Assigned_ID, ACA_Coverage_Code, ACA_Premium_Share, ACA_Safe_Harbor_Code, ACA_Policy_Origin_Code
		}

		public class ColumnInformation
		{
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Current_Month = new Column("Current_Month", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Current_Year = new Column("Current_Year", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Accounting_Date = new Column("Accounting_Date", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Retain_Voids = new Column("Retain_Voids", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Retain_Dists = new Column("Retain_Dists", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Time_Journal_Design = new Column("Time_Journal_Design", Datatype.NVarchar, true, 0, 260, null, null, null, null);
			public static readonly Column Check_Journal_Design = new Column("Check_Journal_Design", Datatype.NVarchar, true, 0, 260, null, null, null, null);
			public static readonly Column EQ_Detail_Journal = new Column("EQ_Detail_Journal", Datatype.NVarchar, true, 0, 260, null, null, null, null);
			public static readonly Column Burden_By_Class = new Column("Burden_By_Class", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Burden_By_WC = new Column("Burden_By_WC", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Burden_By_Dept = new Column("Burden_By_Dept", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Burden_Not_Used = new Column("Burden_Not_Used", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Auto_Pays_By_Job = new Column("Auto_Pays_By_Job", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Auto_Pays_By_Dept = new Column("Auto_Pays_By_Dept", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Auto_Pays_By_WC = new Column("Auto_Pays_By_WC", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Not_Used = new Column("Not_Used", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Auto_Pays_By_Work_Place = new Column("Auto_Pays_By_Work_Place", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Auto_Pays_By_Date = new Column("Auto_Pays_By_Date", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Auto_Pays_By_Shift = new Column("Auto_Pays_By_Shift", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Last_Batch = new Column("Last_Batch", Datatype.NVarchar, true, 0, 13, null, null, null, null);
			public static readonly Column Last_Deposit = new Column("Last_Deposit", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column Last_Direct_Deposit_Date = new Column("Last_Direct_Deposit_Date", Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Column Last_Dir_Deposit_Modifier = new Column("Last_Dir_Deposit_Modifier", Datatype.NVarchar, true, 0, 6, null, null, null, null);
			public static readonly Column Destination_Name = new Column("Destination_Name", Datatype.NVarchar, true, 0, 28, null, null, null, null);
			public static readonly Column Destination_Routing_Num = new Column("Destination_Routing_Num", Datatype.Bigint, true, null, null, null, null, null, null);
			public static readonly Column Origin_Type = new Column("Origin_Type", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Origin_Name = new Column("Origin_Name", Datatype.NVarchar, true, 0, 31, null, null, null, null);
			public static readonly Column Origin_Routing_Num = new Column("Origin_Routing_Num", Datatype.Bigint, true, null, null, null, null, null, null);
			public static readonly Column Generate_Unbalanced_File = new Column("Generate_Unbalanced_File", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Dir_Dep_Transfer_Type = new Column("Dir_Dep_Transfer_Type", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Direct_Deposit_Net = new Column("Direct_Deposit_Net", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Direct_Deposit_Credit = new Column("Direct_Deposit_Credit", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Direct_Deposit_Debit = new Column("Direct_Deposit_Debit", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Terminated_Employee_Warning = new Column("Terminated_Employee_Warning", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Direct_Deposit_Tran_type = new Column("Direct_Deposit_Tran_type", Datatype.NVarchar, true, 0, 6, null, null, null, null);
			public static readonly Column Print_ChgPostTime_Journal = new Column("Print_ChgPostTime_Journal", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column CPT_Journal_Design = new Column("CPT_Journal_Design", Datatype.NVarchar, true, 0, 260, null, null, null, null);
			public static readonly Column Bank_Assigned_ID = new Column("Bank_Assigned_ID", Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Column ACA_Coverage_Code = new Column("ACA_Coverage_Code", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column ACA_Premium_Share = new Column("ACA_Premium_Share", Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Column ACA_Safe_Harbor_Code = new Column("ACA_Safe_Harbor_Code", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column ACA_Policy_Origin_Code = new Column("ACA_Policy_Origin_Code", Datatype.NVarchar, true, 0, 25, null, null, null, null);

			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{ 
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id : return _Id;
					case SQLColumns._RowVersion : return _RowVersion;
					case SQLColumns.Current_Month : return Current_Month;
					case SQLColumns.Current_Year : return Current_Year;
					case SQLColumns.Accounting_Date : return Accounting_Date;
					case SQLColumns.Retain_Voids : return Retain_Voids;
					case SQLColumns.Retain_Dists : return Retain_Dists;
					case SQLColumns.Time_Journal_Design : return Time_Journal_Design;
					case SQLColumns.Check_Journal_Design : return Check_Journal_Design;
					case SQLColumns.EQ_Detail_Journal : return EQ_Detail_Journal;
					case SQLColumns.Burden_By_Class : return Burden_By_Class;
					case SQLColumns.Burden_By_WC : return Burden_By_WC;
					case SQLColumns.Burden_By_Dept : return Burden_By_Dept;
					case SQLColumns.Burden_Not_Used : return Burden_Not_Used;
					case SQLColumns.Auto_Pays_By_Job : return Auto_Pays_By_Job;
					case SQLColumns.Auto_Pays_By_Dept : return Auto_Pays_By_Dept;
					case SQLColumns.Auto_Pays_By_WC : return Auto_Pays_By_WC;
					case SQLColumns.Not_Used : return Not_Used;
					case SQLColumns.Auto_Pays_By_Work_Place : return Auto_Pays_By_Work_Place;
					case SQLColumns.Auto_Pays_By_Date : return Auto_Pays_By_Date;
					case SQLColumns.Auto_Pays_By_Shift : return Auto_Pays_By_Shift;
					case SQLColumns.Last_Batch : return Last_Batch;
					case SQLColumns.Last_Deposit : return Last_Deposit;
					case SQLColumns.Last_Direct_Deposit_Date : return Last_Direct_Deposit_Date;
					case SQLColumns.Last_Dir_Deposit_Modifier : return Last_Dir_Deposit_Modifier;
					case SQLColumns.Destination_Name : return Destination_Name;
					case SQLColumns.Destination_Routing_Num : return Destination_Routing_Num;
					case SQLColumns.Origin_Type : return Origin_Type;
					case SQLColumns.Origin_Name : return Origin_Name;
					case SQLColumns.Origin_Routing_Num : return Origin_Routing_Num;
					case SQLColumns.Generate_Unbalanced_File : return Generate_Unbalanced_File;
					case SQLColumns.Dir_Dep_Transfer_Type : return Dir_Dep_Transfer_Type;
					case SQLColumns.Direct_Deposit_Net : return Direct_Deposit_Net;
					case SQLColumns.Direct_Deposit_Credit : return Direct_Deposit_Credit;
					case SQLColumns.Direct_Deposit_Debit : return Direct_Deposit_Debit;
					case SQLColumns.Terminated_Employee_Warning : return Terminated_Employee_Warning;
					case SQLColumns.Direct_Deposit_Tran_type : return Direct_Deposit_Tran_type;
					case SQLColumns.Print_ChgPostTime_Journal : return Print_ChgPostTime_Journal;
					case SQLColumns.CPT_Journal_Design : return CPT_Journal_Design;
					case SQLColumns.Bank_Assigned_ID : return Bank_Assigned_ID;
					case SQLColumns.ACA_Coverage_Code : return ACA_Coverage_Code;
					case SQLColumns.ACA_Premium_Share : return ACA_Premium_Share;
					case SQLColumns.ACA_Safe_Harbor_Code : return ACA_Safe_Harbor_Code;
					case SQLColumns.ACA_Policy_Origin_Code : return ACA_Policy_Origin_Code;
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id : return _Id;
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		#endregion
		#region Class PrimaryKey

		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PRM_MASTER__PAYROLL_CONTROLS_VIEW.PrimaryKey other) : base(other) { }

			public PrimaryKey(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) : base(item) { }

			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}
			
			
			public static implicit operator PrimaryKey(PRM_MASTER__PAYROLL_CONTROLS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}
		#endregion
		#region Class PrimaryKeyContainer

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PRM_MASTER__PAYROLL_CONTROLS_VIEW>
		{
			private List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> _deleted = new List<PRM_MASTER__PAYROLL_CONTROLS_VIEW>();
			private bool _dirty = false;

			public List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> ToList() { return Values.ToList(); }

			public Nullable<int> TotalCount { get; set; }

			new public bool _Dirty
			{
				get
				{
					foreach (PRM_MASTER__PAYROLL_CONTROLS_VIEW PRM_MASTER__PAYROLL_CONTROLS_VIEW in Values)
					{
						if (PRM_MASTER__PAYROLL_CONTROLS_VIEW._Dirty == true)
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

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PRM_MASTER__PAYROLL_CONTROLS_VIEW record in Values)
				{
					transaction.EnrollRecord(record);
				}
			}

			new public void Add(PRM_MASTER__PAYROLL_CONTROLS_VIEW.PrimaryKey key, PRM_MASTER__PAYROLL_CONTROLS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PRM_MASTER__PAYROLL_CONTROLS_VIEW item)
			{
				base.Add(new PRM_MASTER__PAYROLL_CONTROLS_VIEW.PrimaryKey(item), item);
				_dirty = true;
			}

			new public void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			new public Boolean Remove(PRM_MASTER__PAYROLL_CONTROLS_VIEW.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		#endregion
		#region Class EnhancedList

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> list = new List<PRM_MASTER__PAYROLL_CONTROLS_VIEW>();
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> other) { list = other; }

			public void Add(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { list.Add(item); }
			public void AddRange(IEnumerable<PRM_MASTER__PAYROLL_CONTROLS_VIEW> items) { list.AddRange(items); }
			public int BinarySearch(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(PRM_MASTER__PAYROLL_CONTROLS_VIEW item, IComparer<PRM_MASTER__PAYROLL_CONTROLS_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, PRM_MASTER__PAYROLL_CONTROLS_VIEW item, IComparer<PRM_MASTER__PAYROLL_CONTROLS_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public Boolean Contains(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { return list.Contains(item); }
			public void CopyTo(PRM_MASTER__PAYROLL_CONTROLS_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(PRM_MASTER__PAYROLL_CONTROLS_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, PRM_MASTER__PAYROLL_CONTROLS_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public Boolean Exists(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.Exists(match); }
			public PRM_MASTER__PAYROLL_CONTROLS_VIEW Find(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.Find(match); }
			public List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> FindAll(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public PRM_MASTER__PAYROLL_CONTROLS_VIEW FindLast(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<PRM_MASTER__PAYROLL_CONTROLS_VIEW> action) { list.ForEach(action); }
			public List<PRM_MASTER__PAYROLL_CONTROLS_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(PRM_MASTER__PAYROLL_CONTROLS_VIEW item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(PRM_MASTER__PAYROLL_CONTROLS_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<PRM_MASTER__PAYROLL_CONTROLS_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(PRM_MASTER__PAYROLL_CONTROLS_VIEW item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(PRM_MASTER__PAYROLL_CONTROLS_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public Boolean Remove(PRM_MASTER__PAYROLL_CONTROLS_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<PRM_MASTER__PAYROLL_CONTROLS_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<PRM_MASTER__PAYROLL_CONTROLS_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<PRM_MASTER__PAYROLL_CONTROLS_VIEW> comparer) { list.Sort(index, count, comparer); }
			public PRM_MASTER__PAYROLL_CONTROLS_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public Boolean TrueForAll(Predicate<PRM_MASTER__PAYROLL_CONTROLS_VIEW> match) { return list.TrueForAll(match); }
			public static implicit operator List<PRM_MASTER__PAYROLL_CONTROLS_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}
			public Int64 TotalRowCount { get; set; }
		}

		#endregion
		#region WhereTerm

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}

		#endregion
		#region WhereTerms

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() { }
			public WhereTerms(string dyadicOperator) { dyadic = (DyadicOperator)dyadicOperator; }
			public WhereTerms(DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }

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
				WhereTerm where = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				where.CaseSensitive = caseSensitive;
				base.Add(where);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms wheres = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in columns)
				{
					wheres.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(wheres);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms wheres = new WhereTerms(DyadicOperator.Or);

				foreach (string column in columns)
				{
					wheres.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(wheres);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms wheres = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					wheres.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(wheres);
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
				List<string> clauses = new List<string>();
				foreach (WhereTerm where in this)
				{
					clauses.Add(where.ToString());
				}

				foreach (WhereTerms inner in innerTerms)
				{
					clauses.Add(inner.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clauses));
			}

			public void BindParameters(Command command)
			{
				foreach (WhereTerm where in this)
				{
					where.BindParameters(command);
				}

				foreach (WhereTerms inner in innerTerms)
				{
					inner.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (WhereTerm where in this)
				{
					if (where.NeedsDateNowDeclaration())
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

		#endregion
		#region OrderByTerm

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		#endregion
		#region OrderByTerms

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms() { Skip = 0; Take = Int32.MaxValue; TotalRowCount=0; }
			public OrderByTerms(int skip, int take) { Skip = skip; Take = take; }
			public int Skip { get; set; }
			public int Take { get; protected set; }
			public Int64 TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != Int32.MaxValue)
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return orderBy;
			}
		}

		#endregion
		#region SubTable

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) {}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion

		#region Properties

		private string _Current_Month;
		private Nullable<DateTime> _Current_Year;
		private string _Accounting_Date;
		private Nullable<bool> _Retain_Voids;
		private Nullable<bool> _Retain_Dists;
		private string _Time_Journal_Design;
		private string _Check_Journal_Design;
		private string _EQ_Detail_Journal;
		private Nullable<bool> _Burden_By_Class;
		private Nullable<bool> _Burden_By_WC;
		private Nullable<bool> _Burden_By_Dept;
		private Nullable<bool> _Burden_Not_Used;
		private Nullable<bool> _Auto_Pays_By_Job;
		private Nullable<bool> _Auto_Pays_By_Dept;
		private Nullable<bool> _Auto_Pays_By_WC;
		private Nullable<bool> _Not_Used;
		private Nullable<bool> _Auto_Pays_By_Work_Place;
		private Nullable<bool> _Auto_Pays_By_Date;
		private Nullable<bool> _Auto_Pays_By_Shift;
		private string _Last_Batch;
		private Nullable<decimal> _Last_Deposit;
		private Nullable<DateTime> _Last_Direct_Deposit_Date;
		private string _Last_Dir_Deposit_Modifier;
		private string _Destination_Name;
		private Nullable<long> _Destination_Routing_Num;
		private string _Origin_Type;
		private string _Origin_Name;
		private Nullable<long> _Origin_Routing_Num;
		private Nullable<bool> _Generate_Unbalanced_File;
		private string _Dir_Dep_Transfer_Type;
		private Nullable<bool> _Direct_Deposit_Net;
		private Nullable<bool> _Direct_Deposit_Credit;
		private Nullable<bool> _Direct_Deposit_Debit;
		private string _Terminated_Employee_Warning;
		private string _Direct_Deposit_Tran_type;
		private Nullable<bool> _Print_ChgPostTime_Journal;
		private string _CPT_Journal_Design;
		private string _Bank_Assigned_ID;
		private string _ACA_Coverage_Code;
		private Nullable<decimal> _ACA_Premium_Share;
		private string _ACA_Safe_Harbor_Code;
		private string _ACA_Policy_Origin_Code;

		[JsonIgnore]
		public string Current_Month
		{
			get { return _Current_Month; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Current_Month", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Current_Month.Length cannot be greater than 25.");
				}
				_Current_Month = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CurrentMonth { get { return Current_Month; } set { Current_Month = value; } }

		[JsonIgnore]
		public Nullable<DateTime> Current_Year
		{
			get { return _Current_Year; }
			set { _Current_Year = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<DateTime> CurrentYear { get { return Current_Year; } set { Current_Year = value; } }

		[JsonIgnore]
		public string Accounting_Date
		{
			get { return _Accounting_Date; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Accounting_Date", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Accounting_Date.Length cannot be greater than 25.");
				}
				_Accounting_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string AccountingDate { get { return Accounting_Date; } set { Accounting_Date = value; } }

		[JsonIgnore]
		public Nullable<bool> Retain_Voids
		{
			get { return _Retain_Voids; }
			set { _Retain_Voids = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> RetainVoids { get { return Retain_Voids; } set { Retain_Voids = value; } }

		[JsonIgnore]
		public Nullable<bool> Retain_Dists
		{
			get { return _Retain_Dists; }
			set { _Retain_Dists = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> RetainDists { get { return Retain_Dists; } set { Retain_Dists = value; } }

		[JsonIgnore]
		public string Time_Journal_Design
		{
			get { return _Time_Journal_Design; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Time_Journal_Design", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Time_Journal_Design.Length cannot be greater than 260.");
				}
				_Time_Journal_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string TimeJournalDesign { get { return Time_Journal_Design; } set { Time_Journal_Design = value; } }

		[JsonIgnore]
		public string Check_Journal_Design
		{
			get { return _Check_Journal_Design; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("Check_Journal_Design", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Check_Journal_Design.Length cannot be greater than 260.");
				}
				_Check_Journal_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CheckJournalDesign { get { return Check_Journal_Design; } set { Check_Journal_Design = value; } }

		[JsonIgnore]
		public string EQ_Detail_Journal
		{
			get { return _EQ_Detail_Journal; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("EQ_Detail_Journal", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.EQ_Detail_Journal.Length cannot be greater than 260.");
				}
				_EQ_Detail_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string EQDetailJournal { get { return EQ_Detail_Journal; } set { EQ_Detail_Journal = value; } }

		[JsonIgnore]
		public Nullable<bool> Burden_By_Class
		{
			get { return _Burden_By_Class; }
			set { _Burden_By_Class = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> BurdenByClass { get { return Burden_By_Class; } set { Burden_By_Class = value; } }

		[JsonIgnore]
		public Nullable<bool> Burden_By_WC
		{
			get { return _Burden_By_WC; }
			set { _Burden_By_WC = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> BurdenByWC { get { return Burden_By_WC; } set { Burden_By_WC = value; } }

		[JsonIgnore]
		public Nullable<bool> Burden_By_Dept
		{
			get { return _Burden_By_Dept; }
			set { _Burden_By_Dept = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> BurdenByDept { get { return Burden_By_Dept; } set { Burden_By_Dept = value; } }

		[JsonIgnore]
		public Nullable<bool> Burden_Not_Used
		{
			get { return _Burden_Not_Used; }
			set { _Burden_Not_Used = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> BurdenNotUsed { get { return Burden_Not_Used; } set { Burden_Not_Used = value; } }

		[JsonIgnore]
		public Nullable<bool> Auto_Pays_By_Job
		{
			get { return _Auto_Pays_By_Job; }
			set { _Auto_Pays_By_Job = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> AutoPaysByJob { get { return Auto_Pays_By_Job; } set { Auto_Pays_By_Job = value; } }

		[JsonIgnore]
		public Nullable<bool> Auto_Pays_By_Dept
		{
			get { return _Auto_Pays_By_Dept; }
			set { _Auto_Pays_By_Dept = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> AutoPaysByDept { get { return Auto_Pays_By_Dept; } set { Auto_Pays_By_Dept = value; } }

		[JsonIgnore]
		public Nullable<bool> Auto_Pays_By_WC
		{
			get { return _Auto_Pays_By_WC; }
			set { _Auto_Pays_By_WC = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> AutoPaysByWC { get { return Auto_Pays_By_WC; } set { Auto_Pays_By_WC = value; } }

		[JsonIgnore]
		public Nullable<bool> Not_Used
		{
			get { return _Not_Used; }
			set { _Not_Used = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> NotUsed { get { return Not_Used; } set { Not_Used = value; } }

		[JsonIgnore]
		public Nullable<bool> Auto_Pays_By_Work_Place
		{
			get { return _Auto_Pays_By_Work_Place; }
			set { _Auto_Pays_By_Work_Place = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> AutoPaysByWorkPlace { get { return Auto_Pays_By_Work_Place; } set { Auto_Pays_By_Work_Place = value; } }

		[JsonIgnore]
		public Nullable<bool> Auto_Pays_By_Date
		{
			get { return _Auto_Pays_By_Date; }
			set { _Auto_Pays_By_Date = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> AutoPaysByDate { get { return Auto_Pays_By_Date; } set { Auto_Pays_By_Date = value; } }

		[JsonIgnore]
		public Nullable<bool> Auto_Pays_By_Shift
		{
			get { return _Auto_Pays_By_Shift; }
			set { _Auto_Pays_By_Shift = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> AutoPaysByShift { get { return Auto_Pays_By_Shift; } set { Auto_Pays_By_Shift = value; } }

		[JsonIgnore]
		public string Last_Batch
		{
			get { return _Last_Batch; }
			set
			{
				if (value != null && value.Length > 13)
				{
					throw new ArgumentOutOfRangeException("Last_Batch", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Last_Batch.Length cannot be greater than 13.");
				}
				_Last_Batch = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string LastBatch { get { return Last_Batch; } set { Last_Batch = value; } }

		[JsonIgnore]
		public Nullable<decimal> Last_Deposit
		{
			get { return _Last_Deposit; }
			set { _Last_Deposit = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<decimal> LastDeposit { get { return Last_Deposit; } set { Last_Deposit = value; } }

		[JsonIgnore]
		public Nullable<DateTime> Last_Direct_Deposit_Date
		{
			get { return _Last_Direct_Deposit_Date; }
			set { _Last_Direct_Deposit_Date = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<DateTime> LastDirectDepositDate { get { return Last_Direct_Deposit_Date; } set { Last_Direct_Deposit_Date = value; } }

		[JsonIgnore]
		public string Last_Dir_Deposit_Modifier
		{
			get { return _Last_Dir_Deposit_Modifier; }
			set
			{
				if (value != null && value.Length > 6)
				{
					throw new ArgumentOutOfRangeException("Last_Dir_Deposit_Modifier", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Last_Dir_Deposit_Modifier.Length cannot be greater than 6.");
				}
				_Last_Dir_Deposit_Modifier = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string LastDirDepositModifier { get { return Last_Dir_Deposit_Modifier; } set { Last_Dir_Deposit_Modifier = value; } }

		[JsonIgnore]
		public string Destination_Name
		{
			get { return _Destination_Name; }
			set
			{
				if (value != null && value.Length > 28)
				{
					throw new ArgumentOutOfRangeException("Destination_Name", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Destination_Name.Length cannot be greater than 28.");
				}
				_Destination_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DestinationName { get { return Destination_Name; } set { Destination_Name = value; } }

		[JsonIgnore]
		public Nullable<long> Destination_Routing_Num
		{
			get { return _Destination_Routing_Num; }
			set { _Destination_Routing_Num = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<long> DestinationRoutingNum { get { return Destination_Routing_Num; } set { Destination_Routing_Num = value; } }

		[JsonIgnore]
		public string Origin_Type
		{
			get { return _Origin_Type; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Origin_Type", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Origin_Type.Length cannot be greater than 25.");
				}
				_Origin_Type = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string OriginType { get { return Origin_Type; } set { Origin_Type = value; } }

		[JsonIgnore]
		public string Origin_Name
		{
			get { return _Origin_Name; }
			set
			{
				if (value != null && value.Length > 31)
				{
					throw new ArgumentOutOfRangeException("Origin_Name", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Origin_Name.Length cannot be greater than 31.");
				}
				_Origin_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string OriginName { get { return Origin_Name; } set { Origin_Name = value; } }

		[JsonIgnore]
		public Nullable<long> Origin_Routing_Num
		{
			get { return _Origin_Routing_Num; }
			set { _Origin_Routing_Num = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<long> OriginRoutingNum { get { return Origin_Routing_Num; } set { Origin_Routing_Num = value; } }

		[JsonIgnore]
		public Nullable<bool> Generate_Unbalanced_File
		{
			get { return _Generate_Unbalanced_File; }
			set { _Generate_Unbalanced_File = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> GenerateUnbalancedFile { get { return Generate_Unbalanced_File; } set { Generate_Unbalanced_File = value; } }

		[JsonIgnore]
		public string Dir_Dep_Transfer_Type
		{
			get { return _Dir_Dep_Transfer_Type; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Dir_Dep_Transfer_Type", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Dir_Dep_Transfer_Type.Length cannot be greater than 25.");
				}
				_Dir_Dep_Transfer_Type = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DirDepTransferType { get { return Dir_Dep_Transfer_Type; } set { Dir_Dep_Transfer_Type = value; } }

		[JsonIgnore]
		public Nullable<bool> Direct_Deposit_Net
		{
			get { return _Direct_Deposit_Net; }
			set { _Direct_Deposit_Net = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> DirectDepositNet { get { return Direct_Deposit_Net; } set { Direct_Deposit_Net = value; } }

		[JsonIgnore]
		public Nullable<bool> Direct_Deposit_Credit
		{
			get { return _Direct_Deposit_Credit; }
			set { _Direct_Deposit_Credit = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> DirectDepositCredit { get { return Direct_Deposit_Credit; } set { Direct_Deposit_Credit = value; } }

		[JsonIgnore]
		public Nullable<bool> Direct_Deposit_Debit
		{
			get { return _Direct_Deposit_Debit; }
			set { _Direct_Deposit_Debit = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> DirectDepositDebit { get { return Direct_Deposit_Debit; } set { Direct_Deposit_Debit = value; } }

		[JsonIgnore]
		public string Terminated_Employee_Warning
		{
			get { return _Terminated_Employee_Warning; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Terminated_Employee_Warning", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Terminated_Employee_Warning.Length cannot be greater than 25.");
				}
				_Terminated_Employee_Warning = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string TerminatedEmployeeWarning { get { return Terminated_Employee_Warning; } set { Terminated_Employee_Warning = value; } }

		[JsonIgnore]
		public string Direct_Deposit_Tran_type
		{
			get { return _Direct_Deposit_Tran_type; }
			set
			{
				if (value != null && value.Length > 6)
				{
					throw new ArgumentOutOfRangeException("Direct_Deposit_Tran_type", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Direct_Deposit_Tran_type.Length cannot be greater than 6.");
				}
				_Direct_Deposit_Tran_type = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DirectDepositTrantype { get { return Direct_Deposit_Tran_type; } set { Direct_Deposit_Tran_type = value; } }

		[JsonIgnore]
		public Nullable<bool> Print_ChgPostTime_Journal
		{
			get { return _Print_ChgPostTime_Journal; }
			set { _Print_ChgPostTime_Journal = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<bool> PrintChgPostTimeJournal { get { return Print_ChgPostTime_Journal; } set { Print_ChgPostTime_Journal = value; } }

		[JsonIgnore]
		public string CPT_Journal_Design
		{
			get { return _CPT_Journal_Design; }
			set
			{
				if (value != null && value.Length > 260)
				{
					throw new ArgumentOutOfRangeException("CPT_Journal_Design", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.CPT_Journal_Design.Length cannot be greater than 260.");
				}
				_CPT_Journal_Design = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CPTJournalDesign { get { return CPT_Journal_Design; } set { CPT_Journal_Design = value; } }

		[JsonIgnore]
		public string Bank_Assigned_ID
		{
			get { return _Bank_Assigned_ID; }
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Bank_Assigned_ID", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.Bank_Assigned_ID.Length cannot be greater than 15.");
				}
				_Bank_Assigned_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string BankAssignedID { get { return Bank_Assigned_ID; } set { Bank_Assigned_ID = value; } }

		[JsonIgnore]
		public string ACA_Coverage_Code
		{
			get { return _ACA_Coverage_Code; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("ACA_Coverage_Code", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.ACA_Coverage_Code.Length cannot be greater than 25.");
				}
				_ACA_Coverage_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string ACACoverageCode { get { return ACA_Coverage_Code; } set { ACA_Coverage_Code = value; } }

		[JsonIgnore]
		public Nullable<decimal> ACA_Premium_Share
		{
			get { return _ACA_Premium_Share; }
			set { _ACA_Premium_Share = value; _Modified = DateTime.UtcNow; }
		}
		public Nullable<decimal> ACAPremiumShare { get { return ACA_Premium_Share; } set { ACA_Premium_Share = value; } }

		[JsonIgnore]
		public string ACA_Safe_Harbor_Code
		{
			get { return _ACA_Safe_Harbor_Code; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("ACA_Safe_Harbor_Code", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.ACA_Safe_Harbor_Code.Length cannot be greater than 25.");
				}
				_ACA_Safe_Harbor_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string ACASafeHarborCode { get { return ACA_Safe_Harbor_Code; } set { ACA_Safe_Harbor_Code = value; } }

		[JsonIgnore]
		public string ACA_Policy_Origin_Code
		{
			get { return _ACA_Policy_Origin_Code; }
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("ACA_Policy_Origin_Code", "Sage.SUDA.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW.ACA_Policy_Origin_Code.Length cannot be greater than 25.");
				}
				_ACA_Policy_Origin_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string ACAPolicyOriginCode { get { return ACA_Policy_Origin_Code; } set { ACA_Policy_Origin_Code = value; } }

		#endregion

		#region Initialization

		public PRM_MASTER__PAYROLL_CONTROLS_VIEW() { }

		#endregion

		#region SQL Select

		public static PrimaryKeyContainer Select(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW¦S]"))
				{
					if (reader.HasRows == true)
					{
						Read(reader, result);
					}
				}
			}
			result._Dirty = false;
			return result;
		}

		public static List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> SelectList(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> result = new List<PRM_MASTER__PAYROLL_CONTROLS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW¦S]"))
				{
					if (reader.HasRows == true)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		#endregion

		#region SQL Select One By

		new public static PRM_MASTER__PAYROLL_CONTROLS_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows == true && reader.Read())
					{
						PRM_MASTER__PAYROLL_CONTROLS_VIEW item = new PRM_MASTER__PAYROLL_CONTROLS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		#endregion


		#region SQL Select WithCriteria OrderBy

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
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				bool calcRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);

				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string subCount = string.Empty;
				if (calcRowCount)
				{
					subCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW] {0};", whereTerms);
				}

				string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW] {0} {1};
EXEC [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, subCount);
				query = transaction.Connection.Database.AdjustCollation(query);

				using (Reader reader = command.ExecuteQuery(query))
				{

					if (calcRowCount)
					{
						if (reader.HasRows == true && reader.Read() == true)
						{
							orderBy.TotalRowCount = reader.GetInt64(0); // first result set contains the count from subquery
						}

						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result); //read out PRM_MASTER__PAYROLL_CONTROLS_VIEW from the second result set
						}
					}
					else
					{
						if (reader.HasRows == true)
						{
							Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> result = new List<PRM_MASTER__PAYROLL_CONTROLS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				bool calcRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);

				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string subCount = string.Empty;
				if (calcRowCount)
				{
					subCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW] {0};", whereTerms);
				}

				string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW] {0} {1};
EXEC [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, subCount);
				query = transaction.Connection.Database.AdjustCollation(query);


				using (Reader reader = command.ExecuteQuery(query))
				{
					if (calcRowCount)
					{
						if (reader.HasRows == true && reader.Read() == true)
						{
							orderBy.TotalRowCount = reader.GetInt64(0); // first result set contains the count from subquery
						}
						
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result); //read out PRM_MASTER__PAYROLL_CONTROLS_VIEW from the second result set
						}
					}
					else
					{
						if (reader.HasRows == true)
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

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		#endregion
		#region SQL GridSearch

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex regEx = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
			List<String> words = regEx.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			WhereTerms criteriaTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms wordTerms = new WhereTerms(DyadicOperator.And);
				foreach (string word in words.Where(x => !string.IsNullOrEmpty(x)))
				{
					wordTerms.Add(column, ComparisonOperator.Contains, word);
				}

				criteriaTerms.Add(wordTerms);
			}

			WhereTerms searchTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				searchTerms.Add(whereTerms);
			}

			if (searchColumns.Count > 0 && words.Any(x => !string.IsNullOrEmpty(x)))
			{
				searchTerms.Add(criteriaTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchTerms, orderBy);
		}

		#endregion
		#region SQL SelectCount

		public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (Int64)command.ExecuteScalar(query);
			}
		}

		#endregion
		#region SQL RowExists

		public static Boolean RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PRM_MASTER__PAYROLL_CONTROLS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (Boolean)command.ExecuteScalar(query);
			}
		}

		#endregion

		#region Linq

		public String[] SQLColumnNamesList { get { return SQLColumnNames; } }

		#region Utility

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "CurrentMonth") { return "Current_Month"; }
			if (mobilePropertyName == "CurrentYear") { return "Current_Year"; }
			if (mobilePropertyName == "AccountingDate") { return "Accounting_Date"; }
			if (mobilePropertyName == "RetainVoids") { return "Retain_Voids"; }
			if (mobilePropertyName == "RetainDists") { return "Retain_Dists"; }
			if (mobilePropertyName == "TimeJournalDesign") { return "Time_Journal_Design"; }
			if (mobilePropertyName == "CheckJournalDesign") { return "Check_Journal_Design"; }
			if (mobilePropertyName == "EQDetailJournal") { return "EQ_Detail_Journal"; }
			if (mobilePropertyName == "BurdenByClass") { return "Burden_By_Class"; }
			if (mobilePropertyName == "BurdenByWC") { return "Burden_By_WC"; }
			if (mobilePropertyName == "BurdenByDept") { return "Burden_By_Dept"; }
			if (mobilePropertyName == "BurdenNotUsed") { return "Burden_Not_Used"; }
			if (mobilePropertyName == "AutoPaysByJob") { return "Auto_Pays_By_Job"; }
			if (mobilePropertyName == "AutoPaysByDept") { return "Auto_Pays_By_Dept"; }
			if (mobilePropertyName == "AutoPaysByWC") { return "Auto_Pays_By_WC"; }
			if (mobilePropertyName == "NotUsed") { return "Not_Used"; }
			if (mobilePropertyName == "AutoPaysByWorkPlace") { return "Auto_Pays_By_Work_Place"; }
			if (mobilePropertyName == "AutoPaysByDate") { return "Auto_Pays_By_Date"; }
			if (mobilePropertyName == "AutoPaysByShift") { return "Auto_Pays_By_Shift"; }
			if (mobilePropertyName == "LastBatch") { return "Last_Batch"; }
			if (mobilePropertyName == "LastDeposit") { return "Last_Deposit"; }
			if (mobilePropertyName == "LastDirectDepositDate") { return "Last_Direct_Deposit_Date"; }
			if (mobilePropertyName == "LastDirDepositModifier") { return "Last_Dir_Deposit_Modifier"; }
			if (mobilePropertyName == "DestinationName") { return "Destination_Name"; }
			if (mobilePropertyName == "DestinationRoutingNum") { return "Destination_Routing_Num"; }
			if (mobilePropertyName == "OriginType") { return "Origin_Type"; }
			if (mobilePropertyName == "OriginName") { return "Origin_Name"; }
			if (mobilePropertyName == "OriginRoutingNum") { return "Origin_Routing_Num"; }
			if (mobilePropertyName == "GenerateUnbalancedFile") { return "Generate_Unbalanced_File"; }
			if (mobilePropertyName == "DirDepTransferType") { return "Dir_Dep_Transfer_Type"; }
			if (mobilePropertyName == "DirectDepositNet") { return "Direct_Deposit_Net"; }
			if (mobilePropertyName == "DirectDepositCredit") { return "Direct_Deposit_Credit"; }
			if (mobilePropertyName == "DirectDepositDebit") { return "Direct_Deposit_Debit"; }
			if (mobilePropertyName == "TerminatedEmployeeWarning") { return "Terminated_Employee_Warning"; }
			if (mobilePropertyName == "DirectDepositTrantype") { return "Direct_Deposit_Tran_type"; }
			if (mobilePropertyName == "PrintChgPostTimeJournal") { return "Print_ChgPostTime_Journal"; }
			if (mobilePropertyName == "CPTJournalDesign") { return "CPT_Journal_Design"; }
			if (mobilePropertyName == "BankAssignedID") { return "Bank_Assigned_ID"; }
			if (mobilePropertyName == "ACACoverageCode") { return "ACA_Coverage_Code"; }
			if (mobilePropertyName == "ACAPremiumShare") { return "ACA_Premium_Share"; }
			if (mobilePropertyName == "ACASafeHarborCode") { return "ACA_Safe_Harbor_Code"; }
			if (mobilePropertyName == "ACAPolicyOriginCode") { return "ACA_Policy_Origin_Code"; }

			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		#endregion
		#region SQL Read

		public static new void Read(Reader reader, PRM_MASTER__PAYROLL_CONTROLS_VIEW item, ref Int32 columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);

			if (!reader.IsDBNull(columnIndex)) { item.Current_Month = reader.GetString(columnIndex); } else { item.Current_Month = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Current_Year = reader.GetDateTime(columnIndex); } else { item.Current_Year = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Accounting_Date = reader.GetString(columnIndex); } else { item.Accounting_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Retain_Voids = reader.GetBoolean(columnIndex); } else { item.Retain_Voids = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Retain_Dists = reader.GetBoolean(columnIndex); } else { item.Retain_Dists = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Time_Journal_Design = reader.GetString(columnIndex); } else { item.Time_Journal_Design = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Check_Journal_Design = reader.GetString(columnIndex); } else { item.Check_Journal_Design = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.EQ_Detail_Journal = reader.GetString(columnIndex); } else { item.EQ_Detail_Journal = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Burden_By_Class = reader.GetBoolean(columnIndex); } else { item.Burden_By_Class = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Burden_By_WC = reader.GetBoolean(columnIndex); } else { item.Burden_By_WC = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Burden_By_Dept = reader.GetBoolean(columnIndex); } else { item.Burden_By_Dept = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Burden_Not_Used = reader.GetBoolean(columnIndex); } else { item.Burden_Not_Used = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Pays_By_Job = reader.GetBoolean(columnIndex); } else { item.Auto_Pays_By_Job = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Pays_By_Dept = reader.GetBoolean(columnIndex); } else { item.Auto_Pays_By_Dept = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Pays_By_WC = reader.GetBoolean(columnIndex); } else { item.Auto_Pays_By_WC = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Not_Used = reader.GetBoolean(columnIndex); } else { item.Not_Used = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Pays_By_Work_Place = reader.GetBoolean(columnIndex); } else { item.Auto_Pays_By_Work_Place = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Pays_By_Date = reader.GetBoolean(columnIndex); } else { item.Auto_Pays_By_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Auto_Pays_By_Shift = reader.GetBoolean(columnIndex); } else { item.Auto_Pays_By_Shift = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Batch = reader.GetString(columnIndex); } else { item.Last_Batch = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Deposit = reader.GetDecimal(columnIndex); } else { item.Last_Deposit = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Direct_Deposit_Date = reader.GetDateTime(columnIndex); } else { item.Last_Direct_Deposit_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Last_Dir_Deposit_Modifier = reader.GetString(columnIndex); } else { item.Last_Dir_Deposit_Modifier = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Destination_Name = reader.GetString(columnIndex); } else { item.Destination_Name = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Destination_Routing_Num = reader.GetInt64(columnIndex); } else { item.Destination_Routing_Num = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Origin_Type = reader.GetString(columnIndex); } else { item.Origin_Type = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Origin_Name = reader.GetString(columnIndex); } else { item.Origin_Name = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Origin_Routing_Num = reader.GetInt64(columnIndex); } else { item.Origin_Routing_Num = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Generate_Unbalanced_File = reader.GetBoolean(columnIndex); } else { item.Generate_Unbalanced_File = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Dir_Dep_Transfer_Type = reader.GetString(columnIndex); } else { item.Dir_Dep_Transfer_Type = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Direct_Deposit_Net = reader.GetBoolean(columnIndex); } else { item.Direct_Deposit_Net = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Direct_Deposit_Credit = reader.GetBoolean(columnIndex); } else { item.Direct_Deposit_Credit = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Direct_Deposit_Debit = reader.GetBoolean(columnIndex); } else { item.Direct_Deposit_Debit = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Terminated_Employee_Warning = reader.GetString(columnIndex); } else { item.Terminated_Employee_Warning = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Direct_Deposit_Tran_type = reader.GetString(columnIndex); } else { item.Direct_Deposit_Tran_type = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Print_ChgPostTime_Journal = reader.GetBoolean(columnIndex); } else { item.Print_ChgPostTime_Journal = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.CPT_Journal_Design = reader.GetString(columnIndex); } else { item.CPT_Journal_Design = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Bank_Assigned_ID = reader.GetString(columnIndex); } else { item.Bank_Assigned_ID = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.ACA_Coverage_Code = reader.GetString(columnIndex); } else { item.ACA_Coverage_Code = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.ACA_Premium_Share = reader.GetDecimal(columnIndex); } else { item.ACA_Premium_Share = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.ACA_Safe_Harbor_Code = reader.GetString(columnIndex); } else { item.ACA_Safe_Harbor_Code = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.ACA_Policy_Origin_Code = reader.GetString(columnIndex); } else { item.ACA_Policy_Origin_Code = null; }; columnIndex++;

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static new void Read(Reader reader, PRM_MASTER__PAYROLL_CONTROLS_VIEW item)
		{
			Int32 columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				Int32 columnIndex = 0;
				PRM_MASTER__PAYROLL_CONTROLS_VIEW item = new PRM_MASTER__PAYROLL_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Reader reader, List<PRM_MASTER__PAYROLL_CONTROLS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				Int32 columnIndex = 0;
				PRM_MASTER__PAYROLL_CONTROLS_VIEW item = new PRM_MASTER__PAYROLL_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		#endregion

		#region SQL Cast

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					default : result.Add(value); break;
				}
			}
			return result.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);

			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id : result.Add(Guid.Parse(value.ToString())); break;
					case SQLColumns.Current_Month : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Current_Year : result.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Accounting_Date : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Retain_Voids : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Retain_Dists : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Time_Journal_Design : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Check_Journal_Design : result.Add(Convert.ToString(value)); break;
					case SQLColumns.EQ_Detail_Journal : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Burden_By_Class : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Burden_By_WC : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Burden_By_Dept : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Burden_Not_Used : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Pays_By_Job : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Pays_By_Dept : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Pays_By_WC : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Not_Used : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Pays_By_Work_Place : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Pays_By_Date : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Auto_Pays_By_Shift : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Last_Batch : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Last_Deposit : result.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Last_Direct_Deposit_Date : result.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Last_Dir_Deposit_Modifier : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Destination_Name : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Destination_Routing_Num : result.Add(Convert.ToInt64(value)); break;
					case SQLColumns.Origin_Type : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Origin_Name : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Origin_Routing_Num : result.Add(Convert.ToInt64(value)); break;
					case SQLColumns.Generate_Unbalanced_File : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Dir_Dep_Transfer_Type : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Direct_Deposit_Net : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Direct_Deposit_Credit : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Direct_Deposit_Debit : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Terminated_Employee_Warning : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Direct_Deposit_Tran_type : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Print_ChgPostTime_Journal : result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.CPT_Journal_Design : result.Add(Convert.ToString(value)); break;
					case SQLColumns.Bank_Assigned_ID : result.Add(Convert.ToString(value)); break;
					case SQLColumns.ACA_Coverage_Code : result.Add(Convert.ToString(value)); break;
					case SQLColumns.ACA_Premium_Share : result.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.ACA_Safe_Harbor_Code : result.Add(Convert.ToString(value)); break;
					case SQLColumns.ACA_Policy_Origin_Code : result.Add(Convert.ToString(value)); break;
					default : result.Add(value); break;
				}
			}
			return result.ToArray();
		}

		#endregion

		#endregion
	}

	#endregion
}

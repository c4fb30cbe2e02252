namespace Sage.GeneratedORM.Common
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Sage.SQL;
	using S = Sage.SQL;

    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class Report : Sage.SQL.GuidRecord
	{
		public enum IndexedSQLColumns
		{
			_Id,
			Name,
			Description,
			Instructions,
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Name,
			Description,
			Instructions,
			TimesAccessed,
		}

		private readonly Sage.SQL.Common.Attachment.PrimaryKeyContainer _OwnedAttachment = new Sage.SQL.Common.Attachment.PrimaryKeyContainer();
		private readonly GeneratedORM.Common.ReportGroup.PrimaryKeyContainer _ReportGroup = new GeneratedORM.Common.ReportGroup.PrimaryKeyContainer();
		private readonly Sage.SQL.Common.Tag.PrimaryKeyContainer _Tag = new Sage.SQL.Common.Tag.PrimaryKeyContainer();
		private readonly Sage.SQL.Security.User.PrimaryKeyContainer _Favorite = new Sage.SQL.Security.User.PrimaryKeyContainer();
		private readonly Sage.SQL.Security.Task.PrimaryKeyContainer _Task = new Sage.SQL.Security.Task.PrimaryKeyContainer();

		private string _Name;
		private string _Description;
		private string _Instructions;
		private int _TimesAccessed;

		public new class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other)
				: base(other)
			{
			}

			public PrimaryKey(Report item)
				: base(item)
			{
			}

			public PrimaryKey(Guid id)
				: base(id)
			{
			}

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(Report item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public new class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, Report>
		{
			private bool _dirty = false;
			private List<Report> _deleted = new List<Report>();

			public List<Report> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount { get; set; }

			public new bool _Dirty
			{
				get
				{
					foreach (var i in this.Values)
					{
						if (i._Dirty) return true;
					}
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (var i in this.Values)
				{
					transaction.EnrollRecord(i);
				}
			}

			public new void Add(PrimaryKey key, Report item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(Report item)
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

			public void Upsert(Transaction transaction, params SubTable[] subTables)
			{
				foreach (var delete in _deleted)
				{
					Report.Delete(transaction, delete);
				}
				_deleted.Clear();
				foreach (var item in this.Values)
				{
					Report.Upsert(transaction, item, subTables);
				}
			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<Report> list = new List<Report>();

			public EnhancedList()
			{
			}

			public EnhancedList(Int32 capacity)
			{
				this.list.Capacity = capacity;
			}

			public EnhancedList(List<Report> other)
			{
				this.list = other;
			}

			public void Add(Report item)
			{
				list.Add(item);
			}

			public void AddRange(System.Collections.Generic.IEnumerable<Report> items)
			{
				list.AddRange(items);
			}

			public Int32 BinarySearch(Report item)
			{
				return list.BinarySearch(item);
			}

			public Int32 BinarySearch(Report item, IComparer<Report> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public Int32 BinarySearch(Int32 index, Int32 count, Report item, IComparer<Report> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public Int32 Capacity
			{
				get { return this.list.Capacity; }
				set { this.list.Capacity = value; }
			}

			public void Clear()
			{
				list.Clear();
			}

			public Boolean Contains(Report item)
			{
				return this.list.Contains(item);
			}

			public void CopyTo(Report[] array)
			{
				this.list.CopyTo(array);
			}

			public void CopyTo(Report[] array, Int32 arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(Int32 index, Report[] array, Int32 arrayIndex, Int32 count)
			{
				this.list.CopyTo(index, array, arrayIndex, count);
			}

			public Int32 Count
			{
				get { return list.Count; }
			}

			public Boolean Exists(Predicate<Report> match)
			{
				return this.list.Exists(match);
			}

			public Report Find(Predicate<Report> match)
			{
				return this.list.Find(match);
			}

			public List<Report> FindAll(Predicate<Report> match)
			{
				return this.list.FindAll(match);
			}

			public Int32 FindIndex(Predicate<Report> match)
			{
				return this.list.FindIndex(match);
			}

			public Int32 FindIndex(Int32 startIndex, Predicate<Report> match)
			{
				return this.list.FindIndex(startIndex, match);
			}

			public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<Report> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}

			public Report FindLast(Predicate<Report> match)
			{
				return this.list.FindLast(match);
			}

			public Int32 FindLastIndex(Predicate<Report> match)
			{
				return this.list.FindLastIndex(match);
			}

			public Int32 FindLastIndex(Int32 startIndex, Predicate<Report> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}

			public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<Report> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<Report> action)
			{
				this.list.ForEach(action);
			}

			public List<Report>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}

			public List<Report> GetRange(Int32 index, Int32 count)
			{
				return this.list.GetRange(index, count);
			}

			public Int32 IndexOf(Report item)
			{
				return this.list.IndexOf(item);
			}

			public Int32 IndexOf(Report item, Int32 index)
			{
				return this.list.IndexOf(item, index);
			}

			public Int32 IndexOf(Report item, Int32 index, Int32 count)
			{
				return this.list.IndexOf(item, index, count);
			}

			public void Insert(Int32 index, Report item)
			{
				this.list.Insert(index, item);
			}

			public void InsertRange(Int32 index, IEnumerable<Report> collection)
			{
				this.list.InsertRange(index, collection);
			}

			public Int32 LastIndexOf(Report item)
			{
				return this.list.LastIndexOf(item);
			}

			public Int32 LastIndexOf(Report item, Int32 index)
			{
				return this.list.LastIndexOf(item, index);
			}

			public Int32 LastIndexOf(Report item, Int32 index, Int32 count)
			{
				return this.list.LastIndexOf(item, index, count);
			}

			public Boolean Remove(Report item)
			{
				return this.list.Remove(item);
			}

			public Int32 RemoveAll(Predicate<Report> match)
			{
				return this.list.RemoveAll(match);
			}

			public void RemoveAt(Int32 index)
			{
				this.list.RemoveAt(index);
			}

			public void RemoveRange(Int32 index, Int32 count)
			{
				this.list.RemoveRange(index, count);
			}

			public void Reverse()
			{
				this.list.Reverse();
			}

			public void Reverse(Int32 index, Int32 count)
			{
				this.list.Reverse(index, count);
			}

			public void Sort()
			{
				this.list.Sort();
			}

			public void Sort(Comparison<Report> comparison)
			{
				this.list.Sort(comparison);
			}

			public void Sort(IComparer<Report> comparer)
			{
				this.list.Sort(comparer);
			}

			public void Sort(Int32 index, Int32 count, IComparer<Report> comparer)
			{
				this.list.Sort(index, count, comparer);
			}

			public Report[] ToArray()
			{
				return this.list.ToArray();
			}

			public void TrimExcess()
			{
				this.list.TrimExcess();
			}

			public Boolean TrueForAll(Predicate<Report> match)
			{
				return this.list.TrueForAll(match);
			}

			public static implicit operator List<Report>(EnhancedList eList)
			{
				return eList.list;
			}

			public Int64 TotalRowCount { get; set; }
		}

		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Name", "Description", "Instructions", "TimesAccessed", "OwnedAttachment", "ReportGroup", "Tag", "Favorite", "Task" };

		public class ColumnInformation
		{
			public static readonly S.Column _Id = new S.Column("_Id", S.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly S.Column _RowVersion = new S.Column("_RowVersion", S.Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly S.Column Name = new S.Column("Name", S.Datatype.NVarchar, false, 1, 100, null, null, null, null);
			public static readonly S.Column Description = new S.Column("Description", S.Datatype.NVarchar, true, 0, 2000, null, null, null, null);
			public static readonly S.Column Instructions = new S.Column("Instructions", S.Datatype.NVarchar, true, 0, 4000, null, null, null, null);
			public static readonly S.Column TimesAccessed = new S.Column("TimesAccessed", S.Datatype.Int, false, null, null, null, null, null, null);

			public static S.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return ColumnInformation.GetFromEnum((Report.SQLColumns)Enum.Parse(typeof(Report.SQLColumns), columnName, ignoreCase));
			}

			public static S.Column GetFromEnum(Report.SQLColumns column)
			{
				switch (column)
				{
					case Report.SQLColumns._Id:
						return ColumnInformation._Id;
					case Report.SQLColumns._RowVersion:
						return ColumnInformation._RowVersion;
					case Report.SQLColumns.Name:
						return ColumnInformation.Name;
					case Report.SQLColumns.Description:
						return ColumnInformation.Description;
					case Report.SQLColumns.Instructions:
						return ColumnInformation.Instructions;
					case Report.SQLColumns.TimesAccessed:
						return ColumnInformation.TimesAccessed;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static S.Column GetFromIndexedEnum(Report.IndexedSQLColumns column)
			{
				switch (column)
				{
					case Report.IndexedSQLColumns._Id:
						return ColumnInformation._Id;
					case Report.IndexedSQLColumns.Name:
						return ColumnInformation.Name;
					case Report.IndexedSQLColumns.Description:
						return ColumnInformation.Description;
					case Report.IndexedSQLColumns.Instructions:
						return ColumnInformation.Instructions;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		public class WhereTerm : S.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(Report.IndexedSQLColumns), column).ToString(), op, CastColumn((Report.IndexedSQLColumns)Enum.Parse(typeof(Report.IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(Report.IndexedSQLColumns), column).ToString(), op, CastColumn((Report.IndexedSQLColumns)Enum.Parse(typeof(Report.IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(Report.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, CastColumn(column, values))
			{
			}

			public WhereTerm(S.Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms()
			{
			}

			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				this.Add((Report.IndexedSQLColumns)Enum.Parse(typeof(Report.IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				this.Add((Report.IndexedSQLColumns)Enum.Parse(typeof(Report.IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((Report.IndexedSQLColumns)Enum.Parse(typeof(Report.IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((Report.IndexedSQLColumns)Enum.Parse(typeof(Report.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(Report.IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, false, values);
			}

			public void Add(Report.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}

			public void Add(Report.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(Report.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var not = new WhereTerm(Report.ColumnInformation.GetFromIndexedEnum(column), op, values);
				not.CaseSensitive = caseSensitive;
				base.Add(not);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params Report.IndexedSQLColumns[] columns)
			{
				var innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in Enum.GetValues(typeof(Report.IndexedSQLColumns)))
				{
					innerTerms.Add((Report.IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(innerTerms);
			}

			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0) return string.Empty;
				return string.Format("WHERE (({0}))", this.CreateClause());
			}

			public string CreateClause()
			{
				var expressions = new List<string>();
				foreach (var term in this)
				{
					expressions.Add(term.ToString());
				}
				foreach (var term in this.innerTerms)
				{
					expressions.Add(term.CreateClause());
				}

				return string.Format("(({0}))", string.Join<string>(string.Format(") {0} (", this.dyadic), expressions));
			}

			public void BindParameters(Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}
				foreach (var term in this.innerTerms)
				{
					term.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (var w in this)
				{
					if (w.NeedsDateNowDeclaration()) return true;
				}
				foreach (var inner in this.innerTerms)
				{
					if (inner.NeedsDateNow()) return true;
				}
				return false;
			}
		}

		public class OrderByTerm : S.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(Report.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(Report.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, S.OrderByDirection direction)
				: base(Enum.Parse(typeof(Report.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(Report.SQLColumns column, S.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = Int32.MaxValue;
				this.TotalRowCount = 0;
			}

			public OrderByTerms(Int32 skip, Int32 take)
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

			public void Add(Report.SQLColumns column, string direction = "ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, S.OrderByDirection direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(Report.SQLColumns column, S.OrderByDirection direction)
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0) return string.Empty;
				string result;
				result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

				if (this.Skip != 0 || this.Take != Int32.MaxValue)
				{
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				return result;
			}
		}

		public class SubTable : Table
		{
			public SubTable(string name)
				: base(name)
			{
			}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		public string Name
		{
			get { return _Name; }
			set
			{
				if (value == null) throw new System.ArgumentNullException("Name", "Sage.GeneratedORM.Common.Report.Name cannot be null.");
				if (value.Length < 1) throw new System.ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Common.Report.Name.Length cannot be less than 1.");
				if (value.Length > 100) throw new System.ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Common.Report.Name.Length cannot be greater than 100.");
				_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Description
		{
			get { return _Description; }
			set
			{
				if (value != null)
				{
					if (value.Length > 2000) throw new System.ArgumentOutOfRangeException("Description", "Sage.GeneratedORM.Common.Report.Description.Length cannot be greater than 2000.");
				}
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Instructions
		{
			get { return _Instructions; }
			set
			{
				if (value != null)
				{
					if (value.Length > 4000) throw new System.ArgumentOutOfRangeException("Instructions", "Sage.GeneratedORM.Common.Report.Instructions.Length cannot be greater than 4000.");
				}
				_Instructions = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public int TimesAccessed
		{
			get { return _TimesAccessed; }
			set
			{
				_TimesAccessed = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public Sage.SQL.Common.Attachment.PrimaryKeyContainer OwnedAttachment { get { return this._OwnedAttachment; } }
		public GeneratedORM.Common.ReportGroup.PrimaryKeyContainer ReportGroup { get { return this._ReportGroup; } }
		public Sage.SQL.Common.Tag.PrimaryKeyContainer Tag { get { return this._Tag; } }
		public Sage.SQL.Security.User.PrimaryKeyContainer Favorite { get { return this._Favorite; } }
		public Sage.SQL.Security.Task.PrimaryKeyContainer Task { get { return this._Task; } }

		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}

		#region Select methods

		public static PrimaryKeyContainer Select(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue, Boolean deepSelect = false, params SubTable[] subTables)
		{
			if (deepSelect == false)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦S]"))
				{
					if (reader.HasRows) Report.Read(reader, result, subTables);
				}
			}
			result._Dirty = false;
			return result;
		}

		public static List<Report> SelectList(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue, Boolean deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			var result = new List<Report>();
			using (var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦S]"))
				{
					if (reader.HasRows) Report.Read(reader, result, subTables);
				}
			}
			return result;
		}

		public static Report SelectOne_By_Id(Transaction transaction, System.Guid id, Boolean deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			using (var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new Report();
						Report.Read(reader, result, subTables);
						return result;
					}
				}
			}
			return null;
		}

		public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, Int32 skip = 0, Int32 take = Int32.MaxValue, Boolean deepSelect = false, params SubTable[] subTables)
		{
			var result = new PrimaryKeyContainer();
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦B¦Description]"))
				{
					if (reader.HasRows) Report.Read(reader, result, subTables);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Instructions(Transaction transaction, string Instructions, Int32 skip = 0, Int32 take = Int32.MaxValue, Boolean deepSelect = false, params SubTable[] subTables)
		{
			var result = new PrimaryKeyContainer();
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Instructions", Instructions);
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦B¦Instructions]"))
				{
					if (reader.HasRows) Report.Read(reader, result, subTables);
				}
			}
			return result;
		}

		public static Report SelectOne_By_Name(Transaction transaction, string Name, Boolean deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Name", Name);
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦B¦Name]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new Report();
						Report.Read(reader, result, subTables);
						return result;
					}
				}
			}
			return null;
		}

		public static List<Report> SelectList_By_Description(Transaction transaction, string Description, Int32 skip = 0, Int32 take = Int32.MaxValue, Boolean deepSelect = false, params SubTable[] subTables)
		{
			var result = new List<Report>();
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦B¦Description]"))
				{
					if (reader.HasRows) Report.Read(reader, result, subTables);
				}
			}
			return result;
		}

		public static List<Report> SelectList_By_Instructions(Transaction transaction, string Instructions, Int32 skip = 0, Int32 take = Int32.MaxValue, Boolean deepSelect = false, params SubTable[] subTables)
		{
			var result = new List<Report>();
			if (!deepSelect)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Instructions", Instructions);
				Table.BindTables(command, subTables);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦B¦Instructions]"))
				{
					if (reader.HasRows) Report.Read(reader, result, subTables);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
		{
			if (deepSelect == false)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);

				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool shouldGetTotalCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
							  "DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string selectCount = string.Empty;
				if (shouldGetTotalCount)
				{
					selectCount = String.Format("SELECT COUNT_BIG(*) FROM [Common].[Report] {0};", whereTerms);
				}

				string query =
					String.Format(
@"{2}
{3}
DECLARE @_Ids [Common].[Report.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Report] {0} {1};
EXEC [Common].[Report¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, selectCount);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (var reader = command.ExecuteQuery(query))
				{
					if (shouldGetTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Report.Read(reader, result, subTables);
						}
					}
					else
					{
						// do the read anyway
						if (reader.HasRows) Report.Read(reader, result, subTables);
						// and then do the TotalRowCount business on the client side instead
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static List<Report> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
		{
			if (deepSelect == false)
			{
				subTables = new SubTable[] { (SubTable)"" };
			}
			var result = new List<Report>();
			using (var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);

				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool shouldGetTotalCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
							  "DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string selectCount = string.Empty;
				if (shouldGetTotalCount)
				{
					selectCount = String.Format("SELECT COUNT_BIG(*) FROM [Common].[Report] {0};", whereTerms);
				}

				string query =
					String.Format(
@"{2}
{3}
DECLARE @_Ids [Common].[Report.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Report] {0} {1};
EXEC [Common].[Report¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, selectCount);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (var reader = command.ExecuteQuery(query))
				{
					if (shouldGetTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Report.Read(reader, result, subTables);
						}
					}
					else
					{
						// do the read anyway
						if (reader.HasRows) Report.Read(reader, result, subTables);
						// and then do the TotalRowCount business on the client side instead
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			return new EnhancedList(Report.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params SubTable[] subTables)
		{
			Regex whitespacesAndQuotedText = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			List<string> words = whitespacesAndQuotedText.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			// Anything matched at least once will be included
			var wordsWhere = new WhereTerms(DyadicOperator.Or);
			foreach (var searchColumn in searchColumns)
			{
				var wordWhere = new WhereTerms(DyadicOperator.And);
				foreach (var word in words.Where(x => !string.IsNullOrEmpty(x)))
				{
					wordWhere.Add(searchColumn, ComparisonOperator.Contains, word);
				}
				wordsWhere.Add(wordWhere);
			}

			var grandWhere = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0) grandWhere.Add(whereTerms);
			if (searchColumns.Count > 0 && words.Any(x => !string.IsNullOrEmpty(x))) grandWhere.Add(wordsWhere);
			return Report.SelectEnhancedList_WithCriteriaOrderBy(transaction, grandWhere, orderBy, deepSelect, subTables);
		}

		public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string query = String.Format("SELECT COUNT_BIG(*) FROM [Common].[Report] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
							"DECLARE @NowDate DATE = CAST(@Now AS DATE);" + Environment.NewLine + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (Int64)command.ExecuteScalar(query);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string query = String.Format("IF (EXISTS(SELECT * FROM [Common].[Report] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool)command.ExecuteScalar(query);
			}
		}
		#endregion

		#region Upsert methods

		public static void Upsert(Transaction transaction, Report item)
		{
			Upsert(transaction, item, null);
		}

		public static void Upsert(Transaction transaction, Report item, params SubTable[] subTables)
		{
			if (item._Dirty)
			{
				using (var command = transaction.CreateCommand())
				{
					Report.BindParametersForUpsert(command, item);
					using (var reader = command.ExecuteStoredProcedure("[Common].[Report¦P]"))
					{
						if (reader.HasRows && reader.Read())
						{
							int columnIndex = 0;
							Report.Read(reader, item, ref columnIndex);
						}
					}
				}
			}
			if (item.OwnedAttachment._Dirty && Table.Contains("Common.Report.OwnedAttachment", subTables))
			{
				Sage.SQL.Common.Attachment.Upsert(transaction, item.OwnedAttachment);
				using (var command = transaction.CreateCommand())
				{
					foreach (var element in item.OwnedAttachment.Values)
					{
						command.SetParameter("Report_Id", item._Id);
						command.SetParameter("Attachment_Id", element._Id);
						command.ExecuteStoredProcedure("[Common].[Report↔OwnedAttachment¦P]").Dispose();
					}
				}
			}
			if (Table.Contains("Common.Report.ReportGroup", subTables))
			{
				GeneratedORM.Common.ReportGroup.Upsert(transaction, item.ReportGroup);
				using (var command = transaction.CreateCommand())
				{
					foreach (var element in item.ReportGroup.Values)
					{
						command.SetParameter("Report_Id", item._Id);
						command.SetParameter("ReportGroup_Id", element._Id);
						command.ExecuteStoredProcedure("[Common].[Report↔ReportGroup¦P]").Dispose();
					}
				}
			}
			if (Table.Contains("Common.Report.Tag", subTables))
			{
				Sage.SQL.Common.Tag.Upsert(transaction, item.Tag);
				using (var command = transaction.CreateCommand())
				{
					foreach (var element in item.Tag.Values)
					{
						command.SetParameter("Report_Id", item._Id);
						command.SetParameter("Tag_Id", element._Id);
						command.ExecuteStoredProcedure("[Common].[Report↔Tag¦P]").Dispose();
					}
				}
			}
			if (Table.Contains("Common.Report.Favorite", subTables))
			{
				Sage.SQL.Security.User.Upsert(transaction, item.Favorite);
				using (var command = transaction.CreateCommand())
				{
					foreach (var element in item.Favorite.Values)
					{
						command.SetParameter("Report_Id", item._Id);
						command.SetParameter("User_Id", element._Id);
						command.ExecuteStoredProcedure("[Common].[Report↔Favorite¦P]").Dispose();
					}
				}
			}
			if (item.Task._Dirty && Table.Contains("Common.Report.Task", subTables))
			{
				Sage.SQL.Security.Task.Upsert(transaction, item.Task);
				using (var command = transaction.CreateCommand())
				{
					foreach (var element in item.Task.Values)
					{
						command.SetParameter("Report_Id", item._Id);
						command.SetParameter("Task_Id", element._Id);
						command.ExecuteStoredProcedure("[Common].[Report↔Task¦P]").Dispose();
					}
				}
			}
		}

		public static void Upsert(Transaction transaction, Report.PrimaryKeyContainer items, params SubTable[] subTables)
		{
			items.Upsert(transaction, subTables);
			items._Dirty = false;
		}

		public static void Upsert(Transaction transaction, List<Report> items, params SubTable[] subTables)
		{
			foreach (var item in items)
			{
				Upsert(transaction, item, subTables);
			}
		}
		#endregion

		#region Delete methods
		public static void Delete(Transaction transaction, Report item)
		{
			using (var command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, item);
				command.ExecuteStoredProcedure("[Common].[Report¦D]").Dispose();
			}
		}

		public static void Delete(Transaction transaction, PrimaryKeyContainer items)
		{
			using (var command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, items);
				command.ExecuteStoredProcedure("[Common].[Report¦X]").Dispose();
			}
		}

		public static void Delete(Transaction transaction, List<Report> items)
		{
			foreach (var item in items)
			{
				Delete(transaction, item);
			}
		}

		#endregion

		#region Private Methods

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Common.Report¦UnitTest", "MI > Reports", "MI > Report Manager" };

		private static void BindParametersForUpsert(Sage.SQL.Command command, Report item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
			command.SetParameter("@Name", item.Name);
			if (item.Description == null)
			{
				command.SetParameter("@Description", DBNull.Value);
			}
			else
			{
				command.SetParameter("@Description", item.Description);
			}
			if (item.Instructions == null)
			{
				command.SetParameter("@Instructions", DBNull.Value);
			}
			else
			{
				command.SetParameter("@Instructions", item.Instructions);
			}
			command.SetParameter("@TimesAccessed", item.TimesAccessed);
			command.Transaction.EnrollRecord(item);
		}
		private static void BindParametersForDelete(Sage.SQL.Command command, Report item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
		}

		private static void BindParametersForDelete(Sage.SQL.Command command, PrimaryKeyContainer items)
		{
			using (var table = new DataTable("[Common].[Report¦X]"))
			{
				table.Columns.Add("_Id", typeof(System.Guid));
				table.Columns.Add("_RowVersion", typeof(byte[]));

				foreach (var item in items.Values)
				{
					table.Rows.Add(item._Id, item._RowVersion);
				}

				command.SetParameter("items", table);
			}
		}

		public static void Read(Sage.SQL.Reader reader, Report item, ref Int32 columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Name = reader.GetString(columnIndex++);
			if (reader.IsDBNull(columnIndex))
			{
				item.Description = null;
			}
			else
			{
				item.Description = reader.GetString(columnIndex);
			}
			++columnIndex;
			if (reader.IsDBNull(columnIndex))
			{
				item.Instructions = null;
			}
			else
			{
				item.Instructions = reader.GetString(columnIndex);
			}
			++columnIndex;
			item.TimesAccessed = reader.GetInt32(columnIndex++);
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, Report item, params Table[] subTables)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
			if (Table.Contains("Common.Report.OwnedAttachment", subTables))
			{
				reader.NextResult();
				if (reader.NextResult() && reader.HasRows) Sage.SQL.Common.Attachment.Read(reader, item.OwnedAttachment, subTables);
			}
			if (Table.Contains("Common.Report.ReportGroup", subTables))
			{
				reader.NextResult();
				if (reader.NextResult() && reader.HasRows) GeneratedORM.Common.ReportGroup.Read(reader, item.ReportGroup);
			}
			if (Table.Contains("Common.Report.Tag", subTables))
			{
				reader.NextResult();
				if (reader.NextResult() && reader.HasRows) Sage.SQL.Common.Tag.Read(reader, item.Tag);
			}
			if (Table.Contains("Common.Report.Favorite", subTables))
			{
				reader.NextResult();
				if (reader.NextResult() && reader.HasRows) Sage.SQL.Security.User.Read(reader, item.Favorite, subTables);
			}
			if (Table.Contains("Common.Report.Task", subTables))
			{
				reader.NextResult();
				if (reader.NextResult() && reader.HasRows) Sage.SQL.Security.Task.Read(reader, item.Task, subTables);
			}
		}

		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result, params Table[] subTables)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new Report();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
			ReadSubTables(reader, result, subTables);
		}

		public static void Read(Sage.SQL.Reader reader, List<Report> orderedResult, params Table[] subTables)
		{
			var items = new PrimaryKeyContainer();
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new Report();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				items.Add(item._Id, item);
				orderedResult.Add(item);
			}
			ReadSubTables(reader, items, subTables);
		}

		private static HashSet<Tuple<Guid, Guid>> ReadLinks(Sage.SQL.Reader reader, PrimaryKeyContainer items, Action<Report> clearLinks)
		{
			var links = new HashSet<Tuple<Guid, Guid>>();
			if (reader.NextResult())
			{
				while (reader.Read())
				{
					var reportId = reader.GetGuid(0);
					var linkedId = reader.GetGuid(1);
					links.Add(new Tuple<Guid, Guid>(reportId, linkedId));
					clearLinks(items[reportId]);
				}
			}
			return links;
		}

		private static void ReadSubTables(Sage.SQL.Reader reader, PrimaryKeyContainer items, Table[] subTables)
		{
			if (Table.Contains("Common.Report.OwnedAttachment", subTables))
			{
				var links = ReadLinks(reader, items, report => report.OwnedAttachment.Clear());
				if (reader.NextResult())
				{
					var attachments = new Sage.SQL.Common.Attachment.PrimaryKeyContainer();
					Sage.SQL.Common.Attachment.Read(reader, attachments, subTables);
					foreach (var link in links)
					{
						items[link.Item1].OwnedAttachment.Add(attachments[(Sage.SQL.Common.Attachment.PrimaryKey)link.Item2]);
					}
				}
			}
			if (Table.Contains("Common.Report.ReportGroup", subTables))
			{
				var links = ReadLinks(reader, items, report => report.ReportGroup.Clear());
				if (reader.NextResult())
				{
					var groups = new GeneratedORM.Common.ReportGroup.PrimaryKeyContainer();
					GeneratedORM.Common.ReportGroup.Read(reader, groups);
					foreach (var link in links)
					{
						items[link.Item1].ReportGroup.Add(groups[(GeneratedORM.Common.ReportGroup.PrimaryKey)link.Item2]);
					}
				}
			}
			if (Table.Contains("Common.Report.Tag", subTables))
			{
				var links = ReadLinks(reader, items, report => report.Tag.Clear());
				if (reader.NextResult())
				{
					var tags = new Sage.SQL.Common.Tag.PrimaryKeyContainer();
					Sage.SQL.Common.Tag.Read(reader, tags);
					foreach (var link in links)
					{
						items[link.Item1].Tag.Add(tags[(Sage.SQL.Common.Tag.PrimaryKey)link.Item2]);
					}
				}
			}
			if (Table.Contains("Common.Report.Favorite", subTables))
			{
				var links = ReadLinks(reader, items, report => report.Favorite.Clear());
				if (reader.NextResult())
				{
					var users = new Sage.SQL.Security.User.PrimaryKeyContainer();
					Sage.SQL.Security.User.Read(reader, users, subTables);
					foreach (var link in links)
					{
						items[link.Item1].Favorite.Add(users[(Sage.SQL.Security.User.PrimaryKey)link.Item2]);
					}
				}
			}
			if (Table.Contains("Common.Report.Task", subTables))
			{
				var links = ReadLinks(reader, items, report => report.Task.Clear());
				if (reader.NextResult())
				{
					var tasks = new Sage.SQL.Security.Task.PrimaryKeyContainer();
					Sage.SQL.Security.Task.Read(reader, tasks, subTables);
					foreach (var link in links)
					{
						items[link.Item1].Task.Add(tasks[(Sage.SQL.Security.Task.PrimaryKey)link.Item2]);
					}
				}
			}
		}

		static object[] CastColumn(Report.IndexedSQLColumns column, params object[] values)
		{
			var result = new List<object>(values.Length);

			foreach (var value in values)
			{
				switch (column)
				{
					case Report.IndexedSQLColumns.Name:
						result.Add(Convert.ToString(value));
						break;
					case Report.IndexedSQLColumns.Description:
						result.Add(Convert.ToString(value));
						break;
					case Report.IndexedSQLColumns.Instructions:
						result.Add(Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		static object[] CastColumn(Report.SQLColumns column, params object[] values)
		{
			var result = new List<object>(values.Length);

			foreach (var value in values)
			{
				switch (column)
				{
					case Report.SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case Report.SQLColumns.Name:
						result.Add(Convert.ToString(value));
						break;
					case Report.SQLColumns.Description:
						result.Add(Convert.ToString(value));
						break;
					case Report.SQLColumns.Instructions:
						result.Add(Convert.ToString(value));
						break;
					case Report.SQLColumns.TimesAccessed:
						result.Add(Convert.ToInt32(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}
		#endregion
	}
}

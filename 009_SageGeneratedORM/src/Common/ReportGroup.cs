using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.GeneratedORM.Common
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth","1.0.0.0")]
	public class ReportGroup : Sage.SQL.GuidRecord
	{
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Common.ReportGroup¦UnitTest","MI > Reports","MI > Report Manager" };

		#region Properties

		private string _Name;
		public string Name
		{
			get { return _Name; }
			set {
				if( value == null ) { throw new System.ArgumentNullException("Name","Sage.GeneratedORM.Common.ReportGroup.Name cannot be null."); }
				if( value.Length > 100 ) { throw new System.ArgumentOutOfRangeException("Name","Sage.GeneratedORM.Common.ReportGroup.Name.Length cannot be greater than 100."); }
				_Name = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		#endregion

		#region Primary Key

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(Sage.GeneratedORM.Common.ReportGroup.PrimaryKey other) : base(other) {}
			public PrimaryKey(Sage.GeneratedORM.Common.ReportGroup item) : base(item) {}
			public PrimaryKey(System.Guid id) : base(id) {}
			public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
			public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }
			public static implicit operator PrimaryKey(ReportGroup item) { return new PrimaryKey(item._Id); }
		}

		public class PrimaryKeyContainer : SortedDictionary<Sage.GeneratedORM.Common.ReportGroup.PrimaryKey,Sage.GeneratedORM.Common.ReportGroup>
		{
			private List<Sage.GeneratedORM.Common.ReportGroup> _deleted = new List<Sage.GeneratedORM.Common.ReportGroup>();
			private bool _dirty;

			public int? TotalCount { get; set; }
			public List<Sage.GeneratedORM.Common.ReportGroup> ToList() { return this.Values.ToList(); }

			public bool _Dirty
			{
				get { foreach( var v in this.Values ) { if( v._Dirty ) { return true; } }
					return _dirty;
				}
				set { _dirty = value; }
			}
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach( var v in this.Values ) {
					transaction.EnrollRecord(v);
				}
			}

			public void Add(PrimaryKey key, Sage.GeneratedORM.Common.ReportGroup item) { base.Add(key,item); _dirty = true; }
			public void Add(Sage.GeneratedORM.Common.ReportGroup item) { base.Add(new PrimaryKey(item),item); _dirty = true; }
			public void Clear() { _deleted.AddRange(this.Values); _dirty = true; base.Clear(); }
			public bool Remove(PrimaryKey key) { if (!ContainsKey(key)) return false; _deleted.Add(this[key]); _dirty = true; return base.Remove(key); }
			public void Upsert(Sage.SQL.Transaction transaction)
			{
				foreach( var v in _deleted ) {
					Sage.GeneratedORM.Common.ReportGroup.Delete(transaction,v);
				}
				_deleted.Clear();
				foreach( var v in this.Values ) {
					Sage.GeneratedORM.Common.ReportGroup.Upsert(transaction,v);
				}
			}
		}

		#endregion

		#region EnhancedList

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<Sage.GeneratedORM.Common.ReportGroup> list = new List<Sage.GeneratedORM.Common.ReportGroup>();
			public EnhancedList() {}
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<Sage.GeneratedORM.Common.ReportGroup> other) { list = other; }
			public void Add(Sage.GeneratedORM.Common.ReportGroup item) { list.Add(item); }
			public void AddRange(IEnumerable<Sage.GeneratedORM.Common.ReportGroup> items) { list.AddRange(items); }
			public int BinarySearch(Sage.GeneratedORM.Common.ReportGroup item) { return list.BinarySearch(item); }
			public int BinarySearch(Sage.GeneratedORM.Common.ReportGroup item, IComparer<Sage.GeneratedORM.Common.ReportGroup> comparer) { return list.BinarySearch(item,comparer); }
			public int BinarySearch(int index, int count, Sage.GeneratedORM.Common.ReportGroup item, IComparer<Sage.GeneratedORM.Common.ReportGroup> comparer) { return list.BinarySearch(index,count,item,comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(Sage.GeneratedORM.Common.ReportGroup item) { return list.Contains(item); }
			public void CopyTo(Sage.GeneratedORM.Common.ReportGroup[] array) { list.CopyTo(array); }
			public void CopyTo(Sage.GeneratedORM.Common.ReportGroup[] array, int arrayIndex) { list.CopyTo(array,arrayIndex); }
			public void CopyTo(int index, Sage.GeneratedORM.Common.ReportGroup[] array, int arrayIndex, int count) { list.CopyTo(index,array,arrayIndex,count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.Exists(match); }
			public Sage.GeneratedORM.Common.ReportGroup Find(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.Find(match); }
			public List<Sage.GeneratedORM.Common.ReportGroup> FindAll(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindIndex(startIndex,match); }
			public int FindIndex(int startIndex, int count, Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindIndex(startIndex,count,match); }
			public Sage.GeneratedORM.Common.ReportGroup FindLast(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindLastIndex(startIndex,match); }
			public int FindLastIndex(int startIndex, int count, Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.FindLastIndex(startIndex,count,match); }
			public void ForEach(Action<Sage.GeneratedORM.Common.ReportGroup> action) { list.ForEach(action); }
			public List<Sage.GeneratedORM.Common.ReportGroup>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<Sage.GeneratedORM.Common.ReportGroup> GetRange(int index, int count) { return list.GetRange(index,count); }
			public int IndexOf(Sage.GeneratedORM.Common.ReportGroup item) { return list.IndexOf(item); }
			public int IndexOf(Sage.GeneratedORM.Common.ReportGroup item, int index) { return list.IndexOf(item,index); }
			public int IndexOf(Sage.GeneratedORM.Common.ReportGroup item, int index, int count) { return list.IndexOf(item,index,count); }
			public void Insert(int index, Sage.GeneratedORM.Common.ReportGroup item) { list.Insert(index,item); }
			public void InsertRange(int index, IEnumerable<Sage.GeneratedORM.Common.ReportGroup> collection) { list.InsertRange(index,collection); }
			public int LastIndexOf(Sage.GeneratedORM.Common.ReportGroup item) { return list.LastIndexOf(item); }
			public int LastIndexOf(Sage.GeneratedORM.Common.ReportGroup item, int index) { return list.LastIndexOf(item,index); }
			public int LastIndexOf(Sage.GeneratedORM.Common.ReportGroup item, int index, int count) { return list.LastIndexOf(item,index,count); }
			public bool Remove(Sage.GeneratedORM.Common.ReportGroup item) { return list.Remove(item); }
			public int RemoveAll(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index,count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index,count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<Sage.GeneratedORM.Common.ReportGroup> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<Sage.GeneratedORM.Common.ReportGroup> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<Sage.GeneratedORM.Common.ReportGroup> comparer) { list.Sort(index,count,comparer); }
			public Sage.GeneratedORM.Common.ReportGroup[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<Sage.GeneratedORM.Common.ReportGroup> match) { return list.TrueForAll(match); }
			public static implicit operator List<Sage.GeneratedORM.Common.ReportGroup>(EnhancedList eList) { return eList.list; }

			public long TotalRowCount { get; set; }
		}

		#endregion

		#region ColumnInformation

		public class ColumnInformation
		{
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((Sage.GeneratedORM.Common.ReportGroup.SQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.SQLColumns), columnName, ignoreCase));
			}

			public static Sage.SQL.Column GetFromEnum(Sage.GeneratedORM.Common.ReportGroup.SQLColumns column)
			{
				switch( column ) {
					case Sage.GeneratedORM.Common.ReportGroup.SQLColumns._Id: return _Id;
					case Sage.GeneratedORM.Common.ReportGroup.SQLColumns._RowVersion: return _RowVersion;
					case Sage.GeneratedORM.Common.ReportGroup.SQLColumns.Name: return Name;
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Sage.SQL.Column GetFromIndexedEnum(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column)
			{
				switch( column ) {
					case Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns._Id: return _Id;
					case Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns.Name: return Name;
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Name = new Sage.SQL.Column("Name", Sage.SQL.Datatype.NVarchar, false, 0, 100, null, null, null, null);
		}

		#endregion

		#region WhereTerm

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),column).ToString(),op,Sage.GeneratedORM.Common.ReportGroup.CastColumn( (Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),column),values)) {}
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),column).ToString(),op,Sage.GeneratedORM.Common.ReportGroup.CastColumn( (Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),column),values)) {}
			public WhereTerm(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, Sage.GeneratedORM.Common.ReportGroup.CastColumn(column,values)) {}
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column,op,values) {}
		}

		#endregion

		#region WhereTerms

		public class WhereTerms : List<Sage.GeneratedORM.Common.ReportGroup.WhereTerm>
		{
			private List<Sage.GeneratedORM.Common.ReportGroup.WhereTerms> innerTerms = new List<Sage.GeneratedORM.Common.ReportGroup.WhereTerms>();
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;

			public WhereTerms() {}
			public WhereTerms(string dyadicOperator) { dyadic = (Sage.SQL.DyadicOperator) dyadicOperator; }
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }

			public void Add(string columnName, string op, params object[] values) { this.Add((Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),columnName),(Sage.SQL.ComparisonOperator) op,false,values); }
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) { this.Add((Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),columnName),op,false,values); }
			public void Add(string columnName, string op, bool caseSensitive, params object[] values) { this.Add((Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),columnName),(Sage.SQL.ComparisonOperator) op,caseSensitive,values); }
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) { this.Add((Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns),columnName),op,caseSensitive,values); }
			public void Add(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column, string op, params object[] values) { this.Add(column, (Sage.SQL.ComparisonOperator) op, false, values); }
			public void Add(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) { this.Add(column, op, false, values); }
			public void Add(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { this.Add(column, (Sage.SQL.ComparisonOperator) op, caseSensitive, values); }
			public void Add(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
				Sage.GeneratedORM.Common.ReportGroup.WhereTerm term = new Sage.GeneratedORM.Common.ReportGroup.WhereTerm(Sage.GeneratedORM.Common.ReportGroup.ColumnInformation.GetFromIndexedEnum(column),op,values);
				term.CaseSensitive = caseSensitive;
				this.Add(term);
			}
			public void Add(Sage.GeneratedORM.Common.ReportGroup.WhereTerms inner) { innerTerms.Add(inner); }

			public void SearchColumns(string criteria, bool caseSensitive, params Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns[] columns)
			{
				Sage.GeneratedORM.Common.ReportGroup.WhereTerms inner = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach( var column in columns ) {
					inner.Add(column,Sage.SQL.ComparisonOperator.Contains,caseSensitive,criteria);
				}
				this.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				Sage.GeneratedORM.Common.ReportGroup.WhereTerms inner = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach( var column in columns ) {
					inner.Add(column,Sage.SQL.ComparisonOperator.Contains,caseSensitive,criteria);
				}
				this.Add(inner);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				Sage.GeneratedORM.Common.ReportGroup.WhereTerms inner = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach( Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column in System.Enum.GetValues(typeof(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns)) ) {
					inner.Add(column,Sage.SQL.ComparisonOperator.Contains,caseSensitive,criteria);
				}
				this.Add(inner);
			}

			public override string ToString()
			{
				if( this.Count == 0 && innerTerms.Count == 0 ) { return string.Empty; }
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				List<string> collection = new List<string>();
				foreach( var t in this ) { collection.Add(t.ToString()); }
				foreach( var t in innerTerms ) { collection.Add(t.CreateClause()); }
				return string.Format("(({0}))",string.Join(string.Format(") {0} (",dyadic),collection));
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach( var x in this ) { x.BindParameters(command); }
				foreach( var x in innerTerms ) { x.BindParameters(command); }
			}

			public bool NeedsDateNow()
			{
				foreach( var x in this ) { if( x.NeedsDateNowDeclaration() == true ) { return true; } }
				foreach( var x in innerTerms ) { if( x.NeedsDateNow() == true ) { return true; } }
				return false;
			}
		}

		#endregion

		#region OrderByTerm

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(((Sage.GeneratedORM.Common.ReportGroup.SQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.SQLColumns),columnName)).ToString(),direction) {}
			public OrderByTerm(Sage.GeneratedORM.Common.ReportGroup.SQLColumns column, string direction) : base(column.ToString(),direction) {}
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(((Sage.GeneratedORM.Common.ReportGroup.SQLColumns) System.Enum.Parse(typeof(Sage.GeneratedORM.Common.ReportGroup.SQLColumns),columnName)).ToString(),direction) {}
			public OrderByTerm(Sage.GeneratedORM.Common.ReportGroup.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(),direction) {}
		}

		#endregion

		#region OrderByTerms

		public class OrderByTerms : List<Sage.GeneratedORM.Common.ReportGroup.OrderByTerm>
		{
			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public OrderByTerms() { Skip = 0; Take = Int32.MaxValue; TotalRowCount = 0; }
			public OrderByTerms(int skip, int take) { Skip = skip; Take = take; }
			public void Add(string columnName) { this.Add(new Sage.GeneratedORM.Common.ReportGroup.OrderByTerm(columnName,Sage.SQL.OrderByDirection.Ascending)); }
			public void Add(string columnName, string direction) { this.Add(new Sage.GeneratedORM.Common.ReportGroup.OrderByTerm(columnName,direction)); }
			public void Add(Sage.GeneratedORM.Common.ReportGroup.SQLColumns column, string direction = "ASC") { this.Add(new Sage.GeneratedORM.Common.ReportGroup.OrderByTerm(column,direction)); }
			public void Add(string columnName, Sage.SQL.OrderByDirection direction) { this.Add(new Sage.GeneratedORM.Common.ReportGroup.OrderByTerm(columnName,direction)); }
			public void Add(Sage.GeneratedORM.Common.ReportGroup.SQLColumns column, Sage.SQL.OrderByDirection direction) { this.Add(new Sage.GeneratedORM.Common.ReportGroup.OrderByTerm(column,direction)); }
			public override string ToString()
			{
				if( this.Count == 0 ) { return string.Empty; }
				string orderBy = string.Format("ORDER BY {0}", string.Join<Sage.GeneratedORM.Common.ReportGroup.OrderByTerm>(", ",this.ToArray()));
				if( this.Skip != 0 || this.Take != Int32.MaxValue ) {
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				return orderBy;
			}
		}

		#endregion

		#region Table names

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) {}
			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
		}

		#endregion

		#region Select

		public static Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer items = new Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer();
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using( Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[ReportGroup¦S]") ) {
					if( reader.HasRows ) {
						Sage.GeneratedORM.Common.ReportGroup.Read(reader,items);
					}
				}
			}
			items._Dirty = false;
			return items;
		}

		public static List<Sage.GeneratedORM.Common.ReportGroup> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			List<Sage.GeneratedORM.Common.ReportGroup> list = new List<Sage.GeneratedORM.Common.ReportGroup>();
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using( Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[ReportGroup¦S]") ) {
					if( reader.HasRows ) {
						Sage.GeneratedORM.Common.ReportGroup.Read(reader,list);
					}
				}
			}
			return list;
		}

		public static Sage.GeneratedORM.Common.ReportGroup SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				command.SetParameter("_Id", id);
				using( Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[ReportGroup¦B¦_Id]") ) {
					if( reader.HasRows == true && reader.Read() == true ) {
						var item = new Sage.GeneratedORM.Common.ReportGroup();
						Sage.GeneratedORM.Common.ReportGroup.Read(reader,item);
						return item;
					}
				}
			}
			return null;
		}

		public static Sage.GeneratedORM.Common.ReportGroup SelectOne_By_Name(Sage.SQL.Transaction transaction, string Name)
		{
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				command.SetParameter("Name", Name);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using( Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[ReportGroup¦B¦Name]") ) {
					if( reader.HasRows == true && reader.Read() == true ) {
						var item = new Sage.GeneratedORM.Common.ReportGroup();
						Sage.GeneratedORM.Common.ReportGroup.Read(reader,item);
						return item;
					}
				}
			}
			return null;
		}

		public static Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.WhereTerms whereTerms, Sage.GeneratedORM.Common.ReportGroup.OrderByTerms orderBy)
		{
			Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer items = new Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer();
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				if( whereTerms == null ) { whereTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(); }
				if( orderBy == null ) { orderBy = new Sage.GeneratedORM.Common.ReportGroup.OrderByTerms(0,Int32.MaxValue); orderBy.Add("_Id"); }
				bool getCount = ( orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue );
				whereTerms.BindParameters(command);
				string declaration = string.Empty;
				if( whereTerms.NeedsDateNow() == true ) { declaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"; }
				string count = string.Empty;
				if( getCount == true ) { count = string.Format("SELECT COUNT_BIG(*) FROM [Common].[ReportGroup] {0};",whereTerms); }
				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [Common].[ReportGroup.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[ReportGroup] {0} {1};\r\nEXEC [Common].[ReportGroup¦B¦_Ids] @_Ids;",whereTerms,orderBy,declaration,count);
				query = transaction.Connection.Database.AdjustCollation(query);
				using( Sage.SQL.Reader reader = command.ExecuteQuery(query) ) {
					if( getCount == true ) {
						if( reader.HasRows == true && reader.Read() == true ) {
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if( reader.NextResult() == true && reader.HasRows ) {
							Sage.GeneratedORM.Common.ReportGroup.Read(reader,items);
						}
					}
					else {
						if( reader.HasRows ) {
							Sage.GeneratedORM.Common.ReportGroup.Read(reader,items);
						}
						orderBy.TotalRowCount = items.Count;
					}
				}
			}
			return items;
		}

		public static List<Sage.GeneratedORM.Common.ReportGroup> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.WhereTerms whereTerms, Sage.GeneratedORM.Common.ReportGroup.OrderByTerms orderBy)
		{
			List<Sage.GeneratedORM.Common.ReportGroup> list = new List<Sage.GeneratedORM.Common.ReportGroup>();
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				if( whereTerms == null ) { whereTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(); }
				if( orderBy == null ) { orderBy = new Sage.GeneratedORM.Common.ReportGroup.OrderByTerms(0,Int32.MaxValue); orderBy.Add("_Id"); }
				bool getCount = ( orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue );
				whereTerms.BindParameters(command);
				string declaration = string.Empty;
				if( whereTerms.NeedsDateNow() == true ) { declaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"; }
				string count = string.Empty;
				if( getCount == true ) { count = string.Format("SELECT COUNT_BIG(*) FROM [Common].[ReportGroup] {0};",whereTerms); }
				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [Common].[ReportGroup.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[ReportGroup] {0} {1};\r\nEXEC [Common].[ReportGroup¦B¦_Ids] @_Ids;",whereTerms,orderBy,declaration,count);
				query = transaction.Connection.Database.AdjustCollation(query);
				using( Sage.SQL.Reader reader = command.ExecuteQuery(query) ) {
					if( getCount == true ) {
						if( reader.HasRows == true && reader.Read() == true ) {
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if( reader.NextResult() == true && reader.HasRows ) {
							Sage.GeneratedORM.Common.ReportGroup.Read(reader,list);
						}
					}
					else {
						if( reader.HasRows ) {
							Sage.GeneratedORM.Common.ReportGroup.Read(reader,list);
						}
						orderBy.TotalRowCount = list.Count;
					}
				}
			}
			return list;
		}

		public static Sage.GeneratedORM.Common.ReportGroup.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.WhereTerms whereTerms, Sage.GeneratedORM.Common.ReportGroup.OrderByTerms orderBy)
		{
			if( orderBy == null ) {
				orderBy = new Sage.GeneratedORM.Common.ReportGroup.OrderByTerms();
				orderBy.Add(Sage.GeneratedORM.Common.ReportGroup.SQLColumns._Id,Sage.SQL.OrderByDirection.Ascending);
			}
			return new Sage.GeneratedORM.Common.ReportGroup.EnhancedList(SelectList_WithCriteriaOrderBy(transaction,whereTerms,orderBy)){ TotalRowCount = orderBy.TotalRowCount};
		}

		public static Sage.GeneratedORM.Common.ReportGroup.EnhancedList GridSearch( Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.WhereTerms whereTerms, Sage.GeneratedORM.Common.ReportGroup.OrderByTerms orderBy, List<Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			List<string> words = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			Sage.GeneratedORM.Common.ReportGroup.WhereTerms searchTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach( var column in searchColumns ) {
				Sage.GeneratedORM.Common.ReportGroup.WhereTerms wordTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach( var word in words.Where(x => !string.IsNullOrEmpty(x)) ) {
					wordTerms.Add(column,Sage.SQL.ComparisonOperator.Contains,word);
				}
				searchTerms.Add(wordTerms);
			}
			Sage.GeneratedORM.Common.ReportGroup.WhereTerms allTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(Sage.SQL.DyadicOperator.And);
			if( whereTerms != null && whereTerms.ToString() != string.Empty ) {
				allTerms.Add(whereTerms);
			}
			if( searchColumns.Count > 0 && words.Any(x => !string.IsNullOrEmpty(x)) ) {
				allTerms.Add(searchTerms);
			}
			return Sage.GeneratedORM.Common.ReportGroup.SelectEnhancedList_WithCriteriaOrderBy(transaction,allTerms,orderBy);
		}

		public static System.Int64 SelectCount_WithCriteria(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.WhereTerms whereTerms)
		{
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				if( whereTerms == null ) { whereTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(); }
				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [Common].[ReportGroup] {0};",whereTerms);
				if( whereTerms.NeedsDateNow() == true ) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
				query = transaction.Connection.Database.AdjustCollation(query);
				return (long) command.ExecuteScalar(query);
			}
		}

		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.WhereTerms whereTerms)
		{
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				if( whereTerms == null ) { whereTerms = new Sage.GeneratedORM.Common.ReportGroup.WhereTerms(); }
				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [Common].[ReportGroup] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);",whereTerms);
				if( whereTerms.NeedsDateNow() == true ) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool) command.ExecuteScalar(query);
			}
		}

		#endregion

		#region Upsert/Delete

		public static void Upsert(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup item)
		{
			if( item._Dirty == false ) { return; }
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				Sage.GeneratedORM.Common.ReportGroup.BindParametersForUpsert(command,item);
				using( Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[ReportGroup¦P]") ) {
					if( reader.HasRows && reader.Read() ) {
						int columnIndex = 0;
						Sage.GeneratedORM.Common.ReportGroup.Read(reader,item,ref columnIndex);
					}
				}
			}
		}

		public static void Upsert(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer items)
		{
			items.Upsert(transaction);
			items._Dirty = false;
		}

		public static void Upsert(Sage.SQL.Transaction transaction, List<Sage.GeneratedORM.Common.ReportGroup> items)
		{
			foreach( var item in items ) {
				Sage.GeneratedORM.Common.ReportGroup.Upsert(transaction,item);
			}
		}

		public static void Delete(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup item)
		{
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				Sage.GeneratedORM.Common.ReportGroup.BindParametersForDelete(command,item);
				command.ExecuteStoredProcedure("[Common].[ReportGroup¦D]").Dispose();
			}
		}

		public static void Delete(Sage.SQL.Transaction transaction, Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer items)
		{
			using( Sage.SQL.Command command = transaction.CreateCommand() ) {
				Sage.GeneratedORM.Common.ReportGroup.BindParametersForDelete(command,items);
				command.ExecuteStoredProcedure("[Common].[ReportGroup¦X]").Dispose();
			}
		}

		public static void Delete(Sage.SQL.Transaction transaction, List<Sage.GeneratedORM.Common.ReportGroup> items)
		{
			foreach( var item in items ) {
				Sage.GeneratedORM.Common.ReportGroup.Delete(transaction,item);
			}
		}

		#endregion

		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Name" };
		public string[] SQLColumnNamesList { get { return Sage.GeneratedORM.Common.ReportGroup.SQLColumnNames; } }
		public enum SQLColumns { _Id, _RowVersion, Name }
		public enum IndexedSQLColumns { _Id, Name }

		private static void BindParametersForUpsert(Sage.SQL.Command command, Sage.GeneratedORM.Common.ReportGroup item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
			command.SetParameter("@Name", item.Name);
			command.Transaction.EnrollRecord(item);
		}
		private static void BindParametersForDelete(Sage.SQL.Command command, Sage.GeneratedORM.Common.ReportGroup item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
		}
		private static void BindParametersForDelete(Sage.SQL.Command command, Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer items)
		{
			using( DataTable dataTable = new DataTable("[Common].[ReportGroup¦X]") ) {
				dataTable.Columns.Add("_Id", typeof(System.Guid));
				dataTable.Columns.Add("_RowVersion", typeof(System.Byte[]));
				foreach( var v in items.Values ) {
					dataTable.Rows.Add(new object[] { v._Id, v._RowVersion });
				}
				command.SetParameter("items", dataTable);
			}
		}
		public static void Read(Sage.SQL.Reader reader, Sage.GeneratedORM.Common.ReportGroup item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Name = reader.GetString(columnIndex++);
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Sage.SQL.Reader reader, Sage.GeneratedORM.Common.ReportGroup item)
		{
			int columnIndex = 0;
			Sage.GeneratedORM.Common.ReportGroup.Read(reader,item,ref columnIndex);
		}
		public static void Read(Sage.SQL.Reader reader, Sage.GeneratedORM.Common.ReportGroup.PrimaryKeyContainer result)
		{
			while( reader.Read() ) {
				int columnIndex = 0;
				var item = new Sage.GeneratedORM.Common.ReportGroup();
				item.Database = reader.Command.Transaction.Connection.Database;
				Sage.GeneratedORM.Common.ReportGroup.Read(reader,item,ref columnIndex);
				result.Add(item._Id,item);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<Sage.GeneratedORM.Common.ReportGroup> orderedResult)
		{
			while( reader.Read() ) {
				int columnIndex = 0;
				var item = new Sage.GeneratedORM.Common.ReportGroup();
				item.Database = reader.Command.Transaction.Connection.Database;
				Sage.GeneratedORM.Common.ReportGroup.Read(reader,item,ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns column, params object[] values)
		{
			List<object> castValues = new List<object>(values.Length);
			foreach( var v in values ) {
				switch( column ) {
					case Sage.GeneratedORM.Common.ReportGroup.IndexedSQLColumns.Name: castValues.Add(System.Convert.ToString(v)); break;
					default: castValues.Add(v); break;
				}
			}
			return castValues.ToArray();
		}

		private static object[] CastColumn(Sage.GeneratedORM.Common.ReportGroup.SQLColumns column, params object[] values)
		{
			List<object> castValues = new List<object>(values.Length);
			foreach( var v in values ) {
				switch( column ) {
					case Sage.GeneratedORM.Common.ReportGroup.SQLColumns._Id: castValues.Add(System.Guid.Parse(v.ToString())); break;
					case Sage.GeneratedORM.Common.ReportGroup.SQLColumns.Name: castValues.Add(System.Convert.ToString(v)); break;
					default: castValues.Add(v); break;
				}
			}
			return castValues.ToArray();
		}
	}
}

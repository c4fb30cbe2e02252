using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Sage.SQL;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PRS_SYSTEM__PAY_Thin
		: GuidRecord, IPOCOCommon
	{
		private string _Pay_ID;
		private string _Description;
		private string _Pay_Type;
		private int _Pay_Type_Index;
		private bool? _Salary;
		private string _JC_Category;
		private string _Row_ID;
		private string _Row_Version;
		

		[JsonIgnore]
		public string Pay_ID
		{
			get
			{
				return _Pay_ID;
			}
			set
			{
				if((value != null) && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Pay_ID", @"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin.Pay_ID.Length cannot be greater than 15.");
				}

				_Pay_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string PayID
		{
			get
			{
				return this.Pay_ID;
			}
			set
			{
				this.Pay_ID = value;
			}
		}

		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if((value != null) && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("Description", @"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin.Description.Length cannot be greater than 30.");
				}

				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string Pay_Type
		{
			get
			{
				return _Pay_Type;
			}
			set
			{
				if((value != null) && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Pay_Type", @"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin.Pay_Type.Length cannot be greater than 25.");
				}

				_Pay_Type = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string PayType
		{
			get
			{
				return this.Pay_Type;
			}
			set
			{
				this.Pay_Type = value;
			}
		}

		public int Pay_Type_Index
		{
			get
			{
				return _Pay_Type_Index;
			}
			set
			{

				_Pay_Type_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public bool? Salary
		{
			get
			{
				return _Salary;
			}
			set
			{

				_Salary = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string JC_Category
		{
			get
			{
				return _JC_Category;
			}
			set
			{
				if((value != null) && value.Length > 8)
				{
					throw new ArgumentOutOfRangeException("JC_Category", @"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin.JC_Category.Length cannot be greater than 8.");
				}

				_JC_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string JCCategory
		{
			get
			{
				return this.JC_Category;
			}
			set
			{
				this.JC_Category = value;
			}
		}

		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
				if((value != null) && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Row_ID", @"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin.Row_ID.Length cannot be greater than 41.");
				}

				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}
			set
			{
				if((value != null) && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Row_Version", @"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin.Row_Version.Length cannot be greater than 25.");
				}

				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		public static PrimaryKeyContainer Select(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦S]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			null_PRS_SYSTEM__PAY_Thin._Dirty = false;
			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦S]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}

		public static PRS_SYSTEM__PAY_Thin SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦_Id]"))
				{
					if(reader.HasRows && reader.Read())
					{
						var result = new PRS_SYSTEM__PAY_Thin();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}
			
		public static PrimaryKeyContainer Select_By_Pay_ID(Transaction transaction, String Pay_ID, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pay_ID", Pay_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Pay_ID]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static PrimaryKeyContainer Select_By_Pay_Type_Index(Transaction transaction, Int32 Pay_Type_Index, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pay_Type_Index", Pay_Type_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Pay_Type_Index]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static PrimaryKeyContainer Select_By_Description(Transaction transaction, String Description, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Description]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static PrimaryKeyContainer Select_By_Pay_Type(Transaction transaction, String Pay_Type, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pay_Type", Pay_Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Pay_Type]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static PrimaryKeyContainer Select_By_Salary(Transaction transaction, Boolean? Salary, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Salary", Salary);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Salary]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static PrimaryKeyContainer Select_By_JC_Category(Transaction transaction, String JC_Category, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("JC_Category", JC_Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦JC_Category]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin;
		}

		public static PRS_SYSTEM__PAY_Thin SelectOne_By_Row_ID(Transaction transaction, String Row_ID)
		{
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Row_ID]"))
				{
					if(reader.HasRows && reader.Read())
					{
						var result = new PRS_SYSTEM__PAY_Thin();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}
		public static List<PRS_SYSTEM__PAY_Thin> SelectList_By_Pay_ID(Transaction transaction, String Pay_ID, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pay_ID", Pay_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Pay_ID]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList_By_Pay_Type_Index(Transaction transaction, Int32 Pay_Type_Index, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pay_Type_Index", Pay_Type_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Pay_Type_Index]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList_By_Description(Transaction transaction, String Description, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Description]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList_By_Pay_Type(Transaction transaction, String Pay_Type, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Pay_Type", Pay_Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Pay_Type]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList_By_Salary(Transaction transaction, Boolean? Salary, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("Salary", Salary);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦Salary]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList_By_JC_Category(Transaction transaction, String JC_Category, Int32 skip = 0, Int32 take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(Command command = transaction.CreateCommand())
			{
				command.SetParameter("JC_Category", JC_Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__PAY_Thin¦B¦JC_Category]"))
				{
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}
				}
			}

			return null_PRS_SYSTEM__PAY_Thin_List;
		}
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer null_PRS_SYSTEM__PAY_Thin = new PrimaryKeyContainer();
			using(var command = transaction.CreateCommand())
			{
				if(whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				
				if(orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				bool NeedsTotalRowCount = ((orderBy.Skip != 0) || (orderBy.Take != Int32.MaxValue));
					
				whereTerms.BindParameters(command);

				string declarations = String.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				
				string total = String.Empty;
				if(NeedsTotalRowCount)
				{
					total = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__PAY_Thin] {0};", whereTerms);
				}
					
				string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__PAY_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__PAY_Thin] {0} {1};
EXEC [dbo].[PRS_SYSTEM__PAY_Thin¦B¦_Ids] @_Ids;",
	whereTerms, orderBy, declarations, total);
						
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using(var reader = command.ExecuteQuery(sql))
				{
					if(NeedsTotalRowCount)
					{
						if(reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if(reader.NextResult() && reader.HasRows)
						{
							Read(reader, null_PRS_SYSTEM__PAY_Thin);
						}
							
						return null_PRS_SYSTEM__PAY_Thin;
					}
						
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin);
					}

					orderBy.TotalRowCount = null_PRS_SYSTEM__PAY_Thin.Count;
						
					return null_PRS_SYSTEM__PAY_Thin;
				}
			}
		}

		public static List<PRS_SYSTEM__PAY_Thin> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PRS_SYSTEM__PAY_Thin> null_PRS_SYSTEM__PAY_Thin_List = new List<PRS_SYSTEM__PAY_Thin>();
			using(var command = transaction.CreateCommand())
			{
				if(whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				
				if(orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				bool NeedsTotalRowCount = ((orderBy.Skip != 0) || (orderBy.Take != Int32.MaxValue));
					
				whereTerms.BindParameters(command);

				string declarations = String.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				
				string total = String.Empty;
				if(NeedsTotalRowCount)
				{
					total = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__PAY_Thin] {0};", whereTerms);
				}
					
				string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__PAY_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__PAY_Thin] {0} {1};
EXEC [dbo].[PRS_SYSTEM__PAY_Thin¦B¦_Ids] @_Ids;",
	whereTerms, orderBy, declarations, total);
						
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using(var reader = command.ExecuteQuery(sql))
				{
					if(NeedsTotalRowCount)
					{
						if(reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if(reader.NextResult() && reader.HasRows)
						{
							Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
						}
							
						return null_PRS_SYSTEM__PAY_Thin_List;
					}
						
					if(reader.HasRows)
					{
						Read(reader, null_PRS_SYSTEM__PAY_Thin_List);
					}

					orderBy.TotalRowCount = null_PRS_SYSTEM__PAY_Thin_List.Count;
						
					return null_PRS_SYSTEM__PAY_Thin_List;
				}
			}
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if(orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var m = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var arguments = m.Matches(criteria)
			            .Cast<Match>()
			            .Where(m2 => m2.Groups["match"].Success)
			            .Select(m2 => m2.Groups["match"].Value)
			            .ToList();

			var where = new WhereTerms(DyadicOperator.Or);
			foreach(var column in searchColumns)
			{
				var inner = new WhereTerms(DyadicOperator.And);
				foreach(string arg in arguments.Where(x => !String.IsNullOrEmpty(x)))
				{
					inner.Add(column, ComparisonOperator.Contains, arg);
				}
				where.Add(inner);
			}
			
			var finalWhere = new WhereTerms(DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				finalWhere.Add(whereTerms);
			}
			if(searchColumns.Count > 0 && arguments.Any(x => !String.IsNullOrEmpty(x)))
			{
				finalWhere.Add(where);
			}
			
			return PRS_SYSTEM__PAY_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhere, orderBy);
		}

				public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(Command command = transaction.CreateCommand())
			{

				if(whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);

				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__PAY_Thin] {0};", whereTerms);
				if(whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);

				return (long)command.ExecuteScalar(sql);
			}
		}

		public static Boolean RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(Command command = transaction.CreateCommand())
			{

				if(whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);

				string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PRS_SYSTEM__PAY_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if(whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);

				return (bool)command.ExecuteScalar(sql);
			}
		}
		public class PrimaryKey
			: Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other)
				: base(other)
			{
			}

			public PrimaryKey(PRS_SYSTEM__PAY_Thin item)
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

			public static implicit operator PrimaryKey(PRS_SYSTEM__PAY_Thin item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer
			: SortedDictionary<PrimaryKey, PRS_SYSTEM__PAY_Thin>
		{
			private bool _dirty;
			private List<PRS_SYSTEM__PAY_Thin> _deleted = new List<PRS_SYSTEM__PAY_Thin>();
			
			public PrimaryKeyContainer()
			{
			}

			public List<PRS_SYSTEM__PAY_Thin> ToList()
			{
				return Values.ToList();
			}

			public Int32? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					if(_dirty)
					{
						return _dirty;
					}

					foreach (PRS_SYSTEM__PAY_Thin sPRS_SYSTEM__PAY_Thin in Values)
					{
						if(sPRS_SYSTEM__PAY_Thin._Dirty)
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
				foreach(PRS_SYSTEM__PAY_Thin item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PrimaryKey key, PRS_SYSTEM__PAY_Thin item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PRS_SYSTEM__PAY_Thin item)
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
		
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PRS_SYSTEM__PAY_Thin> list = new List<PRS_SYSTEM__PAY_Thin>();
			public EnhancedList() {}
			
			public EnhancedList(Int32 capacity)
			{
				list.Capacity = capacity;
			}
			
			public EnhancedList(List<PRS_SYSTEM__PAY_Thin> other)
			{
				list = other;
			}

			public Int64 TotalRowCount { get; set; }
			public void Add(PRS_SYSTEM__PAY_Thin item)
			{
				list.Add(item);
			}
			public void AddRange(IEnumerable<PRS_SYSTEM__PAY_Thin> items)
			{
				list.AddRange(items);
			}
			public Int32 BinarySearch(PRS_SYSTEM__PAY_Thin item)
			{
				return list.BinarySearch(item);
			}
			public Int32 BinarySearch(PRS_SYSTEM__PAY_Thin item, IComparer<PRS_SYSTEM__PAY_Thin> comparer)
			{
				return list.BinarySearch(item, comparer);
			}
			public Int32 BinarySearch(Int32 index, Int32 count, PRS_SYSTEM__PAY_Thin item, IComparer<PRS_SYSTEM__PAY_Thin> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}
			public Int32 Capacity
			{
				get { return list.Capacity; }
				set { list.Capacity = value; }
			}
			public void Clear() {
				list.Clear();
			}
			public bool Contains(PRS_SYSTEM__PAY_Thin item)
			{
				return list.Contains(item);
			}
			public void CopyTo(PRS_SYSTEM__PAY_Thin[] array)
			{
				list.CopyTo(array);
			}
			public void CopyTo(PRS_SYSTEM__PAY_Thin[] array, Int32 arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(Int32 index, PRS_SYSTEM__PAY_Thin[] array, Int32 arrayIndex, Int32 count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}
			public Int32 Count
			{
				get { return list.Count; }
			}
			public bool Exists(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.Exists(match);
			}
			public PRS_SYSTEM__PAY_Thin Find(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.Find(match);
			}
			public List<PRS_SYSTEM__PAY_Thin> FindAll(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindAll(match);
			}
			public Int32 FindIndex(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindIndex(match);
			}
			public Int32 FindIndex(Int32 startIndex, Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindIndex(startIndex, match);
			}
			public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindIndex(startIndex, count, match);
			}
			public PRS_SYSTEM__PAY_Thin FindLast(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindLast(match);
			}
			public Int32 FindLastIndex(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindLastIndex(match);
			}
			public Int32 FindLastIndex(Int32 startIndex, Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindLastIndex(startIndex, match);
			}
			public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}
			public void ForEach(Action<PRS_SYSTEM__PAY_Thin> action)
			{
				list.ForEach(action);
			}
			public List<PRS_SYSTEM__PAY_Thin>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
			public List<PRS_SYSTEM__PAY_Thin> GetRange(Int32 index, Int32 count)
			{
				return list.GetRange(index, count);
			}
			public Int32 IndexOf(PRS_SYSTEM__PAY_Thin item)
			{
				return list.IndexOf(item);
			}
			public Int32 IndexOf(PRS_SYSTEM__PAY_Thin item, Int32 index)
			{
				return list.IndexOf(item, index);
			}
			public Int32 IndexOf(PRS_SYSTEM__PAY_Thin item, Int32 index, Int32 count)
			{
				return list.IndexOf(item, index, count);
			}
			public void Insert(Int32 index, PRS_SYSTEM__PAY_Thin item)
			{
				list.Insert(index, item);
			}
			public void InsertRange(Int32 index, IEnumerable<PRS_SYSTEM__PAY_Thin> collection)
			{
				list.InsertRange(index, collection);
			}
			public Int32 LastIndexOf(PRS_SYSTEM__PAY_Thin item)
			{
				return list.LastIndexOf(item);
			}
			public Int32 LastIndexOf(PRS_SYSTEM__PAY_Thin item, Int32 index)
			{
				return list.LastIndexOf(item, index);
			}
			public Int32 LastIndexOf(PRS_SYSTEM__PAY_Thin item, Int32 index, Int32 count)
			{
				return list.LastIndexOf(item, index, count);
			}
			public bool Remove(PRS_SYSTEM__PAY_Thin item)
			{
				return list.Remove(item);
			}
			public Int32 RemoveAll(Predicate<PRS_SYSTEM__PAY_Thin> match)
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
			public void Sort(Comparison<PRS_SYSTEM__PAY_Thin> comparison)
			{
				list.Sort(comparison);
			}
			public void Sort(IComparer<PRS_SYSTEM__PAY_Thin> comparer)
			{
				list.Sort(comparer);
			}
			public void Sort(Int32 index, Int32 count, IComparer<PRS_SYSTEM__PAY_Thin> comparer)
			{
				list.Sort(index, count, comparer);
			}
			public PRS_SYSTEM__PAY_Thin[] ToArray()
			{
				return list.ToArray();
			}
			public void TrimExcess()
			{
				list.TrimExcess();
			}
			public bool TrueForAll(Predicate<PRS_SYSTEM__PAY_Thin> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<PRS_SYSTEM__PAY_Thin>(EnhancedList eList)
			{
				return eList.list;
			}
		}

		public class ColumnInformation
		{
			public static readonly Column _Id = new Column
			(
				@"_Id",
				Datatype.UniqueIdentifier,
				false,
				null,
				null,
				null,
				null,
				null,
				null
			);
			public static readonly Column _RowVersion = new Column
			(
				@"_RowVersion",
				Datatype.VarBinary,
				false,
				null,
				null,
				null,
				null,
				null,
				null
			);
			public static readonly Column Pay_ID = new Column
			(
				@"Pay_ID",
				Datatype.NVarchar,
				true,
				0,
				15,
				null,
				null,
				null,
				null
			);
			public static readonly Column Description = new Column
			(
				@"Description",
				Datatype.NVarchar,
				true,
				0,
				30,
				null,
				null,
				null,
				null
			);
			public static readonly Column Pay_Type = new Column
			(
				@"Pay_Type",
				Datatype.NVarchar,
				true,
				0,
				25,
				null,
				null,
				null,
				null
			);
			public static readonly Column Pay_Type_Index = new Column
			(
				@"Pay_Type_Index",
				Datatype.Int,
				false,
				null,
				null,
				null,
				null,
				null,
				null
			);
			public static readonly Column Salary = new Column
			(
				@"Salary",
				Datatype.Bit,
				true,
				null,
				null,
				null,
				null,
				null,
				null
			);
			public static readonly Column JC_Category = new Column
			(
				@"JC_Category",
				Datatype.NVarchar,
				true,
				0,
				8,
				null,
				null,
				null,
				null
			);
			public static readonly Column Row_ID = new Column
			(
				@"Row_ID",
				Datatype.NVarchar,
				true,
				0,
				41,
				null,
				null,
				null,
				null
			);
			public static readonly Column Row_Version = new Column
			(
				@"Row_Version",
				Datatype.NVarchar,
				true,
				0,
				25,
				null,
				null,
				null,
				null
			);


			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
				case SQLColumns._Id:
					return _Id;
				case SQLColumns._RowVersion:
					return _RowVersion;
				case SQLColumns.Pay_ID:
					return Pay_ID;
				case SQLColumns.Description:
					return Description;
				case SQLColumns.Pay_Type:
					return Pay_Type;
				case SQLColumns.Pay_Type_Index:
					return Pay_Type_Index;
				case SQLColumns.Salary:
					return Salary;
				case SQLColumns.JC_Category:
					return JC_Category;
				case SQLColumns.Row_ID:
					return Row_ID;
				case SQLColumns.Row_Version:
					return Row_Version;
				default:
					throw new InvalidOperationException(@"Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
			switch(column)
			{
			case IndexedSQLColumns._Id:
				return _Id;
			case IndexedSQLColumns.Pay_ID:
				return Pay_ID;
			case IndexedSQLColumns.Description:
				return Description;
			case IndexedSQLColumns.Pay_Type:
				return Pay_Type;
			case IndexedSQLColumns.Pay_Type_Index:
				return Pay_Type_Index;
			case IndexedSQLColumns.Salary:
				return Salary;
			case IndexedSQLColumns.JC_Category:
				return JC_Category;
			case IndexedSQLColumns.Row_ID:
				return Row_ID;
			default:
				throw new InvalidOperationException(@"Unknown indexed SQL column Name");
			}
			}
		}
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns),column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns),column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, CastColumn(column, values))
			{
			}

			public WhereTerm(Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var sv = new List<object>(values.Length);
			foreach(var v in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Pay_ID:
						sv.Add(Convert.ToString(v));
						break;
					case IndexedSQLColumns.Description:
						sv.Add(Convert.ToString(v));
						break;
					case IndexedSQLColumns.Pay_Type:
						sv.Add(Convert.ToString(v));
						break;
					case IndexedSQLColumns.Pay_Type_Index:
						sv.Add(Convert.ToInt32(v));
						break;
					case IndexedSQLColumns.Salary:
						sv.Add(Convert.ToBoolean(v));
						break;
					case IndexedSQLColumns.JC_Category:
						sv.Add(Convert.ToString(v));
						break;
					case IndexedSQLColumns.Row_ID:
						sv.Add(Convert.ToString(v));
						break;
					default:
						sv.Add(v);
						break;
				}
			}
			return sv.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var sv = new List<object>(values.Length);
			foreach(var v in values)
			{
				switch(column)
				{
					case SQLColumns._Id:
						sv.Add(Guid.Parse(v.ToString()));
						break;
					case SQLColumns.Pay_ID:
						sv.Add(Convert.ToString(v));
						break;
					case SQLColumns.Description:
						sv.Add(Convert.ToString(v));
						break;
					case SQLColumns.Pay_Type:
						sv.Add(Convert.ToString(v));
						break;
					case SQLColumns.Pay_Type_Index:
						sv.Add(Convert.ToInt32(v));
						break;
					case SQLColumns.Salary:
						sv.Add(Convert.ToBoolean(v));
						break;
					case SQLColumns.JC_Category:
						sv.Add(Convert.ToString(v));
						break;
					case SQLColumns.Row_ID:
						sv.Add(Convert.ToString(v));
						break;
					case SQLColumns.Row_Version:
						sv.Add(Convert.ToString(v));
						break;
					default:
						sv.Add(v);
						break;
				}
			}
			return sv.ToArray();
		}

		public class WhereTerms
			: List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			
			public WhereTerms()
			{
			}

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
				var nw = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				nw.CaseSensitive = caseSensitive;
				base.Add(nw);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var wts = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					wts.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(wts);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var wts = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					wts.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(wts);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var wts = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					wts.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(wts);
			}

			public override string ToString()
			{
				if(Count == 0 && innerTerms.Count == 0)
				{
					return String.Empty;
				}
				
				return String.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				var output = new List<string>();
				foreach(WhereTerm term in this)
				{
					output.Add(term.ToString());
				}

				foreach(WhereTerms terms in innerTerms)
				{
					output.Add(terms.CreateClause());
				}

				return String.Format("(({0}))", String.Join(String.Format(") {0} (", dyadic), output));
			}

			public void BindParameters(Command command)
			{
				foreach(WhereTerm term in this)
				{
					term.BindParameters(command);
				}

				foreach(WhereTerms terms in innerTerms)
				{
					terms.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach(WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				
				foreach(WhereTerms terms in innerTerms)
				{
					if (terms.NeedsDateNow())
					{
						return true;
					}
				}

				return false;
			}
		}

		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				case @"PayID":
					return @"Pay_ID";
				case @"PayType":
					return @"Pay_Type";
				case @"JCCategory":
					return @"JC_Category";
				default:
					return mobilePropertyName;
			}
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch(sqlColumnName)
			{
				case @"Row_ID":
				case @"Pay_ID":
				case @"Pay_Type_Index":
				case @"Description":
				case @"Pay_Type":
				case @"Salary":
				case @"JC_Category":
					return true;
				default:
					return false;
			}
		}
		public static void Read(Reader reader, PRS_SYSTEM__PAY_Thin item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if(!reader.IsDBNull(columnIndex))
            {
				item.Pay_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Pay_ID = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
            {
				item.Description = reader.GetString(columnIndex);
			}
			else
			{
				item.Description = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
            {
				item.Pay_Type = reader.GetString(columnIndex);
			}
			else
			{
				item.Pay_Type = null;
			}
			++columnIndex;
			item.Pay_Type_Index = reader.GetInt32(columnIndex++);
			if(!reader.IsDBNull(columnIndex))
            {
				item.Salary = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Salary = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
            {
				item.JC_Category = reader.GetString(columnIndex);
			}
			else
			{
				item.JC_Category = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
            {
				item.Row_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_ID = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
            {
				item.Row_Version = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_Version = null;
			}
			++columnIndex;

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, PRS_SYSTEM__PAY_Thin item)
		{
			int ignoredColumnIndex = 0;
			Read(reader, item, ref ignoredColumnIndex);
		}
		
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				var item = new PRS_SYSTEM__PAY_Thin();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add((PrimaryKey)item._Id, item);
			}

			result._Dirty = false;
		}
		
		public static void Read(Reader reader, List<PRS_SYSTEM__PAY_Thin> orderedResult)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				var item = new PRS_SYSTEM__PAY_Thin();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(SQLColumns),columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, string direction)
					: base(column.ToString(), direction)
			{
			}
			
			public OrderByTerm(string columnName, OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns),columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, OrderByDirection direction)
					: base(column.ToString(), direction)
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
			public OrderByTerms(Int32 skip, Int32 take)
			{
				Skip = skip;
				Take = take;
			}

			public Int32 Skip { get; set; }
			public Int32 Take { get; protected set; }
			public Int64 TotalRowCount { get; set; }
			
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
				if(Count == 0)
				{
					return String.Empty;
				}

				var output = String.Format("ORDER BY {0}", String.Join(", ", this));
				if(Skip != 0 || Take != Int32.MaxValue)
				{
					output += String.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}

				return output;
			}
		}
		
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base (name)
			{
			}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		private static readonly string[] metaDataTaskPermissions = new string[]
		{
			"Sage.ALLAREL.dbo.PRS_SYSTEM__PAY_Thin¦UnitTest",
			"MP > Mobile Projects"
		};
		public static string[] SQLColumnNames { get; } = new string[] {
			"_Id",
			"_RowVersion",
			"Pay_ID",
			"Description",
			"Pay_Type",
			"Pay_Type_Index",
			"Salary",
			"JC_Category",
			"Row_ID",
			"Row_Version"
		};
		
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Pay_ID,
			Description,
			Pay_Type,
			Pay_Type_Index,
			Salary,
			JC_Category,
			Row_ID,
			Row_Version
		}

		public enum IndexedSQLColumns
		{
			_Id,
			Pay_ID,
			Description,
			Pay_Type,
			Pay_Type_Index,
			Salary,
			JC_Category,
			Row_ID
		}
	}
}
